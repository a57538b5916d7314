/*
 * Handles part of the main form's device, data and profile work. It maps error codes to message
 * boxes that can close the input port, and raises DataReceived for simulator samples. It reads
 * stored rows from a native byte buffer, scales them per channel and rotates three-axis values by
 * an orientation. Two background loops share the commCancellation token. One drains outgoing
 * messages onto the hardware serial port until isDisconnecting is set, and under Mono the other
 * polls both ports. It also creates named profiles from the current controls, and on close stops
 * everything in a fixed order before saving state to the registry.
 */
using System;
using System.Net.Sockets;
using Silk.NET.OpenXR;
using System.Diagnostics;
using System.Timers;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO.IsolatedStorage;
using Microsoft.Win32;
using Timer = System.Timers.Timer;
using System.Reflection;
using System.Security.Principal;
using System.CodeDom;
using System.Threading;
using System.Linq;
using _norvoNo;
using System.Data.Common;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using static _norvoNo.PeldeTorProgram;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Data;
using System.Collections.Concurrent;
using System.Drawing.Text;
using System.Text.Json;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Returns true only when the user pressed "Close Port", after the input port has been
        /// closed. Every other path returns false, including code 0, which returns at once and
        /// shows no box.
        /// </summary>
        private bool ShowError(int errorCode)
        {
            string errorString = null;
            bool closePortActive = false;
            // Negative codes report text-file loading problems and offer only OK. Positive codes
            // report input-data parsing problems and also offer "Close Port", because the incoming
            // stream keeps producing the same error.
            switch (errorCode)
            {
                case 0: return false;
                case -1: errorString = "Unable to open the text file"; break;
                case -2: errorString = "No data rows found in text file"; break;
                case -3: errorString = "Memory allocation failed"; break;
                case -6: errorString = "Error with timecode in text file"; break;
                case 1: errorString = "Generic error when stripping input data"; closePortActive = true; break;
                case 2: errorString = "Too few arguments in input data. Check if \"Timecode Addition\" should be \"none\"?"; closePortActive = true; break;
                case 3: errorString = "Too many arguments in input data. Check that the line delimiters and value delimiters match the input data"; closePortActive = true; break;
                case 4: errorString = "Error with timecodeAddition index in input data"; closePortActive = true; break;
                case 5: errorString = "Error with axis order index in input data"; closePortActive = true; break;
                case 6: errorString = "Error with time code format"; closePortActive = true; break;

            }

            string messageBoxResult;
            // closePortActive decides how many buttons the box shows. The returned string is
            // compared with a button's Text, so it must match the label given here exactly.
            if (closePortActive)
            {
                messageBoxResult = _publicFunctions.CustomMessageBox(true, "ERROR", errorString, false, new Button { Text = "OK" }, new Button { Text = "Close Port" });
            }
            else
            {
                messageBoxResult = _publicFunctions.CustomMessageBox(true, "ERROR", errorString, false, new Button { Text = "OK" });
            }

            if (messageBoxResult == "Close Port")
            {
                CloseInputComPort();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Wraps a simulator sample as a DataReceived event tagged "MSFS", stamped with the local
        /// time when this handler runs. Head, time and frame stay null, and the velocity goes in
        /// BodyVelocity.
        /// </summary>
        private void OnSimConnectDataReceived(ThreeAxis position, ThreeAxis velocity)
        {
            DataReceivedEventArgs args = new DataReceivedEventArgs(
                body: position,
                head: null, time: null, frame: null,
                timestamp: DateTime.Now,
                source: "MSFS",
                data: "")
            {
                BodyVelocity = velocity
            };

            // The null-conditional call means that with no subscribers the sample is dropped
            // silently. Subscribers run on the thread that called this method.
            DataReceived?.Invoke(this, args);
        }

        /// <summary>
        /// Reads the row at txtfileRowCount from the native buffer pArray and then advances the
        /// counter, so consecutive calls walk through the rows in order. Each row is three signed
        /// bytes in yaw, pitch, roll order. The buffer must still be allocated and the counter must
        /// lie within its rows, because nothing here checks either.
        /// </summary>
        unsafe private ThreeAxis AccessMemArray()
        {
            ThreeAxis rowValues = new ThreeAxis();

            // Row stride is 3 bytes. Example: txtfileRowCount 4 points at bytes 12, 13 and 14.
            sbyte* pRow = pArray + (txtfileRowCount * 3);

            rowValues.yaw = _CppDLL.ConvertByteToFloat(*pRow, 0, 1);
            rowValues.pitch = _CppDLL.ConvertByteToFloat(*(pRow + 1), 0, 1);
            rowValues.roll = _CppDLL.ConvertByteToFloat(*(pRow + 2), 0, 1);

            // Progress is shown before the increment, so it sees the index of the row just read.
            ShowTxtfileProgress();
            txtfileRowCount++;

            return rowValues;
        }

        /// <summary>
        /// Passes each axis through the native ChnlSens function with the current sensitivity model
        /// and that axis's chnlSens value less one. Example: chnlSens.yaw of 3 is passed as 2. Half
        /// of singleChnlCutoff is used as the last argument for all three axes.
        /// </summary>
        private ThreeAxis ApplyChannelSensitivity(ThreeAxis inputs)
        {
            inputs.yaw = _CppDLL.ChnlSens((int)currentSettings.sensitivityModel, chnlSens.yaw - 1, inputs.yaw, singleChnlCutoff/2);
            inputs.pitch = _CppDLL.ChnlSens((int)currentSettings.sensitivityModel, chnlSens.pitch - 1, inputs.pitch, singleChnlCutoff / 2);
            inputs.roll = _CppDLL.ChnlSens((int)currentSettings.sensitivityModel, chnlSens.roll - 1, inputs.roll, singleChnlCutoff / 2);
            return inputs;
        }

        /// <summary>
        /// Frees the native row buffer if it is still held, reports the result and resets the
        /// text-file state and GUI. pArrayMemoryFree makes the free happen once, so a second call
        /// only sets the state to Ended.
        /// </summary>
        unsafe private void MemAllocCheck()
        {
            if (pArrayMemoryFree == false)
            {
                int freeMemoryError = _CppDLL.FreeMemoryByte(pArray);
                string errorString = "";

                // Result 0, 1 or 2 selects the message text. Any other result leaves it empty, and
                // the box is still shown.
                switch (freeMemoryError)
                {
                    case 0:
                        errorString = "Memory Null";
                        break;
                    case 1:
                        errorString = "Memory Deleted Successfully";
                        break;
                    case 2:
                        errorString = "Memory NOT Deleted Successfully";
                        // A failed free switches message display on, so later messages are not
                        // hidden.
                        ckboxSettingsShowMessages.Checked = true;
                        break;
                }
                _publicFunctions.CustomMessageBox(true, "Memory Allocation", errorString, false, new Button { Text = "OK" });
                ResetTxtfile();
                // The GUI update receives txtfileState before it is set to Ended below.
                TxtfileGUIUpdates(txtfileState);
                // Setting the flag after the reset keeps FreeMemoryByte from being called again on
                // the same pointer.
                pArrayMemoryFree = true;
            }

            txtfileState = InputState.Ended;
        }

        /// <summary>
        /// Maps a fraction in 0..1 linearly onto min..max. Example: 0.5 with min 10 and max 30
        /// gives 0.5 × 20 + 10 = 20.
        /// </summary>
        private float ConvertFromPer(float val, float min, float max)
        {
            // Zero maps to 0 rather than to min. With min 10, an input of 0 returns 0, not 10.
            if (val == 0) return 0;
            return (val) * (max - min) + min;
        }

        /// <summary>
        /// Rotates vals by orient through a 3×3 matrix product, taking yaw, pitch and roll as the
        /// x, y and z components. Example: orient (0.5, 0, 0) turns (1, 0, 0) into (0, 1, 0). An
        /// all-zero orient gives the identity and returns vals unchanged.
        /// </summary>
        public static ThreeAxis R_Matrix(ThreeAxis vals, ThreeAxis orient) 
        {
            float[,] C = CreateRotationMatrix(orient);
            float x = C[0, 0] * vals.yaw + C[0, 1] * vals.pitch + C[0, 2] * vals.roll;
            float y = C[1, 0] * vals.yaw + C[1, 1] * vals.pitch + C[1, 2] * vals.roll;
            float z = C[2, 0] * vals.yaw + C[2, 1] * vals.pitch + C[2, 2] * vals.roll;
            return (new ThreeAxis(x, y ,z));

        }

        /// <summary>
        /// Builds the matrix Rz(yaw)·Ry(pitch)·Rx(roll), the yaw-then-pitch-then-roll Tait–Bryan
        /// form.
        /// </summary>
        private static float[,] CreateRotationMatrix(ThreeAxis orient)
        {
            float[,] rotationMatrix = new float[3, 3];
            // Orientation components are fractions of π, so 0.5 means 90° and 1 means 180°.
            float yaw = orient.yaw * (float)Math.PI;
            float pitch = orient.pitch * (float)Math.PI;
            float roll = orient.roll * (float)Math.PI;
            float cosYaw = (float)Math.Cos(yaw);
            float sinYaw = (float)Math.Sin(yaw);
            float cosPitch = (float)Math.Cos(pitch);
            float sinPitch = (float)Math.Sin(pitch);
            float cosRoll = (float)Math.Cos(roll);
            float sinRoll = (float)Math.Sin(roll);
            // Yaw-Pitch-Roll rotation matrix
            rotationMatrix[0, 0] = cosYaw * cosPitch;
            rotationMatrix[0, 1] = cosYaw * sinPitch * sinRoll - sinYaw * cosRoll;
            rotationMatrix[0, 2] = cosYaw * sinPitch * cosRoll + sinYaw * sinRoll;

            rotationMatrix[1, 0] = sinYaw * cosPitch;
            rotationMatrix[1, 1] = sinYaw * sinPitch * sinRoll + cosYaw * cosRoll;
            rotationMatrix[1, 2] = sinYaw * sinPitch * cosRoll - cosYaw * sinRoll;

            // This third row holds no yaw terms, so with pitch and roll both zero the z component
            // passes through unchanged.
            rotationMatrix[2, 0] = -sinPitch;
            rotationMatrix[2, 1] = cosPitch * sinRoll;
            rotationMatrix[2, 2] = cosPitch * cosRoll;

            return rotationMatrix;
        }

        /// <summary>
        /// The sender starts before the serial handlers are attached, so it can already drain the
        /// queue while the ports are being set up.
        /// </summary>
        private void InitializeBackgroundWorkers()
        {
            // Start background sender thread
            senderTask = Task.Run(() => BackgroundSender());

            // Initialize serial port event handlers
            InitializeSerialPorts();

            // Mono never raises SerialPort.DataReceived outside Windows, so there the two ports
            // are polled and their handlers called the same way.
            if (Type.GetType("Mono.Runtime") != null) Task.Run(() => SerialPortPoller());
        }

        /// <summary>
        /// Runs only under Mono. Every millisecond it calls each port's DataReceived handler
        /// whenever that port is open and has unread bytes, passing null event args, so the
        /// handlers must not rely on their args. Exceptions are swallowed so one bad read does not
        /// end polling. The loop exits once commCancellation is cancelled.
        /// </summary>
        private async Task SerialPortPoller()
        {
            while (!commCancellation.Token.IsCancellationRequested)
            {
                try
                {
                    if (serialPortHardware.IsOpen && serialPortHardware.BytesToRead > 0)
                        serialPortHardware_DataReceived(serialPortHardware, null);
                    if (serialPortIn.IsOpen && serialPortIn.BytesToRead > 0)
                        serialPortIn_DataReceived(serialPortIn, null);
                }
                catch { }
                // A 1 ms pause keeps the loop from spinning on a core.
                await Task.Delay(1);
            }
        }
        /// <summary>
        /// Drains outgoingMessages one item per pass and writes it to the hardware port. A message
        /// dequeued while the port is closed or isDisconnecting is set is discarded, not re-queued.
        /// Write errors are swallowed, so a failed message is lost and the loop carries on. The
        /// loop ends when commCancellation is cancelled.
        /// </summary>
        private async Task BackgroundSender()
        {

            while (!commCancellation.Token.IsCancellationRequested)
            {
                try
                {
                    // Only an empty queue triggers the delay, so queued messages are written back
                    // to back.
                    if (outgoingMessages.TryDequeue(out string messageToSend))
                    {


                        // isDisconnecting is set during shutdown before the direct stop command,
                        // so nothing from the queue is written after that point.
                        if (serialPortHardware.IsOpen && !isDisconnecting)
                        {
                            // Binary data needs to be handled differently
                            if (messageToSend.StartsWith("BINARY:"))
                            {
                                // Text after the seven-character "BINARY:" prefix is base64 and is
                                // written as raw bytes. Invalid base64 throws outside the inner
                                // try, is caught by the outer catch, and the message is dropped.
                                byte[] bytes = Convert.FromBase64String(messageToSend.Substring(7));
                                try
                                {
                                serialPortHardware.Write(bytes, 0, bytes.Length);
                                serialPortHardware.BaseStream.Flush();
                                }
                                catch (Exception ex) { }
                            }
                            else
                            {
                                try
                                {
                                    serialPortHardware.Write(messageToSend);
                                    serialPortHardware.BaseStream.Flush();
                                }
                                catch (Exception ex) { }

                            }
                        }  
                    }

                    else
                    {
                        await Task.Delay(1); // Prevent tight loop when queue is empty
                    }
                }
                catch (OperationCanceledException) { break; }
                catch { }
            }
        }

        /// <summary>
        /// Called once from InitializeBackgroundWorkers. Calling it again would attach each handler
        /// a second time, and each event would then run twice.
        /// </summary>
        private void InitializeSerialPorts()
        {
            // Assign event handlers
            serialPortIn.DataReceived += serialPortIn_DataReceived;
            serialPortHardware.DataReceived += serialPortHardware_DataReceived;

            // Error handlers for better diagnostics
            serialPortIn.ErrorReceived += serialPortIn_ErrorReceived;
            serialPortHardware.ErrorReceived += serialPortHardware_ErrorReceived;
        }

        /// <summary>
        /// Called when a serial device appears. It marks the port available again and, while the
        /// hardware port is closed, first tries the saved hardware port, then scans every port.
        /// Either success ends with a full hardware-port update request.
        /// </summary>
        private void OnDeviceAdded(string portName)
        {
            // The port is only removed if listed, so a port that was never marked unavailable is
            // left alone.
            if (unavailablePorts.Contains(portName)) unavailablePorts.Remove(portName);

            // If we're not connected and the new port might be our hardware
            if (!serialPortHardware.IsOpen)
            {

                // Try specific port connection first
                if (portName == currentHardwareMode.com.port)
                {
                    // Give device time to initialize
                    System.Threading.Thread.Sleep(500);
                    // The 500 ms sleep blocks the calling thread before the saved port is probed.
                    // If this probe fails, control still falls through to the full scan.
                    if (CheckForHardwareConnection(portName, newConnection))
                    { RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateAll); return; };
                }

                // Or start scanning all ports
                if (ScanForHardwareConnection())
                {
                    RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateAll);
                    return; 
                }
            }
        }
        /// <summary>
        /// Acts only when the port no longer appears in SerialPort.GetPortNames. A removed hardware
        /// port stops the hardware, and a removed input port clears the input selection.
        /// CheckPotentialElectrodes runs in every case.
        /// </summary>
        private void OnDeviceRemoved(string portName)
        {
            // A removed port is no longer listed: add it to the unavailable ports list
            if (!SerialPort.GetPortNames().ToList().Contains(portName))
            {
                unavailablePorts.Add(portName);

                if (portName == currentHardwareMode.com.port)
                {
                    StopSerialHardware();
                }
                if (portName == currentInputProfile.com.port)
                {
                    // SelectedIndex -1 leaves the combo box with no selection.
                    cmboxComPorts.SelectedIndex = -1; // Reset selection
                }
            }

            CheckPotentialElectrodes();
        }


        private void serialPortIn_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        private void serialPortHardware_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }



        /// <summary>
        /// Creates a profile of type T named newClassName from the current controls and current
        /// profiles, adds it to its list and writes it to the registry. The case is chosen by the
        /// type's simple name, so a type not handled below reaches the failure branch. A duplicate
        /// name stops the method at once, before any list or registry change.
        /// </summary>
        public void NewClass<T>(List<T> itemList, string newClassName) where T : IHasName
        {
            string className;
            className = typeof(T).Name;
            bool success = false;

            // Names are compared exactly, so "Pilot" and "pilot" count as different profiles.
            if (itemList.Exists(u => u.name == newClassName))
            {
                _publicFunctions.CustomMessageBox(true, "Already Exists", className + " \"" + newClassName + "\" already exists. Please choose another name", false, new Button { Text = "OK" });
                return;
            }

            // Each case adds to its own list field, such as usersList, while the combo box below
            // is refilled from itemList. The caller must therefore pass that same list for the new
            // name to appear.
            switch (className)
            {
                case "User":
                    User newUser = new User(
                        name: newClassName,
                        stimPeak: new ThreeAxis(
                           TrackbarToStim(trkbarStimPeakYaw),
                           TrackbarToStim(trkbarStimPeakPitch),
                           TrackbarToStim(trkbarStimPeakRoll)),
                        chnlSens: chnlSens,
                        chnlSmooth: chnlSmooth,
                        stimPeakSync: ckboxStimPeakSync.Checked,
                        chnlSensSync: ckboxChnlSensSync.Checked,
                        residualImpedance,
                        impedance: userImpedance);

                    usersList.Add(newUser);
                    _publicFunctions.WriteToRegistry(newUser, newClassName);
                    success = true;
                    break;
                case "Input":
                    // The SDK type and its include flag are written into the current input profile
                    // before it is copied. incl.sdk is true for every SDK type except None.
                    currentInputProfile.dataPlane.sdkType = currentSDKType;
                    currentInputProfile.dataPlane.incl.sdk = (currentSDKType != Input.SDKType.None);
                    Input newInput = new Input(name: newClassName,
                        primarySource: currentInputProfile.primarySource,
                        signalInputs: currentInputProfile.signalInputs,
                        signalStim: currentInputProfile.signalStim,
                        com: currentInputProfile.com,
                        txt: currentInputProfile.txt,
                        udp: currentInputProfile.udp,
                        dataPlane: currentInputProfile.dataPlane,
                        dataHMD: currentInputProfile.dataHMD,
                        noisePresetName: currentInputProfile.noisePresetName
                        );

                    inputsList.Add(newInput);
                    _publicFunctions.WriteToRegistry(newInput, newClassName);
                    success = true;
                    break;
                case "HardwareMode":
                    // CheckState casts to 0 for Unchecked, 1 for Checked and 2 for Indeterminate.
                    int? pathPitchLeft = (int)ckboxPathPitchLeft.CheckState;
                    int? pathPitchRight = (int)ckboxPathPitchRight.CheckState;
                    int? pathRollLeft = (int)ckboxPathRollLeft.CheckState;
                    int? pathRollRight = (int)ckboxPathRollRight.CheckState;
                    int? hardwarePhaseIndex = cmboxHardwarePhases.SelectedIndex;
                    // One text box serves two values, chosen by phase index. Below 2 it gives the
                    // microcontroller speed; above 1 it gives the multi-stim speed. The value not
                    // chosen takes its default. Example: index 0 reads mcSpeed from the box and
                    // takes the default multiStimSpeed, while index 3 does the reverse. Index -1,
                    // with nothing selected, takes the mcSpeed branch. If the text-box check
                    // fails, the default is used.
                    float? hardwareMcSpeed = cmboxHardwarePhases.SelectedIndex < 2 ? _publicFunctions.CheckTextBoxforNull(txtboxHardwareMcSpeed, "microcontroller clock speed") ? (_publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareMcSpeed)) : Defaults.defaultHardwareMode.mcSpeed : Defaults.defaultHardwareMode.mcSpeed;
                    float? multiStimSpeed = cmboxHardwarePhases.SelectedIndex > 1 ? _publicFunctions.CheckTextBoxforNull(txtboxHardwareMcSpeed, "multi-stim speed") ? (_publicFunctions.CheckTextBoxforNumFloat(txtboxHardwareMcSpeed)) : Defaults.defaultHardwareMode.multiStimSpeed : Defaults.defaultHardwareMode.multiStimSpeed;
                    ComPortSettings com = currentHardwareMode.com;
                    HardwareMode newHardwareMode = new HardwareMode(
                        newClassName,
                        currentHardwareMode.PNO,
                        currentHardwareMode.serialNumber,
                        currentHardwareMode.hardwareVersion,
                        currentHardwareMode.boardName,
                        currentHardwareMode.boardNumber,
                        currentHardwareMode.firmwareVersion,
                        currentHardwareMode.multistimCapable,
                        currentHardwareMode.americanProduced,
                            (int)trkbarChnlWeightYaw.Value,
                            (int)trkbarChnlWeightPitch.Value,
                            (int)trkbarChnlWeightRoll.Value,
                            (int)chnlHopType,
                            (int)phantomYawType,
                            (int)trkbarSingleChnlThresh.Value,
                            (int)trkbarResidualCutoff.Value,
                        null,
                        null,
                        null,
                        null,
                        pathPitchLeft: pathPitchLeft,
                        pathPitchRight: pathPitchRight,
                        pathRollLeft: pathRollLeft,
                        pathRollRight: pathRollRight,
                        phaseIndex: hardwarePhaseIndex,
                        mcSpeed: hardwareMcSpeed,
                        multiStimSpeed: multiStimSpeed,
                        com);

                    hardwareModesList.Add(newHardwareMode);
                    _publicFunctions.WriteToRegistry<HardwareMode>(newHardwareMode, newClassName);
                    success = true;
                    break;
                case "Txtfile":
                    // A new text-file entry gets an empty profile stamped with the current time
                    // and is added to its own combo box directly, and the newest entry is then
                    // selected.
                    Txtfile newTxtfile = new Txtfile(name: newClassName, lastModified: DateTime.Now);
                    txtfilesList.Add(newTxtfile);
                    cmboxTxtfileSelection.Items.Add(newClassName);
                    _publicFunctions.WriteToRegistry(newTxtfile, newClassName);
                    SelectMostCurrentTxtfile();
                    success = true;
                    break;
                case "Camera":
                    // Camera profiles are not added to a list here. They go through
                    // ReturnValueToRawText, so the combo refresh below is skipped for them.
                    Camera newCamera = new Camera(newClassName, timeStart, timeEnd, angularStart, angularEnd);
                    ReturnValueToRawText(newCamera, newClassName);
                    success = true;
                    break;
                case "Settings":
                    Settings newSettings = new Settings(
                        name: newClassName,
                        saveToRegistry: currentSettings.saveToRegistry,
                        saveLocation: currentSettings.saveLocation,
                        graphics: currentSettings.graphics,
                        stim: currentSettings.stim,
                        trkbardiv: currentSettings.trkbardiv,
                        disorientation: currentSettings.disorientation);

                    settingsList.Add(newSettings);
                    _publicFunctions.WriteToRegistry<Settings>(newSettings, newClassName);
                    success = true;
                    break;
                case "DataLog":
                    DataLog newDataLog = new DataLog(
                        name: newClassName,
                        logData: currentDataLog.logData,
                        askForName: currentDataLog.askForName,
                        includeTime: currentDataLog.includeTime,
                        includeHardwareProfile: currentDataLog.includeHardwareProfile,
                        includeUserProfile: currentDataLog.includeUserProfile,
                        includeInputSource: currentDataLog.includeInputSource,
                        includeRawData: currentDataLog.includeRawData,
                        includeAngularVelPer: currentDataLog.includeAngularVelPer,
                        includeHeadOrientDeg: currentDataLog.includeHeadOrientDeg,
                        includePerceivedVelPer: currentDataLog.includePerceivedVelPer,
                        includeCurrent: currentDataLog.includeCurrent,
                        includeElectrodeOne: currentDataLog.includeElectrodeOne,
                        includeElectrodeTwo: currentDataLog.includeElectrodeTwo,
                        includeElectrodeThree: currentDataLog.includeElectrodeThree,
                        includeElectrodeFour: currentDataLog.includeElectrodeFour,
                        includeStimCommands: currentDataLog.includeStimCommands);

                    dataLogsList.Add(newDataLog);
                    _publicFunctions.WriteToRegistry<DataLog>(newDataLog, newClassName);
                    success = true;
                    break;
                case "NoisePreset":
                    Input.NoisePreset newNoisePreset = new Input.NoisePreset(newClassName);

                    noisePresetsList.Add(newNoisePreset);
                    _publicFunctions.WriteToRegistry<Input.NoisePreset>(newNoisePreset, newClassName);
                    success = true;
                    break;
            }

            if (success)
            {
                // Update the corresponding combo box and select the new item.
                if (className != "Camera")
                {
                    // The combo box is looked up by a composed name across all nested controls.
                    // Example: HardwareMode finds "cmboxHardwareModeSelection". If no control has
                    // that name, nothing is refreshed and no error is raised.
                    var cmboxSelection = this.Controls.Find("cmbox" + typeof(T).Name + "Selection", true).FirstOrDefault() as ComboBox;
                    if (cmboxSelection != null)
                    {
                        cmboxSelection.Items.Clear();
                        foreach (var item in itemList)
                        {
                            cmboxSelection.Items.Add(item.name);
                        }
                        cmboxSelection.SelectedItem = newClassName;
                    }

                }
                AppendToLoggerThreadSafe($"New {className} profile created: {newClassName}");
                // Text-file creation logs its outcome but shows no message box, whether it
                // succeeded or failed.
                if (className != "Txtfile")
                    _publicFunctions.CustomMessageBox(true, "Success", $"New {className.ToLower()} profile created for \"{newClassName}\".", false, new Button { Text = "OK" });
            }
            else
            {
                AppendToLoggerThreadSafe($"Failed to create new {className} profile: {newClassName}");
                if (className != "Txtfile")
                    _publicFunctions.CustomMessageBox(true, "ERROR", $"Could not create new {className.ToLower()} profile for \"{newClassName}\".", false, new Button { Text = "OK" });
            }

        }



        /// <summary>
        /// Replaces the first item whose name matches newItem. When no item matches, the list is
        /// left unchanged and newItem is not added.
        /// </summary>
        private void ReplaceInList<T>(List<T> list, T newItem) where T : IHasName
        {
            // Find the item index in the list using LINQ's FindIndex method
            int itemIndex = list.FindIndex(x => x.name == newItem.name);
            if (itemIndex != -1) // Check if the item exists
            {
                list[itemIndex] = newItem; // Replace the item
            }
        }
        /// <summary>
        /// Passes the trackbar's value and range to the native rounding routine and returns its
        /// result. The trackbar itself is not changed.
        /// </summary>
        private int RoundTrackbar(bool up, TrackBar trackbar, int divisions)
        {
            int value = trackbar.Value;
            int min = trackbar.Minimum;
            int max = trackbar.Maximum;
            return _CppDLL.RoundTrackbarCpp(up, value, min, max, divisions);
        }

        /// <summary>
        /// Stores the difference between the applied kinematic state and the input's kinematic
        /// state as integers, and shows the initial-velocity button only when that difference is
        /// -1. Example: applied 1 and input 2 give -1. Nothing happens while either profile is
        /// null.
        /// </summary>
        void UpdateKinematicConversion()
        {
            if (currentSettings != null && currentInputProfile != null)
            {
                kinematicConversionType = (int)currentSettings.appliedKinState - (int)currentInputProfile.dataPlane.kinematicState;
                if (kinematicConversionType == -1)
                {
                    RequestButtonStateUpdate(btnSetInitialVelocity, visible: true, enabled: true);
                }
                else
                {
                    RequestButtonStateUpdate(btnSetInitialVelocity, visible: false, enabled: false);
                }
                AppendToLoggerThreadSafe($"Kinematic Conversion Type Updated: {kinematicConversionType}");

            }
        }
        /// <summary>
        /// Formats as mm:ss.fff using only the minutes component, so hours are dropped. Example:
        /// 3,725,500 ms is 1 h 2 min 5.5 s and prints "02:05.500".
        /// </summary>
        private static string FormatMilliseconds(int milliseconds)
        {
            TimeSpan time = TimeSpan.FromMilliseconds(milliseconds);
            return $"{time.Minutes:00}:{time.Seconds:00}.{time.Milliseconds:000}";
        }
        /// <summary>
        /// Returns whole milliseconds since the previous call and stores the new reading through
        /// ref, so the caller keeps one previousTicks per timer. With highResolution set, ticks
        /// come from the stopwatch; otherwise from DateTime.Now, whose ticks are 100 ns each. The
        /// caller must keep previousTicks from the same source, and a first call with previousTicks
        /// 0 returns the whole count.
        /// </summary>
        private int CalculateElapsedMillis(Stopwatch stopwatch, ref long previousTicks)
        {
            long currentTicks;

            if (highResolution)
            {
                currentTicks = stopwatch.ElapsedTicks;
            }
            else
            {
                currentTicks = DateTime.Now.Ticks;
            }

            long elapsedTicks = currentTicks - previousTicks;
            previousTicks = currentTicks;

            // Integer division truncates. Example: 19,999 DateTime ticks give 1 ms.
            return (int)(elapsedTicks / TimeSpan.TicksPerMillisecond); ;
        }
        /// <summary>
        /// Returns the gap since the previous timestamp as float seconds and stores the timestamp
        /// in the shared previousTime. Example: stamps 250 ms apart give 0.25.
        /// </summary>
        private float CalculateElapsedMillisDateTime(DateTime timestamp)
        {
            TimeSpan elapsedTime = timestamp - previousTime;
            previousTime = timestamp;
            return (float)elapsedTime.TotalSeconds;
        }
        /// <summary>
        /// Returns the difference from previousTimeDouble in the caller's own units and stores the
        /// new value for the next call.
        /// </summary>
        private float CalculateElapsedMillisDouble(double time)
        {
            double elapsedTime = time - previousTimeDouble;
            previousTimeDouble = time;
            return (float)elapsedTime;
        }

        void WriteImpedance(Label label, float value)
        {
            label.Text = _publicFunctions.ApplyPrefixes(value, 1);
        }

        /// <summary>
        /// Removes the application's registry tree and relaunches the executable. The key is opened
        /// writable only to check that it exists; if it is missing, an error box is shown and
        /// nothing is deleted.
        /// </summary>
        public void ResetRegistry()
        {
            RegistryKey registry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryLocation, true);
            if (registry != null)
            {
                // Text files are deleted before the registry tree, and the application restarts so
                // it reloads from an empty registry. The forms close first, so what their closing
                // saves is deleted too.
                DeleteAllTxtFiles();
                System.Windows.Forms.Application.Exit();
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(registryLocation);
                // The native text-file buffer is freed before the new process starts.
                MemAllocCheck();
                Process.Start(System.Windows.Forms.Application.ExecutablePath);
            }
            else
            {
                _publicFunctions.CustomMessageBox(true, "Error", "Unable to reset registry", false, new Button { Text = "Ok" });
            }
        }
        /// <summary>
        /// Sets the window icon from an embedded resource, puts the product text and version string
        /// in the bottom label, and hands the version to CheckVersion.
        /// </summary>
        private void DisplayVersion() 
        {
            var version = PeldeTorVersion;
            string text = "valtaLin ";
            text = "valtaLin Ghost ";
            Icon = LoadIconFromResource("_norvoNo.Resources.valtaLinLogoGhost.ico");

            lblBottom.Text = text + PeldeTorVersionString;
            _publicFunctions.CheckVersion(version);
        }

        /// <summary>
        /// The resource name is the assembly's namespace-qualified path. The stream is disposed
        /// after the Icon has been built from it.
        /// </summary>
        private Icon LoadIconFromResource(string resourceName)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                return new Icon(stream);
            }
        }

        /// <summary>
        /// Derives an access level from the user combo box text. Text containing "Admin" or "admin"
        /// gives level 1, or level 2 if it also contains a further fixed word; anything else gives
        /// 0. Every gated tab and control is first hidden, then restored for the level, so the
        /// result depends only on the current text.
        /// </summary>
        private void AdminUnlock()
        {
            string pw = cmboxUserSelection.Text;
            if (pw.Contains("Admin") || pw.Contains("admin"))
            {
                adminUnlock = 1;
                if (pw.Contains("Harrow")) adminUnlock = 2;
            }
            else
            {
                adminUnlock = 0;
            }
            // The impedance tab is removed here and not added back at any level.
            tbpageHardwareImpedance.Visible = false;
            tbcntrlHardware.TabPages.Remove(tbpageHardwareImpedance);
            tbpageHardware2ChnlDC.Visible = false;
            tbcntrlHardware.TabPages.Remove(tbpageHardware2ChnlDC);
            tbpageTesting.Visible = false;
            tbcntrlHardware.TabPages.Remove(tbpageTesting);
            // Levels 0 and 1 offer only Prepar3D and MSFS; level 2 offers every SDK type.
            var sdkTypes = (adminUnlock <= 1) ? new[] { Input.SDKType.Prepar3D, Input.SDKType.MSFS }.AsEnumerable() : Enum.GetValues(typeof(Input.SDKType)).Cast<Input.SDKType>();
            UpdateSDKTypeComboBox(sdkTypes);
            ckboxDisorient.Visible = false;
            pcboxHardwareSaveMode.Visible = false;
            pcboxHardwareDeleteMode.Visible = false;
            pcboxHardwarePortSettings.Visible = false;
            pcboxHardwarePortSettings.Visible = false;
            // Multi-stim visibility follows the hardware's capability unless level 2 forces it on
            // below.
            ckboxHardwareMultiStim.Visible = currentHardwareMode.multistimCapable;



            if (adminUnlock > 0)
            {
                tbcntrlHardware.TabPages.Add(tbpageHardware2ChnlDC);
                tbpageHardware2ChnlDC.Visible = true;
                ckboxDisorient.Visible = true;
                pcboxHardwareSaveMode.Visible = true;
                pcboxHardwareDeleteMode.Visible = true;

            }
            if (adminUnlock > 1)
            {
                tbcntrlHardware.TabPages.Add(tbpageTesting);
                tbpageTesting.Visible = true;
                ckboxHardwareMultiStim.Visible = true;
                UpdateSDKTypeComboBox(Enum.GetValues(typeof(Input.SDKType)).Cast<Input.SDKType>());
                pcboxHardwarePortSettings.Visible = true;

            }
            // The settings window receives the level only while it is open.
            if (settingsGUI.IsOpen)
            {
                _guiSettingsForm.AdminUnlockSettings(adminUnlock);
            }

            CheckPotentialElectrodes();
            CheckInputIncludes(false);
        }

        /// <summary>
        /// Shuts down in dependency order: timers and scanning first, then the input, UDP, SDK and
        /// OpenXR sources, then stimulation and the hardware port, and finally the saving of
        /// profiles and preferences. The hardware port is closed before the registry writes begin.
        /// </summary>
        private void peldeTorProgram_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The event is set first so that code waiting on formClosingEvent sees the close
            // before anything is torn down.
            formClosingEvent.Set(); // Signal form is closing
            // The settings window closes with the main window: left open, its menus fail at exit.
            if (settingsGUI.IsOpen) _guiSettingsForm.Close();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down general loop..."); 
            showErrors = false;
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down UI timer...");
            uiTimer.Stop();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down graphics timer...");
            graphicsTimer.Stop();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down controller timer...");
            controller_timer.Stop();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down hardware scanning...");
            CancelHardwareScanning();
            commSearchCancellation?.Cancel();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down com port...");
            CloseInputComPort();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down UDP port...");
            CloseUdpPort();
            if (msfsMonitor != null && msfsMonitor.IsRunning)
            { _publicFunctions.AppendToLogger(Level.Information, "Shutting down MSFS..."); StopSDKMonitor(Input.SDKType.MSFS); }
            if (p3dMonitor != null && p3dMonitor.IsRunning)
            { _publicFunctions.AppendToLogger(Level.Information, "Shutting down Prepar3D..."); StopSDKMonitor(Input.SDKType.Prepar3D); }
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down simconnect...");
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down OpenXR...");
            StopOpenXR();
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down stopwatches...");
            if (txtfile_timer.IsStarted() == true) txtfile_timer.Stop();
            // Runs only when stimState's underlying value is 0 and the hardware is connected with
            // its port open. It sends Stop, then blocks this thread waiting for electrodesAtZero,
            // which code elsewhere must set.
            if ((int)stimState == 0 && hardwareConnected == true && serialPortHardware.IsOpen)
            {
                _publicFunctions.AppendToLogger(Level.Information, "Shutting down stimulation...");
                AppendToLoggerThreadSafe("Sending Stop Command to Hardware");
                CallStimulationAction(StimulationAction.Stop);
                // Each pass sleeps 50 ms and adds the same amount to i, so
                // the wait ends once electrodesAtZero turns true or after about 3000 ms in total.
                for (int i = 0; electrodesAtZero == false && i < 3000; i += 50)
                {
                    Thread.Sleep(50);
                }
                if (electrodesAtZero)
                {
                    AppendToLoggerThreadSafe("Electrode Reading Confirmed Zero");
                }
                else
                {
                    AppendToLoggerThreadSafe("Electrode Zero Timeout");
                }
            }
            _publicFunctions.AppendToLogger(Level.Information, "Shutting down stim timer...");
            if (stim_timer.IsStarted() == true) stim_timer.Stop();
            // From here the background sender discards queued messages, so only the direct stop
            // command below reaches the device.
            isDisconnecting = true;

            if (serialPortHardware.IsOpen)
            {
                SendStopCommandDirect();
                try
                {
                serialPortHardware.Close();
                }
                catch { }
            }
            // Nothing more goes through the queue: the sender and the port poller end.
            commCancellation.Cancel();
            // currentSettings is null only when startup stopped before the profiles were read.
            hardwareConnected = false;
            // A start stopped by the Software Manager check read no profiles: nothing to save.
            if (currentSettings == null) return;

            // The native buffer is freed before the text-file entries are written back.
            MemAllocCheck();
            foreach (Txtfile pfile in txtfilesList)
            {
                _publicFunctions.WriteToRegistry(pfile, pfile.name);
            }

            // Save the profile states
            _publicFunctions.SetLastSavedProfile<User>(this);
            _publicFunctions.SetLastSavedProfile<Input>(this);
            _publicFunctions.SetLastSavedProfile<HardwareMode>(this);
            _publicFunctions.SetLastSavedProfile<Txtfile>(this);
            _publicFunctions.SetLastSavedProfile<Settings>(this);
            _publicFunctions.SetLastSavedProfile<DataLog>(this);

            // Only profiles named "Default" are written back through UpdateClass here.
            if (currentSettings.name == "Default") UpdateClass<Settings>(currentSettings);
            if (currentDataLog.name == "Default") UpdateClass<DataLog>(currentDataLog);
            // The UI preferences are stored under fixed value names, which later runs must use to
            // read them back.
            _publicFunctions.WriteToRegistry(tbcntrInput.SelectedIndex, "Input_Tab_Index");
            _publicFunctions.WriteToRegistry((int)movementUnit, "Movement_Units_Index");
            _publicFunctions.WriteToRegistry(adjustSliders, "Adjust_Sliders");
            _publicFunctions.WriteToRegistry(autoSwitchElectrodes, "Auto_Switch_Electrodes");
            _publicFunctions.WriteToRegistry(showChannel, "Show_Channel");
            _publicFunctions.WriteToRegistry(ckboxEnableHotKey.Checked, "Enable_Hotkey");
            _publicFunctions.WriteToRegistry(autoConnectHeadset, "Auto_Connect_Headset");
            _publicFunctions.WriteToRegistry(autoConnectSDK, "Auto_Connect_SDK");
            _publicFunctions.WriteToRegistry(isHMDEnabled, "Enable_Headset_Tracking");
            _publicFunctions.WriteToRegistry(currentModelViewerHead.name, "Last_Model_Head");
            _publicFunctions.WriteToRegistry(currentModelViewerPlane.name, "Last_Model_Plane");
            _publicFunctions.WriteToRegistry(channelSmoothing, "Channel_Smoothing");
            _publicFunctions.WriteToRegistry(isFormMinimized, "Minimize_Sections");
            _publicFunctions.WriteToRegistry(settingsGUI.ShowFullData, "Monitor_Show_Full");
            _publicFunctions.WriteToRegistry((int)settingsGUI.MonitorDirection, "Monitor_Send_Receive_Index");
        }
        /// <summary>
        /// Clicking the title toggles the minimized layout, but only when the graphics settings
        /// allow size changes.
        /// </summary>
        private void lblTitle_Click(object sender, EventArgs e)
        {
            if (currentSettings.graphics.changeSize)
            {
                MinimizePage(!isFormMinimized);
            }
        }
    }
}
