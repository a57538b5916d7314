/*
 * Moves incoming motion data from the serial port, the UDP socket and a text-file replay timer
 * into one shared DataReceived path, then turns each sample into displayed, totalled and logged
 * values. The serial handler and the UDP loop read raw bytes and pass them to ProcessIncomingData.
 * That method parses them as CIGI entity packets, as fixed binary fields or as plain text, and
 * raises DataReceived. OnDataReceived then parses text, checks for stalled input, applies axis
 * order, sign, unit and kinematic conversion through the native library, and updates totals, the
 * monitor and the data log. The serial, UDP and SDK ready events act as gates: a reader closes its
 * gate while a chunk is in flight, and OnDataReceived's finally block reopens every gate. The
 * text-file timer raises the same event with rows from the memory array, so replayed data takes
 * the same path as live data.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.VisualStyles;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {

        /// <exclude>
        /// SERIAL DATA RECEIVED
        /// </exclude>
        private void serialPortIn_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The event is reset while a chunk is handled and set again by OnDataReceived once it
            // has handled it, so a read is skipped while earlier data is still being processed;
            // unread bytes stay in the driver buffer for the next event.
            if (!serialPortReadyEvent.Wait(0))
            {
                return;
            }

            // The port can close between the event being raised and this check; reading a closed
            // SerialPort throws, so the handler stops here.
            if (!serialPortIn.IsOpen)
            {
                return;
            }

            // Closes the gate before reading; from here on, handedOn decides whether this method
            // or OnDataReceived reopens it.
            serialPortReadyEvent.Reset();
            // Records whether the chunk reached ProcessIncomingData, because once it has,
            // OnDataReceived's finally sets the event again and this method must not.
            bool handedOn = false;
            try
            {
                // BytesToRead is a snapshot; bytes that arrive after it stay buffered for the next
                // DataReceived event.
                int bytesToRead = serialPortIn.BytesToRead;
                if (bytesToRead == 0)
                {
                    return;
                }

                byte[] serialData = new byte[bytesToRead];
                // Read may return fewer bytes than were requested, so the count it returns governs
                // the rest of the method.
                int bytesRead = serialPortIn.Read(serialData, 0, bytesToRead);
                if (bytesRead == 0)
                {
                    return;
                }

                // Create properly sized array if needed
                if (bytesRead < bytesToRead)
                {
                    // Trims the array so downstream parsers see the exact length, for example 8
                    // bytes read of 12 expected gives an 8-byte array.
                    byte[] resized = new byte[bytesRead];
                    Array.Copy(serialData, resized, bytesRead);
                    serialData = resized;
                }

                // Set before the call, so any later exception in this try also leaves reopening
                // the gate to OnDataReceived.
                handedOn = true;
                // The "COM:" prefix is how ProcessIncomingData picks the incl.com flags rather
                // than the UDP ones.
                ProcessIncomingData(serialData, "COM:" + serialPortIn.PortName);

                // Update UI status
                serialDataBytesIn += bytesRead;
                // serialDataBytesIn is a running total, so reads of 8 and then 12 bytes show 20.
                RequestPortUpdate(PortType.ComPort, PortAction.UpdateDataBytes, dataBytesIn: serialDataBytesIn);
            }
            catch (Exception)
            {
                // Errors are swallowed; the finally block still runs and reopens the gate if no
                // chunk was handed on.
                return;
            }
            finally
            {
                // The paths that hand no chunk on (no bytes, a failed read) let the reader read again.
                if (!handedOn) serialPortReadyEvent.Set();
            }
        }

        /// <exclude>
        /// UDP DATA RECEIVED
        /// </exclude>
        private async Task ListenForUdpData(UdpClient udpClient, CancellationToken cancellationToken)
        {
            // Each pass receives one datagram, processes it, adds to the byte count and then
            // optionally replies to its sender.
            try
            {
                // ReceiveAsync is called without the token, so cancellation is only seen between
                // datagrams; a pending receive ends when the client is closed, which surfaces as
                // ObjectDisposedException or SocketException 995.
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Receives a datagram from the Remote Host
                    UdpReceiveResult receiveResult = await udpClient.ReceiveAsync();

                    // Process the received data
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // A datagram that arrives after cancellation was requested is dropped
                        // without processing or a reply.
                        break;
                    }

                    // The source string is "UDP:" followed by the sender's endpoint text; the
                    // prefix selects the UDP include flags downstream.
                    ProcessIncomingData(receiveResult.Buffer, $"UDP:{receiveResult.RemoteEndPoint}");

                    // Update UI status
                    udpDataBytesIn += receiveResult.Buffer.Length;
                    // udpDataBytesIn accumulates datagram lengths, so two 24-byte datagrams show
                    // 48.
                    RequestPortUpdate(PortType.UdpPort, PortAction.UpdateDataBytes, dataBytesIn: udpDataBytesIn);

                    // Send response if configured
                    await SendUdpResponseIfNeeded(udpClient, receiveResult.RemoteEndPoint);
                }
            }
            catch (OperationCanceledException)
            {
                // Task was cancelled, this is expected
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException ex) when (ex.ErrorCode == 995)
            {
                // This is expected when the operation is cancelled.
                return;
            }
            catch (Exception ex)
            {
                // Any other error shows the full exception text in a message box and ends the
                // loop.
                _publicFunctions.CustomMessageBox(true, "UDP ERROR", $"{ex}", false, new Button()
                {
                    Text = "OK"
                });
            }
            finally
            {
                // The finally block runs on every exit from the try, including the quiet ones, so
                // the flag is cleared and the status shows closed whenever the loop stops.
                udpListenerOn = false;
                RequestPortUpdate(PortType.UdpPort, PortAction.UpdateStatus, isOpen: false, progressBarValue: 0);
            }
        }

        private async Task SendUdpResponseIfNeeded(UdpClient udpClient, System.Net.IPEndPoint remoteEndPoint)
        {

            // ResponseType.None means no reply is sent.
            if (currentInputProfile.dataPlane.responseType == Input.ResponseType.None)
            {
                return;
            }

            try
            {
                // Timestamp sends DateTime.Now.Ticks (100-nanosecond units) and FrameNumber sends
                // Environment.TickCount (milliseconds since system start). Both are encoded by
                // FloatToBitArray with the profile's data type and byte order, while Message sends
                // the configured text as UTF-8.
                byte[] sendData = currentInputProfile.dataPlane.responseType switch
                {
                    Input.ResponseType.Timestamp => FloatToBitArray(DateTime.Now.Ticks, currentInputProfile.dataPlane.responseDataType,
                        currentInputProfile.dataPlane.littleEndian),
                    Input.ResponseType.FrameNumber => FloatToBitArray(Environment.TickCount, currentInputProfile.dataPlane.responseDataType,
                        currentInputProfile.dataPlane.littleEndian),
                    Input.ResponseType.Message => Encoding.UTF8.GetBytes(currentInputProfile.dataPlane.responseMsg),
                    _ => null
                };

                // Response types outside the switch yield null, and nothing is sent.
                if (sendData != null)
                {
                    await udpClient.SendAsync(sendData, sendData.Length, remoteEndPoint);
                }
            }
            catch (Exception)
            {
                // Silently ignore send errors to avoid spamming
            }
        }

        /// <exclude>
        /// INCOMING DATA PROCESSOR (UDP, SERIAL)
        /// </exclude>
        private void ProcessIncomingData(byte[] buffer, string source)
        {
            // The arrival time is taken before any parsing, so parsing cost does not shift it;
            // OnDataReceived can use it for wall-clock elapsed time.
            DateTime timestamp = DateTime.Now;
            ThreeAxis? bodyPos = null;
            ThreeAxis? bodyVel = null;
            double? time = null;
            int? frame = null;
            // Stays empty for binary input unless the settings window is open, and for CIGI input
            // likewise.
            string dataString = "";

            try
            {
                // The source prefix is the only way this method tells the channels apart;
                // text-file rows do not come through here.
                bool udpInput = source.StartsWith("UDP:");
                bool comInput = source.StartsWith("COM:");

                // CIGI: ownship orientation comes from entity state packets (0x02).
                if (udpInput && currentInputProfile.udp.format == Input.UdpFormat.CIGI)
                {
                    // Parsing needs the plane's UDP include flag. The ownship ID is cast to
                    // ushort, which keeps the low 16 bits, so 70000 becomes 4464.
                    if (currentInputProfile.dataPlane.incl.udp &&
                        TryParseCigiOwnship(buffer,
                            (ushort)currentInputProfile.udp.ownshipEntityId,
                            out float cYaw, out float cPitch, out float cRoll))
                    {
                        // Angles go into ThreeAxis in yaw, pitch, roll order, although the packet
                        // stores them as roll, pitch, yaw.
                        bodyPos = new ThreeAxis(cYaw, cPitch, cRoll);
                    }
                    // The hex dump, such as "02-18-00-01", is built only while the settings window
                    // is open.
                    if (settingsGUI.IsOpen) dataString = BitConverter.ToString(buffer);

                    // The CIGI path supplies no head, time or frame data. If no packet matched,
                    // the body is null and OnDataReceived substitutes zeros.
                    DataReceived?.Invoke(this, new DataReceivedEventArgs(
                        bodyPos, null, null, null, source, dataString, timestamp));
                    // Returning here keeps CIGI buffers away from the binary and string parsers
                    // below.
                    return;
                }

                // Parse according to data format
                if (currentInputProfile.dataPlane.dataFormat == Input.DataFormat.Binary)
                {
                    // Handle byte array input
                    bool parseBody = (udpInput && currentInputProfile.dataPlane.incl.udp) ||
                        (comInput && currentInputProfile.dataPlane.incl.com);
                    // The body parser runs only if the include flag for this channel is set; for
                    // example, UDP input with incl.udp false leaves bodyPos null.
                    bodyPos = parseBody ? ParseBodyData(buffer) : null;
                    
                    bool parseHead = (udpInput && currentInputProfile.dataHMD.incl.udp) ||
                        (comInput && currentInputProfile.dataHMD.incl.com);
                    // The head parser is gated by the HMD include flags for the same channel,
                    // independently of the plane flags.
                    bodyVel = parseHead ? ParseHeadData(buffer) : null;

                    // Time and frame are parsed whatever the include flags say.
                    time = ParseTimeData(buffer);
                    frame = ParseFrameData(buffer);

                    if (settingsGUI.IsOpen)
                    {
                        dataString = BitConverter.ToString(buffer);
                    }
                }
                else
                {
                    // Handle string input
                    dataString = Encoding.UTF8.GetString(buffer);
                    // An empty decoded string raises no event. Non-empty text is parsed later by
                    // ProcessStringData, because Body is null in the event.
                    if (string.IsNullOrEmpty(dataString))
                    {
                        return;
                    }
                }

                // Raise event to be processed on UI thread
                DataReceived?.Invoke(this, new DataReceivedEventArgs(
                    bodyPos, bodyVel, time, frame, source, dataString, timestamp));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks the CIGI packet data section and extracts Entity State
        /// (packet 0x02) Euler angles for the configured ownship entity.
        ///   Packet hdr : type(1) + size(1)
        ///   Entity State (type 0x02): type, size, Entity ID (2), ...,
        ///     Roll/Pitch/Yaw (float32)
        /// </summary>
        private static bool TryParseCigiOwnship(byte[] data, ushort ownshipId,
            out float yaw, out float pitch, out float roll)
        {
            // The outputs are zeroed first, so a false result always leaves 0, 0, 0.
            yaw = pitch = roll = 0f;
            // The first 16 bytes are treated as a header in front of the first packet. A buffer of
            // exactly 16 bytes passes this check, but the loop never runs and the method returns
            // false.
            if (data == null || data.Length < 16) return false;

            int pos = 16; // first packet
            // Each pass needs at least the type and size bytes of a packet.
            while (pos + 2 <= data.Length)
            {
                byte pktType = data[pos];
                byte pktSize = data[pos + 1];
                // A size below 2 would leave pos stuck or move it too little, and a size that runs
                // past the buffer would read out of range. Either case ends the whole parse rather
                // than skipping the packet.
                if (pktSize < 2 || pos + pktSize > data.Length) return false;

                // Requiring 24 bytes keeps the yaw read at pos+20..pos+23 inside the packet.
                if (pktType == 2 && pktSize >= 24)
                {
                    // BitConverter reads in the machine's byte order, as do the angle reads below.
                    ushort entityId = BitConverter.ToUInt16(data, pos + 2);
                    if (entityId == ownshipId)
                    {
                        // [12..15] Roll, [16..19] Pitch, [20..23] Yaw (float32).
                        roll = BitConverter.ToSingle(data, pos + 12);
                        pitch = BitConverter.ToSingle(data, pos + 16);
                        yaw = BitConverter.ToSingle(data, pos + 20);
                        // The first entity-state packet with a matching ID wins; any later packets
                        // in the buffer are ignored.
                        return true;
                    }
                }
                // Advances by the declared size; packets of 24 and then 40 bytes are visited at
                // offsets 16, 40 and 80.
                pos += pktSize;
            }
            return false;
        }

        /// <exclude>
        /// DATA RECEIVED (from queue)
        /// </exclude>
        private void OnDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Check if we're at app closing
            if (formClosingEvent.IsSet)
            {
                // Once the closing flag is set, each arriving sample triggers shutdown instead of
                // being processed.
                CleanupAndClose();
                return;
            }

            if (currentInputProfile == null || currentDataLog == null)
            {
                // Without a profile or a log the sample is dropped, but all gates are reopened so
                // that no reader stays blocked.
                udpPortReadyEvent.Set();
                serialPortReadyEvent.Set();
                sdkReadyEvent.Set();
                return;
            }

            try
            {
                // Missing body or head data becomes a zero triplet, and a missing time becomes 0.
                ThreeAxis outs = e.Body ?? new ThreeAxis(0);
                ThreeAxis headOuts = e.Head ?? new ThreeAxis(0);
                double time = e.Time ?? 0.0;

                // Process string data if needed
                if (currentInputProfile.dataPlane.dataFormat == Input.DataFormat.String && e.Body == null)
                {
                    // On a parse failure nothing is shown or logged; the finally block still
                    // reopens the gates.
                    if (!ProcessStringData(e, out outs))
                    {
                        return;
                    }
                    // Writing the parsed value back makes e.Body non-null, which changes the
                    // branch CheckForPauseInOnDataReceived takes.
                    e.Body = outs;
                }

                // Check for pause condition
                CheckForPauseInOnDataReceived(e, outs);

                // Apply input transformations
                if (!ApplyInputTransformations(ref outs, ref time, e))
                {
                    // A false result means zero elapsed time with conversion active, or an
                    // exception. The sample is still shown and logged, but the totals are not
                    // updated.
                    UpdateMonitorDisplay(e, time, outs, headOuts);
                    LogDataIfNeeded(e);
                    return;
                }

                // Process HMD data
                if (e.Head != null)
                {
                    // Head settings are applied only when the event carries head data; otherwise
                    // headOuts stays zero.
                    ProcessHeadData(ref headOuts);
                }

                // Update totals
                if (inputsState.IsRunning())
                {
                    // Body totals are updated only while inputsState is running. Head totals,
                    // below, are updated whenever head data is present.
                    angAccelInput.UpdateTotals(outs);
                }
                if (e.Head != null)
                {
                    headPosInput.UpdateTotals(headOuts);
                }
                // Records one input for latency tracking under this event's source string.
                LatencyInstrumentation.RecordInput(e.Source);

                // Update display
                UpdateMonitorDisplay(e, time, outs, headOuts);
                LogDataIfNeeded(e);
            }
            catch (Exception)
            {
            }
            finally
            {
                // All three gates are reopened whichever source produced the event, so any handled
                // sample releases the serial, UDP and SDK readers.
                serialPortReadyEvent.Set();
                udpPortReadyEvent.Set();
                sdkReadyEvent.Set();
            }
        }

        /// <exclude>
        /// INPUT PROCESSING HELPERS
        /// </exclude>
        private bool ProcessStringData(DataReceivedEventArgs e, out ThreeAxis outs)
        {
            // The zero defaults are what the caller sees if the native call throws.
            outs = new ThreeAxis(0);
            double time = 0;

            try
            {
                // The native parser splits the text with the profile's line and value delimiters
                // and time fields, then writes yaw, pitch, roll and time straight into the out
                // parameters; a non-zero return is an error code.
                int result = _CppDLL.StripInData(e.Data,
                    (int)currentInputProfile.dataPlane.lineDelim, (int)currentInputProfile.dataPlane.valDelim,
                    currentInputProfile.dataPlane.timeInclHours, currentInputProfile.dataPlane.timeInclMinutes,
                    currentInputProfile.dataPlane.timeInclSeconds, currentInputProfile.dataPlane.timeInclMilliseconds,
                    out outs.yaw, out outs.pitch, out outs.roll, out time);

                if (result != 0)
                {
                    // The error code is shown to the user, and false stops OnDataReceived for this
                    // sample.
                    ShowError(result);
                    return false;
                }

                // A parsed time of exactly 0 is treated as absent and leaves e.Time unchanged, so
                // the Running time type falls back to wall-clock timing.
                if (time != 0)
                {
                    e.Time = time;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void CheckForPauseInOnDataReceived(DataReceivedEventArgs e, ThreeAxis outs)
        {
            // When checking is disabled, the last-value history is not updated either.
            if (!currentInputProfile.dataCheck.enable)
                return;

            // When both body and velocity are present, the raw e.Body is compared; otherwise the
            // axis values passed in are used.
            ThreeAxis? currentValue = (e.Body != null && e.BodyVelocity != null) ? e.Body :
                (e.Body != null && e.BodyVelocity == null) ?
                    (currentInputProfile.dataPlane.kinematicState == Input.KinematicState.Velocity ? (ThreeAxis?)outs : (ThreeAxis?)outs) :
                (ThreeAxis?)outs;

            if (currentValue == null)
                return;

            // The previous value comes from the same history the current value will be stored
            // into: position when both are present, otherwise velocity or position according to
            // the kinematic state.
            ThreeAxis? prevValue = (e.Body != null && e.BodyVelocity != null) ? lastBodyPosition :
                (e.Body != null && e.BodyVelocity == null) ?
                    (currentInputProfile.dataPlane.kinematicState == Input.KinematicState.Velocity ? (ThreeAxis?)lastBodyVelocity : (ThreeAxis?)lastBodyPosition) :
                (currentInputProfile.dataPlane.kinematicState == Input.KinematicState.Velocity ? (ThreeAxis?)lastBodyVelocity : (ThreeAxis?)lastBodyPosition);

            // The tolerance follows the same case split: position epsilon for position samples,
            // velocity epsilon for velocity samples.
            float epsilon = (e.Body != null && e.BodyVelocity != null) ? EPSILON_POSITION :
                (e.Body != null && e.BodyVelocity == null) ?
                    (currentInputProfile.dataPlane.kinematicState == Input.KinematicState.Velocity ? EPSILON_VELOCITY : EPSILON_POSITION) :
                EPSILON_VELOCITY;

            if (prevValue != null)
            {
                // A sample counts as identical only if all three axes differ by strictly less than
                // epsilon; with epsilon 0.01, a yaw of 1.000 against 1.005 matches, but 1.000
                // against 1.02 does not.
                bool isIdentical = Math.Abs(currentValue.Value.yaw - prevValue.Value.yaw) < epsilon &&
                    Math.Abs(currentValue.Value.pitch - prevValue.Value.pitch) < epsilon &&
                    Math.Abs(currentValue.Value.roll - prevValue.Value.roll) < epsilon;

                if (isIdentical)
                {
                    identicalDataCount++;
                    // Pausing fires on exactly the threshold-th consecutive identical sample. The
                    // count keeps rising after that, and the isPaused guard stops a repeat.
                    if (identicalDataCount == currentInputProfile.dataCheck.threshold && !isPaused)
                    {
                        isPaused = true;
                        // The average and the trackbars are zeroed so that output does not hold
                        // the last motion while the input is stalled.
                        angAccelInput.average = new ThreeAxis(0);
                        UpdateCurrentInputStatus(true);
                        RequestAngAccelTrackbarsUpdate(new ThreeAxis(0));
                    }
                }
                else
                {
                    // Any differing sample ends a pause and restarts the count from zero.
                    if (isPaused)
                    {
                        isPaused = false;
                        UpdateCurrentInputStatus(false);
                    }
                    identicalDataCount = 0;
                }
            }

            // The current value is stored in the history that matches its case, so the next call
            // compares like with like.
            if (e.Body != null && e.BodyVelocity != null)
            {
                lastBodyPosition = e.Body;
            }
            else if (currentInputProfile.dataPlane.kinematicState == Input.KinematicState.Velocity)
            {
                lastBodyVelocity = currentValue;
            }
            else
            {
                lastBodyPosition = currentValue;
            }
        }

        private void UpdateCurrentInputStatus(bool isPaused)
        {
            string status, statusTxt;
            StatusColor statusColor;

            // The tabs are checked in order: SDK, COM, UDP, then text file. Only the first open
            // one is updated, and if none is open nothing changes. The isPaused parameter hides
            // the field of the same name.
            if (isSDKTabOpen)
            {
                string sdk = currentSDKType == Input.SDKType.Prepar3D ? "Prepar3D" :
                            currentSDKType == Input.SDKType.MSFS ? "MSFS" : "SDK";
                statusTxt = isPaused ? $"Status: {sdk} Paused" : $"Status: {sdk} Receiving Data";
                statusColor = isPaused ? StatusColor.Orange : StatusColor.Green;

                RequestStatusUpdate(rdbtnInputSDKStatus, statusTxt, false, statusColor);
            }
            else if (isComTabOpen)
            {
                // For COM and UDP the byte-count label gets a blue "Paused" prefix, which is
                // cleared back to black when data resumes.
                status = isPaused ? "Paused" : "";
                Color color = isPaused ? colorBlue : colorBlack;

                RequestPortUpdate(PortType.ComPort, PortAction.UpdateDataBytes, dataBytesIn: serialDataBytesIn, labelPrefix: status, labelColor: color);
            }
            else if (isUdpTabOpen)
            {
                status = isPaused ? "Paused" : "";
                Color color = isPaused ? colorBlue : colorBlack;

                RequestPortUpdate(PortType.UdpPort, PortAction.UpdateDataBytes, dataBytesIn: udpDataBytesIn, labelPrefix: status, labelColor: color);
            }
            else if (isTxtfileTabOpen)
            {
                // The text-file label switches between "Paused" and "Timing Interval".
                string timingStatus = isPaused ? "Paused" : "Timing Interval";
                Color color = isPaused ? colorBlue : colorBlack;

                RequestLabelUpdate(lblTxtfilePeriod, timingStatus, true, color);
            }
        }

        private bool ApplyInputTransformations(ref ThreeAxis outs, ref double elapsedTime, DataReceivedEventArgs e)
        {
            ThreeAxis currentValuesMin, currentValuesMax, kinematicOuts = new ThreeAxis();
            try
            {
                // The elapsed time goes back to the caller through ref, so the monitor shows it
                // even when this method returns false.
                elapsedTime = CalculateElapsedTime(e);

                // With kinematic conversion active, a zero interval would make the conversion
                // meaningless, so the sample is rejected before anything is changed.
                if (elapsedTime == 0 && kinematicConversionType != 0)
                {
                    return false; // No significant time has passed
                }

                currentValuesMin = currentInputProfile.dataPlane.valuesMin;
                currentValuesMax = currentInputProfile.dataPlane.valuesMax;

                // Modify axis orientation according to settings
                outs.yaw *= currentInputProfile.dataPlane.axisOrientYawRightPos ? 1f : -1f;
                // A cleared orientation flag flips the sign, so a pitch of 5 with PitchUpPos false
                // becomes -5.
                outs.pitch *= currentInputProfile.dataPlane.axisOrientPitchUpPos ? 1f : -1f;
                outs.roll *= currentInputProfile.dataPlane.axisOrientRollRightPos ? 1f : -1f;

                // ThreeAxis is a value type, so this copy keeps the sign-corrected input from
                // before the velocity swap and the native conversion; it feeds the orientation
                // totals and previousValues.
                ThreeAxis tempAccel = outs;

                // If Body Velocity is not null AND Kinematic State is Velocity,
                // then outs = BodyVelocity.
                if (e.BodyVelocity != null && currentInputProfile.dataPlane.kinematicState == Input.KinematicState.Velocity)
                {
                    // Supplied velocities replace the sign-corrected values, so the orientation
                    // flags are not applied to them here.
                    outs.yaw = e.BodyVelocity.Value.yaw;
                    outs.pitch = e.BodyVelocity.Value.pitch;
                    outs.roll = e.BodyVelocity.Value.roll;
                }

                // Convert velocity into acceleration or position into velocity
                _CppDLL.ApplyInputSettingsString(out outs.yaw, out outs.pitch, out outs.roll,
                    (int)currentInputProfile.dataPlane.axisOrderYaw, (int)currentInputProfile.dataPlane.axisOrderPitch, (int)currentInputProfile.dataPlane.axisOrderRoll,
                    (int)currentInputProfile.dataPlane.unit, (float)elapsedTime,
                    kinematicConversionType, currentInputProfile.dataPlane.globalReference,
                    currentInputProfile.dataPlane.kinHalfVals.yaw, currentInputProfile.dataPlane.kinHalfVals.pitch, currentInputProfile.dataPlane.kinHalfVals.roll,
                    out kinematicOuts.yaw, out kinematicOuts.pitch, out kinematicOuts.roll,
                    currentValuesMin.yaw, currentValuesMax.yaw,
                    currentValuesMin.pitch, currentValuesMax.pitch,
                    currentValuesMin.roll, currentValuesMax.roll
                );

                // Orientation totals and previousValues are updated only when a conversion is
                // active or a velocity came with the sample.
                if (kinematicConversionType != 0 || e.BodyVelocity != null)
                {
                    planePos = true;
                    planeInputOrientationPos.UpdateTotals(tempAccel);
                    previousValues = tempAccel;
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception is reported as false, the same outcome as a zero interval.
                return false;
            }
        }

        private void ProcessHeadData(ref ThreeAxis headOuts)
        {
            try
            {
                // The native call applies the HMD axis order, sign flags, unit, limits and
                // half-values and writes the results into the out parameters; errors are ignored
                // so the caller carries on.
                _CppDLL.ApplySettingsHMD(out headOuts.yaw, out headOuts.pitch, out headOuts.roll,
                    (int)currentInputProfile.dataHMD.axisOrderYaw, (int)currentInputProfile.dataHMD.axisOrderPitch, (int)currentInputProfile.dataHMD.axisOrderRoll,
                    currentInputProfile.dataHMD.axisOrientYawRightPos, currentInputProfile.dataHMD.axisOrientPitchUpPos, currentInputProfile.dataHMD.axisOrientRollRightPos,
                    (int)currentInputProfile.dataHMD.unit,
                    currentInputProfile.dataHMD.valueLimitPos.yaw, currentInputProfile.dataHMD.valueLimitPos.pitch, currentInputProfile.dataHMD.valueLimitPos.roll,
                    currentInputProfile.dataHMD.valueHalf.yaw, currentInputProfile.dataHMD.valueHalf.pitch, currentInputProfile.dataHMD.valueHalf.roll);
            }
            catch (Exception)
            {
            }
        }

        private float CalculateElapsedTime(DataReceivedEventArgs e)
        {
            // With no conversion, 0 is returned, which ApplyInputTransformations accepts because
            // its zero check also requires a conversion.
            if (kinematicConversionType == 0)
            {
                return 0;
            }

            try
            {
                // Running means the source sends a running clock. Other time types treat e.Time as
                // the interval itself.
                if (currentInputProfile.dataPlane.timeType == Input.TimeType.Running)
                {
                    if (e.Time == null || e.Time < 0.0001)
                    {
                        // A missing or near-zero time falls back to the gap between arrival
                        // timestamps; the average is floored at 0.001 so that it never reads as
                        // zero.
                        float milliseconds = CalculateElapsedMillisDateTime(e.Timestamp ?? DateTime.Now);
                        elapsedTimeAverage.AddValue(milliseconds);
                        return Math.Max(elapsedTimeAverage.Average, 0.001f);
                    }
                    else
                    {
                        float elapsedTimeMilliseconds = CalculateElapsedMillisDouble(e.Time ?? 1.0);
                        if (elapsedTimeMilliseconds == 0)
                        {
                            // A zero interval is returned without being averaged, which makes
                            // ApplyInputTransformations reject the sample.
                            return 0;
                        }

                        // Convert to seconds if needed
                        if (!currentInputProfile.dataPlane.timeInclSeconds && currentInputProfile.dataPlane.timeInclMilliseconds)
                        {
                            // Milliseconds-only input is divided by 1000, for example 16.7 becomes
                            // 0.0167.
                            elapsedTimeMilliseconds /= 1000f;
                        }

                        elapsedTimeAverage.AddValue(elapsedTimeMilliseconds);
                        // Intervals are smoothed through elapsedTimeAverage before use.
                        return elapsedTimeAverage.Average;
                    }
                }
                else
                {
                    // With a non-running time type, the sample's time is used directly, and a
                    // missing time defaults to 1.0.
                    return (float)(e.Time ?? 1.0);
                }
            }
            catch (Exception)
            {
                // On an error the interval defaults to 1.
                return 1f;
            }
        }

        private void UpdateMonitorDisplay(DataReceivedEventArgs e, double elapsedTime, ThreeAxis outs, ThreeAxis headOuts)
        {
            // Nothing is formatted unless the input receive monitor is ready.
            if (!IsMonitorReady(GUIMode.Input, MonitorDirection.Receive))
                return;

            try
            {
                string outputString = BuildMonitorString(e, elapsedTime, outs, headOuts);
                RequestMonitorUpdate(e.GetFormattedTimestamp(),
                    e.Source, outputString, GUIMode.Input, MonitorDirection.Receive);
            }
            catch (Exception)
            {
            }
        }

        private string BuildMonitorString(DataReceivedEventArgs e, double elapsedTime,
            ThreeAxis outs, ThreeAxis headOuts)
        {
            if (settingsGUI.ShowFullData)
            {
                // Full-data mode shows the event's full data and skips the per-field format below.
                return e.GetFullData();
            }

            List<string> parts = new List<string>();

            // The output looks like "elapsed time: 0.017 | yaw:1.50, pitch:-2.00, roll:0.00", and
            // the elapsed part appears only while a conversion is active.
            if (kinematicConversionType != 0)
            {
                parts.Add($"elapsed time: {elapsedTime:F3}");
            }

            parts.Add($"yaw:{outs.yaw:F2}, pitch:{outs.pitch:F2}, roll:{outs.roll:F2}");

            if (isHMDEnabled)
            {
                parts.Add($"HMD yaw:{headOuts.yaw:F2}, pitch:{headOuts.pitch:F2}, roll:{headOuts.roll:F2}");
            }

            if (currentInputProfile.dataPlane.frameAddition != Input.FrameAddition.None)
            {
                // A null frame prints nothing after "frame:".
                parts.Add($"frame:{e.Frame:F2}");
            }

            return string.Join(" | ", parts);
        }

        private void LogDataIfNeeded(DataReceivedEventArgs e)
        {
            if (!currentDataLog.logData)
            {
                return;
            }

            try
            {
                // Source and raw data are appended to running strings with ", " separators; they
                // are only accumulated here and written out elsewhere.
                if (currentDataLog.includeInputSource)
                {
                    currentDataLog.currentInput += e.Source + ", ";
                }

                if (currentDataLog.includeRawData)
                {
                    currentDataLog.currentRawData += e.Data + ", ";
                }
            }
            catch (Exception)
            {
            }
        }

        private void CleanupAndClose()
        {
            try
            {
                // Close all connections
                CloseInputComPort();
                CloseUdpPort();
                if (msfsMonitor != null && msfsMonitor.IsRunning)
                {
                    StopSDKMonitor(Input.SDKType.MSFS);
                }
                if (p3dMonitor != null && p3dMonitor.IsRunning)
                {
                    StopSDKMonitor(Input.SDKType.Prepar3D);
                }
                StopOpenXR();

                // Stop timer if running
                if (txtfile_timer.IsStarted())
                {
                    txtfile_timer.Stop();
                }

                // Close form on UI thread
                Invoke(() =>
                {
                    // Invoke runs Close on the UI thread and blocks until it returns, because this
                    // method is reached from the data handler.
                    Close();
                });
            }
            catch (Exception)
            {
            }
        }

        /// <exclude>
        /// TXTFILE TIMER & GUI Updates
        /// </exclude>
        private void TxtfileTimerTick()
        {
            // When pArrayMemoryFree is true there is no loaded array to play, so only the memory
            // check runs.
            if (!pArrayMemoryFree)
            {
                // Continue processing more items if available
                if (txtfileRowCount < txtfileRowTotal)
                {
                    // Get current data played from memory array
                    ThreeAxis outs = AccessMemArray();
                    // Values are printed with default float formatting, unlike the two-decimal
                    // monitor format.
                    string outString = $"yaw:{outs.yaw}, pitch:{outs.pitch}, roll:{outs.roll}";
                    string source = "TextFile";
                    DateTime timeNow = DateTime.Now;

                    // Raise event as if it came from a network source
                    DataReceived?.Invoke(this, new DataReceivedEventArgs(
                        outs, null, null, txtfileRowCount,
                        source, outString, timeNow));

                    // AdjustTimer is called after each row that is sent.
                    AdjustTimer();
                }
                else
                {
                    // End of TxtFile
                    TxtfileTimerEnd();
                }
            }
            else
            {
                // Handle memory issues
                MemAllocCheck();
            }
        }

        private void TxtfileGUIUpdates(InputState state)
        {
            // Each state sets the progress display and the button captions. Ready and Ended also
            // tell the settings form whether a file is loaded.
            switch (state.CurrentState)
            {
                case InputState.State.Ready:
                    ShowTxtfileProgress(progress: 100);
                    RequestButtonStateUpdate(btnTxtFileLoad, text: "Release");
                    RequestButtonStateUpdate(btnStimulationRunInputs, text: "Run TxtFile");

                    if (settingsGUI.IsOpen)
                    {
                        _guiSettingsForm.TxtfileLoad(true);
                    }
                    break;

                case InputState.State.Running:
                    ShowTxtfileProgress();
                    RequestButtonStateUpdate(btnTxtFileLoad, text: "Restart");
                    RequestButtonStateUpdate(btnStimulationRunInputs, text: "Pause TxtFile");
                    break;

                case InputState.State.Paused:
                    ShowTxtfileProgress();
                    RequestButtonStateUpdate(btnTxtFileLoad, text: "Restart");
                    RequestButtonStateUpdate(btnStimulationRunInputs, text: "Resume TxtFile");
                    break;

                case InputState.State.Ended:
                    ShowTxtfileProgress(progress: 0);
                    RequestButtonStateUpdate(btnTxtFileLoad, text: "Load");
                    RequestButtonStateUpdate(btnStimulationRunInputs, text: "Resume Inputs");

                    if (settingsGUI.IsOpen)
                    {
                        _guiSettingsForm.TxtfileLoad(false);
                    }
                    break;
            }
        }

        private void ShowTxtfileProgress(int? progress = null)
        {
            // Calculate time display
            int milliseconds = 0;
            // The guard prevents division by zero. With 200 rows and 50 played, progress is
            // 150*100/200 = 75 and the scrollbar shows 25; with a 20 ms interval the time reads
            // 1000 ms.
            if (txtfileRowTotal > 0)
            {
                progress ??= (txtfileRowTotal - txtfileRowCount) * 100 / txtfileRowTotal;
                milliseconds = (int)(txtfileRowCount * currentInputProfile.txt.intervalPeriod);
            }

            // Update UI controls
            RequestScrollBarUpdate(scrlbrTxtfile, 100 - (progress ?? 0));
            RequestProgressBarUpdate(pgrsbarFileRun, progress ?? 0);
            RequestLabelUpdate(lblTxtfileTime, FormatMilliseconds(milliseconds));

            // Update settings form if open
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.UpdateTxtfileStatus(100 - progress ?? 0);
            }
        }

        private void TxtfileTimerEnd()
        {
            // Scrollbar to 0 for angAccel
            RequestAngAccelTrackbarsUpdate(new ThreeAxis(0));

            // Without auto-restart, the end of the file switches back to live inputs.
            if (!currentInputProfile.txt.autoRestart)
            {
                CallStimulationAction(StimulationAction.RunInputs, true);
            }

            // Stop motion base
            if (serialPortHardware.IsOpen)
            {
                // The stop command is sent as text over a new-style connection, and otherwise as a
                // raw byte sequence.
                if (newConnection)
                {
                    SendHardwareMessage("<stop>", serialPortHardware.PortName);
                }
                else
                {
                    byte[] stopCommand = new byte[] { 160, 0, 0, 0, 0 };
                    serialPortHardware.Write(stopCommand, 0, stopCommand.Length);
                }
            }

            // Every end of file finishes with a reset command.
            RunTxtfileCommand(TxtfileCommands.Reset);
        }

        private void ckboxLogDataToFile_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox drives the log flag that LogDataIfNeeded reads, and the settings form
            // mirrors it.
            currentDataLog.logData = ckboxLogDataToFile.Checked;
            CheckShowDataLog();

            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.CheckDataLog(currentDataLog.logData);
            }
        }

        private void pcboxDatalogNew_Click(object sender, EventArgs e)
        {
            // Starts a new log file when the icon is clicked.
            NewDataLogFile();
        }
    }
}
