/*
 * Rebuilds saved settings and profiles from the current user's registry as typed objects, choosing
 * what to read from the simple name of the requested type. That name selects both a subkey under
 * the program's registry location and the switch branch that knows the value names for that type.
 * Profile types keep one child key per saved profile, named by registryName, and each field is
 * read with its own fallback: usually the matching member of a Defaults object, sometimes a fixed
 * literal. Plain String, Boolean and other values sit directly under the type key. The one-line
 * helpers at the end convert raw registry objects by passing them to RegistryManager.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using static _norvoNo.PublicFunctions;
using static _norvoNo.Input;
using static _norvoNo.Settings;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    public partial class PublicFunctions
    {
        /// <summary>
        /// Returns default(T) whenever the type key, the named child key or the named value is
        /// absent. That is null for reference types and false for bool, so callers see a missing
        /// profile as null rather than as an exception. registryName is a child key name for User,
        /// Input, GameController, HardwareMode, Txtfile, Camera, Settings, DataLog, ModelViewer,
        /// NoisePreset and Version. For String, Boolean and every other type it is a value name
        /// directly under the type key.
        /// </summary>
        public T ReadFromRegistry<T>(String registryName)
        {
            // Only the simple name is used, with no namespace or generic arguments. A type named
            // Settings from any namespace takes the Settings branch. List<int> has the Name
            // List`1, so it falls to the default branch and is looked up under a subkey called
            // List`1.
            String classType = typeof(T).Name;
            // Opened with writable set to false, so this method can only read. With registry
            // location L and T being Camera, the key opened is HKEY_CURRENT_USER\L\Camera, and the
            // profile named A is then its child L\Camera\A.
            var regKey = Registry.CurrentUser.OpenSubKey(_mainProgram.registryLocation + @"\" + classType, false);
            // OpenSubKey returns null instead of throwing when the key does not exist, so a user
            // who has never saved this kind of data gets default(T) for any name.
            if (regKey == null) return default(T);
            // Case labels must match typeof(T).Name exactly, letter case included. Every profile
            // branch follows one pattern: open the child, give up with default(T) if it is
            // missing, build the object from values with per-field fallbacks, close the child,
            // then cast the result through object to T.
            switch (classType)
            {
                case "User":
                    RegistryKey userChild;
                    // The assignment inside the condition both opens the child and tests it; a
                    // User profile saved as A is read from the User key's child A.
                    if ((userChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        // The return comes before any value is read, so no partially filled User
                        // is ever built for a missing profile.
                        return default(T);
                    }

                    // Each float and flag goes through ParseFloatValue or ParseBoolValue because
                    // the registry has no float or boolean kind, so those values come back as some
                    // other object that needs converting. Every field falls back on its own to the
                    // same field of Defaults.defaultUser. A profile holding only
                    // Stimulation_Peak_Yaw still builds, taking the other fourteen values from the
                    // default user. registryName becomes the user's name, so the key name and the
                    // object's name always agree.
                    var user = new User(registryName,
                        new ThreeAxis(ParseFloatValue(userChild.GetValue("Stimulation_Peak_Yaw"), Defaults.defaultUser.stimPeak.yaw),
                        ParseFloatValue(userChild.GetValue("Stimulation_Peak_Pitch"), Defaults.defaultUser.stimPeak.pitch),
                        ParseFloatValue(userChild.GetValue("Stimulation_Peak_Roll"), Defaults.defaultUser.stimPeak.roll)),
                        new ThreeAxis(ParseFloatValue(userChild.GetValue("Channel_Sensitivity_Yaw"), Defaults.defaultUser.chnlSens.yaw),
                        ParseFloatValue(userChild.GetValue("Channel_Sensitivity_Pitch"), Defaults.defaultUser.chnlSens.pitch),
                        ParseFloatValue(userChild.GetValue("Channel_Sensitivity_Roll"), Defaults.defaultUser.chnlSens.roll)),
                        new ThreeAxis(ParseFloatValue(userChild.GetValue("Channel_Smooth_Yaw"), Defaults.defaultUser.chnlSmooth.yaw),
                        ParseFloatValue(userChild.GetValue("Channel_Smooth_Pitch"), Defaults.defaultUser.chnlSmooth.pitch),
                        ParseFloatValue(userChild.GetValue("Channel_Smooth_Roll"), Defaults.defaultUser.chnlSmooth.roll)),
                        ParseBoolValue(userChild.GetValue("Stimulation_Peak_Sync"), Defaults.defaultUser.stimPeakSync),
                        ParseBoolValue(userChild.GetValue("Channel_Sensitivity_Sync"), Defaults.defaultUser.chnlSensSync),
                        ParseFloatValue(userChild.GetValue("Residual_Impedance"), Defaults.defaultUser.impedanceResidual),
                        new ThreeAxis(ParseFloatValue(userChild.GetValue("Impedance_Yaw"), Defaults.defaultUser.impedance.yaw),
                        ParseFloatValue(userChild.GetValue("Impedance_Pitch"), Defaults.defaultUser.impedance.pitch),
                        ParseFloatValue(userChild.GetValue("Impedance_Roll"), Defaults.defaultUser.impedance.roll)));

                    // Closed only after the constructor call above, because every argument in it
                    // reads from this key.
                    userChild.Close();
                    // Casting through object lets the concrete User leave as the open type T. It
                    // throws InvalidCastException only when T is some other type that also happens
                    // to be named User.
                    return (T)(object)user;

                // An Input profile is the largest record: a primary source, two start/stop signal
                // groups, COM, text-file and UDP source settings, aircraft and headset data
                // layouts, a data check and a noise preset name. The headset's SourceIncludes
                // takes seven flags where the aircraft's takes eight. Its value
                // Head_Include_OpenXR feeds the default's sdk flag, so registry value names and
                // field names do not always line up.
                case "Input":
                    // In the UdpSocket part below, UDP_Start_Message and UDP_Stop_Message have no
                    // fallback, so a missing value passes null. UDP_Format is stored as text and
                    // parsed with Enum.TryParse ignoring case. A member name matches in any letter
                    // case, and a numeric string is taken as that underlying number. Anything
                    // else, or a missing value, uses the default format. UDP_Address is converted
                    // by GetUdpAddressOrDefault.
                    RegistryKey inputChild;
                    if ((inputChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // Integers use as int?, which accepts only a DWORD. A QWORD comes back boxed
                    // as long and a string stays a string, so either yields null and the matching
                    // Defaults.defaultInput field is used instead. For instance,
                    // COM_Baud_Rate_Index saved as the text "3" reads as the default index.
                    // Strings use as string the same way. The arguments are positional, so any new
                    // field must be inserted exactly where the Input constructor expects it.
                    var input = new Input(registryName,
                        inputChild.GetValue("Primary_Source") as int? ?? Defaults.defaultInput.primarySource,
                        new StartStopSignal(
                            inputChild.GetValue("Signal_Inputs_Type") as int? ?? Defaults.defaultInput.signalInputs.type,
                            inputChild.GetValue("Signal_Inputs_Source") as int? ?? Defaults.defaultInput.signalInputs.source,
                            inputChild.GetValue("Signal_Inputs_Start_Message") as string ?? Defaults.defaultInput.signalInputs.startMessage,
                            inputChild.GetValue("Signal_Inputs_Stop_Message") as string ?? Defaults.defaultInput.signalInputs.stopMessage,
                            new BytePos(inputChild.GetValue("Signal_Inputs_Byte_Position") as int? ?? Defaults.defaultInput.signalInputs.bytePos.start,
                            GetEnumValue<DataType>(inputChild, "Signal_Inputs_Byte_Type", Defaults.defaultInput.signalInputs.bytePos.type))),
                        new StartStopSignal(
                            inputChild.GetValue("Signal_Stim_Type") as int? ?? Defaults.defaultInput.signalStim.type,
                            inputChild.GetValue("Signal_Stim_Source") as int? ?? Defaults.defaultInput.signalStim.source,
                            inputChild.GetValue("Signal_Stim_Start_Message") as string ?? Defaults.defaultInput.signalStim.startMessage,
                            inputChild.GetValue("Signal_Stim_Stop_Message") as string ?? Defaults.defaultInput.signalStim.stopMessage,
                            new BytePos(inputChild.GetValue("Signal_Stim_Byte_Position") as int? ?? Defaults.defaultInput.signalStim.bytePos.start,
                            GetEnumValue<DataType>(inputChild, "Signal_Stim_Byte_Type", Defaults.defaultInput.signalStim.bytePos.type))),
                        new ComPortSettings(inputChild.GetValue("COM_Port") as string ?? Defaults.defaultInput.com.port,
                        inputChild.GetValue("COM_Baud_Rate_Index") as int? ?? Defaults.defaultInput.com.baudRateIndex,
                        inputChild.GetValue("COM_Data_Bits_Index") as int? ?? Defaults.defaultInput.com.dataBitsIndex,
                        inputChild.GetValue("COM_Stop_Bits_Index") as int? ?? Defaults.defaultInput.com.stopBitsIndex,
                        inputChild.GetValue("COM_Parity_Bits_Index") as int? ?? Defaults.defaultInput.com.parityBitsIndex,
                        ParseBoolValue(inputChild.GetValue("COM_XON_XOFF_Enable"), Defaults.defaultInput.com.xOnXoff),
                        ParseBoolValue(inputChild.GetValue("COM_DTR_Enable"), Defaults.defaultInput.com.dtrEnable),
                        ParseBoolValue(inputChild.GetValue("COM_RTS_Enable"), Defaults.defaultInput.com.rtsEnable),
                        ParseBoolValue(inputChild.GetValue("New_Line_Ending"), Defaults.defaultInput.com.newLineEnding),
                        ParseBoolValue(inputChild.GetValue("Carriage_Return"), Defaults.defaultInput.com.carriageReturn),
                        ParseBoolValue(inputChild.GetValue("COM_Start_Stop_Send"), Defaults.defaultInput.com.startstopSend),
                        inputChild.GetValue("COM_Start_Message") as string ?? Defaults.defaultInput.com.startMessage,
                        inputChild.GetValue("COM_Stop_Message") as string ?? Defaults.defaultInput.com.stopMessage),
                        new TxtSettings(inputChild.GetValue("TXT_Path") as string ?? Defaults.defaultInput.txt.txtPath,
                        ParseFloatValue(inputChild.GetValue("TXT_Interval_Period"), Defaults.defaultInput.txt.intervalPeriod),
                        ParseBoolValue(inputChild.GetValue("TXT_Auto_Restart"), Defaults.defaultInput.txt.autoRestart),
                        ParseBoolValue(inputChild.GetValue("TXT_Load_With_GC_Enable"), Defaults.defaultInput.txt.loadWithGCEnable)),
                        new UdpSocket(inputChild.GetValue("UDP_Listen_Port") as int? ?? Defaults.defaultInput.udp.listenPort,
                        GetUdpAddressOrDefault(inputChild.GetValue("UDP_Address"), Defaults.defaultInput.udp.address),
                        ParseBoolValue(inputChild.GetValue("UDP_Startstop_Send"), Defaults.defaultInput.udp.startstopSend),
                        inputChild.GetValue("UDP_Start_Message") as string,
                        inputChild.GetValue("UDP_Stop_Message") as string,
                        Enum.TryParse<UdpFormat>(inputChild.GetValue("UDP_Format") as string, true, out var udpFormat) ? udpFormat : Defaults.defaultInput.udp.format,
                        inputChild.GetValue("UDP_Ownship_Entity_Id") as int? ?? Defaults.defaultInput.udp.ownshipEntityId),
                        new DataPlane(new SourceIncludes(
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_COM"), Defaults.defaultInput.dataPlane.incl.com),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_UDP"), Defaults.defaultInput.dataPlane.incl.udp),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_TXT"), Defaults.defaultInput.dataPlane.incl.txtfile),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_GC1"), Defaults.defaultInput.dataPlane.incl.gc1),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_GC2"), Defaults.defaultInput.dataPlane.incl.gc2),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_SDK"), Defaults.defaultInput.dataPlane.incl.sdk),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_Manual"), Defaults.defaultInput.dataPlane.incl.manual),
                            ParseBoolValue(inputChild.GetValue("Aircraft_Include_Noise"), Defaults.defaultInput.dataPlane.incl.noise)),
                        GetEnumValue<SDKType>(inputChild, "Aircraft_SDK_Type", Defaults.defaultInput.dataPlane.sdkType),
                        GetEnumValue<DataFormat>(inputChild, "Aircraft_Type", Defaults.defaultInput.dataPlane.dataFormat),
                        GetEnumValue<Delimiter>(inputChild, "Aircraft_Line_Delimiter_Index", Defaults.defaultInput.dataPlane.lineDelim),
                        GetEnumValue<Delimiter>(inputChild, "Aircraft_Value_Delimiter_Index", Defaults.defaultInput.dataPlane.valDelim),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Value_Include_Time_Hours"), Defaults.defaultInput.dataPlane.timeInclHours),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Value_Include_Time_Minutes"), Defaults.defaultInput.dataPlane.timeInclMinutes),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Value_Include_Time_Seconds"), Defaults.defaultInput.dataPlane.timeInclSeconds),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Value_Include_Time_Milliseconds"), Defaults.defaultInput.dataPlane.timeInclMilliseconds),
                        GetEnumValue<Delimiter>(inputChild, "Aircraft_Value_Time_Separator_Index", Defaults.defaultInput.dataPlane.timeDelim),
                        GetEnumValue<Delimiter>(inputChild, "Aircraft_Value_Millis_Separator_Index", Defaults.defaultInput.dataPlane.millisecondsDelim),
                        GetEnumValue<TimeType>(inputChild, "Aircraft_Value_Timecode_Type", Defaults.defaultInput.dataPlane.timeType),
                        new BytePos(inputChild.GetValue("Aircraft_Value_Timecode_Position_Start") as int? ?? Defaults.defaultInput.dataPlane.timecodePos.start,
                        GetEnumValue<DataType>(inputChild, "Aircraft_Value_Timecode_Position_End", Defaults.defaultInput.dataPlane.timecodePos.type)),
                        GetEnumValue<FrameAddition>(inputChild, "Aircraft_Value_Frame_Addition_Index", Defaults.defaultInput.dataPlane.frameAddition),
                        GetEnumValue<Delimiter>(inputChild, "Aircraft_Value_Frame_Separator_Index", Defaults.defaultInput.dataPlane.frameDelim),
                        new BytePos(inputChild.GetValue("Aircraft_Value_Frame_Position_Start") as int? ?? Defaults.defaultInput.dataPlane.framePos.start,
                        GetEnumValue<DataType>(inputChild, "Aircraft_Value_Frame_Position_End", Defaults.defaultInput.dataPlane.framePos.type)),
                        GetEnumValue<ResponseType>(inputChild, "Aircraft_Value_Response_Type_Index", Defaults.defaultInput.dataPlane.responseType),
                        GetEnumValue<DataType>(inputChild, "Aircraft_Value_Response_Type_Byte", Defaults.defaultInput.dataPlane.responseDataType),
                        inputChild.GetValue("Aircraft_Value_Response_Message") as string ?? Defaults.defaultInput.dataPlane.responseMsg,
                        inputChild.GetValue("Aircraft_Value_Response_Message_SOM") as string ?? Defaults.defaultInput.dataPlane.responseSOM,
                        inputChild.GetValue("Aircraft_Value_Response_Message_EOM") as string ?? Defaults.defaultInput.dataPlane.responseEOM,
                        GetEnumValue<PeldeTorProgram.Unit>(inputChild, "Aircraft_Unit_Index", Defaults.defaultInput.dataPlane.unit),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Axis_Orient_Right_Pos_Yaw"), Defaults.defaultInput.dataPlane.axisOrientYawRightPos),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Axis_Orient_Up_Pos_Pitch"), Defaults.defaultInput.dataPlane.axisOrientPitchUpPos),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Axis_Orient_Right_Pos_Roll"), Defaults.defaultInput.dataPlane.axisOrientRollRightPos),
                        GetEnumValue<Order>(inputChild, "Aircraft_Axis_Order_Index_Yaw", Defaults.defaultInput.dataPlane.axisOrderYaw),
                        new BytePos(inputChild.GetValue("Aircraft_Byte_Position_Yaw") as int? ?? Defaults.defaultInput.dataPlane.yawPos.start,
                        GetEnumValue<DataType>(inputChild, "Aircraft_Byte_Type_Yaw", Defaults.defaultInput.dataPlane.yawPos.type)),
                        GetEnumValue<Order>(inputChild, "Aircraft_Axis_Order_Index_Pitch", Defaults.defaultInput.dataPlane.axisOrderPitch),
                        new BytePos(inputChild.GetValue("Aircraft_Byte_Position_Pitch") as int? ?? Defaults.defaultInput.dataPlane.pitchPos.start,
                        GetEnumValue<DataType>(inputChild, "Aircraft_Byte_Type_Pitch", Defaults.defaultInput.dataPlane.pitchPos.type)),
                        GetEnumValue<Order>(inputChild, "Aircraft_Axis_Order_Index_Roll", Defaults.defaultInput.dataPlane.axisOrderRoll),
                        new BytePos(inputChild.GetValue("Aircraft_Byte_Position_Roll") as int? ?? Defaults.defaultInput.dataPlane.rollPos.start,
                        GetEnumValue<DataType>(inputChild, "Aircraft_Byte_Type_Roll", Defaults.defaultInput.dataPlane.rollPos.type)),
                        new ThreeAxis(ParseFloatValue(inputChild.GetValue("Aircraft_Value_Min_Yaw"), Defaults.defaultInput.dataPlane.valuesMin.yaw),
                        ParseFloatValue(inputChild.GetValue("Aircraft_Value_Min_Pitch"), Defaults.defaultInput.dataPlane.valuesMin.pitch),
                        ParseFloatValue(inputChild.GetValue("Aircraft_Value_Min_Roll"), Defaults.defaultInput.dataPlane.valuesMin.roll)),
                        new ThreeAxis(ParseFloatValue(inputChild.GetValue("Aircraft_Value_Max_Yaw"), Defaults.defaultInput.dataPlane.valuesMax.yaw),
                        ParseFloatValue(inputChild.GetValue("Aircraft_Value_Max_Pitch"), Defaults.defaultInput.dataPlane.valuesMax.pitch),
                        ParseFloatValue(inputChild.GetValue("Aircraft_Value_Max_Roll"), Defaults.defaultInput.dataPlane.valuesMax.roll)),
                        GetEnumValue<KinematicState>(inputChild, "Aircraft_Kinematic_State_Index", Defaults.defaultInput.dataPlane.kinematicState),
                        new ThreeAxisBool(ParseBoolValue(inputChild.GetValue("Aircraft_Kinematic_Half_Yaw"), Defaults.defaultInput.dataPlane.kinHalfVals.yaw),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Kinematic_Half_Pitch"), Defaults.defaultInput.dataPlane.kinHalfVals.pitch),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Kinematic_Half_Roll"), Defaults.defaultInput.dataPlane.kinHalfVals.roll)),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Little_Endian"), Defaults.defaultInput.dataPlane.littleEndian),
                        GetEnumValue<RotationOrder>(inputChild, "Aircraft_Rotation_Order", Defaults.defaultInput.dataPlane.rotationOrder),
                        ParseBoolValue(inputChild.GetValue("Aircraft_Global_Reference"), Defaults.defaultInput.dataPlane.globalReference)),
                        new DataHeadset(ParseBoolValue(inputChild.GetValue("Head_Auto_Connect"), Defaults.defaultInput.dataHMD.autoConnect),
                        new SourceIncludes(
                            ParseBoolValue(inputChild.GetValue("Head_Include_COM"), Defaults.defaultInput.dataHMD.incl.com),
                            ParseBoolValue(inputChild.GetValue("Head_Include_UDP"), Defaults.defaultInput.dataHMD.incl.udp),
                            ParseBoolValue(inputChild.GetValue("Head_Include_TXT"), Defaults.defaultInput.dataHMD.incl.txtfile),
                            ParseBoolValue(inputChild.GetValue("Head_Include_GC1"), Defaults.defaultInput.dataHMD.incl.gc1),
                            ParseBoolValue(inputChild.GetValue("Head_Include_GC2"), Defaults.defaultInput.dataHMD.incl.gc2),
                            ParseBoolValue(inputChild.GetValue("Head_Include_OpenXR"), Defaults.defaultInput.dataHMD.incl.sdk),
                            ParseBoolValue(inputChild.GetValue("Head_Include_Manual"), Defaults.defaultInput.dataHMD.incl.manual)),
                        GetEnumValue<DataFormat>(inputChild, "Head_Input_Type", Defaults.defaultInput.dataHMD.dataFormat),
                        GetEnumValue<Delimiter>(inputChild, "Head_Line_Delim_Index", Defaults.defaultInput.dataHMD.lineDelim),
                        GetEnumValue<Delimiter>(inputChild, "Head_Val_Delim_Index", Defaults.defaultInput.dataHMD.valDelim),
                        GetEnumValue<PeldeTorProgram.Unit>(inputChild, "Head_Unit_Index", Defaults.defaultInput.dataHMD.unit),
                        ParseBoolValue(inputChild.GetValue("Head_Axis_Orient_Right_Pos_Yaw"), Defaults.defaultInput.dataHMD.axisOrientYawRightPos),
                        ParseBoolValue(inputChild.GetValue("Head_Axis_Orient_Up_Pos_Pitch"), Defaults.defaultInput.dataHMD.axisOrientPitchUpPos),
                        ParseBoolValue(inputChild.GetValue("Head_Axis_Orient_Right_Pos_Roll"), Defaults.defaultInput.dataHMD.axisOrientRollRightPos),
                        GetEnumValue<Order>(inputChild, "Head_Axis_Order_Index_Yaw", Defaults.defaultInput.dataHMD.axisOrderYaw),
                        new BytePos(inputChild.GetValue("Head_Byte_Position_Yaw") as int? ?? Defaults.defaultInput.dataHMD.yawPos.start,
                        GetEnumValue<DataType>(inputChild, "Head_Byte_Type_Yaw", Defaults.defaultInput.dataHMD.yawPos.type)),
                        GetEnumValue<Order>(inputChild, "Head_Axis_Order_Index_Pitch", Defaults.defaultInput.dataHMD.axisOrderPitch),
                        new BytePos(inputChild.GetValue("Head_Byte_Position_Pitch") as int? ?? Defaults.defaultInput.dataHMD.pitchPos.start,
                        GetEnumValue<DataType>(inputChild, "Head_Byte_Type_Pitch", Defaults.defaultInput.dataHMD.pitchPos.type)),
                        GetEnumValue<Order>(inputChild, "Head_Axis_Order_Index_Roll", Defaults.defaultInput.dataHMD.axisOrderRoll),
                        new BytePos(inputChild.GetValue("Head_Byte_Position_Roll") as int? ?? Defaults.defaultInput.dataHMD.rollPos.start,
                        GetEnumValue<DataType>(inputChild, "Head_Byte_Type_Roll", Defaults.defaultInput.dataHMD.rollPos.type)),
                        new ThreeAxisBool(ParseBoolValue(inputChild.GetValue("Head_Value_Limit_Pos_Yaw"), Defaults.defaultInput.dataHMD.valueLimitPos.yaw),
                        ParseBoolValue(inputChild.GetValue("Head_Value_Limit_Pos_Pitch"), Defaults.defaultInput.dataHMD.valueLimitPos.pitch),
                        ParseBoolValue(inputChild.GetValue("Head_Value_Limit_Pos_Roll"), Defaults.defaultInput.dataHMD.valueLimitPos.roll)),
                        new ThreeAxisBool(ParseBoolValue(inputChild.GetValue("Head_Value_Half_Yaw"), Defaults.defaultInput.dataHMD.valueHalf.yaw),
                        ParseBoolValue(inputChild.GetValue("Head_Value_Half_Pitch"), Defaults.defaultInput.dataHMD.valueHalf.pitch),
                        ParseBoolValue(inputChild.GetValue("Head_Value_Half_Roll"), Defaults.defaultInput.dataHMD.valueHalf.roll)),
                        GetEnumValue<RotationOrder>(inputChild, "Head_Rotation_Order", Defaults.defaultInput.dataHMD.rotationOrder),
                        ParseBoolValue(inputChild.GetValue("Head_Little_Endian"), Defaults.defaultInput.dataHMD.littleEndian)),
                        new DataCheck(ParseBoolValue(inputChild.GetValue("DataCheck_Enable"), Defaults.defaultInput.dataCheck.enable),
                        inputChild.GetValue("DataCheck_Threshold") as int? ?? Defaults.defaultInput.dataCheck.threshold),
                        inputChild.GetValue("Noise_Preset_Name") as string ?? Defaults.defaultInput.noisePresetName);

                    inputChild.Close();
                    return (T)(object)input;

                case "GameController":
                    RegistryKey gameControllerChild;
                    if ((gameControllerChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // Unlike the other profiles, the display name is read from
                    // Game_Controller_Name rather than taken from registryName. Missing values
                    // fall back to literals instead of a Defaults object: the name to "Game
                    // Controller", the product and vendor IDs to 0, and the enabled flag to false.
                    // The null arguments are not read from the registry at all. Each of the
                    // forty-three control values is a DWORD wrapped in a GcVal, and is 0 when
                    // absent or stored as another kind.
                    var gameController = new GameController(gameControllerChild.GetValue("Game_Controller_Name") as string ?? "Game Controller",
                        ParseUshortValue(gameControllerChild.GetValue("Game_Controller_Product_ID"), 0),
                        ParseUshortValue(gameControllerChild.GetValue("Game_Controller_Vendor_ID"), 0),
                        null,
                        ParseBoolValue(gameControllerChild.GetValue("Game_Controller_Enabled"), false),
                        null,
                        null,
                        null,
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Axis_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Axis_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Axis_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Disregards") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Enable") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Start") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Calibration_Start") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Calibration_Select") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Calibration_Back") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Stim_Pos_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Stim_Neg_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Stim_Pos_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Stim_Neg_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Stim_Pos_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Stim_Neg_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Sync_Stim") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Sens_Pos_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Sens_Neg_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Sens_Pos_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Sens_Neg_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Sens_Pos_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Sens_Neg_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Sync_Sens") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Smooth_Pos_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Smooth_Neg_Yaw") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Smooth_Pos_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Smooth_Neg_Pitch") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Smooth_Pos_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Adjust_Smooth_Neg_Roll") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Sync_Smooth") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Reset_User") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Override") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Add") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Reset_HMD") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Set_Init_Vel") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Disorient") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_DataLog") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_SDK_Enable") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_VR_Enable") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_COM_Open") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_UDP_Open") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_TXT_Start") as int? ?? 0),
                        new GameController.GcVal(gameControllerChild.GetValue("Game_Controller_Reset_Txt") as int? ?? 0));

                    gameControllerChild.Close();
                    // Called after the key is closed and before the return, so every
                    // GameController this method hands back has been through CleanDisregardedBits.
                    gameController.CleanDisregardedBits();
                    return (T)(object)gameController;

                case "HardwareMode":
                    RegistryKey hardwareChild;
                    if ((hardwareChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // Only the tunable values are read from the child key. The second argument is
                    // always an empty string. The serial number, hardware and firmware versions,
                    // board name and number, and the two capability flags are copied from
                    // Defaults.defaultHardwareMode on every read, whatever the key holds. Channel
                    // weights, thresholds, electrode and path settings and the phase count are
                    // DWORDs, and the two speeds are floats. This ComPortSettings gets eleven
                    // arguments, without the start and stop messages the Input branch passes.
                    var hardware = new HardwareMode(registryName,
                        "",
                        Defaults.defaultHardwareMode.serialNumber,
                        Defaults.defaultHardwareMode.hardwareVersion,
                        Defaults.defaultHardwareMode.boardName,
                        Defaults.defaultHardwareMode.boardNumber,
                        Defaults.defaultHardwareMode.firmwareVersion,
                        Defaults.defaultHardwareMode.multistimCapable,
                        Defaults.defaultHardwareMode.americanProduced,
                        hardwareChild.GetValue("Channel_Weight_Yaw") as int? ?? Defaults.defaultHardwareMode.chnlWeightYaw,
                        hardwareChild.GetValue("Channel_Weight_Pitch") as int? ?? Defaults.defaultHardwareMode.chnlWeightPitch,
                        hardwareChild.GetValue("Channel_Weight_Roll") as int? ?? Defaults.defaultHardwareMode.chnlWeightRoll,
                        hardwareChild.GetValue("Channel_Hop_Type") as int? ?? Defaults.defaultHardwareMode.chnlHopType,
                        hardwareChild.GetValue("Phantom_Type_Yaw") as int? ?? Defaults.defaultHardwareMode.phantomYawType,
                        hardwareChild.GetValue("Single_Channel_Threshold") as int? ?? Defaults.defaultHardwareMode.singleChnlThreshold,
                        hardwareChild.GetValue("Residual_Threshold") as int? ?? Defaults.defaultHardwareMode.residualThreshold,
                        hardwareChild.GetValue("Electrode_1_Active") as int? ?? Defaults.defaultHardwareMode.e1_incl,
                        hardwareChild.GetValue("Electrode_2_Active") as int? ?? Defaults.defaultHardwareMode.e2_incl,
                        hardwareChild.GetValue("Electrode_3_Active") as int? ?? Defaults.defaultHardwareMode.e3_incl,
                        hardwareChild.GetValue("Electrode_4_Active") as int? ?? Defaults.defaultHardwareMode.e4_incl,
                        hardwareChild.GetValue("Path_Left_Pitch") as int? ?? Defaults.defaultHardwareMode.pitchPathLeft,
                        hardwareChild.GetValue("Path_Right_Pitch") as int? ?? Defaults.defaultHardwareMode.pitchPathRight,
                        hardwareChild.GetValue("Path_Left_Roll") as int? ?? Defaults.defaultHardwareMode.rollPathLeft,
                        hardwareChild.GetValue("Path_Right_Roll") as int? ?? Defaults.defaultHardwareMode.rollPathRight,
                        hardwareChild.GetValue("Number_of_Phases") as int? ?? Defaults.defaultHardwareMode.numOfPhases,
                        ParseFloatValue(hardwareChild.GetValue("Microcontroller_Clock_Speed"), Defaults.defaultHardwareMode.mcSpeed),
                        ParseFloatValue(hardwareChild.GetValue("Multi_Stim_Speed"), Defaults.defaultHardwareMode.multiStimSpeed),
                        new ComPortSettings(hardwareChild.GetValue("COM_Port") as string ?? Defaults.defaultHardwareMode.com.port,
                        hardwareChild.GetValue("COM_Baud_Rate_Index") as int? ?? Defaults.defaultHardwareMode.com.baudRateIndex,
                        hardwareChild.GetValue("COM_Data_Bits_Index") as int? ?? Defaults.defaultHardwareMode.com.dataBitsIndex,
                        hardwareChild.GetValue("COM_Stop_Bits_Index") as int? ?? Defaults.defaultHardwareMode.com.stopBitsIndex,
                        hardwareChild.GetValue("COM_Parity_Bits_Index") as int? ?? Defaults.defaultHardwareMode.com.parityBitsIndex,
                        ParseBoolValue(hardwareChild.GetValue("COM_XON_XOFF_Enable"), Defaults.defaultHardwareMode.com.xOnXoff),
                        ParseBoolValue(hardwareChild.GetValue("COM_DTR_Enable"), Defaults.defaultHardwareMode.com.dtrEnable),
                        ParseBoolValue(hardwareChild.GetValue("COM_RTS_Enable"), Defaults.defaultHardwareMode.com.rtsEnable),
                        ParseBoolValue(hardwareChild.GetValue("New_Line_Ending"), Defaults.defaultHardwareMode.com.newLineEnding),
                        ParseBoolValue(hardwareChild.GetValue("Carriage_Return"), Defaults.defaultHardwareMode.com.carriageReturn),
                        ParseBoolValue(hardwareChild.GetValue("COM_Start_Stop_Send"), Defaults.defaultHardwareMode.com.startstopSend)));

                    hardwareChild.Close();
                    return (T)(object)hardware;

                // A Txtfile's name comes from its Name value rather than from registryName, and it
                // has no fallback. A child key without a string Name therefore gives a Txtfile
                // whose name is null.
                case "Txtfile":
                    RegistryKey pathChild;
                    if ((pathChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // The registry holds no date type, so the time is kept as its ticks (a QWORD);
                    // a missing or unreadable value falls back to the default time.
                    var txtfile = new Txtfile(pathChild.GetValue("Name") as string,
                        new DateTime(RegistryManager.ParseLong(pathChild.GetValue("Last_Accessed"), Defaults.defaultTxtfile.lastAccessed.Ticks)));

                    pathChild.Close();
                    return (T)(object)txtfile;

                case "Camera":
                    RegistryKey cameraChild;
                    if ((cameraChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // The four parse strings each fall back to Defaults.defaultCamera when missing
                    // or stored as a non-string kind; the camera's name is registryName.
                    var camera = new Camera(registryName,
                        cameraChild.GetValue("Parse_Time_Start") as string ?? Defaults.defaultCamera.parseTimeStart,
                        cameraChild.GetValue("Parse_Time_End") as string ?? Defaults.defaultCamera.parseTimeEnd,
                        cameraChild.GetValue("Parse_Velocity_Start") as string ?? Defaults.defaultCamera.parseVelocityStart,
                        cameraChild.GetValue("Parse_Velocity_End") as string ?? Defaults.defaultCamera.parseVelocityEnd);

                    cameraChild.Close();
                    return (T)(object)camera;

                case "Settings":
                    RegistryKey settingChild;
                    if ((settingChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // Integers and floats are not interchangeable here.
                    // Stimulation_Onset_Rate_Hardware is read as a DWORD, while
                    // Stimulation_Onset_Rate_Sensation goes through the float parser, so the
                    // hardware rate saved as text or as a QWORD reads as the default instead. The
                    // trackbar value named Angular_Acceleration fills the default field angVel.
                    // The groups follow the Settings constructor's order: save flag and location,
                    // graphics, stimulation, trackbars, applied kinematic state, disorientation
                    // flags and sensitivity model.
                    var setting = new Settings(registryName,
                        ParseBoolValue(settingChild.GetValue("Save_To_Registry"), Defaults.defaultSettings.saveToRegistry),
                        settingChild.GetValue("Save_Location") as string ?? Defaults.defaultSettings.saveLocation,
                        new GraphicsSettings(
                        settingChild.GetValue("Graphics_Interval_Period") as int? ?? Defaults.defaultSettings.graphics.intervalPeriod,
                        settingChild.GetValue("Graphics_Chart_Length") as int? ?? Defaults.defaultSettings.graphics.chartLength,
                        settingChild.GetValue("Graphics_Chart_Window") as int? ?? Defaults.defaultSettings.graphics.chartWindow,
                        ParseBoolValue(settingChild.GetValue("Graphics_Plane_3D"), Defaults.defaultSettings.graphics.plane3D),
                        ParseBoolValue(settingChild.GetValue("Graphics_Head_3D"), Defaults.defaultSettings.graphics.head3D),
                        ParseBoolValue(settingChild.GetValue("Graphics_Show_Arrows"), Defaults.defaultSettings.graphics.showArrows),
                        ParseBoolValue(settingChild.GetValue("Graphics_Show_Electrode_Values"), Defaults.defaultSettings.graphics.showElectrodeValues),
                        ParseBoolValue(settingChild.GetValue("Graphics_Show_Current_Values"), Defaults.defaultSettings.graphics.showCurrentValues),
                        ParseBoolValue(settingChild.GetValue("Graphics_Change_Size"), Defaults.defaultSettings.graphics.changeSize)),
                        new StimSettings(
                        settingChild.GetValue("Stimulation_Frequency") as int? ?? Defaults.defaultSettings.stim.frequency,
                        ParseFloatValue(settingChild.GetValue("Stimulation_Onset_Rate_Sensation"), Defaults.defaultSettings.stim.onsetRateSens),
                        settingChild.GetValue("Stimulation_Onset_Rate_Hardware") as int? ?? Defaults.defaultSettings.stim.onsetRateHardware,
                        ParseFloatValue(settingChild.GetValue("Stimulation_Settings_Current_Minimum"), Defaults.defaultSettings.stim.minCurrent),
                        ParseFloatValue(settingChild.GetValue("Stimulation_Settings_Current_Maximum"), Defaults.defaultSettings.stim.maxCurrent)),
                        new TrackbarDivisions(
                        settingChild.GetValue("Trackbar_Divisions_Peak_Stimulation") as int? ?? Defaults.defaultSettings.trkbardiv.stimPeak,
                        settingChild.GetValue("Trackbar_Divisions_Channel_Sensitivity") as int? ?? Defaults.defaultSettings.trkbardiv.chnlSens,
                        settingChild.GetValue("Trackbar_Divisions_Angular_Acceleration") as int? ?? Defaults.defaultSettings.trkbardiv.angVel,
                        settingChild.GetValue("Trackbar_Divisions_Head_Position") as int? ?? Defaults.defaultSettings.trkbardiv.headPos),
                        GetEnumValue<KinematicState>(settingChild, "Applied_Kinematic_State", Defaults.defaultSettings.appliedKinState),
                        new ThreeAxisBool(
                        ParseBoolValue(settingChild.GetValue("Include_Disorientation_Yaw"), Defaults.defaultSettings.disorientation.yaw),
                        ParseBoolValue(settingChild.GetValue("Include_Disorientation_Pitch"), Defaults.defaultSettings.disorientation.pitch),
                        ParseBoolValue(settingChild.GetValue("Include_Disorientation_Roll"), Defaults.defaultSettings.disorientation.roll)),
                        GetEnumValue<SensitivityModel>(settingChild, "Sensitivity_Model_Type", Defaults.defaultSettings.sensitivityModel));

                    settingChild.Close();
                    return (T)(object)setting;

                case "DataLog":
                    RegistryKey dataLogChild;
                    if ((dataLogChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // The null arguments are left for the constructor and are never read from the
                    // registry. Only the log switch, the file path, the ask-for-name flag and the
                    // include flags come from the key. The four ThreeAxisBool groups each take
                    // yaw, pitch and roll from their own value names, each falling back to the
                    // matching axis of Defaults.defaultDataLog.
                    var dataLog = new DataLog(registryName,
                        ParseBoolValue(dataLogChild.GetValue("Log_Data"), Defaults.defaultDataLog.logData),
                        null,
                        dataLogChild.GetValue("File_Path") as string ?? Defaults.defaultDataLog.filePath,
                        null,
                        null,
                        null,
                        null,
                        ParseBoolValue(dataLogChild.GetValue("Ask_For_Name"), Defaults.defaultDataLog.askForName),
                        null,
                        ParseBoolValue(dataLogChild.GetValue("Include_Time"), Defaults.defaultDataLog.includeTime),
                        ParseBoolValue(dataLogChild.GetValue("Include_Input_Profile"), Defaults.defaultDataLog.includeInputProfile),
                        ParseBoolValue(dataLogChild.GetValue("Include_Hardware_Settings"), Defaults.defaultDataLog.includeHardwareSettings),
                        ParseBoolValue(dataLogChild.GetValue("Include_Hardware_Profile"), Defaults.defaultDataLog.includeHardwareProfile),
                        ParseBoolValue(dataLogChild.GetValue("Include_User_Profile"), Defaults.defaultDataLog.includeUserProfile),
                        ParseBoolValue(dataLogChild.GetValue("Include_Input_Source"), Defaults.defaultDataLog.includeInputSource),
                        ParseBoolValue(dataLogChild.GetValue("Include_Raw_Data"), Defaults.defaultDataLog.includeRawData),
                        new ThreeAxisBool(
                        ParseBoolValue(dataLogChild.GetValue("Include_Angular_Velocities_Percents_Yaw"), Defaults.defaultDataLog.includeAngularVelPer.yaw),
                        ParseBoolValue(dataLogChild.GetValue("Include_Angular_Velocities_Percents_Pitch"), Defaults.defaultDataLog.includeAngularVelPer.pitch),
                        ParseBoolValue(dataLogChild.GetValue("Include_Angular_Velocities_Percents_Roll"), Defaults.defaultDataLog.includeAngularVelPer.roll)),
                        new ThreeAxisBool(
                        ParseBoolValue(dataLogChild.GetValue("Include_Head_Orientation_Degrees_Yaw"), Defaults.defaultDataLog.includeHeadOrientDeg.yaw),
                        ParseBoolValue(dataLogChild.GetValue("Include_Head_Orientation_Degrees_Pitch"), Defaults.defaultDataLog.includeHeadOrientDeg.pitch),
                        ParseBoolValue(dataLogChild.GetValue("Include_Head_Orientation_Degrees_Roll"), Defaults.defaultDataLog.includeHeadOrientDeg.roll)),
                        new ThreeAxisBool(
                        ParseBoolValue(dataLogChild.GetValue("Include_Perceived_Velocities_Percents_Yaw"), Defaults.defaultDataLog.includePerceivedVelPer.yaw),
                        ParseBoolValue(dataLogChild.GetValue("Include_Perceived_Velocities_Percents_Pitch"), Defaults.defaultDataLog.includePerceivedVelPer.pitch),
                        ParseBoolValue(dataLogChild.GetValue("Include_Perceived_Velocities_Percents_Roll"), Defaults.defaultDataLog.includePerceivedVelPer.roll)),
                        new ThreeAxisBool(
                        ParseBoolValue(dataLogChild.GetValue("Include_Currents_Yaw"), Defaults.defaultDataLog.includeCurrent.yaw),
                        ParseBoolValue(dataLogChild.GetValue("Include_Currents_Pitch"), Defaults.defaultDataLog.includeCurrent.pitch),
                        ParseBoolValue(dataLogChild.GetValue("Include_Currents_Roll"), Defaults.defaultDataLog.includeCurrent.roll)),
                        ParseBoolValue(dataLogChild.GetValue("Include_Electrode_One"), Defaults.defaultDataLog.includeElectrodeOne),
                        ParseBoolValue(dataLogChild.GetValue("Include_Electrode_Two"), Defaults.defaultDataLog.includeElectrodeTwo),
                        ParseBoolValue(dataLogChild.GetValue("Include_Electrode_Three"), Defaults.defaultDataLog.includeElectrodeThree),
                        ParseBoolValue(dataLogChild.GetValue("Include_Electrode_Four"), Defaults.defaultDataLog.includeElectrodeFour),
                        ParseBoolValue(dataLogChild.GetValue("Include_Stim_Commands"), Defaults.defaultDataLog.includeStimCommands));

                    dataLogChild.Close();
                    return (T)(object)dataLog;

                case "ModelViewer":
                    RegistryKey modelViewerChild;
                    if ((modelViewerChild = regKey.OpenSubKey(registryName)) == null)
                    {
                        return default(T);
                    }

                    // Position and orientation are each stored twice, once for CoM and once for
                    // the window, as three floats with Yaw, Pitch and Roll suffixes, even for
                    // positions. Scale, zoom and the two light levels are floats too, and
                    // Model_Path is a string that falls back to the default model.
                    var modelViewer = new ModelViewer(registryName,
                        modelViewerChild.GetValue("Model_Path") as string ?? Defaults.defaultModelViewer.model,
                        new ThreeAxis(ParseFloatValue(modelViewerChild.GetValue("Model_Position_CoM_Yaw"), Defaults.defaultModelViewer.posCoM.yaw),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Position_CoM_Pitch"), Defaults.defaultModelViewer.posCoM.pitch),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Position_CoM_Roll"), Defaults.defaultModelViewer.posCoM.roll)),
                        new ThreeAxis(ParseFloatValue(modelViewerChild.GetValue("Model_Orientation_CoM_Yaw"), Defaults.defaultModelViewer.orientationCoM.yaw),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Orientation_CoM_Pitch"), Defaults.defaultModelViewer.orientationCoM.pitch),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Orientation_CoM_Roll"), Defaults.defaultModelViewer.orientationCoM.roll)),
                        new ThreeAxis(ParseFloatValue(modelViewerChild.GetValue("Model_Position_Window_Yaw"), Defaults.defaultModelViewer.posWindow.yaw),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Position_Window_Pitch"), Defaults.defaultModelViewer.posWindow.pitch),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Position_Window_Roll"), Defaults.defaultModelViewer.posWindow.roll)),
                        new ThreeAxis(ParseFloatValue(modelViewerChild.GetValue("Model_Orientation_Window_Yaw"), Defaults.defaultModelViewer.orientationWindow.yaw),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Orientation_Window_Pitch"), Defaults.defaultModelViewer.orientationWindow.pitch),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Orientation_Window_Roll"), Defaults.defaultModelViewer.orientationWindow.roll)),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Scale"), Defaults.defaultModelViewer.scale),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Zoom"), Defaults.defaultModelViewer.zoom),
                        ParseBoolValue(modelViewerChild.GetValue("Model_ShowAxis"), Defaults.defaultModelViewer.showAxis),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Light_Ambient"), Defaults.defaultModelViewer.ambient),
                        ParseFloatValue(modelViewerChild.GetValue("Model_Light_Diffuse"), Defaults.defaultModelViewer.diffuse));

                    modelViewerChild.Close();
                    return (T)(object)modelViewer;

                case "String":
                    // Here registryName names a value directly under the String key, not a child
                    // key, and the value is turned into text whatever kind it was stored as.
                    var stringRes = regKey.GetValue(registryName);
                    // A missing value returns null, since default(T) for string is null.
                    if (stringRes == null) return default(T);
                    if (stringRes is string _strRes) return (T)(object)_strRes;
                    // A DWORD comes back boxed as int and becomes its decimal text, so 42 reads as
                    // "42".
                    if (stringRes is int _intRes) return (T)(object)_intRes.ToString();
                    // Binary data becomes upper-case hex with BitConverter's dashes removed: the
                    // bytes 0x0A and 0xFF give "0A-FF" and then "0AFF".
                    if (stringRes is byte[] _byteArr) return (T)(object)BitConverter.ToString(_byteArr).Replace("-", "");
                    // Any other kind falls to ToString. A QWORD (boxed long) gives its decimal
                    // text, while a multi-string value (string[]) gives the array's type name, not
                    // its contents.
                    return (T)(object)stringRes.ToString();

                case "Boolean":
                    // A missing value gives false, just as a stored false does, so a caller cannot
                    // tell the two apart.
                    var boolRes = regKey.GetValue(registryName);
                    if (boolRes == null) return default(T);
                    if (boolRes is bool _boolObj) return (T)(object)_boolObj;
                    // Convert.ToBoolean maps a DWORD to true for any nonzero number (0 gives
                    // false, 1 or 7 give true). It parses the strings True and False in any letter
                    // case. Any other string throws FormatException and binary data throws
                    // InvalidCastException, and neither is caught here.
                    return (T)(object)Convert.ToBoolean(boolRes);

                case "NoisePreset":
                    // A preset is one child key holding every noise type's settings for all three
                    // axes, with value names built below from type, axis and field.
                    RegistryKey npKey = regKey.OpenSubKey(registryName);
                    // No child key means no preset at all: the result is null here, not a preset
                    // filled with the literal defaults.
                    if (npKey == null) return default(T);
                    // One slot per NoiseType member, so the preset always carries an entry for
                    // every type even when the key stores none of its values. Such entries take
                    // the literal defaults below rather than values from a Defaults object.
                    var typeCount = Enum.GetValues(typeof(NoiseType)).Length;
                    var configsPresent = new NoiseTypeConfig[typeCount];
                    // The order Yaw, Pitch, Roll here fixes which axisConfigs entry becomes each
                    // of the three NoiseTypeConfig arguments.
                    string[] axisSuffixes = { "Yaw", "Pitch", "Roll" }; // Axes
                    for (var iType = 0; iType < typeCount; iType++)
                    {
                        // The loop index is cast straight to NoiseType, so slot i holds the member
                        // whose value is i. This lines up with the enum only when its members are
                        // numbered from 0 with no gaps.
                        var currentType = (NoiseType)iType;
                        // Created fresh for each noise type, so each NoiseTypeConfig is built from
                        // its own three axis objects.
                        var axisConfigs = new NoiseAxisConfig[3];
                        for (var axis = 0; axis < 3; axis++)
                        {
                            // Formatting the enum gives its member name. For the member with value
                            // 0 and the Roll axis, the amplitude is read from that member's name
                            // followed by _Roll_Amplitude.
                            var prefix = $"{currentType}_{axisSuffixes[axis]}";
                            // Missing fields take fixed literals: amplitude 0.5, frequency 1,
                            // offset 0, phase 0, duty cycle 50, bandwidth 1 and smoothness 0.5. An
                            // empty preset key therefore yields every type and axis switched off
                            // with those values.
                            axisConfigs[axis] = new NoiseAxisConfig(
                                ParseBoolValue(
                                    npKey.GetValue(prefix + "_Enabled"),
                                    false), // disabled by default
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_Amplitude"),
                                            0.5f),
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_Frequency"),
                                            1f),
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_Offset"),
                                            0f),
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_Phase"),
                                            0f),
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_DutyCycle"),
                                            50f),
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_Bandwidth"),
                                            1f),
                                        ParseFloatValue(
                                            npKey.GetValue(prefix + "_Smoothness"),
                                            0.5f));
                        }
                        // Package them into the config for this NoiseType
                        configsPresent[iType] = new NoiseTypeConfig(axisConfigs[0], axisConfigs[1], axisConfigs[2]);
                    }
                    // Build the final NoisePreset object from name + configs
                    var preset = new NoisePreset(registryName, configsPresent);
                    // Closed only after both loops finish, since every iteration reads from npKey.
                    npKey.Close();
                    return (T)(object)preset;

                case "Version":
                    // Version parts are kept in a child key named by registryName as the four
                    // DWORDs Major, Minor, Build and Revision.
                    var verKey = regKey.OpenSubKey(registryName);
                    if (verKey == null) return default(T);

                    // Each part falls back independently, so a key holding only Major takes the
                    // other three parts from Defaults.defaultVersion.
                    int major = verKey.GetValue("Major") as int? ?? Defaults.defaultVersion.Major;
                    int minor = verKey.GetValue("Minor") as int? ?? Defaults.defaultVersion.Minor;
                    int build = verKey.GetValue("Build") as int? ?? Defaults.defaultVersion.Build;
                    int revision = verKey.GetValue("Revision") as int? ?? Defaults.defaultVersion.Revision;

                    verKey.Close();
                    // The four-part Version constructor throws ArgumentOutOfRangeException for any
                    // negative part. A stored -1 would throw. So would falling back to
                    // Defaults.defaultVersion if it was built with fewer than four parts, since
                    // its unset Build or Revision reads as -1.
                    return (T)(object)new Version(major, minor, build, revision);

                default:
                    // Any other T reads a value directly under a key named after T.
                    var someRes = regKey.GetValue(registryName);
                    // The cast unboxes, so the stored kind must match T exactly. A DWORD read as
                    // int works, but the same DWORD read as long or uint throws
                    // InvalidCastException. Binary data read as byte[] works, because that type's
                    // Name, Byte[], reaches this branch.
                    return (someRes == null) ? default(T) : (T)someRes;
            }
        }

        // The value parsers the branches above use, kept in RegistryManager.
        private static bool ParseBoolValue(object value, bool defaultValue) => RegistryManager.ParseBool(value, defaultValue);
        /// <summary>
        /// Every float field above passes through this one method, so how
        /// RegistryManager.ParseFloat treats a given value decides it for all of them at once.
        /// </summary>
        private static float ParseFloatValue(object value, float defaultValue) => RegistryManager.ParseFloat(value, defaultValue);
        /// <summary>
        /// The default arrives as int and is narrowed by a cast that wraps in the default unchecked
        /// context: 0 stays 0, but -1 would become 65535 and 70000 would become 4464.
        /// </summary>
        private static ushort ParseUshortValue(object value, int defaultValue) => RegistryManager.ParseUshort(value, (ushort)defaultValue);
        /// <summary>
        /// Takes the raw UDP_Address object with the default IPAddress and leaves the conversion to
        /// RegistryManager.ParseIPAddress.
        /// </summary>
        private static System.Net.IPAddress GetUdpAddressOrDefault(object value, System.Net.IPAddress defaultValue) => RegistryManager.ParseIPAddress(value, defaultValue);
        /// <summary>
        /// Reads the named value itself, then hands the raw object to RegistryManager.ParseEnum.
        /// The Enum constraint lets each call site name the target enum, as
        /// GetEnumValue&lt;DataType&gt; does, and rejects non-enum types at compile time.
        /// </summary>
        private static T GetEnumValue<T>(RegistryKey key, string valueName, T defaultValue) where T : Enum => RegistryManager.ParseEnum(key.GetValue(valueName), defaultValue);
    }
}
