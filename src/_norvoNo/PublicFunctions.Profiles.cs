/*
 * Saves, lists, selects and deletes named profiles of several types under the current user's
 * registry branch. WriteToRegistry flattens one object into a child key of registryLocation\<type
 * name>, converting each value through SetRegistryValue. ReadAllFromRegistry walks those child
 * keys back into a list through ReadFromRegistry, restores each saved name and adds the built-in
 * presets. SaveProfile, DeleteProfile and DeleteRegistryClass keep the list, the registry and the
 * selection boxes in step, and every key path built from a profile name goes through
 * RegistryKeyName. SetLastSavedProfile, GetMostRecentProfile and PopulateComboBox record the
 * profile in use and select it again on a later run, and CheckVersion backs up the settings when
 * the recorded version differs from the running one.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static _norvoNo.Input;
using static _norvoNo.Settings;
using RegistryKeys = _norvoNo.RegistryManager.Keys;

namespace _norvoNo
{
    public partial class PublicFunctions
    {
        /// <summary>
        /// Writes one object of type T to HKCU under registryLocation\&lt;type name&gt;, the exact
        /// inverse of ReadFromRegistry: the same branches, subkeys and value names, so an object
        /// written here reads back equal. Objects get their own child key named registryName,
        /// which is emptied first so no value of an earlier save is left behind; scalars are a
        /// single value named registryName.
        /// </summary>
        public void WriteToRegistry<T>(T value, String registryName)
        {
            // The compile-time type name chooses both the registry branch and the case of the
            // switch below. For example, T = Input writes under registryLocation\Input. An object
            // passed as its base type T goes under the base type's name, not its own.
            String classType = typeof(T).Name;
            using RegistryKey regKey = Registry.CurrentUser.CreateSubKey(_mainProgram.registryLocation + @"\" + classType);
            // Scalars end here as a single value in the type's own key. Each listed profile type
            // falls through to the child-key writing below. Any other type is handed straight to
            // RegistryKey.SetValue, without SetRegistryValue's conversions.
            switch (classType)
            {
                // Records such as the last used profile land here. For example,
                // WriteToRegistry<string>(name, "Last_Input_Profile") sets that value under
                // registryLocation\String. Booleans go through SetRegistryValue's default branch
                // and are stored as the text True or False.
                case "String":
                case "Int32":
                case "Boolean":
                    // A null string is removed rather than stored, so it reads back as null.
                    if (value == null) regKey.DeleteValue(registryName, false);
                    else SetRegistryValue(regKey, registryName, value);
                    return;
                // Each of these names needs a matching case in the value switch below for its
                // fields to be written. A listed name without one would store only the Name value.
                case "User":
                case "Input":
                case "GameController":
                case "HardwareMode":
                case "Txtfile":
                case "Camera":
                case "Settings":
                case "DataLog":
                case "ModelViewer":
                case "NoisePreset":
                case "Version":
                    break;
                // Any type not named above is stored by RegistryKey.SetValue as it is, so it is
                // not converted the way SetRegistryValue converts floats, enums or times.
                default:
                    regKey.SetValue(registryName, value);
                    return;
            }

            // Text files are named by their path, whose backslashes would otherwise open nested
            // keys; ReadFromRegistry takes their name from the Name value, not the key.
            string childName = RegistryKeyName<T>(registryName);
            // Emptying the child first means the saved profile holds exactly the values written
            // below. A field that is now null, or a section such as dataPlane that is now missing,
            // leaves no value behind from an earlier save. The false flag makes a missing child
            // key no error.
            regKey.DeleteSubKeyTree(childName, false);
            using RegistryKey child = regKey.CreateSubKey(childName);
            // The name as given, which ReadAllFromRegistry restores: Mono's registry keeps key
            // names in lower case only.
            SetRegistryValue(child, RegistryKeys.Name, registryName);
            // This switch uses the object's runtime type, while the key branch came from T. A null
            // value matches no case and leaves a child key that holds only the Name value.
            switch (value)
            {
                // Each axis of each user setting is a separate value, so ReadFromRegistry can look
                // each one up by name.
                case User user:
                    SetRegistryValue(child, RegistryKeys.Stimulation_Peak_Yaw, user.stimPeak.yaw);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Peak_Pitch, user.stimPeak.pitch);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Peak_Roll, user.stimPeak.roll);
                    SetRegistryValue(child, RegistryKeys.Channel_Sensitivity_Yaw, user.chnlSens.yaw);
                    SetRegistryValue(child, RegistryKeys.Channel_Sensitivity_Pitch, user.chnlSens.pitch);
                    SetRegistryValue(child, RegistryKeys.Channel_Sensitivity_Roll, user.chnlSens.roll);
                    SetRegistryValue(child, RegistryKeys.Channel_Smooth_Yaw, user.chnlSmooth.yaw);
                    SetRegistryValue(child, RegistryKeys.Channel_Smooth_Pitch, user.chnlSmooth.pitch);
                    SetRegistryValue(child, RegistryKeys.Channel_Smooth_Roll, user.chnlSmooth.roll);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Peak_Sync, user.stimPeakSync);
                    SetRegistryValue(child, RegistryKeys.Channel_Sensitivity_Sync, user.chnlSensSync);
                    SetRegistryValue(child, RegistryKeys.Residual_Impedance, user.impedanceResidual);
                    SetRegistryValue(child, RegistryKeys.Impedance_Yaw, user.impedance.yaw);
                    SetRegistryValue(child, RegistryKeys.Impedance_Pitch, user.impedance.pitch);
                    SetRegistryValue(child, RegistryKeys.Impedance_Roll, user.impedance.roll);
                    break;

                // Every sub-object is reached with ?. so a missing one yields null values.
                // SetRegistryValue leaves those out instead of failing.
                case Input input:
                    SetRegistryValue(child, RegistryKeys.Primary_Source, input.primarySource);
                    SetRegistryValue(child, RegistryKeys.Signal_Inputs_Type, input.signalInputs?.type);
                    SetRegistryValue(child, RegistryKeys.Signal_Inputs_Source, input.signalInputs?.source);
                    SetRegistryValue(child, RegistryKeys.Signal_Inputs_Start_Message, input.signalInputs?.startMessage);
                    SetRegistryValue(child, RegistryKeys.Signal_Inputs_Stop_Message, input.signalInputs?.stopMessage);
                    // Two levels of ?. mean either a null signalInputs or a null bytePos leaves
                    // this value out.
                    SetRegistryValue(child, RegistryKeys.Signal_Inputs_Byte_Position, input.signalInputs?.bytePos?.start);
                    SetRegistryValue(child, RegistryKeys.Signal_Inputs_Byte_Type, input.signalInputs?.bytePos?.type);
                    SetRegistryValue(child, RegistryKeys.Signal_Stim_Type, input.signalStim?.type);
                    SetRegistryValue(child, RegistryKeys.Signal_Stim_Source, input.signalStim?.source);
                    SetRegistryValue(child, RegistryKeys.Signal_Stim_Start_Message, input.signalStim?.startMessage);
                    SetRegistryValue(child, RegistryKeys.Signal_Stim_Stop_Message, input.signalStim?.stopMessage);
                    SetRegistryValue(child, RegistryKeys.Signal_Stim_Byte_Position, input.signalStim?.bytePos?.start);
                    SetRegistryValue(child, RegistryKeys.Signal_Stim_Byte_Type, input.signalStim?.bytePos?.type);
                    // The serial settings go through the same helper HardwareMode uses. The start
                    // and stop messages belong only to Input and are written next.
                    SetComPortValues(child, input.com);
                    SetRegistryValue(child, RegistryKeys.COM_Start_Message, input.com?.startMessage);
                    SetRegistryValue(child, RegistryKeys.COM_Stop_Message, input.com?.stopMessage);
                    SetRegistryValue(child, RegistryKeys.TXT_Path, input.txt?.txtPath);
                    SetRegistryValue(child, RegistryKeys.TXT_Interval_Period, input.txt?.intervalPeriod);
                    SetRegistryValue(child, RegistryKeys.TXT_Auto_Restart, input.txt?.autoRestart);
                    SetRegistryValue(child, RegistryKeys.TXT_Load_With_GC_Enable, input.txt?.loadWithGCEnable);
                    SetRegistryValue(child, RegistryKeys.UDP_Listen_Port, input.udp?.listenPort);
                    // The address is kept in its text form. A null udp or address stores nothing.
                    SetRegistryValue(child, RegistryKeys.UDP_Address, input.udp?.address?.ToString());
                    SetRegistryValue(child, RegistryKeys.UDP_Startstop_Send, input.udp?.startstopSend);
                    SetRegistryValue(child, RegistryKeys.UDP_Start_Message, input.udp?.startMessage);
                    SetRegistryValue(child, RegistryKeys.UDP_Stop_Message, input.udp?.stopMessage);
                    // Read back by enum name, not by number.
                    SetRegistryValue(child, RegistryKeys.UDP_Format, input.udp?.format.ToString());
                    SetRegistryValue(child, RegistryKeys.UDP_Ownship_Entity_Id, input.udp?.ownshipEntityId);
                    // Without aircraft data this whole block is skipped, so the freshly emptied
                    // child key has none of these values.
                    DataPlane plane = input.dataPlane;
                    if (plane != null)
                    {
                        // Each include flag is read through incl?., so a null incl leaves all of
                        // them out.
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_COM, plane.incl?.com);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_UDP, plane.incl?.udp);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_TXT, plane.incl?.txtfile);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_GC1, plane.incl?.gc1);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_GC2, plane.incl?.gc2);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_SDK, plane.incl?.sdk);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Include_Manual, plane.incl?.manual);
                        // This value name is a literal string rather than a RegistryKeys constant,
                        // so the reader has to use the same text.
                        SetRegistryValue(child, "Aircraft_Include_Noise", plane.incl?.noise);
                        SetRegistryValue(child, RegistryKeys.Aircraft_SDK_Type, plane.sdkType);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Type, plane.dataFormat);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Line_Delimiter_Index, plane.lineDelim);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Delimiter_Index, plane.valDelim);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Include_Time_Hours, plane.timeInclHours);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Include_Time_Minutes, plane.timeInclMinutes);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Include_Time_Seconds, plane.timeInclSeconds);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Include_Time_Milliseconds, plane.timeInclMilliseconds);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Time_Separator_Index, plane.timeDelim);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Millis_Separator_Index, plane.millisecondsDelim);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Timecode_Type, plane.timeType);
                        // The byte positions keep their start under "..._Start" and their data type
                        // under "..._End", as ReadFromRegistry reads them.
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Timecode_Position_Start, plane.timecodePos?.start);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Timecode_Position_End, plane.timecodePos?.type);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Frame_Addition_Index, plane.frameAddition);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Frame_Separator_Index, plane.frameDelim);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Frame_Position_Start, plane.framePos?.start);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Frame_Position_End, plane.framePos?.type);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Response_Type_Index, plane.responseType);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Response_Type_Byte, plane.responseDataType);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Response_Message, plane.responseMsg);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Response_Message_SOM, plane.responseSOM);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Response_Message_EOM, plane.responseEOM);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Unit_Index, plane.unit);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Axis_Orient_Right_Pos_Yaw, plane.axisOrientYawRightPos);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Axis_Orient_Up_Pos_Pitch, plane.axisOrientPitchUpPos);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Axis_Orient_Right_Pos_Roll, plane.axisOrientRollRightPos);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Axis_Order_Index_Yaw, plane.axisOrderYaw);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Byte_Position_Yaw, plane.yawPos?.start);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Byte_Type_Yaw, plane.yawPos?.type);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Axis_Order_Index_Pitch, plane.axisOrderPitch);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Byte_Position_Pitch, plane.pitchPos?.start);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Byte_Type_Pitch, plane.pitchPos?.type);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Axis_Order_Index_Roll, plane.axisOrderRoll);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Byte_Position_Roll, plane.rollPos?.start);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Byte_Type_Roll, plane.rollPos?.type);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Min_Yaw, plane.valuesMin.yaw);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Min_Pitch, plane.valuesMin.pitch);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Min_Roll, plane.valuesMin.roll);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Max_Yaw, plane.valuesMax.yaw);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Max_Pitch, plane.valuesMax.pitch);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Value_Max_Roll, plane.valuesMax.roll);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Kinematic_State_Index, plane.kinematicState);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Kinematic_Half_Yaw, plane.kinHalfVals?.yaw);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Kinematic_Half_Pitch, plane.kinHalfVals?.pitch);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Kinematic_Half_Roll, plane.kinHalfVals?.roll);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Little_Endian, plane.littleEndian);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Rotation_Order, plane.rotationOrder);
                        SetRegistryValue(child, RegistryKeys.Aircraft_Global_Reference, plane.globalReference);
                    }
                    // Headset data follows the same rule: the whole block is skipped when it is
                    // null.
                    DataHeadset head = input.dataHMD;
                    if (head != null)
                    {
                        SetRegistryValue(child, RegistryKeys.Head_Auto_Connect, head.autoConnect);
                        SetRegistryValue(child, RegistryKeys.Head_Include_COM, head.incl?.com);
                        SetRegistryValue(child, RegistryKeys.Head_Include_UDP, head.incl?.udp);
                        SetRegistryValue(child, RegistryKeys.Head_Include_TXT, head.incl?.txtfile);
                        SetRegistryValue(child, RegistryKeys.Head_Include_GC1, head.incl?.gc1);
                        SetRegistryValue(child, RegistryKeys.Head_Include_GC2, head.incl?.gc2);
                        // The headset's sdk flag is stored under the OpenXR value name.
                        SetRegistryValue(child, RegistryKeys.Head_Include_OpenXR, head.incl?.sdk);
                        SetRegistryValue(child, RegistryKeys.Head_Include_Manual, head.incl?.manual);
                        SetRegistryValue(child, RegistryKeys.Head_Input_Type, head.dataFormat);
                        SetRegistryValue(child, RegistryKeys.Head_Line_Delim_Index, head.lineDelim);
                        SetRegistryValue(child, RegistryKeys.Head_Val_Delim_Index, head.valDelim);
                        SetRegistryValue(child, RegistryKeys.Head_Unit_Index, head.unit);
                        SetRegistryValue(child, RegistryKeys.Head_Axis_Orient_Right_Pos_Yaw, head.axisOrientYawRightPos);
                        SetRegistryValue(child, RegistryKeys.Head_Axis_Orient_Up_Pos_Pitch, head.axisOrientPitchUpPos);
                        SetRegistryValue(child, RegistryKeys.Head_Axis_Orient_Right_Pos_Roll, head.axisOrientRollRightPos);
                        SetRegistryValue(child, RegistryKeys.Head_Axis_Order_Index_Yaw, head.axisOrderYaw);
                        SetRegistryValue(child, RegistryKeys.Head_Byte_Position_Yaw, head.yawPos?.start);
                        SetRegistryValue(child, RegistryKeys.Head_Byte_Type_Yaw, head.yawPos?.type);
                        SetRegistryValue(child, RegistryKeys.Head_Axis_Order_Index_Pitch, head.axisOrderPitch);
                        SetRegistryValue(child, RegistryKeys.Head_Byte_Position_Pitch, head.pitchPos?.start);
                        SetRegistryValue(child, RegistryKeys.Head_Byte_Type_Pitch, head.pitchPos?.type);
                        SetRegistryValue(child, RegistryKeys.Head_Axis_Order_Index_Roll, head.axisOrderRoll);
                        SetRegistryValue(child, RegistryKeys.Head_Byte_Position_Roll, head.rollPos?.start);
                        SetRegistryValue(child, RegistryKeys.Head_Byte_Type_Roll, head.rollPos?.type);
                        // The limit and half values go through ?. per group, so a null group
                        // leaves its three values out.
                        SetRegistryValue(child, RegistryKeys.Head_Value_Limit_Pos_Yaw, head.valueLimitPos?.yaw);
                        SetRegistryValue(child, RegistryKeys.Head_Value_Limit_Pos_Pitch, head.valueLimitPos?.pitch);
                        SetRegistryValue(child, RegistryKeys.Head_Value_Limit_Pos_Roll, head.valueLimitPos?.roll);
                        SetRegistryValue(child, RegistryKeys.Head_Value_Half_Yaw, head.valueHalf?.yaw);
                        SetRegistryValue(child, RegistryKeys.Head_Value_Half_Pitch, head.valueHalf?.pitch);
                        SetRegistryValue(child, RegistryKeys.Head_Value_Half_Roll, head.valueHalf?.roll);
                        SetRegistryValue(child, RegistryKeys.Head_Rotation_Order, head.rotationOrder);
                        SetRegistryValue(child, RegistryKeys.Head_Little_Endian, head.littleEndian);
                    }
                    // These values sit after both blocks and are written whether or not either
                    // block was present. The noise preset is kept by its name only.
                    SetRegistryValue(child, RegistryKeys.DataCheck_Enable, input.dataCheck?.enable);
                    SetRegistryValue(child, RegistryKeys.DataCheck_Threshold, input.dataCheck?.threshold);
                    SetRegistryValue(child, "Noise_Preset_Name", input.noisePresetName);
                    break;

                // Only what ReadFromRegistry restores is kept: the name, the IDs, the enabled flag
                // and each mapping's bit pattern.
                case GameController gc:
                    // The Name value written above holds the profile name, while this value holds
                    // gc.name.
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Name, gc.name);
                    // The casts send the IDs through SetRegistryValue's int branch, so they are
                    // stored as numbers.
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Product_ID, (int)gc.productID);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Vendor_ID, (int)gc.vendorID);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Enabled, gc.enabled);
                    // Each mapping stores only its incl value, and a null mapping is left out.
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Axis_Yaw, gc.yawAxis?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Axis_Pitch, gc.pitchAxis?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Axis_Roll, gc.rollAxis?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Disregards, gc.disregard?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Enable, gc.enable?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Start, gc.start?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Calibration_Start, gc.calibrationStart?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Calibration_Select, gc.calibrationSelect?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Calibration_Back, gc.calibrationBack?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Stim_Pos_Yaw, gc.adjustStimYawPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Stim_Neg_Yaw, gc.adjustStimYawNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Stim_Pos_Pitch, gc.adjustStimPitchPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Stim_Neg_Pitch, gc.adjustStimPitchNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Stim_Pos_Roll, gc.adjustStimRollPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Stim_Neg_Roll, gc.adjustStimRollNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Sync_Stim, gc.syncStim?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Sens_Pos_Yaw, gc.adjustSensYawPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Sens_Neg_Yaw, gc.adjustSensYawNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Sens_Pos_Pitch, gc.adjustSensPitchPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Sens_Neg_Pitch, gc.adjustSensPitchNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Sens_Pos_Roll, gc.adjustSensRollPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Sens_Neg_Roll, gc.adjustSensRollNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Sync_Sens, gc.syncSens?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Smooth_Pos_Yaw, gc.adjustSmoothYawPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Smooth_Neg_Yaw, gc.adjustSmoothYawNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Smooth_Pos_Pitch, gc.adjustSmoothPitchPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Smooth_Neg_Pitch, gc.adjustSmoothPitchNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Smooth_Pos_Roll, gc.adjustSmoothRollPos?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Adjust_Smooth_Neg_Roll, gc.adjustSmoothRollNeg?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Sync_Smooth, gc.syncSmooth?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Reset_User, gc.resetUser?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Override, gc.overrideInput?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Add, gc.addInput?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Reset_HMD, gc.resetHMD?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Set_Init_Vel, gc.setInitVel?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Disorient, gc.disorient?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_DataLog, gc.dataLog?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_SDK_Enable, gc.sdkEnable?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_VR_Enable, gc.vrEnable?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_COM_Open, gc.comOpen?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_UDP_Open, gc.udpOpen?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_TXT_Start, gc.txtStart?.incl);
                    SetRegistryValue(child, RegistryKeys.Game_Controller_Reset_Txt, gc.resetTxt?.incl);
                    break;

                // The identity fields are not kept: ReadFromRegistry always takes them from
                // Defaults.
                case HardwareMode hardware:
                    // HardwareMode stores channel weights, thresholds, electrode flags, paths and
                    // timing, then the serial settings under the same names Input uses. Each
                    // profile type has its own type key, so the two sets never collide.
                    SetRegistryValue(child, RegistryKeys.Channel_Weight_Yaw, hardware.chnlWeightYaw);
                    SetRegistryValue(child, RegistryKeys.Channel_Weight_Pitch, hardware.chnlWeightPitch);
                    SetRegistryValue(child, RegistryKeys.Channel_Weight_Roll, hardware.chnlWeightRoll);
                    SetRegistryValue(child, RegistryKeys.Channel_Hop_Type, hardware.chnlHopType);
                    SetRegistryValue(child, RegistryKeys.Phantom_Type_Yaw, hardware.phantomYawType);
                    SetRegistryValue(child, RegistryKeys.Single_Channel_Threshold, hardware.singleChnlThreshold);
                    SetRegistryValue(child, RegistryKeys.Residual_Threshold, hardware.residualThreshold);
                    SetRegistryValue(child, RegistryKeys.Electrode_1_Active, hardware.e1_incl);
                    SetRegistryValue(child, RegistryKeys.Electrode_2_Active, hardware.e2_incl);
                    SetRegistryValue(child, RegistryKeys.Electrode_3_Active, hardware.e3_incl);
                    SetRegistryValue(child, RegistryKeys.Electrode_4_Active, hardware.e4_incl);
                    SetRegistryValue(child, RegistryKeys.Path_Left_Pitch, hardware.pitchPathLeft);
                    SetRegistryValue(child, RegistryKeys.Path_Right_Pitch, hardware.pitchPathRight);
                    SetRegistryValue(child, RegistryKeys.Path_Left_Roll, hardware.rollPathLeft);
                    SetRegistryValue(child, RegistryKeys.Path_Right_Roll, hardware.rollPathRight);
                    SetRegistryValue(child, RegistryKeys.Number_of_Phases, hardware.numOfPhases);
                    SetRegistryValue(child, RegistryKeys.Microcontroller_Clock_Speed, hardware.mcSpeed);
                    SetRegistryValue(child, RegistryKeys.Multi_Stim_Speed, hardware.multiStimSpeed);
                    SetComPortValues(child, hardware.com);
                    break;

                // The key name here is the escaped path. The Name value is set again from
                // txtfile.name, which replaces the registryName written above when the two differ.
                case Txtfile txtfile:
                    SetRegistryValue(child, RegistryKeys.Name, txtfile.name);
                    SetRegistryValue(child, RegistryKeys.Last_Accessed, txtfile.lastAccessed);
                    break;

                // Camera values are written under literal names, not RegistryKeys constants.
                case Camera camera:
                    SetRegistryValue(child, "Parse_Time_Start", camera.parseTimeStart);
                    SetRegistryValue(child, "Parse_Time_End", camera.parseTimeEnd);
                    SetRegistryValue(child, "Parse_Velocity_Start", camera.parseVelocityStart);
                    SetRegistryValue(child, "Parse_Velocity_End", camera.parseVelocityEnd);
                    break;

                // Each nested group (graphics, stim, trackbar divisions, disorientation) is
                // reached with ?., so a missing group is left out.
                case Settings setting:
                    SetRegistryValue(child, RegistryKeys.Save_To_Registry, setting.saveToRegistry);
                    SetRegistryValue(child, RegistryKeys.Save_Location, setting.saveLocation);
                    SetRegistryValue(child, RegistryKeys.Graphics_Interval_Period, setting.graphics?.intervalPeriod);
                    SetRegistryValue(child, RegistryKeys.Graphics_Chart_Length, setting.graphics?.chartLength);
                    SetRegistryValue(child, RegistryKeys.Graphics_Chart_Window, setting.graphics?.chartWindow);
                    SetRegistryValue(child, RegistryKeys.Graphics_Plane_3D, setting.graphics?.plane3D);
                    SetRegistryValue(child, RegistryKeys.Graphics_Head_3D, setting.graphics?.head3D);
                    SetRegistryValue(child, RegistryKeys.Graphics_Show_Arrows, setting.graphics?.showArrows);
                    SetRegistryValue(child, RegistryKeys.Graphics_Show_Electrode_Values, setting.graphics?.showElectrodeValues);
                    SetRegistryValue(child, RegistryKeys.Graphics_Show_Current_Values, setting.graphics?.showCurrentValues);
                    SetRegistryValue(child, RegistryKeys.Graphics_Change_Size, setting.graphics?.changeSize);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Frequency, setting.stim?.frequency);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Onset_Rate_Sensation, setting.stim?.onsetRateSens);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Onset_Rate_Hardware, setting.stim?.onsetRateHardware);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Settings_Current_Minimum, setting.stim?.minCurrent);
                    SetRegistryValue(child, RegistryKeys.Stimulation_Settings_Current_Maximum, setting.stim?.maxCurrent);
                    SetRegistryValue(child, RegistryKeys.Trackbar_Divisions_Peak_Stimulation, setting.trkbardiv?.stimPeak);
                    SetRegistryValue(child, RegistryKeys.Trackbar_Divisions_Channel_Sensitivity, setting.trkbardiv?.chnlSens);
                    SetRegistryValue(child, RegistryKeys.Trackbar_Divisions_Angular_Acceleration, setting.trkbardiv?.angVel);
                    SetRegistryValue(child, RegistryKeys.Trackbar_Divisions_Head_Position, setting.trkbardiv?.headPos);
                    SetRegistryValue(child, RegistryKeys.Applied_Kinematic_State, setting.appliedKinState);
                    SetRegistryValue(child, RegistryKeys.Include_Disorientation_Yaw, setting.disorientation?.yaw);
                    SetRegistryValue(child, RegistryKeys.Include_Disorientation_Pitch, setting.disorientation?.pitch);
                    SetRegistryValue(child, RegistryKeys.Include_Disorientation_Roll, setting.disorientation?.roll);
                    SetRegistryValue(child, RegistryKeys.Sensitivity_Model_Type, setting.sensitivityModel);
                    break;

                // The current file, input, raw data and test name are runtime state and are not
                // kept.
                case DataLog dataLog:
                    // Only the logging preferences and include flags are written.
                    SetRegistryValue(child, RegistryKeys.Log_Data, dataLog.logData);
                    SetRegistryValue(child, RegistryKeys.File_Path, dataLog.filePath);
                    SetRegistryValue(child, RegistryKeys.Ask_For_Name, dataLog.askForName);
                    SetRegistryValue(child, RegistryKeys.Include_Time, dataLog.includeTime);
                    SetRegistryValue(child, RegistryKeys.Include_Input_Profile, dataLog.includeInputProfile);
                    SetRegistryValue(child, RegistryKeys.Include_Hardware_Settings, dataLog.includeHardwareSettings);
                    SetRegistryValue(child, RegistryKeys.Include_Hardware_Profile, dataLog.includeHardwareProfile);
                    SetRegistryValue(child, RegistryKeys.Include_User_Profile, dataLog.includeUserProfile);
                    SetRegistryValue(child, RegistryKeys.Include_Input_Source, dataLog.includeInputSource);
                    SetRegistryValue(child, RegistryKeys.Include_Raw_Data, dataLog.includeRawData);
                    SetRegistryValue(child, RegistryKeys.Include_Angular_Velocities_Percents_Yaw, dataLog.includeAngularVelPer?.yaw);
                    SetRegistryValue(child, RegistryKeys.Include_Angular_Velocities_Percents_Pitch, dataLog.includeAngularVelPer?.pitch);
                    SetRegistryValue(child, RegistryKeys.Include_Angular_Velocities_Percents_Roll, dataLog.includeAngularVelPer?.roll);
                    SetRegistryValue(child, RegistryKeys.Include_Head_Orientation_Degrees_Yaw, dataLog.includeHeadOrientDeg?.yaw);
                    SetRegistryValue(child, RegistryKeys.Include_Head_Orientation_Degrees_Pitch, dataLog.includeHeadOrientDeg?.pitch);
                    SetRegistryValue(child, RegistryKeys.Include_Head_Orientation_Degrees_Roll, dataLog.includeHeadOrientDeg?.roll);
                    SetRegistryValue(child, RegistryKeys.Include_Perceived_Velocities_Percents_Yaw, dataLog.includePerceivedVelPer?.yaw);
                    SetRegistryValue(child, RegistryKeys.Include_Perceived_Velocities_Percents_Pitch, dataLog.includePerceivedVelPer?.pitch);
                    SetRegistryValue(child, RegistryKeys.Include_Perceived_Velocities_Percents_Roll, dataLog.includePerceivedVelPer?.roll);
                    SetRegistryValue(child, RegistryKeys.Include_Currents_Yaw, dataLog.includeCurrent?.yaw);
                    SetRegistryValue(child, RegistryKeys.Include_Currents_Pitch, dataLog.includeCurrent?.pitch);
                    SetRegistryValue(child, RegistryKeys.Include_Currents_Roll, dataLog.includeCurrent?.roll);
                    SetRegistryValue(child, RegistryKeys.Include_Electrode_One, dataLog.includeElectrodeOne);
                    SetRegistryValue(child, RegistryKeys.Include_Electrode_Two, dataLog.includeElectrodeTwo);
                    SetRegistryValue(child, RegistryKeys.Include_Electrode_Three, dataLog.includeElectrodeThree);
                    SetRegistryValue(child, RegistryKeys.Include_Electrode_Four, dataLog.includeElectrodeFour);
                    SetRegistryValue(child, RegistryKeys.Include_Stim_Commands, dataLog.includeStimCommands);
                    break;

                // Position and orientation are written per axis for both the centre of mass and
                // the window, then scale, zoom, axis display and lighting.
                case ModelViewer modelViewer:
                    SetRegistryValue(child, RegistryKeys.Model_Path, modelViewer.model);
                    SetRegistryValue(child, RegistryKeys.Model_Position_CoM_Yaw, modelViewer.posCoM.yaw);
                    SetRegistryValue(child, RegistryKeys.Model_Position_CoM_Pitch, modelViewer.posCoM.pitch);
                    SetRegistryValue(child, RegistryKeys.Model_Position_CoM_Roll, modelViewer.posCoM.roll);
                    SetRegistryValue(child, RegistryKeys.Model_Orientation_CoM_Yaw, modelViewer.orientationCoM.yaw);
                    SetRegistryValue(child, RegistryKeys.Model_Orientation_CoM_Pitch, modelViewer.orientationCoM.pitch);
                    SetRegistryValue(child, RegistryKeys.Model_Orientation_CoM_Roll, modelViewer.orientationCoM.roll);
                    SetRegistryValue(child, RegistryKeys.Model_Position_Window_Yaw, modelViewer.posWindow.yaw);
                    SetRegistryValue(child, RegistryKeys.Model_Position_Window_Pitch, modelViewer.posWindow.pitch);
                    SetRegistryValue(child, RegistryKeys.Model_Position_Window_Roll, modelViewer.posWindow.roll);
                    SetRegistryValue(child, RegistryKeys.Model_Orientation_Window_Yaw, modelViewer.orientationWindow.yaw);
                    SetRegistryValue(child, RegistryKeys.Model_Orientation_Window_Pitch, modelViewer.orientationWindow.pitch);
                    SetRegistryValue(child, RegistryKeys.Model_Orientation_Window_Roll, modelViewer.orientationWindow.roll);
                    SetRegistryValue(child, RegistryKeys.Model_Scale, modelViewer.scale);
                    SetRegistryValue(child, RegistryKeys.Model_Zoom, modelViewer.zoom);
                    SetRegistryValue(child, RegistryKeys.Model_ShowAxis, modelViewer.showAxis);
                    SetRegistryValue(child, RegistryKeys.Model_Light_Ambient, modelViewer.ambient);
                    SetRegistryValue(child, RegistryKeys.Model_Light_Diffuse, modelViewer.diffuse);
                    break;

                // Values are named "<NoiseType>_<Axis>_<Field>", one set per NoiseType slot.
                case NoisePreset preset:
                    // The order matches axisConfigs below: index 0 is yaw, 1 is pitch and 2 is
                    // roll.
                    string[] axisSuffixes = { "Yaw", "Pitch", "Roll" };
                    // The slot index is cast to NoiseType to name its values, so slot i is named
                    // by the NoiseType member whose value is i. If no member has that value, the
                    // enum's ToString gives the number itself.
                    for (var iType = 0; iType < preset.types.Length; iType++)
                    {
                        // A null slot gives three null configs, and all of their values are then
                        // left out.
                        NoiseAxisConfig[] axisConfigs = { preset.types[iType]?.yaw, preset.types[iType]?.pitch, preset.types[iType]?.roll };
                        for (var axis = 0; axis < 3; axis++)
                        {
                            // For example, slot 0 with axis 1 gives the name of NoiseType 0
                            // followed by "_Pitch", so its first value name ends in
                            // "_Pitch_Enabled".
                            var prefix = $"{(NoiseType)iType}_{axisSuffixes[axis]}";
                            // All eight fields are written for each axis of each slot. A preset
                            // with n slots therefore writes up to 24·n values.
                            SetRegistryValue(child, prefix + "_Enabled", axisConfigs[axis]?.enabled);
                            SetRegistryValue(child, prefix + "_Amplitude", axisConfigs[axis]?.amplitude);
                            SetRegistryValue(child, prefix + "_Frequency", axisConfigs[axis]?.frequency);
                            SetRegistryValue(child, prefix + "_Offset", axisConfigs[axis]?.offset);
                            SetRegistryValue(child, prefix + "_Phase", axisConfigs[axis]?.phase);
                            SetRegistryValue(child, prefix + "_DutyCycle", axisConfigs[axis]?.dutyCycle);
                            SetRegistryValue(child, prefix + "_Bandwidth", axisConfigs[axis]?.bandwidth);
                            SetRegistryValue(child, prefix + "_Smoothness", axisConfigs[axis]?.smoothness);
                        }
                    }
                    break;

                // An unset part (-1) is left out, since System.Version rejects negative parts.
                case Version version:
                    // Major and Minor are always stored. new Version(2, 5) writes only these two
                    // values, while new Version(2, 5, 1, 0) writes all four.
                    SetRegistryValue(child, RegistryKeys.Major, version.Major);
                    SetRegistryValue(child, RegistryKeys.Minor, version.Minor);
                    if (version.Build >= 0) SetRegistryValue(child, RegistryKeys.Build, version.Build);
                    if (version.Revision >= 0) SetRegistryValue(child, RegistryKeys.Revision, version.Revision);
                    break;
            }
        }

        /// <summary>
        /// The serial values Input and HardwareMode share, under the same names in both.
        /// </summary>
        private static void SetComPortValues(RegistryKey child, ComPortSettings com)
        {
            // A null com makes every value here null, so nothing is written and the reader finds
            // none of them.
            SetRegistryValue(child, RegistryKeys.COM_Port, com?.port);
            SetRegistryValue(child, RegistryKeys.COM_Baud_Rate_Index, com?.baudRateIndex);
            SetRegistryValue(child, RegistryKeys.COM_Data_Bits_Index, com?.dataBitsIndex);
            SetRegistryValue(child, RegistryKeys.COM_Stop_Bits_Index, com?.stopBitsIndex);
            SetRegistryValue(child, RegistryKeys.COM_Parity_Bits_Index, com?.parityBitsIndex);
            SetRegistryValue(child, RegistryKeys.COM_XON_XOFF_Enable, com?.xOnXoff);
            SetRegistryValue(child, RegistryKeys.COM_DTR_Enable, com?.dtrEnable);
            SetRegistryValue(child, RegistryKeys.COM_RTS_Enable, com?.rtsEnable);
            SetRegistryValue(child, RegistryKeys.New_Line_Ending, com?.newLineEnding);
            SetRegistryValue(child, RegistryKeys.Carriage_Return, com?.carriageReturn);
            SetRegistryValue(child, RegistryKeys.COM_Start_Stop_Send, com?.startstopSend);
        }

        /// <summary>
        /// Stores one value in the form its reader parses: ints and strings as they are, enums as
        /// their number, bools as "True"/"False", floats as round-trip text and times as their
        /// ticks. A null is left out, so the reader takes its default.
        /// </summary>
        private static void SetRegistryValue(RegistryKey key, string valueName, object value)
        {
            // The null case comes first because a null has no type to match. The other cases cover
            // distinct types, so their order does not change which one is taken.
            switch (value)
            {
                case null:
                    break;
                // Convert.ToInt32 gives the enum's underlying number, so a member whose value is 3
                // is stored as 3.
                case Enum enumValue:
                    key.SetValue(valueName, Convert.ToInt32(enumValue));
                    break;
                // The "R" format gives text that parses back to the same float. For example, 0.1f
                // is written as "0.1" in a culture that uses a dot.
                case float floatValue:
                    // ParseFloat reads with the current culture, so the text is written with it.
                    key.SetValue(valueName, floatValue.ToString("R"));
                    break;
                // Ticks are stored as a 64-bit QWORD value because they do not fit in a DWORD.
                case DateTime time:
                    key.SetValue(valueName, time.Ticks, RegistryValueKind.QWord);
                    break;
                // RegistryKey.SetValue infers the kind from the type, so ints become DWORD values
                // and strings become string values.
                case int:
                case string:
                    key.SetValue(valueName, value);
                    break;
                // Everything else, such as bool, double or long, is stored as its ToString text; a
                // bool true becomes "True".
                default:
                    key.SetValue(valueName, value.ToString());
                    break;
            }
        }

        /// <summary>
        /// The child key name a profile is kept under. Text-file names are paths, so their
        /// separators are escaped; every other profile uses its name as it is.
        /// </summary>
        private static string RegistryKeyName<T>(string name)
        {
            // For example, C:\data\run.txt becomes C%3A%5Cdata%5Crun.txt, a single key with no
            // nested parts. Writing, existence checks and deletion all build key names through
            // here, so they agree.
            return typeof(T) == typeof(Txtfile) ? Uri.EscapeDataString(name) : name;
        }

        /// <summary>
        /// Fills itemList with every profile saved under registryLocation\&lt;type name&gt;, each
        /// read through ReadFromRegistry and given back the name it was saved under (its Name
        /// value). The default profile is saved first when it is missing, so
        /// it is always listed (first) and is read back as its own object; the built-in presets of
        /// the type follow unless a saved profile already has their name. Text files and game
        /// controllers have no default entry.
        /// </summary>
        public void ReadAllFromRegistry<T>(List<T> itemList, T defaultItem) where T : IHasName
        {
            String classType = typeof(T).Name;
            // A null or unnamed default turns off both the save-if-missing step and the move to
            // the front below.
            bool hasDefault = defaultItem != null && !string.IsNullOrEmpty(defaultItem.name)
                && typeof(T) != typeof(Txtfile) && typeof(T) != typeof(GameController);
            // The default is written only when its key is missing, so a saved and edited default
            // is never replaced by the object passed in. Its key name is escaped the same way
            // WriteToRegistry escapes it.
            if (hasDefault && !_registry.Exists(classType + @"\" + RegistryKeyName<T>(defaultItem.name)))
            {
                WriteToRegistry(defaultItem, defaultItem.name);
            }

            // The list is rebuilt from scratch on each call, so earlier entries, presets included,
            // are dropped before the reload.
            itemList.Clear();
            // These are the child key names, escaped for text files, and ReadFromRegistry is given
            // them as they are.
            foreach (string registryName in _registry.GetSubKeyNames(classType))
            {
                T item = ReadFromRegistry<T>(registryName);
                // A profile that ReadFromRegistry returns as null is skipped instead of listed.
                if (item == null) continue;
                // The Name value restores the spelling the profile was saved with, since the key
                // name may differ in case or be escaped. With no Name value the item keeps the
                // name ReadFromRegistry gave it.
                item.name = _registry.ReadValue<string>(RegistryKeys.Name, null, classType + @"\" + registryName) ?? item.name;
                // Inserting at 0 puts the default first, whatever order the subkeys are enumerated
                // in.
                if (hasDefault && item.name == defaultItem.name) itemList.Insert(0, item);
                else itemList.Add(item);
            }

            // Only these four types have built-in presets; any other type gets none.
            IEnumerable<IHasName> presets = classType switch
            {
                "Input" => predefinedInputs,
                "HardwareMode" => predefinedHardwareModes,
                "ModelViewer" => predefinedModelViewers,
                "GameController" => predefinedGameControllers,
                _ => null
            };
            // OfType<T> keeps the presets of type T, and a null preset source gives an empty loop.
            foreach (T preset in presets?.OfType<T>() ?? Enumerable.Empty<T>())
            {
                // A saved profile with a preset's name wins, so an edited preset replaces the
                // built-in one. Presets always come after every saved profile.
                if (!itemList.Exists(x => x.name == preset.name)) itemList.Add(preset);
            }
        }

        /// <summary>
        /// Saves a profile under name. The user, input, hardware and camera profiles live in the
        /// form's controls and fields, so they (and any profile not yet in the list, passed as
        /// null) are built anew from them by the main form's NewClass, after asking before an
        /// existing one is replaced. Any other profile is stored as the object given and takes
        /// the place of the listed one of that name.
        /// </summary>
        public void SaveProfile<T>(T item, List<T> itemList, string name) where T : IHasName
        {
            string className = typeof(T).Name;
            // A blank or whitespace-only name is refused before anything changes.
            if (string.IsNullOrWhiteSpace(name))
            {
                CustomMessageBox(false, "ERROR", $"Please enter a name for the {className.ToLower()} profile.", false, new Button { Text = "OK" });
                return;
            }

            // The match is exact and case-sensitive. A result of -1 means the name is new.
            int index = itemList.FindIndex(x => x.name == name);
            // For these types item itself is never written here; NewClass builds the profile and
            // stores it.
            if (item == null || typeof(T) == typeof(User) || typeof(T) == typeof(Input) || typeof(T) == typeof(HardwareMode) || typeof(T) == typeof(Camera))
            {
                if (index != -1)
                {
                    // Any result other than the Overwrite button, including closing the box,
                    // returns with the list and registry unchanged.
                    if (CustomMessageBox(false, "Already Exists", $"{className} \"{name}\" already exists, do you want to overwrite it?", false,
                        new Button { Text = "Overwrite" }, new Button { Text = "Cancel" }) != "Overwrite") return;
                    // The old entry leaves the list and every open form's selection box before
                    // NewClass runs, so the name is not listed twice afterwards.
                    itemList.RemoveAt(index);
                    // NewClass adds the name to the selection box again.
                    foreach (Form form in Application.OpenForms) FindSelectionComboBox<T>(form)?.Items.Remove(name);
                }
                _mainProgram.NewClass(itemList, name);
                return;
            }

            // This path asks nothing: a profile of the same name is replaced in the list and in
            // the registry.
            if (index == -1) itemList.Add(item);
            else itemList[index] = item;
            // WriteToRegistry empties the old child key first, so the saved profile holds only the
            // new values.
            WriteToRegistry(item, name);
            _mainProgram.LogMessageMonitor(className, $"{className} profile saved: {name}");
        }

        /// <summary>
        /// Removes the named profile from the list, the registry and the selection box, then
        /// selects the first profile left. Nothing is asked first, so a batch of deletes runs
        /// without prompts.
        /// </summary>
        public void DeleteProfile<T>(List<T> itemList, string name, ComboBox comboBox) where T : IHasName
        {
            string className = typeof(T).Name;
            // The name must match exactly. A missing name shows an error and changes nothing.
            int index = itemList.FindIndex(x => x.name == name);
            if (index == -1)
            {
                CustomMessageBox(true, "ERROR", $"There is no {className.ToLower()} profile named \"{name}\" to delete.", false, new Button { Text = "OK" });
                return;
            }

            // The list is updated first, then the registry, then the box, so all three hold the
            // same names afterwards.
            itemList.RemoveAt(index);
            DeleteRegistryClass<T>(name);
            comboBox.Items.Remove(name);
            // Selecting the first remaining name can raise the box's SelectedIndexChanged, whose
            // handler loads that profile. With none left, the text is cleared so the deleted name
            // is not still shown.
            if (comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;
            else comboBox.Text = "";
            CustomMessageBox(true, "Success", $"{className} profile \"{name}\" deleted.", false, new Button { Text = "OK" });
        }

        /// <summary>
        /// Deletes the saved profile registryLocation\&lt;type name&gt;\&lt;name&gt; with all its
        /// values; a missing one is ignored.
        /// </summary>
        public void DeleteRegistryClass<T>(string name)
        {
            // The name goes through RegistryKeyName, so a text file's path maps to the same
            // escaped key WriteToRegistry created.
            _registry.DeleteSubKeyTree(typeof(T).Name + @"\" + RegistryKeyName<T>(name));
        }

        /// <summary>
        /// Records which profile of type T is in use, as String\Last_&lt;type name&gt;_Profile,
        /// for GetMostRecentProfile at the next start. The main form names it by its current
        /// profile; another form by the text of its "cmbox&lt;type name&gt;Selection" box.
        /// </summary>
        public void SetLastSavedProfile<T>(Form form)
        {
            // The main form is recognised by its type and reports its current profile objects.
            // Types it does not list, such as ModelViewer, give null. Other forms are read through
            // their selection box.
            string name = form is PeldeTorProgram main
                ? typeof(T).Name switch
                {
                    "User" => main.currentUserProfile?.name,
                    "Input" => main.currentInputProfile?.name,
                    "HardwareMode" => main.currentHardwareMode?.name,
                    "Txtfile" => main.currentTxtfile?.name,
                    "Settings" => main.currentSettings?.name,
                    "DataLog" => main.currentDataLog?.name,
                    _ => null
                }
                : FindSelectionComboBox<T>(form)?.Text;
            // An empty name writes nothing, so the previous record stays. For example, T = User
            // sets the string value Last_User_Profile under registryLocation\String.
            if (!string.IsNullOrEmpty(name)) WriteToRegistry<string>(name, "Last_" + typeof(T).Name + "_Profile");
        }

        /// <summary>
        /// The name of the profile last recorded by SetLastSavedProfile, or of the first listed
        /// profile (the default) when that one is no longer in the list; null for an empty list.
        /// </summary>
        public string GetMostRecentProfile<T>(List<T> itemList) where T : IHasName
        {
            // This reads back the value SetLastSavedProfile wrote through WriteToRegistry<string>.
            string name = ReadFromRegistry<string>("Last_" + typeof(T).Name + "_Profile");
            // A name that was never recorded or is no longer listed falls back to the first item.
            // ReadAllFromRegistry puts the default first, so that is usually the default. An empty
            // list gives null.
            return itemList.Exists(x => x.name == name) ? name : itemList.FirstOrDefault()?.name;
        }

        /// <summary>
        /// Lists the profile names in the box and selects the most recent one, which raises the
        /// box's SelectedIndexChanged so its handler loads that profile.
        /// </summary>
        public void PopulateComboBox<T>(List<T> itemList, ComboBox comboBox) where T : IHasName
        {
            // The box is rebuilt in list order, so the default is first when ReadAllFromRegistry
            // filled the list.
            comboBox.Items.Clear();
            foreach (T item in itemList)
            {
                comboBox.Items.Add(item.name);
            }
            // This is computed after the box is filled, so the selection can find the name among
            // its items.
            string mostRecent = GetMostRecentProfile(itemList);
            // With no profiles nothing is selected and no handler runs.
            if (mostRecent != null) comboBox.SelectedItem = mostRecent;
        }

        /// <summary>
        /// The box a form lists profiles of type T in, found by the "cmbox" + type name +
        /// "Selection" naming that NewClass also relies on; null if the form has none.
        /// </summary>
        private static ComboBox FindSelectionComboBox<T>(Form form)
        {
            // Find searches child controls too, so a box inside a panel or tab is found. For
            // example, T = Input looks for cmboxInputSelection. A control of that name that is not
            // a ComboBox gives null.
            return form.Controls.Find("cmbox" + typeof(T).Name + "Selection", true).FirstOrDefault() as ComboBox;
        }

        /// <summary>
        /// Compares the running version with the one recorded in the registry. After an update
        /// the settings are first backed up under the version they were saved with; the running
        /// version is then recorded.
        /// </summary>
        public void CheckVersion(Version version)
        {
            // This is null when no version has been recorded yet, as on a first run.
            Version savedVersion = ReadFromRegistry<Version>(RegistryKeys.Current_Version);
            // Version's == compares the parts, so an unchanged version returns without writing
            // anything.
            if (savedVersion == version) return;
            // Only a change from a recorded version makes a backup; a first run just records the
            // version.
            if (savedVersion != null)
            {
                // The backup is named by the saved version's ToString text, for example "1.2.0"
                // for Version(1, 2, 0), and is taken before the new version is written.
                _registry.CreateBackup(savedVersion.ToString());
                AppendToLogger(Level.Information, $"Updated from version {savedVersion} to {version}");
            }
            // The running version is written last, so the next start with the same version returns
            // at the comparison above.
            WriteToRegistry(version, RegistryKeys.Current_Version);
        }
    }
}
