/*
 * Edits the main form's input, settings, data log and hardware-mode objects in place through a
 * settings form, and reports each edit back through the Pass* events. Menus are filled from a
 * profile by UpdateProfile and the Update*Menus methods, which clear updatedManually and
 * manualUpdateText first. This lets the TextChanged and SelectedIndexChanged handlers that fire on
 * code-made changes run without passing the profile on. A user edit goes the other way: a handler
 * writes the menu's state into the shared profile object, calls UpdateInputProfile or a Pass*
 * event, redraws dependent menus, then calls OpenMenuSpot to reopen the drop-down chain. Both
 * flags must be true again after every code-driven refresh, or later user edits stop reaching the
 * main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class GUI_Settings : Form
    {
        /// <summary>
        /// Called once by the main form's GuiSettings. The profiles are the main form's own
        /// objects, so edits made here land in them directly; the Pass* events tell the main form
        /// to act on the change.
        /// </summary>
        public GUI_Settings(PublicFunctions publicFunctions, Settings currentSettings, Input currentInputProfile, HardwareMode currentHardwareMode,
            Input defaultInput, HardwareMode defaultHardwareMode, Settings defaultSettings, DataLog currentDataLog,
            int adminUnlock, bool autoConnectHardware, bool autoConnectHeadset, PeldeTorProgram.SettingsGUI guiForm)
        {
            // Must run first: it creates the menu items that the lines below check, hide and fill.
            InitializeComponent();

            // Stored as given, not copied: every later menu edit writes into these objects, which
            // the main form also holds.
            _publicFunctions = publicFunctions;
            _currentSettings = currentSettings;
            _currentInputProfile = currentInputProfile;
            _currentHardwareMode = currentHardwareMode;
            _defaultInput = defaultInput;
            _defaultHardwareMode = defaultHardwareMode;
            _defaultSettings = defaultSettings;
            _currentDataLog = currentDataLog;
            _guiForm = guiForm;

            // Setting Checked from code raises no Click, so the auto-connect click handlers do not
            // send these starting values back to the main form.
            menuSerialAutoConnect.Checked = autoConnectHardware;
            menuInputHeadOrientSourceAutoconnect.Checked = autoConnectHeadset;
            // Hides or shows the level-2 items before the form is first shown.
            AdminUnlockSettings(adminUnlock);
        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor has stored the profiles and the
        /// unlock level.
        /// </summary>
        private void GUI_Settings_Load(object sender, EventArgs e)
        {
            // There is no yaw-left resource; the yaw-right plane is mirrored on a copy so the
            // resource image itself stays unflipped.
            image_yaw_right = Properties.Resources.GUI__Plane_Rotations_Yaw_Right;
            image_yaw_left = (Image)image_yaw_right.Clone();
            // RotateNoneFlipX mirrors left to right with no rotation, so the right-yaw plane faces
            // the other way.
            image_yaw_left.RotateFlip(RotateFlipType.RotateNoneFlipX);
            image_pitch_up = Properties.Resources.GUI__Plane_Rotations_Pitch_Up;
            image_pitch_down = Properties.Resources.GUI__Plane_Rotations_Pitch_Down;
            image_roll_right = Properties.Resources.GUI__Plane_Rotations_Roll_Right;
            image_roll_left = Properties.Resources.GUI__Plane_Rotations_Roll_Left;

            // Read back under the same names GUI_Settings_FormClosed writes them.
            autoScroll = _publicFunctions.ReadFromRegistry<bool>("GUI_Settings_Autoscroll_Enabled");
            inclTimecodes = _publicFunctions.ReadFromRegistry<bool>("GUI_Settings_Show_Timecodes");
            inputData = _publicFunctions.ReadFromRegistry<bool>("GUI_Settings_Show_Data_Specifics");
            // Each color helper is given the flag just read, so the three toggles open in the
            // state they were left in at the last close.
            ChangeAutoScrollColor(autoScroll);
            ChangeTimecodeColor(inclTimecodes);
            ChangeInputDataColor(inputData);

            GetAdjustableSizing();
            UpdateMonitorMenu();
            StartMonitorTimer();
        }

        private void GUI_Settings_Click(object sender, EventArgs e)
        {
            // A click on the form body, outside the menus, closes any drop-down that is still
            // open.
            CloseMenuPanel();
        }

        #region Menu panel

        /// <summary>
        /// Opens every drop-down from the menu strip down to the item, so the user sees the value
        /// that was just changed. Nothing is opened while the form is hidden, while a profile
        /// is being loaded into the menus or while the user types in the main window with the menu
        /// closed. The drop-downs are raised over the form the main form brings to the front, and a
        /// text box gets the keyboard back from the main form's tab change.
        /// </summary>
        private void OpenMenuSpot(ToolStripItem item)
        {
            // && binds tighter than ||, so the last test reads: the item's own drop-down is closed
            // and the main window has focus. A null item, a hidden form or a code-driven refresh
            // (updatedManually false) also returns at once. An item whose drop-down is already
            // open is still reopened when the main window has focus.
            if (item == null || !Visible || !updatedManually || !item.Owner.Visible && _publicFunctions._mainProgram.ContainsFocus)
            {
                return;
            }
            // Walks up OwnerItem from the item's parent to the top menu-strip item, and the Stack
            // turns that bottom-up walk into top-down order. Example: an item in Input > Source
            // pushes Source, then Input, so the foreach yields Input first, then Source.
            var parents = new Stack<ToolStripDropDownItem>();
            for (var owner = item.OwnerItem as ToolStripDropDownItem; owner != null; owner = owner.OwnerItem as ToolStripDropDownItem)
            {
                parents.Push(owner);
            }
            foreach (ToolStripDropDownItem parent in parents)
            {
                // Parents are shown before children, so each drop-down opens from one that is
                // already on screen.
                parent.ShowDropDown();
                parent.DropDown.BringToFront();
            }
            // Select highlights the item itself. Only a hosted control such as a text box or combo
            // box can take keyboard focus, which the conditional Focus gives it.
            item.Select();
            (item as ToolStripControlHost)?.Focus();
        }

        /// <summary>
        /// Closing a top-level drop-down closes every drop-down opened below it.
        /// </summary>
        public void CloseMenuPanel()
        {
            // Items on the strip that are not drop-down items, such as labels or separators, are
            // skipped.
            foreach (ToolStripItem item in menuMainStrip.Items)
            {
                if (item is ToolStripDropDownItem dropDownItem)
                {
                    dropDownItem.HideDropDown();
                }
            }
        }

        /// <summary>
        /// Levels follow the main form's AdminUnlock: the custom SDK, the noise source and the hardware
        /// port are offered only at level 2.
        /// </summary>
        public void AdminUnlockSettings(int adminUnlock)
        {
            // The test is > 1, so any level of 2 or more shows these items, and 0 or 1 hides them.
            // Both switch-to-output items follow the same test.
            menuInputSourceCustomSDK.Visible = adminUnlock > 1;
            menuInputSourceNoise.Visible = adminUnlock > 1;
            menuSerialSwitchToOutput.Visible = adminUnlock > 1;
            tlstrpSwitchToOutput.Visible = adminUnlock > 1;
        }

        #endregion

        #region Profiles

        /// <summary>
        /// Takes the main form's list and current profile: the entry with the same name is replaced
        /// by the current profile (an unknown name is not added), the profile combo is refilled
        /// and the menus are redrawn from the profile. No event is raised while this runs.
        /// </summary>
        public void UpdateProfile<T>(List<T> list, T current) where T : IHasName
        {
            // Matches by name only; the result is -1 when no entry has the current profile's name.
            int itemIndex = list.FindIndex(x => x.name == current.name);
            if (itemIndex != -1)
            {
                // The entry is replaced by current itself, so the list and the menus work on one
                // profile object.
                list[itemIndex] = current;
            }
            // Chosen from the runtime type: Input and DataLog have their own combos, and every
            // other IHasName, Settings included, uses the settings combo.
            ToolStripComboBox combo = current switch
            {
                Input => menucmboxInputProfile,
                DataLog => menucmboxDataLogProfile,
                _ => menucmboxSettingsProfile
            };

            // Cleared before the combo is touched. Items.Clear and the SelectedIndex below raise
            // SelectedIndexChanged, and the input profile handler only passes a selection on while
            // manualUpdateText is true.
            manualUpdateText = false;
            updatedManually = false;
            combo.Items.Clear();
            foreach (T item in list)
            {
                combo.Items.Add(item.name);
            }
            // When the name was not found this is -1, which leaves the combo with no selection
            // rather than pointing at another profile.
            combo.SelectedIndex = itemIndex;
            // The same runtime type decides which field is replaced and which menus are redrawn;
            // these redraws run with both flags false.
            if (current is Input input)
            {
                _currentInputProfile = input;
                UpdateInputMenus();
            }
            else if (current is DataLog dataLog)
            {
                _currentDataLog = dataLog;
                UpdateDataLogSelections();
            }
            else if (current is Settings settings)
            {
                _currentSettings = settings;
                UpdateSettingsMenus();
            }
            // Both flags are set to true, not restored to earlier values. A call made while
            // another refresh is running therefore ends that refresh's quiet period too.
            updatedManually = true;
            manualUpdateText = true;
        }

        /// <summary>
        /// Hands the edited input profile to the main form. Skipped while the menus are being
        /// filled from code.
        /// </summary>
        private void UpdateInputProfile()
        {
            // updatedManually is false during UpdateProfile and UpdateComMenu, so values written
            // while those run are stored without raising PassInputProfile.
            if (updatedManually)
            {
                PassInputProfile?.Invoke(_currentInputProfile);
            }
        }

        /// <summary>
        /// Reads the plane and head settings into locals once, then redraws every input menu from
        /// them, ending with the UDP, text-file and COM menus.
        /// </summary>
        private void UpdateInputMenus()
        {
            Input.DataPlane plane = _currentInputProfile.dataPlane;
            Input.DataHeadset head = _currentInputProfile.dataHMD;

            UpdateSourceMenus();
            UpdateDataTypeMenus();
            // Each enum goes in as its integer value, so the enum order has to match the order of
            // the items in that drop-down. CheckChanged reads clicks back in that same order.
            CheckMenuItemByIndex(menuInputTypeDelimLine, (int)plane.lineDelim);
            CheckMenuItemByIndex(menuInputTypeDelimVal, (int)plane.valDelim);
            CheckMenuItemByIndex(menuInputHeadOrientTypeLnDelim, (int)head.lineDelim);
            CheckMenuItemByIndex(menuInputHeadOrientTypeValDelim, (int)head.valDelim);
            CheckMenuItemByIndex(menuInputTimecodesTimeDelim, (int)plane.timeDelim);
            CheckMenuItemByIndex(menuInputTimecodesMillisDelim, (int)plane.millisecondsDelim);
            CheckMenuItemByIndex(menuInputFramesTimeDelim, (int)plane.frameDelim);
            CheckMenuItemByIndex(menuInputUnits, (int)plane.unit);
            CheckMenuItemByIndex(menuInputHeadOrientUnits, (int)head.unit);
            CheckMenuItemByIndex(menuInputPlaneOrientRotationOrder, (int)plane.rotationOrder);
            CheckMenuItemByIndex(menuInputHeadOrientRotationOrder, (int)head.rotationOrder);
            UpdateKinematicStates(plane.kinematicState);
            menuKinHalfYaw.Checked = plane.kinHalfVals.yaw;
            menuKinHalfPitch.Checked = plane.kinHalfVals.pitch;
            menuKinHalfRoll.Checked = plane.kinHalfVals.roll;
            UpdateStartStopMenus();

            UpdateTimecodesMenu();
            UpdateResponseMenu();
            UpdatePlaneOrientMenu();
            UpdateHeadOrientOrientMenu();
            UpdateAxisOrderMenu();
            UpdateDataPlaneUnitsStrings();
            UpdateDataPlaneVals();
            UpdateHeadOrientUnitsStrings();
            UpdateHeadOrientVals();
            menuInputDataCheckEnable.Checked = _currentInputProfile.dataCheck.enable;

            // When this runs from UpdateProfile, these Text writes happen with updatedManually
            // false. Any change handler they trigger that reaches UpdateInputProfile therefore
            // does not pass the profile on.
            menutxtboxUdpStartMessage.Text = _currentInputProfile.udp.startMessage;
            menutxtboxUdpStopMessage.Text = _currentInputProfile.udp.stopMessage;
            UpdateUdpListenPort(_currentInputProfile.udp.listenPort);
            // A null address leaves the address box showing whatever it showed before.
            if (_currentInputProfile.udp.address != null)
            {
                UpdateUdpAddress(_currentInputProfile.udp.address);
            }
            UpdateUdpFormat(_currentInputProfile.udp.format, false);
            UpdateUdpOwnshipId(_currentInputProfile.udp.ownshipEntityId, false);
            UpdateTxtfileInterval(_currentInputProfile.txt.intervalPeriod);
            // Redraws the COM menu for the mode already stored in _guiForm, so it shows the port
            // that mode points at.
            UpdateComMenu(_guiForm.Mode);
        }

        private void UpdateSettingsMenus()
        {
            UpdateGraphicsChecks();
            CheckMenuItemByIndex(menuSettingsSensitivityModelType, (int)_currentSettings.sensitivityModel);
            // The group box title is the sensitivity model's enum name followed by " Sensitivity
            // Model".
            gpboxChnlSens.Text = _currentSettings.sensitivityModel + " Sensitivity Model";
            CheckMenuItemByIndex(menuAppliedKinematicState, (int)_currentSettings.appliedKinState);
            UpdateAppliedKinIndex();
            menutxtboxSettingsStimRate.Text = _currentSettings.stim.onsetRateSens.ToString();
            menutxtboxSettingsHardwareRate.Text = _currentSettings.stim.onsetRateHardware.ToString();
        }

        /// <summary>
        /// Passes the index, not the name. This lines up with the main form's list because
        /// UpdateProfile refills the combo from that list in order.
        /// </summary>
        private void menucmboxInputProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (manualUpdateText)
                PassInputProfileSelection?.Invoke(menucmboxInputProfile.SelectedIndex);
        }

        private void menuInputProfileSave_Click(object sender, EventArgs e)
        {
            // Save and delete share PassSaveInput: true here, false in the delete handler below.
            PassSaveInput?.Invoke(true);
        }

        private void menuInputProfileDelete_Click(object sender, EventArgs e)
        {
            PassSaveInput?.Invoke(false);
        }

        #endregion

        #region Input sources

        private void UpdateSourceMenus()
        {
            Input.DataPlane plane = _currentInputProfile.dataPlane;
            // An SDK item is checked only when the plane has an SDK source and that item's type is
            // the stored one, so at most one of the three shows a check.
            menuInputSourcePrepar3D.Checked = plane.incl.sdk && plane.sdkType == Input.SDKType.Prepar3D;
            menuInputSourceMSFS.Checked = plane.incl.sdk && plane.sdkType == Input.SDKType.MSFS;
            menuInputSourceCustomSDK.Checked = plane.incl.sdk && plane.sdkType == Input.SDKType.Custom;
            // The other sources are independent flags, and any number of them can be checked
            // together.
            menuInputSourceCOM.Checked = plane.incl.com;
            menuInputSourceUDP.Checked = plane.incl.udp;
            menuInputSourceTxtfile.Checked = plane.incl.txtfile;
            menuInputSourceGC1.Checked = plane.incl.gc1;
            menuInputSourceGC2.Checked = plane.incl.gc2;
            menuInputSourceNoise.Checked = plane.incl.noise;

            Input.SourceIncludes headIncl = _currentInputProfile.dataHMD.incl;
            // The head has one SDK flag and no SDK type, and the OpenXR item shows that flag.
            menuInputHeadOrientSourceOpenXR.Checked = headIncl.sdk;
            menuInputHeadOrientSourceCom.Checked = headIncl.com;
            menuInputHeadOrientSourceUDP.Checked = headIncl.udp;
            menuInputHeadOrientSourceTxtfile.Checked = headIncl.txtfile;
            menuInputHeadOrientSourceGC1.Checked = headIncl.gc1;
            menuInputHeadOrientSourceGC2.Checked = headIncl.gc2;
        }

        /// <summary>
        /// Only one SDK can feed the plane, so checking one SDK item switches the profile to that
        /// SDK; unchecking it leaves the plane without an SDK source.
        /// </summary>
        private void SelectSDKSource(ToolStripMenuItem item, Input.SDKType sdk)
        {
            // item.Checked is read after the click has changed it, so it is the new state to
            // store.
            _currentInputProfile.dataPlane.incl.sdk = item.Checked;
            if (item.Checked)
            {
                // On uncheck, sdkType keeps its old value; only incl.sdk goes false, so
                // UpdateSourceMenus shows no SDK checked.
                _currentInputProfile.dataPlane.sdkType = sdk;
            }
            // Redrawing clears the checks on the other two SDK items, which nothing else in this
            // method clears.
            UpdateSourceMenus();
            UpdateInputProfile();
            if (item.Checked)
            {
                // PassSDKType goes out only when an SDK is chosen, and after the profile has
                // already been passed.
                PassSDKType?.Invoke(sdk);
            }
            OpenMenuSpot(item);
        }

        private void menuInputSourcePrepar3D_Click(object sender, EventArgs e) { SelectSDKSource(menuInputSourcePrepar3D, Input.SDKType.Prepar3D); }
        private void menuInputSourceMSFS_Click(object sender, EventArgs e) { SelectSDKSource(menuInputSourceMSFS, Input.SDKType.MSFS); }
        private void menuInputSourceCustomSDK_Click(object sender, EventArgs e) { SelectSDKSource(menuInputSourceCustomSDK, Input.SDKType.Custom); }

        /// <summary>
        /// Unlike the SDK items, each of these sources is its own flag. The click stores the item's
        /// new check and passes the profile, with no other menu to redraw.
        /// </summary>
        private void menuInputSourceCOM_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.incl.com = menuInputSourceCOM.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputSourceCOM); }
        private void menuInputSourceUDP_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.incl.udp = menuInputSourceUDP.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputSourceUDP); }
        private void menuInputSourceTxtfile_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.incl.txtfile = menuInputSourceTxtfile.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputSourceTxtfile); }
        private void menuInputSourceGC1_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.incl.gc1 = menuInputSourceGC1.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputSourceGC1); }
        private void menuInputSourceGC2_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.incl.gc2 = menuInputSourceGC2.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputSourceGC2); }
        private void menuInputSourceNoise_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.incl.noise = menuInputSourceNoise.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputSourceNoise); }

        /// <summary>
        /// Auto connect belongs to the main form, not to the profile, so it only goes out through
        /// PassAutoConnectHeadset.
        /// </summary>
        private void menuInputHeadOrientSourceAutoconnect_Click(object sender, EventArgs e) { PassAutoConnectHeadset?.Invoke(menuInputHeadOrientSourceAutoconnect.Checked); OpenMenuSpot(menuInputHeadOrientSourceAutoconnect); }
        private void menuInputHeadOrientSourceOpenXR_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.incl.sdk = menuInputHeadOrientSourceOpenXR.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputHeadOrientSourceOpenXR); }
        private void menuInputHeadOrientSourceCom_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.incl.com = menuInputHeadOrientSourceCom.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputHeadOrientSourceCom); }
        private void menuInputHeadOrientSourceUDP_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.incl.udp = menuInputHeadOrientSourceUDP.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputHeadOrientSourceUDP); }
        private void menuInputHeadOrientSourceTxtfile_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.incl.txtfile = menuInputHeadOrientSourceTxtfile.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputHeadOrientSourceTxtfile); }
        private void menuInputHeadOrientSourceGC1_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.incl.gc1 = menuInputHeadOrientSourceGC1.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputHeadOrientSourceGC1); }
        private void menuInputHeadOrientSourceGC2_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.incl.gc2 = menuInputHeadOrientSourceGC2.Checked; UpdateInputProfile(); OpenMenuSpot(menuInputHeadOrientSourceGC2); }

        #endregion

        #region Data type

        /// <summary>
        /// Byte/string and little/big endian each store one value, so the two items of a pair
        /// always show opposite checks.
        /// </summary>
        private void UpdateDataTypeMenus()
        {
            // The string item is set from the byte item's fresh check, so the byte line must run
            // first; the head pair below works the same way.
            menuInputTypeByte.Checked = _currentInputProfile.dataPlane.dataFormat == Input.DataFormat.Binary;
            menuInputTypeString.Checked = !menuInputTypeByte.Checked;
            menuInputDataPlaneLittleEndian.Checked = _currentInputProfile.dataPlane.littleEndian;
            menuInputDataPlaneBigEndian.Checked = !_currentInputProfile.dataPlane.littleEndian;
            menuInputHeadOrientTypeByte.Checked = _currentInputProfile.dataHMD.dataFormat == Input.DataFormat.Binary;
            menuInputHeadOrientTypeString.Checked = !menuInputHeadOrientTypeByte.Checked;
            menuInputHeadLittleEndian.Checked = _currentInputProfile.dataHMD.littleEndian;
            menuInputHeadBigEndian.Checked = !_currentInputProfile.dataHMD.littleEndian;
        }

        private void menuInputTypeByte_Click(object sender, EventArgs e)
        {
            // Byte checked means Binary, byte unchecked means String. Example: clicking a checked
            // byte item unchecks it and stores String, and UpdateDataTypeMenus then checks the
            // string item.
            _currentInputProfile.dataPlane.dataFormat = menuInputTypeByte.Checked ? Input.DataFormat.Binary : Input.DataFormat.String;
            UpdateInputProfile();
            UpdateDataTypeMenus();
            // The axis order and timecode menus are redrawn after every plane format change; the
            // head handlers redraw the head order menu instead.
            UpdateAxisOrderMenu();
            UpdateTimecodesMenu();
            OpenMenuSpot(menuInputTypeByte);
        }
        private void menuInputTypeString_Click(object sender, EventArgs e)
        {
            // Mirrors the byte handler: string checked stores String, unchecked stores Binary.
            _currentInputProfile.dataPlane.dataFormat = menuInputTypeString.Checked ? Input.DataFormat.String : Input.DataFormat.Binary;
            UpdateInputProfile();
            UpdateDataTypeMenus();
            UpdateAxisOrderMenu();
            UpdateTimecodesMenu();
            OpenMenuSpot(menuInputTypeString);
        }
        private void menuInputDataPlaneLittleEndian_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.littleEndian = menuInputDataPlaneLittleEndian.Checked; UpdateInputProfile(); UpdateDataTypeMenus(); OpenMenuSpot(menuInputDataPlaneLittleEndian); }
        /// <summary>
        /// The big-endian item stores the inverse of its check, so checked means littleEndian
        /// false.
        /// </summary>
        private void menuInputDataPlaneBigEndian_Click(object sender, EventArgs e) { _currentInputProfile.dataPlane.littleEndian = !menuInputDataPlaneBigEndian.Checked; UpdateInputProfile(); UpdateDataTypeMenus(); OpenMenuSpot(menuInputDataPlaneBigEndian); }

        private void menuInputHeadOrientTypeByte_Click(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.dataFormat = menuInputHeadOrientTypeByte.Checked ? Input.DataFormat.Binary : Input.DataFormat.String;
            UpdateInputProfile();
            UpdateDataTypeMenus();
            UpdateHeadOrientOrderMenu();
            OpenMenuSpot(menuInputHeadOrientTypeByte);
        }
        private void menuInputHeadOrientTypeString_Click(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.dataFormat = menuInputHeadOrientTypeString.Checked ? Input.DataFormat.String : Input.DataFormat.Binary;
            UpdateInputProfile();
            UpdateDataTypeMenus();
            UpdateHeadOrientOrderMenu();
            OpenMenuSpot(menuInputHeadOrientTypeString);
        }
        private void menuInputHeadLittleEndian_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.littleEndian = menuInputHeadLittleEndian.Checked; UpdateInputProfile(); UpdateDataTypeMenus(); OpenMenuSpot(menuInputHeadLittleEndian); }
        private void menuInputHeadBigEndian_Click(object sender, EventArgs e) { _currentInputProfile.dataHMD.littleEndian = !menuInputHeadBigEndian.Checked; UpdateInputProfile(); UpdateDataTypeMenus(); OpenMenuSpot(menuInputHeadBigEndian); }

        /// <summary>
        /// Like the timecode and frame delimiters, every delimiter item goes through CheckChanged,
        /// which finds the value from the item's place in its drop-down.
        /// </summary>
        private void menuLnDelimSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimNewline_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimPeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimSemiColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimPipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuLnDelimPercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuValDelimSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimNewline_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimPeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimSemicolon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimPipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimPercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuValDelimMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        /// <summary>
        /// The head orientation has its own line and value delimiter drop-downs, routed through the
        /// same CheckChanged call as the plane ones.
        /// </summary>
        private void menuInputHeadOrientTypeLnDelimSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimNewLine_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimPeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimSemiColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimPipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeLnDelimPercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        private void menuInputHeadOrientTypeValDelimSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimNewLine_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimPeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimSemicolon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimPipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
        private void menuInputHeadOrientTypeValDelimPercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

        #endregion

        #region Start/stop signals

        /// <summary>
        /// Signal type is the item order in the menu: 0 none, 1 boolean, 2 value, 3 message; the
        /// source is 0 com port, 1 udp. The messages show only for a message signal, the start byte
        /// and its data type only for a boolean or value signal.
        /// </summary>
        private void UpdateStartStopMenus()
        {
            // The same helper serves both signals. Each array must list its items in the numbering
            // the helper tests (types 0 to 3, sources 0 to 1), or the wrong item is checked.
            UpdateStartStopMenu(_currentInputProfile.signalInputs,
                [menuInputStartInputNone, menuInputStartInputBool, menuInputStartInputValue, menuInputStartInputMessage],
                [menuInputStartInputSourceCom, menuInputStartInputSourceUDP],
                [tlstrpStartInputSource, menuInputStartInputSourceHeader],
                [tlstrpInputSignalMsg, menuInputStartInputStartMessageHeader, menutxtboxInputStartInputStartMessage, menuInputStartInputStopMessageHeader, menutxtboxInputStartInputStopMessage],
                [tlstrpInputSignalByte, menuInputStartInputStartByteHeader, menutxtboxInputStartInputStartByte, menuInputStartInputType, menucmboxInputStartInputType],
                menutxtboxInputStartInputStartMessage, menutxtboxInputStartInputStopMessage, menutxtboxInputStartInputStartByte, menucmboxInputStartInputType);
            UpdateStartStopMenu(_currentInputProfile.signalStim,
                [menuInputStartStimNone, menuInputStartStimBool, menuInputStartStimValue, menuInputStartStimMessage],
                [menuInputStartStimSourceCom, menuInputStartStimSourceUDP],
                [tlstrpStartStimSource, menuInputStartStimSourceHeader],
                [tlstrpStimSignalMsg, menuInputStartStimStartMessageHeader, menutxtboxInputStartStimStartMessage, menuInputStartStimStopMessageHeader, menutxtboxInputStartStimStopMessage],
                [tlstrpStimSignalByte, menuInputStartStimStartByteHeader, menutxtboxInputStartStimStartByte, menuInputStartStimType, menucmboxInputStartStimType],
                menutxtboxInputStartStimStartMessage, menutxtboxInputStartStimStopMessage, menutxtboxInputStartStimStartByte, menucmboxInputStartStimType);
        }

        /// <summary>
        /// Writes one signal's state into its menus: checks first, then visibility by type, then
        /// the text and combo values.
        /// </summary>
        private void UpdateStartStopMenu(Input.StartStopSignal signal, ToolStripMenuItem[] types, ToolStripMenuItem[] sources, ToolStripItem[] sourceItems,
            ToolStripItem[] messageItems, ToolStripItem[] byteItems, ToolStripTextBox startMessage, ToolStripTextBox stopMessage, ToolStripTextBox startByte, ToolStripComboBox dataType)
        {
            for (int i = 0; i < types.Length; i++)
            {
                // Exactly one type item is checked when type is 0 to 3; a value outside that range
                // checks none.
                types[i].Checked = signal.type == i;
            }
            for (int i = 0; i < sources.Length; i++)
            {
                sources[i].Checked = signal.source == i;
                // Example: type 0 checks None and hides every source item; type 3 shows the source
                // items and the message items and hides the byte items.
                sources[i].Visible = signal.type != 0;
            }
            foreach (ToolStripItem item in sourceItems)
            {
                item.Visible = signal.type != 0;
            }
            foreach (ToolStripItem item in messageItems)
            {
                item.Visible = signal.type == 3;
            }
            foreach (ToolStripItem item in byteItems)
            {
                item.Visible = signal.type == 1 || signal.type == 2;
            }
            // The texts are written whatever the type, so hidden boxes still hold the profile's
            // values when they are shown later. Each write can raise TextChanged, whose handlers
            // above go to menuTextboxChange.
            startMessage.Text = signal.startMessage;
            stopMessage.Text = signal.stopMessage;
            startByte.Text = signal.bytePos.start.ToString();
            // The enum's integer value is the combo index, so the DataType order must match the
            // combo's items. Setting the index can raise SelectedIndexChanged, whose handler
            // stores the same type back.
            dataType.SelectedIndex = (int)signal.bytePos.type;
        }

        /// <summary>
        /// The main form re-reads its start/stop values after every change. A change to the
        /// stimulation signal also pauses a running stimulation, so it never keeps running on the
        /// signal it was started with.
        /// </summary>
        private void UpdateStartStopSignal(Input.StartStopSignal signal, int? type, int? source, ToolStripItem item)
        {
            // A null argument leaves that field as it is; each click sets only the type or only
            // the source.
            if (type.HasValue)
            {
                signal.type = type.Value;
            }
            if (source.HasValue)
            {
                signal.source = source.Value;
            }
            // The profile goes out before the menus are redrawn, and the pause comes before the
            // main form re-reads the start/stop values.
            UpdateInputProfile();
            UpdateStartStopMenus();
            // The check compares signal with the profile's own signalStim, so edits to
            // signalInputs never pause stimulation.
            if (signal == _currentInputProfile.signalStim)
            {
                PassPauseStim?.Invoke();
            }
            PassUpdateStartStopVals?.Invoke();
            OpenMenuSpot(item);
        }

        /// <summary>
        /// Each item passes the type or source number that matches its place in the arrays given to
        /// UpdateStartStopMenu.
        /// </summary>
        private void menuInputStartInputNone_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalInputs, 0, null, menuInputStartInputNone); }
        private void menuInputStartInputBool_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalInputs, 1, null, menuInputStartInputBool); }
        private void menuInputStartInputValue_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalInputs, 2, null, menuInputStartInputValue); }
        private void menuInputStartInputMessage_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalInputs, 3, null, menuInputStartInputMessage); }
        private void menuInputStartInputSourceCom_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalInputs, null, 0, menuInputStartInputSourceCom); }
        private void menuInputStartInputSourceUDP_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalInputs, null, 1, menuInputStartInputSourceUDP); }

        private void menuInputStartStimNone_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalStim, 0, null, menuInputStartStimNone); }
        private void menuInputStartStimBool_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalStim, 1, null, menuInputStartStimBool); }
        private void menuInputStartStimValue_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalStim, 2, null, menuInputStartStimValue); }
        private void menuInputStartStimMessage_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalStim, 3, null, menuInputStartStimMessage); }
        private void menuInputStartStimSourceCOM_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalStim, null, 0, menuInputStartStimSourceCom); }
        private void menuInputStartStimSourceUDP_Click(object sender, EventArgs e) { UpdateStartStopSignal(_currentInputProfile.signalStim, null, 1, menuInputStartStimSourceUDP); }

        private void menucmboxInputStartInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast straight to DataType, the inverse of the cast in
            // UpdateStartStopMenu.
            _currentInputProfile.signalInputs.bytePos.type = (Input.DataType)menucmboxInputStartInputType.SelectedIndex;
            UpdateInputProfile();
            // This call has no updatedManually check, so it also runs when UpdateStartStopMenu
            // sets the index from code.
            PassUpdateStartStopVals?.Invoke();
        }
        private void menucmboxInputStartStimType_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.signalStim.bytePos.type = (Input.DataType)menucmboxInputStartStimType.SelectedIndex;
            UpdateInputProfile();
            PassUpdateStartStopVals?.Invoke();
        }

        /// <summary>
        /// Each start/stop text box goes through menuTextboxChange, which finds its field by
        /// comparing the sender.
        /// </summary>
        private void menutxtboxInputStartInputStartMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
        private void menutxtboxInputStartInputStopMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
        private void menutxtboxInputStartInputStartByte_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
        private void menutxtboxInputStartStimStartMessageTextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
        private void menutxtboxInputStartStimStopMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
        private void menutxtboxInputStartStimStartByte_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

        /// <summary>
        /// Key handling for these boxes is left to the shared MenuTextBoxKeyDown.
        /// </summary>
        private void menutxtboxInputStartInputStartMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxInputStartInputStopMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxInputStartInputStartByte_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxInputStartStimStartMessageKeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxInputStartStimStopMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
        private void menutxtboxInputStartStimStartByte_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }

        #endregion

        #region Text boxes

        /// <summary>
        /// Shared by the byte-position, response, start/stop and message boxes: the sender tells
        /// which profile field the text belongs to. Byte positions are whole numbers.
        /// </summary>
        private void menuTextboxChange(object sender)
        {
            // Senders that are not ToolStripTextBox are ignored.
            if (sender is not ToolStripTextBox box)
            {
                return;
            }
            Input.DataPlane plane = _currentInputProfile.dataPlane;
            Input.DataHeadset head = _currentInputProfile.dataHMD;
            // The serial start/stop messages belong to the port the COM menu currently shows.
            ComPortSettings com = _guiForm.IsHardwareMode ? _currentHardwareMode.com : _currentInputProfile.com;
            // Set only for the start/stop signal boxes, so PassUpdateStartStopVals does not fire
            // for any other box.
            bool startStop = false;

            // Byte-position boxes are read as whole numbers through CheckMenuTextBoxforNumInt;
            // message and response boxes are stored as raw text.
            if (box == menutxtboxInputTimecodesStartByte) plane.timecodePos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputFramesStartByte) plane.framePos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputResponseMessage) plane.responseMsg = box.Text;
            else if (box == menutxtboxInputResponseSOM) plane.responseSOM = box.Text;
            else if (box == menutxtboxInputResponseEOM) plane.responseEOM = box.Text;
            else if (box == menutxtboxInputAxisOrientYawStartByte) plane.yawPos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputAxisOrientPitchStartByte) plane.pitchPos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputAxisOrientRollStartByte) plane.rollPos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputHeadOrientOrderYawStartByte) head.yawPos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputHeadOrientOrderPitchStartByte) head.pitchPos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxInputHeadOrientOrderRollStartByte) head.rollPos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
            else if (box == menutxtboxUdpStartMessage) _currentInputProfile.udp.startMessage = box.Text;
            else if (box == menutxtboxUdpStopMessage) _currentInputProfile.udp.stopMessage = box.Text;
            else if (box == menutxtboxSerialStartMessage) com.startMessage = box.Text;
            else if (box == menutxtboxSerialStopMessage) com.stopMessage = box.Text;
            else
            {
                // Assumed true for this branch, and reset by the last else when the box is none of
                // the start/stop boxes.
                startStop = true;
                if (box == menutxtboxInputStartInputStartMessage) _currentInputProfile.signalInputs.startMessage = box.Text;
                else if (box == menutxtboxInputStartInputStopMessage) _currentInputProfile.signalInputs.stopMessage = box.Text;
                else if (box == menutxtboxInputStartInputStartByte) _currentInputProfile.signalInputs.bytePos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
                else if (box == menutxtboxInputStartStimStartMessage) _currentInputProfile.signalStim.startMessage = box.Text;
                else if (box == menutxtboxInputStartStimStopMessage) _currentInputProfile.signalStim.stopMessage = box.Text;
                else if (box == menutxtboxInputStartStimStartByte) _currentInputProfile.signalStim.bytePos.start = _publicFunctions.CheckMenuTextBoxforNumInt(box);
                else startStop = false;
            }

            // Runs for every text box, including one that matched no field; UpdateInputProfile
            // itself skips the event during code refreshes.
            UpdateInputProfile();
            // The main form re-reads start/stop values only for user edits to a start/stop box.
            if (startStop && updatedManually)
            {
                PassUpdateStartStopVals?.Invoke();
            }
            OpenMenuSpot(box);
        }

        /// <summary>
        /// Min/max value boxes. A text written from code arrives with manualUpdateText cleared and
        /// only sets the flag back. The combined min or max box passes its text to the three axis
        /// boxes, whose own changes store the values. Values are stored in degrees when the unit is
        /// radians (see ConvertForDisplay), and a min above its max is refused by
        /// TryGetMenuRangeValue.
        /// </summary>
        private void MenuTextboxValChange(object sender)
        {
            // With updatedManually false, every change is skipped. With only manualUpdateText
            // cleared, the first change after it is skipped and sets the flag back, so the next
            // user edit goes through.
            if (!manualUpdateText || !updatedManually)
            {
                manualUpdateText = true;
                return;
            }
            // The cast expects only ToolStripTextBox items to be wired to this handler.
            ToolStripTextBox box = (ToolStripTextBox)sender;
            if (box == menutxtboxValMin || box == menutxtboxValMax)
            {
                // The max box fills the three max boxes and the min box fills the three min boxes.
                // Each assignment raises that axis box's own change, which does the storing.
                bool max = box == menutxtboxValMax;
                (max ? menutxtboxValMaxYaw : menutxtboxValMinYaw).Text = box.Text;
                (max ? menutxtboxValMaxPitch : menutxtboxValMinPitch).Text = box.Text;
                (max ? menutxtboxValMaxRoll : menutxtboxValMinRoll).Text = box.Text;
                // Nothing is stored for the combined box itself.
                OpenMenuSpot(box);
                return;
            }

            // Index 0, 1 and 2 are yaw, pitch and roll in both arrays, so one index selects the
            // matching min and max box.
            ToolStripTextBox[] mins = [menutxtboxValMinYaw, menutxtboxValMinPitch, menutxtboxValMinRoll];
            ToolStripTextBox[] maxs = [menutxtboxValMaxYaw, menutxtboxValMaxPitch, menutxtboxValMaxRoll];
            bool maximum = maxs.Contains(box);
            // Example: menutxtboxValMaxPitch is at index 1 of maxs, so the pitch pair is checked
            // and values.pitch is set.
            int axis = Array.IndexOf(maximum ? maxs : mins, box);
            MenuItemHolder holder = new MenuItemHolder { menuItem = mins[axis] };
            // Nothing is stored or passed on when TryGetMenuRangeValue returns false.
            if (TryGetMenuRangeValue(mins[axis], maxs[axis], maximum, out float value, ref holder))
            {
                // A ref to the chosen field, so the per-axis assignments below write into the
                // profile's own valuesMax or valuesMin.
                ref var values = ref (maximum ? ref _currentInputProfile.dataPlane.valuesMax : ref _currentInputProfile.dataPlane.valuesMin);
                value = ConvertForDisplay(value);
                if (axis == 0) values.yaw = value;
                else if (axis == 1) values.pitch = value;
                else values.roll = value;
                UpdateInputProfile();
            }
            OpenMenuSpot(box);
        }

        #endregion

        #region Serial

        /// <summary>
        /// Shows the COM menu for the input port or the hardware port: the main form reads the mode
        /// from _guiForm, and the checks follow that port's settings. Read-only/read-write belongs
        /// to the input port, auto connect to the hardware port.
        /// </summary>
        public void UpdateComMenu(PeldeTorProgram.GUIMode mode)
        {
            // Stored first: menuTextboxChange, which handles the serial message boxes, picks the
            // port from _guiForm.IsHardwareMode, so the mode must be set before the Text writes
            // below.
            _guiForm.Mode = mode;
            bool hardware = mode == PeldeTorProgram.GUIMode.Hardware;
            ComPortSettings com = hardware ? _currentHardwareMode.com : _currentInputProfile.com;
            // The message texts below are written from code, so their change handlers must not
            // pass the profile on.
            bool wasUpdatedManually = updatedManually;
            // Saved and restored rather than forced back to true. A call from inside UpdateProfile
            // therefore stays quiet until UpdateProfile itself sets the flag.
            updatedManually = false;

            menuSerialSwitchToOutput.Checked = hardware;
            // Port settings are kept as item indexes, so each value is the place of the checked
            // item in its drop-down.
            CheckMenuItemByIndex(menuSerialBaudRate, com.baudRateIndex);
            CheckMenuItemByIndex(menuSerialDataBits, com.dataBitsIndex);
            CheckMenuItemByIndex(menuSerialStopBits, com.stopBitsIndex);
            CheckMenuItemByIndex(menuSerialParityBits, com.parityBitsIndex);
            menuFlowSoftware.Checked = com.xOnXoff;
            menuFlowDTR.Checked = com.dtrEnable;
            menuFlowRTS.Checked = com.rtsEnable;
            // The flow items are separate flags that can be on together, and None is checked only
            // when all three are off; the line-ending pair below works the same way.
            menuFlowNone.Checked = !com.xOnXoff && !com.dtrEnable && !com.rtsEnable;
            menuLineEndingsNew.Checked = com.newLineEnding;
            menuLineEndingsCarriage.Checked = com.carriageReturn;
            menuLineEndingsNone.Checked = !com.newLineEnding && !com.carriageReturn;
            menutxtboxSerialStartMessage.Text = com.startMessage;
            menutxtboxSerialStopMessage.Text = com.stopMessage;

            // In hardware mode the read-only/read-write items are hidden, not unchecked, so their
            // state survives a switch back.
            tlrtlpRead.Visible = !hardware;
            menuSerialRO.Visible = !hardware;
            menuSerialRW.Visible = !hardware;
            menuSerialAutoConnect.Visible = hardware;
            updatedManually = wasUpdatedManually;
        }

        #endregion

        #region Data log

        /// <summary>
        /// Data log items have no CheckOnClick, so the click flips the check here. A group item
        /// (angular values, head orientation, currents, electrodes) sets all its items; the profile
        /// is then read back from the checks and handed to the main form.
        /// </summary>
        private void ClickBool(object sender)
        {
            if (sender is not ToolStripMenuItem item)
            {
                return;
            }
            // The flip happens before anything is read, so from here on the check is the new
            // state.
            item.Checked = !item.Checked;
            // An item with sub-items is a group item; OfType skips separators and other non-menu
            // entries among them.
            if (item.DropDownItems.Count > 0)
            {
                ThreeAxisCheck(true, item, item.DropDownItems.OfType<ToolStripMenuItem>().ToArray());
            }

            // Every field is re-read from its item, not only the clicked one, so the profile
            // always matches all the checks.
            _currentDataLog.logData = menuDataLogLog.Checked;
            _currentDataLog.askForName = menuDataLogAskForName.Checked;
            _currentDataLog.includeTime = menuDataLogIncludeTime.Checked;
            _currentDataLog.includeInputProfile = menuDataLogIncludeInputProfile.Checked;
            _currentDataLog.includeHardwareSettings = menuDataLogIncludeHardwareSettings.Checked;
            _currentDataLog.includeHardwareProfile = menuDataLogIncludeHardwareProfile.Checked;
            _currentDataLog.includeUserProfile = menuDataLogIncludeUserProfile.Checked;
            _currentDataLog.includeInputSource = menuDataLogIncludeInputSource.Checked;
            _currentDataLog.includeRawData = menuDataLogIncludeRawData.Checked;
            // Each ThreeAxisBool takes its yaw, pitch and roll items in that order.
            _currentDataLog.includeAngularVelPer = new ThreeAxisBool(menuDataLogIncludeAngAccelPerYaw.Checked, menuDataLogIncludeAngAccelPerPitch.Checked, menuDataLogIncludeAngAccelPerRoll.Checked);
            _currentDataLog.includeHeadOrientDeg = new ThreeAxisBool(menuDataLogIncludeHeadPosDegYaw.Checked, menuDataLogIncludeHeadPosDegPitch.Checked, menuDataLogIncludeHeadPosDegRoll.Checked);
            _currentDataLog.includePerceivedVelPer = new ThreeAxisBool(menuDataLogIncludePerceivedAngAccelPerYaw.Checked, menuDataLogIncludePerceivedAngAccelPerPitch.Checked, menuDataLogIncludePerceivedAngAccelPerRoll.Checked);
            _currentDataLog.includeCurrent = new ThreeAxisBool(menuDataLogIncludeStimCurrentsYaw.Checked, menuDataLogIncludeStimCurrentsPitch.Checked, menuDataLogIncludeStimCurrentsRoll.Checked);
            _currentDataLog.includeElectrodeOne = menuDataLogIncludeElectrodesE1.Checked;
            _currentDataLog.includeElectrodeTwo = menuDataLogIncludeElectrodesE2.Checked;
            _currentDataLog.includeElectrodeThree = menuDataLogIncludeElectrodesE3.Checked;
            _currentDataLog.includeElectrodeFour = menuDataLogIncludeElectrodesE4.Checked;
            _currentDataLog.includeStimCommands = menuDataLogIncludeStimCommands.Checked;
            // Runs after every field is written, so UpdateDataLogSelections works from the updated
            // profile.
            UpdateDataLogSelections();

            // Only the log switch and ask-for-name have their own events; every item, these two
            // included, ends with UpdateDataLog.
            if (item == menuDataLogLog)
            {
                PassDataLog?.Invoke(item.Checked);
            }
            else if (item == menuDataLogAskForName)
            {
                PassDataLogAskForName?.Invoke(item.Checked);
            }
            UpdateDataLog();
            OpenMenuSpot(item);
        }

        /// <summary>
        /// parentClicked true: the group item's check is copied to its items. False: the group
        /// item is checked when any of its items is.
        /// </summary>
        private void ThreeAxisCheck(bool parentClicked, ToolStripMenuItem parent, params ToolStripMenuItem[] items)
        {
            if (parentClicked)
            {
                // Example: unchecking the head-orientation group item unchecks its yaw, pitch and
                // roll items.
                foreach (ToolStripMenuItem item in items)
                {
                    item.Checked = parent.Checked;
                }
            }
            else
            {
                // Any is false for an empty list, so a group with no items ends unchecked.
                parent.Checked = items.Any(item => item.Checked);
            }
        }

        #endregion

        #region Game controller

        /// <summary>
        /// Pairs each mapping menu with the controller value it edits; the same pairs as
        /// UpdateSubmenuValues, without the group items that only summarize others.
        /// </summary>
        public void InitializeInclMappings(GameController gc)
        {
            // Kept in _gc for use after this call; the map below is rebuilt on every call and
            // replaces the previous one.
            _gc = gc;
            // Keys must be distinct: a repeated menu item in this initializer throws
            // ArgumentException when the dictionary is built.
            _gcInclMap = new Dictionary<ToolStripMenuItem, GameController.GcVal>
            {
                { menuGCYaw, gc.yawAxis },
                { menuGCPitch, gc.pitchAxis },
                { menuGCRoll, gc.rollAxis },
                { menuGCDisregards, gc.disregard },
                { menuGCEnableDisable, gc.enable },
                { menuGCStartStop, gc.start },
                { menuGCCalibrationStart, gc.calibrationStart },
                { menuGCCalibrationSelect, gc.calibrationSelect },
                { menuGCCalibrationReturn, gc.calibrationBack },
                { menuGCYawPos, gc.adjustStimYawPos },
                { menuGCYawNeg, gc.adjustStimYawNeg },
                { menuGCPitchPos, gc.adjustStimPitchPos },
                { menuGCPitchNeg, gc.adjustStimPitchNeg },
                { menuGCRollPos, gc.adjustStimRollPos },
                { menuGCRollNeg, gc.adjustStimRollNeg },
                { menuGCSyncStim, gc.syncStim },
                { menuGCYawSensPos, gc.adjustSensYawPos },
                { menuGCYawSensNeg, gc.adjustSensYawNeg },
                { menuGCPitchSensPos, gc.adjustSensPitchPos },
                { menuGCPitchSensNeg, gc.adjustSensPitchNeg },
                { menuGCRollSensPos, gc.adjustSensRollPos },
                { menuGCRollSensNeg, gc.adjustSensRollNeg },
                { menuGCSyncSens, gc.syncSens },
                { menuGCYawSmoothPos, gc.adjustSmoothYawPos },
                { menuGCYawSmoothNeg, gc.adjustSmoothYawNeg },
                { menuGCPitchSmoothPos, gc.adjustSmoothPitchPos },
                { menuGCPitchSmoothNeg, gc.adjustSmoothPitchNeg },
                { menuGCRollSmoothPos, gc.adjustSmoothRollPos },
                { menuGCRollSmoothNeg, gc.adjustSmoothRollNeg },
                { menuGCSyncSmooth, gc.syncSmooth },
                { menuGCResetDefaults, gc.resetUser },
                { menuGCOverride, gc.overrideInput },
                { menuGCAdd, gc.addInput },
                { menuGCResetHMD, gc.resetHMD },
                { menuGCSetInitialVelocities, gc.setInitVel },
                { menuGCDisorient, gc.disorient },
                { menuGCTxtfile, gc.dataLog },
                { menuGCSDK, gc.sdkEnable },
                { menuGCVR, gc.vrEnable },
                { menuGCCom, gc.comOpen },
                { menuGCUDP, gc.udpOpen },
                { menuGCStartTextfile, gc.txtStart },
                { menuGCRestartTxtfile, gc.resetTxt }
            };
        }

        #endregion

        #region Settings export/import

        /// <summary>
        /// Writes every stored setting under the program's registry key to a JSON file.
        /// </summary>
        private void menuSettingsExport_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to .json files, and FileName only proposes a default
            // name that the user can change.
            using (var dialog = new SaveFileDialog { Filter = "JSON files (*.json)|*.json", FileName = "valtaLinSettings.json" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Runs only on OK, and WriteAllText replaces any file already at the chosen
                    // path.
                    File.WriteAllText(dialog.FileName, new RegistryManager().ExportToJson());
                }
            }
        }

        /// <summary>
        /// Settings are read from the registry at start, so imported values apply after a restart.
        /// </summary>
        private void menuSettingsImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "JSON files (*.json)|*.json" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // ImportFromJson leaves the registry as it was for a file that is not a JSON object.
                    var registry = new RegistryManager();
                    // A snapshot taken before the import is how the code tells whether anything
                    // changed.
                    string before = registry.ExportToJson();
                    registry.ImportFromJson(File.ReadAllText(dialog.FileName));
                    // Compares the two exports as whole strings. Example: a file whose values all
                    // equal the current ones gives identical exports and the "Nothing imported"
                    // text, while one changed value gives the restart notice.
                    _publicFunctions.CustomMessageBox(false, "Import", registry.ExportToJson() == before ? "Nothing imported: the file holds no settings that differ from the current ones." : "Settings imported. They apply the next time the program starts.", false, new Button() { Text = "OK" });
                }
            }
        }

        #endregion
    }
}
