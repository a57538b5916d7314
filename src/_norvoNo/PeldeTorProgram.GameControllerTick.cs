/*
 * Polls up to two game controllers, packs each one's pressed buttons and extreme axis positions
 * into an integer bitmask, and tests that mask against the controller's bindings to fire
 * application actions. It also reads each controller's axes as values from 0 to 1, merges the two
 * controllers when both feed the plane data, and sends the result to the trackbars or the running
 * input totals. StartStopGCInput and CheckGCCondition manage each controller's use state: 0 is
 * off, 1 is active and 2 is standby. CheckGCStandby then opens or closes the input source on the
 * selected tab so that it runs opposite to the controllers. The rest are small UI handlers for the
 * controller icons, hotkey, hardware status and headset buttons.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Policy;
using System.Timers;
using System.Net.Sockets;
using Windows.Gaming.Input;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Linq;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using static _norvoNo.PeldeTorProgram;
using System.Collections.Concurrent;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Tab;
using System.Diagnostics.Eventing.Reader;
using System.Timers;
using Silk.NET.OpenXR;
using System.Windows.Forms.DataVisualization.Charting;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        // Set when an override or add binding is pressed and cleared when it is released, so
        // they hold from tick to tick while the binding is held.
        private bool overrideGC1 = false;
        private bool overrideGC2 = false;
        private bool addGC1_0 = false;
        private bool addGC2_0 = false;

        /// <summary>
        /// Runs one poll of both controllers. It reads them, serves an open settings submenu and
        /// returns, or else fires bindings. It then either parks the controllers when they are
        /// inactive or another source is running, or reads their axes, merges them and feeds them
        /// on. Any early return skips all later steps for this call.
        /// </summary>
        private void GameControllerTick()
        {
            int input1 = 0;
            int input2 = 0;
            bool gc1IsSwitch = false;
            bool gc2IsSwitch = false;

            // Arrays are sized from the device's own counts, so GetCurrentReading fills them
            // exactly. With no raw controller they stay empty, so the later reads and the bit
            // packing see nothing.
            var gc1ButtonArray = gc1?.rawGameController != null ? new bool[gc1.rawGameController.ButtonCount] : Array.Empty<bool>();
            var gc2ButtonArray = gc2?.rawGameController != null ? new bool[gc2.rawGameController.ButtonCount] : Array.Empty<bool>();

            var gc1SwitchArray = gc1?.rawGameController != null ? new GameControllerSwitchPosition[gc1.rawGameController.SwitchCount] : Array.Empty<GameControllerSwitchPosition>();
            var gc2SwitchArray = gc2?.rawGameController != null ? new GameControllerSwitchPosition[gc2.rawGameController.SwitchCount] : Array.Empty<GameControllerSwitchPosition>();

            var gc1AxisArray = gc1?.rawGameController != null ? new double[gc1.rawGameController.AxisCount] : Array.Empty<double>();
            var gc2AxisArray = gc2?.rawGameController != null ? new double[gc2.rawGameController.AxisCount] : Array.Empty<double>();

            bool restartController = false;

            if (gc1.use != 0 && gc1.rawGameController != null)
            {
                gc1.rawGameController.GetCurrentReading(gc1ButtonArray, gc1SwitchArray, gc1AxisArray);
                input1 = CheckControllerState(gc1, gc1ButtonArray, gc1SwitchArray, gc1AxisArray);
                // Axis bits occupy bits 0 to 2n−1 and bit 2n is never set, so the mask exceeds
                // 2^(2n) only when a button bit is set. For example, with 3 axes the threshold is
                // 64 and the first button is bit 7, which is 128. The flag therefore means that a
                // button is held.
                gc1IsSwitch = input1 > Math.Pow(2, gc1AxisArray.Length * 2);
            }

            if (gc2.use != 0 && gc2.rawGameController != null)
            {
                gc2.rawGameController.GetCurrentReading(gc2ButtonArray, gc2SwitchArray, gc2AxisArray);
                input2 = CheckControllerState(gc2, gc2ButtonArray, gc2SwitchArray, gc2AxisArray);
                gc2IsSwitch = input2 > Math.Pow(2, gc2AxisArray.Length * 2);
            }

            // && binds tighter than ||, so this runs whenever initGCArrays is set, or when a
            // submenu is open with an item. The raw arrays go to the controller named by
            // settingsGC.
            if (isSubMenuOpen && openMenuItem is not null || initGCArrays)
            {
                if (settingsGC == gc1.name && gc1.use != 0 && gc1.rawGameController != null)
                {
                    RequestSubMenuUpdate(openMenuItem, gc1ButtonArray, gc1SwitchArray, gc1AxisArray);
                }
                else if (settingsGC == gc2.name && gc2.use != 0 && gc2.rawGameController != null)
                {
                    RequestSubMenuUpdate(openMenuItem, gc2ButtonArray, gc2SwitchArray, gc2AxisArray);
                }
                else if (gameControllersList.Any(gc => gc.name == settingsGC))
                {
                    var gc = gameControllersList.FirstOrDefault(gc => gc.name == settingsGC);
                    if (gc?.rawGameController != null)
                    {
                        var buttonArray = new bool[gc.rawGameController.ButtonCount];
                        var switchArray = new GameControllerSwitchPosition[gc.rawGameController.SwitchCount];
                        var axisArray = new double[gc.rawGameController.AxisCount];
                        gc.rawGameController.GetCurrentReading(buttonArray, switchArray, axisArray);
                        RequestSubMenuUpdate(openMenuItem, buttonArray, switchArray, axisArray);
                    }
                }

                // While a submenu is open, no binding fires and no axis value is fed, so bindings
                // being set up can't trigger actions.
                return;
            }

            // The enable binding flips the controller: it asks for a start when the controller is
            // not active and a stop when it is.
            if (gc1.enable.CheckSwitch(input1))
            {
                bool isEnabled = gc1.use == 1; // controller is enabled

                // This stops the parking branch further down from stopping the controllers again
                // in the same call that just asked to toggle them.
                restartController = true;

                RequestGCStartStop(!isEnabled, !isEnabled, 1, true);
            }
            if (gc2.enable.CheckSwitch(input2))
            {
                bool isEnabled = gc2.use == 1; // controller is enabled

                restartController = true;

                RequestGCStartStop(!isEnabled, !isEnabled, 2, true);
            }

            // Each action fires when either controller's binding matches its own mask, and it
            // fires once even if both match.
            if (gc1.start.CheckSwitch(input1) || gc2.start.CheckSwitch(input2))
            {
                RequestStimulationAction(StimulationAction.Toggle);
            }

            if (gc1.calibrationStart.CheckSwitch(input1) || gc2.calibrationStart.CheckSwitch(input2))
            {
                RequestCalibrationAction(CalibrationActionType.Start);
            }

            if (gc1.calibrationSelect.CheckSwitch(input1) || gc2.calibrationSelect.CheckSwitch(input2))
            {
                RequestCalibrationAction(CalibrationActionType.Select);
            }
            
            if (gc1.calibrationBack.CheckSwitch(input1) || gc2.calibrationBack.CheckSwitch(input2))
            {
                RequestCalibrationAction(CalibrationActionType.Back);
            }
            

            // Sync requests pass Yaw as the axis. Every adjustment in this block uses a step of
            // 1.0f.
            if (gc1.syncStim.CheckSwitch(input1) || gc2.syncStim.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Sync, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustStimYawPos.CheckSwitch(input1) || gc2.adjustStimYawPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Plus, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustStimYawNeg.CheckSwitch(input1) || gc2.adjustStimYawNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Minus, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustStimPitchPos.CheckSwitch(input1) || gc2.adjustStimPitchPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Plus, Axis.Pitch, 1.0f);
            }
            if (gc1.adjustStimPitchNeg.CheckSwitch(input1) || gc2.adjustStimPitchNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Minus, Axis.Pitch, 1.0f);
            }
            if (gc1.adjustStimRollPos.CheckSwitch(input1) || gc2.adjustStimRollPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Plus, Axis.Roll, 1.0f);
            }
            if (gc1.adjustStimRollNeg.CheckSwitch(input1) || gc2.adjustStimRollNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.Stimulation, Direction.Minus, Axis.Roll, 1.0f);
            }

            if (gc1.syncSens.CheckSwitch(input1) || gc2.syncSens.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Sync, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustSensYawPos.CheckSwitch(input1) || gc2.adjustSensYawPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Plus, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustSensYawNeg.CheckSwitch(input1) || gc2.adjustSensYawNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Minus, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustSensPitchPos.CheckSwitch(input1) || gc2.adjustSensPitchPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Plus, Axis.Pitch, 1.0f);
            }
            if (gc1.adjustSensPitchNeg.CheckSwitch(input1) || gc2.adjustSensPitchNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Minus, Axis.Pitch, 1.0f);
            }
            if (gc1.adjustSensRollPos.CheckSwitch(input1) || gc2.adjustSensRollPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Plus, Axis.Roll, 1.0f);
            }
            if (gc1.adjustSensRollNeg.CheckSwitch(input1) || gc2.adjustSensRollNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSensitivity, Direction.Minus, Axis.Roll, 1.0f);
            }

            if (gc1.syncSmooth.CheckSwitch(input1) || gc2.syncSmooth.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Sync, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustSmoothYawPos.CheckSwitch(input1) || gc2.adjustSmoothYawPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Plus, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustSmoothYawNeg.CheckSwitch(input1) || gc2.adjustSmoothYawNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Minus, Axis.Yaw, 1.0f);
            }
            if (gc1.adjustSmoothPitchPos.CheckSwitch(input1) || gc2.adjustSmoothPitchPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Plus, Axis.Pitch, 1.0f);
            }
            if (gc1.adjustSmoothPitchNeg.CheckSwitch(input1) || gc2.adjustSmoothPitchNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Minus, Axis.Pitch, 1.0f);
            }
            if (gc1.adjustSmoothRollPos.CheckSwitch(input1) || gc2.adjustSmoothRollPos.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Plus, Axis.Roll, 1.0f);
            }
            if (gc1.adjustSmoothRollNeg.CheckSwitch(input1) || gc2.adjustSmoothRollNeg.CheckSwitch(input2))
            {
                RequestAxisAdjustment(AdjustmentType.ChannelSmoothing, Direction.Minus, Axis.Roll, 1.0f);
            }

            if (gc1.resetUser.CheckSwitch(input1) || gc2.resetUser.CheckSwitch(input2))
            {
                RequestResetUser();
            }
            
            
            // A result of 2 turns the flag on and 1 turns it off; any other value leaves it as it
            // was.
            var overrideState = gc1.overrideInput.CheckMomentarySwitch(input1);
            if (overrideState == 2)
            {
                overrideGC1 = true;
                pcboxGC1.Image = image_gc_override;
            }
            else if (overrideState == 1)
            {
                overrideGC1 = false;
                pcboxGC1.Image = gc1.use == 1 ? image_gc_active : image_gc_inactive;
            }

            var overrideState2 = gc2.overrideInput.CheckMomentarySwitch(input2);
            if (overrideState2 == 2)
            {
                overrideGC2 = true;
                pcboxGC2.Image = image_gc_override;
            }
            else if (overrideState2 == 1)
            {
                overrideGC2 = false;
                pcboxGC2.Image = gc2.use == 1 ? image_gc_active : image_gc_inactive;
            }

            // This follows the same 2 and 1 rule as override. It runs after the override checks,
            // so in the same call the add image replaces the override image on the icon.
            var addState = gc1.addInput.CheckMomentarySwitch(input1);
            if (addState == 2)
            {
                addGC1_0 = true;
                pcboxGC1.Image = image_gc_add;
            }
            else if (addState == 1)
            {
                addGC1_0 = false;
                pcboxGC1.Image = gc1.use == 1 ? image_gc_active : image_gc_inactive;
            }

            var addState2 = gc2.addInput.CheckMomentarySwitch(input2);
            if (addState2 == 2)
            {
                addGC2_0 = true;
                pcboxGC2.Image = image_gc_add;
            }
            else if (addState2 == 1)
            {
                addGC2_0 = false;
                pcboxGC2.Image = gc2.use == 1 ? image_gc_active : image_gc_inactive;
            }

            if (gc1.resetHMD.CheckSwitch(input1) || gc2.resetHMD.CheckSwitch(input2))
            {
                RequestResetHMD();
            }

            if (gc1.setInitVel.CheckSwitch(input1) || gc2.setInitVel.CheckSwitch(input2))
            {
                RequestUpdateInitVelocities();
            }

            if (gc1.disorient.CheckSwitch(input1) || gc2.disorient.CheckSwitch(input2))
            {
                // This binding only ever requests checking the box and never unchecks it. The
                // data-log binding below does the same.
                RequestCheckboxUpdate(ckboxDisorient, isChecked: true);
            }

            if (gc1.dataLog.CheckSwitch(input1) || gc2.dataLog.CheckSwitch(input2))
            {
                RequestCheckboxUpdate(ckboxLogDataToFile, isChecked: true);
            }

            if (gc1.sdkEnable.CheckSwitch(input1) || gc2.sdkEnable.CheckSwitch(input2))
            {
                ConnectSDK(currentSDKType, false, toggle: true);
            }

            if (gc1.vrEnable.CheckSwitch(input1) || gc2.vrEnable.CheckSwitch(input2))
            {
                ConnectHMD(false, toggle: true);
            }

            if (gc1.comOpen.CheckSwitch(input1) || gc2.comOpen.CheckSwitch(input2))
            {
                // This passes the opposite of the port's current open state. The UDP request below
                // does the same with the listener flag.
                RequestPortUpdate(PortType.ComPort, PortAction.Toggle, !serialPortIn.IsOpen);
            }
            
            if (gc1.udpOpen.CheckSwitch(input1) || gc2.udpOpen.CheckSwitch(input2))
            {
                RequestPortUpdate(PortType.UdpPort, PortAction.Toggle, !udpListenerOn);
            }

            if (gc1.txtStart.CheckSwitch(input1) || gc2.txtStart.CheckSwitch(input2))
            {
                RequestTxtStart();
            }

            if (gc1.resetTxt.CheckSwitch(input1) || gc2.resetTxt.CheckSwitch(input2))
            {
                RequestTxtReset();
            }
            

            // && binds tighter than ||, so this is (not both overriding and neither controller
            // active) or (any other input source running). In either case the axes are not fed
            // this call.
            if ((!overrideGC1 || !overrideGC2) && (gc1.use != 1 && gc2.use != 1) || // none of the game controllers are active, or
                (txtfileState.IsRunning() || udpListenerOn || serialPortIn.IsOpen || ((msfsMonitor.IsRunning || p3dMonitor.IsRunning) && isSDKLinked))) // one of the inputs is running
            {
                // An active controller is parked here unless it was toggled this call. If no
                // acceleration input is being counted, the trackbars are zeroed first.
                // continueMonitoring is true, so the timer keeps running and bindings stay live.
                if (gc1.use == 1 || gc2.use == 1)
                {
                    if (!restartController)
                    {
                        if (angAccelInput.counter == 0)
                        {
                            RequestAngAccelTrackbarsUpdate(new ThreeAxis(0.0f));
                        }

                        StartStopGCInput(false, 1, true);
                        StartStopGCInput(false, 2, true);
                    }
                }

                return;
            }

            // 0.5 is neutral. While any button is held, all three axes of that controller stay
            // neutral together, so moving a stick while pressing a button adds no motion.
            double gcInputYaw = 0.5;
            double gcInputPitch = 0.5;
            double gcInputRoll = 0.5;
            double gcInput2Yaw = 0.5;
            double gcInput2Pitch = 0.5;
            double gcInput2Roll = 0.5;

            if (gc1.yawAxis.incl != 0 && !gc1IsSwitch) // if yaw axis ain't set or it's pressed as a button, keep it as neutral
            {
                gcInputYaw = gc1AxisArray[_publicFunctions.GetIndexFromIncl(gc1.yawAxis.incl)];
            }
            if (gc1.pitchAxis.incl != 0 && !gc1IsSwitch) // if pitch axis ain't set or it's pressed as a button, keep it as neutral
            {
                gcInputPitch = gc1AxisArray[_publicFunctions.GetIndexFromIncl(gc1.pitchAxis.incl)];
            }
            if (gc1.rollAxis.incl != 0 && !gc1IsSwitch) // if roll axis ain't set or it's pressed as a button, keep it as neutral
            {
                gcInputRoll = gc1AxisArray[_publicFunctions.GetIndexFromIncl(gc1.rollAxis.incl)];
            }

            if (gc2.yawAxis.incl != 0 && !gc2IsSwitch) // if yaw axis ain't set or it's pressed as a button, keep it as neutral
            {
                gcInput2Yaw = gc2AxisArray[_publicFunctions.GetIndexFromIncl(gc2.yawAxis.incl)];
            }
            if (gc2.pitchAxis.incl != 0 && !gc2IsSwitch) // if pitch axis ain't set or it's pressed as a button, keep it as neutral
            {
                gcInput2Pitch = gc2AxisArray[_publicFunctions.GetIndexFromIncl(gc2.pitchAxis.incl)];
            }
            if (gc2.rollAxis.incl != 0 && !gc2IsSwitch) // if roll axis ain't set or it's pressed as a button, keep it as neutral
            {
                gcInput2Roll = gc2AxisArray[_publicFunctions.GetIndexFromIncl(gc2.rollAxis.incl)];
            }

            ThreeAxis gc1_ = new ThreeAxis((float)gcInputYaw, (float)gcInputPitch, (float)gcInputRoll);
            ThreeAxis gc2_ = new ThreeAxis((float)gcInput2Yaw, (float)gcInput2Pitch, (float)gcInput2Roll);

            // Merging only happens when both controllers are active and both feed plane data.
            // While gc1 is overriding, gc1 keeps its own values.
            if (gc1.use == 1 && gc2.use == 1 && currentInputProfile.dataPlane.incl.gc1 && currentInputProfile.dataPlane.incl.gc2 && !overrideGC1)
            {
                if (overrideGC2)
                {
                    gc1_ = gc2_;
                }
                else if(addGC1_0 || addGC2_0)
                {
                    if (gc1.yawAxis.incl != 0 && gc2.yawAxis.incl != 0)
                    {
                        // Adding uses the raw readings and passes the sum through CheckRangeFloat
                        // with bounds 0 to 1. For example, 0.7 + 0.6 gives 1.3 before that call.
                        gc1_.yaw = _CppDLL.CheckRangeFloat((float)(gcInputYaw + gcInput2Yaw), 0.0f, 1.0f, true);
                    }

                    if (gc1.pitchAxis.incl != 0 && gc2.pitchAxis.incl != 0)
                    {
                        gc1_.pitch = _CppDLL.CheckRangeFloat((float)(gcInputPitch + gcInput2Pitch), 0.0f, 1.0f, true);
                    }

                    if (gc1.rollAxis.incl != 0 && gc2.rollAxis.incl != 0)
                    {
                        gc1_.roll = _CppDLL.CheckRangeFloat((float)(gcInputRoll + gcInput2Roll), 0.0f, 1.0f, true);
                    }
                }
                else
                {
                    // Axes mapped on both controllers are averaged, for example 0.2 and 0.6 give
                    // 0.4. If only gc2 maps an axis, gc2's value is used. If neither maps it, the
                    // axis is neutral. If only gc1 maps it, the axis is left as is.
                    if (gc1.yawAxis.incl != 0 && gc2.yawAxis.incl != 0)
                    {
                        gc1_.yaw = (gc1_.yaw + gc2_.yaw) / 2.0f;
                    }
                    else if(gc2.yawAxis.incl != 0)
                    {
                        gc1_.yaw = gc2_.yaw;
                    }
                    else if (gc1.yawAxis.incl == 0)
                    {
                        gc1_.yaw = 0.5f;
                    }

                    if(gc1.pitchAxis.incl != 0 && gc2.pitchAxis.incl != 0)
                    {
                        gc1_.pitch = (gc1_.pitch + gc2_.pitch) / 2.0f;
                    }
                    else if (gc2.pitchAxis.incl != 0)
                    {
                        gc1_.pitch = gc2_.pitch;
                    }
                    else if (gc1.pitchAxis.incl == 0)
                    {
                        gc1_.pitch = 0.5f;
                    }

                    if (gc1.rollAxis.incl != 0 && gc2.rollAxis.incl != 0)
                    {
                        gc1_.roll = (gc1_.roll + gc2_.roll) / 2.0f;
                    }
                    else if (gc2.rollAxis.incl != 0)
                    {
                        gc1_.roll = gc2_.roll;
                    }
                    else if (gc1.rollAxis.incl == 0)
                    {
                        gc1_.roll = 0.5f;
                    }
                }
            }

            // gc2 is handled before gc1. When the inputs are not running, the values go straight
            // to the trackbars. Otherwise they are added to the totals of the plane and headset
            // inputs, each only if the profile includes gc2.
            if(gc2.init)
            {
                gc2_.ConvertToPerGC();

                if (!inputsState.IsRunning()) 
                {
                    if(currentInputProfile.dataPlane.incl.gc2)
                    {
                        RequestAngAccelTrackbarsUpdate(gc2_);
                    }
                    if (currentInputProfile.dataHMD.incl.gc2)
                    {
                        RequestHeadPosTrackbarsUpdate(gc2_);
                    }
                }
                else
                {
                    if (currentInputProfile.dataPlane.incl.gc2)
                    {
                        angAccelInput.UpdateTotals(gc2_);
                    }
                    if (currentInputProfile.dataHMD.incl.gc2)
                    {
                        headPosInput.UpdateTotals(gc2_);
                    }
                }
            }
            else
            {
                // The init flag is set on the first call where any component is non-zero, and
                // neutral 0.5 counts as non-zero. This happens only when two controllers are
                // configured. The values are fed only from the next call on.
                if(numOfGameControllers == 2)
                {
                    if (gc2_.yaw != 0.0f || gc2_.pitch != 0.0f || gc2_.roll != 0.0f)
                    {
                        gc2.init = true;
                    }
                }
            }

            if (gc1.init)
            {
                gc1_.ConvertToPerGC();

                if (!inputsState.IsRunning())
                {
                    if (currentInputProfile.dataPlane.incl.gc1)
                    {
                        RequestAngAccelTrackbarsUpdate(gc1_);
                    }
                    if (currentInputProfile.dataHMD.incl.gc1)
                    {
                        RequestHeadPosTrackbarsUpdate(gc1_);
                    }
                }
                else
                {
                    if (currentInputProfile.dataPlane.incl.gc1)
                    {
                        angAccelInput.UpdateTotals(gc1_);
                    }
                    if (currentInputProfile.dataHMD.incl.gc1)
                    {
                        headPosInput.UpdateTotals(gc1_);
                    }
                }
            }
            else
            {
                // Unlike gc2, gc1 becomes initialised without regard to the number of configured
                // controllers.
                if (gc1_.yaw != 0.0f || gc1_.pitch != 0.0f || gc1_.roll != 0.0f)
                {
                    gc1.init = true;
                }
            }
        }

        /// <summary>
        /// Builds the bitmask that bindings test. Each axis takes two bits: the lower one when the
        /// axis is below 0.2 and the upper one when it is above 0.8. One bit is then skipped, and
        /// each button takes one bit. For example, axes [0.1, 0.9] set bits 0 and 3. Buttons
        /// [false, true] then use bits 5 and 6, giving 1 + 8 + 64 = 73 before masking.
        /// </summary>
        private int CheckControllerState(GameController gc, bool[] buttonArray, GameControllerSwitchPosition[] switchArray, double[] axisArray)
        {
            if (switchArray is null)
            {
                throw new ArgumentNullException(nameof(switchArray));
            }

            int result = 0;
            int counter = 0;

            for (int i = 0; i < axisArray.Length; i++)
            {
                if (axisArray[i] < 0.2)
                {
                    result |= 1 << counter;
                }
                else if (axisArray[i] > 0.8)
                {
                    // + binds tighter than <<, so this sets bit counter+1, the axis's high-side
                    // bit.
                    result |= 1 << counter + 1;
                }

                counter += 2;
            }

            // This gap bit keeps the button bits above 2^(2n), which the button-held test in
            // GameControllerTick relies on. With no axes there is no gap and the buttons start at
            // bit 0.
            if (axisArray.Length != 0)
            {
                counter++;
            }

            for (int i = 0; i < buttonArray.Length; i++)
            {
                if (buttonArray[i])
                {
                    result |= 1 << counter;
                }

                counter++;
            }

            // Bits set in the controller's disregard mask are cleared, so those axes or buttons
            // neither trigger bindings nor count as a held button.
            result &= ~gc.disregard.incl;
            return result;
        }

        private void pcboxGC1_Click(object sender, EventArgs e)
        {
            // A click asks for a start when gc1 is not active and a stop when it is, so a
            // controller in standby gets a start request.
            RequestGCStartStop(gc1.use != 1, gc1.use == 1, 1, true);
        }

        private void pcboxGC2_Click(object sender, EventArgs e)
        {
            RequestGCStartStop(gc2.use != 1, gc2.use == 1, 2, true);
        }

        private void pcboxGC2_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);

            if (gc2 is not null)
            {
                toolTipGC.SetToolTip(pcboxGC2, gc2.name);
            }
        }

        private void pcboxGC2_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxGC1_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);

            if (gc1 is not null)
            {
                toolTipGC.SetToolTip(pcboxGC1, gc1.name);
            }
        }

        private void pcboxGC1_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// This applies the new use state first, then swaps the selected tab's input source to
        /// match it.
        /// </summary>
        private void ProcessStartStopGC(GCStart data)
        {
            StartStopGCInput(data.start, data.num, data.continueMonitoring);
            CheckGCStandby(data.start);
        }

        /// <summary>
        /// num 1 or 2 targets one controller through CheckGCCondition, and num 3 targets both
        /// directly. Debounce is reset each time, so a binding held during the change does not
        /// carry over. The icons and timer are then updated from the resulting states.
        /// </summary>
        private void StartStopGCInput(bool start, int num, bool continueMonitoring)
        {
            if (num == 1)
            {
                gc1.use = CheckGCCondition(gc1, start);
                gc1.ResetDebounce(false);
            }
            else if (num == 2)
            {
                gc2.use = CheckGCCondition(gc2, start);
                gc2.ResetDebounce(false);
            }
            else if (num == 3)
            {
                // For num 3, a controller in standby keeps its state. The others become active
                // only if start is true and the controller is enabled, and are off otherwise.
                if (gc1.use != 2)
                {
                    gc1.use = start && gc1.enabled ? 1 : 0;
                }
                if (gc2.use != 2)
                {
                    gc2.use = start && gc2.enabled ? 1 : 0;
                }

                gc1.ResetDebounce(false);
                gc2.ResetDebounce(false);
            }

            if (gc1.use == 1)
                pcboxGC1.Image = image_gc_active;
            else if (gc1.use == 2)
                pcboxGC1.Image = image_gc_standby;
            else
                pcboxGC1.Image = image_gc_inactive;

            if (gc2.use == 1)
                pcboxGC2.Image = image_gc_active;
            else if (gc2.use == 2)
                pcboxGC2.Image = image_gc_standby;
            else
                pcboxGC2.Image = image_gc_inactive;

            // The timer is started when any controller is active or in standby. Otherwise, when
            // neither is active and no acceleration input is being counted, the trackbars are
            // zeroed.
            if ((gc1.use > 0 || gc2.use > 0) && !controller_timer.IsStarted())
            {
                controller_timer.Start();
            }
            else
            {
                if (gc1.use != 1 && gc2.use != 1 && angAccelInput.counter == 0)
                {
                    RequestAngAccelTrackbarsUpdate(new ThreeAxis(0.0f));
                }
            }

            // This check runs last, so continueMonitoring false leaves the timer stopped even if
            // it was just started above.
            if (controller_timer.IsStarted() && !continueMonitoring)
            {
                controller_timer.Stop();
            }
        }

        /// <summary>
        /// Picks the next use state. A start returns 1, or 2 when another input source is running,
        /// unless the controller was already in standby, which returns 1. A stop returns 2 when the
        /// controller has an enable binding, so that binding can wake it again. Otherwise, or when
        /// disabled, it returns 0.
        /// </summary>
        private int CheckGCCondition(GameController gc, bool start)
        {
            if (gc is null)
            {
                return 0;
            }

            // Text playback counts only when the profile lets it load with the controller enable.
            // The SDK link, serial port and UDP listener always count.
            bool monitorIsOn = (currentInputProfile.txt.loadWithGCEnable && txtfileState.IsRunning()) || // playback is ongoing and it can be stopped
                (isSDKLinked || serialPortIn.IsOpen) || udpListenerOn; // any of the monitoring methods is running

            if (start && gc.enabled)
            {
                if (gc.use == 2)
                    return 1;
                else if (monitorIsOn)
                    return 2;
                else
                    return 1;
            }
            else if (!start && gc.enabled && gc.enable.incl != 0)
            {
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// Acts only on the selected input tab, and on other tabs does nothing. An active
        /// controller closes that tab's source and an inactive one reopens it. The COM and UDP
        /// sources reopen only when a port is filled in.
        /// </summary>
        private void CheckGCStandby(bool gcActive)
        {
            TabPage? tabPage = tbcntrInput.SelectedTab;

            if (tabPage is not null)
            {
                switch (tabPage.Name)
                {
                    case nameof(tbpageSDK):
                        {
                            ConnectSDK(currentSDKType, !gcActive);
                            break;
                        }

                    case nameof(tbpageInputComPort):
                        {
                            if (gcActive && serialPortIn.IsOpen)
                            {
                                CloseInputComPort();
                            }
                            else if (!gcActive && !serialPortIn.IsOpen && cmboxComPorts.Text != "")
                            {
                                OpenInputComPort();
                            }

                            break;
                        }

                    case nameof(tbpageInputUDP):
                        {
                            if (gcActive && udpListenerOn)
                            {
                                CloseUdpPort();
                            }
                            else if (!gcActive && !udpListenerOn && !string.IsNullOrEmpty(txtboxUdpListeningPort.Text))
                            {
                                OpenUdpPort();
                            }

                            break;
                        }

                    // The text file is loaded when the controller goes inactive and released when
                    // it becomes active, but only if the profile ties loading to the controller
                    // enable.
                    case nameof(tbpageInputTxtFile):
                        {
                            if (currentInputProfile.txt.loadWithGCEnable)
                            {
                                if (!gcActive)
                                {
                                    RunTxtfileCommand(TxtfileCommands.Load);
                                }
                                else
                                {
                                    RunTxtfileCommand(TxtfileCommands.Release);
                                }
                            }

                            break;
                        }
                }
            }
        }

        private void SaveGCProfile(GameController gc)
        {
            // The profile is saved under the controller's name, along with the full controller
            // list.
            _publicFunctions.SaveProfile(gc, gameControllersList, gc.name);
        }

        private void DeleteGCProfile(GameController gc)
        {
            // This removes the saved profile stored under the controller's name.
            _publicFunctions.DeleteRegistryClass<GameController>(gc.name);
        }

        private void GlobalTimer_Ticked()
        {
            // This only counts ticks. The counter is read elsewhere.
            applicationMonitorCounter++;
        }

        private void ckboxHmdAutoConnect_CheckedChanged(object sender, EventArgs e)
        {
            autoConnectHeadset = ckboxHmdAutoConnect.Checked;
        }

        private void ckboxEnableHotKey_CheckedChanged(object sender, EventArgs e)
        {
            // The Pause key, with no modifier, toggles stimulation from any window while checked.
            if (ckboxEnableHotKey.Checked)
                RegisterHotKey(Handle, MYACTION_HOTKEY_ID, 0, (int)Keys.Pause);
            else
                UnregisterHotKey(Handle, MYACTION_HOTKEY_ID);
        }

        private void rdbtnHardwareStatus_Click(object sender, EventArgs e)
        {
            if (hardwareConnected && currentHardwareMode is not null)
            {
                // D5 pads the serial number to five digits, so 42 shows as 00042. The status
                // appears only when hardware is connected and a mode is known.
                RequestStatusUpdate(rdbtnHardwareStatus, $"Board Info: PNO: {currentHardwareMode.PNO}, SEQ: {currentHardwareMode.serialNumber:D5}", true, StatusColor.Green);
            }
        }

        private void btnresetHMD_Click(object sender, EventArgs e)
        {
            HMDResetPos();
        }

        private void btnHMDConnect_Click(object sender, EventArgs e)
        {
            // While no headset is connected, the button opens the bundled help PDF instead of
            // connecting. Once a headset is connected, it toggles the connection.
            if (!isHMDConnected)
            {
                ExtractAndOpenPdf(Properties.Resources._3W_OpenXR_Help, "3W_OpenXR_Help.pdf");
            }
            else
            {
                ConnectHMD(false, toggle: true);
            }
        }

        private void StartOpenXRMonitor()
        {
            StartOpenXRMonitoring();
        }

        private void StopOpenXRMonitor()
        {
            // Monitoring is stopped before OpenXR itself is shut down.
            StopOpenXRMonitoring();
            StopOpenXR();
        }
    }
}
