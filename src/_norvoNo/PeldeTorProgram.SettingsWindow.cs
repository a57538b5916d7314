/*
 * Opens the secondary settings window for the main form, and sends the changes made in that window
 * back into the main form's profiles, controls and connections. GuiSettings creates the window,
 * subscribes a handler to each of its Pass events, shows it and marks the shared settingsGUI state
 * as open. CheckButtonConditions then pushes the main form's current profiles, connection state
 * and counters into the window, and does this only while settingsGUI reports open. Many handlers
 * branch on settingsGUI.IsHardwareMode to choose between the hardware-mode COM settings and the
 * input profile's COM settings, and most end by bringing the window back to the front. The
 * remaining members read a game controller value from the registry, keep the unit radio buttons in
 * step with the data plane unit, and compute the stimulation onset limits.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        #region GUI - Settings Methods

        /// <summary>
        /// Called from the data plane picture box click and the input settings label double-click.
        /// The window is built only when settingsGUI is not open and there is no live form; when
        /// settingsGUI is open and the form is still alive, the window is only raised. The lambdas
        /// read fields through the enclosing instance, so each one acts on whatever
        /// currentInputProfile, currentSettings or settingsGUI holds at the moment its event fires.
        /// </summary>
        private void GuiSettings()
        {
            if (!settingsGUI.IsOpen)
            {
                // A disposed form cannot be shown again, so a window that was closed and disposed
                // is replaced with a new instance built from the current profiles and defaults.
                if (_guiSettingsForm is null || _guiSettingsForm.IsDisposed)
                {
                    // The constructor gets the current profile objects, the defaults and the
                    // shared settingsGUI state; every value the window sends back arrives through
                    // the Pass events subscribed below, before Show is called.
                    _guiSettingsForm = new GUI_Settings(_publicFunctions, currentSettings, currentInputProfile, currentHardwareMode, Defaults.defaultInput, Defaults.defaultHardwareMode, Defaults.defaultSettings, currentDataLog, adminUnlock, autoConnectHardware, autoConnectHeadset, settingsGUI);

                    //Select Distributed Input Interface
                    _guiSettingsForm.PassInputProfile += (Input inputProfile) =>
                    {
                        // A profile is accepted only when it and both its dataPlane and dataHMD
                        // parts are non-null; otherwise the event is ignored and
                        // currentInputProfile stays unchanged.
                        if ((inputProfile is not null) && (inputProfile.dataPlane is not null) && (inputProfile.dataHMD is not null))
                        {
                            currentInputProfile = inputProfile;
                            // Runs after the swap, so the include check sees the newly accepted
                            // profile.
                            CheckInputIncludes(false);
                            _guiSettingsForm.BringToFront();
                        }
                    };
                    _guiSettingsForm.PassInputProfileSelection += (int inputProfile) =>
                    {
                        //Loads new Input settings into GUI settings
                        cmboxInputSelection.SelectedIndex = inputProfile;
                        _guiSettingsForm.BringToFront();
                    };

                    //Select to autoconnect headset at program start
                    _guiSettingsForm.PassAutoConnectHeadset += (bool condition) =>
                    {
                        // Only the flag is stored; no connection is started here and the window is
                        // not raised.
                        autoConnectHeadset = condition;
                    };

                    //Save Input Settings to File
                    _guiSettingsForm.PassSaveInput += (bool save) =>
                    {
                        // True saves the current input profile and false deletes it.
                        if (save)
                        {
                            SaveInputProfile();
                        }
                        else
                        {
                            DeleteInputProfile();
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    //Select Game Controller
                    _guiSettingsForm.PassGC += (GameController gameController) =>
                    {
                        // Try to find and update gc1
                        if (gc1.productID == gameController.productID && gc1.vendorID == gameController.vendorID)
                        {
                            // A slot is matched by productID and vendorID together; gc1 is tested
                            // first, so if both slots carry the same IDs only gc1 is replaced.
                            gc1 = gameController;
                        }
                        // Try to find and update gc2
                        else if (gc2.productID == gameController.productID && gc2.vendorID == gameController.vendorID)
                        {
                            // When neither slot matches, gc1 and gc2 stay as they were and the
                            // incoming controller is not stored.
                            gc2 = gameController;
                        }
                        _guiSettingsForm.BringToFront();
                    };
                    //Select Game Controller from GUI Console
                    _guiSettingsForm.PassGCName += (string name, bool registry) =>
                    {
                        // settingsGC records the name even when no controller in
                        // gameControllersList carries it; everything after the lookup is then
                        // skipped, including raising the window.
                        settingsGC = name;
                        // FirstOrDefault takes the first controller with this exact name, so of
                        // two controllers with the same name only the first is used.
                        GameController gc = gameControllersList.FirstOrDefault(gc => gc.name == name);
                        if (gc is not null)
                        {
                            if (registry)
                            {
                                // With registry set, a stored registry value overwrites the
                                // profile's disregard.incl; a null result (no key, no value,
                                // unparsable value or a read error) keeps the profile value.
                                int? disregardIncl = GetDisregardInclFromRegistry(name);
                                if (disregardIncl.HasValue)
                                {
                                    gc.disregard.incl = disregardIncl.Value;
                                }
                            }
                            // Mappings are initialised after any registry override, so the window
                            // receives the final incl value.
                            _guiSettingsForm.InitializeInclMappings(gc);
                            initGCArrays = true;
                            // The controller timer is started only when it is not already running,
                            // so a second selection does not restart it.
                            if (!controller_timer.IsStarted())
                            {
                                controller_timer.Start();
                            }
                            _guiSettingsForm.BringToFront();
                        }
                    };
                    //Initialize GC Mapping Settings
                    _guiSettingsForm.PassInitGCArray += () =>
                    {
                        initGCArrays = true;
                        _guiSettingsForm.BringToFront();
                    };

                    //Start/Stop Game Controller Input
                    _guiSettingsForm.PassGCUse += (GameController gc, bool use) =>
                    {
                        // Compared with == against the two active slots: a gc equal to gc2 gives
                        // slot 2, and use is passed both as the first and the third argument. A
                        // controller in neither slot goes to RequestGameControllerUpdate instead.
                        if ((gc == gc1) || (gc == gc2))
                        {
                            StartStopGCInput(use, (gc == gc1) ? 1 : 2, use);
                        }
                        else
                        {
                            RequestGameControllerUpdate(use, gc);
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    //Save Game Controller Settings to File
                    _guiSettingsForm.PassSaveGC += (GameController gc, bool save) =>
                    {
                        // True saves the controller's profile, false deletes it.
                        if (save)
                        {
                            SaveGCProfile(gc);
                        }
                        else
                        {
                            DeleteGCProfile(gc);
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    //Update GC Output Limiter Settings Box
                    _guiSettingsForm.PassUpdateStartStopVals += () =>
                    {
                        // Only refreshes the start/stop values; the window is not raised.
                        GetStartStopValues();
                    };

                    _guiSettingsForm.PassSubMenuOpen += (ToolStripMenuItem _menuitem, bool open) =>
                    {
                        // Records which menu item the window's submenu belongs to and whether it
                        // is open, for use elsewhere in the main form.
                        openMenuItem = _menuitem;
                        isSubMenuOpen = open;
                    };

                    //Switch Motion Capture SDK Settings
                    _guiSettingsForm.PassSDKType += (Input.SDKType sdk) =>
                    {
                        // The SDK switch is delegated as is; the window is not raised afterwards.
                        ApplySDKType(sdk);
                    };

                    _guiSettingsForm.PassInputUnit += (Unit unit) =>
                    {
                        // Goes through the same routine as the main form's unit radio buttons,
                        // which also pushes the unit back to the window while it is open.
                        InputUnitButtons(unit);
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassKinematicState += (Input.KinematicState selectedKinematicState) =>
                    {
                        // The kinematic state belongs to the data plane of the current input
                        // profile, while the applied state below belongs to currentSettings; both
                        // are followed by UpdateKinematicConversion.
                        currentInputProfile.dataPlane.kinematicState = selectedKinematicState;
                        UpdateKinematicConversion();
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassAppliedKinState += (Input.KinematicState selectedAppliedKinState) =>
                    {
                        // The applied state also affects the movement labels, so those are
                        // refreshed before the conversion.
                        currentSettings.appliedKinState = selectedAppliedKinState;
                        UpdateMovementLabels();
                        UpdateKinematicConversion();
                        _guiSettingsForm.BringToFront();
                    };

                    //Opening/Closing COM
                    _guiSettingsForm.PassComPort += (string comPort) =>
                    {
                        // updatedManually is false for the whole body of this handler and set back
                        // to true only at the end.
                        updatedManually = false;
                        if (settingsGUI.IsHardwareMode)
                        {
                            // Hardware mode shows the first hardware tab, stops the hardware
                            // serial link if its port is open, then stores the new port name; the
                            // port is not reopened here.
                            tbcntrlHardware.SelectedIndex = 0;
                            if (serialPortHardware.IsOpen)
                            {
                                StopSerialHardware();
                            }
                            currentHardwareMode.com.port = comPort;
                            // Passes false for both flags, unlike CheckButtonConditions, which
                            // passes true and the open state of the input port.
                            _guiSettingsForm.UpdateComPort(comPort, false, false);
                        }
                        else
                        {
                            // Input mode does not write the profile directly: the COM tab is
                            // shown, the port combo box is refilled, then the matching port string
                            // is selected in it.
                            tbcntrInput.SelectedTab = tbpageInputComPort;
                            _publicFunctions.FillComboboxWithPorts(cmboxComPorts, unavailablePorts);
                            _publicFunctions.ComboBoxSelectionString(cmboxComPorts, comPort);
                        }
                        updatedManually = true;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassBaudRate += (int baudRateIndex) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            // Hardware mode stores the index in currentHardwareMode.com; input
                            // mode goes through the main form's baud rate combo box, unlike data
                            // bits, stop bits and parity below.
                            currentHardwareMode.com.baudRateIndex = baudRateIndex;
                        }
                        else
                        {
                            tbcntrInput.SelectedTab = tbpageInputComPort;
                            _publicFunctions.ComboBoxSelectionInt(cmboxComBaudRate, baudRateIndex);
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    // Same hardware/input split as the other COM options: the index is stored in
                    // currentHardwareMode.com or currentInputProfile.com, and this handler
                    // reconfigures no open port.
                    _guiSettingsForm.PassDataBits += (int dataBitsIndex) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.dataBitsIndex = dataBitsIndex;
                        }
                        else
                        {
                            currentInputProfile.com.dataBitsIndex = dataBitsIndex;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassStopBits += (int stopBitsIndex) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.stopBitsIndex = stopBitsIndex;
                        }
                        else
                        {
                            currentInputProfile.com.stopBitsIndex = stopBitsIndex;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassParityBits += (int parityBitsIndex) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.parityBitsIndex = parityBitsIndex;
                        }
                        else
                        {
                            currentInputProfile.com.parityBitsIndex = parityBitsIndex;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    // Software flow control, DTR, RTS and the line ending flags below all follow
                    // the same split between the hardware COM settings and the input profile's COM
                    // settings.
                    _guiSettingsForm.PassSoftwareFlow += (bool softwareFlow) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.xOnXoff = softwareFlow;
                        }
                        else
                        {
                            currentInputProfile.com.xOnXoff = softwareFlow;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDTR += (bool DTREnable) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.dtrEnable = DTREnable;
                        }
                        else
                        {
                            currentInputProfile.com.dtrEnable = DTREnable;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassRTS += (bool RTSEnable) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.rtsEnable = RTSEnable;
                        }
                        else
                        {
                            currentInputProfile.com.rtsEnable = RTSEnable;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassComRW += (bool condition) =>
                    {
                        // The read/write toggle applies only to the input port; in hardware mode
                        // only the window is raised.
                        if (!settingsGUI.IsHardwareMode)
                        {
                            tbcntrInput.SelectedTab = tbpageInputComPort;
                            ckboxComStartStop.Checked = condition;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassAutoConnect += (bool condition) =>
                    {
                        // Only the hardware auto-connect flag is stored; no port is opened here.
                        autoConnectHardware = condition;
                    };

                    _guiSettingsForm.PassNewLine += (bool condition) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.newLineEnding = condition;
                        }
                        else
                        {
                            currentInputProfile.com.newLineEnding = condition;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassCarriageReturn += (bool condition) =>
                    {
                        if (settingsGUI.IsHardwareMode)
                        {
                            currentHardwareMode.com.carriageReturn = condition;
                        }
                        else
                        {
                            currentInputProfile.com.carriageReturn = condition;
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassComOpen += (bool condition) =>
                    {
                        // Hardware mode shows the first hardware tab and starts or stops the
                        // hardware serial link; input mode shows the COM tab and opens or closes
                        // the input port.
                        if (settingsGUI.IsHardwareMode)
                        {
                            tbcntrlHardware.SelectedIndex = 0;
                            if (condition)
                            {
                                StartSerialHardware();
                            }
                            else
                            {
                                StopSerialHardware();
                            }
                        }
                        else
                        {
                            tbcntrInput.SelectedTab = tbpageInputComPort;
                            if (condition)
                            {
                                OpenInputComPort();
                            }
                            else
                            {
                                CloseInputComPort();
                            }
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassComResetBits += () =>
                    {
                        // Resets the byte counter of whichever link the current mode uses, after
                        // switching to its tab.
                        if (settingsGUI.IsHardwareMode)
                        {
                            tbcntrlHardware.SelectedIndex = 0;
                            ResetHardwareDataCount();
                        }
                        else
                        {
                            tbcntrInput.SelectedTab = tbpageInputComPort;
                            ResetComDataBits();
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    //Opening/Closing UDP
                    _guiSettingsForm.PassUdpPort += (int udpPort) =>
                    {
                        // The port goes through the main form's text box, with updatedManually
                        // false only while the text is written, as in the address and interval
                        // handlers.
                        tbcntrInput.SelectedTab = tbpageInputUDP;
                        updatedManually = false;
                        txtboxUdpListeningPort.Text = udpPort.ToString();
                        updatedManually = true;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassUdpAddress += (IPAddress address) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputUDP;
                        updatedManually = false;
                        txtboxUdpAddress.Text = address.ToString();
                        updatedManually = true;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassUdpFormat += (Input.UdpFormat format) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputUDP;
                        // The format is stored first. Only if the listener is running is the
                        // socket closed and reopened, so OpenUdpPort runs with the new format
                        // already in the profile.
                        currentInputProfile.udp.format = format;
                        if (udpListenerOn)
                        {
                            CloseUdpPort();
                            OpenUdpPort();
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassUdpOwnshipId += (int ownshipId) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputUDP;
                        // The ownship ID is stored without reopening the socket, unlike the format
                        // change above.
                        currentInputProfile.udp.ownshipEntityId = ownshipId;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassUdpRW += (bool condition) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputUDP;
                        // Drives the main form's start/stop check box rather than the profile, so
                        // the check box's own handler does the work.
                        ckboxUdpStartStop.Checked = condition;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassUdpOpen += (bool condition) =>
                    {
                        // Opens or closes the UDP socket directly, without switching to the UDP
                        // tab.
                        if (condition)
                        {
                            OpenUdpPort();
                        }
                        else
                        {
                            CloseUdpPort();
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassUdpResetBits += () =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputUDP;
                        ResetUdpDataBits();
                        _guiSettingsForm.BringToFront();
                    };

                    //Commands for Txt-files 
                    _guiSettingsForm.PassTxtfileIndex += (int index) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputTxtFile;
                        // Sets the main form's selection; a WinForms ComboBox throws
                        // ArgumentOutOfRangeException for an index outside -1 to Count-1.
                        cmboxTxtfileSelection.SelectedIndex = index;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassTxtfileBrowse += () =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputTxtFile;
                        LoadNewTxtfile();
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassTxtfileDelete += () =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputTxtFile;
                        DeleteTxtfile();
                        _guiSettingsForm.BringToFront();
                    };

                    // The converter's own icon on the Text File tab is hidden (HideComponents).
                    _guiSettingsForm.PassTxtfileConvert += () => pcboxTxtfileConvert_Click(null, EventArgs.Empty);

                    _guiSettingsForm.PassTxtfileInterval += (float interval) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputTxtFile;
                        updatedManually = false;
                        // float.ToString uses the current culture, so 0.5 appears as "0,5" where
                        // the decimal separator is a comma.
                        txtboxTxtfilePeriod.Text = interval.ToString();
                        updatedManually = true;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassTxtfileLoad += (bool condition) =>
                    {
                        tbcntrInput.SelectedTab = tbpageInputTxtFile;
                        // True maps to TxtfileCommands.Start and false to TxtfileCommands.Stop.
                        RunTxtfileCommand((condition == true) ? TxtfileCommands.Start : TxtfileCommands.Stop);
                        _guiSettingsForm.BringToFront();
                    };

                    //Data Log
                    _guiSettingsForm.PassDataLogProfile += (DataLog dataLog) =>
                    {
                        // Only the reference is replaced; no file is started and the window is not
                        // refreshed.
                        currentDataLog = dataLog;
                    };

                    _guiSettingsForm.PassDataLog += (bool dataLog) =>
                    {
                        ckboxLogDataToFile.Checked = dataLog;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDataLogSelection += (int selectedIndex) =>
                    {
                        // selectedIndex must be a valid index of dataLogsList or the List indexer
                        // throws. After the switch, the check box follows the profile's logData, a
                        // new log file is started, and the window is refreshed.
                        currentDataLog = dataLogsList[selectedIndex];
                        ckboxLogDataToFile.Checked = currentDataLog.logData;
                        NewDataLogFile();
                        _guiSettingsForm.UpdateProfile<DataLog>(dataLogsList, currentDataLog);
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassSavedDataLog += (DataLog newDataLogFile) =>
                    {
                        // The new profile is saved under the current profile's name; the window is
                        // then refreshed with currentDataLog, which this handler does not
                        // reassign.
                        _publicFunctions.SaveProfile<DataLog>(newDataLogFile, dataLogsList, currentDataLog.name);
                        _guiSettingsForm.UpdateProfile<DataLog>(dataLogsList, currentDataLog);
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDeleteDataLog += () =>
                    {
                        // List.Remove changes nothing if currentDataLog is not in the list, and
                        // currentDataLog still refers to the removed profile afterwards.
                        dataLogsList.Remove(currentDataLog);
                        _guiSettingsForm.UpdateProfile<DataLog>(dataLogsList, currentDataLog);
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDataLog += (bool dataLog) =>
                    {
                        ckboxLogDataToFile.Checked = dataLog;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDataLogAskForName += (bool askForName) =>
                    {
                        // The flag is stored before the name is checked, so it stays on even if
                        // the prompt is cancelled.
                        currentDataLog.askForName = askForName;
                        if (askForName)
                        {
                            // The prompt appears only when the flag is turned on with no current
                            // name; a name that is already set is kept.
                            if(currentDataLog.currentName == "")
                            {
                                string result = _publicFunctions.CustomMessageBox(false, "New Test Name", "Enter a name for the test", true, new[] { new Button() { Text = "OK" }, new Button() { Text = "Cancel" } });
                                // Any returned string other than "Cancel" becomes the current
                                // name; on Cancel currentName stays empty while askForName remains
                                // true.
                                if (result != "Cancel")
                                {
                                    currentDataLog.currentName = result;
                                }
                            }
                        }
                        else
                        {
                            // Turning the flag off clears the name, so turning it on again prompts
                            // once more.
                            currentDataLog.currentName = "";
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDataLogNewFile += () =>
                    {
                        NewDataLogFile();
                        _guiSettingsForm.BringToFront();
                    };

                    // Update Selected Tab from Console
                    _guiSettingsForm.PassGUIStateChange += (SettingsGUI _settingsForm) =>
                    {
                        // Replaces the shared state object, so later IsHardwareMode and IsOpen
                        // checks in these handlers and in CheckButtonConditions read the window's
                        // new state.
                        settingsGUI = _settingsForm;
                        _guiSettingsForm.BringToFront();
                    };
                    _guiSettingsForm.PassSerialSend += (string serialSend) =>
                    {
                        // Sends the text to the hardware serial port under its current name; the
                        // window is not raised.
                        SendHardwareMessage(serialSend, serialPortHardware.PortName);
                    };
                    _guiSettingsForm.PassRunInputs += () =>
                    {
                        RequestStimulationAction(StimulationAction.RunInputs);
                        _guiSettingsForm.BringToFront();
                    };
                    _guiSettingsForm.PassPauseStim += () =>
                    {
                        // Stop is requested only while stimulation is On; in any other state only
                        // the window is raised.
                        if (stimState == StimState.On)
                        {
                            RequestStimulationAction(StimulationAction.Stop);
                        }
                        _guiSettingsForm.BringToFront();
                    };

                    //Select a new settings profile
                    _guiSettingsForm.PassSettingsProfileSelection += (int selectedIndex) =>
                    {
                        // selectedIndex must be a valid index of settingsList. The labels,
                        // kinematic conversion and images are refreshed from the new profile
                        // before the window is updated.
                        currentSettings = settingsList[selectedIndex];
                        UpdateMovementLabels();
                        UpdateKinematicConversion();
                        FlatOrSTLImages();
                        _guiSettingsForm.UpdateProfile<Settings>(settingsList, currentSettings);
                        _guiSettingsForm.BringToFront();
                    };

                    //Occurs when GUI reports a setting change
                    _guiSettingsForm.PassSettingsChange += (int num) =>
                    {
                        // 1 refreshes the movement labels and kinematic conversion, 2 runs
                        // FlatOrSTLImages, 3 recomputes the onset limits; any other number, such
                        // as 4, only raises the window.
                        switch (num)
                        {
                            case 1:
                                UpdateMovementLabels();
                                UpdateKinematicConversion();
                                break;
                            case 2:
                                FlatOrSTLImages();
                                break;
                            case 3:
                                UpdateStimOnsetRates();
                                break;
                        }

                        _guiSettingsForm.BringToFront();
                    };

                    //Save new settings profile
                    _guiSettingsForm.PassSavedSettings += (Settings newSettingsFile) =>
                    {
                        // Same order as the data log save: stored under the current profile's
                        // name, then the same three refreshes as a profile switch, then the window
                        // update.
                        _publicFunctions.SaveProfile<Settings>(newSettingsFile, settingsList, currentSettings.name);
                        UpdateMovementLabels();
                        UpdateKinematicConversion();
                        FlatOrSTLImages();
                        _guiSettingsForm.UpdateProfile<Settings>(settingsList, currentSettings);
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassDeleteSettings += () =>
                    {
                        // As with data logs, Remove is a no-op if the profile is not listed, and
                        // currentSettings still refers to the removed profile.
                        settingsList.Remove(currentSettings);
                        _guiSettingsForm.UpdateProfile<Settings>(settingsList, currentSettings);
                        _guiSettingsForm.BringToFront();
                    };

                    //Reset Registry Buttons
                    _guiSettingsForm.PassResetRegistry += () =>
                    {
                        // Delegates the registry reset; the window is not raised.
                        ResetRegistry();
                    };

                    //Show Errors on Staus Screen
                    _guiSettingsForm.PassShowErrors += (bool showErrors) =>
                    {
                        // Drives the main form's check box; the window is not raised.
                        ckboxSettingsShowMessages.Checked = showErrors;
                    };

                    //Update Chnl-[##] Sensitivity
                    _guiSettingsForm.PassSensModel += (SensitivityModel sensModel) =>
                    {
                        // The model is written into currentSettings only; the graph is redrawn by
                        // the axis event below.
                        currentSettings.sensitivityModel = sensModel;
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassSensModelAxis += (int axis) =>
                    {
                        // Redraws the sensitivity graph for the axis index the window sends;
                        // CheckButtonConditions draws axis 0.
                        UpdateChnlSensGraph(axis);
                        _guiSettingsForm.BringToFront();
                    };

                    _guiSettingsForm.PassE1 += (int e1) =>
                    {
                        // Each of the four electrode handlers stores its include value in
                        // currentHardwareMode and then runs CheckPotentialElectrodes over the
                        // updated mode.
                        currentHardwareMode.e1_incl = e1;
                        CheckPotentialElectrodes();
                        _guiSettingsForm.BringToFront();
                    };
                    _guiSettingsForm.PassE2 += (int e2) =>
                    {
                        currentHardwareMode.e2_incl = e2;
                        CheckPotentialElectrodes();
                        _guiSettingsForm.BringToFront();
                    };
                    _guiSettingsForm.PassE3 += (int e3) =>
                    {
                        currentHardwareMode.e3_incl = e3;
                        CheckPotentialElectrodes();
                        _guiSettingsForm.BringToFront();
                    };
                    _guiSettingsForm.PassE4 += (int e4) =>
                    {
                        currentHardwareMode.e4_incl = e4;
                        CheckPotentialElectrodes();
                        _guiSettingsForm.BringToFront();
                    };

                    //Hardware
                    _guiSettingsForm.PassGetHardwareVer += () =>
                    {
                        // Requests the hardware status; the window is not raised.
                        GetHardwareStatus();
                    };

                    //Print current stimulation settings
                    _guiSettingsForm.PassShowOnset += () =>
                    {
                        // Converts the two mA limits to bit values with the same 0 and 5 bounds
                        // that UpdateStimOnsetRates passes to ConvertByteToFloat.
                        float sens = _CppDLL.ConvertFloatToByte(stimOnsetSens, 0, 5);
                        float hardware = _CppDLL.ConvertFloatToByte(stimOnsetHardware, 0, 5);
                        // Each value is right-aligned in six characters: 0.5 prints as " 0.500" in
                        // the mA row, while the bit row uses format 0, so 12.6 prints as "    13".
                        string report =
                            "\n" +
                                    $"Stimulation Onset Rate Limiters per write: " +
                                    $"{Environment.NewLine}" +
                                    $"Hardware: {stimOnsetHardware,6:0.000} mA  | Sens: {stimOnsetSens,6:0.000} mA" +
                                    $"{Environment.NewLine}" +
                                    $"Hardware: {hardware,6:0} bits    | Sens: {sens,6:0} bits" +
                                    $"{Environment.NewLine}";

                        LogMessageMonitor("valtaLin Hardware", report, true);
                    };

                    //Occurs when a user escape/close the GUI form
                    _guiSettingsForm.PassCloseSettings += () =>
                    {
                        // Only the state flips to Closed; the form reference is kept, and on the
                        // next call GuiSettings rebuilds the window only if the form is null or
                        // disposed.
                        settingsGUI.State = GUIState.Closed;
                    };

                    _guiSettingsForm.Show();

                    // Must be set before CheckButtonConditions, which does nothing while
                    // settingsGUI is not open; in the reverse order the new window would not be
                    // filled.
                    settingsGUI.State = GUIState.Open;

                    CheckButtonConditions();
                    // The text file list is pushed only when a text file is selected; with no
                    // selection CheckButtonConditions has already called NoTxtfileSelected.
                    if (cmboxTxtfileSelection.SelectedIndex != -1)
                    {
                        _guiSettingsForm.UpdateTxtfileList(txtfilesList);
                    }
                }
            }
            else if (_guiSettingsForm is not null && !_guiSettingsForm.IsDisposed)
            {
                // Reached when the state is open and the form is still alive; the existing window
                // is raised and nothing is rebuilt.
                _guiSettingsForm.BringToFront();
            }
        }

        //Disable and Enable objects based on their conditions
        private void CheckButtonConditions()
        {
            // Every call below uses _guiSettingsForm, so the method depends on IsOpen being true
            // only while that form exists.
            if (settingsGUI.IsOpen)
            {
                // Each profile list is sent together with its current selection, so the window can
                // show which entry is active.
                _guiSettingsForm.UpdateProfile<Input>(inputsList, currentInputProfile);
                _guiSettingsForm.UpdateProfile<DataLog>(dataLogsList, currentDataLog);
                _guiSettingsForm.UpdateProfile<Settings>(settingsList, currentSettings);

                // Game Controller Control
                if (numOfGameControllers != 0)
                {
                    // With zero controllers the window's controller combo box is left as it was.
                    _guiSettingsForm.UpdateGameControllersCombobox(gc1, gc2, gameControllersList);
                }

                // UDP Control
                _guiSettingsForm.UdpOpen(!btnUdpOpenSocket.Enabled);

                // Txt-file Control
                _guiSettingsForm.TxtfileLoad(txtfileState.IsActive());

                // Run/Pause Input Control
                _guiSettingsForm.RunInputs(inputsState);
                // No files or folders available
                if (cmboxTxtfileSelection.SelectedIndex == -1)
                {
                    _guiSettingsForm.NoTxtfileSelected();
                }

                // The COM and UDP byte counters and the text file scroll position are copied as
                // they are at this moment; later changes need another call.
                _guiSettingsForm.UpdateComDataBytesIn(serialDataBytesIn);
                _guiSettingsForm.UpdateUdpDataBytesIn(udpDataBytesIn);
                _guiSettingsForm.UpdateTxtfileStatus(scrlbrTxtfile.Value);

                _guiSettingsForm.UpdateComMenu(settingsGUI.Mode);
                // Reports the main form's input port text, with true and whether serialPortIn is
                // open.
                _guiSettingsForm.UpdateComPort(cmboxComPorts.Text, true, serialPortIn.IsOpen);
                _guiSettingsForm.UpdateElectrodeEnables(currentHardwareMode);

                _guiSettingsForm.CloseMenuPanel();

                _guiSettingsForm.UpdateGraphicsChecks();
                _guiSettingsForm.ShowErrors(ckboxSettingsShowMessages.Checked);
                _guiSettingsForm.AdminUnlockSettings(adminUnlock);
                // Draws the sensitivity graph for axis 0 each time the window is filled.
                UpdateChnlSensGraph(0);
            }
        }

        // Reads the disregard include/exclude value from the registry for the given game controller.
        // Returns null if not found or on failure (caller keeps profile value).
        public int? GetDisregardInclFromRegistry(string controllerName)
        {
            // Opens HKEY_CURRENT_USER, subkey registryLocation\GameController\controllerName,
            // read-only; for example a controller named Pad reads
            // registryLocation\GameController\Pad. The using declaration closes the key when the
            // method returns.
            try
            {
                using RegistryKey key = Registry.CurrentUser.OpenSubKey(registryLocation + "\\" + "GameController" + "\\" + controllerName, writable: false);
                if (key is null)
                {
                    // A missing key returns null without a message, so the caller keeps the
                    // profile value.
                    return null;
                }
                object value = key.GetValue("Game_Controller_Disregards");
                // A DWORD value arrives as int and is returned as is; any other non-null value is
                // turned into text and parsed, so a string "3" yields 3, while "three" or a
                // missing value falls through to null.
                if (value is int intVal)
                {
                    return intVal;
                }
                if (value is not null && int.TryParse(value.ToString(), out intVal))
                {
                    return intVal;
                }
            }
            catch (Exception ex)
            {
                // On any exception an error box is shown and the method then returns null, as for
                // a missing value.
                _publicFunctions.CustomMessageBox(true, "Error", "Failed to read disregard.incl from registry for " + controllerName + ".\n" + ex.Message, false, new Button() { Text = "OK" });
            }
            return null;
        }

        private void rdbtnInputRad_Click(object sender, EventArgs e)
        {
            // Each radio button click sends its unit through InputUnitButtons.
            InputUnitButtons(Unit.Radians);
        }
        private void rdbtnInputDeg_Click(object sender, EventArgs e)
        {
            InputUnitButtons(Unit.Degrees);
        }
        private void rdbtnInputPer_Click(object sender, EventArgs e)
        {
            InputUnitButtons(Unit.Normalized);
        }
        /// <summary>
        /// The unit is written into the current input profile's data plane first, then all three
        /// radio buttons are cleared and the one matching the unit is checked; a unit other than
        /// these three leaves all unchecked.
        /// </summary>
        private void InputUnitButtons(Unit unit)
        {
            currentInputProfile.dataPlane.unit = unit;
            rdbtnInputRad.Checked = false;
            rdbtnInputDeg.Checked = false;
            rdbtnInputPer.Checked = false;
            if (unit == Unit.Degrees)
            {
                rdbtnInputDeg.Checked = true;
            }
            else if (unit == Unit.Radians)
            {
                rdbtnInputRad.Checked = true;
            }
            else if (unit == Unit.Normalized)
            {
                rdbtnInputPer.Checked = true;
            }
            // The window gets the unit only while settingsGUI is open, so this can run safely when
            // the window was never opened.
            if(settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateDataPlaneUnits(unit);
            }
        }
        private void UpdateStimOnsetRates()
        {
            // The sensitivity limit is the profile's onset rate divided by
            // currentHardwareMode.mcSpeed, for example 4 with mcSpeed 2 gives 2.
            stimOnsetSens = currentSettings.stim.onsetRateSens / currentHardwareMode.mcSpeed;

            // The hardware limit is cast to sbyte and converted with ConvertByteToFloat using the
            // 0 and 5 bounds that PassShowOnset passes to ConvertFloatToByte.
            stimOnsetHardware = _CppDLL.ConvertByteToFloat((sbyte)currentSettings.stim.onsetRateHardware, 0, 5);
        }

        private void pcboxInputDataPlane_Click(object sender, EventArgs e)
        {
            // Opens the settings window, or raises it if it is already open.
            GuiSettings();
        }

        private void lblInputSettings_DoubleClick(object sender, EventArgs e)
        {
            GuiSettings();
        }

        private void cmboxInputSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List.Find returns null when no profile name matches the combo box text, and that
            // null is passed on to UpdateInputProfile with false.
            UpdateInputProfile(inputsList.Find(u => u.name == cmboxInputSelection.Text), false);
        }

        #endregion
    }
}
