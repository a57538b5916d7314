/*
 * Maps one textual key/value pair onto a field of an input profile, a hardware mode or a user
 * profile, parsing the value into that field's type. Three header keys pick a named profile from
 * the in-memory lists and set a section marker. The COM settings that follow read that marker to
 * decide which profile receives them. Because the chosen profiles and the section are ref
 * parameters, state carries from one call to the next only when the caller passes the same
 * variables each time and feeds the pairs in file order. A value that fails to parse is dropped,
 * and the field keeps its earlier content.
 */
using Microsoft.Win32;
using System;
using System.Net;
using static _norvoNo.Input;

namespace _norvoNo
{
    public partial class PeldeTorProgram
    {
        /// <summary>
        /// Applies a single setting and returns nothing; all its effects go through the four ref
        /// parameters. A header key can replace the caller's profile variable with a list element,
        /// and it always changes the caller's section. Any other key writes into a field of
        /// whichever object those variables refer to at that moment. If the target variable is null
        /// when a field key arrives, the member access throws NullReferenceException, so the caller
        /// must supply non-null profiles or send a matching header first. Unknown keys and
        /// unparsable values have no effect and raise no error.
        /// </summary>
        void ApplySetting(string key, string value,
            ref Input inputProfile, ref User userProfile, ref HardwareMode hardwareMode, ref DatalogSection section)
        {
            // The raw key is compared first, exactly and case-sensitively, so only the three
            // header spellings below switch profiles. Every other key is converted before the
            // inner comparison, which means a header key is never passed to
            // RegistryManager.ToRegistryKey.
            switch (key)
            {
                // Sets the section before the lookup and whatever the lookup finds. A header
                // naming an unknown profile still routes the COM keys that follow to inputProfile,
                // which keeps pointing at the profile the caller already had.
                case "Input Profile":
                    section = DatalogSection.InputProfile;
                    // List.Find returns the first element whose name equals value under ordinal
                    // string equality, or null when none does. With duplicate names, the earliest
                    // entry in inputsList wins.
                    Input input = inputsList.Find(i => i.name == value);

                    // The null check keeps the caller's existing profile when no name matches. For
                    // example, an "Input Profile" with a value that is not in the list leaves
                    // inputProfile unchanged, and later keys in this section edit that unchanged
                    // object. On a match, the caller's variable now refers to the list's own
                    // element, so later field writes change that element inside the list.
                    if (input != null)
                        inputProfile = input;

                    break;
                // Works the same way as the input header, but searches hardwareModesList. It also
                // switches the section so that later COM_* keys write into hardwareMode.com
                // instead of inputProfile.com.
                case "Hardware Profile":
                    section = DatalogSection.HardwareProfile;
                    HardwareMode hw = hardwareModesList.Find(i => i.name == value);

                    if (hw != null)
                        hardwareMode = hw;

                    break;
                // Selects the user profile by name through the same lookup-then-guard steps. It
                // sets the section to UserProfile, which matches neither COM routing branch, so
                // any COM_* key routed by section that arrives after this header is parsed and
                // then discarded.
                case "User Profile":
                    section = DatalogSection.UserProfile;
                    User user = usersList.Find(i => i.name == value);

                    if (user != null)
                        userProfile = user;

                    break;
                // Handles every key other than the three headers. The section variable is only
                // read here, never changed, so the routing set by the last header stays in force
                // until another header arrives.
                default:
                    // The labels below are compared with the string returned by
                    // RegistryManager.ToRegistryKey(key), not with the raw key. The comparison is
                    // exact and case-sensitive. This switch has no default label, so a converted
                    // key that matches no label is ignored without any error.
                    switch (RegistryManager.ToRegistryKey(key))
                    {
                        // int.TryParse(string, out int) uses the current culture and allows
                        // surrounding whitespace and a leading sign. For example, " -2 " stores
                        // -2, while "3.0" or "" fail, and primarySource keeps its previous value.
                        case "Primary_Source":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.primarySource = res;
                            }
                            break;
                        // The signal-input type and source are stored as plain integers with no
                        // range check. Any parsable int, including a negative one, replaces the
                        // previous value.
                        case "Signal_Inputs_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalInputs.type = res;
                            }
                            break;
                        case "Signal_Inputs_Source":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalInputs.source = res;
                            }
                            break;
                        // Start and stop messages are stored exactly as given, with no parsing or
                        // trimming. An empty value replaces the old message with an empty string.
                        case "Signal_Inputs_Start_Message":
                            inputProfile.signalInputs.startMessage = value;
                            break;
                        case "Signal_Inputs_Stop_Message":
                            inputProfile.signalInputs.stopMessage = value;
                            break;
                        // Only the start member of bytePos comes from this key. Its type member is
                        // filled by the separate Byte_Type key, so the two can arrive in either
                        // order.
                        case "Signal_Inputs_Byte_Position":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalInputs.bytePos.start = res;
                            }
                            break;
                        // The integer is cast to Input.DataType. A C# enum cast does not check
                        // that the number names a member, so a value such as 99 is stored as it
                        // is.
                        case "Signal_Inputs_Byte_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalInputs.bytePos.type = (Input.DataType)res;
                            }
                            break;
                        // This block fills inputProfile.signalStim with the same key suffixes and
                        // parsing rules as the signalInputs block above. Keys for the two groups
                        // differ only in their Signal_Inputs_ or Signal_Stim_ prefix.
                        case "Signal_Stim_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalStim.type = res;
                            }
                            break;
                        case "Signal_Stim_Source":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalStim.source = res;
                            }
                            break;
                        case "Signal_Stim_Start_Message":
                            inputProfile.signalStim.startMessage = value;
                            break;
                        case "Signal_Stim_Stop_Message":
                            inputProfile.signalStim.stopMessage = value;
                            break;
                        case "Signal_Stim_Byte_Position":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalStim.bytePos.start = res;
                            }
                            break;
                        case "Signal_Stim_Byte_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.signalStim.bytePos.type = (Input.DataType)res;
                            }
                            break;
                        // The port name is stored as raw text. Its destination depends on the last
                        // header seen: InputProfile writes inputProfile.com, HardwareProfile
                        // writes hardwareMode.com, and any other section, such as UserProfile,
                        // drops the value.
                        case "COM_Port":
                            {
                                if (section == DatalogSection.InputProfile)
                                    inputProfile.com.port = value;
                                else if (section == DatalogSection.HardwareProfile)
                                    hardwareMode.com.port = value;
                            }
                            break;
                        // The value is parsed before the section is checked, so a bad number is
                        // discarded in every section. The stored number goes into the field named
                        // as an index and is not checked against any list of rates.
                        case "COM_Baud_Rate_Index":
                            {
                                if (int.TryParse(value, out int res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.baudRateIndex = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.baudRateIndex = res;
                                }
                            }
                            break;
                        // The data-bits, stop-bits and parity-bits indexes follow the same
                        // parse-then-route pattern as the baud rate index. Each one writes to the
                        // input or hardware COM settings according to the section, and nowhere in
                        // any other section.
                        case "COM_Data_Bits_Index":
                            {
                                if (int.TryParse(value, out int res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.dataBitsIndex = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.dataBitsIndex = res;
                                }
                            }
                            break;
                        case "COM_Stop_Bits_Index":
                            {
                                if (int.TryParse(value, out int res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.stopBitsIndex = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.stopBitsIndex = res;
                                }
                            }
                            break;
                        case "COM_Parity_Bits_Index":
                            {
                                if (int.TryParse(value, out int res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.parityBitsIndex = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.parityBitsIndex = res;
                                }
                            }
                            break;
                        // bool.TryParse accepts "true" or "false" in any letter case, with
                        // surrounding whitespace. For example, "TRUE" sets the flag, while "1",
                        // "yes" or "on" fail and leave it unchanged.
                        case "COM_XON_XOFF_Enable":
                            {
                                if (bool.TryParse(value, out bool res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.xOnXoff = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.xOnXoff = res;
                                }
                            }
                            break;
                        case "COM_DTR_Enable":
                            {
                                if (bool.TryParse(value, out bool res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.dtrEnable = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.dtrEnable = res;
                                }
                            }
                            break;
                        case "COM_RTS_Enable":
                            {
                                if (bool.TryParse(value, out bool res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.rtsEnable = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.rtsEnable = res;
                                }
                            }
                            break;
                        // The line-ending, carriage-return and start/stop-send flags below use the
                        // same boolean parse and section routing as the handshake flags above.
                        case "New_Line_Ending":
                            {
                                if (bool.TryParse(value, out bool res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.newLineEnding = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.newLineEnding = res;
                                }
                            }
                            break;
                        case "Carriage_Return":
                            {
                                if (bool.TryParse(value, out bool res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.carriageReturn = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.carriageReturn = res;
                                }
                            }
                            break;
                        case "COM_Start_Stop_Send":
                            {
                                if (bool.TryParse(value, out bool res))
                                {
                                    if (section == DatalogSection.InputProfile)
                                        inputProfile.com.startstopSend = res;
                                    else if (section == DatalogSection.HardwareProfile)
                                        hardwareMode.com.startstopSend = res;
                                }
                            }
                            break;
                        // Unlike the other COM keys, the start and stop messages always go to
                        // inputProfile.com whatever the section is. Under a hardware header, these
                        // two keys therefore change the input profile's settings.
                        case "COM_Start_Message":
                            inputProfile.com.startMessage = value;
                            break;
                        case "COM_Stop_Message":
                            inputProfile.com.stopMessage = value;
                            break;
                        // The text-file path is stored verbatim. Nothing here checks that the file
                        // exists or that the path is well formed.
                        case "TXT_Path":
                            inputProfile.txt.txtPath = value;
                            break;
                        // float.TryParse(string, out float) uses the current culture, so the
                        // decimal separator depends on the machine's regional settings. For
                        // example, "0.5" parses to 0.5 under a culture that uses a period as its
                        // decimal mark.
                        case "TXT_Interval_Period":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.txt.intervalPeriod = res;
                            }
                            break;
                        // The listen port is stored as any parsable int, with no range check at
                        // this point. A value such as 70000 is kept as it is.
                        case "UDP_Listen_Port":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.udp.listenPort = res;
                            }
                            break;
                        case "UDP_Address":
                            {
                                if (IPAddress.TryParse(value, out IPAddress res))
                                    inputProfile.udp.address = res;
                            }
                            break;
                        // This start/stop flag belongs to the UDP settings and ignores the
                        // section, unlike COM_Start_Stop_Send. Only a successful boolean parse
                        // changes it.
                        case "UDP_Startstop_Send":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.udp.startstopSend = res;
                            }
                            break;
                        case "UDP_Start_Message":
                            inputProfile.udp.startMessage = value;
                            break;
                        case "UDP_Stop_Message":
                            inputProfile.udp.stopMessage = value;
                            break;
                        // Enum.TryParse is called with ignoreCase set to true, so member names
                        // match in any letter case. It also accepts numeric text, and a number
                        // that names no member still succeeds and is stored.
                        case "UDP_Format":
                            {
                                if (Enum.TryParse(value, true, out UdpFormat res))
                                    inputProfile.udp.format = res;
                            }
                            break;
                        // The entity id is parsed as an int and stored without any bounds check.
                        case "UDP_Ownship_Entity_Id":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.udp.ownshipEntityId = res;
                            }
                            break;
                        // Each include flag for the aircraft data is set independently. Several
                        // can be true at once, because nothing here enforces a single source.
                        case "Aircraft_Include_COM":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.com = res;
                            }
                            break;
                        case "Aircraft_Include_UDP":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.udp = res;
                            }
                            break;
                        case "Aircraft_Include_TXT":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.txtfile = res;
                            }
                            break;
                        case "Aircraft_Include_GC1":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.gc1 = res;
                            }
                            break;
                        case "Aircraft_Include_GC2":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.gc2 = res;
                            }
                            break;
                        case "Aircraft_Include_SDK":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.sdk = res;
                            }
                            break;
                        // The SDK type is parsed by name, ignoring case, through Enum.TryParse,
                        // just like the UDP format. Numeric text is accepted too, and unknown
                        // names leave the type unchanged.
                        case "Aircraft_SDK_Type":
                            {
                                if (Enum.TryParse(value, true, out SDKType res))
                                    inputProfile.dataPlane.sdkType = res;
                            }
                            break;
                        case "Aircraft_Include_Manual":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.incl.manual = res;
                            }
                            break;
                        // Unlike the SDK type, the data format arrives as a number and is cast
                        // straight to DataFormat. Any int is therefore stored, whether or not it
                        // names a member.
                        case "Aircraft_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.dataFormat = (DataFormat)res;
                            }
                            break;
                        // The line and value delimiters are stored by casting the parsed index to
                        // Delimiter. The two keys do not check each other, so both may hold the
                        // same delimiter.
                        case "Aircraft_Line_Delimiter_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.lineDelim = (Delimiter)res;
                            }
                            break;
                        case "Aircraft_Value_Delimiter_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.valDelim = (Delimiter)res;
                            }
                            break;
                        // The four time-part flags (hours, minutes, seconds, milliseconds) are set
                        // one key at a time. Any combination, including all false, is stored.
                        case "Aircraft_Value_Include_Time_Hours":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.timeInclHours = res;
                            }
                            break;
                        case "Aircraft_Value_Include_Time_Minutes":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.timeInclMinutes = res;
                            }
                            break;
                        case "Aircraft_Value_Include_Time_Seconds":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.timeInclSeconds = res;
                            }
                            break;
                        case "Aircraft_Value_Include_Time_Milliseconds":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.timeInclMilliseconds = res;
                            }
                            break;
                        // The time and millisecond separators use the same cast-from-index rule as
                        // the line and value delimiters above.
                        case "Aircraft_Value_Time_Separator_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.timeDelim = (Delimiter)res;
                            }
                            break;
                        case "Aircraft_Value_Millis_Separator_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.millisecondsDelim = (Delimiter)res;
                            }
                            break;
                        // The timecode type is stored by casting the parsed int to TimeType, with
                        // no membership check.
                        case "Aircraft_Value_Timecode_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.timeType = (TimeType)res;
                            }
                            break;
                        // Position keys for the timecode fill timecodePos. The Start key writes
                        // the start member as a plain int.
                        case "Aircraft_Value_Timecode_Position_Start":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.timecodePos.start = res;
                            }
                            break;
                        case "Aircraft_Value_Timecode_Position_End":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.timecodePos.type = (DataType)res;
                            }
                            break;
                        // The frame-addition mode is cast from its parsed index to FrameAddition.
                        // Frame separator and position follow with the same index and position
                        // patterns used for the timecode.
                        case "Aircraft_Value_Frame_Addition_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.frameAddition = (FrameAddition)res;
                            }
                            break;
                        case "Aircraft_Value_Frame_Separator_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.frameDelim = (Delimiter)res;
                            }
                            break;
                        case "Aircraft_Value_Frame_Position_Start":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.framePos.start = res;
                            }
                            break;
                        case "Aircraft_Value_Frame_Position_End":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.framePos.type = (DataType)res;
                            }
                            break;
                        // The response type and its byte data type are two separate casts. They
                        // are filled independently, each from its own key.
                        case "Aircraft_Value_Response_Type_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.responseType = (ResponseType)res;
                            }
                            break;
                        case "Aircraft_Value_Response_Type_Byte":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.responseDataType = (DataType)res;
                            }
                            break;
                        // The response message and its start and end markers are raw strings,
                        // stored exactly as read, with no escaping or validation.
                        case "Aircraft_Value_Response_Message":
                            inputProfile.dataPlane.responseMsg = value;
                            break;
                        case "Aircraft_Value_Response_Message_SOM":
                            inputProfile.dataPlane.responseSOM = value;
                            break;
                        case "Aircraft_Value_Response_Message_EOM":
                            inputProfile.dataPlane.responseEOM = value;
                            break;
                        // The unit is stored by casting its index to Unit, with no range check.
                        case "Aircraft_Unit_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.unit = (Unit)res;
                            }
                            break;
                        // The axis orientation flags for yaw, pitch and roll each come from their
                        // own boolean key. A failed parse leaves that axis's previous orientation
                        // in place.
                        case "Aircraft_Axis_Orient_Right_Pos_Yaw":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.axisOrientYawRightPos = res;
                            }
                            break;
                        case "Aircraft_Axis_Orient_Up_Pos_Pitch":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.axisOrientPitchUpPos = res;
                            }
                            break;
                        case "Aircraft_Axis_Orient_Right_Pos_Roll":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.axisOrientRollRightPos = res;
                            }
                            break;
                        // Each axis has three keys: an order index cast to Order, a byte start
                        // position, and a DataType. These are filled yaw first, then pitch, then
                        // roll, but any arrival order gives the same result, because each key
                        // writes only its own field.
                        case "Aircraft_Axis_Order_Index_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.axisOrderYaw = (Order)res;
                            }
                            break;
                        case "Aircraft_Byte_Position_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.yawPos.start = res;
                            }
                            break;
                        case "Aircraft_Byte_Type_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.yawPos.type = (DataType)res;
                            }
                            break;
                        case "Aircraft_Axis_Order_Index_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.axisOrderPitch = (Order)res;
                            }
                            break;
                        case "Aircraft_Byte_Position_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.pitchPos.start = res;
                            }
                            break;
                        case "Aircraft_Byte_Type_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.pitchPos.type = (DataType)res;
                            }
                            break;
                        case "Aircraft_Axis_Order_Index_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.axisOrderRoll = (Order)res;
                            }
                            break;
                        case "Aircraft_Byte_Position_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.rollPos.start = res;
                            }
                            break;
                        case "Aircraft_Byte_Type_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.rollPos.type = (DataType)res;
                            }
                            break;
                        // The minimum and maximum values per axis are parsed as culture-dependent
                        // floats. They are stored without comparing them, so a minimum of 10 with
                        // a maximum of -10 is kept as given.
                        case "Aircraft_Value_Min_Yaw":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.dataPlane.valuesMin.yaw = res;
                            }
                            break;
                        case "Aircraft_Value_Min_Pitch":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.dataPlane.valuesMin.pitch = res;
                            }
                            break;
                        case "Aircraft_Value_Min_Roll":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.dataPlane.valuesMin.roll = res;
                            }
                            break;
                        case "Aircraft_Value_Max_Yaw":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.dataPlane.valuesMax.yaw = res;
                            }
                            break;
                        case "Aircraft_Value_Max_Pitch":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.dataPlane.valuesMax.pitch = res;
                            }
                            break;
                        case "Aircraft_Value_Max_Roll":
                            {
                                if (float.TryParse(value, out float res))
                                    inputProfile.dataPlane.valuesMax.roll = res;
                            }
                            break;
                        // The byte-order flag for the aircraft data is boolean and independent of
                        // the head data's own Head_Little_Endian flag.
                        case "Aircraft_Little_Endian":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.littleEndian = res;
                            }
                            break;
                        // The kinematic state is cast from its parsed index to KinematicState,
                        // with no membership check.
                        case "Aircraft_Kinematic_State_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataPlane.kinematicState = (KinematicState)res;
                            }
                            break;
                        // The three half-value flags are set per axis in kinHalfVals, each from
                        // its own boolean key.
                        case "Aircraft_Kinematic_Half_Yaw":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.kinHalfVals.yaw = res;
                            }
                            break;
                        case "Aircraft_Kinematic_Half_Pitch":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.kinHalfVals.pitch = res;
                            }
                            break;
                        case "Aircraft_Kinematic_Half_Roll":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataPlane.kinHalfVals.roll = res;
                            }
                            break;
                        // From here on, the Head_* keys fill inputProfile.dataHMD with the same
                        // parse-and-cast rules as the aircraft block. The auto-connect flag has no
                        // aircraft counterpart, and some suffixes differ, such as Line_Delim_Index
                        // instead of Line_Delimiter_Index.
                        case "Head_Auto_Connect":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.autoConnect = res;
                            }
                            break;
                        case "Head_Include_COM":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.com = res;
                            }
                            break;
                        case "Head_Include_UDP":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.udp = res;
                            }
                            break;
                        case "Head_Include_TXT":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.txtfile = res;
                            }
                            break;
                        case "Head_Include_GC1":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.gc1 = res;
                            }
                            break;
                        case "Head_Include_GC2":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.gc2 = res;
                            }
                            break;
                        // The OpenXR include key is stored in the head data's incl.sdk flag, which
                        // is the same member that Aircraft_Include_SDK sets for the aircraft data.
                        case "Head_Include_OpenXR":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.sdk = res;
                            }
                            break;
                        case "Head_Include_Manual":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.incl.manual = res;
                            }
                            break;
                        // Head_Input_Type sets dataHMD.dataFormat through the same unchecked
                        // int-to-DataFormat cast that Aircraft_Type uses.
                        case "Head_Input_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.dataFormat = (DataFormat)res;
                            }
                            break;
                        case "Head_Line_Delim_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.lineDelim = (Delimiter)res;
                            }
                            break;
                        case "Head_Val_Delim_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.valDelim = (Delimiter)res;
                            }
                            break;
                        case "Head_Unit_Index":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.unit = (Unit)res;
                            }
                            break;
                        case "Head_Axis_Orient_Right_Pos_Yaw":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.axisOrientYawRightPos = res;
                            }
                            break;
                        case "Head_Axis_Orient_Up_Pos_Pitch":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.axisOrientPitchUpPos = res;
                            }
                            break;
                        case "Head_Axis_Orient_Right_Pos_Roll":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.axisOrientRollRightPos = res;
                            }
                            break;
                        // The per-axis order, byte position and byte type for the head data mirror
                        // the aircraft keys, writing into yawPos, pitchPos and rollPos of dataHMD.
                        case "Head_Axis_Order_Index_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.axisOrderYaw = (Order)res;
                            }
                            break;
                        case "Head_Byte_Position_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.yawPos.start = res;
                            }
                            break;
                        case "Head_Byte_Type_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.yawPos.type = (DataType)res;
                            }
                            break;
                        case "Head_Axis_Order_Index_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.axisOrderPitch = (Order)res;
                            }
                            break;
                        case "Head_Byte_Position_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.pitchPos.start = res;
                            }
                            break;
                        case "Head_Byte_Type_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.pitchPos.type = (DataType)res;
                            }
                            break;
                        case "Head_Axis_Order_Index_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.axisOrderRoll = (Order)res;
                            }
                            break;
                        case "Head_Byte_Position_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.rollPos.start = res;
                            }
                            break;
                        case "Head_Byte_Type_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.rollPos.type = (DataType)res;
                            }
                            break;
                        // The value-limit and half-value flags for the head data are booleans per
                        // axis. A failed parse leaves the flag for that axis unchanged.
                        case "Head_Value_Limit_Pos_Yaw":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.valueLimitPos.yaw = res;
                            }
                            break;
                        case "Head_Value_Limit_Pos_Pitch":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.valueLimitPos.pitch = res;
                            }
                            break;
                        case "Head_Value_Limit_Pos_Roll":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.valueLimitPos.roll = res;
                            }
                            break;
                        case "Head_Value_Half_Yaw":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.valueHalf.yaw = res;
                            }
                            break;
                        case "Head_Value_Half_Pitch":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.valueHalf.pitch = res;
                            }
                            break;
                        case "Head_Value_Half_Roll":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.valueHalf.roll = res;
                            }
                            break;
                        // The rotation order is cast from its parsed int to RotationOrder, with no
                        // check that the number names a member.
                        case "Head_Rotation_Order":
                            {
                                if (int.TryParse(value, out int res))
                                    inputProfile.dataHMD.rotationOrder = (RotationOrder)res;
                            }
                            break;
                        case "Head_Little_Endian":
                            {
                                if (bool.TryParse(value, out bool res))
                                    inputProfile.dataHMD.littleEndian = res;
                            }
                            break;
                        // The channel weights always write to hardwareMode, regardless of the
                        // section. They land in whatever object the caller's hardwareMode refers
                        // to, even if no Hardware Profile header has matched yet.
                        case "Channel_Weight_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.chnlWeightYaw = res;
                            }
                            break;
                        case "Channel_Weight_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.chnlWeightPitch = res;
                            }
                            break;
                        case "Channel_Weight_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.chnlWeightRoll = res;
                            }
                            break;
                        // The hop type, yaw phantom type and the two thresholds are plain ints
                        // copied into hardwareMode. Each is left unchanged when parsing fails.
                        case "Channel_Hop_Type":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.chnlHopType = res;
                            }
                            break;
                        case "Phantom_Type_Yaw":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.phantomYawType = res;
                            }
                            break;
                        case "Single_Channel_Threshold":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.singleChnlThreshold = res;
                            }
                            break;
                        case "Residual_Threshold":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.residualThreshold = res;
                            }
                            break;
                        // The electrode activity keys are parsed as ints, not booleans. A value of
                        // "true" therefore fails to parse, while "0" or "1" is stored as a number.
                        case "Electrode_1_Active":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.e1_incl = res;
                            }
                            break;
                        case "Electrode_2_Active":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.e2_incl = res;
                            }
                            break;
                        case "Electrode_3_Active":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.e3_incl = res;
                            }
                            break;
                        case "Electrode_4_Active":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.e4_incl = res;
                            }
                            break;
                        // The left and right path values for pitch and roll are independent ints.
                        // Nothing here checks that they differ or fall within any range.
                        case "Path_Left_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.pitchPathLeft = res;
                            }
                            break;
                        case "Path_Right_Pitch":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.pitchPathRight = res;
                            }
                            break;
                        case "Path_Left_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.rollPathLeft = res;
                            }
                            break;
                        case "Path_Right_Roll":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.rollPathRight = res;
                            }
                            break;
                        // The phase count is stored as any parsable int, including zero or a
                        // negative number.
                        case "Number_of_Phases":
                            {
                                if (int.TryParse(value, out int res))
                                    hardwareMode.numOfPhases = res;
                            }
                            break;
                        // The clock speed and multi-stim speed are floats parsed under the current
                        // culture, so the decimal separator follows the machine's regional
                        // settings.
                        case "Microcontroller_Clock_Speed":
                            {
                                if (float.TryParse(value, out float res))
                                    hardwareMode.mcSpeed = res;
                            }
                            break;
                        case "Multi_Stim_Speed":
                            {
                                if (float.TryParse(value, out float res))
                                    hardwareMode.multiStimSpeed = res;
                            }
                            break;
                        // The remaining keys write to userProfile, again without checking the
                        // section. Stimulation peaks, sensitivities and smoothing values are
                        // stored per axis as culture-dependent floats.
                        case "Stimulation_Peak_Yaw":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.stimPeak.yaw = res;
                            }
                            break;
                        case "Stimulation_Peak_Pitch":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.stimPeak.pitch = res;
                            }
                            break;
                        case "Stimulation_Peak_Roll":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.stimPeak.roll = res;
                            }
                            break;
                        case "Channel_Sensitivity_Yaw":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.chnlSens.yaw = res;
                            }
                            break;
                        case "Channel_Sensitivity_Pitch":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.chnlSens.pitch = res;
                            }
                            break;
                        case "Channel_Sensitivity_Roll":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.chnlSens.roll = res;
                            }
                            break;
                        case "Channel_Smooth_Yaw":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.chnlSmooth.yaw = res;
                            }
                            break;
                        case "Channel_Smooth_Pitch":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.chnlSmooth.pitch = res;
                            }
                            break;
                        case "Channel_Smooth_Roll":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.chnlSmooth.roll = res;
                            }
                            break;
                        // The two sync flags are stored as booleans and are not applied to the
                        // per-axis values here. Setting sync to true leaves the yaw, pitch and
                        // roll values as they were.
                        case "Stimulation_Peak_Sync":
                            {
                                if (bool.TryParse(value, out bool res))
                                    userProfile.stimPeakSync = res;
                            }
                            break;
                        case "Channel_Sensitivity_Sync":
                            {
                                if (bool.TryParse(value, out bool res))
                                    userProfile.chnlSensSync = res;
                            }
                            break;
                        // The residual impedance and the per-axis impedances are floats stored
                        // directly in userProfile, each left unchanged when its value fails to
                        // parse.
                        case "Residual_Impedance":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.impedanceResidual = res;
                            }
                            break;
                        case "Impedance_Yaw":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.impedance.yaw = res;
                            }
                            break;
                        case "Impedance_Pitch":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.impedance.pitch = res;
                            }
                            break;
                        case "Impedance_Roll":
                            {
                                if (float.TryParse(value, out float res))
                                    userProfile.impedance.roll = res;
                            }
                            break;
                    }
                    // This break ends the outer default case, so any key handled here runs through
                    // exactly one conversion and one assignment at most.
                    break;
            }
        }
    }
}
