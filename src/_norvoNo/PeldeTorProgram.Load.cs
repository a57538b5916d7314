/*
 * This is the load handler for the main form. It exits the application if a compatibility check
 * fails; otherwise it initializes instrumentation and builds the direction images, several of them
 * by cloning one resource and mirroring it. It then reads profile lists and single values through
 * the _publicFunctions registry helpers and restores controls, smoothing filters, units, data
 * logging and chart styling from them. Each list is read before its combo box is filled or its
 * most recent entry is looked up. The handler ends by initializing game controllers and
 * registering the window handle for device-interface notifications.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;


namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        private void peldeTorProgram_Load(object sender, EventArgs e)
        {
            // Check the software manager against the minimum required version.
            if (!UpdateChecker.CheckSoftwareManagerCompatibility())
            {
                // Application.Exit does not stop this handler, so the return is what keeps the
                // rest of the setup from running against an application that is shutting down.
                Application.Exit();
                return;
            }

            LatencyInstrumentation.EnsureInitialized();
            DisplayVersion(); // Version Number
            GetAdjustableSizing();
            formClosingEvent.Reset();

            // Create images as duplicate of the default one, then mirror as needed
            this.image_rotations_yaw_positive = Properties.Resources.GUI__Yaw_Rotation_Positive;
            // RotateFlip mutates the image in place, so the negative yaw image is a clone;
            // flipping the resource directly would also flip the positive image.
            this.image_rotations_yaw_negative = (Image)this.image_rotations_yaw_positive.Clone();
            this.image_rotations_yaw_negative.RotateFlip(RotateFlipType.RotateNoneFlipX);
            this.image_rotations_pitch_positive = Properties.Resources.GUI__Pitch_Rotation_Positive;
            // Pitch and roll rotation images come as separate positive and negative resources
            // rather than being mirrored from one image.
            this.image_rotations_pitch_negative = Properties.Resources.GUI__Pitch_Rotation_Negative;
            this.image_rotations_roll_positive = Properties.Resources.GUI__Roll_Rotation_Positive;
            this.image_rotations_roll_negative = Properties.Resources.GUI__Roll_Rotation_Negative;

            this.image_electrodes_yaw_negative = Properties.Resources.GUI__Yaw_Electrode_Negative;
            this.image_electrodes_yaw_positive = (Image)this.image_electrodes_yaw_negative.Clone();
            this.image_electrodes_yaw_positive.RotateFlip(RotateFlipType.RotateNoneFlipX);
            // All four pitch electrode images derive from the left-side negative resource: FlipY
            // gives left-side positive, FlipXY gives right-side positive, and FlipX gives
            // right-side negative. Side therefore maps to a horizontal mirror and sign to a
            // vertical one.
            this.image_electrodes_pitch_negative_LS = Properties.Resources.GUI__Pitch_Electrode_LeftSide_Negative;
            this.image_electrodes_pitch_positive_LS = (Image)this.image_electrodes_pitch_negative_LS.Clone();
            this.image_electrodes_pitch_positive_LS.RotateFlip(RotateFlipType.RotateNoneFlipY);
            this.image_electrodes_pitch_positive_RS = (Image)this.image_electrodes_pitch_negative_LS.Clone();
            this.image_electrodes_pitch_positive_RS.RotateFlip(RotateFlipType.RotateNoneFlipXY);
            this.image_electrodes_pitch_negative_RS = (Image)this.image_electrodes_pitch_negative_LS.Clone();
            this.image_electrodes_pitch_negative_RS.RotateFlip(RotateFlipType.RotateNoneFlipX);
            // Roll uses the same base-and-clone pattern as pitch, but the right-side pairing is
            // reversed: positive uses FlipX and negative uses FlipXY.
            this.image_electrodes_roll_negative_LS = Properties.Resources.GUI__Roll_Electrode_LeftSide_Negative;
            this.image_electrodes_roll_positive_LS = (Image)this.image_electrodes_roll_negative_LS.Clone();
            this.image_electrodes_roll_positive_LS.RotateFlip(RotateFlipType.RotateNoneFlipY);
            this.image_electrodes_roll_positive_RS = (Image)this.image_electrodes_roll_negative_LS.Clone();
            this.image_electrodes_roll_positive_RS.RotateFlip(RotateFlipType.RotateNoneFlipX);
            this.image_electrodes_roll_negative_RS = (Image)this.image_electrodes_roll_negative_LS.Clone();
            this.image_electrodes_roll_negative_RS.RotateFlip(RotateFlipType.RotateNoneFlipXY);

            this.image_electrodes_residual_horizontal_neg = Properties.Resources.GUI__Residual_Electrode_Horizontal_Negative;
            // The horizontal residual image is mirrored with FlipX, while the vertical one uses
            // FlipXY, which is the same as a 180-degree rotation.
            this.image_electrodes_residual_horizontal_pos = (Image)this.image_electrodes_residual_horizontal_neg.Clone();
            this.image_electrodes_residual_horizontal_pos.RotateFlip(RotateFlipType.RotateNoneFlipX);
            this.image_electrodes_residual_vertical_neg = Properties.Resources.GUI__Residual_Electrode_Vert_Positive;
            this.image_electrodes_residual_vertical_pos = (Image)this.image_electrodes_residual_vertical_neg.Clone();
            this.image_electrodes_residual_vertical_pos.RotateFlip(RotateFlipType.RotateNoneFlipXY);

            this.image_gc_inactive = Properties.Resources.Icons_GameController;
            this.image_gc_active = Properties.Resources.Icons_GameControllerReady;
            this.image_gc_override = Properties.Resources.Icons_GameControllerOverride;
            this.image_gc_stimAdjust = Properties.Resources.Icons_GameControllerStim;
            this.image_gc_add = Properties.Resources.Icons_GameControllerAdd;
            this.image_gc_standby = Properties.Resources.Icons_GameControllerStandby;

            // Populate drop-downs
            this.cmboxInputSDKSelection.DataSource = Enum.GetValues(typeof(Input.SDKType)).Cast<Input.SDKType>().ToList();
            _publicFunctions.EnableButton(btnComOpenPort, false); // selecting device starts off false, for now
            ckboxSettingsShowMessages.Checked = showErrors;

            // settingsList has to be filled before the Find below. currentSettings is the entry
            // whose name equals the one GetMostRecentProfile returns, and if no name matches, Find
            // yields the element type's default.
            _publicFunctions.ReadAllFromRegistry(settingsList, Defaults.defaultSettings);
            currentSettings = settingsList.Find(u => u.name == _publicFunctions.GetMostRecentProfile(settingsList));

            _publicFunctions.EnableButton(btnTxtFileLoad, false); // selecting device starts off false, for now
            _publicFunctions.ReadAllFromRegistry(txtfilesList, Defaults.defaultTxtfile);
            // This runs only after txtfilesList has been read, since it picks from that list.
            SelectMostCurrentTxtfile();

            _publicFunctions.ReadAllFromRegistry(inputsList, Defaults.defaultInput);
            _publicFunctions.ReadAllFromRegistry(noisePresetsList, Defaults.defaultNoisePreset);
            // The combo box is populated from inputsList right after the list is read, so its
            // items reflect the stored profiles.
            _publicFunctions.PopulateComboBox(inputsList, this.cmboxInputSelection);

            _publicFunctions.ReadAllFromRegistry(gameControllersList, Defaults.defaultGC);

            _publicFunctions.EnableButton(btnComClosePort, false);
            _publicFunctions.EnableButton(btnUdpCloseSocket, false);
            ckboxEnableHotKey.Checked = _publicFunctions.ReadFromRegistry<bool>("Enable_Hotkey");
            autoConnectHeadset = _publicFunctions.ReadFromRegistry<bool>("Auto_Connect_Headset");
            this.RequestCheckboxUpdate(ckboxHmdAutoConnect, autoConnectHeadset);
            autoConnectSDK = _publicFunctions.ReadFromRegistry<bool>("Auto_Connect_SDK");
            this.RequestCheckboxUpdate(ckboxInputSDKAutoConnect, autoConnectSDK);
            ckboxEnableHeadset.Checked = _publicFunctions.ReadFromRegistry<bool>("Enable_Headset_Tracking");

            tbcntrInput.SelectedIndex = _publicFunctions.ReadFromRegistry<int>("Input_Tab_Index");
            // This is evaluated after SelectedIndex has been restored, so it reflects the restored
            // tab rather than the designer default.
            isTxtfileCurrentTab = (tbcntrInput.SelectedTab == tbpageInputTxtFile);

            bool monitorFull = _publicFunctions.ReadFromRegistry<bool>("Monitor_Show_Full");
            int monitorDir = _publicFunctions.ReadFromRegistry<int>("Monitor_Send_Receive_Index");
            settingsGUI.DataDisplay = (monitorFull) ? DataDisplayMode.Full : DataDisplayMode.Stripped;
            // The stored index maps to a direction. Any value outside 0 to 4, for example 7, falls
            // back to Both, the same result as a stored 3.
            settingsGUI.MonitorDirection = monitorDir switch
            {
                0 => MonitorDirection.None,
                1 => MonitorDirection.Receive,
                2 => MonitorDirection.Send,
                3 => MonitorDirection.Both,
                4 => MonitorDirection.Bypass,
                _ => MonitorDirection.Both
            };

            // Hardware modes are read and shown before InitializeSerialHardware, followed by a
            // connection scan and then a port status update, in that order.
            _publicFunctions.ReadAllFromRegistry(hardwareModesList, Defaults.defaultHardwareMode);
            _publicFunctions.PopulateComboBox(this.hardwareModesList, this.cmboxHardwareModeSelection);
            InitializeSerialHardware();

            ScanForHardwareConnection();
            RequestPortUpdate(PortType.HardwarePort, PortAction.UpdateStatus);

            autoSwitchElectrodes = _publicFunctions.ReadFromRegistry<bool>("Auto_Switch_Electrodes");
            ckboxElectrodeCurrentsAutoswitch.Checked = autoSwitchElectrodes;
            UpdateShowChannelGraphics(_publicFunctions.ReadFromRegistry<int>("Show_Channel"));

            // Presets (Could place in a function)
            UpdateStimOnsetRates();
            CheckPotentialElectrodes();

            _publicFunctions.ReadAllFromRegistry(usersList, Defaults.defaultUser);
            _publicFunctions.PopulateComboBox(usersList, this.cmboxUserSelection);

            this.rdbtnChnlSmooth.Checked = _publicFunctions.ReadFromRegistry<bool>("Channel_Smoothing");
            // The two radio buttons are kept opposite: the sensitivity button is always the
            // inverse of the restored smoothing value.
            this.rdbtnChnlSens.Checked = !this.rdbtnChnlSmooth.Checked;

            // Each axis gets its own rolling average sized from chnlSmooth. If those fields are
            // floating-point, the int cast truncates, so 4.9 gives a window of 4.
            this.chnlSmoothYaw = new DynamicRollingAverage((int)this.chnlSmooth.yaw);
            this.chnlSmoothPitch = new DynamicRollingAverage((int)this.chnlSmooth.pitch);
            this.chnlSmoothRoll = new DynamicRollingAverage((int)this.chnlSmooth.roll);

            // Movement Units
            movementUnit = (Unit)_publicFunctions.ReadFromRegistry<int>("Movement_Units_Index");
            // Each branch sets all three buttons explicitly, so exactly one of them ends up
            // checked.
            if (movementUnit == Unit.Degrees)
            {
                this.rdbtnMovementDeg.Checked = true;
                this.rdbtnMovementRad.Checked = false;
                this.rdbtnMovementPer.Checked = false;
            }
            else if (movementUnit == Unit.Radians)
            {
                this.rdbtnMovementDeg.Checked = false;
                this.rdbtnMovementRad.Checked = true;
                this.rdbtnMovementPer.Checked = false;
            }
            else
            {
                this.rdbtnMovementDeg.Checked = false;
                this.rdbtnMovementRad.Checked = false;
                this.rdbtnMovementPer.Checked = true;
            }
            // This runs after the unit buttons are set, with an all-zero ThreeAxis as the starting
            // value.
            UpdateAngAccelVals(new ThreeAxis(0f));
            // adjustSliders via ReadFromRegistry
            adjustSliders = _publicFunctions.ReadFromRegistry<bool>("Adjust_Sliders");
            ckboxAdjustSliders.Checked = adjustSliders;
            CheckBoxAdjustSlidersRun(); // hide if unchecked, show if checked
            
            _publicFunctions.ReadAllFromRegistry(this.dataLogsList, Defaults.defaultDataLog);
            // currentDataLog is chosen the same way as currentSettings, by matching the most
            // recent profile name, and its logData flag drives the checkbox.
            currentDataLog = dataLogsList.Find(u => u.name == _publicFunctions.GetMostRecentProfile(this.dataLogsList));
            ckboxLogDataToFile.Checked = currentDataLog.logData;
            currentDataLog.newFile = true;

            // The name prompt appears only when logging is on and the profile asks for a name.
            if (currentDataLog.logData && currentDataLog.askForName)
            {
                string selectedText = _publicFunctions.CustomMessageBox(
                    false,
                    "New Test Name",
                    "Enter a name for the test",
                    true,
                    new Button[] {
                        new Button { Text = "OK" },
                        new Button { Text = "Cancel" },
                    }
                );
                // The result is compared with the Cancel button's text; any other returned string
                // is stored as the test name.
                if (selectedText != "Cancel") currentDataLog.currentName = selectedText;
            }

            // Add datapoints for channel kinematic values
            this.graphTimeChart.Series["Yaw"].Color = Color.FromArgb(backgroundOpacity, 0, 255, 176);
            this.graphTimeChart.Series["Yaw"].BorderColor = Color.FromArgb(borderOpacity, 0, 255, 176);
            this.graphTimeChart.Series["Yaw"].BorderWidth = borderWidth;
            this.graphTimeChart.Series["Pitch"].Color = Color.FromArgb(backgroundOpacity, 87, 255, 255);
            this.graphTimeChart.Series["Pitch"].BorderColor = Color.FromArgb(borderOpacity, 87, 255, 255);
            this.graphTimeChart.Series["Pitch"].BorderWidth = borderWidth;
            this.graphTimeChart.Series["Roll"].Color = Color.FromArgb(backgroundOpacity, 255, 25, 25);
            this.graphTimeChart.Series["Roll"].BorderColor = Color.FromArgb(borderOpacity, 255, 25, 25);
            this.graphTimeChart.Series["Roll"].BorderWidth = borderWidth;
            this.graphTimeChart.Series["Residual"].Color = Color.FromArgb(backgroundOpacity, 149, 149, 149);
            this.graphTimeChart.Series["Residual"].BorderColor = Color.FromArgb(borderOpacity, 149, 149, 149);
            this.graphTimeChart.Series["Residual"].BorderWidth = borderWidth;

            this.graphTimeChart.Series["Yaw_Stim_Off"].Color = Color.FromArgb(backgroundOpacity, 0, 255, 176);
            this.graphTimeChart.Series["Yaw_Stim_Off"].BorderColor = Color.FromArgb(borderOpacity, 0, 255, 176);
            this.graphTimeChart.Series["Yaw_Stim_Off"].BorderWidth = borderWidth;
            this.graphTimeChart.Series["Pitch_Stim_Off"].Color = Color.FromArgb(backgroundOpacity, 87, 255, 255);
            this.graphTimeChart.Series["Pitch_Stim_Off"].BorderColor = Color.FromArgb(borderOpacity, 87, 255, 255);
            this.graphTimeChart.Series["Pitch_Stim_Off"].BorderWidth = borderWidth;
            this.graphTimeChart.Series["Roll_Stim_Off"].Color = Color.FromArgb(backgroundOpacity, 255, 25, 25);
            this.graphTimeChart.Series["Roll_Stim_Off"].BorderColor = Color.FromArgb(borderOpacity, 255, 25, 25);
            this.graphTimeChart.Series["Roll_Stim_Off"].BorderWidth = borderWidth;
            this.graphTimeChart.Series["Residual_Stim_Off"].Color = Color.FromArgb(backgroundOpacity, 149, 149, 149);
            this.graphTimeChart.Series["Residual_Stim_Off"].BorderColor = Color.FromArgb(borderOpacity, 149, 149, 149);
            this.graphTimeChart.Series["Residual_Stim_Off"].BorderWidth = borderWidth;
            ClearTimeGraphChart(); // Needed to update this to update vs stim
            UpdateTimeGraphChart(); // Needs to be at the end
            // After clearing and updating, each of the eight series is seeded with a single Y
            // value of 0; AddY assigns the X position automatically.
            this.graphTimeChart.Series["Yaw"].Points.AddY(0);
            this.graphTimeChart.Series["Pitch"].Points.AddY(0);
            this.graphTimeChart.Series["Roll"].Points.AddY(0);
            this.graphTimeChart.Series["Residual"].Points.AddY(0);

            this.graphTimeChart.Series["Yaw_Stim_Off"].Points.AddY(0);
            this.graphTimeChart.Series["Pitch_Stim_Off"].Points.AddY(0);
            this.graphTimeChart.Series["Roll_Stim_Off"].Points.AddY(0);
            this.graphTimeChart.Series["Residual_Stim_Off"].Points.AddY(0);

            // The model viewer list is read first. availableSTLsList then has to be built before
            // SetCurrentModelViewersFromRegistryOrDefault, which consults it.
            _publicFunctions.ReadAllFromRegistry(this.modelViewersList, Defaults.defaultModelViewer);

            // note: available stl's list defines the true order
            availableSTLsList = GetAvailableStlResources();
            SetCurrentModelViewersFromRegistryOrDefault();
            
            // The image choice runs only after the current model viewers are set.
            FlatOrSTLImages();

            HideComponents();

            // The stored Minimize_Sections flag is applied after all sections have been populated.
            MinimizePage(_publicFunctions.ReadFromRegistry<bool>("Minimize_Sections"));

            updatedManually = true;
            manualAngAccelChange = false;
            manualHeadPosChange = false;

            InitializeGameControllers();

            // Registration runs last, once the form has a window handle to receive the
            // notifications.
            RegisterForDeviceNotifications();
        }

        private void RegisterForDeviceNotifications()
        {
            // The struct's own marshalled size goes into dbcc_size, and the interface class is set
            // to GUID_DEVINTERFACE_HID.
            var devBroadcastDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE
            {
                dbcc_size = Marshal.SizeOf(typeof(DEV_BROADCAST_DEVICEINTERFACE)),
                dbcc_devicetype = 5,
                dbcc_classguid = GUID_DEVINTERFACE_HID
            };

            // The unmanaged buffer lives only for the duration of the RegisterDeviceNotification
            // call and is freed right after it. The handle that call returns is not kept.
            IntPtr buffer = Marshal.AllocHGlobal(devBroadcastDeviceInterface.dbcc_size);
            Marshal.StructureToPtr(devBroadcastDeviceInterface, buffer, true);
            RegisterDeviceNotification(this.Handle, buffer, 0); // Flag: 0 = Device Notification Window Handle
            Marshal.FreeHGlobal(buffer);
        }

        /// <summary>
        /// The load handler calls this near its end, so these controls start hidden whatever their
        /// designer visibility, and the later setup does not change that.
        /// </summary>
        void HideComponents()
        {
            // Currently working on these components and will be uncommented as the program progresses
            ckboxElectrodeCurrentsAutoswitch.Hide(); // Automatically switches electrodes based on the current movement
            rdbtnElectrodeCurrentsYaw.Hide();
            rdbtnElectrodeCurrentsPitchRoll.Hide();
            rdbtnElectrodeCurrentsRoll.Hide();
            pcboxTxtfileConvert.Hide();
            ckboxComStartStop.Hide();
            ckboxUdpStartStop.Hide();
        }
    }
}
