/*
 * Writes a tab-separated data log for a stimulation session into the partial PeldeTorProgram
 * class. WriteToLogFile works in two phases driven by the shared currentDataLog state. While
 * newFile is set, it creates a timestamped file and writes a metadata block: the input profile,
 * the hardware mode and profile, the user profile, and a column-title line. Once that succeeds,
 * newFile is cleared, and each later call appends one row of live values: averaged axis inputs,
 * head orientation, perceived values, electrode readings and stimulation commands. The header and
 * row code use the same include flags and admin checks in the same order, so titles and values
 * line up column for column.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing.Printing;
using OpenTK.GLControl;
using OpenTK.Mathematics;

namespace _norvoNo
{
    public partial class PeldeTorProgram
    {
        /// <summary>
        /// Meant to be called repeatedly. The first qualifying call after newFile is set writes
        /// only the header and no data row; each call after that appends exactly one row to
        /// currentDataLog.currentFile. Any exception in either phase is caught and shown to the
        /// user instead of propagating, so a failing disk or path never stops the caller.
        /// </summary>
        private void WriteToLogFile()
        {
            // Logging happens only while logData is set and stimulation is On, as the data-log
            // panel shows. In any other state the call returns and writes nothing.
            if (currentDataLog.logData && stimState == StimState.On)
            {
                // The branch is chosen by newFile, not by whether the file exists. A caller that
                // sets newFile again starts a fresh file on the next call, and later rows go to
                // that new path.
                if (currentDataLog.newFile)
                {
                    // The try covers name building, file creation and every header write, so a
                    // failure partway through a header leaves a partial file on disk and newFile
                    // still set.
                    try
                    {
                        // The file name is built from a fixed prefix, an optional subject name and
                        // a timestamp, each followed by a space except the last.
                        string fileName = "valtaLin Test ";
                        // The subject name is inserted as typed. Characters that are not allowed
                        // in Windows file names would make the StreamWriter constructor throw, and
                        // that lands in the catch below.
                        if (currentDataLog.askForName) {fileName = fileName + currentDataLog.currentName + " ";}
                        DateTime localDate = DateTime.Now;
                        // The timestamp has one-second resolution and uses a 12-hour clock with an
                        // AM/PM designator, so two new files requested within the same second get
                        // the same name.
                        fileName += localDate.ToString("MM_dd_yyyy hh_mm_ss tt");
                        // The folder and file name are joined with a literal backslash, and .txt
                        // is appended, so filePath is expected to be a folder path without the
                        // file name.
                        currentDataLog.currentFile = currentDataLog.filePath + "\\" + fileName + ".txt";
                        // With append set to false, an existing file of the same name is truncated
                        // rather than extended. The using block flushes and closes the file before
                        // newFile is cleared below.
                        using (StreamWriter writer = new StreamWriter(currentDataLog.currentFile, false))
                        {
                            // The first header line is the weekday, the abbreviated month and day,
                            // a tab, and the 12-hour time with its designator. It is read from the
                            // clock separately from the name timestamp above.
                            writer.WriteLine((DateTime.Now).ToString("dddd MMM dd  \thh:mm:ss tt"));
                            // The subject line appears only when a name was requested, matching
                            // its use in the file name.
                            if (currentDataLog.askForName) {writer.WriteLine($"Test subject:\t{currentDataLog.currentName}");}
                            // Each profile block begins with a titled line, followed by one
                            // WriteField call per setting with a tab separator. Turning a block's
                            // flag off drops the whole block, including its title.
                            if (currentDataLog.includeInputProfile)
                            {
                                writer.WriteLine($"Input Profile:\t{currentInputProfile.name}");
                                // The order of these WriteField calls fixes the order of lines in
                                // the log. Reordering them changes the file layout that anything
                                // reading these logs would see.
                                WriteField(writer, '\t', "Primary_Source", currentInputProfile.primarySource);
                                WriteField(writer, '\t', "Signal_Inputs_Type", currentInputProfile.signalInputs.type);
                                WriteField(writer, '\t', "Signal_Inputs_Source", currentInputProfile.signalInputs.source);
                                WriteField(writer, '\t', "Signal_Inputs_Start_Message", currentInputProfile.signalInputs.startMessage);
                                WriteField(writer, '\t', "Signal_Inputs_Stop_Message", currentInputProfile.signalInputs.stopMessage);
                                WriteField(writer, '\t', "Signal_Inputs_Byte_Position", currentInputProfile.signalInputs.bytePos.start);
                                // Enum-like settings are cast to int, so the log holds their
                                // numeric position rather than a name. Reordering the enum
                                // declaration would silently change what old logs mean.
                                WriteField(writer, '\t', "Signal_Inputs_Byte_Type", (int)currentInputProfile.signalInputs.bytePos.type);
                                WriteField(writer, '\t', "Signal_Stim_Type", currentInputProfile.signalStim.type);
                                WriteField(writer, '\t', "Signal_Stim_Source", currentInputProfile.signalStim.source);
                                WriteField(writer, '\t', "Signal_Stim_Start_Message", currentInputProfile.signalStim.startMessage);
                                WriteField(writer, '\t', "Signal_Stim_Stop_Message", currentInputProfile.signalStim.stopMessage);
                                WriteField(writer, '\t', "Signal_Stim_Byte_Position", currentInputProfile.signalStim.bytePos.start);
                                WriteField(writer, '\t', "Signal_Stim_Byte_Type", (int)currentInputProfile.signalStim.bytePos.type);
                                WriteField(writer, '\t', "COM_Port", currentInputProfile.com.port);
                                WriteField(writer, '\t', "COM_Baud_Rate_Index", currentInputProfile.com.baudRateIndex);
                                WriteField(writer, '\t', "COM_Data_Bits_Index", currentInputProfile.com.dataBitsIndex);
                                WriteField(writer, '\t', "COM_Stop_Bits_Index", currentInputProfile.com.stopBitsIndex);
                                WriteField(writer, '\t', "COM_Parity_Bits_Index", currentInputProfile.com.parityBitsIndex);
                                WriteField(writer, '\t', "COM_XON_XOFF_Enable", currentInputProfile.com.xOnXoff);
                                WriteField(writer, '\t', "COM_DTR_Enable", currentInputProfile.com.dtrEnable);
                                WriteField(writer, '\t', "COM_RTS_Enable", currentInputProfile.com.rtsEnable);
                                WriteField(writer, '\t', "New_Line_Ending", currentInputProfile.com.newLineEnding);
                                WriteField(writer, '\t', "Carriage_Return", currentInputProfile.com.carriageReturn);
                                WriteField(writer, '\t', "COM_Start_Stop_Send", currentInputProfile.com.startstopSend);
                                WriteField(writer, '\t', "COM_Start_Message", currentInputProfile.com.startMessage);
                                WriteField(writer, '\t', "COM_Stop_Message", currentInputProfile.com.stopMessage);
                                WriteField(writer, '\t', "TXT_Path", currentInputProfile.txt.txtPath);
                                WriteField(writer, '\t', "TXT_Interval_Period", currentInputProfile.txt.intervalPeriod);
                                WriteField(writer, '\t', "UDP_Listen_Port", currentInputProfile.udp.listenPort);
                                WriteField(writer, '\t', "UDP_Address", currentInputProfile.udp.address);
                                WriteField(writer, '\t', "UDP_Startstop_Send", currentInputProfile.udp.startstopSend);
                                WriteField(writer, '\t', "UDP_Start_Message", currentInputProfile.udp.startMessage);
                                WriteField(writer, '\t', "UDP_Stop_Message", currentInputProfile.udp.stopMessage);
                                WriteField(writer, '\t', "UDP_Format", currentInputProfile.udp.format);                            
                                WriteField(writer, '\t', "UDP_Ownship_Entity_Id", currentInputProfile.udp.ownshipEntityId);
                                WriteField(writer, '\t', "Aircraft_Include_COM", currentInputProfile.dataPlane.incl.com);
                                WriteField(writer, '\t', "Aircraft_Include_UDP", currentInputProfile.dataPlane.incl.udp);
                                WriteField(writer, '\t', "Aircraft_Include_TXT", currentInputProfile.dataPlane.incl.txtfile);
                                WriteField(writer, '\t', "Aircraft_Include_GC1", currentInputProfile.dataPlane.incl.gc1);
                                WriteField(writer, '\t', "Aircraft_Include_GC2", currentInputProfile.dataPlane.incl.gc2);
                                WriteField(writer, '\t', "Aircraft_Include_SDK", currentInputProfile.dataPlane.incl.sdk);
                                // The SDK type line is written only when SDK input is included, so
                                // the number of lines in this block varies with that flag. It is
                                // written with ToString, so it logs a name rather than the integer
                                // used for the other enum fields.
                                if (currentInputProfile.dataPlane.incl.sdk) {
                                    WriteField(writer, '\t', "Aircraft_SDK_Type", currentInputProfile.dataPlane.sdkType.ToString()); }
                                WriteField(writer, '\t', "Aircraft_Include_Manual", currentInputProfile.dataPlane.incl.manual);
                                // The aircraft settings, from here down to the kinematic values,
                                // repeat the same pattern for format, delimiters, time and frame
                                // layout, response parsing, units, axis orientation, byte
                                // positions and value ranges.
                                WriteField(writer, '\t', "Aircraft_Type", (int)currentInputProfile.dataPlane.dataFormat);
                                WriteField(writer, '\t', "Aircraft_Line_Delimiter_Index", (int)currentInputProfile.dataPlane.lineDelim);
                                WriteField(writer, '\t', "Aircraft_Value_Delimiter_Index", (int)currentInputProfile.dataPlane.valDelim);
                                WriteField(writer, '\t', "Aircraft_Value_Include_Time_Hours", currentInputProfile.dataPlane.timeInclHours);
                                WriteField(writer, '\t', "Aircraft_Value_Include_Time_Minutes", currentInputProfile.dataPlane.timeInclMinutes);
                                WriteField(writer, '\t', "Aircraft_Value_Include_Time_Seconds", currentInputProfile.dataPlane.timeInclSeconds);
                                WriteField(writer, '\t', "Aircraft_Value_Include_Time_Milliseconds", currentInputProfile.dataPlane.timeInclMilliseconds);
                                WriteField(writer, '\t', "Aircraft_Value_Time_Separator_Index", (int)currentInputProfile.dataPlane.timeDelim);
                                WriteField(writer, '\t', "Aircraft_Value_Millis_Separator_Index", (int)currentInputProfile.dataPlane.millisecondsDelim);
                                WriteField(writer, '\t', "Aircraft_Value_Timecode_Type", (int)currentInputProfile.dataPlane.timeType);
                                WriteField(writer, '\t', "Aircraft_Value_Timecode_Position_Start", currentInputProfile.dataPlane.timecodePos.start);
                                WriteField(writer, '\t', "Aircraft_Value_Timecode_Position_End", (int)currentInputProfile.dataPlane.timecodePos.type);
                                WriteField(writer, '\t', "Aircraft_Value_Frame_Addition_Index", (int)currentInputProfile.dataPlane.frameAddition);
                                WriteField(writer, '\t', "Aircraft_Value_Frame_Separator_Index", (int)currentInputProfile.dataPlane.frameDelim);
                                WriteField(writer, '\t', "Aircraft_Value_Frame_Position_Start", currentInputProfile.dataPlane.framePos.start);
                                WriteField(writer, '\t', "Aircraft_Value_Frame_Position_End", (int)currentInputProfile.dataPlane.framePos.type);
                                WriteField(writer, '\t', "Aircraft_Value_Response_Type_Index", (int)currentInputProfile.dataPlane.responseType);
                                WriteField(writer, '\t', "Aircraft_Value_Response_Type_Byte", (int)currentInputProfile.dataPlane.responseDataType);
                                WriteField(writer, '\t', "Aircraft_Value_Response_Message", currentInputProfile.dataPlane.responseMsg);
                                WriteField(writer, '\t', "Aircraft_Value_Response_Message_SOM", currentInputProfile.dataPlane.responseSOM);
                                WriteField(writer, '\t', "Aircraft_Value_Response_Message_EOM", currentInputProfile.dataPlane.responseEOM);
                                WriteField(writer, '\t', "Aircraft_Unit_Index", (int)currentInputProfile.dataPlane.unit);
                                WriteField(writer, '\t', "Aircraft_Axis_Orient_Right_Pos_Yaw", currentInputProfile.dataPlane.axisOrientYawRightPos);
                                WriteField(writer, '\t', "Aircraft_Axis_Orient_Up_Pos_Pitch", currentInputProfile.dataPlane.axisOrientPitchUpPos);
                                WriteField(writer, '\t', "Aircraft_Axis_Orient_Right_Pos_Roll", currentInputProfile.dataPlane.axisOrientRollRightPos);
                                WriteField(writer, '\t', "Aircraft_Axis_Order_Index_Yaw", (int)currentInputProfile.dataPlane.axisOrderYaw);
                                WriteField(writer, '\t', "Aircraft_Byte_Position_Yaw", currentInputProfile.dataPlane.yawPos.start);
                                WriteField(writer, '\t', "Aircraft_Byte_Type_Yaw", (int)currentInputProfile.dataPlane.yawPos.type);
                                WriteField(writer, '\t', "Aircraft_Axis_Order_Index_Pitch", (int)currentInputProfile.dataPlane.axisOrderPitch);
                                WriteField(writer, '\t', "Aircraft_Byte_Position_Pitch", currentInputProfile.dataPlane.pitchPos.start);
                                WriteField(writer, '\t', "Aircraft_Byte_Type_Pitch", (int)currentInputProfile.dataPlane.pitchPos.type);
                                WriteField(writer, '\t', "Aircraft_Axis_Order_Index_Roll", (int)currentInputProfile.dataPlane.axisOrderRoll);
                                WriteField(writer, '\t', "Aircraft_Byte_Position_Roll", currentInputProfile.dataPlane.rollPos.start);
                                WriteField(writer, '\t', "Aircraft_Byte_Type_Roll", (int)currentInputProfile.dataPlane.rollPos.type);
                                // The (int) cast makes the logged limits whole numbers. If the
                                // field holds a fraction, the cast truncates toward zero, so -12.7
                                // would be logged as -12.
                                WriteField(writer, '\t', "Aircraft_Value_Min_Yaw", (int)currentInputProfile.dataPlane.valuesMin.yaw);
                                WriteField(writer, '\t', "Aircraft_Value_Min_Pitch", (int)currentInputProfile.dataPlane.valuesMin.pitch);
                                WriteField(writer, '\t', "Aircraft_Value_Min_Roll", (int)currentInputProfile.dataPlane.valuesMin.roll);
                                WriteField(writer, '\t', "Aircraft_Value_Max_Yaw", (int)currentInputProfile.dataPlane.valuesMax.yaw);
                                WriteField(writer, '\t', "Aircraft_Value_Max_Pitch", (int)currentInputProfile.dataPlane.valuesMax.pitch);
                                WriteField(writer, '\t', "Aircraft_Value_Max_Roll", (int)currentInputProfile.dataPlane.valuesMax.roll);
                                WriteField(writer, '\t', "Aircraft_Little_Endian", currentInputProfile.dataPlane.littleEndian);
                                WriteField(writer, '\t', "Aircraft_Kinematic_State_Index", (int)currentInputProfile.dataPlane.kinematicState);
                                // The kinematic half values are passed without a cast and keep
                                // whatever precision WriteField gives their type.
                                WriteField(writer, '\t', "Aircraft_Kinematic_Half_Yaw", currentInputProfile.dataPlane.kinHalfVals.yaw);
                                WriteField(writer, '\t', "Aircraft_Kinematic_Half_Pitch", currentInputProfile.dataPlane.kinHalfVals.pitch);
                                WriteField(writer, '\t', "Aircraft_Kinematic_Half_Roll", currentInputProfile.dataPlane.kinHalfVals.roll);
                                // The head-tracker settings mirror the aircraft block under Head_
                                // names, but the line labels differ in places. For example, the
                                // SDK include flag is written under an OpenXR label.
                                WriteField(writer, '\t', "Head_Auto_Connect", currentInputProfile.dataHMD.autoConnect);
                                WriteField(writer, '\t', "Head_Include_COM", currentInputProfile.dataHMD.incl.com);
                                WriteField(writer, '\t', "Head_Include_UDP", currentInputProfile.dataHMD.incl.udp);
                                WriteField(writer, '\t', "Head_Include_TXT", currentInputProfile.dataHMD.incl.txtfile);
                                WriteField(writer, '\t', "Head_Include_GC1", currentInputProfile.dataHMD.incl.gc1);
                                WriteField(writer, '\t', "Head_Include_GC2", currentInputProfile.dataHMD.incl.gc2);
                                WriteField(writer, '\t', "Head_Include_OpenXR", currentInputProfile.dataHMD.incl.sdk);
                                WriteField(writer, '\t', "Head_Include_Manual", currentInputProfile.dataHMD.incl.manual);
                                WriteField(writer, '\t', "Head_Input_Type", (int)currentInputProfile.dataHMD.dataFormat);
                                WriteField(writer, '\t', "Head_Line_Delim_Index", currentInputProfile.dataHMD.lineDelim);
                                WriteField(writer, '\t', "Head_Val_Delim_Index", (int)currentInputProfile.dataHMD.valDelim);
                                WriteField(writer, '\t', "Head_Unit_Index", (int)currentInputProfile.dataHMD.unit);
                                WriteField(writer, '\t', "Head_Axis_Orient_Right_Pos_Yaw", currentInputProfile.dataHMD.axisOrientYawRightPos);
                                WriteField(writer, '\t', "Head_Axis_Orient_Up_Pos_Pitch", currentInputProfile.dataHMD.axisOrientPitchUpPos);
                                WriteField(writer, '\t', "Head_Axis_Orient_Right_Pos_Roll", currentInputProfile.dataHMD.axisOrientRollRightPos);
                                WriteField(writer, '\t', "Head_Axis_Order_Index_Yaw", (int)currentInputProfile.dataHMD.axisOrderYaw);
                                WriteField(writer, '\t', "Head_Byte_Position_Yaw", currentInputProfile.dataHMD.yawPos.start);
                                WriteField(writer, '\t', "Head_Byte_Type_Yaw", (int)currentInputProfile.dataHMD.yawPos.type);
                                WriteField(writer, '\t', "Head_Axis_Order_Index_Pitch", (int)currentInputProfile.dataHMD.axisOrderPitch);
                                WriteField(writer, '\t', "Head_Byte_Position_Pitch", currentInputProfile.dataHMD.pitchPos.start);
                                WriteField(writer, '\t', "Head_Byte_Type_Pitch", (int)currentInputProfile.dataHMD.pitchPos.type);
                                WriteField(writer, '\t', "Head_Axis_Order_Index_Roll", (int)currentInputProfile.dataHMD.axisOrderRoll);
                                WriteField(writer, '\t', "Head_Byte_Position_Roll", currentInputProfile.dataHMD.rollPos.start);
                                WriteField(writer, '\t', "Head_Byte_Type_Roll", (int)currentInputProfile.dataHMD.rollPos.type);
                                WriteField(writer, '\t', "Head_Value_Limit_Pos_Yaw", currentInputProfile.dataHMD.valueLimitPos.yaw);
                                WriteField(writer, '\t', "Head_Value_Limit_Pos_Pitch", currentInputProfile.dataHMD.valueLimitPos.pitch);
                                WriteField(writer, '\t', "Head_Value_Limit_Pos_Roll", currentInputProfile.dataHMD.valueLimitPos.roll);
                                WriteField(writer, '\t', "Head_Value_Half_Yaw", currentInputProfile.dataHMD.valueHalf.yaw);
                                WriteField(writer, '\t', "Head_Value_Half_Pitch", currentInputProfile.dataHMD.valueHalf.pitch);
                                WriteField(writer, '\t', "Head_Value_Half_Roll", currentInputProfile.dataHMD.valueHalf.roll);
                                WriteField(writer, '\t', "Head_Rotation_Order", currentInputProfile.dataHMD.rotationOrder);
                                WriteField(writer, '\t', "Head_Little_Endian", currentInputProfile.dataHMD.littleEndian);
                            }
                            // The hardware mode details are written directly as indented,
                            // tab-separated label and value pairs rather than through WriteField.
                            if (currentDataLog.includeHardwareSettings)
                            {
                                writer.WriteLine("Hardware Mode Settings:");
                                writer.WriteLine($"\tPNO:\t{currentHardwareMode.PNO}");
                                writer.WriteLine($"\tSerial Number:\t{currentHardwareMode.serialNumber}");
                                writer.WriteLine($"\tHardware Version:\t{currentHardwareMode.hardwareVersion}");
                                writer.WriteLine($"\tBoard Number:\t{currentHardwareMode.boardNumber}");
                                writer.WriteLine($"\tFirmware Version:\t{currentHardwareMode.firmwareVersion}");
                                writer.WriteLine($"\tMultistim Capable:\t{currentHardwareMode.multistimCapable}");
                                writer.WriteLine($"\tAmerican Produced:\t{currentHardwareMode.americanProduced}");
                            }
                            // The hardware profile block reuses the COM field labels from the
                            // input profile block. A reader can only tell the two apart by the
                            // section title line above each block.
                            if (currentDataLog.includeHardwareProfile)
                            {
                                writer.WriteLine($"Hardware Profile:\t{currentHardwareMode.name}");
                                // Channel weights, thresholds, electrode enables, path selections,
                                // phase count and speeds come first, followed by the hardware COM
                                // port settings.
                                WriteField(writer, '\t', "Channel_Weight_Yaw", currentHardwareMode.chnlWeightYaw);
                                WriteField(writer, '\t', "Channel_Weight_Pitch", currentHardwareMode.chnlWeightPitch);
                                WriteField(writer, '\t', "Channel_Weight_Roll", currentHardwareMode.chnlWeightRoll);
                                WriteField(writer, '\t', "Channel_Hop_Type", currentHardwareMode.chnlHopType);
                                WriteField(writer, '\t', "Phantom_Type_Yaw", currentHardwareMode.phantomYawType);
                                WriteField(writer, '\t', "Single_Channel_Threshold", currentHardwareMode.singleChnlThreshold);
                                WriteField(writer, '\t', "Residual_Threshold", currentHardwareMode.residualThreshold);
                                WriteField(writer, '\t', "Electrode_1_Active", currentHardwareMode.e1_incl);
                                WriteField(writer, '\t', "Electrode_2_Active", currentHardwareMode.e2_incl);
                                WriteField(writer, '\t', "Electrode_3_Active", currentHardwareMode.e3_incl);
                                WriteField(writer, '\t', "Electrode_4_Active", currentHardwareMode.e4_incl);
                                WriteField(writer, '\t', "Path_Left_Pitch", currentHardwareMode.pitchPathLeft);
                                WriteField(writer, '\t', "Path_Right_Pitch", currentHardwareMode.pitchPathRight);
                                WriteField(writer, '\t', "Path_Left_Roll", currentHardwareMode.rollPathLeft);
                                WriteField(writer, '\t', "Path_Right_Roll", currentHardwareMode.rollPathRight);
                                WriteField(writer, '\t', "Number_of_Phases", currentHardwareMode.numOfPhases);
                                WriteField(writer, '\t', "Microcontroller_Clock_Speed", currentHardwareMode.mcSpeed);
                                WriteField(writer, '\t', "Multi_Stim_Speed", currentHardwareMode.multiStimSpeed);
                                WriteField(writer, '\t', "COM_Port", currentHardwareMode.com.port);
                                WriteField(writer, '\t', "COM_Baud_Rate_Index", currentHardwareMode.com.baudRateIndex);
                                WriteField(writer, '\t', "COM_Data_Bits_Index", currentHardwareMode.com.dataBitsIndex);
                                WriteField(writer, '\t', "COM_Stop_Bits_Index", currentHardwareMode.com.stopBitsIndex);
                                WriteField(writer, '\t', "COM_Parity_Bits_Index", currentHardwareMode.com.parityBitsIndex);
                                WriteField(writer, '\t', "COM_XON_XOFF_Enable", currentHardwareMode.com.xOnXoff);
                                WriteField(writer, '\t', "COM_DTR_Enable", currentHardwareMode.com.dtrEnable);
                                WriteField(writer, '\t', "COM_RTS_Enable", currentHardwareMode.com.rtsEnable);
                                WriteField(writer, '\t', "New_Line_Ending", currentHardwareMode.com.newLineEnding);
                                WriteField(writer, '\t', "Carriage_Return", currentHardwareMode.com.carriageReturn);
                                WriteField(writer, '\t', "COM_Start_Stop_Send", currentHardwareMode.com.startstopSend);                            }
                            // The user profile block records a mix of sources: the profile name
                            // and sensitivities come from currentUserProfile, while the peaks come
                            // from the live stimCurrents values.
                            if (currentDataLog.includeUserProfile)
                            {
                                writer.WriteLine($"User Profile:\t{currentUserProfile.name}");
                                // The peak values are taken from stimCurrents, not from
                                // currentUserProfile, so the header records the currents in effect
                                // when the file is created.
                                WriteField(writer, '\t', "Stimulation_Peak_Yaw", stimCurrents.yaw);
                                WriteField(writer, '\t', "Stimulation_Peak_Pitch", stimCurrents.pitch);
                                WriteField(writer, '\t', "Stimulation_Peak_Roll", stimCurrents.roll);
                                WriteField(writer, '\t', "Channel_Sensitivity_Yaw", currentUserProfile.chnlSens.yaw);
                                WriteField(writer, '\t', "Channel_Sensitivity_Pitch", currentUserProfile.chnlSens.pitch);
                                WriteField(writer, '\t', "Channel_Sensitivity_Roll", currentUserProfile.chnlSens.roll);
                                WriteField(writer, '\t', "Channel_Smooth_Yaw", currentUserProfile.chnlSmooth.yaw);
                                WriteField(writer, '\t', "Channel_Smooth_Pitch", currentUserProfile.chnlSmooth.pitch);
                                // Two calls share this line: the roll smoothing value, then the
                                // stimulation peak sync flag.
                                WriteField(writer, '\t', "Channel_Smooth_Roll", currentUserProfile.chnlSmooth.roll);                            WriteField(writer, '\t', "Stimulation_Peak_Sync", currentUserProfile.stimPeakSync);
                                WriteField(writer, '\t', "Channel_Sensitivity_Sync", currentUserProfile.chnlSensSync);
                                WriteField(writer, '\t', "Residual_Impedance", currentUserProfile.impedanceResidual);
                                WriteField(writer, '\t', "Impedance_Yaw", currentUserProfile.impedance.yaw);
                                WriteField(writer, '\t', "Impedance_Pitch", currentUserProfile.impedance.pitch);
                                WriteField(writer, '\t', "Impedance_Roll", currentUserProfile.impedance.roll);
                            }
                            // A blank line separates the metadata block from the column-title
                            // line, so a reader can find the start of the table after the first
                            // empty line.
                            writer.WriteLine();
                            // Every column title is written with a trailing tab, so the title line
                            // ends with a tab before its newline. The data rows are built the same
                            // way.
                            if (currentDataLog.includeTime) {writer.Write($"Time{'\t'}");}
                            if (currentDataLog.includeInputSource) { writer.Write($"Input Source{'\t'}"); }
                            if (currentDataLog.includeRawData) { writer.Write($"Raw Data{'\t'}"); }
                            // The angular and perceived titles are built from the unitLabels
                            // table. The row index picks the label part, and the column comes from
                            // currentSettings.appliedKinState, so the titles reflect the kinematic
                            // state at the moment the file is created.
                            if (currentDataLog.includeAngularVelPer.yaw) { writer.Write($"Angular {unitLabels[2, (int)currentSettings.appliedKinState]} Yaw ({unitLabels[0, 2]}{unitLabels[1, (int)currentSettings.appliedKinState]}){'\t'}"); }
                            if (currentDataLog.includeAngularVelPer.pitch) { writer.Write($"Angular {unitLabels[2, (int)currentSettings.appliedKinState]} Pitch ({unitLabels[0, 2]}{unitLabels[1, (int)currentSettings.appliedKinState]}){'\t'}"); }
                            if (currentDataLog.includeAngularVelPer.roll) { writer.Write($"Angular {unitLabels[2, (int)currentSettings.appliedKinState]} Roll ({unitLabels[0, 2]}{unitLabels[1, (int)currentSettings.appliedKinState]}){'\t'}"); }
                            // The head orientation titles carry a fixed (deg) unit, matching the 0
                            // to 180 bounds used when the row values are converted.
                            if (currentDataLog.includeHeadOrientDeg.yaw) { writer.Write($"Head Orientation Yaw (deg){'\t'}"); }
                            if (currentDataLog.includeHeadOrientDeg.pitch) { writer.Write($"Head Orientation Pitch (deg){'\t'}"); }
                            if (currentDataLog.includeHeadOrientDeg.roll) { writer.Write($"Head Orientation Roll (deg){'\t'}"); }
                            // The perceived titles use the same unitLabels lookup as the angular
                            // titles, so the two groups always show the same unit.
                            if (currentDataLog.includePerceivedVelPer.yaw) { writer.Write($"Perceived {unitLabels[2, (int)currentSettings.appliedKinState]} Yaw ({unitLabels[0, 2]}{unitLabels[1, (int)currentSettings.appliedKinState]}){'\t'}"); }
                            if (currentDataLog.includePerceivedVelPer.pitch) { writer.Write($"Perceived {unitLabels[2, (int)currentSettings.appliedKinState]} Pitch ({unitLabels[0, 2]}{unitLabels[1, (int)currentSettings.appliedKinState]}){'\t'}"); }
                            if (currentDataLog.includePerceivedVelPer.roll) { writer.Write($"Perceived {unitLabels[2, (int)currentSettings.appliedKinState]} Roll ({unitLabels[0, 2]}{unitLabels[1, (int)currentSettings.appliedKinState]}){'\t'}"); }
                            // These columns exist only when adminUnlock is above zero, and the
                            // stimulation command column only when it is above one. The row code
                            // repeats the same checks, and the two line up only while adminUnlock
                            // and the include flags keep the values they had when the header was
                            // written.
                            if (adminUnlock > 0)
                            {
                                if (currentDataLog.includeCurrent.yaw) { writer.Write($"Current Yaw (mA){'\t'}"); }
                                if (currentDataLog.includeCurrent.pitch) { writer.Write($"Current Pitch (mA){'\t'}"); }
                                if (currentDataLog.includeCurrent.roll) { writer.Write($"Current Roll (mA){'\t'}"); }
                                if (currentDataLog.includeElectrodeOne) { writer.Write($"Electrode One (mA){'\t'}"); }
                                if (currentDataLog.includeElectrodeTwo) { writer.Write($"Electrode Two (mA){'\t'}"); }
                                if (currentDataLog.includeElectrodeThree) { writer.Write($"Electrode Three (mA){'\t'}"); }
                                if (currentDataLog.includeElectrodeFour) { writer.Write($"Electrode Four (mA){'\t'}"); }
                            }
                            if (adminUnlock > 1 && currentDataLog.includeStimCommands) { writer.Write($"Stim Commands{'\t'}"); }
                            // This newline ends the title line. Every row call also ends with
                            // WriteLine, so each row is exactly one line.
                            writer.WriteLine();
                        }
                        // newFile is cleared only after the header has been fully written and
                        // closed. If any write threw, control skips to the catch with newFile
                        // still set, and the next call tries to create a file again.
                        currentDataLog.newFile = false;
                        // After a successful header, the new-file picture box is switched through
                        // EnablePicBox with true.
                        _publicFunctions.EnablePicBox(pcboxDataLogNew, true);
                        // The settings form is updated only when it is open, using
                        // DisableNewFile(false) to mirror the change just made to the picture box.
                        if (settingsGUI.IsOpen)
                        {
                            _guiSettingsForm.DisableNewFile(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error box shows only the exception message and a single OK button.
                        // Nothing is retried here; the retry happens on a later call because
                        // newFile remains set.
                        _publicFunctions.CustomMessageBox(true, "ERROR", "An error occurred: " + ex.Message, false,
                            new Button { Text = "OK"});
                    }
                }
                else
                {
                    // This row branch relies on currentFile having been set by an earlier
                    // successful header write. It does not check that the path exists, so any open
                    // failure goes to the catch below.
                    try
                    {
                        // With append set to true, each row is added to the end of the file.
                        // Because the file is opened and closed on every call, nothing stays
                        // buffered between rows.
                        using (StreamWriter writer = new StreamWriter(currentDataLog.currentFile, true))
                        {
                            // Row times use a 24-hour clock with milliseconds, unlike the 12-hour
                            // header line. For example, a quarter past two in the afternoon plus
                            // 250 ms is written as 14:15:00.250.
                            if (currentDataLog.includeTime) {writer.Write($"{(DateTime.Now).ToString("HH:mm:ss.fff")}{'\t'}");}
                            // Spaces in the input source are replaced with underscores so the
                            // value reads as one token. The buffer is then emptied, so each row
                            // shows only what accumulated since the previous row, but only while
                            // this column is being logged.
                            if (currentDataLog.includeInputSource) { writer.Write($"{currentDataLog.currentInput.Replace(" ", "_")}{'\t'}"); currentDataLog.currentInput = ""; }
                            // The raw data column follows the same rule: spaces become
                            // underscores, and the buffer is emptied after each logged row.
                            if (currentDataLog.includeRawData) { writer.Write($"{currentDataLog.currentRawData.Replace(" ", "_")}{'\t'}"); currentDataLog.currentRawData = ""; }
                            // The averaged angular input is formatted with 0.###, which keeps up
                            // to three decimals and drops trailing zeros, so 2.5 is written as 2.5
                            // and 3.0 as 3.
                            if (currentDataLog.includeAngularVelPer.yaw) { writer.Write($"{angAccelInput.average.yaw:0.###}{'\t'}"); }
                            if (currentDataLog.includeAngularVelPer.pitch) { writer.Write($"{angAccelInput.average.pitch:0.###}{'\t'}"); }
                            if (currentDataLog.includeAngularVelPer.roll) { writer.Write($"{angAccelInput.average.roll:0.###}{'\t'}"); }
                            // Head orientation averages go through ConvertFromPer with bounds 0
                            // and 180 before formatting, giving the values under the (deg) titles.
                            if (currentDataLog.includeHeadOrientDeg.yaw) { writer.Write($"{ConvertFromPer(headPosInput.average.yaw,0,180):0.###}{'\t'}"); }
                            if (currentDataLog.includeHeadOrientDeg.pitch) { writer.Write($"{ConvertFromPer(headPosInput.average.pitch, 0, 180):0.###}{'\t'}"); }
                            if (currentDataLog.includeHeadOrientDeg.roll) { writer.Write($"{ConvertFromPer(headPosInput.average.roll, 0, 180):0.###}{'\t'}"); }
                            // The perceived values are converted with ThreeAxis.ConvertToPer
                            // against the configured minimum and maximum stimulation current. This
                            // runs on every row, even when no perceived column is enabled.
                            var perceivedVelPer = ThreeAxis.ConvertToPer(perceivedVals.average, currentSettings.stim.minCurrent, currentSettings.stim.maxCurrent);
                            if (currentDataLog.includePerceivedVelPer.yaw) { writer.Write($"{perceivedVelPer.yaw:0.###}{'\t'}"); }
                            if (currentDataLog.includePerceivedVelPer.pitch) { writer.Write($"{perceivedVelPer.pitch:0.###}{'\t'}"); }
                            if (currentDataLog.includePerceivedVelPer.roll) { writer.Write($"{perceivedVelPer.roll:0.###}{'\t'}"); }
                            // This must stay in step with the header's adminUnlock check, or the
                            // values shift under the wrong titles.
                            if (adminUnlock > 0)
                            {
                                // The current columns write perceivedVals.average directly,
                                // without the ConvertToPer step used above, under titles marked
                                // mA.
                                if (currentDataLog.includeCurrent.yaw)
                                {
                                    writer.Write($"{perceivedVals.average.yaw:0.###}{'\t'}");
                                }
                                if (currentDataLog.includeCurrent.pitch)
                                {
                                    writer.Write($"{perceivedVals.average.pitch:0.###}{'\t'}");
                                }
                                if (currentDataLog.includeCurrent.roll)
                                {
                                    writer.Write($"{perceivedVals.average.roll:0.###}{'\t'}");
                                }
                                // Each electrode column is a single tab-separated cell. The
                                // numOfPhases value decides how many phase values it holds, and
                                // several values share the cell, separated by commas.
                                if (currentDataLog.includeElectrodeOne)
                                {
                                    // With three phases, the cell lists the primary, secondary and
                                    // tertiary readings as y, p and r. For example, 1.5, 0.25 and
                                    // 2 give "y:1.5, p:0.25, r:2".
                                    if (currentHardwareMode.numOfPhases == 3)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e1.val:0.###}, p:{electrodesSecondary.e1.val:0.###}, r:{electrodesTertiary.e1.val:0.###}{'\t'}");
                                    }
                                    else if (currentHardwareMode.numOfPhases == 2)
                                    {
                                        // With two phases, pitch and roll share the secondary
                                        // reading. For example, primary 1.5 and secondary 0.25
                                        // give "y:1.5, p/r:0.25".
                                        writer.Write($"y:{electrodesPrimary.e1.val:0.###}, p/r:{electrodesSecondary.e1.val:0.###}{'\t'}");
                                    }
                                    else
                                    {
                                        // Any other phase count, including zero or one, logs only
                                        // the bare primary reading, with no axis prefix.
                                        writer.Write($"{electrodesPrimary.e1.val:0.###}{'\t'}");
                                    }
                                }

                                // Electrode two follows the same phase-count rules as electrode
                                // one, using the e2 readings.
                                if (currentDataLog.includeElectrodeTwo)
                                {
                                    if (currentHardwareMode.numOfPhases == 3)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e2.val:0.###}, p:{electrodesSecondary.e2.val:0.###}, r:{electrodesTertiary.e2.val:0.###}{'\t'}");
                                    }
                                    else if (currentHardwareMode.numOfPhases == 2)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e2.val:0.###}, p/r:{electrodesSecondary.e2.val:0.###}{'\t'}");
                                    }
                                    else
                                    {
                                        writer.Write($"{electrodesPrimary.e2.val:0.###}{'\t'}");
                                    }
                                }

                                // Electrode three follows the same phase-count rules, using the e3
                                // readings.
                                if (currentDataLog.includeElectrodeThree)
                                {
                                    if (currentHardwareMode.numOfPhases == 3)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e3.val:0.###}, p:{electrodesSecondary.e3.val:0.###}, r:{electrodesTertiary.e3.val:0.###}{'\t'}");
                                    }
                                    else if (currentHardwareMode.numOfPhases == 2)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e3.val:0.###}, p/r:{electrodesSecondary.e3.val:0.###}{'\t'}");
                                    }
                                    else
                                    {
                                        writer.Write($"{electrodesPrimary.e3.val:0.###}{'\t'}");
                                    }
                                }

                                // Electrode four follows the same phase-count rules, using the e4
                                // readings.
                                if (currentDataLog.includeElectrodeFour)
                                {
                                    if (currentHardwareMode.numOfPhases == 3)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e4.val:0.###}, p:{electrodesSecondary.e4.val:0.###}, r:{electrodesTertiary.e4.val:0.###}{'\t'}");
                                    }
                                    else if (currentHardwareMode.numOfPhases == 2)
                                    {
                                        writer.Write($"y:{electrodesPrimary.e4.val:0.###}, p/r:{electrodesSecondary.e4.val:0.###}{'\t'}");
                                    }
                                    else
                                    {
                                        writer.Write($"{electrodesPrimary.e4.val:0.###}{'\t'}");
                                    }
                                }
                            }
                            // The stimulation command is wrapped in angle brackets so its start
                            // and end stay visible even if it is empty. Unlike the input and raw
                            // data buffers, it is not cleared after writing.
                            if (adminUnlock > 1 && currentDataLog.includeStimCommands) { writer.Write($"<{currentDataLog.stimCommand}>{'\t'}"); }
                            // This newline ends the row. It is written even when every column is
                            // turned off, which leaves an empty line in the log.
                            writer.WriteLine();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed row write is reported and that row is lost. The next call tries
                        // to append to the same file again, so a persistent failure brings up an
                        // error box on every call.
                        _publicFunctions.CustomMessageBox(true, "ERROR", "An error occurred: " + ex.Message, false,
                            new Button { Text = "OK" });
                    }
                }
            }
        }
    }
}
