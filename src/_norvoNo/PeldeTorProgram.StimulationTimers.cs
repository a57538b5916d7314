/*
 * Runs the periodic stimulation loop and reads typed numbers out of incoming byte buffers.
 * InitializeTimers wires up the stimulation, text-file and controller timers, plus the UI and
 * graphics timers. On each stimulation tick, RunStimulation averages the pending acceleration and
 * head-position input, with noise, manual trackbar fallbacks and per-axis smoothing. It then
 * passes the result through the native library and MultiStim to get electrode outputs, sends a
 * command to hardware when the state allows, and queues UI, monitor and log updates. AdjustTimer
 * steers the text-file timer toward the profile's period. The parsing helpers read values at
 * configured byte positions and return 0 or null instead of throwing.
 */
namespace _norvoNo;
using System.Diagnostics;
using System.Runtime.InteropServices;
using static Defaults;

public partial class PeldeTorProgram : Form
{
    #region timers
    void InitializeTimers()
    {
        // Starting periods come from the default hardware mode's mcSpeed, converted by
        // FreqToPeriod, and from the default text-file interval.
        stim_timer.Initialize(new(Stim_Timer_Tick), 0, (int)_publicFunctions.FreqToPeriod(defaultHardwareMode.mcSpeed));
        txtfile_timer.Initialize(new(Txtfile_Timer_Tick), 0, (int)defaultInput.txt.intervalPeriod);

        controller_timer.Initialize(new(Controller_Timer_Tick), 0, 100);

        InitializeUIQueues();
        // The UI timer ticks every 16 ms and is started here. The graphics timer is only given its
        // 100 ms interval and handler here; it is not started.
        uiTimer.Interval = 16;
        uiTimer.Tick += UI_Timer_Tick;
        uiTimer.Start();

        graphicsTimer.Interval = 100;
        graphicsTimer.Tick += Graphics_Timer_Tick;

        // highResolution is only ever set to true here, never back to false.
        if (Stopwatch.IsHighResolution)
        {
            highResolution = true;
        }
    }

    void Stim_Timer_Tick(Object state)
    {
        RunStimulation();
    }

    void RunStimulation()
    {
        bool updateAngAccelValues = false;
        bool updateHeadPosValues = false;
        // Marks the input processing and hardware send as a critical region. The region ends
        // before the totals, shutdown check and UI requests below.
        System.Threading.Thread.BeginCriticalRegion();

        if (noiseGeneratorActive && currentInputProfile.dataPlane.incl.noise && currentNoisePreset != null)
        {
            // Noise is scaled by the real time since the previous noise sample. The restart makes
            // each call measure exactly one tick, and all-zero noise is not added to the totals.
            double elapsedSeconds = noiseStopwatch.Elapsed.TotalSeconds;
            noiseStopwatch.Restart();
            ThreeAxis noise = noiseGenerator.Generate(elapsedSeconds);
            if (noise.yaw != 0 || noise.pitch != 0 || noise.roll != 0)
            {
                angAccelInput.UpdateTotals(noise);
            }
        }

        // A nonzero counter means samples arrived since the last average. Receiving real input
        // also clears any pending manual trackbar change.
        if (angAccelInput.counter != 0)
        {
            angAccelInput.GetAverage();
            updateAngAccelValues = true;

            // release manual change lock when valid input is received
            manualAngAccelChange = false;
        }
        else if (manualAngAccelChange)
        {
            // sometimes there seems to be a delay between counter being 0 and the UI knowing that a manual change has been made.
            updateAngAccelValues = false;
            // With no new samples and a manual change pending, the last trackbar values become the
            // average. No trackbar update is requested, so the user's setting is not overwritten.
            angAccelInput.average = lastTrackbarStateMovement; // to avoid racecondition on trackbars
        }

        // The 3D plane accumulates the average before per-axis smoothing is applied.
        if(currentSettings.graphics.plane3D)
                planeInputOrientationVel.UpdateTotals(angAccelInput.average);

        // Smoothing for an axis applies only when its chnlSmooth value is nonzero. The smoothed
        // value replaces the average, so later trackbar updates and logs see it too.
        if (chnlSmooth.yaw != 0)
        {
            chnlSmoothYaw.AddValue(angAccelInput.average.yaw);
            angAccelInput.average.yaw = chnlSmoothYaw.Average;
        }
        if (chnlSmooth.pitch != 0)
        {
            chnlSmoothPitch.AddValue(angAccelInput.average.pitch);
            angAccelInput.average.pitch = chnlSmoothPitch.Average;
        }
        if (chnlSmooth.roll != 0)
        {
            chnlSmoothRoll.AddValue(angAccelInput.average.roll);
            angAccelInput.average.roll = chnlSmoothRoll.Average;
        }

        if (stimState == StimState.ShuttingDown)
        {
            // Shutting down forces zero input after smoothing, so the smoothers cannot delay the
            // electrodes reaching zero.
            angAccelInput.average = new(0);
        }

        if (headPosInput.counter != 0)
        {
            headPosInput.GetAverage();
            manualHeadPosChange = false;
            updateHeadPosValues = true;
        }
        else if (manualHeadPosChange)
        {
            updateHeadPosValues = false;
            headPosInput.average = lastTrackbarStateHead;
        }

        // When requested, initialVelocities is captured from the smoothed, state-adjusted average.
        if (updateInitialVelocities)
            initialVelocities = angAccelInput.average;

        ThreeAxis angAccel = angAccelInput.average;
        if (disorientationEnabled)
        {
            angAccel.MultiplyBy(-1);
        }

        // The native RMatrix call writes all three axes of angAccel through out parameters. It
        // uses the averaged head angles, the HMD rotation order and the per-axis half values.
        _CppDLL.RMatrix(out angAccel.yaw, out angAccel.pitch, out angAccel.roll, headPosInput.average.yaw, headPosInput.average.pitch, headPosInput.average.roll, (int)currentInputProfile.dataHMD.rotationOrder, currentInputProfile.dataHMD.valueHalf.yaw, currentInputProfile.dataHMD.valueHalf.pitch, currentInputProfile.dataHMD.valueHalf.roll);

        // Values below half the single-channel cutoff are passed to CheckThresholdMin before
        // channel sensitivity is applied.
        angAccel.CheckThresholdMin(singleChnlCutoff / 2);
        angAccel = ApplyChannelSensitivity(angAccel);

        // if in multiStim mode, add customized unique phase to result
        ThreeAxis vals = new();
        float residualVal;
        string command = "";
        // Two phases use channel 1 (yaw only) and channel 4 (pitch and roll). Three phases use
        // channels 1, 2 and 3, one axis each. Any other count uses channel 0 with all axes. vals
        // sums each axis's electrode values across the groups, and the group strings are joined
        // with spaces.
        if (currentHardwareMode.numOfPhases == 2)
        {
            command += MultiStim(1, angAccel, ref electrodesPrimary);
            command += " ";
            command += MultiStim(4, angAccel, ref electrodesSecondary);
            vals.yaw = electrodesPrimary.yaw.val + electrodesSecondary.yaw.val;
            vals.pitch = electrodesPrimary.pitchLeft.val + electrodesPrimary.pitchRight.val + electrodesSecondary.pitchLeft.val + electrodesSecondary.pitchRight.val;
            vals.roll = electrodesPrimary.rollLeft.val + electrodesPrimary.rollRight.val + electrodesSecondary.rollLeft.val + electrodesSecondary.rollRight.val;
            residualVal = electrodesPrimary.residual.val + electrodesSecondary.residual.val;
        }
        else if (currentHardwareMode.numOfPhases == 3)
        {
            command += MultiStim(1, angAccel, ref electrodesPrimary);
            command += " ";
            command += MultiStim(2, angAccel, ref electrodesSecondary);
            command += " ";
            command += MultiStim(3, angAccel, ref electrodesTertiary);
            vals.yaw = electrodesPrimary.yaw.val + electrodesSecondary.yaw.val + electrodesTertiary.yaw.val;
            vals.pitch = electrodesPrimary.pitchLeft.val + electrodesPrimary.pitchRight.val + electrodesSecondary.pitchLeft.val + electrodesSecondary.pitchRight.val + electrodesTertiary.pitchLeft.val + electrodesTertiary.pitchRight.val;
            vals.roll = electrodesPrimary.rollLeft.val + electrodesPrimary.rollRight.val + electrodesSecondary.rollLeft.val + electrodesSecondary.rollRight.val + electrodesTertiary.rollLeft.val + electrodesTertiary.rollRight.val;
            residualVal = electrodesPrimary.residual.val + electrodesSecondary.residual.val + electrodesTertiary.residual.val;
        }
        else
        {
            command += MultiStim(0, angAccel, ref electrodesPrimary);
            vals.yaw = electrodesPrimary.yaw.val;
            vals.pitch = electrodesPrimary.pitchLeft.val + electrodesPrimary.pitchRight.val;
            vals.roll = electrodesPrimary.rollLeft.val + electrodesPrimary.rollRight.val;
            residualVal = electrodesPrimary.residual.val;

            // keep 6 phase hardware extraneous electrode values at 0
            if (multistimEnabled)
            {
                // When multistim is enabled, the single-group command is padded with five zero
                // fields.
                command += " 0 0 0 0 0 ";
            }

            // The stim command is copied into the data log in this branch only.
            if (currentDataLog.logData && currentDataLog.includeStimCommands)
            {
                currentDataLog.stimCommand = command;
            }
        }

        // Commands are sent only while stimulating or shutting down, or in connected hardware test
        // mode.
        if (stimState == StimState.On || stimState == StimState.ShuttingDown || hardwareTestMode == HardwareTestMode.ActiveConnected)
        {
            // For a new connection the command is wrapped as "<stim N ...>" with N the phase
            // count; for two phases this gives "<stim 2 A m m m m F m m m m>". Otherwise
            // SendDataToHardware is used.
            if (newConnection)
                SendHardwareMessage($"<stim {currentHardwareMode.numOfPhases} {command}>", serialPortHardware.PortName);
            else
                SendDataToHardware();
            LatencyInstrumentation.RecordOutput();
        }
        System.Threading.Thread.EndCriticalRegion();

        // Perceived and residual totals are updated on every tick, whether or not anything was
        // sent.
        perceivedVals.UpdateTotals(vals);
        residualCurrentVals.UpdateTotal(residualVal);

        if (stimState == StimState.ShuttingDown)
        {
            // Only the primary group's four electrodes are checked. Once all are zero during
            // shutdown, and the form is not closing, Stop is requested.
            electrodesAtZero = (electrodesPrimary.e1.val == 0 && electrodesPrimary.e2.val == 0 && electrodesPrimary.e3.val == 0 && electrodesPrimary.e4.val == 0);
            if (electrodesAtZero && !formClosingEvent.IsSet)
            {
                CallStimulationAction(StimulationAction.Stop);
            }
        }

        // Trackbar updates are requested only when fresh device input was averaged this tick.
        if (updateAngAccelValues)
        {
            RequestAngAccelTrackbarsUpdate(angAccelInput.average);
        }
        if (updateHeadPosValues)
        {
            RequestHeadPosTrackbarsUpdate(headPosInput.average);
        }

        // The input source is reported only while a manual change is pending, and only when the
        // settings GUI is open or the log records input sources.
        if (manualAngAccelChange)
        {
            if (settingsGUI.IsOpen || (currentDataLog.logData && currentDataLog.includeInputSource))
            {
                string currentInputString = $"yaw:{_publicFunctions.FormatForNegatives(angAccelInput.average.yaw)},pitch:{_publicFunctions.FormatForNegatives(angAccelInput.average.pitch)},roll:{_publicFunctions.FormatForNegatives(angAccelInput.average.roll)}";
                string source = "";
                // While the controller timer runs, the source is the display name of a game
                // controller in use, falling back to its name. If both controllers have use set to
                // 1, gc2 wins; otherwise the source is "Manual Trackbars".
                if (controller_timer.IsStarted())
                {
                    if (gc1.use == 1)
                        source = gc1.rawGameController?.DisplayName ?? gc1.name;
                    if (gc2.use == 1)
                        source = gc2.rawGameController?.DisplayName ?? gc2.name;
                }
                else
                {
                    source = "Manual Trackbars";
                }

                if (IsMonitorReady(GUIMode.Input, MonitorDirection.Receive))
                {
                    RequestMonitorUpdate(source, currentInputString, GUIMode.Input, MonitorDirection.Receive);
                }

                if (currentDataLog.logData)
                {
                    if (currentDataLog.includeInputSource)
                    {
                        currentDataLog.currentInput = source;
                    }
                    if (currentDataLog.includeRawData)
                    {
                        currentDataLog.currentRawData = $"{angAccelInput.average.yaw},{angAccelInput.average.pitch},{angAccelInput.average.roll}";
                    }
                }
            }
        }
        // The log file is written on every tick.
        WriteToLogFile();
    }

    /// <summary>
    /// Builds one electrode group's command. The axes the channel does not drive are zeroed, and
    /// the hardware-mode include flags are copied in. StimCalculation then fills the axis and
    /// electrode values, and each electrode value is converted to a byte over the range
    /// electrodeMin to twice electrodeMax. The result is the include nibble in hex plus four
    /// magnitudes, for example "A 12 0 34 0" when only e1 and e3 are included.
    /// </summary>
    string MultiStim(int channel, ThreeAxis vals, ref ElectrodeGroup electrode)
    {
        float electrodeMin = currentSettings.stim.minCurrent;
        float electrodeMax = currentSettings.stim.maxCurrent;
        switch (channel)
        {
            case 1:
                vals.pitch = vals.roll = 0;
                break;

            case 2:
                vals.yaw = vals.roll = 0;
                electrodeMin = currentSettings.stim.minCurrent;
                electrodeMax = currentSettings.stim.maxCurrent;
                break;

            case 3:
                vals.yaw = vals.pitch = 0;
                electrodeMin = currentSettings.stim.minCurrent;
                electrodeMax = currentSettings.stim.maxCurrent;
                break;

            case 4:
                vals.yaw = 0;
                // For channel 4, the current limits come from the native GetSmallest and
                // GetLargest over the stim settings.
                electrodeMin = _CppDLL.GetSmallest(currentSettings.stim.minCurrent, currentSettings.stim.minCurrent, currentSettings.stim.minCurrent, true);
                electrodeMax = _CppDLL.GetLargest(currentSettings.stim.maxCurrent, currentSettings.stim.maxCurrent, 0, true);
                break;
        }

        // Include flags are reset from the hardware mode before each calculation, because
        // StimCalculation writes them back through out parameters.
        electrode.e1.incl = currentHardwareMode.e1_incl;
        electrode.e2.incl = currentHardwareMode.e2_incl;
        electrode.e3.incl = currentHardwareMode.e3_incl;
        electrode.e4.incl = currentHardwareMode.e4_incl;

        _CppDLL.StimCalculation
            (vals.yaw, vals.pitch, vals.roll,
            stimCurrents.yaw, stimCurrents.pitch, stimCurrents.roll,
            userImpedance.yaw, userImpedance.pitch, userImpedance.roll,
            residualImpedance, 0,
            chnlWeightYaw, chnlWeightPitch, chnlWeightRoll,
            chnlHopType, phantomYawType, singleChnlCutoff, residualCutoff, stimOnsetSens, stimOnsetHardware,
            electrode.yaw.incl, electrode.pitchLeft.incl, electrode.pitchRight.incl, electrode.rollLeft.incl, electrode.rollRight.incl, electrode.residual.incl,
            out electrode.yaw.val, out electrode.pitchLeft.val, out electrode.pitchRight.val, out electrode.rollLeft.val, out electrode.rollRight.val, out electrode.residual.val,
            out electrode.e1.incl, out electrode.e2.incl, out electrode.e3.incl, out electrode.e4.incl,
            out electrode.e1.val, out electrode.e2.val, out electrode.e3.val, out electrode.e4.val);

        magElecOne = _CppDLL.ConvertFloatToByte(electrode.e1.val, electrodeMin, electrodeMax * 2);
        magElecTwo = _CppDLL.ConvertFloatToByte(electrode.e2.val, electrodeMin, electrodeMax * 2);
        magElecThree = _CppDLL.ConvertFloatToByte(electrode.e3.val, electrodeMin, electrodeMax * 2);
        magElecFour = _CppDLL.ConvertFloatToByte(electrode.e4.val, electrodeMin, electrodeMax * 2);

        sbyte combinedInclBits = GetIncludeBits(electrode);
        return $"{combinedInclBits:X} {magElecOne} {magElecTwo} {magElecThree} {magElecFour}";
    }

    /// <summary>
    /// Packs the four include flags with e1 as the highest bit: e1 gives 0x8, e2 0x4, e3 0x2 and e4
    /// 0x1. With all four included the result is 0xF, which the caller prints as "F".
    /// </summary>
    sbyte GetIncludeBits(ElectrodeGroup electrode)
    {
        sbyte bits = 0x0;
        // Electrode One
        if (electrode.e1.incl == 1)
        {
            bits |= 0x8;
        }
        // Electrode Two
        if (electrode.e2.incl == 1)
        {
            bits |= 0x4;
        }
        // Electrode Three
        if (electrode.e3.incl == 1)
        {
            bits |= 0x2;
        }
        // Electrode Four
        if (electrode.e4.incl == 1)
        {
            bits |= 0x1;
        }
        return (sbyte)(bits & 0x0F);
    }

    void Txtfile_Timer_Tick(Object state)
    {
        TxtfileTimerTick();
    }

    /// <summary>
    /// Measures the milliseconds since the previous text-file tick and averages them with the
    /// history. The interval then moves half the gap toward the profile period: for a period of 20,
    /// an average of 24 and an interval of 20, the new interval is 20 + (-4 × 0.5) = 18.
    /// </summary>
    void AdjustTimer()
    {
        int milliesPassed = CalculateElapsedMillis(stopwatchTxtfile, ref previousTicksTxtfile);

        timeDifferentials.Add(milliesPassed);

        double averageTime = timeDifferentials.Average();

        double periodDifference = currentInputProfile.txt.intervalPeriod - averageTime;
        double newInterval = txtfile_timer.GetInterval() + (periodDifference * 0.5);

        // Below 5 ms the interval is left unchanged. Instead one row is skipped and counted, and a
        // 0 is added to the history, which lowers the next average.
        if (newInterval < 5)
        {
            txtfileRowCount++;
            timeDifferentials.Add(0);
            skippedLines++;
            return;
        }
        
        txtfile_timer.ChangeInterval((int)newInterval, (int)newInterval);
    }
    #endregion

    #region datareceived
    public event EventHandler<DataReceivedEventArgs>? DataReceived;

    /// <summary>
    /// Returns null when no body axis has a start of 0 or more, or when a conversion throws. Axes
    /// marked NotIncl read as 0.
    /// </summary>
    ThreeAxis? ParseBodyData(byte[] buffer)
    {
        if (!HasValidBodyConfiguration())
            return null;

        try
        {
            return new ThreeAxis(
                BitConverterNum(buffer, currentInputProfile.dataPlane.yawPos, currentInputProfile.dataPlane.littleEndian),
                BitConverterNum(buffer, currentInputProfile.dataPlane.pitchPos, currentInputProfile.dataPlane.littleEndian),
                BitConverterNum(buffer, currentInputProfile.dataPlane.rollPos, currentInputProfile.dataPlane.littleEndian)
            );
        }
        catch
        {
            return null;
        }
    }

    ThreeAxis? ParseHeadData(byte[] buffer)
    {
        if (!HasValidHMDConfiguration())
            return null;

        try
        {
            return new ThreeAxis(
                BitConverterNum(buffer, currentInputProfile.dataHMD.yawPos, currentInputProfile.dataHMD.littleEndian),
                BitConverterNum(buffer, currentInputProfile.dataHMD.pitchPos, currentInputProfile.dataHMD.littleEndian),
                BitConverterNum(buffer, currentInputProfile.dataHMD.rollPos, currentInputProfile.dataHMD.littleEndian)
            );
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// The body configuration counts as valid when dataPlane exists and at least one axis has a
    /// start of 0 or more.
    /// </summary>
    private bool HasValidBodyConfiguration()
    {
        return currentInputProfile?.dataPlane != null &&
               (currentInputProfile.dataPlane.yawPos.start >= 0 ||
                currentInputProfile.dataPlane.pitchPos.start >= 0 ||
                currentInputProfile.dataPlane.rollPos.start >= 0);
    }

    /// <summary>
    /// Same test as the body check, applied to the HMD byte positions.
    /// </summary>
    private bool HasValidHMDConfiguration()
    {
        return currentInputProfile?.dataHMD != null &&
               (currentInputProfile.dataHMD.yawPos.start >= 0 ||
                currentInputProfile.dataHMD.pitchPos.start >= 0 ||
                currentInputProfile.dataHMD.rollPos.start >= 0);
    }

    /// <summary>
    /// Reads the timecode at full double precision. It returns 0 when no position is configured or
    /// the read throws.
    /// </summary>
    double ParseTimeData(byte[] buffer)
    {
        if (currentInputProfile?.dataPlane?.timecodePos == null)
            return 0;

        try
        {
            return BitConverterNumDouble(buffer, currentInputProfile.dataPlane.timecodePos, currentInputProfile.dataPlane.littleEndian);
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// The frame number is read through the float path and then cast to int.
    /// </summary>
    int ParseFrameData(byte[] buffer)
    {
        if (currentInputProfile?.dataPlane?.framePos == null)
            return 0;

        try
        {
            return (int)BitConverterNum(buffer, currentInputProfile.dataPlane.framePos, currentInputProfile.dataPlane.littleEndian);
        }
        catch (Exception)
        {
            return 0;
        }
    }

    #region bitconversion
    /// <summary>
    /// Returns 0 for NotIncl, for unknown types, and when the value would start before or run past
    /// the end of the buffer. For big-endian data on a little-endian host, the bytes are copied and
    /// reversed, then read at index 0: for Int16 bytes 0x01 0x02 this gives [0x02, 0x01], which
    /// reads as 258.
    /// </summary>
    double ConvertBytes(byte[] buffer, Input.BytePos bytePose, bool isLittleEndian)
    {
        if(bytePose.type == Input.DataType.NotIncl)
        {
            return 0;
        }

        byte[] tempBuffer = buffer;
        int tempIndex = bytePose.start;
        int dataLength = GetByteLength(bytePose.type);

        if (bytePose.start < 0 || bytePose.start + dataLength > buffer.Length)
        {
            return 0;
        }

        if (!isLittleEndian && BitConverter.IsLittleEndian)
        {
            tempBuffer = new byte[dataLength];
            Array.Copy(buffer, bytePose.start, tempBuffer, 0, dataLength);
            Array.Reverse(tempBuffer);
            tempIndex = 0;
        }

        switch (bytePose.type)
        {
            case Input.DataType.NotIncl:
                return 0;

            case Input.DataType.Int16:
                return BitConverter.ToInt16(tempBuffer, tempIndex);

            case Input.DataType.UInt16:
                return BitConverter.ToUInt16(tempBuffer, tempIndex);

            case Input.DataType.Int32:
                return BitConverter.ToInt32(tempBuffer, tempIndex);

            case Input.DataType.UInt32:
                return BitConverter.ToUInt32(tempBuffer, tempIndex);

            case Input.DataType.Single:
                return BitConverter.ToSingle(tempBuffer, tempIndex);

            case Input.DataType.Int64:
                return BitConverter.ToInt64(tempBuffer, tempIndex);

            case Input.DataType.UInt64:
                return BitConverter.ToUInt64(tempBuffer, tempIndex);

            case Input.DataType.Double:
                return BitConverter.ToDouble(tempBuffer, tempIndex);

            default:
                return 0;
        }
    }

    /// <summary>
    /// Narrows the result to float, so large Int64, UInt64 and Double values lose precision.
    /// </summary>
    float BitConverterNum(byte[] buffer, Input.BytePos bytePose, bool isLittleEndian)
    {
        return (float)ConvertBytes(buffer, bytePose, isLittleEndian);
    }

    double BitConverterNumDouble(byte[] buffer, Input.BytePos bytePose, bool isLittleEndian)
    {
        return ConvertBytes(buffer, bytePose, isLittleEndian);
    }

    /// <summary>
    /// Casts the float to the target type before encoding, so integer types truncate: 3.7 as Int16
    /// is written as 3. NotIncl throws ArgumentException, and bytes are reversed when the target is
    /// big-endian on a little-endian host.
    /// </summary>
    byte[] FloatToBitArray(float value, Input.DataType type, bool isLittleEndian)
    {
        byte[] bytes = type switch
        {
            Input.DataType.Int16 => BitConverter.GetBytes((short)value),
            Input.DataType.UInt16 => BitConverter.GetBytes((ushort)value),
            Input.DataType.Int32 => BitConverter.GetBytes((int)value),
            Input.DataType.UInt32 => BitConverter.GetBytes((uint)value),
            Input.DataType.Single => BitConverter.GetBytes(value),
            Input.DataType.Int64 => BitConverter.GetBytes((long)value),
            Input.DataType.UInt64 => BitConverter.GetBytes((ulong)value),
            Input.DataType.Double => BitConverter.GetBytes((double)value),
            _ => throw new ArgumentException("Invalid type specified."),
        };

        if (!isLittleEndian && BitConverter.IsLittleEndian)
            Array.Reverse(bytes);

        return bytes;
    }

    /// <summary>
    /// NotIncl and unknown types give 0.
    /// </summary>
    int GetByteLength(Input.DataType type)
    {
        return type switch
        {
            Input.DataType.Int16 => 2,
            Input.DataType.UInt16 => 2,
            Input.DataType.Int32 => 4,
            Input.DataType.UInt32 => 4,
            Input.DataType.Single => 4,
            Input.DataType.Int64 => 8,
            Input.DataType.UInt64 => 8,
            Input.DataType.Double => 8,
            _ => 0,
        };
    }

    /// <summary>
    /// Decodes checkString.Length bytes at the start position as UTF-8 and compares the text. An
    /// empty check string or a buffer too short for it returns false.
    /// </summary>
    bool BitConverterCheckString(byte[] buffer, Input.BytePos bytePose, string checkString)
    {
        if (string.IsNullOrEmpty(checkString))
        {
            return false;
        }
        if (buffer.Length < bytePose.start + checkString.Length)
        {
            return false;
        }
        string check = System.Text.Encoding.UTF8.GetString(buffer, bytePose.start, checkString.Length);
        return check == checkString;
    }
    #endregion
    #endregion
}
