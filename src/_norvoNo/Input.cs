/*
 * Describes one named input profile: which source is primary, the start/stop signals, the COM,
 * text-file and UDP transport settings, how plane and headset orientation data are laid out, a
 * data check and the name of a noise preset. The Input, StartStopSignal, TxtSettings, UdpSocket,
 * DataPlane, DataHeadset and DataCheck constructors fill each null argument from the matching
 * member of Defaults.defaultInput, so a caller names only what differs. Those fallbacks need
 * Defaults.defaultInput and its nested objects to exist before any of these constructors runs with
 * a null argument. Where the fallback is one of the classes declared here, the new profile holds
 * the same instance as the default, not a copy. The noise types instead use literal defaults, and
 * NoisePreset builds one configuration per NoiseType value.
 */
using System;

namespace _norvoNo;

using static PeldeTorProgram;

/// <summary>
/// holds the user-configured input settings for the application, 
/// including communication ports, network settings, and data formats
/// </summary>
public class Input : IHasName, IRegistryItem
{
    /// <summary>
    /// Any argument left null takes its value from Defaults.defaultInput. noisePresetName has no
    /// fallback: null means the profile names no noise preset.
    /// </summary>
    public Input(string? name = null, int? primarySource = null, StartStopSignal? signalInputs = null, StartStopSignal? signalStim = null,
        ComPortSettings? com = null, TxtSettings? txt = null, UdpSocket? udp = null, DataPlane? dataPlane = null, DataHeadset? dataHMD = null,
        DataCheck? dataCheck = null, string? noisePresetName = null)
    {
        // The fallback is read at construction time only, so later changes to
        // Defaults.defaultInput do not reach profiles already built.
        this.name = name ?? Defaults.defaultInput.name;
        this.primarySource = primarySource ?? Defaults.defaultInput.primarySource;
        // StartStopSignal is a class, so an omitted signal makes this profile and the default
        // share one object, and editing it through either one changes both.
        this.signalInputs = signalInputs ?? Defaults.defaultInput.signalInputs;
        // The stimulus signal falls back to the default profile's signalStim here, while
        // StartStopSignal's own constructor fills its missing fields from signalInputs.
        this.signalStim = signalStim ?? Defaults.defaultInput.signalStim;
        this.com = com ?? Defaults.defaultInput.com;
        this.txt = txt ?? Defaults.defaultInput.txt;
        this.udp = udp ?? Defaults.defaultInput.udp;
        this.dataPlane = dataPlane ?? Defaults.defaultInput.dataPlane;
        this.dataHMD = dataHMD ?? Defaults.defaultInput.dataHMD;
        this.dataCheck = dataCheck ?? Defaults.defaultInput.dataCheck;
        this.noisePresetName = noisePresetName;
    }

    public string? name { get; set; }
    public int primarySource { get; set; }

    public StartStopSignal? signalInputs { get; set; }
    /// <summary>
    /// Unlike the other nested settings, this flag set never reads Defaults, so it can be built
    /// while the default profile itself is still being built. For example, new SourceIncludes(udp:
    /// true) enables only the UDP flag, and every other flag is false.
    /// </summary>
    public class SourceIncludes
    {
        /// <summary>
        /// A flag left out is false; the seven-argument form leaves out noise.
        /// </summary>
        public SourceIncludes(bool com = false, bool udp = false, bool txtfile = false, bool gc1 = false, bool gc2 = false, bool sdk = false, bool manual = false, bool noise = false)
        {
            this.com = com;
            this.udp = udp;
            this.txtfile = txtfile;
            this.gc1 = gc1;
            this.gc2 = gc2;
            this.sdk = sdk;
            this.manual = manual;
            this.noise = noise;
        }
        public bool com { get; set; }
        public bool udp { get; set; }
        public bool txtfile { get; set; }
        public bool gc1 { get; set; }
        public bool gc2 { get; set; }
        public bool sdk { get; set; }
        public bool manual { get; set; }
        public bool noise { get; set; }
    }
    /// <summary>
    /// This one type serves both signalInputs and signalStim, but its fallbacks always come from
    /// the default signalInputs. A stimulus signal built as new StartStopSignal(type: 1) therefore
    /// takes its source, messages and byte position from the default input signal, not from the
    /// default stimulus signal.
    /// </summary>
    public class StartStopSignal
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultInput.signalInputs.
        /// </summary>
        public StartStopSignal(int? type = null, int? source = null, string? startMessage = null, string? stopMessage = null, BytePos? bytePos = null)
        {
            // The ! only silences the compiler's nullable warning. If the default signalInputs is
            // null at run time, this line throws NullReferenceException, so the objects that make
            // up Defaults.defaultInput must be given every argument explicitly.
            this.type = type ?? Defaults.defaultInput.signalInputs!.type;
            this.source = source ?? Defaults.defaultInput.signalInputs!.source;
            this.startMessage = startMessage ?? Defaults.defaultInput.signalInputs!.startMessage;
            this.stopMessage = stopMessage ?? Defaults.defaultInput.signalInputs!.stopMessage;
            // BytePos is a class, so an omitted bytePos is the default's own instance, and
            // changing its start or type also changes the default.
            this.bytePos = bytePos ?? Defaults.defaultInput.signalInputs!.bytePos;
        }
        public int type { get; set; }
        public int source { get; set; }
        public string? startMessage { get; set; }
        public string? stopMessage { get; set; }
        public BytePos? bytePos { get; set; }
    }

    public StartStopSignal? signalStim { get; set; }
    public ComPortSettings? com { get; set; }

    public TxtSettings? txt { get; set; }
    /// <summary>
    /// Text-file source settings: the file path, the playback interval, whether playback restarts,
    /// and a flag paired with loading.
    /// </summary>
    public class TxtSettings
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultInput.txt, so the presets'
        /// empty TxtSettings() get the default playback interval.
        /// </summary>
        public TxtSettings(string? txtPath = null, float? intervalPeriod = null, bool? autoRestart = null, bool? loadWithGCEnable = null)
        {
            this.txtPath = txtPath ?? Defaults.defaultInput.txt!.txtPath;
            // The interval is a float and is not range-checked here, so zero or negative values
            // pass through to whatever consumes it.
            this.intervalPeriod = intervalPeriod ?? Defaults.defaultInput.txt!.intervalPeriod;
            this.autoRestart = autoRestart ?? Defaults.defaultInput.txt!.autoRestart;
            this.loadWithGCEnable = loadWithGCEnable ?? Defaults.defaultInput.txt!.loadWithGCEnable;
        }
        public string? txtPath { get; set; }
        public float intervalPeriod { get; set; }
        public bool autoRestart { get; set; }
        public bool loadWithGCEnable { get; set; }
    }
    public UdpSocket? udp { get; set; }
    /// <summary>
    /// UDP listener settings, plus optional start/stop messages, the packet format and an ownship
    /// entity id.
    /// </summary>
    public class UdpSocket
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultInput.udp. The three-argument
        /// form leaves out the messages, the format and the ownship entity.
        /// </summary>
        public UdpSocket(int? listenPort = null, System.Net.IPAddress? address = null, bool? startstopSend = null, string? startMessage = null, string? stopMessage = null,
            UdpFormat? format = null, int? ownshipEntityId = null)
        {
            this.listenPort = listenPort ?? Defaults.defaultInput.udp!.listenPort;
            // An omitted address reuses the default's IPAddress instance.
            this.address = address ?? Defaults.defaultInput.udp!.address;
            this.startstopSend = startstopSend ?? Defaults.defaultInput.udp!.startstopSend;
            this.startMessage = startMessage ?? Defaults.defaultInput.udp!.startMessage;
            this.stopMessage = stopMessage ?? Defaults.defaultInput.udp!.stopMessage;
            // UdpFormat is a value type, so this copies the default's format rather than sharing
            // it.
            this.format = format ?? Defaults.defaultInput.udp!.format;
            this.ownshipEntityId = ownshipEntityId ?? Defaults.defaultInput.udp!.ownshipEntityId;
        }
        public int listenPort { get; set; }
        public System.Net.IPAddress? address { get; set; }
        public bool startstopSend { get; set; }
        public string? startMessage { get; set; }
        public string? stopMessage { get; set; }
        public UdpFormat format { get; set; }
        public int ownshipEntityId { get; set; }
    }


    public DataPlane? dataPlane { get; set; }
    /// <summary>
    /// Describes how plane orientation data arrives: which sources are active, binary or string
    /// form, delimiters, timecode and frame fields, the response to send, and where and in what
    /// order the yaw, pitch and roll values sit.
    /// </summary>
    public class DataPlane
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultInput.dataPlane. The ! on
        /// the first read only tells the compiler that dataPlane is set; at run time a null default
        /// throws on that first line, before any later field is assigned.
        /// </summary>
        public DataPlane(
            SourceIncludes? incl = null, SDKType? sdkType = null, DataFormat? dataFormat = null,
            Delimiter? lineDelim = null, Delimiter? valDelim = null,
            bool? timeInclHours = null, bool? timeInclMinutes = null, bool? timeInclSeconds = null, bool? timeInclMilliseconds = null,
            Delimiter? timeDelim = null, Delimiter? millisecondsDelim = null,
            TimeType? timeType = null,
            BytePos? timecodePos = null,
            FrameAddition? frameAddition = null, Delimiter? frameDelim = null, BytePos? framePos = null,
            ResponseType? responseType = null, DataType? responseDataType = null, string? responseMsg = null,
            string? responseSOM = null, string? responseEOM = null,
            Unit? unit = null,
            bool? axisOrientYawRightPos = null, bool? axisOrientPitchUpPos = null, bool? axisOrientRollRightPos = null,
            Order? axisOrderYaw = null, BytePos? yawPos = null,
            Order? axisOrderPitch = null, BytePos? pitchPos = null,
            Order? axisOrderRoll = null, BytePos? rollPos = null,
            ThreeAxis? valuesMin = null, ThreeAxis? valuesMax = null,
            KinematicState? kinematicState = null, ThreeAxisBool? kinHalfVals = null,
            bool? littleEndian = null, RotationOrder? rotationOrder = null, bool? globalReference = null
        )
        {
            // SourceIncludes and every BytePos fallback below are classes, so an omitted one is
            // shared with the default profile.
            this.incl = incl ?? Defaults.defaultInput.dataPlane!.incl;
            this.sdkType = sdkType ?? Defaults.defaultInput.dataPlane.sdkType;
            this.dataFormat = dataFormat ?? Defaults.defaultInput.dataPlane.dataFormat;
            this.lineDelim = lineDelim ?? Defaults.defaultInput.dataPlane.lineDelim;
            this.valDelim = valDelim ?? Defaults.defaultInput.dataPlane.valDelim;
            this.timeInclHours = timeInclHours ?? Defaults.defaultInput.dataPlane.timeInclHours;
            this.timeInclMinutes = timeInclMinutes ?? Defaults.defaultInput.dataPlane.timeInclMinutes;
            this.timeInclSeconds = timeInclSeconds ?? Defaults.defaultInput.dataPlane.timeInclSeconds;
            this.timeInclMilliseconds = timeInclMilliseconds ?? Defaults.defaultInput.dataPlane.timeInclMilliseconds;
            this.timeDelim = timeDelim ?? Defaults.defaultInput.dataPlane.timeDelim;
            this.millisecondsDelim = millisecondsDelim ?? Defaults.defaultInput.dataPlane.millisecondsDelim;
            this.timeType = timeType ?? Defaults.defaultInput.dataPlane.timeType;
            this.timecodePos = timecodePos ?? Defaults.defaultInput.dataPlane.timecodePos;
            this.frameAddition = frameAddition ?? Defaults.defaultInput.dataPlane.frameAddition;
            this.frameDelim = frameDelim ?? Defaults.defaultInput.dataPlane.frameDelim;
            this.framePos = framePos ?? Defaults.defaultInput.dataPlane.framePos;
            this.responseType = responseType ?? Defaults.defaultInput.dataPlane.responseType;
            this.responseDataType = responseDataType ?? Defaults.defaultInput.dataPlane!.responseDataType;
            this.responseMsg = responseMsg ?? Defaults.defaultInput.dataPlane.responseMsg;
            this.responseSOM = responseSOM ?? Defaults.defaultInput.dataPlane.responseSOM;
            this.responseEOM = responseEOM ?? Defaults.defaultInput.dataPlane.responseEOM;
            this.unit = unit ?? Defaults.defaultInput.dataPlane.unit;
            this.axisOrientYawRightPos = axisOrientYawRightPos ?? Defaults.defaultInput.dataPlane.axisOrientYawRightPos;
            this.axisOrientPitchUpPos = axisOrientPitchUpPos ?? Defaults.defaultInput.dataPlane.axisOrientPitchUpPos;
            this.axisOrientRollRightPos = axisOrientRollRightPos ?? Defaults.defaultInput.dataPlane.axisOrientRollRightPos;
            this.axisOrderYaw = axisOrderYaw ?? Defaults.defaultInput.dataPlane.axisOrderYaw;
            this.yawPos = yawPos ?? Defaults.defaultInput.dataPlane.yawPos;
            this.axisOrderPitch = axisOrderPitch ?? Defaults.defaultInput.dataPlane.axisOrderPitch;
            this.pitchPos = pitchPos ?? Defaults.defaultInput.dataPlane.pitchPos;
            this.axisOrderRoll = axisOrderRoll ?? Defaults.defaultInput.dataPlane.axisOrderRoll;
            this.rollPos = rollPos ?? Defaults.defaultInput.dataPlane.rollPos;
            // valuesMin has no setter; this assignment writes through the ref the property returns
            // straight into _valuesMin.
            this.valuesMin = valuesMin ?? Defaults.defaultInput.dataPlane.valuesMin;
            this.valuesMax = valuesMax ?? Defaults.defaultInput.dataPlane.valuesMax;
            this.kinematicState = kinematicState ?? Defaults.defaultInput.dataPlane.kinematicState;
            this.kinHalfVals = kinHalfVals ?? Defaults.defaultInput.dataPlane.kinHalfVals;
            this.littleEndian = littleEndian ?? Defaults.defaultInput.dataPlane.littleEndian;
            this.rotationOrder = rotationOrder ?? Defaults.defaultInput.dataPlane.rotationOrder;
            this.globalReference = globalReference ?? Defaults.defaultInput.dataPlane.globalReference;
        }
        public SourceIncludes? incl { get; set; }
        public SDKType sdkType { get; set; }
        public DataFormat dataFormat { get; set; }
        public Delimiter lineDelim { get; set; }
        public Delimiter valDelim { get; set; }
        public bool timeInclHours { get; set; }
        public bool timeInclMinutes { get; set; }
        public bool timeInclSeconds { get; set; }
        public bool timeInclMilliseconds { get; set; }
        public Delimiter timeDelim { get; set; }
        public Delimiter millisecondsDelim { get; set; }
        public TimeType timeType { get; set; }
        public BytePos? timecodePos { get; set; }
        public FrameAddition frameAddition { get; set; }
        public Delimiter frameDelim { get; set; }
        public BytePos? framePos { get; set; }
        public ResponseType responseType { get; set; }
        public DataType responseDataType { get; set; }
        public string? responseMsg { get; set; }
        public string? responseSOM { get; set; }
        public string? responseEOM { get; set; }


        // section: position
        public Unit unit { get; set; }

        // data axis position
        public bool axisOrientYawRightPos { get; set; }
        public bool axisOrientPitchUpPos { get; set; }
        public bool axisOrientRollRightPos { get; set; }
        public Order axisOrderYaw { get; set; }
        public BytePos? yawPos { get; set; }
        public Order axisOrderPitch { get; set; }
        public BytePos? pitchPos { get; set; }
        public Order axisOrderRoll { get; set; }
        public BytePos? rollPos { get; set; }

        /// <summary>
        /// Returns a reference to the private field itself, not a copy, so callers can read it or
        /// assign to it in place, as the constructor does. ThreeAxis is not shown, so whether a
        /// caller's local copy stays linked to the field is not settled here.
        /// </summary>
        public ref ThreeAxis valuesMin => ref _valuesMin;
        private ThreeAxis _valuesMin;

        public ref ThreeAxis valuesMax => ref _valuesMax;
        private ThreeAxis _valuesMax;

        /// <summary>
        /// Position, Velocity or Acceleration; the enum's first member, Position, is what
        /// default(KinematicState) gives.
        /// </summary>
        public KinematicState kinematicState { get; set; }
        public ThreeAxisBool? kinHalfVals { get; set; }

        public bool littleEndian { get; set; }

        public RotationOrder rotationOrder { get; set; }
        public bool globalReference { get; set; }
    }







    public DataHeadset? dataHMD { get; set; }
    /// <summary>
    /// Headset data layout. It repeats the plane's format, delimiter, unit and axis fields, and
    /// adds autoConnect, valueLimitPos and valueHalf. It has no timecode, frame, response,
    /// kinematic or min/max fields.
    /// </summary>
    public class DataHeadset
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultInput.dataHMD.
        /// </summary>
        public DataHeadset(
            bool? autoConnect = null, SourceIncludes? incl = null,
            DataFormat? dataFormat = null, Delimiter? lineDelim = null, Delimiter? valDelim = null,
            Unit? unit = null,
            bool? axisOrientYawRightPos = null, bool? axisOrientPitchUpPos = null, bool? axisOrientRollRightPos = null,
            Order? axisOrderYaw = null, BytePos? yawPos = null,
            Order? axisOrderPitch = null, BytePos? pitchPos = null,
            Order? axisOrderRoll = null, BytePos? rollPos = null,
            ThreeAxisBool? valueLimitPos = null, ThreeAxisBool? valueHalf = null,
            RotationOrder? rotationOrder = null, bool? littleEndian = null)
        {
            // Every read uses !, so the default profile's dataHMD must be non-null before any
            // headset settings are built with a missing argument.
            this.autoConnect = autoConnect ?? Defaults.defaultInput.dataHMD!.autoConnect;
            this.incl = incl ?? Defaults.defaultInput.dataHMD!.incl;
            this.dataFormat = dataFormat ?? Defaults.defaultInput.dataHMD!.dataFormat;
            this.lineDelim = lineDelim ?? Defaults.defaultInput.dataHMD!.lineDelim;
            this.valDelim = valDelim ?? Defaults.defaultInput.dataHMD!.valDelim;
            this.unit = unit ?? Defaults.defaultInput.dataHMD!.unit;
            this.axisOrientYawRightPos = axisOrientYawRightPos ?? Defaults.defaultInput.dataHMD!.axisOrientYawRightPos;
            this.axisOrientPitchUpPos = axisOrientPitchUpPos ?? Defaults.defaultInput.dataHMD!.axisOrientPitchUpPos;
            this.axisOrientRollRightPos = axisOrientRollRightPos ?? Defaults.defaultInput.dataHMD!.axisOrientRollRightPos;
            this.axisOrderYaw = axisOrderYaw ?? Defaults.defaultInput.dataHMD!.axisOrderYaw;
            this.yawPos = yawPos ?? Defaults.defaultInput.dataHMD!.yawPos;
            this.axisOrderPitch = axisOrderPitch ?? Defaults.defaultInput.dataHMD!.axisOrderPitch;
            this.pitchPos = pitchPos ?? Defaults.defaultInput.dataHMD!.pitchPos;
            this.axisOrderRoll = axisOrderRoll ?? Defaults.defaultInput.dataHMD!.axisOrderRoll;
            this.rollPos = rollPos ?? Defaults.defaultInput.dataHMD!.rollPos;
            // valueLimitPos and valueHalf are ThreeAxisBool values, which hold one flag per axis
            // by their name.
            this.valueLimitPos = valueLimitPos ?? Defaults.defaultInput.dataHMD!.valueLimitPos;
            this.valueHalf = valueHalf ?? Defaults.defaultInput.dataHMD!.valueHalf;
            this.rotationOrder = rotationOrder ?? Defaults.defaultInput.dataHMD!.rotationOrder;
            this.littleEndian = littleEndian ?? Defaults.defaultInput.dataHMD!.littleEndian;
        }
        public bool autoConnect { get; set; }
        public SourceIncludes? incl { get; set; }

        public DataFormat dataFormat { get; set; }
        public Delimiter lineDelim { get; set; }
        public Delimiter valDelim { get; set; }


        // section: position
        public Unit unit { get; set; }

        // data axis position
        public bool axisOrientYawRightPos { get; set; }
        public bool axisOrientPitchUpPos { get; set; }
        public bool axisOrientRollRightPos { get; set; }
        public Order axisOrderYaw { get; set; }
        public BytePos? yawPos { get; set; }
        public Order axisOrderPitch { get; set; }
        public BytePos? pitchPos { get; set; }
        public Order axisOrderRoll { get; set; }
        public BytePos? rollPos { get; set; }

        public ThreeAxisBool? valueLimitPos { get; set; }
        public ThreeAxisBool? valueHalf { get; set; }

        public RotationOrder rotationOrder { get; set; }
        public bool littleEndian { get; set; }
    }



    /// <summary>
    /// Locates one field in incoming data by a start value and a DataType. new BytePos() gives
    /// start 0 and type NotIncl, which marks the field as absent. Like SourceIncludes, it does not
    /// read Defaults.
    /// </summary>
    public class BytePos
    {
        public BytePos(int start = 0, DataType type = DataType.NotIncl) { this.start = start; this.type = type; }
        public int start { get; set; } public DataType type { get; set; }
    }

    public DataCheck? dataCheck { get; set; }
    public class DataCheck
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultInput.dataCheck.
        /// </summary>
        public DataCheck(bool? enable = null, int? threshold = null)
        {
            // Both fallbacks use !, so a null default dataCheck makes this constructor throw when
            // either argument is omitted.
            this.enable = enable ?? Defaults.defaultInput.dataCheck!.enable;
            this.threshold = threshold ?? Defaults.defaultInput.dataCheck!.threshold;
        }
        public bool enable { get; set; }
        public int threshold { get; set; }
    }

    /// <summary>
    /// Enum members are numbered by their position from zero, so inserting one shifts the number of
    /// every later member for any code or stored data that uses the numbers.
    /// </summary>
    public enum SDKType { Prepar3D, MSFS, OpenXR, Custom, None }
    public enum DataFormat { Binary, String }
    public enum Delimiter { Space, NewLine, Tab, Underscore, Comma, Period, Colon, Semicolon, Hyphen, Pipe, Asterisk, Equals, Percent, Dollar }
    /// <summary>
    /// NotIncl is 0, the default for BytePos.type and for any DataType field left unset.
    /// </summary>
    public enum DataType { NotIncl, Int16, UInt16, Int32, UInt32, Single, Int64, UInt64, Double }
    public enum TimeType { Running, Elapsed }
    /// <summary>
    /// Three ways to carry a frame field, and None is the zero value.
    /// </summary>
    public enum FrameAddition { None, WithTimecode, Solo }
    public enum ResponseType { None, Timestamp, FrameNumber, Message }
    public enum KinematicState { Position, Velocity, Acceleration }
    /// <summary>
    /// NotIncluded is 0, so an Order field left at its default marks that axis as absent. First,
    /// Second and Third are 1 to 3, which matches each axis's position.
    /// </summary>
    public enum Order { NotIncluded, First, Second, Third }
    /// <summary>
    /// Twelve axis sequences: the six Tait–Bryan orders (XYZ, XZY, YXZ, YZX, ZXY, ZYX) and the six
    /// proper Euler orders that repeat their first axis (XYX, XZX, YXY, YZY, ZXZ, ZYZ), listed
    /// alphabetically.
    /// </summary>
    public enum RotationOrder
    {
        XYX, XYZ, XZX, XZY, YXY, YXZ, YZX, YZY, ZXY, ZXZ, ZYX, ZYZ
    }

    /// <summary>
    /// Raw or CIGI (Common Image Generator Interface) framing of the UDP data.
    /// </summary>
    public enum UdpFormat { Raw, CIGI }

    public string? noisePresetName { get; set; }

    /// <summary>
    /// Waveform settings for one axis under one noise type. Its fallbacks are literals, not
    /// Defaults, so new NoiseAxisConfig() is disabled with amplitude 1, frequency 1, offset 0,
    /// phase 0, dutyCycle 50, bandwidth 1 and smoothness 0.5.
    /// </summary>
    public class NoiseAxisConfig
    {
        public bool enabled { get; set; }
        public float amplitude { get; set; }
        public float frequency { get; set; }
        public float offset { get; set; }
        public float phase { get; set; }
        public float dutyCycle { get; set; }
        public float bandwidth { get; set; }
        public float smoothness { get; set; }

        public NoiseAxisConfig(bool? enabled = null, float? amplitude = null, float? frequency = null, float? offset = null, float? phase = null, float? dutyCycle = null, float? bandwidth = null, float? smoothness = null)
        {
            // Each axis starts disabled, so a freshly built configuration adds nothing until
            // enabled is set.
            this.enabled = enabled ?? false;
            this.amplitude = amplitude ?? 1.0f;
            this.frequency = frequency ?? 1.0f;
            this.offset = offset ?? 0.0f;
            this.phase = phase ?? 0.0f;
            this.dutyCycle = dutyCycle ?? 50.0f;
            this.bandwidth = bandwidth ?? 1.0f;
            this.smoothness = smoothness ?? 0.5f;
        }

    }


    // Perlin, Brownian, Sine, Square, Sawtooth, Triangle etc.
    public enum NoiseType { Sine, Square, Triangle, Sawtooth, Gaussian, Pink, Brownian, Perlin }

    /// <summary>
    /// Holds the yaw, pitch and roll settings for one noise type. Each null axis gets its own new
    /// NoiseAxisConfig, so axes filled in this way never share an instance.
    /// </summary>
    public class NoiseTypeConfig
    {
        public NoiseAxisConfig? yaw { get; set; }
        public NoiseAxisConfig? pitch { get; set; }
        public NoiseAxisConfig? roll { get; set; }

        public NoiseTypeConfig(NoiseAxisConfig? yaw = null, NoiseAxisConfig? pitch = null, NoiseAxisConfig? roll = null)
        {
            this.yaw = yaw ?? new NoiseAxisConfig();
            this.pitch = pitch ?? new NoiseAxisConfig();
            this.roll = roll ?? new NoiseAxisConfig();
        }
    }

    /// <summary>
    /// A named set of noise settings with one NoiseTypeConfig per NoiseType.
    /// </summary>
    public class NoisePreset : IHasName, IRegistryItem
    {
        public string name { get; set; }

        public NoiseTypeConfig[] types { get; set; }

        /// <summary>
        /// types has no ? but defaults to null; a null here selects the fully built default array
        /// below.
        /// </summary>
        public NoisePreset(string name = "Default", NoiseTypeConfig[] types = null)
        {
            this.name = name;
            // A supplied array is stored as given. Its length is not compared with the number of
            // NoiseType members, and it is not copied, so the caller and the preset share it.
            if (types != null)
            {
                this.types = types;
            }
            else
            {
                // Enum.GetValues counts the NoiseType members, currently eight, so adding a member
                // grows every default array automatically. Because the members are numbered 0 to 7
                // by position, slot i holds the settings for the type with value i; for example,
                // Gaussian is 4, so its settings are in types[4].
                int typesCount = Enum.GetValues(typeof(NoiseType)).Length;
                this.types = new NoiseTypeConfig[typesCount];
                for (int i = 0; i < typesCount; i++)
                {
                    // Each slot gets its own configuration, so the default preset holds 8 × 3 = 24
                    // separate, disabled axis settings.
                    this.types[i] = new NoiseTypeConfig();
                }
            }
        }
    }



}
