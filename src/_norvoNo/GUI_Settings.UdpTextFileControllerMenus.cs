/*
 * Backs the settings form's menus for the UDP socket, text files and game controllers. The form
 * talks to its owner in two directions. User actions raise the Pass* delegates, and the owner
 * writes state back through the public Update*, UdpOpen and TxtfileLoad methods. While those
 * methods write to a control, they detach that control's change handler so the write is not sent
 * straight back out. For game controllers, choosing a device clears its submenus and passes its
 * name outward. UpdateGameControllersMenus stores the device in _gc. UpdateAllMenus then draws
 * live axis and button rows whose check marks mirror the bits in each GcVal.incl value of
 * _gcInclMap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class GUI_Settings : Form
    {
        /// <summary>
        /// Runs on user edits. It detaches itself so no text change made while it works can
        /// re-enter. It parses only while manualUpdateText is true, which UpdateUdpOwnshipId clears
        /// around its own writes.
        /// </summary>
        private void menutxtboxUdpOwnshipId_TextChanged(object? sender, EventArgs e)
        {
            menutxtboxUdpOwnshipId.TextChanged -= menutxtboxUdpOwnshipId_TextChanged;
            if (manualUpdateText)
            {
                int num = _publicFunctions.CheckMenuTextBoxforNumInt(menutxtboxUdpOwnshipId);
                UpdateUdpOwnshipId(num, manualUpdateText);
            }
            menutxtboxUdpOwnshipId.TextChanged += menutxtboxUdpOwnshipId_TextChanged;
        }
        private void menutxtboxUdpOwnshipId_KeyDown(object? sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        /// <summary>
        /// With manualUpdate true the value came from the user, so it is only forwarded through
        /// PassUdpOwnshipId and the text is left as typed. With false the owner is pushing a value,
        /// so only the text is rewritten. Either way manualUpdateText ends true, so later typing is
        /// parsed again. The handler is reattached last so the Text assignment cannot bounce the
        /// value back out.
        /// </summary>
        public void UpdateUdpOwnshipId(int ownshipId, bool manualUpdate)
        {
            menutxtboxUdpOwnshipId.TextChanged -= menutxtboxUdpOwnshipId_TextChanged;
            if (manualUpdate)
            {
                PassUdpOwnshipId?.Invoke(ownshipId);
            }
            else
            {
                manualUpdateText = false;
                menutxtboxUdpOwnshipId.Text = ownshipId.ToString();
            }
            manualUpdateText = true;
            menutxtboxUdpOwnshipId.TextChanged += menutxtboxUdpOwnshipId_TextChanged;
            UpdateInputProfile();
            OpenMenuSpot(menutxtboxUdpOwnshipId);
        }

        /// <summary>
        /// Both items report the same "allow write" flag. The read-only item sends the inverse of
        /// its own check and the read/write item sends its check as is. UpdateUdpSendReceive then
        /// sets both items from the owner's answer.
        /// </summary>
        private void menuUdpRO_Click(object? sender, EventArgs e)
        {
            PassUdpRW?.Invoke(!menuUdpRO.Checked);
        }

        private void menuUdpRW_Click(object? sender, EventArgs e)
        {
            PassUdpRW?.Invoke(menuUdpRW.Checked);
        }

        public void UpdateUdpSendReceive(bool condition)
        {
            // The two items are always set to opposite states, so exactly one is checked after
            // every update.
            menuUdpRO.Checked = !condition;
            menuUdpRW.Checked = condition;
            lblUdpAllowWrite.Text = (condition) ? "ON" : "OFF";
            OpenMenuSpot(menuUdpRW);
            UpdateInputProfile();
        }
        private void menuUdpOpen_Click(object? sender, EventArgs e)
        {
            PassUdpOpen?.Invoke(true);
        }

        private void menuUdpClose_Click(object? sender, EventArgs e)
        {
            PassUdpOpen?.Invoke(false);
        }

        /// <summary>
        /// Only the action not yet taken stays enabled: an open socket leaves Close usable, and a
        /// closed one leaves Open usable. The status label follows the same state.
        /// </summary>
        public void UdpOpen(bool open)
        {
            if (open)
            {
                _publicFunctions.DisableToolStripItem(menuUdpOpen);
                _publicFunctions.EnableToolStripItem(menuUdpClose);
                lblUdpSocketStatus.Text = "OPEN";
                OpenMenuSpot(menuUdpOpen);
            }
            else
            {
                _publicFunctions.DisableToolStripItem(menuUdpClose);
                _publicFunctions.EnableToolStripItem(menuUdpOpen);
                lblUdpSocketStatus.Text = "CLOSED";
                OpenMenuSpot(menuUdpClose);
            }
        }
        private void menuUdpResetDataBits_Click(object? sender, EventArgs e)
        {
            PassUdpResetBits?.Invoke();
        }
        public void UpdateUdpDataBytesIn (int bits)
        {
            // The count is formatted through ApplyPrefixes before it is appended to the fixed
            // label text.
            lblUdpDataBytesIn.Text = "Data Bytes in: " + _publicFunctions.ApplyPrefixes(bits);
        }
        private void menucmboxTxtfile_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // The index is forwarded even when it is -1, meaning no selection. Only a real
            // selection sets the READY label and enables Browse.
            PassTxtfileIndex?.Invoke(menucmboxTxtfile.SelectedIndex);
            if (menucmboxTxtfile.SelectedIndex != -1)
            {
                lblTextfileStatus.Text = "READY";
                _publicFunctions.EnableToolStripItem(menuTxtfileBrowse);
            }
        }
        /// <summary>
        /// Rebuilds the file list in newest-first order. The SelectedIndex that PassTxtfileIndex
        /// later reports refers to this sorted order, not to the order of the list passed in. For
        /// example, files A (older) and B (newer) show as B at 0 and A at 1.
        /// </summary>
        public void UpdateTxtfileList(List<Txtfile> list)
        {
            // The handler is detached so that clearing the items and preselecting index 0 does not
            // report an index outward or mark the status READY.
            menucmboxTxtfile.SelectedIndexChanged -= menucmboxTxtfile_SelectedIndexChanged;
            menucmboxTxtfile.BeginUpdate();
            menucmboxTxtfile.Items.Clear();
            foreach (Txtfile item in list.OrderByDescending(f => f.lastAccessed))
            {
                menucmboxTxtfile.Items.Add(item.name);
            }
            menucmboxTxtfile.EndUpdate();
            if (list != null && list.Count > 0)
            {
                // A non-empty list always starts with its most recently accessed file selected.
                // Because the handler is detached, this selection raises no event.
                menucmboxTxtfile.SelectedIndex = 0;
            }
            menucmboxTxtfile.SelectedIndexChanged += menucmboxTxtfile_SelectedIndexChanged;
            OpenMenuSpot(menucmboxTxtfile);
            UpdateInputProfile();
        }
        public void NoTxtfileSelected()
        {
            _publicFunctions.DisableToolStripItem(menuTxtfileBrowse);
        }
        private void menuTxtfileBrowse_Click(object? sender, EventArgs e)
        {
            PassTxtfileBrowse?.Invoke();
            OpenMenuSpot(menuTxtfileBrowse);
        }
        private void menuTxtfileDelete_Click(object? sender, EventArgs e)
        {
            PassTxtfileDelete?.Invoke();
            OpenMenuSpot(menuTxtfileDelete);
        }
        private void menuTxtfileConvertSelect_Click(object? sender, EventArgs e)
        {
            PassTxtfileConvert?.Invoke();
        }
        /// <summary>
        /// Works the same way as the ownship id box. The text is parsed as a float and routed
        /// through UpdateTxtfileInterval with manualUpdate true.
        /// </summary>
        private void menutxtboxTxtfileInterval_TextChanged(object? sender, EventArgs e)
        {
            menutxtboxTxtfileInterval.TextChanged -= menutxtboxTxtfileInterval_TextChanged;
            if (manualUpdateText)
            {
                float num = _publicFunctions.CheckMenuTextBoxForNumFloat(menutxtboxTxtfileInterval);
                UpdateTxtfileInterval(num, manualUpdateText);
            }
            menutxtboxTxtfileInterval.TextChanged += menutxtboxTxtfileInterval_TextChanged;
        }
        /// <summary>
        /// manualUpdate defaults to false, so callers that pass only the interval overwrite the
        /// text box. The detach and reattach order matches UpdateUdpOwnshipId, for the same reason.
        /// </summary>
        public void UpdateTxtfileInterval(float interval, bool manualUpdate = false)
        {
            menutxtboxTxtfileInterval.TextChanged -= menutxtboxTxtfileInterval_TextChanged;
            if (manualUpdate)
            {
                PassTxtfileInterval?.Invoke(interval);
            }
            else
            {
                manualUpdateText = false;
                menutxtboxTxtfileInterval.Text = interval.ToString();
            }
            manualUpdateText = true;
            menutxtboxTxtfileInterval.TextChanged += menutxtboxTxtfileInterval_TextChanged;
            UpdateInputProfile();
            OpenMenuSpot(menutxtboxTxtfileInterval);
        }
        private void menutxtboxTxtfileInterval_KeyDown(object? sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        private void menuTxtfileLoad_Click(object? sender, EventArgs e)
        {
            PassTxtfileLoad?.Invoke(true);
        }
        private void menuTxtfileRelease_Click(object? sender, EventArgs e)
        {
            PassTxtfileLoad?.Invoke(false);
        }

        /// <summary>
        /// Load and Release are mutually exclusive: the one just used is disabled and the other
        /// enabled. The status value given to UpdateTxtfileStatus is 0 after loading and
        /// maxQueueSize after release.
        /// </summary>
        public void TxtfileLoad(bool load)
        {
            if (load)
            {
                _publicFunctions.DisableToolStripItem(menuTxtfileLoad);
                _publicFunctions.EnableToolStripItem(menuTxtfileRelease);
                UpdateTxtfileStatus(0);
                lblTextfileStatus.Text = "LOADED";
                OpenMenuSpot(menuTxtfileLoad);
            }
            else
            {
                _publicFunctions.DisableToolStripItem(menuTxtfileRelease);
                _publicFunctions.EnableToolStripItem(menuTxtfileLoad);
                UpdateTxtfileStatus(maxQueueSize);
                lblTextfileStatus.Text = "RELEASED";
                OpenMenuSpot(menuTxtfileRelease);
            }
        }
        public void UpdateTxtfileStatus(int percent)
        {

        }

        /// <summary>
        /// Only controllers marked available are considered, and a null list counts as empty. None
        /// hides every controller menu. Exactly one skips the combobox, shows the name in
        /// menuGCProfile, builds the menus for it and passes its name with registry false. Two or
        /// more fill the combobox and pick a selection. Example: available A, B, C with gc1 = B and
        /// no remembered controller gives items "A", "1. B", "C", and "1. B" is selected.
        /// </summary>
        public void UpdateGameControllersCombobox(GameController? gc1, GameController? gc2, List<GameController>? gcList)
        {
            var availableGCs = (gcList ?? new List<GameController>()).Where(gc => gc.available).ToList();
            if (availableGCs.Count == 0)
            {
                menuInputSourceGC1.Visible = false;
                menuInputSourceGC2.Visible = false;
                menuInputHeadOrientSourceGC1.Visible = false;
                menuInputHeadOrientSourceGC2.Visible = false;
                menucmbxGC.Visible = false;
                menuGCProfile.Visible = false;
                menuGC.Visible = false;
            }
            else
            {
                menuInputSourceGC1.Text = availableGCs[0].name;
                menuInputHeadOrientSourceGC1.Text = availableGCs[0].name;
                menuInputSourceGC1.Visible = true;
                menuInputHeadOrientSourceGC1.Visible = true;
                menuGC.Visible = true;

                if (availableGCs.Count == 1)
                {
                    menucmbxGC.Visible = false;
                    menuGCProfile.Visible = true;
                    menuGCProfile.Text = availableGCs[0].name;
                    UpdateGameControllersMenus(availableGCs[0]);
                    PassGCName?.Invoke(availableGCs[0].name, false);
                }
                else
                {
                    // Detached so that clearing the items and resetting the selection do not run
                    // ClearAndApplyGC partway through the rebuild.
                    menucmbxGC.SelectedIndexChanged -= menucmbxGC_SelectedIndexChanged;
                    menucmbxGC.Visible = true;
                    menuGCProfile.Visible = false;
                    menucmbxGC.Items.Clear();
                    menucmbxGC.DropDownWidth = 400;
                    // Populate ComboBox with game controllers
                    foreach (var gc in availableGCs)
                    {
                        // highlight connections
                        string displayName = gc.name;
                        // gc1 wins when both slots hold the same name, so one name never gets both
                        // prefixes.
                        if (gc1 != null && gc.name == gc1.name)
                        {
                            displayName = "1. " + gc.name;
                        }
                        else if (gc2 != null && gc.name == gc2.name)
                        {
                            displayName = "2. " + gc.name;
                        }
                        menucmbxGC.Items.Add(displayName);
                    }
                    // remove selection until one is made
                    menucmbxGC.SelectedIndex = -1;
                    // Reattached before the selection is restored, on purpose. The selection below
                    // fires the handler, and the handler applies the chosen controller.
                    menucmbxGC.SelectedIndexChanged += menucmbxGC_SelectedIndexChanged;
                    if (!string.IsNullOrEmpty(lastShownController))
                    {
                        // Matching uses Contains on the stored combobox text, which keeps any "1.
                        // " or "2. " prefix it had. If no current item contains that text, the
                        // selection stays at -1 and no controller is applied. A remembered name
                        // also means the gc1/gc2 defaults are not tried.
                        var lastController = menucmbxGC.Items.Cast<string>().FirstOrDefault(item => item.Contains(lastShownController));
                        if (lastController != null)
                        {
                            menucmbxGC.SelectedItem = lastController;
                        }
                    }
                    else
                    {
                        if (gc1 != null && availableGCs.Any(gc => gc.name == gc1.name))
                        {
                            menucmbxGC.SelectedItem = $"1. {gc1.name}";
                        }
                        else if (gc2 != null && availableGCs.Any(gc => gc.name == gc2.name))
                        {
                            menucmbxGC.SelectedItem = $"2. {gc2.name}";
                        }
                        else
                        {
                            // Reached only when neither assigned controller is available, so the
                            // first listed device is shown.
                            menucmbxGC.SelectedIndex = 0; // Fallback to the first item
                        }
                    }


                }
            }
        }
        /// <summary>
        /// A null controller is ignored. _gc is replaced first so later reads of _gc, by
        /// UpdateSubmenuValues and by the sub-item handlers, see the new device. updatedManually
        /// stays false while the mappings are rebuilt and the Use check is set, and becomes true
        /// again afterwards.
        /// </summary>
        public void UpdateGameControllersMenus(GameController gc)
        {
            if (gc != null)
            {
                _gc = gc;
                updatedManually = false;
                // data bindings updated in UI
                InitializeInclMappings(gc);
                // discover device array
                PassInitGCArray?.Invoke();
                menuGCUse.Checked = gc.enabled;
                updatedManually = true;
            }
        }
        /// <summary>
        /// Saving and deleting share PassSaveGC with the current _gc; only the flag differs, true
        /// for save and false for delete.
        /// </summary>
        private void menuGCProfileSave_Click(object? sender, EventArgs e)
        {
            //inclusion parameters n/a
            PassSaveGC?.Invoke(_gc, true);
        }
        private void menuGCProfileDelete_Click(object? sender, EventArgs e)
        {
            //inclusion parameters n/a
            PassSaveGC?.Invoke(_gc, false);
        }
        private void UpdateGameControllers(GameController? gc)
        {
            //only use w/ individual params,
            PassGC?.Invoke(gc);
        }
        private void menucmbxGC_SelectedIndexChanged(object? sender, EventArgs e)
        {
            ClearAndApplyGC(false);
            OpenMenuSpot(menuGC);
        }
        /// <summary>
        /// The controller name comes from the combobox when it is available (two or more devices),
        /// with its 3-character slot prefix removed, so "2. Pad" becomes "Pad". Otherwise it comes
        /// from the single-device menuGCProfile label. registry is passed through unchanged to
        /// PassGCName.
        /// </summary>
        private void ClearAndApplyGC(bool registry)
        {
            string text;
            if (menucmbxGC.Available)
            {
                text = menucmbxGC.Text;
                if (text.StartsWith("1. "))
                {
                    text = text[3..];
                }
                else if (text.StartsWith("2. "))
                {
                    text = text[3..];
                }
            }
            else
            {
                text = menuGCProfile.Text;
            }

            // Clear sub-menu items *before* loading new controller state
            if (_gcInclMap != null)
            {
                // The submenus must be emptied here. The UpdateOrCreate methods only rewrite the
                // text of rows that already exist, so without this the previous controller's check
                // marks would survive into the new controller's rows.
                foreach (var entry in _gcInclMap)
                {
                    var menu = entry.Key;
                    menu.DropDownItems.Clear();
                }
            }

            menuGC.HideDropDown();

            // Apply new controller choice
            PassGCName?.Invoke(text, registry);
        }
        private void menuGCUse_Click(object? sender, EventArgs e)
        {
            // The prefixed combobox text is remembered so the next combobox rebuild reselects this
            // controller.
            lastShownController = menucmbxGC.Text;
            // The check is toggled here by hand and then copied into _gc.enabled before the
            // controller is passed on.
            menuGCUse.Checked = !menuGCUse.Checked;
            _gc.enabled = menuGCUse.Checked;
            PassGCUse?.Invoke( _gc, menuGCUse.Checked );
            OpenMenuSpot(menuGCUse);
        }

        /// <summary>
        /// Only the array references are kept. UpdateAllMenus reads whatever these arrays hold when
        /// it next runs.
        /// </summary>
        public void ProcessUpdateGCArrays(bool[] gcButtonArray, Windows.Gaming.Input.GameControllerSwitchPosition[] gcSwitchArray, double[] gcAxisArray)
        {
            _gcButtonArray = gcButtonArray;
            _gcSwitchArray = gcSwitchArray;
            _gcAxisArray = gcAxisArray;
        }
        /// <summary>
        /// For every mapped menu, Yaw, Pitch and Roll get one row per axis showing the raw value.
        /// Every other menu gets min/max rows per axis, a separator and then button rows. Parent
        /// check marks are refreshed last.
        /// </summary>
        public void UpdateAllMenus()
        {
            // Use the inclusion map
            foreach (var kvp in _gcInclMap)
            {
                var menu = kvp.Key;
                int state = kvp.Value.incl;

                if (menu == menuGCYaw || menu == menuGCPitch || menu == menuGCRoll)
                {
                    // Use axis-specific rendering
                    UpdateOrCreateSubmenuItemsAxis(menu, state, _gcAxisArray);
                }
                else
                {
                    // Use buttons/switches/axes
                    UpdateOrCreateSubmenuItemsButtons(menu, state, _gcButtonArray, _gcSwitchArray, _gcAxisArray);
                }
            }
            UpdateSubmenuValues();
        }
        /// <summary>
        /// A parent item is checked when its GcVal.incl value is non-zero. Group items such as
        /// Calibration, AdjustStim, AdjustChnlSens and AdjustChnlSmooth are checked when any of
        /// their members is non-zero.
        /// </summary>
        private void UpdateSubmenuValues()
        {
            // axis
            menuGCYaw.Checked = _gc.yawAxis.incl != 0;
            menuGCPitch.Checked = _gc.pitchAxis.incl != 0;
            menuGCRoll.Checked = _gc.rollAxis.incl != 0;
            menuGCDisregards.Checked = _gc.disregard.incl != 0;
            menuGCEnableDisable.Checked = _gc.enable.incl != 0;
            menuGCStartStop.Checked = _gc.start.incl != 0;
            menuGCCalibrationStart.Checked = _gc.calibrationStart.incl != 0;
            menuGCCalibrationSelect.Checked = _gc.calibrationSelect.incl != 0;
            menuGCCalibrationReturn.Checked = _gc.calibrationBack.incl != 0;
            menuGCCalibration.Checked = (_gc.calibrationStart.incl != 0 || _gc.calibrationSelect.incl != 0 || _gc.calibrationBack.incl != 0);
            menuGCYawPos.Checked = _gc.adjustStimYawPos.incl != 0;
            menuGCYawNeg.Checked = _gc.adjustStimYawNeg.incl != 0;
            menuGCPitchPos.Checked = _gc.adjustStimPitchPos.incl != 0;
            menuGCPitchNeg.Checked = _gc.adjustStimPitchNeg.incl != 0;
            menuGCRollPos.Checked = _gc.adjustStimRollPos.incl != 0;
            menuGCRollNeg.Checked = _gc.adjustStimRollNeg.incl != 0;
            menuGCYawSensPos.Checked = _gc.adjustSensYawPos.incl != 0;
            menuGCYawSensNeg.Checked = _gc.adjustSensYawNeg.incl != 0;
            menuGCPitchSensPos.Checked = _gc.adjustSensPitchPos.incl != 0;
            menuGCPitchSensNeg.Checked = _gc.adjustSensPitchNeg.incl != 0;
            menuGCRollSensPos.Checked = _gc.adjustSensRollPos.incl != 0;
            menuGCRollSensNeg.Checked = _gc.adjustSensRollNeg.incl != 0;
            menuGCYawSmoothPos.Checked = _gc.adjustSmoothYawPos.incl != 0;
            menuGCYawSmoothNeg.Checked = _gc.adjustSmoothYawNeg.incl != 0;
            menuGCPitchSmoothPos.Checked = _gc.adjustSmoothPitchPos.incl != 0;
            menuGCPitchSmoothNeg.Checked = _gc.adjustSmoothPitchNeg.incl != 0;
            menuGCRollSmoothPos.Checked = _gc.adjustSmoothRollPos.incl != 0;
            menuGCRollSmoothNeg.Checked = _gc.adjustSmoothRollNeg.incl != 0;
            menuGCAdjustStim.Checked = (_gc.adjustStimYawPos.incl != 0 || _gc.adjustStimYawNeg.incl != 0 || _gc.adjustStimPitchPos.incl != 0 || _gc.adjustStimPitchNeg.incl != 0 || _gc.adjustStimRollPos.incl != 0 || _gc.adjustStimRollNeg.incl != 0);
            menuGCSyncStim.Checked = _gc.syncStim.incl != 0;
            menuGCAdjustChnlSens.Checked = (_gc.adjustSensYawPos.incl != 0 || _gc.adjustSensYawNeg.incl != 0 || _gc.adjustSensPitchPos.incl != 0 || _gc.adjustSensPitchNeg.incl != 0 || _gc.adjustSensRollPos.incl != 0 || _gc.adjustSensRollNeg.incl != 0);
            menuGCSyncSens.Checked = _gc.syncSens.incl != 0;
            menuGCAdjustChnlSmooth.Checked = (_gc.adjustSmoothYawPos.incl != 0 || _gc.adjustSmoothYawNeg.incl != 0 || _gc.adjustSmoothPitchPos.incl != 0 || _gc.adjustSmoothPitchNeg.incl != 0 || _gc.adjustSmoothRollPos.incl != 0 || _gc.adjustSmoothRollNeg.incl != 0);
            menuGCSyncSmooth.Checked = _gc.syncSmooth.incl != 0;
            // output
            menuGCResetDefaults.Checked = _gc.resetUser.incl != 0;
            menuGCOverride.Checked = _gc.overrideInput.incl != 0;
            menuGCAdd.Checked = _gc.addInput.incl != 0;
            menuGCResetHMD.Checked = _gc.resetHMD.incl != 0;
            menuGCSetInitialVelocities.Checked = _gc.setInitVel.incl != 0;
            menuGCDisorient.Checked = _gc.disorient.incl != 0;
            // modules
            menuGCTxtfile.Checked = _gc.dataLog.incl != 0;
            menuGCSDK.Checked = _gc.sdkEnable.incl != 0;
            menuGCVR.Checked = _gc.vrEnable.incl != 0;
            menuGCCom.Checked = _gc.comOpen.incl != 0;
            menuGCUDP.Checked = _gc.udpOpen.incl != 0;
            // txtfile commands
            menuGCStartTextfile.Checked = _gc.txtStart.incl != 0;
            menuGCRestartTxtfile.Checked = _gc.resetTxt.incl != 0;
        }

        /// <summary>
        /// Same split as UpdateAllMenus, but for one menu and with the arrays passed in rather than
        /// the stored ones. A menu missing from _gcInclMap is left untouched.
        /// </summary>
        public void ProcessUpdateSubMenuByMenuItem(ToolStripMenuItem menuItem, bool[] buttonArray, Windows.Gaming.Input.GameControllerSwitchPosition[] switchArray, double[] axisArray)
        {
            if (_gcInclMap.TryGetValue(menuItem, out GameController.GcVal? gcValue))
            {
                if (menuItem == menuGCYaw || menuItem == menuGCPitch || menuItem == menuGCRoll)
                {
                    UpdateOrCreateSubmenuItemsAxis(menuItem, gcValue.incl, axisArray);
                }
                else
                {
                    UpdateOrCreateSubmenuItemsButtons(menuItem, gcValue.incl, buttonArray, switchArray, axisArray);
                }
            }
        }
        /// <summary>
        /// Row i shows axis i and uses bit i of state. Existing rows only get new text, so a row's
        /// check, set when it was created, is kept. Example: 3 axes and 2 existing rows update rows
        /// 0 and 1 and create row 2 from bit 2. Rows beyond the array length are left as they are.
        /// </summary>
        private void UpdateOrCreateSubmenuItemsAxis(ToolStripMenuItem parentMenuItem, int state, double[] axisArray)
        {
            for (int i = 0; i < axisArray.Length; i++)
            {
                string displayText = $"Axis {i}:   {axisArray[i]}";
                if (parentMenuItem.DropDownItems.Count > i)
                {
                    parentMenuItem.DropDownItems[i].Text = displayText;
                }
                else
                {
                    AddGameControllerSubMenu(parentMenuItem, displayText, state, i);
                }
            }
        }
        /// <summary>
        /// The row layout for n axes is fixed. Axis i shows Min at row 2i and Max at row 2i+1, the
        /// separator sits at row 2n, and buttons start at row 2n+1. The row position is the bit
        /// index, so with 2 axes button 1 sits at row 6 and uses bit 6. A value below 0.2 shows Min
        /// as True and a value above 0.8 shows Max as True.
        /// </summary>
        private void UpdateOrCreateSubmenuItemsButtons(ToolStripMenuItem parentMenuItem, int state, bool[] buttonArray, Windows.Gaming.Input.GameControllerSwitchPosition[] switchArray, double[] axisArray)
        {
            int currentIndex = 0;
            // 1) Axes (2 rows per axis)
            for (int i = 0; i < axisArray.Length; i++)
            {
                string minText = $"Axis {i} Min:   {(axisArray[i] < 0.2 ? "True" : "False")}";
                if (parentMenuItem.DropDownItems.Count > currentIndex)
                    parentMenuItem.DropDownItems[currentIndex].Text = minText;
                else
                    AddGameControllerSubMenu(parentMenuItem, minText, state, currentIndex);
                currentIndex++;

                string maxText = $"Axis {i} Max:   {(axisArray[i] > 0.8 ? "True" : "False")}";
                if (parentMenuItem.DropDownItems.Count > currentIndex)
                    parentMenuItem.DropDownItems[currentIndex].Text = maxText;
                else
                    AddGameControllerSubMenu(parentMenuItem, maxText, state, currentIndex);
                currentIndex++;
            }
            // Only insert a separator if there were any axes
            if (axisArray.Length > 0)
            {
                // If the row at the separator slot is not a separator, the layout is new or has
                // shifted (for example, the axis count changed). Everything from that slot onward
                // is removed, so the buttons that follow are recreated with checks taken from
                // state. With no axes there is no separator, and buttons start at row 0.
                bool separatorExists = currentIndex < parentMenuItem.DropDownItems.Count &&
                                       parentMenuItem.DropDownItems[currentIndex] is ToolStripSeparator;
                if (!separatorExists)
                {
                    // remove everything from this index onward
                    while (parentMenuItem.DropDownItems.Count > currentIndex)
                        parentMenuItem.DropDownItems.RemoveAt(parentMenuItem.DropDownItems.Count - 1);
                    // add a fresh separator
                    parentMenuItem.DropDownItems.Insert(currentIndex, new ToolStripSeparator());
                }
                currentIndex++;
            }
            // 2) Buttons
            for (int i = 0; i < buttonArray.Length; i++)
            {
                string buttonText = $"Button {i}:   {buttonArray[i]}";
                if (parentMenuItem.DropDownItems.Count > currentIndex)
                    parentMenuItem.DropDownItems[currentIndex].Text = buttonText;
                else
                    AddGameControllerSubMenu(parentMenuItem, buttonText, state, currentIndex);
                currentIndex++;
            }
        }
        public void ToggleGCDisregardAxisChecks(bool enableAll)
        {
            // Does nothing until the disregard submenu has rows and a mapping entry.
            if (menuGCDisregards == null || menuGCDisregards.DropDownItems.Count == 0)
                return;
            if (!_gcInclMap.TryGetValue(menuGCDisregards, out var gcEntry))
            {
                return;
            }
            if (enableAll)
            {
                // Only rows whose text starts with "Axis" are checked. For rows built by
                // AddGameControllerSubMenu, each change runs that row's CheckedChanged handler,
                // which updates the bitmask and passes the controller on.
                for (int i = 0; i < menuGCDisregards.DropDownItems.Count; i++)
                {
                    if (menuGCDisregards.DropDownItems[i] is ToolStripMenuItem subItem)
                    {
                        if (subItem.Text.StartsWith("Axis"))
                        {
                            subItem.Checked = true;
                        }
                    }
                }
                menuGCDisregards.Checked = menuGCDisregards.DropDownItems
                .OfType<ToolStripMenuItem>()
                .Where(item => item.Text.StartsWith("Axis"))
                .Any(item => item.Checked);
            }
            else
            {
                // Turning the checks off does not uncheck the rows. It reloads the controller
                // through ClearAndApplyGC with registry true, which clears and rebuilds the
                // submenus.
                ClearAndApplyGC(true);
            }
        }
        /// <summary>
        /// The row's initial check is taken from bit index of state. Its handler looks up the
        /// parent's GcVal at click time, not when the row is created, so it always edits the
        /// current mapping.
        /// </summary>
        private void AddGameControllerSubMenu(ToolStripMenuItem parentMenu, string name, int state, int index)
        {
            bool isChecked = _publicFunctions.GetState(state, index);
            var item = new ToolStripMenuItem(name)
            {
                Checked = isChecked,
                CheckOnClick = true
            };
            item.CheckedChanged += (s, e) =>
            {
                // Set while RefreshGCSubMenuChecks writes checks, so those programmatic changes do
                // not edit the bitmask again or send the controller out once per row.
                if (_refreshingSubMenuChecks)
                {
                    return;
                }
                if (s is ToolStripMenuItem btn &&
                    _gcInclMap.TryGetValue(parentMenu, out var gcVal))
                {
                    int newInt = gcVal.incl;
                    newInt = _publicFunctions.GetInt(newInt, index, btn.Checked);
                    gcVal.incl = newInt;
                    // CleanDisregardedBits may change bits other than the one just clicked. The
                    // refresh that follows copies the resulting bitmask back onto every row.
                    _gc.CleanDisregardedBits();
                    RefreshGCSubMenuChecks(parentMenu, gcVal);
                    UpdateGameControllers(_gc);
                    // The parent stays checked while any bit remains set, matching what
                    // UpdateSubmenuValues computes.
                    parentMenu.Checked = (gcVal.incl != 0);
                    OpenMenuSpot(parentMenu);
                }
                return;
            };
            parentMenu.DropDownItems.Add(item);
        }
        private void RefreshGCSubMenuChecks(ToolStripMenuItem parentMenu, GameController.GcVal gcVal)
        {
            // str8 bitmask into UI
            _refreshingSubMenuChecks = true;
            try
            {
                // Both branches advance bitIndex, so separators also use up a bit position. That
                // keeps the row-to-bit mapping the same as the indexes used when the rows were
                // created.
                int bitIndex = 0;
                for (int i = 0; i < parentMenu.DropDownItems.Count; i++)
                {
                    if (parentMenu.DropDownItems[i] is ToolStripMenuItem item)
                    {
                        bool bitVal = _publicFunctions.GetState(gcVal.incl, bitIndex);
                        // Only rows whose state differs are written, which avoids change events
                        // for rows that are already right.
                        if (item.Checked != bitVal)
                        {
                            item.Checked = bitVal;
                        }
                        bitIndex++;
                    }
                    else
                    {
                        bitIndex++;
                    }
                }
            }
            finally
            {
                // Reset in finally, so an exception during the refresh cannot leave every row
                // handler disabled.
                _refreshingSubMenuChecks = false;
            }
        }
        // Notify the config no clicks are being made
        private void menuGCYaw_DropDownOpened(object? sender, EventArgs e)
        {
            // Each opening handler passes its own menu with true to PassSubMenuOpen.
            PassSubMenuOpen?.Invoke(menuGCYaw, true);
        }
        private void menuGCPitch_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitch, true);
        }
        private void menuGCRoll_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRoll, true);
        }
        private void menuGCEnableDisable_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCEnableDisable, true);
        }
        private void menuGCStartStop_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCStartStop, true);
        }
        private void menuGCSyncStim_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSyncStim, true);
        }
        private void menuGCYawSensPos_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSensPos, true);
        }
        private void menuGCYawSensNeg_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSensNeg, true);
        }
        private void menuGCPitchSensPos_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSensPos, true);
        }
        private void menuGCPitchSensNeg_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSensNeg, true);
        }
        private void menuGCRollSensPos_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSensPos, true);
        }
        private void menuGCRollSensNeg_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCRollSensNeg, true);
        }
        private void menuGCSyncSens_DropDownOpened(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCSyncSens, true);
        }
        /// <summary>
        /// The closing handlers pass the same menu with false, marking the end of that submenu's
        /// open period.
        /// </summary>
        private void menuGCYawSensPos_DropDownClosed(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSensPos, false);
        }
        private void menuGCYawSensNeg_DropDownClosed(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYawSensNeg, false);
        }
        private void menuGCPitchSensPos_DropDownClosed(object? sender, EventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCPitchSensPos, false);
        }
    }
}
