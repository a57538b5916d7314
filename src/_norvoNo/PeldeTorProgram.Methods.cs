using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Silk.NET.OpenXR;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        #region Input profile

        /// <summary>
        /// Loads an input profile into the input tabs. Find returns null for an unknown name, and
        /// a profile without both data planes is ignored, as in PassInputProfile.
        /// </summary>
        private void UpdateInputProfile(Input inputProfile, bool CallCleanup)
        {
            if (inputProfile is null || inputProfile.dataPlane is null || inputProfile.dataHMD is null) return;

            // Cleanup closes the ports opened for the previous profile before the new one is
            // applied.
            if (CallCleanup)
            {
                CloseInputComPort();
                CloseUdpPort();
            }
            currentInputProfile = inputProfile;

            // The controls are set in code, so their change handlers must not treat this as user
            // input.
            bool prevUpdatedManually = updatedManually;
            updatedManually = false;
            _publicFunctions.FillComboboxWithPorts(cmboxComPorts, unavailablePorts);
            _publicFunctions.ComboBoxSelectionString(cmboxComPorts, inputProfile.com.port);
            _publicFunctions.ComboBoxSelectionInt(cmboxComBaudRate, inputProfile.com.baudRateIndex);
            txtboxUdpListeningPort.Text = inputProfile.udp.listenPort.ToString();
            txtboxUdpAddress.Text = inputProfile.udp.address?.ToString() ?? "";
            txtboxTxtfilePeriod.Text = inputProfile.txt.intervalPeriod.ToString();
            ckboxAutoRestart.Checked = inputProfile.txt.autoRestart;
            ckboxTxtfileEnableJoystic.Checked = inputProfile.txt.loadWithGCEnable;
            GetStartStopValues();
            InputUnitButtons(inputProfile.dataPlane.unit);

            // A profile that names no preset takes the default one, so the noise tab always edits one.
            Input.NoisePreset noisePreset = noisePresetsList.Find(p => p.name == (inputProfile.noisePresetName ?? Defaults.defaultNoisePreset.name));
            if (noisePreset != null)
            {
                currentNoisePreset = noisePreset;
                noiseGenerator.LoadSettings(currentNoisePreset);
                SyncNoiseCheckboxesFromPreset();
            }
            updatedManually = prevUpdatedManually;

            // The SDK monitor runs only for a profile that includes the SDK.
            ApplySDKType(inputProfile.dataPlane.incl.sdk ? inputProfile.dataPlane.sdkType : Input.SDKType.None);
            CheckInputIncludes(false);
            UpdateKinematicConversion();

            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateProfile<Input>(inputsList, currentInputProfile);
            }
        }

        /// <summary>
        /// Shows the input tab pages of the sources the profile includes, for the data plane or the
        /// headset. The current page stays selected if it is still shown, unless selectFirstPage.
        /// </summary>
        private void CheckInputIncludes(bool selectFirstPage)
        {
            Input.SourceIncludes plane = currentInputProfile?.dataPlane?.incl;
            Input.SourceIncludes head = currentInputProfile?.dataHMD?.incl;
            if (plane is null || head is null) return;

            var pages = new (TabPage page, bool include)[]
            {
                (tbpageSDK, plane.sdk || head.sdk),
                (tbpageInputComPort, plane.com || head.com),
                (tbpageInputUDP, plane.udp || head.udp),
                (tbpageInputTxtFile, plane.txtfile || head.txtfile),
                (tbpageNoise, plane.noise || head.noise),
            };

            // Pages already shown are left alone: clearing them moves the keyboard focus.
            if (!selectFirstPage && pages.Where(p => p.include).Select(p => p.page).SequenceEqual(tbcntrInput.TabPages.Cast<TabPage>())) return;
            TabPage selected = tbcntrInput.SelectedTab;
            tbcntrInput.SuspendLayout();
            tbcntrInput.TabPages.Clear();
            foreach (var (page, include) in pages)
            {
                if (include) tbcntrInput.TabPages.Add(page);
            }
            if (!selectFirstPage && selected != null && tbcntrInput.TabPages.Contains(selected))
            {
                tbcntrInput.SelectedTab = selected;
            }
            tbcntrInput.ResumeLayout();
            isTxtfileCurrentTab = (tbcntrInput.SelectedTab == tbpageInputTxtFile);
        }

        private void SaveInputProfile()
        {
            // profile is null when no input profile has this name yet; SaveProfile takes the name
            // separately.
            Input profile = inputsList.Find(u => u.name == cmboxInputSelection.Text);
            _publicFunctions.SaveProfile(profile, inputsList, cmboxInputSelection.Text);
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateProfile<Input>(inputsList, currentInputProfile);
            }
        }

        private void DeleteInputProfile()
        {
            _publicFunctions.DeleteProfile(inputsList, cmboxInputSelection.Text, cmboxInputSelection);
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateProfile<Input>(inputsList, currentInputProfile);
            }
        }

        // Start/stop signal boxes of the COM and UDP tabs follow the input profile.
        private void GetStartStopValues()
        {
            ckboxComStartStop.Checked = currentInputProfile.com.startstopSend;
            ckboxUdpStartStop.Checked = currentInputProfile.udp.startstopSend;
        }

        #endregion

        #region SDK

        /// <summary>
        /// Makes sdkType the current SDK, shows it in the SDK box and watches for its simulator.
        /// Types without a process monitor stop both monitors.
        /// </summary>
        private void ApplySDKType(Input.SDKType sdkType)
        {
            currentSDKType = sdkType;

            bool prevUpdatedManually = updatedManually;
            updatedManually = false;
            if (cmboxInputSDKSelection.Items.Contains(sdkType)) cmboxInputSDKSelection.SelectedItem = sdkType;
            updatedManually = prevUpdatedManually;

            SwitchSDKMonitor(sdkType);
        }

        /// <summary>
        /// Refills the SDK box with the types the admin level allows, keeping the current SDK
        /// selected when it is still listed.
        /// </summary>
        private void UpdateSDKTypeComboBox(IEnumerable<Input.SDKType> sdkTypes)
        {
            bool prevUpdatedManually = updatedManually;
            updatedManually = false;
            List<Input.SDKType> types = sdkTypes.ToList();
            cmboxInputSDKSelection.DataSource = types;
            if (types.Contains(currentSDKType)) cmboxInputSDKSelection.SelectedItem = currentSDKType;
            updatedManually = prevUpdatedManually;
        }

        /// <summary>
        /// Called by SimConnectDynamic when a DLL it was given is missing; the user is asked for
        /// the file and the monitor starts again once one is chosen.
        /// </summary>
        public void SDKerror(string path, bool isNativeDll)
        {
            var config = currentSDKConfig;
            if (config == null) return;

            AppendToLoggerThreadSafe($"{config.DisplayName} {(isNativeDll ? "native" : "managed")} DLL not found: {path}");
            if (PromptForDll(isNativeDll, config))
                StartSDKMonitor(currentSDKType);
        }

        #endregion

        #region Hardware mode

        /// <summary>
        /// Sets which channels the electrodes can carry. An electrode counts when the hardware mode
        /// includes it and, while a board on the text protocol (whose pong reports e1..e4) is
        /// connected, the board does not report it disconnected (0). The channels use the sets the
        /// ground limit checks in UpdateStimTrackbar: yaw runs E2 to E3, pitch from E1 and roll
        /// from E4 to either side (E2 left, E3 right). The left and right paths of pitch and roll
        /// take the mode's path states.
        /// </summary>
        private void CheckPotentialElectrodes()
        {
            if (currentHardwareMode is null) return;

            bool e1 = currentHardwareMode.e1_incl != 0 && !(hardwareConnected && newConnection && hardwareE1 == 0);
            bool e2 = currentHardwareMode.e2_incl != 0 && !(hardwareConnected && newConnection && hardwareE2 == 0);
            bool e3 = currentHardwareMode.e3_incl != 0 && !(hardwareConnected && newConnection && hardwareE3 == 0);
            bool e4 = currentHardwareMode.e4_incl != 0 && !(hardwareConnected && newConnection && hardwareE4 == 0);

            bool yaw = e2 && e3;
            bool pitch = e1 && (e2 || e3);
            bool roll = e4 && (e2 || e3);

            SetChannelIncludes(ref electrodesPrimary, yaw, pitch, roll);
            SetChannelIncludes(ref electrodesSecondary, yaw, pitch, roll);
            SetChannelIncludes(ref electrodesTertiary, yaw, pitch, roll);

            // Requested through the UI queue, because a hardware "pong" calls this from the serial
            // thread.
            RequestCheckboxUpdateCheckState(ckboxPathPitchLeft, (CheckState)currentHardwareMode.pitchPathLeft, null, pitch, false);
            RequestCheckboxUpdateCheckState(ckboxPathPitchRight, (CheckState)currentHardwareMode.pitchPathRight, null, pitch, false);
            RequestCheckboxUpdateCheckState(ckboxPathRollLeft, (CheckState)currentHardwareMode.rollPathLeft, null, roll, false);
            RequestCheckboxUpdateCheckState(ckboxPathRollRight, (CheckState)currentHardwareMode.rollPathRight, null, roll, false);
        }

        private void SetChannelIncludes(ref ElectrodeGroup electrode, bool yaw, bool pitch, bool roll)
        {
            electrode.yaw.incl = yaw ? 1 : 0;
            electrode.pitchLeft.incl = pitch ? currentHardwareMode.pitchPathLeft : 0;
            electrode.pitchRight.incl = pitch ? currentHardwareMode.pitchPathRight : 0;
            electrode.rollLeft.incl = roll ? currentHardwareMode.rollPathLeft : 0;
            electrode.rollRight.incl = roll ? currentHardwareMode.rollPathRight : 0;
            electrode.residual.incl = (yaw || pitch || roll) ? 1 : 0;
        }

        private void EnableDisableChannelHop()
        {
            rdbtnChnlHopAbsVals.Enabled = ckboxChnlHop.Checked;
            rdbtnChnlHopSquares.Enabled = ckboxChnlHop.Checked;
        }

        /// <summary>
        /// 0 is off, 1 hops on absolute values, 2 on squares.
        /// </summary>
        private void SelectChannelHop(int hopType)
        {
            chnlHopType = hopType;
            rdbtnChnlHopAbsVals.Checked = hopType == 1;
            rdbtnChnlHopSquares.Checked = hopType == 2;
        }

        private void EnableDisablePhantomYaw()
        {
            bool enable = ckboxPhantomYaw.Checked;
            rdbtnYawPhantomPlus.Enabled = enable;
            rdbtnYawPhantomAvg.Enabled = enable;
            rdbtnYawPhantomGreater.Enabled = enable;
            rdbtnYawPhantomYaw.Enabled = enable;
            rdbtnYawPhantomSwitch.Enabled = enable;
        }

        /// <summary>
        /// 0 is off; 1 to 5 are (+), avg, (>), only and switch; 6 to 10 are the same types with
        /// yaw and roll swapped.
        /// </summary>
        private void SelectPhantomYaw(int yawType)
        {
            phantomYawType = yawType;
            int baseType = yawType > 5 ? yawType - 5 : yawType;
            rdbtnYawPhantomPlus.Checked = baseType == 1;
            rdbtnYawPhantomAvg.Checked = baseType == 2;
            rdbtnYawPhantomGreater.Checked = baseType == 3;
            rdbtnYawPhantomYaw.Checked = baseType == 4;
            rdbtnYawPhantomSwitch.Checked = baseType == 5;
        }

        /// <summary>
        /// With more than one phase under multistim the box shows the multi-stim rate, otherwise the
        /// microcontroller update rate. Requests go through the UI queue, because the board's
        /// "rate" reply calls this from the serial thread.
        /// </summary>
        private void UpdateHardwareMcSpeedDisplay()
        {
            bool multiStimRate = multistimEnabled && currentHardwareMode.numOfPhases > 1;
            RequestLabelUpdate(lblHardwareMcSpeed, multiStimRate ? "stim rate" : "mc update");
            RequestTextboxUpdate(txtboxHardwareMcSpeed, (multiStimRate ? currentHardwareMode.multiStimSpeed : currentHardwareMode.mcSpeed).ToString(), null, false);
            UpdateMcSpeedChangeUI(false);
        }

        /// <summary>
        /// A changed, unsent rate turns the port settings icon into the send button: its click
        /// passes updateHardwareReady to UpdateHardwareSettings, where 2 sends one rate command.
        /// </summary>
        private void UpdateMcSpeedChangeUI(bool changed)
        {
            updateHardwareReady = changed ? 2 : 0;
            RequestPictureboxUpdate(pcboxHardwarePortSettings,
                changed ? Properties.Resources.Icons_SaveProfile : Properties.Resources.Icons_Settings,
                null, null, changed ? "Send Rate to Hardware" : "Hardware COM Settings");
        }

        /// <summary>
        /// Turns the passive test mode into a test connection: the port reads as open and
        /// stimulation may start without a board.
        /// </summary>
        private void HardwareTestModePort()
        {
            hardwareTestMode = HardwareTestMode.ActiveConnected;
            RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateStatus, true);
        }

        #endregion

        #region Profiles and logging

        /// <summary>
        /// Replaces the list entry of the same name with item and writes it to the registry.
        /// </summary>
        private void UpdateClass<T>(T item) where T : IHasName
        {
            if (item is Settings settings)
                ReplaceInList(settingsList, settings);
            else if (item is DataLog dataLog)
                ReplaceInList(dataLogsList, dataLog);
            _publicFunctions.WriteToRegistry(item, item.name);
        }

        // The monitor queue is drained on the UI timer, so any thread may log through it.
        private void AppendToLoggerThreadSafe(string message)
        {
            LogMessageMonitor("valtaLin", message);
        }

        #endregion

        #region OpenXR

        /// <summary>
        /// Creates the XR API and an OpenXR instance with the D3D11 extension the session needs;
        /// CheckForHMD and the session code take over from there on the next ticks.
        /// </summary>
        unsafe private void InitializeOpenXRInstance()
        {
            try
            {
                // The loader is put in reach once, before the API is first made; GetApi fails if
                // no loader can be found.
                if (xrApi == null)
                {
                    EnsureOpenXRLoaderAvailable();
                    xrApi = XR.GetApi();
                }

                // OpenXR 1.0.0: major in bits 48-63, minor in 32-47, patch in 0-31.
                var appInfo = new ApplicationInfo { ApplicationVersion = 1, ApiVersion = 1UL << 48 };
                byte[] appName = Encoding.UTF8.GetBytes("valtaLin");
                for (int i = 0; i < appName.Length; i++) appInfo.ApplicationName[i] = appName[i];

                byte[] extensionName = Encoding.UTF8.GetBytes("XR_KHR_D3D11_enable\0");
                fixed (byte* pExtensionName = extensionName)
                {
                    byte* extensionNames = pExtensionName;
                    var createInfo = new InstanceCreateInfo
                    {
                        Type = StructureType.InstanceCreateInfo,
                        ApplicationInfo = appInfo,
                        EnabledExtensionCount = 1,
                        EnabledExtensionNames = &extensionNames
                    };

                    Result result = xrApi.CreateInstance(&createInfo, ref xrInstance);
                    if (result != Result.Success)
                    {
                        HandleOpenXRInitError(result, "CreateInstance");
                        return;
                    }
                }
                RequestLabelUpdate(lblHmdStatus, "Status: Waiting for headset...", foreColor: colorBlue);
            }
            catch (Exception ex)
            {
                RequestLabelUpdate(lblHmdStatus, "Status: OpenXR unavailable - " + ex.Message, foreColor: colorRed);
            }
        }

        #endregion
    }
}
