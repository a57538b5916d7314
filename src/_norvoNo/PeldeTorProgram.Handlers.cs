using System;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        #region Form and graphics labels

        private void PeldeTorProgram_DoubleClick(object sender, EventArgs e)
        {
            lblTitle_Click(sender, e);
        }

        /// <summary>
        /// The caption reads "User Head Orientation" while the head 3D model is shown, so a
        /// double-click switches between the model and the electrode view.
        /// </summary>
        private void lblElectrodeCurrents_DoubleClick(object sender, EventArgs e)
        {
            currentSettings.graphics.head3D = !currentSettings.graphics.head3D;
            FlatOrSTLImages();
            if (settingsGUI.IsOpen) _guiSettingsForm.UpdateGraphicsChecks();
        }

        /// <summary>
        /// The caption reads "Vehicle Orientation" while the plane 3D model is shown, so a
        /// double-click switches between the model and the perceived values.
        /// </summary>
        private void lblPerceivedAngAccels_DoubleClick(object sender, EventArgs e)
        {
            currentSettings.graphics.plane3D = !currentSettings.graphics.plane3D;
            FlatOrSTLImages();
            UpdateMovementLabels();
            if (settingsGUI.IsOpen) _guiSettingsForm.UpdateGraphicsChecks();
        }

        private void ckboxElectrodeCurrentsAutoswitch_CheckedChanged(object sender, EventArgs e)
        {
            autoSwitchElectrodes = ckboxElectrodeCurrentsAutoswitch.Checked;
        }

        private void rdbtnElectrodeCurrentsRoll_Click(object sender, EventArgs e)
        {
            ckboxElectrodeCurrentsAutoswitch.Checked = false;
        }

        #endregion

        #region Headset

        private void ckboxEnableHeadset_CheckedChanged(object sender, EventArgs e)
        {
            isHMDEnabled = ckboxEnableHeadset.Checked;
            OpenXRSizing(isHMDEnabled);
            if (isHMDEnabled)
                StartOpenXRMonitor();
            else
                StopOpenXRMonitor();
        }

        #endregion

        #region Input tabs and SDK tab

        private void tbcntrInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // By index: while a page is being removed the selection can point past the last page.
            int index = tbcntrInput.SelectedIndex;
            TabPage page = index >= 0 && index < tbcntrInput.TabPages.Count ? tbcntrInput.TabPages[index] : null;
            isTxtfileCurrentTab = page == tbpageInputTxtFile;
            isSDKTabOpen = page == tbpageSDK;
            isComTabOpen = page == tbpageInputComPort;
            isUdpTabOpen = page == tbpageInputUDP;
            isTxtfileTabOpen = isTxtfileCurrentTab;
        }

        // Adding or removing pages can move the selection without a SelectedIndexChanged.
        private void tbcntrInput_ControlAdded(object sender, ControlEventArgs e) { tbcntrInput_SelectedIndexChanged(sender, e); }

        private void tbcntrInput_ControlRemoved(object sender, ControlEventArgs e) { tbcntrInput_SelectedIndexChanged(sender, e); }

        // Nothing depends on which hardware pages are present.
        private void tbcntrlHardware_ControlAdded(object sender, ControlEventArgs e) { }

        private void tbcntrlHardware_ControlRemoved(object sender, ControlEventArgs e) { }

        private void pcboxInputSaveProfile_Click_1(object sender, EventArgs e)
        {
            SaveInputProfile();
        }

        private void pcboxInputDeleteProfile_Click(object sender, EventArgs e)
        {
            DeleteInputProfile();
        }

        private void cmboxInputSDKSelection_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Only a choice made by the user switches the SDK; selections set in code are skipped.
            if (updatedManually && cmboxInputSDKSelection.SelectedItem is Input.SDKType sdkType && sdkType != currentSDKType)
            {
                ApplySDKType(sdkType);
            }
        }

        private void btnInputSDKEnable_Click(object sender, EventArgs e)
        {
            ConnectSDK(currentSDKType, true, true);
        }

        private void btnInputSDKGuide_Click(object sender, EventArgs e)
        {
            ShowSDKGuideForCurrentType();
        }

        private void ckboxInputSDKAutoConnect_CheckedChanged(object sender, EventArgs e)
        {
            autoConnectSDK = ckboxInputSDKAutoConnect.Checked;
        }

        /// <summary>
        /// Asks for the managed DLL and, where the SDK needs one, the native DLL, then starts the
        /// monitor again, which PromptForDll stopped.
        /// </summary>
        private void pcboxInputPathToSDK_Click(object sender, EventArgs e)
        {
            var config = currentSDKConfig;
            if (config == null) return;

            if (PromptForDll(false, config) && config.RequiresNativeDll)
                PromptForDll(true, config);
            StartSDKMonitor(currentSDKType);
        }

        private void pcboxInputPathToSDK_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxInputPathToSDK_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxResetSDK_Click(object sender, EventArgs e)
        {
            if (currentSDKConfig != null) RestartSDKMonitor(currentSDKType);
        }

        private void pcboxResetSDK_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxResetSDK_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        #endregion

        #region Hardware serial tab

        private void cmboxHardwarePhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without multistim the box shows 1 for display only, so the mode keeps its phases.
            if (updatedManually && multistimEnabled)
            {
                currentHardwareMode.numOfPhases = cmboxHardwarePhases.SelectedIndex;
                UpdateHardwareMcSpeedDisplay();
            }
        }

        /// <summary>
        /// Up to one phase the box holds the microcontroller update rate, which applies at once.
        /// With more phases it holds the multi-stim rate, which waits to be sent to the board.
        /// </summary>
        private void txtboxHardwareMcSpeed_TextChanged(object sender, EventArgs e)
        {
            if (!updatedManually) return;

            if (currentHardwareMode.numOfPhases > 1)
            {
                UpdateMcSpeedChangeUI(true);
            }
            else
            {
                currentHardwareMode.mcSpeed = _publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareMcSpeed);
                UpdateStimOnsetRates();
            }
        }

        private void txtboxHardwareMcSpeed_KeyDown(object sender, KeyEventArgs e) => _publicFunctions.TextBoxKeyDown(txtboxHardwareMcSpeed, e, "Microcontroller Speed", this);

        // Double-clicking the name or unit restores the hardware mode's rate and drops an unsent edit.
        private void lblHardwareMcSpeed_DoubleClick(object sender, EventArgs e)
        {
            UpdateHardwareMcSpeedDisplay();
        }

        private void lblHardwareMcSpeedUnit_DoubleClick(object sender, EventArgs e)
        {
            UpdateHardwareMcSpeedDisplay();
        }

        #endregion

        #region Hardware settings tab (2-channel DC)

        private void trkbarChnlWeightYaw_ValueChanged(object sender, EventArgs e)
        {
            chnlWeightYaw = trkbarChnlWeightYaw.Value / 10f;
            lblChnlWeightYawVal.Text = chnlWeightYaw.ToString("0.0") + "x";
        }

        private void trkbarChnlWeightPitch_ValueChanged(object sender, EventArgs e)
        {
            chnlWeightPitch = trkbarChnlWeightPitch.Value / 10f;
            lblChnlWeightPitchVal.Text = chnlWeightPitch.ToString("0.0") + "x";
        }

        private void trkbarChnlWeightRoll_ValueChanged(object sender, EventArgs e)
        {
            chnlWeightRoll = trkbarChnlWeightRoll.Value / 10f;
            lblChnlWeightRollVal.Text = chnlWeightRoll.ToString("0.0") + "x";
        }

        // Double-clicking a value restores the current hardware mode's setting.
        private void lblChnlWeightYawVal_DoubleClick(object sender, EventArgs e)
        {
            trkbarChnlWeightYaw.Value = currentHardwareMode.chnlWeightYaw;
        }

        private void lblChnlWeightPitchVal_DoubleClick(object sender, EventArgs e)
        {
            trkbarChnlWeightPitch.Value = currentHardwareMode.chnlWeightPitch;
        }

        private void lblChnlWeightRollVal_DoubleClick(object sender, EventArgs e)
        {
            trkbarChnlWeightRoll.Value = currentHardwareMode.chnlWeightRoll;
        }

        /// <summary>
        /// Each step is 5 %, so the slider's 0 to 20 covers 0 to 100 % of the peak.
        /// </summary>
        private void trkbarSingleChnlThresh_ValueChanged(object sender, EventArgs e)
        {
            singleChnlCutoff = trkbarSingleChnlThresh.Value / 20f;
            lblSingleChnlThreshVal.Text = (trkbarSingleChnlThresh.Value * 5).ToString() + "%";
        }

        /// <summary>
        /// Each step is half the residual, so the slider's 0 to 10 covers 0x to 5x.
        /// </summary>
        private void trkbarResidualCutoff_ValueChanged(object sender, EventArgs e)
        {
            residualCutoff = trkbarResidualCutoff.Value / 2f;
            lblResidualCutOffVal.Text = residualCutoff.ToString("0.#") + "x";
        }

        private void lblSingleChnlThreshVal_DoubleClick(object sender, EventArgs e)
        {
            trkbarSingleChnlThresh.Value = currentHardwareMode.singleChnlThreshold;
        }

        private void lblResidualCutOffVal_DoubleClick(object sender, EventArgs e)
        {
            trkbarResidualCutoff.Value = currentHardwareMode.residualThreshold;
        }

        private void ckboxChnlHop_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableChannelHop();
            // UpdateHardwareMode applies the mode's own hop type after setting the box.
            if (updatedManually)
                SelectChannelHop(ckboxChnlHop.Checked ? (rdbtnChnlHopSquares.Checked ? 2 : 1) : 0);
        }

        private void rdbtnChnlHopAbsVals_Click(object sender, EventArgs e)
        {
            SelectChannelHop(1);
        }

        private void rdbtnChnlHopSquares_Click(object sender, EventArgs e)
        {
            SelectChannelHop(2);
        }

        private void ckboxPhantomYaw_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisablePhantomYaw();
            // phantomYawType already holds the type to use when the box is turned on.
            if (updatedManually)
                SelectPhantomYaw(ckboxPhantomYaw.Checked ? Math.Max(phantomYawType, 1) : 0);
        }

        private void rdbtnYawPhantomPlus_Click(object sender, EventArgs e) { SelectPhantomYaw(PhantomYawSwitched(1)); }

        private void rdbtnYawPhantomAvg_Click(object sender, EventArgs e) { SelectPhantomYaw(PhantomYawSwitched(2)); }

        private void rdbtnYawPhantomGreater_Click(object sender, EventArgs e) { SelectPhantomYaw(PhantomYawSwitched(3)); }

        private void rdbtnYawPhantomYaw_Click(object sender, EventArgs e) { SelectPhantomYaw(PhantomYawSwitched(4)); }

        private void rdbtnYawPhantomSwitch_Click(object sender, EventArgs e) { SelectPhantomYaw(PhantomYawSwitched(5)); }

        /// <summary>
        /// Double-clicking the group's title swaps the yaw and roll outputs: types above 5 are the
        /// swapped forms of types 1 to 5.
        /// </summary>
        private void pnlPhantomYaw_DoubleClick(object sender, EventArgs e)
        {
            if (ckboxPhantomYaw.Checked && phantomYawType > 0)
                SelectPhantomYaw(phantomYawType > 5 ? phantomYawType - 5 : phantomYawType + 5);
        }

        private int PhantomYawSwitched(int type) => phantomYawType > 5 ? type + 5 : type;

        private void ckboxPathPitchLeft_CheckStateChanged(object sender, EventArgs e)
        {
            if (updatedManually) { currentHardwareMode.pitchPathLeft = (int)ckboxPathPitchLeft.CheckState; CheckPotentialElectrodes(); }
        }

        private void ckboxPathPitchRight_CheckStateChanged(object sender, EventArgs e)
        {
            if (updatedManually) { currentHardwareMode.pitchPathRight = (int)ckboxPathPitchRight.CheckState; CheckPotentialElectrodes(); }
        }

        private void ckboxPathRollLeft_CheckStateChanged(object sender, EventArgs e)
        {
            if (updatedManually) { currentHardwareMode.rollPathLeft = (int)ckboxPathRollLeft.CheckState; CheckPotentialElectrodes(); }
        }

        private void ckboxPathRollRight_CheckStateChanged(object sender, EventArgs e)
        {
            if (updatedManually) { currentHardwareMode.rollPathRight = (int)ckboxPathRollRight.CheckState; CheckPotentialElectrodes(); }
        }

        #endregion

        #region Testing tab

        /// <summary>
        /// Enters the passive hardware test mode, or leaves test mode, which StopSerialHardware
        /// resets to Null.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (hardwareTestMode == HardwareTestMode.Null && !serialPortHardware.IsOpen)
            {
                hardwareTestMode = HardwareTestMode.ActivePassive;
                RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateStatus, false);
            }
            else
            {
                StopSerialHardware();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            GetHardwareStatus();
        }

        // No job is given to this test button.
        private void button3_Click(object sender, EventArgs e) { }

        private void ckboxSettingsShowMessages_CheckedChanged(object sender, EventArgs e)
        {
            showErrors = _publicFunctions.ShowErrors = ckboxSettingsShowMessages.Checked;
            if (settingsGUI.IsOpen) _guiSettingsForm.ShowErrors(showErrors);
        }

        #endregion
    }
}
