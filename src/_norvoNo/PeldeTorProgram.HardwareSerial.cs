/*
 * Runs the serial link to a stimulation controller from the main form. It configures, opens, scans
 * for and closes the hardware port, and it sends text commands and packed five-byte frames by
 * putting them on outgoingMessages. Only SendStopCommandDirect writes to the port itself. Button
 * clicks go through CallStimulationAction, which chooses a start or stop path and then repaints
 * the stimulation controls from the shared stimState, inputsState and txtfileState. Stopping
 * happens in two calls: the first moves stimState to ShuttingDown, and a later call sends "<stop>"
 * and returns to Off, but only once electrodesAtZero is true. While isDisconnecting is set, queued
 * sends are dropped.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using _norvoNo.Properties;
using static _norvoNo.PublicFunctions;



namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// When clicked this PictureBox, the GUI will be switched to Serial Hardware Settings.
        /// </summary>
        private void pcboxHardwarePortSettings_Click(object sender, EventArgs e)
        {
            // Zero opens the settings window in hardware mode. Any other value is passed as the
            // count for UpdateHardwareSettings, and the window is not opened.
            if (updateHardwareReady == 0)
            {
                settingsGUI.Mode = GUIMode.Hardware;
                GuiSettings();
                _guiSettingsForm.OpenToOutput();
            }
            else
                UpdateHardwareSettings(updateHardwareReady);
        }

        private void pcboxHardwareResetDataCount_Click(object sender, EventArgs e)
        {
            // The same icon does two jobs: it clears the byte counter while the port is open, and
            // it starts a port scan while the port is closed.
            if (serialPortHardware.IsOpen)
                ResetHardwareDataCount();
            else
                ScanForHardwareConnection();
        }

        private void ResetHardwareDataCount()
        {
            // The counter adds up the bytes queued by SendHardwareMessage and SendDataToHardware
            // since the last reset.
            hardwareDataBytesOut = 0;
            lblHardwareBytesOut.Text = "Data Bytes Out: " + _publicFunctions.ApplyPrefixes(hardwareDataBytesOut);
        }

        private void txtboxHardwareImpedanceYaw_TextChanged(object sender, System.EventArgs e)
        {
            // The impedance handlers re-parse their box on every text change, so each stored value
            // follows the text as it is typed, not just after Enter.
            userImpedance.yaw = _publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareImpedanceYaw);
        }

        private void txtboxHardwareImpedancePitch_TextChanged(object sender, System.EventArgs e)
        {
            userImpedance.pitch = _publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareImpedancePitch);
        }

        private void txtboxHardwareImpedanceRoll_TextChanged(object sender, System.EventArgs e)
        {
            userImpedance.roll = _publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareImpedanceRoll);
        }

        private void txtboxHardwareImpedanceResidual_TextChanged(object sender, System.EventArgs e)
        {
            residualImpedance = _publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareImpedanceResidual);
        }

        /// <summary>
        /// The label string passed here is the name TextBoxKeyDown receives for this box.
        /// </summary>
        private void txtboxHardwareImpedanceYaw_KeyDown(object sender, KeyEventArgs e) => _publicFunctions.TextBoxKeyDown(txtboxHardwareImpedanceYaw, e, "Yaw Impedance", this);

        private void txtboxHardwareImpedancePitch_KeyDown(object sender, KeyEventArgs e) => _publicFunctions.TextBoxKeyDown(txtboxHardwareImpedancePitch, e, "Pitch Impedance", this);

        private void txtboxHardwareImpedanceRoll_KeyDown(object sender, KeyEventArgs e) => _publicFunctions.TextBoxKeyDown(txtboxHardwareImpedanceRoll, e, "Roll Impedance", this);

        private void txtboxHardwareImpedanceResidual_KeyDown(object sender, KeyEventArgs e) => _publicFunctions.TextBoxKeyDown(txtboxHardwareImpedanceResidual, e, "Residual Impedance", this);

        /// <summary>
        /// Every stimulation change passes through here, and UpdateStimulationUI runs after each
        /// one, even when the action changed nothing. StartStimulation and StopStimulation call
        /// back into this method, so one click can repaint the UI more than once.
        /// </summary>
        private void CallStimulationAction(StimulationAction action, bool? isTextfileInput = null)
        {
            // An explicit argument wins. For example, TimerTxtStart passes true so the inputs load
            // and start the text file whatever tab is showing.
            var isTextfile = isTextfileInput ?? (isTxtfileCurrentTab && txtfileState.IsActive());
            switch (action) {
                case StimulationAction.Start:
                    StartStimulation(isTextfile);
                    break;
                case StimulationAction.Stop:
                    StopStimulation();
                    break;
                case StimulationAction.Toggle:
                    // Every state except Off counts as running here. A second press while Pending
                    // or ShuttingDown therefore goes to StopStimulation.
                    if (stimState == StimState.Off)
                        StartStimulation(isTextfile);
                    else
                        StopStimulation();
                    break;
                case StimulationAction.RunInputs:
                    // RunInputs works as a pause/resume toggle on the input timer. StopInputs does
                    // nothing when the inputs are not running.
                    if (inputsState.IsRunning())
                        StopInputs();
                    else
                        StartInputs(isTextfile);
                    break;
                case StimulationAction.StopInputs:
                    if (inputsState.IsRunning())
                        StopInputs();
                    break;
            }
            UpdateStimulationUI();
        }

        private void StartInputs(bool isTextfile)
        {
            // Stale bytes are dropped from the input port so the timer starts on fresh data.
            if (serialPortIn.IsOpen)
                serialPortIn.DiscardInBuffer();

            if (isTextfile) {
                // The file is loaded before the timers start, and it is started only if the timer
                // really runs and the file reports ready.
                RunTxtfileCommand(TxtfileCommands.Load);
            }

            inputsState = TimerStimStart();

            if (inputsState.IsRunning() && txtfileState.IsReady())
                RunTxtfileCommand(TxtfileCommands.Start);
        }

        private void StopInputs()
        {
            // The text file is paused before its input timer stops, so it can resume where it
            // stopped.
            if (txtfileState.IsRunning())
                RunTxtfileCommand(TxtfileCommands.Pause);

            inputsState = TimerStimStop();
        }

        private InputState TimerStimStart()
        {

            // Start the dedicated timer for inputs
            if (hardwareTestMode == HardwareTestMode.ActiveConnected) {
                // In ActiveConnected test mode the timer ticks once per 1000. Otherwise the period
                // comes from mcSpeed through FreqToPeriod, cast to int, so any fractional part is
                // dropped.
                stim_timer.ChangeInterval(0, 1000);
            } else {
                stim_timer.ChangeInterval(0, (int)_publicFunctions.FreqToPeriod(currentHardwareMode.mcSpeed));
            }

            stim_timer.Start();
            graphicsTimer.Start();

            // The state comes from what the timer reports after Start: Running if it started,
            // Ready if not.
            return stim_timer.IsStarted() ? InputState.Running : InputState.Ready;
        }

        private InputState TimerStimStop()
        {
            stim_timer.Stop();
            graphicsTimer.Stop();

            // A stopped timer gives Paused rather than Ready, so the run button then offers
            // "Resume".
            return stim_timer.IsStarted() ? InputState.Running : InputState.Paused;
        }

        private InputState TimerTxtStart()
        {
            // Start the dedicated timer for txtfile
            if (!inputsState.IsRunning()) {
                // With the inputs stopped, the text timer is not started here. Instead RunInputs
                // is called with isTextfileInput true. The return value still reports
                // txtfile_timer as it stands after that call.
                CallStimulationAction(StimulationAction.RunInputs, isTextfileInput: true);
            } else {
                txtfile_timer.Start();

                // The baseline tick count is taken before the stopwatch starts. It comes from the
                // stopwatch in high-resolution mode and from DateTime.Now otherwise, whose ticks
                // are 100 ns.
                if (highResolution) {
                    previousTicksTxtfile = stopwatchTxtfile.ElapsedTicks;
                } else {
                    previousTicksTxtfile = DateTime.Now.Ticks;
                }
                stopwatchTxtfile.Start();
            }

            return txtfile_timer.IsStarted() ? InputState.Running : InputState.Paused;
        }

        private InputState TimerTxtStop()
        {
            // Stop the dedicated timer for txtfile
            txtfile_timer.Stop();

            return txtfile_timer.IsStarted() ? InputState.Running : InputState.Paused;
        }

        private void StartStimulation(bool isTxtfile)
        {
            // "<start>" is sent before any connection check. SendHardwareMessage drops it silently
            // if the port is closed or a disconnect is under way.
            SendHardwareMessage("<start>", serialPortHardware.PortName);

            // With no hardware and no test mode, Start only toggles the inputs and leaves
            // stimState unchanged, so the UI never shows stimulation as running.
            if (!hardwareConnected && hardwareTestMode == HardwareTestMode.Null) {
                CallStimulationAction(StimulationAction.RunInputs);
                return;
            } else if (!inputsState.IsRunning()) {
                StartInputs(isTxtfile);
            }

            if (txtfileState.CanStart())
                RunTxtfileCommand(TxtfileCommands.Start);

            // Pending marks a start request whose inputs failed to run. UpdateStimulationUI has no
            // case for it, so the start button keeps its previous look.
            stimState = inputsState.IsRunning() ? StimState.On : StimState.Pending;
        }

        private void StopStimulation()
        {
            // First call, from On: leave the inputs running, enter ShuttingDown and clear
            // electrodesAtZero. Later call, from ShuttingDown with electrodesAtZero true: finish
            // the stop. In any other state, only the text file is paused.
            if (txtfileState.IsRunning()) {
                RunTxtfileCommand(TxtfileCommands.Pause);
            }

            if (stimState == StimState.On) {
                // If the inputs were paused during stimulation, they are started again for the
                // shutdown phase. inputsWerePaused records that they must be paused again when the
                // stop completes.
                if (inputsState.CanStart()) {
                    inputsWerePaused = true;
                    CallStimulationAction(StimulationAction.RunInputs);
                }
                stimState = StimState.ShuttingDown;
                // Cleared here so the second phase cannot finish until electrodesAtZero becomes
                // true again.
                electrodesAtZero = false;

            }
            else if (stimState == StimState.ShuttingDown && electrodesAtZero) {
                if (inputsWerePaused) {
                    inputsWerePaused = false;
                    CallStimulationAction(StimulationAction.StopInputs);
                }
                // The hardware gets "<stop>" only at this second phase, after the input state has
                // been put back.
                SendHardwareMessage("<stop>", serialPortHardware.PortName);
                stimState = StimState.Off;
            }
        }

        private void UpdateStimulationUI()
        {
            // UI requests are skipped while the form is closing. The data-log panel check and the
            // settings-form update below still run.
            if (!formClosingEvent.IsSet) {

                switch (inputsState.CurrentState) {
                case InputState.State.Ready :
                    // The label depends on whether a text file is active. In the Ended state it is
                    // always "Start Inputs".
                    RequestButtonStateUpdate(btnStimulationRunInputs, (txtfileState.IsActive() ? "Run TxtFile" : "Start Inputs"), true, true);
                    break;
                case InputState.State.Running:
                    RequestButtonStateUpdate(btnStimulationRunInputs, (txtfileState.IsActive() ? "Pause TxtFile" : "Pause Inputs"), true, true);
                    break;
                case InputState.State.Paused:
                    RequestButtonStateUpdate(btnStimulationRunInputs, (txtfileState.IsActive() ? "Resume TxtFile" : "Resume Inputs"), true, true);
                    break;
                case InputState.State.Ended:
                    RequestButtonStateUpdate(btnStimulationRunInputs, "Start Inputs", true, true);
                    break;
                }

                switch (stimState) {
                case StimState.On :
                    RequestButtonStateUpdate(btnStimulationStart, "STOP\nStimulation", null, true, colorRed);
                    RequestLabelUpdate(lblStimulationStatus, "RUNNING", foreColor: colorRed);
                    glowColor = colorRed;
                    glowRed = true;
                    RequestPanelUpdate(pnlBorder, colorRed, null, true, glowIncreasing: true);
                    break;
                case StimState.ShuttingDown:
                    RequestButtonStateUpdate(btnStimulationStart, "STOPPING...\nStimulation", null, false, colorOrange);
                    RequestLabelUpdate(lblStimulationStatus, "STOPPING", foreColor: colorOrange);
                    glowColor = colorOrange;
                    glowRed = false;
                    RequestPanelUpdate(pnlBorder, colorOrange, null, true, glowIncreasing: true);
                    break;
                case StimState.Off :
                    // In Off, stimulation can only be started with a connection or a test mode, so
                    // the button is enabled and green. Otherwise it is disabled, gray, and the
                    // border glow is off.
                    if ((hardwareConnected == true) || hardwareTestMode != HardwareTestMode.Null) 
                    {
                        RequestButtonStateUpdate(btnStimulationStart, "START\nStimulation", null, true, colorGreen);
                        RequestLabelUpdate(lblStimulationStatus, "READY", foreColor: colorGreen);
                        RequestRadioButtonUpdate(rdbtnHardwareStatus, true, null, null, null);
                        glowColor = colorGreen;
                        glowRed = false;
                        RequestPanelUpdate(pnlBorder, colorGreen, null, true, glowIncreasing: true);
                    } else {
                        RequestButtonStateUpdate(btnStimulationStart, "START\nStimulation", null, false, colorGray);
                        RequestLabelUpdate(lblStimulationStatus, "OFF", foreColor: colorBlack);
                        glowColor = backColor;
                        glowRed = false;
                        RequestPanelUpdate(pnlBorder, backColor, null, false);
                    }
                    break;
                }
            }

            // The settings form gets the input state after the main form's own requests, because
            // its RunInputs can relabel the start button.
            CheckShowDataLog();
            // Run inputs (its own call, since RunInputs can change the start button label, and labels also override colors)
            if (settingsGUI.IsOpen)
                _guiSettingsForm.RunInputs(inputsState);

        }

        private void btnStimulationRunInputs_Click(object sender, EventArgs e)
        {
            CallStimulationAction(StimulationAction.RunInputs);
        }

        private void btnStimulationStart_Click(object sender, EventArgs e)
        {
            CallStimulationAction(StimulationAction.Toggle);
        }

        private void pgrsbarHardwarePort_Click(object sender, EventArgs e)
        {
            // Disconnect if currently connected OR if in active connected state
            if (serialPortHardware.IsOpen || hardwareTestMode == HardwareTestMode.ActiveConnected) {
                StopSerialHardware();
            } else if (hardwareTestMode == HardwareTestMode.ActivePassive) {
                HardwareTestModePort();
            } else {
                // Manual reconnection attempt; its result is shown as at start
                ScanForHardwareConnection();
                RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateStatus);
            }
        }

        private void ckboxDisorient_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes made by hand are acted on, so setting the checkbox from code does not
            // change disorientationEnabled.
            if (updatedManually)
            {
                if (ckboxDisorient.Checked)
                {
                    disorientationEnabled = true;
                    RequestPanelUpdate(pnlDisorientation, colorRed, true);
                }
                else
                {
                    // Unchecking while a data log is recording during stimulation leaves the panel
                    // visible in blue, under the same test CheckShowDataLog uses.
                    if (currentDataLog != null && currentDataLog.logData && stimState == StimState.On)
                    {
                        RequestPanelUpdate(pnlDisorientation, colorBlue, true);
                        disorientationEnabled = false;
                    }
                    else
                    {
                        disorientationEnabled = false;
                        RequestPanelUpdate(pnlDisorientation, visible: false);
                    }
                }
            }
        }

        private void CheckShowDataLog()
        {
            // The blue panel shows only while all three hold: a log exists, it is logging, and
            // stimState is On.
            if (currentDataLog != null && currentDataLog.logData && stimState == StimState.On) {
                RequestPanelUpdate(pnlDisorientation, colorBlue, true);
            } else {
                RequestPanelUpdate(pnlDisorientation, visible: false);
            }
        }

        private void InitializeSerialHardware()
        {
            // Each setting is looked up in a table by its stored index, and an index out of range
            // throws. Stop bits are cast through int. Parity is parsed by name, so the stored
            // entry must be a Parity member name.
            serialPortHardware.BaudRate = baudRateArray[currentHardwareMode.com.baudRateIndex];
            serialPortHardware.DataBits = dataBitsArray[currentHardwareMode.com.dataBitsIndex];
            serialPortHardware.StopBits = (StopBits)(int)stopBitsArray[currentHardwareMode.com.stopBitsIndex];
            serialPortHardware.Parity = (Parity)Enum.Parse(typeof(Parity), parityBitsArray[currentHardwareMode.com.parityBitsIndex]);
            serialPortHardware.DtrEnable = currentHardwareMode.com.dtrEnable;
            serialPortHardware.RtsEnable = currentHardwareMode.com.rtsEnable;
            serialPortHardware.ReadTimeout = 500;
            serialPortHardware.WriteTimeout = 500;
            // A fresh cancellation source replaces any earlier one, so the scan loops start with
            // no cancellation requested.
            commSearchCancellation = new CancellationTokenSource();
        }

        private void StartSerialHardware()
        {
            // The port is opened only with a mode loaded and no connection recorded. All settings,
            // including the port name, are copied in first because the port must be configured
            // before Open.
            if (currentHardwareMode != null && !hardwareConnected)
            {
                serialPortHardware.PortName = currentHardwareMode.com.port;
                serialPortHardware.BaudRate = baudRateArray[currentHardwareMode.com.baudRateIndex];
                serialPortHardware.DataBits = dataBitsArray[currentHardwareMode.com.dataBitsIndex];
                serialPortHardware.StopBits = (StopBits)(int)stopBitsArray[currentHardwareMode.com.stopBitsIndex];
                serialPortHardware.Parity = (Parity)Enum.Parse(typeof(Parity), parityBitsArray[currentHardwareMode.com.parityBitsIndex]);
                serialPortHardware.DtrEnable = currentHardwareMode.com.dtrEnable;
                serialPortHardware.RtsEnable = currentHardwareMode.com.rtsEnable;

                try
                {
                    serialPortHardware.Open();
                    // ReadExisting drains bytes that arrived before the open, so old data is not
                    // taken as a reply.
                    serialPortHardware.ReadExisting();

                    RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateAll, isOpen: true);
                }
                catch (Exception ex)
                {
                    // A failed open is reported in a dialog, and the port stays closed.
                    _publicFunctions.CustomMessageBox(true, "ERROR", ex.Message, false, new Button[] { new Button() { Text = "Return" }});
                }
            }
        }


        /// <summary>
        /// The steps run in order: cancel any scan; set isDisconnecting so queued sends are
        /// refused; write "&lt;stop&gt;" directly if newConnection; close the port; mark it
        /// disconnected. Then, unless the form is closing, leave test mode, stop stimulation and
        /// refresh the port status. The finally block clears isDisconnecting on every exit.
        /// </summary>
        private void StopSerialHardware()
        {
            try
            {
                // Cancel any ongoing scanning
                CancelHardwareScanning();
 
                // Mark as disconnecting first to prevent any new communication
                isDisconnecting = true;

                // Send stop command immediately if we're connected
                if (serialPortHardware.IsOpen)
                {
                    // Try to send stop command quickly, but don't wait for full timeout
                    try
                    {
                        // The write goes straight to the port because SendHardwareMessage refuses
                        // to queue anything while isDisconnecting is set.
                        if (newConnection) {
                            SendStopCommandDirect();
                        }
                    }
                    catch  {
                        // Don't let command sending failure delay disconnection
                    }

                    try
                    {
                        serialPortHardware.Close();
                    }
                    catch { }
                }
                // The port counts as disconnected even if Close threw.
                hardwareConnected = false;
                
                // Update UI and application state
                if (!formClosingEvent.IsSet) {

                    if (hardwareTestMode != HardwareTestMode.Null)
                        hardwareTestMode = HardwareTestMode.Null;

                    // This runs while isDisconnecting is still set, so any "<stop>" that
                    // StopStimulation tries to queue is dropped.
                    CallStimulationAction(StimulationAction.Stop);
                    RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateStatus, isOpen: false);
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // Always reset the disconnection flag when we're done
                isDisconnecting = false;
            }
        }


        private void HandleDisconnection(string reason)
        {
            // The flag guards against nested handling, so a second report during a disconnect is
            // ignored.
            if (isDisconnecting) return; // Already handling disconnection
            
            isDisconnecting = true;
            hardwareConnected = false;

            // Immediate UI feedback
            RequestStatusUpdate(rdbtnHardwareStatus, ("Status: " + reason), false, StatusColor.Red);

            // Stop any active stimulation immediately
            if (stimState == StimState.On) {
                // From On this only enters ShuttingDown, because the two-phase stop needs a later
                // call to finish.
                CallStimulationAction(StimulationAction.Stop);
            }
            
            // The close and its direct stop write, with a 50 ms sleep, run on a thread-pool thread
            // so the caller is not blocked. StopSerialHardware clears isDisconnecting itself, and
            // the finally here clears it again.
            Task.Run(() => {
                try {
                    StopSerialHardware();
                } finally {
                    isDisconnecting = false;
                }
            });
        }

        
        // SEARCH FOR A CONNECTION
        /// <summary>
        /// An alternative way to automatically find the hardware controller, beyond the MessageReceivedEventHandler().
        /// This scans the available list of serial ports, attempting to find the correct port the hardware physically resides on.
        /// </summary>
        private bool ScanForHardwareConnection()
        {
            // If auto-connect is disabled, return immediately
            if (!autoConnectHardware)
            {
                RequestStatusUpdate(rdbtnHardwareStatus, "Status: Auto-connect disabled", false, StatusColor.Black);
                return false;
            }
            

            // Cancel any existing scanning operation
            commSearchCancellation?.Cancel();
            // Starting a scan cancels any scan already running, then makes a new token for this
            // one.
            commSearchCancellation = new CancellationTokenSource();

            try
            {
                // Ports that earlier failed with access, I/O or other errors stay in
                // unavailablePorts and are skipped. Ports that only timed out are tried again in
                // later scans. The list is built once, so both passes below use the same ports.
                var availablePorts = _publicFunctions.GetAvailablePorts(unavailablePorts);
    

                foreach (string portName in availablePorts)
                {
                    // Check for cancellation before each port check
                    if (commSearchCancellation.Token.IsCancellationRequested)
                        break;

                    // Every port is tried with stm true before any is tried with false, so a true
                    // match on a later port beats a false match on an earlier one. The first match
                    // ends the scan.
                    if (CheckForHardwareConnection(portName, true))
                        return true;
                }

                foreach (string portName in availablePorts)
                {
                    // Check for cancellation before each port check
                    if (commSearchCancellation.Token.IsCancellationRequested)
                        break;

                    if (CheckForHardwareConnection(portName, false))
                        return true;
                }
                
            }
            catch (Exception ex)
            {
                RequestStatusUpdate(rdbtnHardwareStatus, $"Status: Scan error: {ex.Message}", false, StatusColor.Red);
            }
            
            // The final message is skipped after a cancellation. After a caught error it replaces
            // the error message.
            if (!commSearchCancellation.Token.IsCancellationRequested)
            {
                RequestStatusUpdate(rdbtnHardwareStatus, "Status: No hardware found", false, StatusColor.Black);
            }

            return false;
        }



        /// <summary>
        /// On a match the port stays open and its name is saved into currentHardwareMode, so
        /// currentHardwareMode must not be null. A port that answers wrongly is closed.
        /// </summary>
        private bool CheckForHardwareConnection(string portName, bool stm)
        {
            bool foundConnection = false;

            try
            {
                // Additional cancellation check at start of port checking
                if (commSearchCancellation.Token.IsCancellationRequested)
                    return false;

                RequestStatusUpdate(rdbtnHardwareStatus, $"Status: Searching on {portName}", false, StatusColor.Black, true);
                if (TryOpenSerialPort(portName)) {
                    
                    // Port opened successfully, check for correct hardware response
                    if (CheckHardwareResponse(stm)) {
                        
                        // Found hardware! Update settings if needed
                        currentHardwareMode.com.port = portName;
                        foundConnection = true;
                    }
                    else {
                        // Wrong device, close and continue scanning
                        if (serialPortHardware.IsOpen) {
                            try {
                                serialPortHardware.Close();
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Access, I/O and other errors add the port to unavailablePorts. A timeout only
                // reports the problem, so that port is tried again later.
                RequestStatusUpdate(rdbtnHardwareStatus, $"Status: {portName} in use by another application", false, StatusColor.Red);
                unavailablePorts.Add(portName);
            }
            catch (System.IO.IOException)
            {
                RequestStatusUpdate(rdbtnHardwareStatus, $"Status: {portName} device disconnected", false, StatusColor.Red);
                unavailablePorts.Add(portName);
            }
            catch (TimeoutException)
            {
                // Port didn't respond in time, might not be our device
                RequestStatusUpdate(rdbtnHardwareStatus, $"Status: {portName} timeout", false, StatusColor.Red);
            }
            catch (Exception ex)
            {
                RequestStatusUpdate(rdbtnHardwareStatus, $"Status: Error with {portName}: {ex.Message}", false, StatusColor.Red);
                unavailablePorts.Add(portName);
            }
            
            return foundConnection;  
        }


        public void CancelHardwareScanning()
        {
            // This only requests cancellation. The scan loops check the token between ports, so a
            // port check in progress still finishes.
            commSearchCancellation?.Cancel();
        }


        private bool TryOpenSerialPort(string portName)
        {
            try
            {
                // Check if port exists before trying to open it
                if (!_publicFunctions.GetAvailablePorts(list).Contains(portName)) return false;
                    
                // Close port if it's currently open
                if (serialPortHardware.IsOpen) {
                    try { 
                        serialPortHardware.Close(); 
                    } catch { }
                }

                // Configure and open port
                serialPortHardware.PortName = portName;
                serialPortHardware.ReadTimeout = 500;
                serialPortHardware.WriteTimeout = 500;

                // Any exception in this method, Open included, becomes a false result, so this
                // method never passes an exception to its caller.
                serialPortHardware.Open();

                // Clear any buffered data
                try {
                    // Both buffers are cleared so an earlier device's bytes cannot be taken as
                    // this port's reply.
                    serialPortHardware.DiscardInBuffer();
                    serialPortHardware.DiscardOutBuffer();
                }
                catch {}

                return true;
            }
            catch 
            {
                return false;
            }
        }


        /// <summary>
        /// Line endings are added as the settings say, and the message is queued rather than
        /// written. For example, "&lt;start&gt;" with both CR and LF counts 9 ASCII bytes. portName
        /// is used only to label the monitor entry. All exceptions are swallowed.
        /// </summary>
        private void SendHardwareMessage(string data, string portName)
        {
            try
            {
                if (serialPortHardware.IsOpen && !isDisconnecting)
                {
                    if (currentHardwareMode.com.carriageReturn)
                        data += "\r";  
                    if (currentHardwareMode.com.newLineEnding)
                        data += "\n";

                    outgoingMessages.Enqueue(data);

                    hardwareDataBytesOut += Encoding.ASCII.GetBytes(data).Length;
                    RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateDataBytes, dataBytesOut: hardwareDataBytesOut);
                    if (IsMonitorReady(GUIMode.Hardware, MonitorDirection.Send))
                    {
                        // CR and LF are shown as the escapes \r and \n so the monitor line stays
                        // on one row.
                        var formatted = "Sent: \"" + data.Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
                        RequestMonitorUpdate(portName, formatted, GUIMode.Hardware, MonitorDirection.Send);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void SendStopCommandDirect()
        {
            try
            {
                if (serialPortHardware.IsOpen)
                {
                    string stopMessage = "<stop>";
                    if (currentHardwareMode.com.carriageReturn)
                        stopMessage += "\r";  
                    if (currentHardwareMode.com.newLineEnding)
                        stopMessage += "\n";
                    
                    // This write is synchronous, so it waits up to the 500 ms WriteTimeout. It
                    // uses the same line endings as SendHardwareMessage.
                    serialPortHardware.Write(stopMessage);
                    // Blocks for 50 milliseconds so that the write can leave
                    // before anything else happens.
                    Thread.Sleep(50);

                }
            }
            catch (Exception)
            {
            }
        }
        private void SendDataToHardware()
        {
            // A closed port clears hardwareConnected, and no frame is queued.
            if (!serialPortHardware.IsOpen) {
                hardwareConnected = false;
                return;
            }


            byte[] values = new byte[5];
            // The upper nibble is the fixed pattern 1010. Bit 4 flags that stimulation is On, and
            // bits 3 to 0 flag electrodes 1 to 4. For example, On with e1 and e3 included gives
            // 0xA0|0x10|0x08|0x02 = 0xBA.
            byte controlByte = 0b1010_0000;

            // Flag running stimulation and include the status of the electrodes
            controlByte |= (byte)((stimState == StimState.On ? 0b0001_0000 : 0) |
                (electrodesPrimary.e1.incl == 1 ? 0b0000_1000 : 0) |
                (electrodesPrimary.e2.incl == 1 ? 0b0000_0100 : 0) |
                (electrodesPrimary.e3.incl == 1 ? 0b0000_0010 : 0) |
                (electrodesPrimary.e4.incl == 1 ? 0b0000_0001 : 0));

            values[0] = controlByte;
            // The four magnitude bytes stay zero unless stimState is On. Each value is narrowed to
            // one byte, so it must already lie in 0–255 to arrive unchanged.
            if (stimState == StimState.On) {
                values[1] = (byte)magElecOne;
                values[2] = (byte)magElecTwo;
                values[3] = (byte)magElecThree;
                values[4] = (byte)magElecFour;
            }

            // Five bytes encode to eight Base64 characters, the last one padding. The "BINARY:"
            // prefix sets the frame apart from text commands in the same queue.
            string base64String = Convert.ToBase64String(values);
            outgoingMessages.Enqueue("BINARY:" + base64String);

            // Update data bytes count
            hardwareDataBytesOut += values.Length;
            RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateDataBytes, dataBytesOut: hardwareDataBytesOut);

        }

        /// <summary>
        /// Sends the MultiStim rate setting to the hardware, stopping stimulation first if it is running.
        /// </summary>
        private void UpdateHardwareSettings(int settings)
        {
            if (serialPortHardware.IsOpen)
            {
                // Stimulation is stopped first; from On this only reaches ShuttingDown. The 100 ms
                // sleep blocks the calling thread.
                if (stimState != StimState.Off) {
                    CallStimulationAction(StimulationAction.Stop);
                }
                Thread.Sleep(100);

                // Each pair in the count sends one rate message, and a leftover 1 is dropped. For
                // example, 3 sends one message, and 5 sends two identical ones.
                while (settings > 0)
                {
                    if(settings > 1) 
                    {
                        float tempSpeed = currentHardwareMode.multiStimSpeed;
                        // With a phase index above 1 the rate comes from the text box; otherwise
                        // the stored multiStimSpeed is used. The value is sent times 1000, so 2.5
                        // goes out as "<rate 2500>".
                        if(cmboxHardwarePhases.SelectedIndex > 1)
                            tempSpeed = _publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareMcSpeed);

                        SendHardwareMessage($"<rate {tempSpeed * 1000.0f}>", serialPortHardware.PortName);
                        currentHardwareMode.multiStimSpeed = tempSpeed;
                        settings -= 2;
                    }
                    else
                        settings -= 1;
                }
                // This runs only when the port is open. With the port closed, nothing is sent and
                // the UI is not touched.
                UpdateMcSpeedChangeUI(false);
            }
        }    
    }
}
