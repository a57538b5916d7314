/*
 * Handles the program's input sources: a serial port, a UDP listener, noise-type checkboxes, and
 * playback of recorded text files. The serial and UDP routines apply settings from
 * currentInputProfile, signal readiness events and report open or closed status through
 * RequestPortUpdate. Closing either port hands control back to game-controller input through
 * StartStopGCInput, based on numOfGameControllers. UDP data is read on a background task that
 * signals once bound through a TaskCompletionSource, and it is stopped by cancelling a token and
 * closing the client. Text-file playback is a small state machine over txtfileState: the load
 * button maps the current state to a command, and the command runner performs it and then
 * refreshes the GUI. Most handlers also push their change to _guiSettingsForm when
 * settingsGUI.IsOpen.
 */
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Net.Sockets;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Timers;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using Silk.NET.OpenXR;
using OpenTK.GLControl;
using OpenTK.Mathematics;
using File = System.IO.File;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {

        #region COM(serial)

        // – Configure and open serial port using current input profile
        private void OpenInputComPort()
        {
            // These assignments sit outside the try block, so an exception from them, such as an
            // index out of an array's range, goes to the caller instead of the error box below.
            // Every setting except the port name is looked up by an index stored in
            // currentInputProfile.com.
            serialPortIn.PortName = cmboxComPorts.Text; // current port
            serialPortIn.BaudRate = baudRateArray[currentInputProfile.com.baudRateIndex];
            serialPortIn.DataBits = dataBitsArray[currentInputProfile.com.dataBitsIndex];
            serialPortIn.StopBits = (StopBits)stopBitsArray[currentInputProfile.com.stopBitsIndex];
            // Parity is parsed from its name, so the array entry must match a Parity member name
            // exactly, for example "None" or "Even", or Enum.Parse throws.
            serialPortIn.Parity = (Parity)Enum.Parse(typeof(Parity), parityBitsArray[currentInputProfile.com.parityBitsIndex]);
            serialPortIn.DtrEnable = currentInputProfile.com.dtrEnable;
            serialPortIn.RtsEnable = currentInputProfile.com.rtsEnable;

            try
            {
                serialPortIn.Open();
                // Bytes that arrived before the port opened are dropped, so the first
                // DataReceived only sees fresh data (the handler is attached once, at start).
                serialPortIn.DiscardInBuffer(); // stop stale data
                // serialPortReadyEvent is signalled only after a successful open, so anything
                // waiting on it never sees a half-configured port.
                serialPortReadyEvent.Set();
                // Success reports true with 100 as the last argument, and the failure path below
                // reports false with 0.
                RequestPortUpdate(PortType.ComPort, PortAction.UpdateStatus, true, null, null, null, 100);
            }
            catch (Exception ex)
            {
                // The message box result is discarded. The status is still forced to closed, so
                // the UI never shows a port that failed to open as open.
                _ = _publicFunctions.CustomMessageBox(true, "ERROR", ex.Message, false, new Button { Text = "Return" });
                RequestPortUpdate(PortType.ComPort, PortAction.UpdateStatus, false, null, null, null, 0);
            }
        }

        // - Close Com Port button
        private void btnComClosePort_Click(object sender, EventArgs e)
        {
            // CloseInputComPort runs first, so !serialPortIn.IsOpen is true when the close worked.
            // Game-controller input then resumes with num 1 for one controller or num 3 for two.
            // Any other controller count leaves it unchanged.
            CloseInputComPort();
            if (numOfGameControllers == 1)
            {
                StartStopGCInput(!serialPortIn.IsOpen, num: 1, continueMonitoring: true);
            }
            else if (numOfGameControllers == 2)
            {
                StartStopGCInput(!serialPortIn.IsOpen, num: 3, continueMonitoring: true);
            }
        }

        // – Close serial port for input if open
        private void CloseInputComPort()
        {
            // Exceptions from Close are swallowed, and the status update below still runs.
            try
            {
                if (serialPortIn.IsOpen)
                {
                    serialPortIn.Close();
                }
            }
            catch (Exception)
            {
            }

            // Once formClosingEvent is set, the status update is skipped so nothing touches the UI
            // during shutdown.
            if (!formClosingEvent.IsSet)
            {
                RequestPortUpdate(PortType.ComPort, PortAction.UpdateStatus, false, null, null, null, 0);
            }
        }

        // - Start/Stop checkbox
        private void ckboxComStartStop_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is kept in the input profile so it travels with that profile, and the
            // settings form mirrors it when open.
            currentInputProfile.com.startstopSend = ckboxComStartStop.Checked;
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateComSendReceive(ckboxComStartStop.Checked);
            }

        }

        // - Com Data Bits refresh button
        private void pcboxComResetDataCount_Click(object sender, EventArgs e)
        {
            ResetComDataBits();
        }

        // - Reset Com data bits button
        private void ResetComDataBits()
        {
            // The counter is zeroed directly, but the label refresh goes through RequestPortUpdate
            // with dataBytesIn 0 and not through a direct label write.
            serialDataBytesIn = 0;
            RequestPortUpdate(PortType.ComPort, PortAction.UpdateDataBytes, dataBytesIn: 0);
        }

        // - Com Data Bits in label
        private void UpdateComDataBytesIn(int num)
        {
            // The count is formatted through ApplyPrefixes before display, and the raw number is
            // also passed on to the settings form.
            lblComDataBytesIn.Text = "Data Bytes In: " + _publicFunctions.ApplyPrefixes(num, 0);
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateComDataBytesIn(num);
            }
        }
        #endregion

        #region UDP

        // - Reciveing UDP Port changed
        private void txtboxUdpListeningPort_TextChanged(object sender, EventArgs e)
        {
            // The handler unhooks itself while it runs, so any text change made meanwhile does not
            // re-enter it. That includes changes by CheckTextBoxforNumInt, which receives the box
            // itself. The handler is re-hooked on the last line.
            txtboxUdpListeningPort.TextChanged -= txtboxUdpListeningPort_TextChanged;
            currentInputProfile.udp.listenPort = _publicFunctions.CheckTextBoxforNumInt(txtboxUdpListeningPort);
            // The settings form is told only when updatedManually is set, so programmatic updates
            // do not echo back to it.
            if (updatedManually && settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateUdpListenPort(currentInputProfile.udp.listenPort);
            }
            txtboxUdpListeningPort.TextChanged += txtboxUdpListeningPort_TextChanged;
        }

        // - Receiving UDP Port KeyDown
        private void txtboxUdpListeningPort_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.TextBoxKeyDown(txtboxUdpListeningPort, e, "UDP Port", this);
        }

        // - UDP Address changed
        private void txtboxUdpAddress_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse as an IP address is ignored and the profile keeps its
            // previous address. A half-typed address such as "192.168" therefore never overwrites
            // a valid one.
            if(_publicFunctions.TryConvertToIpAddress(txtboxUdpAddress.Text, out var address)){
                currentInputProfile.udp.address = address;
                if (settingsGUI.IsOpen)
                {
                    _guiSettingsForm.UpdateUdpAddress(currentInputProfile.udp.address);
                }
            }
        }

        // - UDP Address KeyDown
        private void txtboxUdpAddress_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.TextBoxKeyDown(txtboxUdpAddress, e, "UDP Address", this);
        }

        // - Open UDP Port
        private void btnUdpOpenSocket_Click(object sender, EventArgs e)
        {
            OpenUdpPort();
        }

        // - Close UDP Port
        private void btnUdpCloseSocket_Click(object sender, EventArgs e)
        {
            CloseUdpPort();
            if (numOfGameControllers == 1)
            {
                StartStopGCInput(!udpListenerOn, num: 1, continueMonitoring: true);
            }
            else if (numOfGameControllers == 2)
            {
                StartStopGCInput(!udpListenerOn, num: 3, continueMonitoring: true);
            }
        }

        private void lblUdpAddress_DoubleClick(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged, so the local address is parsed and stored in the
            // profile through txtboxUdpAddress_TextChanged.
            txtboxUdpAddress.Text = Defaults.GetLocalIPAddress().ToString();
        }

        // - Open UDP socket
        private async void OpenUdpPort()
        {
            // The method is async void, so this catch is the only place a failure can be handled.
            // A bind failure in StartUdpListener, such as a port already in use, is rethrown here
            // through the awaited readiness task.
            try
            {
                await StartUdpListener();
                // Status and game-controller input change only after the listener has actually
                // bound, because StartUdpListener does not return until then.
                RequestPortUpdate(PortType.UdpPort, PortAction.UpdateStatus, true, null, null, null, 100);
                if (numOfGameControllers == 1) // need to open main input
                {
                    StartStopGCInput(true, num: 1, continueMonitoring: true);
                }
                else if (numOfGameControllers == 2)
                {
                    StartStopGCInput(true, num: 3, continueMonitoring: true);
                }
            }
            catch (Exception ex)
            {
                _ = _publicFunctions.CustomMessageBox(true, "UDP ERROR", "Failed to open UDP socket: " + ex.Message, false, new Button { Text = "OK" });
                RequestPortUpdate(PortType.UdpPort, PortAction.UpdateStatus, false, null, null, null, 0);
            }
        }

        // - Close UDP socket
        private void CloseUdpPort()
        {
            // Set flags first
            udpListenerOn = false;
            
            // Cancel the token to signal shutdown (but don't wait for task completion)
            if (udpCancellationTokenSource != null)
            {
                // Cancelling signals the listener loop, and closing the client unblocks any
                // pending receive. The background task's own finally then disposes the client and
                // nulls udpClient.
                try
                {
                    udpCancellationTokenSource.Cancel();
                    // Close the client immediately to unblock async operations
                    udpClient?.Close();
                }
                catch (Exception)
                {
                    // Ignore cleanup exceptions
                }
                finally
                {
                    // Clear references immediately without waiting for task completion
                    udpListenerTask = null;
                    // References are cleared without waiting for the listener task, unlike
                    // StopUdpListener, which waits up to 2 seconds.
                    udpCancellationTokenSource?.Dispose();
                    udpCancellationTokenSource = null;
                }
            }
            
            // As with the serial port, status updates stop once the form is closing.
            if (!formClosingEvent.IsSet)
            {
                RequestPortUpdate(PortType.UdpPort, PortAction.UpdateStatus, false, null, null, null, 0);
            }
        }

        // - Start/Stop checkbox
        private void ckboxUdpStartStop_CheckedChanged(object sender, EventArgs e)
        {
            // The address fields are shown only while the start/stop box is checked. Unchecking
            // hides them but leaves the stored address unchanged.
            if (ckboxUdpStartStop.Checked)
            {
                currentInputProfile.udp.startstopSend = true;
                lblUdpAddress.Show();
                txtboxUdpAddress.Show();
            }
            else
            {
                currentInputProfile.udp.startstopSend = false;
                lblUdpAddress.Hide();
                txtboxUdpAddress.Hide();
            }
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateUdpSendReceive(ckboxUdpStartStop.Checked);
            }
        }


        #endregion

        #region Noise
        
        /// <summary>
        /// Works out which checkbox changed from its Name, which must be "ckboxNoise" + an entry of
        /// noiseAxisNames + an entry of noiseTypeNames. For example, "ckboxNoiseRoll" followed by a
        /// type name gives axisPart "Roll" and typePart that type name.
        /// </summary>
        private void ckboxNoise_CheckedChanged(object sender, EventArgs e)
        {
            // Set while checkboxes are changed in code, so each programmatic Checked change does
            // not run this handler again.
            if (suppressNoiseCheckEvents)
                return;

            var cb = (CheckBox)sender;
            var name = cb.Name;
            bool isChecked = cb.Checked;

            const string prefix = "ckboxNoise";
            var remainder = name.Substring(prefix.Length);

            string axisPart = null;
            string typePart = null;

            // The first axis name the remainder starts with wins, so if one axis name were a
            // prefix of another, the order of noiseAxisNames would decide the match.
            foreach (var a in noiseAxisNames)
            {
                if (remainder.StartsWith(a))
                {
                    axisPart = a;
                    typePart = remainder.Substring(a.Length);
                    break;
                }
            }

            // Names that do not match a known axis, or a known type, are ignored silently.
            if (axisPart == null || typePart == null)
                return;

            // typeIndex is used both for noiseTypeNames and for currentNoisePreset.types, so the
            // two must list the noise types in the same order.
            var typeIndex = Array.IndexOf(noiseTypeNames, typePart);
            if (typeIndex < 0)
                return;

            // The "All" box drives all three axis boxes for its type. Suppression keeps those
            // three changes from each running this handler, and the finally clears the flag even
            // if a step throws.
            if (axisPart == "All")
            {
                suppressNoiseCheckEvents = true;
                try
                {
                    SetNoiseCheckbox("Yaw", typePart, isChecked);
                    SetNoiseCheckbox("Pitch", typePart, isChecked);
                    SetNoiseCheckbox("Roll", typePart, isChecked);

                    // Update preset model for this type
                    if (currentNoisePreset != null)
                    {
                        // The preset is updated only when one exists. The checkboxes above are set
                        // either way.
                        var tc = currentNoisePreset.types[typeIndex];
                        tc.yaw.enabled = isChecked;
                        tc.pitch.enabled = isChecked;
                        tc.roll.enabled = isChecked;
                    }
                }
                finally
                {
                    suppressNoiseCheckEvents = false;
                }
            }
            else
            {
                // Update preset for this axis only
                if (currentNoisePreset != null)
                {
                    var tc = currentNoisePreset.types[typeIndex];
                    switch (axisPart)
                    {
                        case "Yaw":
                            tc.yaw.enabled = isChecked;
                            break;
                        case "Pitch":
                            tc.pitch.enabled = isChecked;
                            break;
                        case "Roll":
                            tc.roll.enabled = isChecked;
                            break;
                    }

                    // The "All" box is recomputed from the preset. For example, yaw and pitch on
                    // with roll off leaves it unchecked. If currentNoisePreset is null, this
                    // branch is skipped and "All" is not touched.
                    bool allAxesOn = tc.yaw.enabled && tc.pitch.enabled && tc.roll.enabled;

                    // Suppression here is not wrapped in try/finally, unlike the "All" branch.
                    suppressNoiseCheckEvents = true;
                    SetNoiseCheckbox("All", typePart, allAxesOn);
                    suppressNoiseCheckEvents = false;
                }
            }

            // Update the noise settings form UI if open
            if (_noiseSettingsForm != null && !_noiseSettingsForm.IsDisposed)
            {
                // The open settings form is re-synced after every change, so both views show the
                // same enabled flags.
                _noiseSettingsForm.SyncFromPreset(currentNoisePreset);
            }
        }

        /// <summary>
        /// The string indexer of Controls searches only direct children of tbpageNoise. A missing
        /// name, or a control that is not a CheckBox, is skipped without error.
        /// </summary>
        private void SetNoiseCheckbox(string axis, string typeName, bool isChecked)
        {
            var name = "ckboxNoise" + axis + typeName;
            if (tbpageNoise.Controls[name] is CheckBox cb)
                cb.Checked = isChecked;
        }

        /// <summary>
        /// Sets every noise checkbox to match the preset, with events suppressed, so the preset is
        /// not written back while it is being read. preset.types must have at least
        /// noiseTypeNames.Length entries.
        /// </summary>
        private void SyncNoiseCheckboxesFromPreset()
        {
            if (currentNoisePreset == null)
                return;

            suppressNoiseCheckEvents = true;
            try
            {
                for (int i = 0; i < noiseTypeNames.Length; i++)
                {
                    var tc = currentNoisePreset.types[i];
                    string typeName = noiseTypeNames[i];

                    SetNoiseCheckbox("Yaw", typeName, tc.yaw.enabled);
                    SetNoiseCheckbox("Pitch", typeName, tc.pitch.enabled);
                    SetNoiseCheckbox("Roll", typeName, tc.roll.enabled);

                    bool allAxes = tc.yaw.enabled && tc.pitch.enabled && tc.roll.enabled;
                    SetNoiseCheckbox("All", typeName, allAxes);
                }
            }
            finally
            {
                suppressNoiseCheckEvents = false;
            }
        }
        
        /// <summary>
        /// Only one settings form exists at a time. A second click just brings the existing one to
        /// the front.
        /// </summary>
        private void btnNoiseSettings_Click(object sender, EventArgs e)
        {
            if (_noiseSettingsForm != null && !_noiseSettingsForm.IsDisposed)
            {
                _noiseSettingsForm.BringToFront();
                return;
            }

            // Ensure we have a preset to edit
            if (currentNoisePreset == null)
            {
                // A "Default" preset is created on demand, so the form always has something to
                // edit.
                currentNoisePreset = new Input.NoisePreset("Default");
            }

            _noiseSettingsForm = new NoiseSettingsForm(currentNoisePreset, noisePresetsList, this);
            // Both handlers copy EditedPreset back, store its name in the input profile, reload
            // the generator and resync the checkboxes. The live noise output therefore follows the
            // form both while it is open and when it closes.
            _noiseSettingsForm.NoiseEnabledChanged += (s, args) =>
            {
                currentNoisePreset = _noiseSettingsForm.EditedPreset;
                currentInputProfile.noisePresetName = currentNoisePreset.name;
                noiseGenerator.LoadSettings(currentNoisePreset);
                SyncNoiseCheckboxesFromPreset();
            };
            _noiseSettingsForm.FormClosed += (s, args) =>
            {
                currentNoisePreset = _noiseSettingsForm.EditedPreset;
                currentInputProfile.noisePresetName = currentNoisePreset.name;
                noiseGenerator.LoadSettings(currentNoisePreset);
                SyncNoiseCheckboxesFromPreset();
                // Clearing the field lets the next click create a fresh form instead of bringing a
                // disposed one forward.
                _noiseSettingsForm = null;
            };

            // The form is shown modeless with this form as owner, so the main window stays usable.
            _noiseSettingsForm.Show(this);
        }

        private void btnNoiseStartStop_Click(object sender, EventArgs e)
        {
            // A single button toggles the generator. Starting resets the generator and restarts
            // the stopwatch from zero. Stopping only stops the stopwatch, so its elapsed time is
            // kept until the next start.
            noiseGeneratorActive = !noiseGeneratorActive;

            if (noiseGeneratorActive)
            {
                noiseGenerator.Reset();
                noiseStopwatch.Restart();
                btnNoiseStartStop.Text = "Stop";
            }
            else
            {
                noiseStopwatch.Stop();
                btnNoiseStartStop.Text = "Start";
            }
        }
        

        /// <summary>
        /// A listener that is already running is stopped first, so only one socket is bound to the
        /// listen port at a time.
        /// </summary>
        private async Task StartUdpListener()
        {
            if (udpListenerOn == true) await StopUdpListener();
            
            // Create new cancellation token
            udpCancellationTokenSource = new CancellationTokenSource();
            // Create new TaskCompletionSource to wait for listener readiness
            var listenerReady = new TaskCompletionSource<bool>();
            
            // Start listener in background with readiness signal
            udpListenerTask = Task.Run(async () =>
            {
                try
                {
                    // The client is created inside the background task. If binding throws,
                    // TrySetException below faults listenerReady, and the await on it rethrows to
                    // OpenUdpPort. The rethrow also faults udpListenerTask.
                    udpClient = new UdpClient(currentInputProfile.udp.listenPort);
                    
                    // Signal that the listener is ready (but don't set the main flag yet)
                    listenerReady.SetResult(true);

                    
                    // Runs until ListenForUdpData returns, for example after cancellation or after
                    // Close unblocks it. The finally then disposes the client and clears the
                    // field.
                    await ListenForUdpData(udpClient, udpCancellationTokenSource.Token);
                }
                catch (Exception ex)
                {
                    listenerReady.TrySetException(ex);
                    throw;
                }
                finally
                {
                    udpClient?.Dispose();
                    udpClient = null;
                }
            });
            
            // Wait for listener to be ready before returning
            await listenerReady.Task;

            // udpListenerOn and udpPortReadyEvent are set only after the socket has bound, so
            // waiters never see a listener that failed to start.
            udpListenerOn = true;
            udpPortReadyEvent.Set();
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UdpOpen(true);
            }
        }

        /// <summary>
        /// Does nothing unless a listener is marked on and a token source exists.
        /// </summary>
        private async Task StopUdpListener()
        {
            if (!udpListenerOn || udpCancellationTokenSource == null)
                return;

            try
            {
                // Cancel the listener
                udpCancellationTokenSource.Cancel();
                
                // Close the client to unblock the receive operation immediately
                udpClient?.Close();

                // Wait for the task to complete with timeout
                if (udpListenerTask != null)
                {
                    // WhenAny waits for the listener or 2000 ms, whichever comes first, and its
                    // result is ignored. If the task is still running after 2 seconds the method
                    // carries on, and a faulted task does not throw here.
                    var timeoutTask = Task.Delay(2000); // 2 second timeout
                    var completedTask = await Task.WhenAny(udpListenerTask, timeoutTask);
                }
            }
            catch (Exception)
            {
                // Ignore cleanup exceptions
            }
            finally
            {
                // State is reset in finally, so the listener is marked off even if cancelling or
                // closing throws.
                udpListenerOn = false;
                udpListenerTask = null;
                udpCancellationTokenSource?.Dispose();
                udpCancellationTokenSource = null;
                
                if (settingsGUI.IsOpen)
                {
                    _guiSettingsForm.UdpOpen(false);
                }
            }

        }

        // - Udp Data Bits refresh button
        private void pcboxUdpResetDataCount_Click(object sender, EventArgs e)
        {
            ResetUdpDataBits();
        }

        // - Reset Udp data bits button
        private void ResetUdpDataBits()
        {
            // Unlike the serial reset, the UDP label is written directly here and not through
            // RequestPortUpdate.
            udpDataBytesIn = 0;
            lblUdpDataBytesIn.Text = "Data Bytes In: " + _publicFunctions.ApplyPrefixes(udpDataBytesIn, 0);
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateUdpDataBytesIn(udpDataBytesIn);
            }
        }


        #endregion

        #region TEXT FILE

        // - Saved Text File list opening
        private void cmboxTxtfileSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs MemAllocCheck on every selection change, before looking up the chosen file.
            MemAllocCheck();
            string selectedTxtfileName = cmboxTxtfileSelection.Text;
            // Null or empty text means no file is picked, and the load button is disabled.
            bool isFilePicked = selectedTxtfileName != null && selectedTxtfileName != "";
            if (isFilePicked)
            {
                // Lookup is by exact name, which for files added through the dialog is the full
                // path. Updating lastAccessed moves this entry to the top the next time
                // ArrangeTextFiles sorts the list.
                currentTxtfile = txtfilesList.Find(u => u.name == selectedTxtfileName); // need to be "File" name, not "TextBox"
                if (currentTxtfile != null)
                {
                    currentTxtfile.lastAccessed = DateTime.Now;
                    if (settingsGUI.IsOpen)
                    {
                        _guiSettingsForm.UpdateTxtfileList(txtfilesList);
                    }
                }
            }
            RequestButtonStateUpdate(btnTxtFileLoad, enabled: isFilePicked);
        }

        // - Txtfile list on dropdown
        private void cmboxTxtfileSelection_DropDown(object sender, EventArgs e)
        {
            ArrangeTextFiles();
        }

        // - Most Recently Accessed Txtfiles In List
        private void ArrangeTextFiles()
        {
            // The selection handler is detached while the items are rebuilt, so Clear and Add do
            // not fire it. BeginUpdate and EndUpdate hold off repainting until the list is
            // complete.
            cmboxTxtfileSelection.SelectedIndexChanged -= cmboxTxtfileSelection_SelectedIndexChanged;
            cmboxTxtfileSelection.BeginUpdate();

            cmboxTxtfileSelection.Items.Clear();

            // Sorted newest first. OrderByDescending is stable, so files with equal timestamps
            // keep their list order.
            var sortedFiles = txtfilesList.OrderByDescending(f => f.lastAccessed);
            foreach (var file in sortedFiles)
            {
                cmboxTxtfileSelection.Items.Add(file.name);
            }

            cmboxTxtfileSelection.EndUpdate();
            cmboxTxtfileSelection.SelectedIndexChanged += cmboxTxtfileSelection_SelectedIndexChanged;
        }

        // - Choose Recent Txtfile
        public bool SelectMostCurrentTxtfile()
        {
            // After sorting, index 0 is the most recent file. Setting SelectedIndex fires the
            // reattached handler, which sets currentTxtfile and refreshes its timestamp. Returns
            // false when the list is empty.
            ArrangeTextFiles();
            if (cmboxTxtfileSelection.Items.Count > 0)
            {
                cmboxTxtfileSelection.SelectedIndex = 0;
                return true;
            }
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateTxtfileList(txtfilesList);
            }
            return false;
        }

        // - Load or play text file button
        private void btnTxtFileLoad_Click(object sender, EventArgs e)
        {
            RunTxtfileCommand();
        }

        // - User command for Input selection
        private void RunTxtfileCommand()
        {
            // One button maps the state to a command: Ready releases, Running and Paused reset,
            // and Ended loads. Any other state does nothing.
            switch (txtfileState.CurrentState)
            {
                case InputState.State.Ready:
                    RunTxtfileCommand(TxtfileCommands.Release);
                    break;
                case InputState.State.Running:
                    RunTxtfileCommand(TxtfileCommands.Reset);
                    break;
                case InputState.State.Paused:
                    RunTxtfileCommand(TxtfileCommands.Reset);
                    break;
                case InputState.State.Ended:
                    RunTxtfileCommand(TxtfileCommands.Load);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Performs one playback command and always finishes with TxtfileGUIUpdates, so the
        /// controls reflect the resulting txtfileState.
        /// </summary>
        private void RunTxtfileCommand(TxtfileCommands command)
        {
            switch (command)
            {
                case TxtfileCommands.Load: // load file then play
                    // Other inputs are stopped before loading, and the state becomes Ready only if
                    // LoadTxtFile succeeds.
                    CallStimulationAction(StimulationAction.StopInputs);
                    txtfileState = LoadTxtFile() ? InputState.Ready : InputState.Ended;
                    break;
                case TxtfileCommands.Start:
                    txtfileState = TimerTxtStart();
                    break;
                case TxtfileCommands.Stop:
                    // Stop ignores the state TimerTxtStop returns, while Pause stores it.
                    TimerTxtStop();
                    MemAllocCheck();
                    break;
                case TxtfileCommands.Pause:
                    txtfileState = TimerTxtStop();
                    break;
                case TxtfileCommands.Reset:
                    // ResetTxtfile sets txtfileState to inputsState, so the running check below
                    // tests that state. If it is running, playback restarts from row 0; otherwise
                    // the state becomes Ready.
                    ResetTxtfile();
                    if (txtfileState.IsRunning()) txtfileState = TimerTxtStart();
                    else txtfileState = InputState.Ready;
                    break;
                case TxtfileCommands.Release:
                    MemAllocCheck();
                    break;
            }
            TxtfileGUIUpdates(txtfileState);
        }

        // - Load file button
        private unsafe bool LoadTxtFile()
        {
            // An active file is treated as already loaded and is not read again.
            if (txtfileState.IsActive()) return true;

            // Loading needs the native buffer to be free and a file to be selected.
            // CheckIfTxtfileExists may pick the most recent file itself.
            if (pArrayMemoryFree && CheckIfTxtfileExists())
            {

                string fileName = currentTxtfile.name;
                Input txtInput = currentInputProfile;
                User txtUser = currentUserProfile;
                HardwareMode txtDevice = currentHardwareMode;

                // Read header data
                ReadHeaderData(fileName, ref txtInput, ref txtUser, ref txtDevice);
                SetOrAddComboBoxItem(cmboxInputSelection, txtInput.name);
                UpdateInputProfile(txtInput, CallCleanup: true);

                SetOrAddComboBoxItem(cmboxUserSelection, txtUser.name);
                UpdateUserProfile(txtUser);

                SetOrAddComboBoxItem(cmboxHardwareModeSelection, txtDevice.name);
                UpdateHardwareMode(txtDevice);

                // The time type is read from currentInputProfile after UpdateInputProfile, so it
                // reflects the profile just applied from the header.
                int timeType = (int)currentInputProfile.dataPlane.timeType;

                double texttimeau;
                int ufilestate;

                // The native call returns the buffer pointer plus, through out parameters, the row
                // total, a period and a status code. A status of 0 means success.
                pArray = _CppDLL.TxtFileToMemory(fileName, timeType, txtInput.dataPlane.timeInclHours, txtInput.dataPlane.timeInclMinutes, txtInput.dataPlane.timeInclSeconds, txtInput.dataPlane.timeInclMilliseconds,
                                                out txtfileRowTotal, out texttimeau, out ufilestate);

                if(ufilestate == 0) // call to read file returns success
                {
                    // Marks the native buffer as in use and starts playback at row 0.
                    pArrayMemoryFree = false;
                    txtfileRowCount = 0;
                    
                    if (texttimeau != 0)
                    {
                        // A non-zero period is written to the period box with format "#.##". For
                        // example, 12.345 shows as "12.35" and 0.5 shows as ".5".
                        RequestTextboxUpdate(txtboxTxtfilePeriod, texttimeau.ToString("#.##"), true);
                    }
                    return true;
                }
                else
                {
                    ShowError(ufilestate);
                }

            }

            // On every failure path, error display is turned off while MemAllocCheck runs, then
            // restored, and the method returns false.
            var tempErrorsState = showErrors;
            showErrors = false;
            MemAllocCheck();
            showErrors = tempErrorsState;
            return false;
        }

        // - Check if text file exists
        private bool CheckIfTxtfileExists()
        {
            // Short-circuits: an already chosen file is used without re-sorting the list.
            return currentTxtfile != null || SelectMostCurrentTxtfile();
        }

        private void SetOrAddComboBoxItem(ComboBox comboBox, string value)
        {
            // Null or empty names are ignored. An existing entry is selected, and otherwise the
            // name is appended and then selected.
            if (string.IsNullOrEmpty(value))
                return;

            int index = comboBox.Items.IndexOf(value);
            if (index >= 0)
            {
                comboBox.SelectedIndex = index;
            }
            else
            {
                comboBox.Items.Add(value);
                comboBox.SelectedItem = value;
            }
        }

        // - Reset text file button
        private void ResetTxtfile()
        {
            // Rewinds playback to row 0 and clears the timing history and the dropped-line count.
            txtfileRowCount = 0; // Start of File
            previousTicksTxtfile = 0;
            timeDifferentials.Clear();
            skippedLines = 0; // For dropped lines
            txtfileState = inputsState;
        }

        // - User manually scrolls throught text file
        private void scrlbrTxtfile_Scroll(object sender, ScrollEventArgs e)
        {
            // The scrollbar value is passed through CheckRangeInt with bounds 0 and 100, then
            // scaled to a row. For example, 50% of 1000 rows gives 50 * 1000 / 100 = 500.
            // Multiplying before dividing keeps integer precision: 33% of 10 rows gives 3, not 0.
            int scrollbarPercent = _CppDLL.CheckRangeInt(scrlbrTxtfile.Value, 0, 100, false);
            txtfileRowCount = scrollbarPercent * txtfileRowTotal / 100; // scale % to lines read
            ShowTxtfileProgress();
        }

        // - Double click scrollbar for txt event
        private void lblTxtfileTime_DoubleClick(object sender, EventArgs e)
        {
            scrlbrTxtfile.Value = 0;
        }

        // - Add New Txtfile (opens File Explorer)
        private void pcboxTxtfileNewTxtfile_Click(object sender, EventArgs e)
        {
            LoadNewTxtfile();
        }

        // - Open File To Read Its Text
        private void LoadNewTxtfile()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The dialog starts in the directory stored in the registry, or in the user's
                // Documents folder when none is stored.
                openFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
                openFileDialog.Title = "Select a Text File";

                string openFileDirectory = _publicFunctions.ReadFromRegistry<string>("Open_File_Directory");

                if (string.IsNullOrEmpty(openFileDirectory))
                {
                    openFileDirectory = @"C:\Users\" + Environment.UserName + @"\Documents";
                }
                openFileDialog.InitialDirectory = openFileDirectory;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    SaveTxtFile(openFileDialog.FileName);
                    _publicFunctions.WriteToRegistry<string>(openFileDirectory, "Open_File_Directory");
                }
            }
        }

        // - Save selected text file from File Explorer to list
        private void SaveTxtFile(string name)
        {
            // Entries are keyed by the full file name. An existing entry asks before overwriting,
            // and "Overwrite" only refreshes its timestamp. In both cases currentTxtfile is left
            // pointing at the found entry.
            currentTxtfile = txtfilesList.Find(u => u.name == name); // need to be "File" name, not "TextBox"
            if (currentTxtfile != null)
            {
                string result = _publicFunctions.CustomMessageBox(false, "File Already Exists", "A file with the name \"" + name + "\" already exists, do you want to overwrite it?", false, new Button { Text = "Overwrite" }, new Button { Text = "Cancel" });
                if (result == "Overwrite")
                {
                    currentTxtfile.name = name;
                    currentTxtfile.lastAccessed = DateTime.Now;
                }
            }
            else
            {
                // A file not already in the list is added by passing the list and name to
                // NewClass.
                this.NewClass(txtfilesList, name);
            }
        }

        // - Delete text file selected
        private void pcboxTxtfileDeleteProfile_Click(object sender, EventArgs e)
        {
            DeleteTxtfile();
        }

        // - Call txtfilesList delete function
        private void DeleteTxtfile()
        {
            // Deletes the current file by name, then selects the most recent remaining file. The
            // load button is enabled only if one remains. currentTxtfile must be non-null here.
            _publicFunctions.DeleteProfile(txtfilesList, currentTxtfile.name, cmboxTxtfileSelection);
            RequestButtonStateUpdate(btnTxtFileLoad, enabled: SelectMostCurrentTxtfile());
        }

        // – Remove All Txt files
        private void DeleteAllTxtFiles()
        {
            // Error display is silenced both locally and in _publicFunctions for the bulk delete,
            // then restored.
            bool temp = showErrors;
            showErrors = _publicFunctions.ShowErrors = false;
            // Each pass selects index 0, which sets currentTxtfile through the selection handler,
            // then deletes it. The loop ends only when a deletion removes the item from the combo
            // box.
            while(cmboxTxtfileSelection.Items.Count > 0) {
                cmboxTxtfileSelection.SelectedIndex = 0;
                DeleteTxtfile();
            }
            showErrors = _publicFunctions.ShowErrors = temp;
        }

        // - User manually updates text file hold period
        private void txtboxTxtfilePeriod_TextChanged(object sender, EventArgs e)
        {
            // Editing the period pauses running playback first. The profile value changes only on
            // manual edits, but the settings form is refreshed either way.
            if (txtfileState.IsRunning()) RunTxtfileCommand(TxtfileCommands.Pause);
            if(updatedManually){
                currentInputProfile.txt.intervalPeriod = _publicFunctions.CheckTextBoxforNumFloat(txtboxTxtfilePeriod);
            }
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateTxtfileInterval(currentInputProfile.txt.intervalPeriod);
            }
        }

        // - User manually updates text file hold period
        private void txtboxTxtfilePeriod_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.TextBoxKeyDown(txtboxTxtfilePeriod, e, "Text File Stim Period", this);
        }

        private void cmboxTxtfileSelection_MouseHover(object sender, EventArgs e)
        {
            // Shows the full text of the item under the mouse as a tooltip, which helps when items
            // are long file paths. The tooltip appears after 1000 ms and stays for 2000 ms.
            if (sender is ComboBox combo && combo.Items.Count > 0)
            {
                // Get mouse position relative to the ComboBox
                Point mousePos = combo.PointToClient(Control.MousePosition);

                // Find which item is under the mouse
                int hoveredIndex = -1;
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    Rectangle itemRect = new Rectangle(
                        combo.Left + SystemInformation.VerticalScrollBarWidth,
                        combo.Top + (combo.GetItemHeight(i) * i),
                        combo.Width - SystemInformation.VerticalScrollBarWidth,
                        combo.GetItemHeight(i));
                    if (itemRect.Contains(mousePos))
                    {
                        hoveredIndex = i;
                        break;
                    }
                }

                // Show tooltip only if hovering over an item
                if (hoveredIndex >= 0)
                {
                    var itemText = combo.Items[hoveredIndex].ToString();
                    var toolTip = new ToolTip
                    {
                        AutoPopDelay = 2000,
                        InitialDelay = 1000,
                        ReshowDelay = 500,
                        ShowAlways = true
                    };
                    toolTip.SetToolTip(combo, itemText);
                }
            }
        }

        private void pcboxTxtfileConvert_Click(object sender, EventArgs e)
        {
            // Only one converter form is created. If it is already open, the click does nothing.
            // Its two events feed converted values into this form and add saved files to the
            // text-file list through SaveTxtFile.
            if (_convertRawTextForm == null || _convertRawTextForm.IsDisposed)
            {
                _convertRawTextForm = new ConvertRawText(_publicFunctions, backColor);
                _convertRawTextForm.ConvertRawToGenZeroForm += UpdateValuesFromRawText;
                _convertRawTextForm.SaveTxtFile += SaveTxtFile;
                _convertRawTextForm.Show();
            }
        }

        private void ckboxAutoRestart_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in the input profile, so the setting is saved and restored with that profile.
            currentInputProfile.txt.autoRestart = ckboxAutoRestart.Checked;
        }

        private void ckboxTxtfileEnableJoystic_CheckedChanged(object sender, EventArgs e)
        {
            currentInputProfile.txt.loadWithGCEnable = ckboxTxtfileEnableJoystic.Checked;
        }

        /// <summary>
        /// Receives the camera list and the time and angular strings sent by the converter form's
        /// ConvertRawToGenZeroForm event.
        /// </summary>
        private void UpdateValuesFromRawText(List<Camera> _list, string _timeStart, string _timeEnd, string _angularStart, string _angularEnd)
        {
            camerasList = _list;
            timeStart = _timeStart;
            timeEnd = _timeEnd;
            angularStart = _angularStart;
            angularEnd = _angularEnd;
        }

        private void ReturnValueToRawText(Camera newCamera, string newName){
            // The null-conditional makes this a no-op when the converter form has never been
            // opened.
            _convertRawTextForm?.GenZeroToConvertRawForm(newCamera, newName);
        }

        #endregion

    }
}
