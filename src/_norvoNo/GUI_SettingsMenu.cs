/*
 * Event handlers and update methods for the settings form's menus, keeping the current input
 * profile, the menu check marks and the status labels in step. A user click either writes its
 * check mark into _currentInputProfile or _currentSettings or raises one of the Pass* delegates
 * for other code to act on, and most handlers then call UpdateInputProfile and OpenMenuSpot to
 * show the menu again at the changed item. The public Update* methods and ComPortOpen work the
 * other way, applying values pushed in from outside onto the controls. Two flags, manualUpdateText
 * and updatedManually, decide whether a change event is forwarded. The Update* methods clear and
 * then set manualUpdateText around their own writes, so values pushed in are not passed back out.
 */
using System;
using System.Windows.Forms;
using System.Net; //IP Addressing
using static _norvoNo.Input;

namespace _norvoNo
{
    public partial class GUI_Settings : Form
    {
        #region Text boxes

        #region General

        /// <summary>
        /// The max-roll box sends its text change to MenuTextboxValChange, and every min and max
        /// box below shares the same KeyDown helper.
        /// </summary>
        private void menutxtboxValMaxRoll_TextChanged(object sender, EventArgs e) { MenuTextboxValChange(sender); }
        private void menutxtboxValMin_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMinYaw_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMinPitch_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMinRoll_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMax_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMaxYaw_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMaxPitch_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxValMaxRoll_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }

        #endregion

        #endregion

        #region Radio buttons

        #region General

        #region Limits

        /// <summary>
        /// Each axis has three limit items. Half writes valueHalf and Pos writes valueLimitPos
        /// straight from its own check mark, then the profile is saved, the head-orientation values
        /// are refreshed and the menu is reopened at the clicked item.
        /// </summary>
        private void menuInputHeadOrientLimitYawHalf_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.valueHalf.yaw = menuInputHeadOrientLimitYawHalf.Checked; UpdateInputProfile(); UpdateHeadOrientVals(); OpenMenuSpot(menuInputHeadOrientLimitYawHalf);  }
        private void menuInputHeadOrientLimitYawPos_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.valueLimitPos.yaw = menuInputHeadOrientLimitYawPos.Checked; UpdateInputProfile(); UpdateHeadOrientVals(); OpenMenuSpot(menuInputHeadOrientLimitYawPos); }

        /// <summary>
        /// Balance is the inverse of Pos for the same axis: it writes the negation of its own check
        /// mark into valueLimitPos.yaw. Checking Balance therefore stores false, the same value an
        /// unchecked Pos would store.
        /// </summary>
        private void menuInputHeadOrientLimitYawBalance_Click(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.valueLimitPos.yaw = !menuInputHeadOrientLimitYawBalance.Checked;

            // The flag is written before UpdateInputProfile and UpdateHeadOrientVals run, so both
            // see the new limit, and the menu is reopened last at the clicked item.
            UpdateInputProfile();
            UpdateHeadOrientVals();
            OpenMenuSpot(menuInputHeadOrientLimitYawBalance);
        }

        /// <summary>
        /// The pitch Half and Pos items follow the same pattern as yaw.
        /// </summary>
        private void menuInputHeadOrientLimitPitchHalf_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.valueHalf.pitch = menuInputHeadOrientLimitPitchHalf.Checked; UpdateInputProfile(); UpdateHeadOrientVals(); OpenMenuSpot(menuInputHeadOrientLimitPitchHalf); }
        private void menuInputHeadOrientLimitPitchPos_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.valueLimitPos.pitch = menuInputHeadOrientLimitPitchPos.Checked; UpdateInputProfile(); UpdateHeadOrientVals(); OpenMenuSpot(menuInputHeadOrientLimitPitchPos); }

        /// <summary>
        /// Applies the same inversion as the yaw Balance item, here to pitch.
        /// </summary>
        private void menuInputHeadOrientLimitPitchBalance_Click(object sender, EventArgs e) {
            _currentInputProfile.dataHMD.valueLimitPos.pitch = !menuInputHeadOrientLimitPitchBalance.Checked;

            UpdateInputProfile();
            UpdateHeadOrientVals();
            OpenMenuSpot(menuInputHeadOrientLimitPitchBalance);
        }


        /// <summary>
        /// The roll Half and Pos items follow the same pattern as yaw.
        /// </summary>
        private void menuInputHeadOrientLimitRollHalf_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.valueHalf.roll = menuInputHeadOrientLimitRollHalf.Checked; UpdateInputProfile(); UpdateHeadOrientVals(); OpenMenuSpot(menuInputHeadOrientLimitRollHalf); }
        private void menuInputHeadOrientLimitRollPos_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.valueLimitPos.roll = menuInputHeadOrientLimitRollPos.Checked; UpdateInputProfile(); UpdateHeadOrientVals(); OpenMenuSpot(menuInputHeadOrientLimitRollPos); }
        
        /// <summary>
        /// Applies the same inversion as the yaw Balance item, here to roll.
        /// </summary>
        private void menuInputHeadOrientLimitRollBalance_Click(object sender, EventArgs e) {
            _currentInputProfile.dataHMD.valueLimitPos.roll = !menuInputHeadOrientLimitRollBalance.Checked;
     
            UpdateInputProfile();
            UpdateHeadOrientVals();
            OpenMenuSpot(menuInputHeadOrientLimitRollBalance); }

        #endregion

        #region Kinematics

        /// <summary>
        /// The three kinematic-state items pass their sender to CheckChanged with true, and
        /// CheckChanged does the selecting and any follow-up.
        /// </summary>
        private void menuKinStatePos_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuKinStateVel_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuKinStateAccel_Click(object sender, EventArgs e) { CheckChanged(sender, true); }


        /// <summary>
        /// These Half toggles write kinHalfVals per axis. Unlike the head-orientation limits, they
        /// don't call UpdateHeadOrientVals. They are only visible while the input state is
        /// Position.
        /// </summary>
        private void menuKinHalfYaw_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.kinHalfVals.yaw = menuKinHalfYaw.Checked; UpdateInputProfile(); OpenMenuSpot(menuKinHalfYaw); }
        private void menuKinHalfPitch_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.kinHalfVals.pitch = menuKinHalfPitch.Checked; UpdateInputProfile(); OpenMenuSpot(menuKinHalfPitch); }
        private void menuKinHalfRoll_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.kinHalfVals.roll = menuKinHalfRoll.Checked; UpdateInputProfile(); OpenMenuSpot(menuKinHalfRoll); }

        #endregion

        #endregion

        #region Input

        #region Kinetics

        /// <summary>
        /// Stores the state in the profile and checks only the one item equal to it. It then reruns
        /// CheckKinematicRelationship, because visibility and the applied state both depend on the
        /// new value.
        /// </summary>
        public void UpdateKinematicStates(KinematicState state)
        {
            _currentInputProfile.dataPlane.kinematicState = state;
            menuKinStatePos.Checked = _currentInputProfile.dataPlane.kinematicState == KinematicState.Position;
            menuKinStateVel.Checked = _currentInputProfile.dataPlane.kinematicState == KinematicState.Velocity;
            menuKinStateAccel.Checked = _currentInputProfile.dataPlane.kinematicState == KinematicState.Acceleration;

            CheckKinematicRelationship();
        }

        /// <summary>
        /// Derives which menu items are visible from the input state, and pulls the applied state
        /// back to Velocity when the two are too far apart.
        /// </summary>
        private void CheckKinematicRelationship()
        {
            // With Position input the applied Acceleration item is hidden, and with Acceleration
            // input the applied Position item is hidden. Velocity input shows both.
            menuAppliedKinStateAccel.Visible = _currentInputProfile.dataPlane.kinematicState != KinematicState.Position;
            menuAppliedKinStatePos.Visible = _currentInputProfile.dataPlane.kinematicState != KinematicState.Acceleration;
            // The Half separator and the three per-axis Half items show only while the input state
            // is Position.
            tlstripKinHalf.Visible = _currentInputProfile.dataPlane.kinematicState == KinematicState.Position;
            menuKinHalfYaw.Visible = _currentInputProfile.dataPlane.kinematicState == KinematicState.Position;
            menuKinHalfPitch.Visible = _currentInputProfile.dataPlane.kinematicState == KinematicState.Position;
            menuKinHalfRoll.Visible = _currentInputProfile.dataPlane.kinematicState == KinematicState.Position;

            // Compares the integer values of the two states. A gap of 2 in either direction passes
            // the test, and a gap of 0 or 1 does not. When it passes, the menu is set to Velocity
            // alone and Velocity is sent through PassAppliedKinState.
            if (Math.Abs((int)_currentInputProfile.dataPlane.kinematicState - (int)_currentSettings.appliedKinState) > 1)
            {
                menuAppliedKinStateVel.Checked = true;
                menuAppliedKinStatePos.Checked = false;
                menuAppliedKinStateAccel.Checked = false;
                PassAppliedKinState?.Invoke(KinematicState.Velocity);
                _currentSettings.appliedKinState = KinematicState.Acceleration; //Done so that when CheckKinematicRelationship is passed through the method, it detects a change
                // Relabels the data-log items from the applied state stored just above.
                UpdateAppliedKinIndex();
            }
        }

        /// <summary>
        /// Builds three data-log labels from row 2 of unitLabels, using the applied state's integer
        /// value as the column. The array therefore needs a column for every state value.
        /// </summary>
        private void UpdateAppliedKinIndex()
        {
            menuDataLogIncludeAngAccelPer.Text = "Angular " + unitLabels[2, (int)_currentSettings.appliedKinState] + " Percents";
            menuDataLogIncludeHeadPosDeg.Text = "Head Orientation " + unitLabels[2, (int)_currentSettings.appliedKinState] + " Degrees";
            menuDataLogIncludePerceivedAngAccelPer.Text = "Perceived Angular " + unitLabels[2, (int)_currentSettings.appliedKinState] + " Percents";
        }

        /// <summary>
        /// Applied-state clicks go through CheckChanged, like the input-state items.
        /// </summary>
        private void menuAppliedKinStatePos_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuAppliedKinStateVel_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuAppliedKinStateAccel_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        /// <summary>
        /// The twelve plane rotation-order items and the twelve head rotation-order items below
        /// each forward to CheckChanged, and the chosen order is carried by which item is the
        /// sender.
        /// </summary>
        private void menuPlaneOrientRotationXYX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationXYZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationXZX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationXZY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationYXY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationYXZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationYZX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationYZY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationZXY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationZXZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationZYX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuPlaneOrientRotationZYZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationXYX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }



        private void menuHeadOrientRotationXYZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationXZX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationXZY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationYXY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationYXZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationYZX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationYZY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationZXY_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationZXZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationZYX_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuHeadOrientRotationZYZ_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    

        /// <summary>
        /// The data-check item writes its check mark straight into the profile before the profile
        /// is saved.
        /// </summary>
        private void menuInputDataCheckEnable_Click(object sender, EventArgs e) { _currentInputProfile.dataCheck.enable = menuInputDataCheckEnable.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputDataCheckEnable);  }
        #endregion

        #region Hardware Outputs

        /// <summary>
        /// Records the hardware mode, then pushes each electrode's include value onto its checkbox,
        /// cast to CheckState. The push goes through the main program's request method rather than
        /// setting CheckState here.
        /// </summary>
        public void UpdateElectrodeEnables(HardwareMode currentMode)
        {
            _currentHardwareMode = currentMode;
            _publicFunctions._mainProgram.RequestCheckboxUpdateCheckState(ckboxHardwareE1, (CheckState)currentMode.e1_incl, null, null, false);
            _publicFunctions._mainProgram.RequestCheckboxUpdateCheckState(ckboxHardwareE2, (CheckState)currentMode.e2_incl, null, null, false);
            _publicFunctions._mainProgram.RequestCheckboxUpdateCheckState(ckboxHardwareE3, (CheckState)currentMode.e3_incl, null, null, false);
            _publicFunctions._mainProgram.RequestCheckboxUpdateCheckState(ckboxHardwareE4, (CheckState)currentMode.e4_incl, null, null, false);
        }

        /// <summary>
        /// Forwards the checkbox state as an int only when updatedManually is true. When it is
        /// false, the change stays on the form and no delegate fires.
        /// </summary>
        private void ckboxHardwareE1_CheckStateChanged(object sender, EventArgs e)
        { if(updatedManually) { PassE1?.Invoke((int)ckboxHardwareE1.CheckState); } }

        private void ckboxHardwareE2_CheckStateChanged(object sender, EventArgs e)
        { if (updatedManually) {PassE2?.Invoke((int)ckboxHardwareE2.CheckState); } }

        /// <summary>
        /// E4 and E3 follow the same rule as E1 and E2.
        /// </summary>
        private void ckboxHardwareE4_CheckStateChanged(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                PassE4?.Invoke((int)ckboxHardwareE4.CheckState);
            }
        }
        private void ckboxHardwareE3_CheckStateChanged(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                PassE3?.Invoke((int)ckboxHardwareE3.CheckState);
            }
        }

        #endregion

        #region Serial
        /// <summary>
        /// A checked item selects Hardware mode and an unchecked one selects Input mode. The GUI
        /// state change is raised with _guiForm after the menu has been rebuilt.
        /// </summary>
        private void menuSerialSwitchToOutput_Click(object sender, EventArgs e)
        {
            UpdateComMenu(menuSerialSwitchToOutput.Checked ? PeldeTorProgram.GUIMode.Hardware : PeldeTorProgram.GUIMode.Input); PassGUIStateChange?.Invoke(_guiForm);
            OpenMenuSpot(menuSerialSwitchToOutput);
        }

        /// <summary>
        /// Opens the menu at the port item first, then switches the menu to Input mode.
        /// </summary>
        public void OpenToCom()
        {
            OpenMenuSpot(menuSerialPort);
            UpdateComMenu(PeldeTorProgram.GUIMode.Input); PassGUIStateChange?.Invoke(_guiForm); //Another part of the update menu causes the open COM to be closed after the first time
        }

        /// <summary>
        /// Switches to Hardware mode and closes the menu panel, and only then opens the menu at the
        /// output switch, so that item is the one left showing.
        /// </summary>
        public void OpenToOutput()
        {
            UpdateComMenu(PeldeTorProgram.GUIMode.Hardware); PassGUIStateChange?.Invoke(_guiForm); CloseMenuPanel();
            OpenMenuSpot(menuSerialSwitchToOutput);
        }

        /// <summary>
        /// Rebuilds the port list and starts from a closed state with both Open and Close disabled.
        /// One of them is re-enabled only if the given port is in the list.
        /// </summary>
        public void UpdateComPort(string port, bool input, bool open = false)
        {
            _publicFunctions.PopulateSerialPortSubMenu(menuSerialComPort);
            _publicFunctions.DisableToolStripItem(menuSerialOpen);
            _publicFunctions.DisableToolStripItem(menuSerialClose);
            if (input) { lblComStatus.Text = "CLOSED"; };
            // Matches by exact item text and stops at the first match. If no item matches, both
            // commands stay disabled and an input status stays CLOSED.
            foreach (ToolStripMenuItem menuPort in menuSerialComPort.DropDownItems)
            {
                if (menuPort.Text == port)
                {
                    menuPort.Checked = true;
                    // Calls CheckChanged with false, where the click handlers pass true.
                    CheckChanged(menuPort, false);
                    // An open port enables Close and, for input, shows OPEN. A listed port that
                    // isn't open enables Open and, for input, shows READY.
                    if (open)
                    {
                        _publicFunctions.EnableToolStripItem(menuSerialClose);
                        if (input)
                        {
                            lblComStatus.Text = "OPEN";
                            break; 
                        }
                    }
                    else
                    {
                        _publicFunctions.EnableToolStripItem(menuSerialOpen);
                        if (input)
                        {
                            lblComStatus.Text = "READY";
                            break;
                        }
                    }
                    break;
                }
            }

        }

        /// <summary>
        /// Rebuilds the port list each time the submenu opens, so the list reflects the current
        /// ports whenever it is shown.
        /// </summary>
        private void menuSerialComPort_DropDownOpening(object sender, EventArgs e)
        {
            _publicFunctions.PopulateSerialPortSubMenu(menuSerialComPort);
        }

        #region BaudRates
        /// <summary>
        /// Baud-rate items are selected through CheckChanged, and the rate comes from which item is
        /// the sender.
        /// </summary>
        private void menuBaudRate0_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate1_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate2_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate3_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate4_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate5_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate6_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate7_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        /// <summary>
        /// The allow-write label click also goes through CheckChanged, with the label as sender.
        /// </summary>
        private void lblUdpAllowWrite_Click(object sender, EventArgs e)
        {
            CheckChanged(sender, true);
        }

        private void menuBaudRate8_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate9_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate10_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate11_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate12_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuBaudRate13_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        #endregion

        #region DataBits
        /// <summary>
        /// The data-bits, stop-bits and parity items below all use CheckChanged in the same way.
        /// </summary>
        private void menuDataBitsFive_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuDataBitsSix_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuDataBitsSeven_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuDataBitsEight_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        #endregion

        #region StopBits
        private void menuStopBitsOne_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuStopBitsOnePointFive_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuStopBitsTwo_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        #endregion

        #region Parity
        private void menuParityNone_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuParityEven_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuParityOdd_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        #endregion

        #region FlowControl
        /// <summary>
        /// None is exclusive. Clicking it always checks it and clears the other three flow modes
        /// before the state is passed on.
        /// </summary>
        private void menuFlowNone_Click(object sender, EventArgs e) { menuFlowNone.Checked = true; menuFlowSoftware.Checked = false; menuFlowDTR.Checked = false; menuFlowRTS.Checked = false; PassFlowControl(); OpenMenuSpot(menuFlowNone); }

        /// <summary>
        /// Checking Software clears None, DTR and RTS and shows a message box. Unchecking Software
        /// leaves the others alone, and PassFlowControl then decides whether None comes back.
        /// </summary>
        private void menuFlowSoftware_Click(object sender, EventArgs e) 
        { 
            if(menuFlowSoftware.Checked) { menuFlowNone.Checked = false; menuFlowDTR.Checked = false; menuFlowRTS.Checked = false; _publicFunctions.CustomMessageBox(false, "Software Flow Control", "Software Flow Control is not yet implemented. You can only ask so much from StartStopSDK", false, new Button[] {new Button() { Text = "OK" }}); }
            PassFlowControl(); OpenMenuSpot(menuFlowSoftware);
        }

        /// <summary>
        /// RTS and DTR can be on together, since checking either clears only None and Software.
        /// </summary>
        private void menuFlowRTS_Click(object sender, EventArgs e) { if (menuFlowRTS.Checked) { menuFlowNone.Checked = false; menuFlowSoftware.Checked = false; } PassFlowControl(); OpenMenuSpot(menuFlowRTS); }
        private void menuFlowDTR_Click(object sender, EventArgs e) { if (menuFlowDTR.Checked) { menuFlowNone.Checked = false;  menuFlowSoftware.Checked = false; } PassFlowControl(); OpenMenuSpot(menuFlowDTR); }

        /// <summary>
        /// Re-checks None when all three modes are off, so that some item is always checked, then
        /// passes each flag separately. For example, unchecking RTS while DTR and Software are off
        /// re-checks None and passes false, false, false.
        /// </summary>
        private void PassFlowControl()
        {
            if (!menuFlowSoftware.Checked && !menuFlowDTR.Checked && !menuFlowRTS.Checked) { menuFlowNone.Checked = true; }
            PassSoftwareFlow?.Invoke(menuFlowSoftware.Checked); PassDTR?.Invoke(menuFlowDTR.Checked); PassRTS?.Invoke(menuFlowRTS.Checked);
        }
        #endregion

        #region LineEndings
        /// <summary>
        /// None clears both line endings, while New and Carriage may be on together.
        /// </summary>
        private void menuLineEndingsNone_Click(object sender, EventArgs e) { menuLineEndingsNone.Checked = true; menuLineEndingsNew.Checked = false; menuLineEndingsCarriage.Checked = false; PassLineEndings(); OpenMenuSpot(menuLineEndingsNone); }

        private void menuLineEndingsNew_Click(object sender, EventArgs e) { PassLineEndings(); OpenMenuSpot(menuLineEndingsNew); }

        private void menuLineEndingsCarriage_Click(object sender, EventArgs e) { PassLineEndings(); OpenMenuSpot(menuLineEndingsNew); }

        /// <summary>
        /// None is derived rather than toggled: it is checked exactly when neither New nor Carriage
        /// is. For example, New on and Carriage off leaves None off and passes true, then false.
        /// </summary>
        private void PassLineEndings()
        {
            if (!menuLineEndingsNew.Checked && !menuLineEndingsCarriage.Checked) { menuLineEndingsNone.Checked = true; }
            else { menuLineEndingsNone.Checked = false; }
            PassNewLine?.Invoke(menuLineEndingsNew.Checked); PassCarriageReturn?.Invoke(menuLineEndingsCarriage.Checked);
        }
        #endregion

        #region Send/Receive
        /// <summary>
        /// Both handlers pass whether writing is allowed. Read-only passes the negation of its own
        /// mark, while read-write passes its own mark. The send button then follows the read-write
        /// mark.
        /// </summary>
        private void menuSerialRO_Click(object sender, EventArgs e) { PassComRW?.Invoke(!menuSerialRO.Checked); EnableSendButton(); }
        private void menuSerialRW_Click(object sender, EventArgs e) { PassComRW?.Invoke(menuSerialRW.Checked); EnableSendButton(); }
        private void menuSerialAutoConnect_Click(object sender, EventArgs e) { PassAutoConnect?.Invoke(menuSerialAutoConnect.Checked); OpenMenuSpot(menuSerialAutoConnect); }

        /// <summary>
        /// The send button is enabled only while read-write is checked.
        /// </summary>
        private void EnableSendButton() {_publicFunctions.EnableButton(btnHardwareSend, (menuSerialRW.Checked)); }

        /// <summary>
        /// Sets the two items opposite to each other and the label to ON or OFF, all from the same
        /// condition.
        /// </summary>
        public void UpdateComSendReceive(bool condition)
        {
            menuSerialRO.Checked = !condition;
            menuSerialRW.Checked = condition;
            lblComAllowWrite.Text = condition ? "ON" : "OFF";

            // Reopens the menu at the read-write item, then saves the profile.
            OpenMenuSpot(menuSerialRW);
            UpdateInputProfile();
        }
        #endregion
        #region BackgroundWorker Open/Close
        /// <summary>
        /// Open and Close only raise PassComOpen, and the menu items themselves change in
        /// ComPortOpen.
        /// </summary>
        private void menuSerialOpen_Click(object sender, EventArgs e)
        {
            PassComOpen?.Invoke(true);
        }

        private void menuSerialClose_Click(object sender, EventArgs e)
        {
            PassComOpen?.Invoke(false);
        }

        /// <summary>
        /// The Open and Close items change only when the port event belongs to the mode on show,
        /// that is when input equals IsInputMode. The status label shows the input port's state
        /// whichever mode is on show.
        /// </summary>
        public void ComPortOpen(bool open, bool input)
        {
            if(input == _guiForm.IsInputMode) 
            {
                if (open)
                {
                    _publicFunctions.DisableToolStripItem(menuSerialOpen);
                    _publicFunctions.EnableToolStripItem(menuSerialClose);
                    OpenMenuSpot(menuSerialOpen);
                }
                else
                {
                    _publicFunctions.DisableToolStripItem(menuSerialClose);
                    _publicFunctions.EnableToolStripItem(menuSerialOpen);
                    OpenMenuSpot(menuSerialClose);
                }
            }
            if (input)
            {
                if (open) { lblComStatus.Text = "OPEN"; }
                else { lblComStatus.Text = "CLOSED"; }
            }

        }
        #endregion

        /// <summary>
        /// Reset only raises PassComResetBits, and the label text is set separately by
        /// UpdateComDataBytesIn.
        /// </summary>
        private void menuSerialResetDataBits_Click(object sender, EventArgs e)
        {
            PassComResetBits?.Invoke();
        }

        public void UpdateComDataBytesIn(int bits)
        {
            // Replaces the whole label text on each call, with the count formatted by
            // ApplyPrefixes.
            lblComDataBytesIn.Text = "Data Bytes in: " + _publicFunctions.ApplyPrefixes(bits, 0);
        }
        #endregion

        #endregion
        #region Networking
        #region Text boxes
        /// <summary>
        /// The start and stop message boxes use menuTextboxChange rather than MenuTextboxValChange,
        /// and they share the common KeyDown helper.
        /// </summary>
        private void menutxtboxUdpStartMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

        private void menutxtboxUdpStopMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

        private void menutxtboxSerialStartMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

        private void menutxtboxSerialStopMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

        private void menutxtboxUdpStartMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }

        private void menutxtboxUdpStopMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e);  }

        private void menutxtboxSerialStartMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }

        private void menutxtboxSerialStopMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }

        #endregion

        /// <summary>
        /// Detaches itself while it runs so that writes made during the update don't re-enter it.
        /// It acts only while manualUpdateText is set, which is the case for a user edit.
        /// </summary>
        private void menutxtboxUdpListenPort_TextChanged(object sender, EventArgs e)
        {
            menutxtboxUdpListenPort.TextChanged -= menutxtboxUdpListenPort_TextChanged;
            if (manualUpdateText)
            {
                int port = _publicFunctions.CheckMenuTextBoxforNumInt(menutxtboxUdpListenPort); //Specifically checks for port, since it's compared with a range
                UpdateUdpListenPort(port, manualUpdateText);
            }
            menutxtboxUdpListenPort.TextChanged += menutxtboxUdpListenPort_TextChanged;
        }

        /// <summary>
        /// Has two paths. A user edit (manualUpdate true) passes the port out without touching the
        /// text. A pushed-in value clears manualUpdateText and writes the text instead. Either way,
        /// manualUpdateText ends true and the handler is reattached before the profile is saved.
        /// </summary>
        public void UpdateUdpListenPort(int port, bool manualUpdate = false)
        {
            menutxtboxUdpListenPort.TextChanged -= menutxtboxUdpListenPort_TextChanged;
            if (manualUpdate) { PassUdpPort?.Invoke(port); }
            else
            {
                manualUpdateText = false;
                menutxtboxUdpListenPort.Text = port.ToString();
            }
            manualUpdateText = true;
            menutxtboxUdpListenPort.TextChanged += menutxtboxUdpListenPort_TextChanged;

            UpdateInputProfile();
            OpenMenuSpot(menutxtboxUdpListenPort);
        }

        private void menutxtboxUdpListenPort_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e); 
        }

        /// <summary>
        /// Forwards only text that TryConvertToIpAddress accepts. Anything else is ignored, so
        /// nothing is passed until the box holds a convertible address.
        /// </summary>
        private void menutxtboxUdpAddress_TextChanged(object sender, EventArgs e)
        {
            if (manualUpdateText && _publicFunctions.TryConvertToIpAddress(menutxtboxUdpAddress.Text, out IPAddress newAddress))
            {
                UpdateUdpAddress(newAddress, manualUpdateText);
            }
        }
        private void menutxtboxUdpAddress_KeyDown(object sender, KeyEventArgs e) 
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e); 
        }


        /// <summary>
        /// Uses the same two paths as UpdateUdpListenPort but doesn't detach the handler. Clearing
        /// manualUpdateText before the text is written is what makes the TextChanged handler skip
        /// that write.
        /// </summary>
        public void UpdateUdpAddress(IPAddress address, bool manualUpdate = false)
        {
            if (manualUpdate) { PassUdpAddress?.Invoke(address); }
            else
            {
                manualUpdateText = false;
                menutxtboxUdpAddress.Text = address.ToString();
            }
            manualUpdateText = true;

            UpdateInputProfile();
            OpenMenuSpot(menutxtboxUdpAddress);

        }

        private void menuUdpFormat_Click(object sender, EventArgs e)
        {
            // Does nothing while manualUpdateText is false.
            if (!manualUpdateText) { return; }
            // A checked item means the CIGI format and an unchecked one means the Raw format.
            UdpFormat format = menuUdpFormat.Checked ? UdpFormat.CIGI : UdpFormat.Raw;
            UpdateUdpFormat(format, true);
        }
        /// <summary>
        /// A user choice (manualUpdate true) is only passed out. A pushed-in format sets the check
        /// mark with manualUpdateText cleared around the write. On both paths the dependent
        /// controls are then enabled or disabled from the format.
        /// </summary>
        public void UpdateUdpFormat(UdpFormat format, bool manualUpdate)
        {
            bool isCigi = format == UdpFormat.CIGI;
            if (manualUpdate) { PassUdpFormat?.Invoke(format); }
            else
            {
                manualUpdateText = false;
                menuUdpFormat.Checked = isCigi;
                manualUpdateText = true;
            }

            // CIGI enables the ownship ID fields and disables the axis order, per-axis type and
            // start-byte controls. Raw does the reverse.
            menuUdpOwnshipId.Enabled = isCigi;
            menutxtboxUdpOwnshipId.Enabled = isCigi;
            menuInputAxisOrientYawEndByteHeader.Enabled = !isCigi;
            menucmboxInputAxisOrder.Enabled = !isCigi;
            menuInputAxisOrientYawHeader.Enabled = !isCigi;
            menucmboxInputAxisOrientYaw.Enabled = !isCigi;
            menuInputAxisOrientYawStartByteHeader.Enabled = !isCigi;
            menutxtboxInputAxisOrientYawStartByte.Enabled = !isCigi;
            menuInputAxisOrientPitchHeader.Enabled = !isCigi;
            menucmboxInputAxisOrientPitch.Enabled = !isCigi;
            menuInputAxisOrientPitchStartByteHeader.Enabled = !isCigi;
            menutxtboxInputAxisOrientPitchStartByte.Enabled = !isCigi;
            menuInputAxisOrientRollHeader.Enabled = !isCigi;
            menucmboxInputAxisOrientRoll.Enabled = !isCigi;
            menuInputAxisOrientRollStartByteHeader.Enabled = !isCigi;
            menutxtboxInputAxisOrientRollStartByte.Enabled = !isCigi;

            // Saves the profile and reopens the menu at the format item on both paths.
            UpdateInputProfile();
            OpenMenuSpot(menuUdpFormat);
        }
        #endregion
        #endregion

    }
}
