using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace _norvoNo
{
    /*============GUI SETTINGS FORM============
     * 
     *====Event methods=====
     * 
     * These methods are not strictly used and were necessary for the previous form design.
     * There was a more updated company look when a submenu was open, and these methods served to mimic that look.
     * 
     *====Menu bar=====
     * 
     * Graphical User Interface. This menu holds the settings and preferences of the program. 
     * All changes edit the main PeldeTorProgram file and its subsequent functionality accordingly.
     * It consists of 3 menu strips. 
     * 
     *====Monitor settings=====
     * 
     *====Run inputs=====
     * 
     * Passes request to run inputs or stop inputs.
     * 
     *====Check for update=====
     * 
     * Opens the Software Manager if it is installed, or shows a message box that the Software Manager was not found.
     * 
     *====Restart program=====
     * 
     * Restarts program
     * 
     *====Open GC=====
     * 
     * Opens Game Controls Menu.
     * 
     *====Profile combobox=====
     * 
     * Calls for the program to upload the new profile settings and update accordingly.
     * 
     *====Save current profile=====
     * 
     * Tells the program to save the current settings.
     * 
     *====Delete current profile and settings=====
     * 
     * Tells the program to show a warning that this profile is being deleted. If the user confirms the deletion,
     * the program uploads new settings and updates settings chosen.
     * 
     *====Settings=====
     * 
     *====Show hardware onset=====
     * 
     * Calls for the program to show the stim onset box in the main GUI.
     * 
     *====Hardware ver=====
     * 
     * Calls for the program to show the hardware version in the main GUI.
     * 
     *====2D/3D Models=====
     * 
     * Enables or disables the 2D or 3D models.
     * 
     *====Show Arrows=====
     * 
    * Show or Hide Arrows on Graphics.
    * 
    * =====Current Value=====
    * 
    * Show or Hide Current Values on Graphics.
    *
    * 
    * =====Electrode Values=====
    * 
    * Show or Hide Electrode Values on Graphics.
    * 
    * 
    * =====Change Size=====
    * 
    * Allows model that do not fit onto graphic to be resized.
     * 
     *====Show Errors=====
     * 
     * Allows the user to see if any packets were not live sent correctly. 
     * 
     *====Onset rate sens=====
     * 
     * Allows the user to change the onset rate sens text box in the main GUI. The user can only type in positive floating point numbers.
     * 
     * 
     *====Onset rate hardware=====
     * 
     * Allows the user to change the onset rate hardware text box in the main GUI. The user can only type in positive integers.
     * 
     *====Sens chart=====
     * 
     * Shows the model plotted from points and the equation from its inputs.
     * 
     * 
     *====Overall computer sens=====
     * 
     * Allows the user to change the overall computer sens text box in the main GUI. The user can only type in positive floating point numbers.
     * 
     * 
     *====Sensitivity model=====
     * 
     * Allows the user to select a new sensitivity model equation.
     * 
     * Sensitivity function
     * 
     * The product of the input value and the sensitivity
     * multiplier gives the intensity value desired.
     * 
     * Linear
     * 
     * A linear Sensitivity function represents the most common
     * user response, in which the galvanic vestibular stimulation device is
     * generating a current proportional to the rotational velocity of the head. The
     * equation used to calculate the sensitivity multiplier (either f(x) = mx + b for
     * one sided input conditions and g(x) = mx for two sided conditions) provides
     * the slope, m, which should be used as a multiplier of the input value x to
     * provide the desired current intensity. For most users the increase to 30 percent increase current intensity will result in their head “feeling like” it
     * is turning twice as fast.
     * 
     * Logarithmic
     * 
     * Logarithmic functions respond strongly initially to inputs
     * and then the sensitivity drops off rapidly. This may be of interest in a scenario
     * where users need large responses at low input values, but then prefer a lower
     * sensitivity as they move toward maximum angular velocity.
     * 
     * Cubic
     * 
     * A cubic Sensitivity response curve would provide intensity
     * values where the intensity generated was the cube of the input magnitude.
     * Additionally, like the linear sensitivity function, the cubic sensitivity function
     * could be one or two sided. In the one sided condition, the sensitivity function
     * is of the form: f(x) = mx3 + b where b is the y intercept, m is the slope, and
     * x is the input. Two-sided conditions, are of the odd cubic form: g(x) = mx3.
     * 
     * Hill
     * 
     * A Hill dynamics Sensitivity function presented the
     * opportunity to limit the maximum current output available to the user, while
     * providing the greatest sensitivity at low velocity inputs. In this equation
     * (see equation 3.3) the parameter Vmax is the maximum output value of the
     * equation, constant C is the input value at half the maximum output value, and
     * Vin is the velocity input. Note, in the case where the maxVelocity is set to
     * 1, the Vin and the C can be substituted with Percent of Max Velocity and
     * Percent of Max Velocity at 50% Max Velocity respectively and the array can
     * be normalized to 1.
     * 
     *====Sensitivity settings YAW/PITCH/ROLL=====
     * 
     * Channel sensitivity sets the overall sensitivity of the movement, independent of the model. Settings allow the user
     * to properly configure initial velocities, final velocities, and time in between.
     * 
     *====Sensitivities sync=====
     * 
     * Sttings sync sets the sensitivities so that each axis has the same settings. Initial velocity, final velocity, and time
     * are synced.
     * 
     *====Sensitivities========
     * 
     * Channels are negative or positive depending on the axis/movement. For example, a turn to the right performs
     * two actions: up Pitch and right Yaw, therefore Channels 2 and 6 would have to be set appropriately to create
     * the desired intensity that replicates the right rotation given the users current turning velocity.
     * 
     */
    public partial class GUI_Settings : Form
    {

        #region Event methods

        private void menuGCPitchSensNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSensNeg, false);
        }


        private void menuGCRollSensPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSensPos, false);
        }

        private void menuGCRollSensNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSensNeg, false);
        }

        private void menuGCSyncSens_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSyncSens, false);
        }

        private void menuGCYawSmoothPos_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSmoothPos, true);
        }

        private void menuGCYawSmoothNeg_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSmoothNeg, true);
        }

        private void menuGCPitchSmoothPos_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSmoothPos, true);
        }

        private void menuGCPitchSmoothNeg_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSmoothNeg, true);
        }

        private void menuGCRollSmoothPos_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSmoothPos, true);
        }

        private void menuGCRollSmoothNeg_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSmoothNeg, true);
        }

        private void menuGCSyncSmooth_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSyncSmooth, true);
        }

        private void menuGCYawSmoothPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSmoothPos, false);
        }

        private void menuGCYawSmoothNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSmoothNeg, false);
        }

        private void menuGCPitchSmoothPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSmoothPos, false);
        }

        private void menuGCPitchSmoothNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSmoothNeg, false);
        }

        private void menuGCRollSmoothPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSmoothPos, false);
        }

        private void menuGCRollSmoothNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSmoothNeg, false);
        }

        private void menuGCSyncSmooth_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSyncSmooth, false);
        }

        private void menuGCSetInitialVelocities_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSetInitialVelocities, true);
        }

        private void menuGCSetInitialVelocities_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSetInitialVelocities, false);
        }

        private void menuGCOverride_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCOverride, true);
        }

        private void menuGCAdd_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCAdd, true);
        }

        private void menuGCResetHMD_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCResetHMD, true);
        }

        private void menuGCDisorient_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCDisorient, true);
        }

        private void menuGCTxtfile_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCTxtfile, true);
        }

        private void menuGCYawPos_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawPos, true);
        }

        private void menuGCYawNeg_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawNeg, true);
        }

        private void menuGCPitchPos_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchPos, true);
        }

        private void menuGCPitchNeg_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchNeg, true);
        }

        private void menuGCRollPos_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollPos, true);
        }

        private void menuGCRollNeg_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollNeg, true);
        }

        private void menuGCSDK_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSDK, true);
        }

        private void menuGCVR_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCVR, true);
        }

        private void menuGCCom_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCom, true);
        }

        private void menuGCUDP_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCUDP, true);
        }

        private void menuGCStartTextfile_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCStartTextfile, true);
        }

        private void menuGCYaw_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYaw, false);
        }

        private void menuGCPitch_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitch, false);
        }

        private void menuGCRoll_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRoll, false);
        }

        private void menuGCEnableDisable_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCEnableDisable, false);
        }

        private void menuGCStartStop_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCStartStop, false);
        }

        private void menuGCSyncStim_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSyncStim, false);
        }
        private void menuGCOverride_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCOverride, false);
        }

        private void menuGCAdd_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCAdd, false);
        }

        private void menuGCResetHMD_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCResetHMD, false);
        }

        private void menuGCDisorient_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCDisorient, false);
        }

        private void menuGCTxtfile_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCTxtfile, false);
        }

        private void menuGCYawPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawPos, false);
        }

        private void menuGCYawNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawNeg, false);
        }

        private void menuGCPitchPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchPos, false);
        }

        private void menuGCPitchNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchNeg, false);
        }

        private void menuGCRollPos_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollPos, false);
        }

        private void menuGCRollNeg_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollNeg, false);
        }

        private void menuGCSDK_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSDK, false);
        }

        private void menuGCVR_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCVR, false);
        }

        private void menuGCCom_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCom, false);
        }

        private void menuGCUDP_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCUDP, false);
        }

        private void menuGCStartTextfile_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCStartTextfile, false);
        }

        private void menuGCResetDefaults_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCResetDefaults, false);
        }
        private void menuGCResetDefaults_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCResetDefaults, true);
        }
        private void menuGCRestartTxtfile_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRestartTxtfile, false);
        }
        private void menuGCRestartTxtfile_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRestartTxtfile, true);
        }
        private void menuGCDisregards_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCDisregards, false);
        }
        private void menuGCDisregards_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCDisregards, true);
        }
        private void menuGCCalibrationStart_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCalibrationStart, false);
        }
        private void menuGCCalibrationStart_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCalibrationStart, true);
        }
        private void menuGCCalibrationSelect_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCalibrationSelect, false);
        }
        private void menuGCCalibrationSelect_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCalibrationSelect, true);
        }
        private void menuGCCalibrationReturn_DropDownClosed(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCalibrationReturn, false);
        }
        private void menuGCCalibrationReturn_DropDownOpened(object sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCCalibrationReturn, true);
        }


        //monitor strip---------------------------

        //stripped data
        private void menuMonitorDataShowStripped_Click(object sender, EventArgs e)
        {
            _guiForm.DataDisplay = PeldeTorProgram.DataDisplayMode.Stripped;
            menuMonitorDataShowStripped.Checked = true;
            menuMonitorDataShowFull.Checked = false;
            OpenMenuSpot(menuMonitorDataShowStripped);
        }

        //show full data
        private void menuMonitorDataShowFull_Click(object sender, EventArgs e)
        {
            _guiForm.DataDisplay = PeldeTorProgram.DataDisplayMode.Full;
            menuMonitorDataShowStripped.Checked = false;
            menuMonitorDataShowFull.Checked = true;
            OpenMenuSpot(menuMonitorDataShowFull);
        }

        //sent
        private void menuMonitorDataSent_Click(object sender, EventArgs e)
        {
            // The check state is flipped first because CalculateSendReceiveValue reads it;
            // UpdateMonitorMenu then rewrites all four items from _guiForm, so the menu always
            // ends up matching what the program stored.
            menuMonitorDataSent.Checked = !menuMonitorDataSent.Checked;
            CalculateSendReceiveValue();
            UpdateMonitorMenu();
            OpenMenuSpot(menuMonitorDataSent);
        }

        //receive
        private void menuMonitorDataReceive_Click(object sender, EventArgs e)
        {
            menuMonitorDataReceive.Checked = !menuMonitorDataReceive.Checked;
            CalculateSendReceiveValue();
            UpdateMonitorMenu();
            OpenMenuSpot(menuMonitorDataReceive);
        }
        /// <summary>
        /// Rebuilds the monitor items from _guiForm rather than from the clicks, then passes
        /// _guiForm on through PassGUIStateChange so other listeners see the same state.
        /// </summary>
        private void UpdateMonitorMenu()
        {
            menuMonitorDataShowStripped.Checked = !_guiForm.ShowFullData;
            menuMonitorDataShowFull.Checked = _guiForm.ShowFullData;
            menuMonitorDataSent.Checked = (_guiForm.MonitorDirection == PeldeTorProgram.MonitorDirection.Send || _guiForm.MonitorDirection == PeldeTorProgram.MonitorDirection.Both);
            menuMonitorDataReceive.Checked = (_guiForm.MonitorDirection == PeldeTorProgram.MonitorDirection.Receive || _guiForm.MonitorDirection == PeldeTorProgram.MonitorDirection.Both);
            PassGUIStateChange?.Invoke(_guiForm);
        }
        //calculate send/receive for enum in PeldeTorProgram
        private void CalculateSendReceiveValue()
        {
            //BOTH
            if (menuMonitorDataSent.Checked && menuMonitorDataReceive.Checked)
            {
                _guiForm.MonitorDirection = PeldeTorProgram.MonitorDirection.Both;
                return;
            }
            //SEND
            if (menuMonitorDataSent.Checked)
            {
                _guiForm.MonitorDirection = PeldeTorProgram.MonitorDirection.Send;
                return;
            }
            //RECEIVE
            if (menuMonitorDataReceive.Checked)
            {
                _guiForm.MonitorDirection = PeldeTorProgram.MonitorDirection.Receive;
                return;
            }
            //NONE
            _guiForm.MonitorDirection = PeldeTorProgram.MonitorDirection.None;
        }

        //runs inputs-----------------------------------
        private void menuRunInputs_Click(object sender, EventArgs e)
        {
            PassRunInputs?.Invoke();
            OpenMenuSpot(menuRunInputs);
        }

        /// <summary>
        /// Only changes the caption; the running state itself is owned by the caller, and this form
        /// asks for a toggle through PassRunInputs.
        /// </summary>
        public void RunInputs(PeldeTorProgram.InputState state)
        {
            if (state.IsRunning())
                menuRunInputs.Text = "PAUSE INPUTS";
            else
                menuRunInputs.Text = "RUN INPUTS";
        }

        //reset button-----------------------------------------------
        private void menuResetRegistry_Click(object sender, EventArgs e)
        {
            // Continue is compared by its button text, so the text here and in the check must stay
            // the same.
            var message = "Resetting registry will restart program. Are you sure you want to continue?";
            var messageOutput = _publicFunctions.CustomMessageBox(false, "IMPORTANT", message, false, new Button() { Text = "Continue" }, new Button() { Text = "Cancel" });
            if (messageOutput == "Continue") 
                PassResetRegistry?.Invoke();
        }
        // Menu method
        private void menuSettingsCheckForUpdate_Click(object sender, EventArgs e)
        {
            PassCheckForUpdates?.Invoke();
            OpenSoftwareManager();
        }

        // Method to open the Software Manager if it is already open or launch it
        private void OpenSoftwareManager()
        {
            try
            {
                var runningProcesses = Process.GetProcessesByName("norvoNoManager");
                
                // If the Software Manager is already open, bring it to the front
                if (runningProcesses.Length > 0)
                {
                    // Activate the first instance found
                    var mainWindowHandle = runningProcesses[0].MainWindowHandle;
                    // A running process can report a zero handle, for example while it has no main
                    // window yet; then it falls through and a new copy is started.
                    if (mainWindowHandle != IntPtr.Zero)
                    {
                        // If the window is minimized, restore it
                        if (IsIconic(mainWindowHandle))
                        {
                            // 9 is SW_RESTORE; a minimized window is restored first since
                            // SetForegroundWindow alone does not un-minimize it.
                            ShowWindow(mainWindowHandle, 9); // SW_RESTORE
                        }
                        
                        // Bring the window to the front
                        SetForegroundWindow(mainWindowHandle);
                        return;
                    }
                }

                // If it's not open, try to find and launch the Software Manager
                var softwareManagerPath = UpdateChecker.GetSoftwareManagerPath();
                
                // In case there's no saved registry path, try the standard Program Files path
                if (string.IsNullOrEmpty(softwareManagerPath) || !File.Exists(softwareManagerPath))
                {
                    var programFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), 
                                                      "VALTALIN", "SoftwareManager", "norvoNoManager.exe");
                    if (File.Exists(programFilesPath))
                    {
                        softwareManagerPath = programFilesPath;
                    }
                }
                
                // Last attempt: look in the current directory
                if (string.IsNullOrEmpty(softwareManagerPath) || !File.Exists(softwareManagerPath))
                {
                    var currentDirPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), 
                                                    "norvoNoManager.exe");
                    if (File.Exists(currentDirPath))
                    {
                        softwareManagerPath = currentDirPath;
                    }
                }
                
                // If we find the executable, launch it
                if (!string.IsNullOrEmpty(softwareManagerPath) && File.Exists(softwareManagerPath))
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = softwareManagerPath,
                        UseShellExecute = true
                    });
                }
                else
                {
                    // If we can't find the executable, show a message
                    _publicFunctions.CustomMessageBox(true, "Software Manager Not Found", 
                        "Software Manager not found.\n\nPlease download it from the valtaLin website or contact your administrator.", 
                        false, new Button() { Text = "OK" });
                }
            }
            catch (Exception ex)
            {
                _publicFunctions.CustomMessageBox(true, "Error", $"Error opening Software Manager: {ex.Message}", 
                    false, new Button() { Text = "OK" });
            }
        }

        //settings profile-----------------------------------------
        private void menucmboxSettingsProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (manualUpdateText)
                PassSettingsProfileSelection?.Invoke(menucmboxSettingsProfile.SelectedIndex);
        }

        private void menuSettingsProfileSave_Click(object sender, EventArgs e)
        {
            PassSavedSettings?.Invoke(_currentSettings);
        }

        /// <summary>
        /// After the delete, the index still selected in the combo box is passed back so the
        /// program loads whatever profile now sits there.
        /// </summary>
        private void menuSettingsProfileDelete_Click(object sender, EventArgs e)
        {
            PassDeleteSettings?.Invoke();
            PassSettingsProfileSelection?.Invoke(menucmboxSettingsProfile.SelectedIndex);
        }

        //settings stip------------------------------------------
        public void UpdateGraphicsChecks()
        {
            menuSettings2DModels.Checked = _currentSettings.graphics.plane3D;
            menuSettings3Dmodels.Checked = _currentSettings.graphics.head3D;
            menuSettingsShowArrows.Checked = _currentSettings.graphics.showArrows;
            menuSettingsShowCurrentVals.Checked = _currentSettings.graphics.showCurrentValues;
            menuSettingsShowElectrodeVals.Checked = _currentSettings.graphics.showElectrodeValues;
            sizeChangeToolStripMenuItem.Checked = _currentSettings.graphics.changeSize;
        }
        /// <summary>
        /// updatedManually blocks these handlers while code is changing the form. The 2 passed to
        /// UpdateSettingsProfile tells the listener which settings group changed; the onset-rate
        /// boxes pass 3.
        /// </summary>
        private void menuSettings2DModels_Click(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                menuSettings2DModels.Checked = !menuSettings2DModels.Checked;
                _currentSettings.graphics.plane3D = menuSettings2DModels.Checked;
                UpdateSettingsProfile(2);
                OpenMenuSpot(menuSettings2DModels);
            }
        }

        private void menuSettings3Dmodels_Click(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                menuSettings3Dmodels.Checked = !menuSettings3Dmodels.Checked;
                _currentSettings.graphics.head3D = menuSettings3Dmodels.Checked;
                UpdateSettingsProfile(2);
                OpenMenuSpot(menuSettings3Dmodels);
            }
        }

        /// <summary>
        /// Unlike the model items, the arrow, value and size toggles only update _currentSettings
        /// and do not raise PassSettingsChange.
        /// </summary>
        private void menuSettingsShowArrows_Click(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                menuSettingsShowArrows.Checked = !menuSettingsShowArrows.Checked;
                _currentSettings.graphics.showArrows = menuSettingsShowArrows.Checked;
                OpenMenuSpot(menuSettingsShowArrows);
            }
        }

        private void menuSettingsShowCurrentVals_Click(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                menuSettingsShowCurrentVals.Checked = !menuSettingsShowCurrentVals.Checked;
                _currentSettings.graphics.showCurrentValues = menuSettingsShowCurrentVals.Checked;
                OpenMenuSpot(menuSettingsShowCurrentVals);
            }
        }
        private void menuSettingsShowElectrodeVals_Click(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                menuSettingsShowElectrodeVals.Checked = !menuSettingsShowElectrodeVals.Checked;
                _currentSettings.graphics.showElectrodeValues = menuSettingsShowElectrodeVals.Checked;
                OpenMenuSpot(menuSettingsShowElectrodeVals);
            }
        }
        private void sizeChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (updatedManually)
            {
                sizeChangeToolStripMenuItem.Checked = !sizeChangeToolStripMenuItem.Checked;
                _currentSettings.graphics.changeSize = sizeChangeToolStripMenuItem.Checked;
                OpenMenuSpot(sizeChangeToolStripMenuItem);
            }
        }
        //make mutually exclusive
        //linear
        private void menuSettingsSensitivityModelLinear_Click(object sender, EventArgs e)
        {
            CheckChanged(sender, true);
        }
        //cubic
        private void menuSettingsSensitivityModelCubic_Click(object sender, EventArgs e)
        {
            CheckChanged(sender, true);
        }
        //logarithmic
        private void menuSettingsSensitivityModelLogarithmic_Click(object sender, EventArgs e)
        {
            CheckChanged(sender, true);
        }
        //hill
        private void menuSettingsSensitivityModelHill_Click(object sender, EventArgs e)
        {
            CheckChanged(sender, true);
        }
        //axis chart
        //yaw
        private void rdbtnChnlSensYaw_CheckedChanged(object sender, EventArgs e)
        {
            SensitivityModelAxisChange();
        }
        //pitch
        private void rdbtnChnlSensPitch_CheckedChanged(object sender, EventArgs e)
        {
            SensitivityModelAxisChange();
        }
        //roll
        private void rdbtnChnlSensRoll_CheckedChanged(object sender, EventArgs e)
        {
            SensitivityModelAxisChange();
        }
        /// <summary>
        /// Yaw is the default; if both pitch and roll were checked roll would win because it is
        /// tested last. Returns early while the chart update is setting the buttons itself.
        /// </summary>
        private void SensitivityModelAxisChange()
        {
            if (!updatedManually)
                return;
            int axis = 0; // yaw
            if (rdbtnChnlSensPitch.Checked)
                axis = 1;
            if (rdbtnChnlSensRoll.Checked)
                axis = 2;
            PassSensModelAxis?.Invoke(axis);
        }
        /// <summary>
        /// Redraws the sensitivity chart for one axis (0 yaw, 1 pitch, 2 roll) and moves the
        /// matching radio button to it. A null chart is a no-op, and any other axis value leaves
        /// the radio buttons as they are but still redraws.
        /// </summary>
        public void UpdateChartSeries(float[] yValues, int axis)
        {
            if (chnlSensChart == null)
                return;

            // Marshalled first, so the radio buttons and updatedManually below are only touched on
            // the chart's owning thread.
            if (chnlSensChart.InvokeRequired)
            {
                chnlSensChart.Invoke(new Action(() => UpdateChartSeries(yValues, axis)));
                return;
            }

            // Radio buttons are set with updatedManually cleared so that their CheckedChanged
            // handlers return early and do not send the axis back through PassSensModelAxis, which
            // would loop.
            updatedManually = false;
            switch (axis)
            {
                case 0:
                    rdbtnChnlSensYaw.Checked = true;
                    break;
                case 1:
                    rdbtnChnlSensPitch.Checked = true;
                    break;
                case 2:
                    rdbtnChnlSensRoll.Checked = true;
                    break;
                default:
                    break;
            }
            // Must be restored, or every later radio-button, graphics and model click on this form
            // is ignored.
            updatedManually = true;

            var series = chnlSensChart.Series[0];
            series.Points.Clear();

            // Add new points
            for (int i = 0; i < maxQueueSize; i++)
            {
                series.Points.AddXY(i, yValues[i]);
            }

        }


        //toolstrips-----------------------------------------------
        //onset rate sens
        private void menutxtboxSettingsStimRate_TextChanged(object sender, EventArgs e)
        {
            _currentSettings.stim.onsetRateSens = _publicFunctions.CheckMenuTextBoxForNumFloat(menutxtboxSettingsStimRate);
            UpdateSettingsProfile(3);
            OpenMenuSpot(menutxtboxSettingsStimRate);
        }

        //onset rate hardware
        private void menutxtboxSettingsHardwareRate_TextChanged(object sender, EventArgs e)
        {
            _currentSettings.stim.onsetRateHardware = _publicFunctions.CheckMenuTextBoxforNumInt(menutxtboxSettingsHardwareRate);
            UpdateSettingsProfile(3);
            OpenMenuSpot(menutxtboxSettingsHardwareRate);
        }

        //tooltrip behavior
        private void menutxtboxSettingsHardwareRate_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        private void menutxtboxSettingsStimRate_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        //show onset button
        private void menuSettingsOnsetShow_Click(object sender, EventArgs e)
        {
            PassShowOnset?.Invoke();
            OpenMenuSpot(menuSettingsOnsetShow);
        }

        //hardware version button
        private void menuSettingsHardwareVer_Click(object sender, EventArgs e)
        {
            PassGetHardwareVer?.Invoke();
            OpenMenuSpot(menuSettingsHardwareVer);
        }

        private void UpdateSettingsProfile(int num)
        {
            PassSettingsChange?.Invoke(num);
        }
        //show sent errors
        public void ShowErrors(bool show)
        {
            menuSettingsShowErrors.Checked = show;
        }
        private void menuSettingsShowErrors_Click(object sender, EventArgs e)
        {
            menuSettingsShowErrors.Checked = !menuSettingsShowErrors.Checked;
            PassShowErrors?.Invoke(menuSettingsShowErrors.Checked);
            OpenMenuSpot(menuSettingsShowErrors);
        }

        public void UpdateDataLog()
        {
            PassDataLogProfile?.Invoke(_currentDataLog);
        }
        private void UpdateDataLogSelections()
        {
            menuDataLogLog.Checked = _currentDataLog.logData;
            menuDataLogAskForName.Checked = _currentDataLog.askForName;

            menuDataLogIncludeTime.Checked = _currentDataLog.includeTime;
            menuDataLogIncludeInputProfile.Checked = _currentDataLog.includeInputProfile;
            menuDataLogIncludeHardwareSettings.Checked = _currentDataLog.includeHardwareSettings;
            menuDataLogIncludeHardwareProfile.Checked = _currentDataLog.includeHardwareProfile;
            menuDataLogIncludeUserProfile.Checked = _currentDataLog.includeUserProfile;
            menuDataLogIncludeInputSource.Checked = _currentDataLog.includeInputSource;
            menuDataLogIncludeRawData.Checked = _currentDataLog.includeRawData;
            menuDataLogIncludeAngAccelPerYaw.Checked = _currentDataLog.includeAngularVelPer.yaw;
            menuDataLogIncludeAngAccelPerPitch.Checked = _currentDataLog.includeAngularVelPer.pitch;
            menuDataLogIncludeAngAccelPerRoll.Checked = _currentDataLog.includeAngularVelPer.roll;
            menuDataLogIncludeHeadPosDegYaw.Checked = _currentDataLog.includeHeadOrientDeg.yaw;
            menuDataLogIncludeHeadPosDegPitch.Checked = _currentDataLog.includeHeadOrientDeg.pitch;
            menuDataLogIncludeHeadPosDegRoll.Checked = _currentDataLog.includeHeadOrientDeg.roll;
            menuDataLogIncludePerceivedAngAccelPerYaw.Checked = _currentDataLog.includePerceivedVelPer.yaw;
            menuDataLogIncludePerceivedAngAccelPerPitch.Checked = _currentDataLog.includePerceivedVelPer.pitch;
            menuDataLogIncludePerceivedAngAccelPerRoll.Checked = _currentDataLog.includePerceivedVelPer.roll;
            menuDataLogIncludeStimCurrentsYaw.Checked = _currentDataLog.includeCurrent.yaw;
            menuDataLogIncludeStimCurrentsPitch.Checked = _currentDataLog.includeCurrent.pitch;
            menuDataLogIncludeStimCurrentsRoll.Checked = _currentDataLog.includeCurrent.roll;
            menuDataLogIncludeElectrodesE1.Checked = _currentDataLog.includeElectrodeOne;
            menuDataLogIncludeElectrodesE2.Checked = _currentDataLog.includeElectrodeTwo;
            menuDataLogIncludeElectrodesE3.Checked = _currentDataLog.includeElectrodeThree;
            menuDataLogIncludeElectrodesE4.Checked = _currentDataLog.includeElectrodeFour;

            // The parent items are updated after the per-axis checks because ThreeAxisCheck reads
            // those children; the electrode group passes four children instead of three.
            ThreeAxisCheck(false, menuDataLogIncludeAngAccelPer,
                                menuDataLogIncludeAngAccelPerYaw,
                                menuDataLogIncludeAngAccelPerPitch,
                                menuDataLogIncludeAngAccelPerRoll);
            ThreeAxisCheck(false, menuDataLogIncludeHeadPosDeg,
                                menuDataLogIncludeHeadPosDegYaw,
                                menuDataLogIncludeHeadPosDegPitch,
                                menuDataLogIncludeHeadPosDegRoll);
            ThreeAxisCheck(false, menuDataLogIncludePerceivedAngAccelPer,
                                    menuDataLogIncludePerceivedAngAccelPerYaw,
                                    menuDataLogIncludePerceivedAngAccelPerPitch,
                                    menuDataLogIncludePerceivedAngAccelPerRoll);
            ThreeAxisCheck(false, menuDataLogIncludeStimCurrents,
                                    menuDataLogIncludeStimCurrentsYaw,
                                    menuDataLogIncludeStimCurrentsPitch,
                                    menuDataLogIncludeStimCurrentsRoll);
            ThreeAxisCheck(false, menuDataLogIncludeElectrodes,
                                    menuDataLogIncludeElectrodesE1,
                                    menuDataLogIncludeElectrodesE2,
                                    menuDataLogIncludeElectrodesE3,
                                    menuDataLogIncludeElectrodesE4);
        }
        private void menuDataLogLog_Click(object sender, EventArgs e)
        {
            ClickBool(sender);
        }
        /// <summary>
        /// Sets the flag and the check mark together so the program can turn logging on or off
        /// without a round trip through the click handler.
        /// </summary>
        public void CheckDataLog(bool check)
        {
            _currentDataLog.logData = check;
            menuDataLogLog.Checked = check;
        }
        private void menuDataLogFileLocation_Click(object sender, EventArgs e)
        {
            // Create a FolderBrowserDialog instance
            using (var folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Select a Folder";
                var logPath = _currentDataLog.filePath;
                // With no saved folder the dialog opens at the user's Documents folder under
                // C:\Users; the stored path only changes when the user confirms with OK.
                if (string.IsNullOrEmpty(logPath))
                    logPath = @"C:\Users\" + Environment.UserName + @"\Documents";
                folderDialog.SelectedPath = logPath;
                // Show the dialog and check if the user selected a folder
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    _currentDataLog.filePath = folderDialog.SelectedPath;
                }
            }
        }
        private void menuDataLogAskForName_Click(object sender, EventArgs e)
        {
            ClickBool(sender);
        }
        /// <summary>
        /// The item is disabled right after the request; it is turned back on only when the program
        /// calls DisableNewFile(false).
        /// </summary>
        private void menuDataLogNewFile_Click(object sender, EventArgs e)
        {
            PassDataLogNewFile?.Invoke();
            _publicFunctions.DisableToolStripItem(menuDataLogNewFile);
            OpenMenuSpot(menuDataLogNewFile);
        }
        public void DisableNewFile(bool disable)
        {
            if (disable)
                _publicFunctions.DisableToolStripItem(menuDataLogNewFile);
            else
                _publicFunctions.EnableToolStripItem(menuDataLogNewFile);
        }
        /// <summary>
        /// Same rule as the settings combo box: only user selections are passed on while
        /// manualUpdateText is set.
        /// </summary>
        private void menucmboxDataLogProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (manualUpdateText)
                PassDataLogSelection?.Invoke(menucmboxDataLogProfile.SelectedIndex);
        }

        private void menuDataLogProfileSave_Click(object sender, EventArgs e)
        {
            PassSavedDataLog?.Invoke(_currentDataLog);
        }
        #endregion
    }
}
