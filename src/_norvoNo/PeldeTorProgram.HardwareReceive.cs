/*
 * Receives and interprets data from the hardware serial port, and applies queued UI updates on a
 * timer. Each DataReceived event does one of two things: it copies the raw bytes to the receive
 * monitor as text, or it reads up to 1024 bytes into a framing state machine. That state machine
 * splits '<...>' frames into text messages and single status bytes, which set the connection,
 * device-info and stimulation state. CheckHardwareResponse sends a probe and waits for that
 * receive path to set hardwareConnected. On the UI side, each timer tick atomically takes the
 * pending update flags and, while holding a lock on updateData, applies each flagged kind of
 * update in ProcessingOrder and drains its queue.
 */
using Microsoft.Win32;
using OpenTK.Mathematics;
using Silk.NET.OpenXR;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using File = System.IO.File;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        // Framing state kept across DataReceived reads, so a frame split between reads is joined.
        private bool hwRxReadingText = false;
        /// <summary>
        /// Cleared at every '&lt;', so it only ever holds the characters of the frame currently
        /// being read.
        /// </summary>
        private readonly StringBuilder hwRxMessageBuffer = new StringBuilder();

        /// <summary>
        /// Sends a probe and blocks the calling thread for up to about 500 ms, polling every 50 ms
        /// until the receive path sets hardwareConnected (from a pong text reply or a status byte
        /// with the connected bit). Returns true as soon as the flag is set, including when it was
        /// already true before the probe. Returns false on timeout or when the comm search is
        /// cancelled.
        /// </summary>
        private bool CheckHardwareResponse(bool stm)
        {
            // Started before the probe is sent, so the time spent sending counts against the 500
            // ms window.
            Stopwatch stopwatch = Stopwatch.StartNew();

            if (stm)
            {
                // With stm set, the probe is the text frame "<ping>"; the pong replies to it are
                // handled in ProcessReceivedMessage.
                SendHardwareMessage("<ping>", serialPortHardware.PortName);
            }
            else
            {
                // Otherwise a fixed five-byte binary command is used as the probe.
                byte[] command = { 0x4B, 0x00, 0x00, 0x00, 0x00 };
                if (serialPortHardware.IsOpen)
                {
                    // The binary command goes through the outgoing text queue, so it is
                    // Base64-encoded and marked with the "BINARY:" prefix. If the port is closed
                    // nothing is queued, but the loop below still waits the full window.
                    string base64Command = Convert.ToBase64String(command);
                    outgoingMessages.Enqueue("BINARY:" + base64Command);
                }
            }

            while (stopwatch.ElapsedMilliseconds < 500)
            {
                // Cancellation ends the wait early and falls through to return false.
                if (commSearchCancellation.Token.IsCancellationRequested)
                    break;

                if (hardwareConnected)
                    return true;

                // The poll interval is 50 milliseconds.
                Thread.Sleep(50);
            }

            return false;
        }

        /// <summary>
        /// Runs for each DataReceived event of the hardware port, on the serial port's event thread
        /// rather than the UI thread. While the receive monitor is active, incoming bytes are
        /// consumed for display only and no protocol parsing happens. Otherwise they go through
        /// ProcessIncomingData. Exceptions from either path, including those rethrown by the
        /// parsing methods, are mapped to a reason string for HandleDisconnection.
        /// </summary>
        private void serialPortHardware_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // A closed port or a disconnect in progress returns before any read, so bytes that
                // arrive during teardown are left unread.
                if (!serialPortHardware.IsOpen || isDisconnecting)
                    return;

                if (IsMonitorReady(GUIMode.Hardware, MonitorDirection.Receive))
                {
                    try
                    {
                        // Takes everything buffered at this moment in one Read, with no 1024-byte
                        // cap as in the parsing path.
                        int bytesToRead = serialPortHardware.BytesToRead;
                        if (bytesToRead > 0)
                        {
                            byte[] monitorBytes = new byte[bytesToRead];
                            int bytesActuallyRead = serialPortHardware.Read(monitorBytes, 0, bytesToRead);

                            // The bytes are decoded as ASCII and shown as text, frame delimiters
                            // included, so a reply such as "<ok>" appears exactly as sent.
                            string hexString = System.Text.Encoding.ASCII.GetString(monitorBytes, 0, bytesActuallyRead);

                            hexString = MakeControlCharsVisible(hexString);

                            RequestMonitorUpdate(serialPortHardware.PortName, hexString, GUIMode.Hardware, MonitorDirection.Receive);
                        }
                    }
                    catch
                    {
                        
                    }
                }
                else
                {
                    // Process incoming protocol data
                    ProcessIncomingData();
                }
            }
            catch (System.InvalidOperationException)
            {
                // Port closed unexpectedly
                HandleDisconnection("Port closed unexpectedly");
            }
            catch (System.TimeoutException)
            {
                // Read timeout
                HandleDisconnection("Read timeout");
            }
            catch (System.IO.IOException)
            {
                // Device disconnected
                HandleDisconnection("Device disconnected");
            }
            catch (Exception ex)
            {
                // All other errors
                HandleDisconnection($"Communication error: {ex.Message}");
            }
        }

        /// <summary>
        /// Only CR and LF are replaced, each with a two-character escape: "ok\r\n" becomes ok
        /// followed by a literal backslash-r and backslash-n. Device line breaks therefore stay on
        /// one monitor line. Other control characters pass through unchanged.
        /// </summary>
        public static string MakeControlCharsVisible(string input)
        {
            return input.Replace("\r", @"\r").Replace("\n", @"\n");
        }

        /// <summary>
        /// Reads at most 1024 bytes per call, one ReadByte at a time, and passes only the bytes
        /// actually read to the framing state machine. Bytes beyond the cap stay in the port's
        /// buffer for a later read.
        /// </summary>
        private void ProcessIncomingData()
        {
            try
            {
                int bytesToRead = serialPortHardware.BytesToRead;

                // Nothing buffered: return without touching the framing state.
                if (bytesToRead == 0)
                    return;

                // Example: with 3000 bytes buffered, 1024 are read now and 1976 stay in the port.
                if (bytesToRead > 1024)
                    bytesToRead = 1024;

                byte[] buffer = new byte[bytesToRead];
                int bytesActuallyRead = 0;

                // Read bytes one at a time to avoid async operations
                for (int i = 0; i < bytesToRead && bytesActuallyRead < bytesToRead; i++)
                {
                    try
                    {
                        // A -1 or a TimeoutException ends the loop early; the bytes already read
                        // are still processed below.
                        int readByte = serialPortHardware.ReadByte();
                        if (readByte != -1)
                        {
                            buffer[bytesActuallyRead] = (byte)readByte;
                            bytesActuallyRead++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch (System.TimeoutException)
                    {
                        break;
                    }
                }

                if (bytesActuallyRead > 0)
                    ProcessMessageBytes(buffer, bytesActuallyRead);
            }
            catch (Exception)
            {
                // The exception propagates to serialPortHardware_DataReceived, whose handlers turn
                // it into a disconnect.
                throw;
            }
        }

        /// <summary>
        /// Handles one text frame with its delimiters already removed. Returns true for every
        /// recognised form, including ones that take no action such as "started" and "ok". Returns
        /// false for anything else.
        /// </summary>
        private bool ProcessReceivedMessage(string message)
        {
            // Trimming lets surrounding spaces or line endings inside the frame still match the
            // exact comparisons below.
            message = message.Trim();

            // Check for "applied" message first (confirmation response)
            if (message.Equals("applied", StringComparison.OrdinalIgnoreCase))
            {
                // Just a confirmation, no further processing needed
                return true;
            }

            // The exact "pong" and "pong dc" checks must come before the StartsWith("pong")
            // branch, or both would be parsed as detailed replies. They set the same connection
            // flags and differ only in the multistim checkbox state.
            if (message.Equals("pong", StringComparison.OrdinalIgnoreCase))
            {
                hardwareConnected = true;
                newConnection = true;
                UpdateMultiStimCheckbox(true);
                UpdateHardwareSettings(2);
            }
            else if (message.Equals("pong dc", StringComparison.OrdinalIgnoreCase))
            {
                hardwareConnected = true;
                newConnection = true;
                UpdateMultiStimCheckbox(false);
                UpdateHardwareSettings(2);
            }
            else if (message.StartsWith("pong", StringComparison.OrdinalIgnoreCase))
            {
                // Parse detailed pong response
                hardwareConnected = true;
                newConnection = true;

                // Split by comma to get individual fields
                string[] fields = message.Split(',');

                // Field order does not matter, and a repeated field keeps its last value. A
                // numeric or version field that fails TryParse leaves the previous value in place,
                // so a partial reply only overwrites what it parses. An exception in one field is
                // logged and does not stop the others.
                foreach (string field in fields)
                {
                    string trimmedField = field.Trim();

                    try
                    {
                        // All prefix checks ignore case, and each value is trimmed after its
                        // prefix is cut off.
                        if (trimmedField.StartsWith("pno:", StringComparison.OrdinalIgnoreCase))
                        {
                            string pnoValue = trimmedField.Substring("pno:".Length).Trim();
                            currentHardwareMode.PNO = pnoValue;
                        }
                        else if (trimmedField.StartsWith("seq num:", StringComparison.OrdinalIgnoreCase))
                        {
                            string seqValue = trimmedField.Substring("seq num:".Length).Trim();
                            if (int.TryParse(seqValue, out int serialNum))
                            {
                                currentHardwareMode.serialNumber = serialNum;
                            }
                        }
                        else if (trimmedField.StartsWith("hardware:", StringComparison.OrdinalIgnoreCase))
                        {
                            string hwValue = trimmedField.Substring("hardware:".Length).Trim();
                            currentHardwareMode.hardwareVersion = hwValue;
                        }
                        else if (trimmedField.StartsWith("internal name:", StringComparison.OrdinalIgnoreCase))
                        {
                            string nameValue = trimmedField.Substring("internal name:".Length).Trim();
                            currentHardwareMode.boardName = nameValue;
                        }
                        else if (trimmedField.StartsWith("board num:", StringComparison.OrdinalIgnoreCase))
                        {
                            string boardValue = trimmedField.Substring("board num:".Length).Trim();
                            if (int.TryParse(boardValue, out int boardNum))
                            {
                                currentHardwareMode.boardNumber = boardNum;
                            }
                        }
                        else if (trimmedField.StartsWith("firmware:", StringComparison.OrdinalIgnoreCase))
                        {
                            string fwValue = trimmedField.Substring("firmware:".Length).Trim();
                            if (Version.TryParse(fwValue, out Version fwVersion))
                            {
                                currentHardwareMode.firmwareVersion = fwVersion;
                            }
                        }
                        else if (trimmedField.StartsWith("multistim:", StringComparison.OrdinalIgnoreCase))
                        {
                            string multistimValue = trimmedField.Substring("multistim:".Length).Trim();
                            // Any value other than "enabled", including an empty one, sets
                            // multistimCapable to false.
                            currentHardwareMode.multistimCapable = multistimValue.Equals("enabled", StringComparison.OrdinalIgnoreCase);
                        }
                        else if (trimmedField.StartsWith("american produced:", StringComparison.OrdinalIgnoreCase))
                        {
                            string ameriValue = trimmedField.Substring("american produced:".Length).Trim();
                            // Likewise any value other than "yes" sets americanProduced to false.
                            currentHardwareMode.americanProduced = ameriValue.Equals("yes", StringComparison.OrdinalIgnoreCase);
                        }
                        else if (trimmedField.StartsWith("e1:", StringComparison.OrdinalIgnoreCase))
                        {
                            // The e1 to e4 values are stored in the form's hardwareE1 to
                            // hardwareE4 fields, not in currentHardwareMode.
                            string e1Value = trimmedField.Substring("e1:".Length).Trim();
                            if (int.TryParse(e1Value, out int e1))
                            {
                                hardwareE1 = e1;
                            }
                        }
                        else if (trimmedField.StartsWith("e2:", StringComparison.OrdinalIgnoreCase))
                        {
                            string e2Value = trimmedField.Substring("e2:".Length).Trim();
                            if (int.TryParse(e2Value, out int e2))
                            {
                                hardwareE2 = e2;
                            }
                        }
                        else if (trimmedField.StartsWith("e3:", StringComparison.OrdinalIgnoreCase))
                        {
                            string e3Value = trimmedField.Substring("e3:".Length).Trim();
                            if (int.TryParse(e3Value, out int e3))
                            {
                                hardwareE3 = e3;
                            }
                        }
                        else if (trimmedField.StartsWith("e4:", StringComparison.OrdinalIgnoreCase))
                        {
                            string e4Value = trimmedField.Substring("e4:".Length).Trim();
                            if (int.TryParse(e4Value, out int e4))
                            {
                                hardwareE4 = e4;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Log parsing error but continue with other fields
                        Console.WriteLine($"Error parsing hardware field '{trimmedField}': {ex.Message}");
                    }
                }

                // Runs after every field is parsed, so the electrode check and the checkbox see
                // this reply's values. If the reply had no multistim field, the checkbox shows the
                // previously stored capability.
                CheckPotentialElectrodes();
                UpdateMultiStimCheckbox(currentHardwareMode.multistimCapable);
            }
            else if (message.Equals("stopped", StringComparison.OrdinalIgnoreCase))
            {
                // Acts only while the app's stimState is not Off. The averaging and trackbars are
                // zeroed before Stop is issued, as in the status-byte path.
                if (stimState != StimState.Off)
                {
                    // Zero out the angle acceleration averaging
                    angAccelInput.average = new ThreeAxis(0f);

                    // Update trackbars to 0
                    RequestAngAccelTrackbarsUpdate(new ThreeAxis(0f));

                    // Stop stim immediately
                    CallStimulationAction(StimulationAction.Stop);
                }
            }
            else if (message.Equals("started", StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (message.StartsWith("rate", StringComparison.OrdinalIgnoreCase))
            {
                // "rate 250" splits on spaces, so parts[1] is "250" and multiStimSpeed becomes
                // 250. A missing or non-numeric value changes nothing, but the message still
                // counts as recognised.
                string[] parts = message.Split(' ');
                if (parts.Length > 1 && int.TryParse(parts[1], out int rate))
                {
                    // updatedManually is false only around the display refresh, so change handlers
                    // see the new rate as device-driven. It is then set to true, not restored to
                    // whatever it held before.
                    updatedManually = false;
                    currentHardwareMode.multiStimSpeed = rate;
                    UpdateHardwareMcSpeedDisplay();
                    updatedManually = true;
                }
            }
            else if (message.StartsWith("phase", StringComparison.OrdinalIgnoreCase))
            {
                string[] parts = message.Split(' ');
                if (parts.Length > 1 && int.TryParse(parts[1], out int phase))
                {
                    // "phase 3" queues an update of cmboxHardwarePhases with the parsed number 3
                    // instead of touching the control from this thread.
                    RequestComboboxUpdate(cmboxHardwarePhases, null, phase, false);
                }
            }
            else if (message.Equals("ok", StringComparison.OrdinalIgnoreCase))
            {

            }
            else if (message.Equals("invalid parm range", StringComparison.OrdinalIgnoreCase))
            {
                // Shows a message box with a single OK button. The rate display is then refreshed
                // from the stored multiStimSpeed, which this reply did not change.
                _publicFunctions.CustomMessageBox(false, "Invalid Parameter Range", "The parameter range is invalid for the micro controller clock speed. Please check the values and try again.", false, new Button
                {
                    Text = "OK"
                });
                // Restore old rate values
                updatedManually = false;
                // Same false/true bracketing as the rate branch, so the refresh is not treated as
                // a manual edit.
                UpdateHardwareMcSpeedDisplay();
                updatedManually = true;
            }
            else
            {
                // An unrecognised text leaves all state unchanged, and ProcessMessageBytes
                // continues with the rest of the read.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits a chunk of bytes into frames using the state kept in hwRxReadingText and
        /// hwRxMessageBuffer. Bytes outside a frame are dropped. Example: the bytes of
        /// "&lt;pong&gt;" give a four-character text passed to ProcessReceivedMessage. A '&lt;',
        /// one byte 0xA0 and a '&gt;' give a one-character frame passed to ProcessReceivedByte as
        /// 0xA0.
        /// </summary>
        private void ProcessMessageBytes(byte[] responseBytes, int actualBytesRead)
        {
            try
            {
                // Framing state persists between calls, so a frame split across two DataReceived
                // reads is completed by the tail.
                StringBuilder messageBuffer = hwRxMessageBuffer;

                for (int j = 0; j < actualBytesRead; j++)
                {
                    byte received = responseBytes[j];

                    // A '<' inside an unfinished frame throws away the partial text and starts
                    // over, so a lost '>' costs only that one frame.
                    if (received == 0x3C)
                    {
                        messageBuffer.Clear();
                        hwRxReadingText = true;
                    }
                    else if (received == 0x3E)
                    {
                        // Reading stops at '>', so any bytes up to the next '<' are ignored.
                        hwRxReadingText = false;
                        // A frame with two or more characters between '<' and '>' is treated as
                        // text. One character is treated as a single status byte; the builder
                        // holds it as a char cast from the byte, so it casts back unchanged. An
                        // empty frame is ignored.
                        if (messageBuffer.Length > 1)
                        {
                            string textMessage = messageBuffer.ToString();
                            if (ProcessReceivedMessage(textMessage))
                                return;
                        }
                        else
                        {
                            if (messageBuffer.Length > 0)
                            {
                                // Because each byte was appended as a char with the same code,
                                // casting back returns the original value, including values above
                                // 0x7F.
                                byte binaryValue = (byte)messageBuffer[0];
                                ProcessReceivedByte(binaryValue);
                            }
                        }
                    }
                    else if (hwRxReadingText)
                    {
                        // One byte becomes one char with no multibyte decoding, so text frames are
                        // read byte for byte.
                        messageBuffer.Append((char)received);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Interprets a one-byte status frame by its bits. Only bytes with 0x80 set and 0x40 clear
        /// are handled; any other byte returns false and changes nothing. Example: for 0xB0, 0x80
        /// is set and 0x40 clear, 0x20 is set so the hardware counts as connected, and 0x10 is set
        /// so the device reports that it is stimulating.
        /// </summary>
        private bool ProcessReceivedByte(byte receivedByte)
        {
            bool inURMode = (receivedByte & 0x80) != 0;
            bool inStartIndex = (receivedByte & 0x40) != 0;

            if (inURMode && !inStartIndex)
            {
                // Unlike the pong replies, this can also set hardwareConnected to false, when 0x20
                // is clear.
                hardwareConnected = (receivedByte & 0x20) != 0;
                // A status byte clears newConnection (the pong replies set it) and forces the
                // multistim checkbox off.
                newConnection = false;
                UpdateMultiStimCheckbox(false);
                bool hardwareInStim = (receivedByte & 0x10) != 0;

                // Compares the device's stim bit with whether the app's stimState is anything but
                // Off. When they disagree, in either direction, the averaging is zeroed, the
                // trackbars are reset and Stop is issued. Example: 0xA0 has 0x10 clear, so it
                // stops stimulation while the app is running; 0xB0 while the app is Off also leads
                // to a Stop call.
                if (hardwareInStim != (stimState != StimState.Off))
                {
                    // Zero out the angle acceleration averaging
                    angAccelInput.average = new ThreeAxis(0f);

                    // Update trackbars to 0
                    RequestAngAccelTrackbarsUpdate(new ThreeAxis(0f));

                    // Stop stim immediately
                    CallStimulationAction(StimulationAction.Stop);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the points of every series on graphTimeChart; the series themselves and their
        /// settings stay in place.
        /// </summary>
        private void ClearTimeGraphChart()
        {
            foreach (System.Windows.Forms.DataVisualization.Charting.Series s in graphTimeChart.Series)
            {
                s.Points.Clear();
            }
        }

        /// <summary>
        /// Each tick drains whatever UI updates other threads have flagged since the last tick.
        /// </summary>
        private void UI_Timer_Tick(object sender, EventArgs e)
        {
            ProcessAllUIUpdates();
        }

        private void ProcessAllUIUpdates()
        {
            // Exchange reads and zeroes pendingFlags in one atomic step, so a flag set by another
            // thread right after this line is kept for the next tick, not lost. With no flags set,
            // the method returns without taking the lock.
            long flags = Interlocked.Exchange(ref pendingFlags, 0);
            if (flags == 0) return;

            // The lock on updateData is held for the whole pass. Only flags listed in
            // ProcessingOrder are applied, in that list's order.
            lock (updateData)
            {
                try
                {
                    // Process all updates in the defined order
                    foreach (var flag in ProcessingOrder)
                    {
                        if ((flags & (long)flag) != 0)
                        {
                            ProcessIndividualUpdate(flag, updateData);
                        }
                    }

                    // Clear processed queues
                    ClearProcessedQueues(flags);
                }
                catch (Exception)
                {
                    // Still clear queues even on failure to prevent stuck updates
                    ClearProcessedQueues(flags);
                }
            }
        }

        /// <summary>
        /// Applies one kind of update from the shared UIUpdateData. For dictionary-backed kinds,
        /// the values are copied to an array, the dictionary is cleared, and the copy is applied,
        /// so the handlers work on a snapshot. If Clear throws InvalidOperationException, that kind
        /// is skipped for this pass and its entries stay in the dictionary. Single-value kinds such
        /// as stimAction and GCStart apply the latest stored field.
        /// </summary>
        private void ProcessIndividualUpdate(UIUpdateFlags flag, UIUpdateData data)
        {
            try
            {
                switch (flag)
                {
                    case UIUpdateFlags.PortUpdates:
                        // With a null PortUpdates the copy is null, which ProcessPortUpdates
                        // treats as nothing to do.
                        var portUpdatesCopy = data.PortUpdates?.Values.ToArray();
                        try
                        {
                            data.PortUpdates?.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessPortUpdates(portUpdatesCopy);
                        break;

                    case UIUpdateFlags.StartStopGC:
                        ProcessStartStopGC(data.GCStart);
                        break;

                    case UIUpdateFlags.TxtStart:
                        CallStimulationAction(StimulationAction.Start, true);
                        break;
                    case UIUpdateFlags.TxtReset:
                        RunTxtfileCommand(TxtfileCommands.Reset);
                        break;

                    case UIUpdateFlags.StimulationAction:
                        CallStimulationAction(data.stimAction);
                        break;
                    case UIUpdateFlags.UpdateGameController:
                        // The game controller list is copied and cleared before applying, and each
                        // item is then processed in list order with its own add flag.
                        var gcUpdates = data.GC.ToArray();
                        data.GC.Clear();
                        foreach (var update in gcUpdates)
                        {
                            ProcessGameControllerUpdate(update.add, update.data);
                        }
                        break;
                    case UIUpdateFlags.CheckboxStates:
                        var checkboxCopy = data.CheckboxUpdates?.Values.ToArray();
                        try
                        {
                            data.CheckboxUpdates?.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessCheckboxUpdates(checkboxCopy);
                        break;

                    case UIUpdateFlags.LabelStates:
                        var labelCopy = data.LabelUpdates?.Values.ToArray();
                        try
                        {
                            data.LabelUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessLabelUpdates(labelCopy);
                        break;

                    case UIUpdateFlags.ComboboxStates:
                        var comboboxCopy = data.ComboboxUpdates?.Values.ToArray();
                        try
                        {
                            data.ComboboxUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessComboboxUpdates(comboboxCopy);
                        break;

                    case UIUpdateFlags.TextboxStates:
                        var textboxCopy = data.TextboxUpdates?.Values.ToArray();
                        try
                        {
                            data.TextboxUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessTextboxUpdates(textboxCopy);
                        break;

                    case UIUpdateFlags.PictureboxStates:
                        var pictureboxCopy = data.PictureboxUpdates?.Values.ToArray();
                        try
                        {
                            data.PictureboxUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessPictureboxUpdates(pictureboxCopy);
                        break;

                    case UIUpdateFlags.ProgressBarStates:
                        var progressBarCopy = data.ProgressBarUpdates?.Values.ToArray();
                        try
                        {
                            data.ProgressBarUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessProgressBarUpdates(progressBarCopy);
                        break;

                    case UIUpdateFlags.ScrollBarStates:
                        var scrollBarCopy = data.ScrollBarUpdates?.Values.ToArray();
                        try
                        {
                            data.ScrollBarUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessScrollBarUpdates(scrollBarCopy);
                        break;

                    case UIUpdateFlags.RadioButtonStates:
                        var radioButtonCopy = data.RadioButtonUpdates?.Values.ToArray();
                        try
                        {
                            data.RadioButtonUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessRadioButtonUpdates(radioButtonCopy);
                        break;

                    case UIUpdateFlags.PanelStates:
                        var panelCopy = data.PanelUpdates?.Values.ToArray();
                        try
                        {
                            data.PanelUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessPanelUpdates(panelCopy);
                        break;

                    case UIUpdateFlags.TrackbarUpdates:
                        var trackbarCopy = data.TrackbarUpdates?.Values.ToArray();
                        try
                        {
                            data.TrackbarUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessTrackbarUpdates(trackbarCopy);
                        break;

                    case UIUpdateFlags.ButtonStates:
                        var buttonStateCopy = data.ButtonStateUpdates?.Values.ToArray();
                        try
                        {
                            data.ButtonStateUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessButtonStateUpdates(buttonStateCopy);
                        break;

                    case UIUpdateFlags.StatusUpdate:
                        var statusCopy = data.StatusUpdates?.Values.ToArray();
                        try
                        {
                            data.StatusUpdates.Clear();
                        }
                        catch (InvalidOperationException)
                        {
                            break;
                        }
                        ProcessAllStatusUpdates(statusCopy);
                        break;

                    case UIUpdateFlags.CalibrationAction:
                        ProcessCalibrationAction(data.CalibrationData);
                        break;

                    case UIUpdateFlags.StimAdjustment:
                        // The three adjustment lists share ProcessAxisAdjustment. Each list is
                        // applied in full and then cleared.
                        foreach (var adjustment in data.StimAdjustments)
                        {
                            ProcessAxisAdjustment(adjustment);
                        }
                        data.StimAdjustments.Clear();
                        break;

                    case UIUpdateFlags.ChannelSensitivity:
                        foreach (var adjustment in data.ChannelSensitivityAdjustments)
                        {
                            ProcessAxisAdjustment(adjustment);
                        }
                        data.ChannelSensitivityAdjustments.Clear();
                        break;

                    case UIUpdateFlags.ChannelSmoothing:
                        foreach (var adjustment in data.ChannelSmoothingAdjustments)
                        {
                            ProcessAxisAdjustment(adjustment);
                        }
                        data.ChannelSmoothingAdjustments.Clear();
                        break;

                    case UIUpdateFlags.ResetUser:
                        SetAllUserTrackbars();
                        break;

                    case UIUpdateFlags.ResetHMD:
                        HMDResetPos();
                        break;
                    case UIUpdateFlags.UpdateInitVelocities:
                        // Only raises a flag; the velocities themselves are updated by the code
                        // that reads updateInitialVelocities.
                        updateInitialVelocities = true;
                        break;
                    case UIUpdateFlags.UpdateGCSubmenu:
                        // initGCArrays makes the full array push and UpdateAllMenus a one-time
                        // step. Later updates only refresh the submenu of the given MenuItem,
                        // using the same three arrays.
                        if (initGCArrays)
                        {
                            _guiSettingsForm.ProcessUpdateGCArrays(data.GCArrayData.ButtonArray, data.GCArrayData.SwitchArray, data.GCArrayData.AxisArray);
                            initGCArrays = false;
                            _guiSettingsForm.UpdateAllMenus();
                        }
                        if (data.GCArrayData.MenuItem is not null)
                            _guiSettingsForm.ProcessUpdateSubMenuByMenuItem(data.GCArrayData.MenuItem, data.GCArrayData.ButtonArray, data.GCArrayData.SwitchArray, data.GCArrayData.AxisArray);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies port updates in array order, dispatching on PortType; types other than the three
        /// listed are ignored. An update can override updatedManually for its own duration, and the
        /// saved value comes back in finally only when it was overridden. Example: updatedManually
        /// is true and an update carries false, so its handler sees false and the next update sees
        /// true again.
        /// </summary>
        private void ProcessPortUpdates(PortUpdate[] updates)
        {
            if (updates == null || updates.Length == 0) return;

            foreach (var update in updates)
            {
                var wasUpdatedManually = updatedManually; // Save current state

                try
                {
                    // Set context if specified
                    if (update.UpdatedManually.HasValue)
                    {
                        updatedManually = update.UpdatedManually.Value;
                    }

                    switch (update.PortType)
                    {
                        case PortType.ComPort:
                            ProcessComPortUpdate(update);
                            break;
                        case PortType.UdpPort:
                            ProcessUdpPortUpdate(update);
                            break;
                        case PortType.HardwarePort:
                            ProcessHardwarePortUpdate(update);
                            break;
                    }
                }
                catch (Exception)
                {
                    // A failing update is skipped and the loop moves on to the next one.
                    continue;
                }
                finally
                {
                    // Restore previous context
                    if (update.UpdatedManually.HasValue)
                    {
                        updatedManually = wasUpdatedManually;
                    }
                }
            }
        }

        /// <summary>
        /// Handles three independent sections, and one update may carry any mix of them: open or
        /// close the port, refresh the buttons, progress bar and settings window, and refresh the
        /// byte-count label. The toggle section acts only when IsOpen has a value.
        /// </summary>
        private void ProcessComPortUpdate(PortUpdate update)
        {
            if (update.UpdateToggle)
            {
                if (update.IsOpen.HasValue)
                {
                    if (update.IsOpen.Value)
                        OpenInputComPort();
                    else
                        CloseInputComPort();
                }

            }
            if (update.UpdateStatus)
            {
                // Direct UI updates for COM port
                if (update.IsOpen.HasValue)
                {
                    // When IsOpen is known, the Open button is enabled only while the port is
                    // closed and the Close button only while it is open, so exactly one is
                    // enabled.
                    _publicFunctions.EnableButton(btnComOpenPort, !update.IsOpen.Value);
                    _publicFunctions.EnableButton(btnComClosePort, update.IsOpen.Value);
                }

                if (update.ProgressBarValue.HasValue)
                {
                    // The value is assigned directly. A value outside the bar's Minimum..Maximum
                    // makes ProgressBar throw, which ends this update inside ProcessPortUpdates'
                    // catch.
                    pgrsbarComPort.Value = update.ProgressBarValue.Value;
                }

                // Update floating settings window if open
                if (settingsGUI.IsOpen && update.PortName != null)
                {
                    if (update.IsOpen.HasValue)
                    {
                        _guiSettingsForm.UpdateComPort(update.PortName, update.IsOpen.Value, true);
                    }
                }
            }

            if (update.UpdateDataBytes)
            {
                if (update.DataBytesIn.HasValue)
                {
                    // The byte count updates carry no prefix: they keep the pause shown, as they
                    // keep its colour.
                    string prefix = update.LabelPrefix ?? (isComTabOpen && isPaused ? "Paused" : "");
                    // The count is cast to int before formatting here, and again for the settings
                    // window below.
                    string dataBytesFormatted = _publicFunctions.ApplyPrefixes((int)update.DataBytesIn.Value);
                    string labelText = string.IsNullOrEmpty(prefix)
                        ? $"Data Bytes In: {dataBytesFormatted}"
                        : $"{prefix} - Data Bytes In: {dataBytesFormatted}";

                    lblComDataBytesIn.Text = labelText;

                    // Set color if specified
                    if (update.LabelColor.HasValue)
                    {
                        // The colour changes only when one is given, so a plain count update keeps
                        // the label's current colour.
                        lblComDataBytesIn.ForeColor = update.LabelColor.Value;
                    }

                    if (settingsGUI.IsOpen)
                    {
                        _guiSettingsForm.UpdateComDataBytesIn((int)update.DataBytesIn.Value);
                    }
                }
            }
        }
    }
}
