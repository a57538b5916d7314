/*
 * Handles check changes in the settings form's menus, where each submenu of check-on-click items
 * acts as a one-choice group. CheckChanged clears the other items in the clicked item's group. If
 * event handling is on, it finds the group by its parent menu and sends the chosen position to the
 * current input or settings profile or raises the matching Pass event. When the click leaves the
 * item unchecked, it uses a stored default instead and re-checks the item at that position. The
 * file also declares the events that subscribers listen on, and disposes nested drop-downs when
 * the form is disposed.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;

namespace _norvoNo
{
    /// <summary>
    /// Represents the settings form.
    /// </summary>
    public partial class GUI_Settings : Form
    {
        /// CheckChanged() updates the settings in the GUI_Settings class.
        public void CheckChanged(object sender, bool updateEvent)
        {
            // Any sender that is not a ToolStripMenuItem is ignored entirely, including the
            // OpenMenuSpot call at the end.
            if (sender is ToolStripMenuItem toolStripMenuItem)
            {
                // Assignments for sender.
                var parentMenuItem = toolStripMenuItem.OwnerItem as ToolStripMenuItem;

                // isChecked records whether the click left the sender checked; index becomes the
                // sender's position among its siblings and is later sent out as an enum value or
                // list index.
                bool isChecked = false;
                int index = 0;

                // Loop through submenu items and set the checked property
                for (int i = 0; i < parentMenuItem.DropDownItems.Count; i++)
                {
                    // Only check-on-click siblings are cleared. Other items, such as separators,
                    // are skipped but still count toward i, so positions match raw DropDownItems
                    // order.
                    if (parentMenuItem.DropDownItems[i] is ToolStripMenuItem menuItem && menuItem.CheckOnClick)
                    {
                        if (menuItem != toolStripMenuItem)
                        {
                            menuItem.Checked = false;
                        }
                        else
                        {
                            if (toolStripMenuItem.Checked)
                            {
                                isChecked = true;
                            }
                            // index is the raw DropDownItems position, so the third item gives 2
                            // and is cast as enum value 2 in the branches below.
                            index = i;
                        }
                    }
                }
                // With updateEvent false, only sibling clearing and OpenMenuSpot happen, so no
                // profile is written and no event is raised.
                if (updateEvent)
                {
                    if (parentMenuItem == menuInputTypeDelimLine)
                    {
                        if (!isChecked)
                        {
                            // Unchecking the active item has no "none" state: the default from
                            // _defaultInput replaces index, and the check near the end re-checks
                            // that default's item.
                            index = (int)_defaultInput.dataPlane.lineDelim;
                        }
                        _currentInputProfile.dataPlane.lineDelim = (Input.Delimiter)index;
                        // Writes the edited delimiter back through UpdateInputProfile so the
                        // profile object and its consumers see the new value.
                        UpdateInputProfile();
                    }
                    else if (parentMenuItem == menuInputTypeDelimVal)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.valDelim;
                        }
                        _currentInputProfile.dataPlane.valDelim = (Input.Delimiter)index;
                        UpdateInputProfile();
                    }
                    else if (parentMenuItem == menuInputHeadOrientTypeLnDelim)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataHMD.lineDelim;
                        }
                        _currentInputProfile.dataHMD.lineDelim = (Input.Delimiter)index;
                        UpdateInputProfile();
                    }
                    else if (parentMenuItem == menuInputHeadOrientTypeValDelim)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataHMD.valDelim;
                        }
                        _currentInputProfile.dataHMD.valDelim = (Input.Delimiter)index;
                        UpdateInputProfile();
                    }
                    else if (parentMenuItem == menuInputTimecodesTimeDelim)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.timeDelim;
                        }
                        // The three timecode and frame delimiter groups also refresh the timecodes
                        // menu, because it depends on these delimiters.
                        _currentInputProfile.dataPlane.timeDelim = (Input.Delimiter)index;
                        UpdateInputProfile();
                        UpdateTimecodesMenu();
                    }
                    else if (parentMenuItem == menuInputTimecodesMillisDelim)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.millisecondsDelim;
                        }
                        _currentInputProfile.dataPlane.millisecondsDelim = (Input.Delimiter)index;
                        UpdateInputProfile();
                        UpdateTimecodesMenu();
                    }
                    else if (parentMenuItem == menuInputFramesTimeDelim)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.frameDelim;
                        }
                        _currentInputProfile.dataPlane.frameDelim = (Input.Delimiter)index;
                        UpdateInputProfile();
                        UpdateTimecodesMenu();
                    }
                    else if (parentMenuItem == menuInputUnits)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.unit;
                        }
                        // Input units are not written to _currentInputProfile here. They go to
                        // subscribers through PassInputUnit, and then the unit labels and
                        // data-plane values are refreshed.
                        PassInputUnit?.Invoke((PeldeTorProgram.Unit)index);
                        UpdateDataPlaneUnitsStrings();
                        UpdateDataPlaneVals();
                    }
                    else if (parentMenuItem == menuInputHeadOrientUnits)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataHMD.unit;
                        }
                        // Head-orientation units, unlike plane units, are stored straight into the
                        // profile before the labels and values are refreshed.
                        _currentInputProfile.dataHMD.unit = (PeldeTorProgram.Unit)index;
                        UpdateInputProfile();
                        UpdateHeadOrientUnitsStrings();
                        UpdateHeadOrientVals();
                    }
                    else if (parentMenuItem == menuKinematicState)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.kinematicState;
                        }
                        // The kinematic state is sent as an event rather than stored, and
                        // CheckKinematicRelationship then rechecks it against the applied state.
                        PassKinematicState?.Invoke((Input.KinematicState)index);
                        UpdateDataPlaneUnitsStrings();
                        CheckKinematicRelationship();
                    }
                    else if (parentMenuItem == menuAppliedKinematicState)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultSettings.appliedKinState;
                        }
                        // The applied state is both raised and stored in _currentSettings, so the
                        // settings profile update below is needed to persist it.
                        PassAppliedKinState?.Invoke((Input.KinematicState)index);
                        _currentSettings.appliedKinState = (Input.KinematicState)index;
                        UpdateAppliedKinIndex();
                        CheckKinematicRelationship();
                        UpdateSettingsProfile(1);
                    }
                    else if (parentMenuItem == menuInputPlaneOrientRotationOrder)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataPlane.rotationOrder;
                        }
                        _currentInputProfile.dataPlane.rotationOrder = (Input.RotationOrder)index;
                        UpdateInputProfile();
                    }
                    else if (parentMenuItem == menuInputHeadOrientRotationOrder)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultInput.dataHMD.rotationOrder;
                        }
                        _currentInputProfile.dataHMD.rotationOrder = (Input.RotationOrder)index;
                        UpdateInputProfile();
                    }
                    else if (parentMenuItem == menuSerialComPort)
                    {
                        // The COM port is sent only when the port is actually checked, using the
                        // item's text rather than its position. Unchecking skips the event, and
                        // because index still holds the sender's position, the check near the end
                        // re-checks the same port.
                        if (isChecked)
                        {
                            string port = parentMenuItem.DropDownItems[index].Text;
                            PassComPort?.Invoke(port);
                        }
                    }
                    else if (parentMenuItem == menuSerialBaudRate)
                    {
                        if (!isChecked)
                        {
                            // Serial defaults come from the hardware-mode profile when the main
                            // form is in hardware mode, otherwise from the input profile. The
                            // value sent is a list index, not a baud rate or bit count.
                            index = _guiForm.IsHardwareMode ? _defaultHardwareMode.com.baudRateIndex : _defaultInput.com.baudRateIndex;
                        }
                        PassBaudRate?.Invoke(index);
                    }
                    else if (parentMenuItem == menuSerialDataBits)
                    {
                        if (!isChecked)
                        {
                            index = _guiForm.IsHardwareMode ? _defaultHardwareMode.com.dataBitsIndex : _defaultInput.com.dataBitsIndex;
                        }
                        PassDataBits?.Invoke(index);
                    }
                    else if (parentMenuItem == menuSerialStopBits)
                    {
                        if (!isChecked)
                        {
                            index = _guiForm.IsHardwareMode ? _defaultHardwareMode.com.stopBitsIndex : _defaultInput.com.stopBitsIndex;
                        }
                        PassStopBits?.Invoke(index);
                    }
                    else if (parentMenuItem == menuSerialParityBits)
                    {
                        if (!isChecked)
                        {
                            index = _guiForm.IsHardwareMode ? _defaultHardwareMode.com.parityBitsIndex : _defaultInput.com.parityBitsIndex;
                        }
                        PassParityBits?.Invoke(index);
                    }
                    else if (parentMenuItem == menuSettingsSensitivityModelType)
                    {
                        if (!isChecked)
                        {
                            index = (int)_defaultSettings.sensitivityModel;
                        }
                        PassSensModel?.Invoke((SensitivityModel)index);
                        // Sets the group box caption from the model index. Positions outside 0–3
                        // leave the previous caption in place.
                        switch (index)
                        {
                            case 0:
                                gpboxChnlSens.Text = "Linear Sensitivity Model";
                                break;
                            case 1:
                                gpboxChnlSens.Text = "Cubic Sensitivity Model";
                                break;
                            case 2:
                                gpboxChnlSens.Text = "Logarithmic Sensitivity Model";
                                break;
                            case 3:
                                gpboxChnlSens.Text = "Hill Sensitivity Model";
                                break;
                            default:
                                break;
                        }
                        // After a model change, the axis of the checked radio button is sent (0
                        // yaw, 1 pitch, 2 roll). If none is checked, no axis event is raised.
                        if (rdbtnChnlSensYaw.Checked)
                        {
                            PassSensModelAxis?.Invoke(0);
                        }
                        else if (rdbtnChnlSensPitch.Checked)
                        {
                            PassSensModelAxis?.Invoke(1);
                        }
                        else if (rdbtnChnlSensRoll.Checked)
                        {
                            PassSensModelAxis?.Invoke(2);
                        }
                    }
                    // Re-checks the item at index when the click left the group empty: the
                    // default's item for branches that have a default, otherwise the sender
                    // itself.
                    if (!isChecked)
                    {
                        CheckMenuItemByIndex(parentMenuItem, index);
                    }
                    // Runs for every group once events are on, including groups whose branch has
                    // already called UpdateInputProfile.
                    UpdateInputProfile();
                }

                // Runs whether or not updateEvent is set.
                OpenMenuSpot(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Checks the check-on-click item at position index and unchecks every other one. An index
        /// with no such item leaves the whole group unchecked.
        /// </summary>
        private void CheckMenuItemByIndex(ToolStripMenuItem parentMenuItem, int index)
        {
            // For the group named "menuValueType", index 2 maps to item 1 and every other value to
            // item 0. For example, a default of 2 checks the second item.
            if (parentMenuItem.Name == "menuValueType")
            {
                if (index == 2)
                {
                    index = 1;
                }
                else
                {
                    index = 0;
                }
            }
            for (int i = 0; i < parentMenuItem.DropDownItems.Count; i++)
            {
                if (parentMenuItem.DropDownItems[i] is ToolStripMenuItem menuItem && menuItem.CheckOnClick)
                {
                    if (i == index)
                    {
                        menuItem.Checked = true;
                    }
                    else
                    {
                        menuItem.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Selects a baud-rate item from code. index must be 0–9; any other value leaves menu null
        /// before it is dereferenced.
        /// </summary>
        public void UpdateBaudIndex(int index)
        {
            ToolStripMenuItem menu = null;
            switch (index)
            {
                case 0:
                    menu = menuBaudRate0;
                    break;
                case 1:
                    menu = menuBaudRate1;
                    break;
                case 2:
                    menu = menuBaudRate2;
                    break;
                case 3:
                    menu = menuBaudRate3;
                    break;
                case 4:
                    menu = menuBaudRate4;
                    break;
                case 5:
                    menu = menuBaudRate5;
                    break;
                case 6:
                    menu = menuBaudRate6;
                    break;
                case 7:
                    menu = menuBaudRate7;
                    break;
                case 8:
                    menu = menuBaudRate8;
                    break;
                case 9:
                    menu = menuBaudRate9;
                    break;
                default:
                    break;
            }
            menu.Checked = true;
            // Passing false clears the other baud items without raising PassBaudRate again, so a
            // value received from elsewhere is not sent back.
            CheckChanged(menu, false);
        }

        #region Events
        /// <summary>
        /// On close, reports the menuGCYaw submenu as closed, raises PassCloseSettings and saves
        /// the three display flags to the registry under fixed value names.
        /// </summary>
        private void GUI_Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            PassSubMenuOpen?.Invoke(menuGCYaw, false);
            PassCloseSettings?.Invoke();
            _publicFunctions.WriteToRegistry(autoScroll, "GUI_Settings_Autoscroll_Enabled");
            _publicFunctions.WriteToRegistry(inclTimecodes, "GUI_Settings_Show_Timecodes");
            _publicFunctions.WriteToRegistry(inputData, "GUI_Settings_Show_Data_Specifics");
        }

        /// <summary>
        /// Each event is raised with ?.Invoke, so raising one with no subscriber does nothing.
        /// Subscribers receive the values chosen in this form.
        /// </summary>
        public event Action<Input> PassInputProfile;
        public event Action<int> PassInputProfileSelection;
        public event Action<bool> PassAutoConnectHeadset;
        public event Action<PeldeTorProgram.Unit> PassInputUnit;
        public event Action<bool> PassSaveInput;
        public event Action<Input.SDKType> PassSDKType;
        public event Action<Input.KinematicState> PassKinematicState;
        public event Action<Input.KinematicState> PassAppliedKinState;
        public event Action<string> PassComPort;
        public event Action<int> PassBaudRate;
        public event Action<int> PassDataBits;
        public event Action<int> PassStopBits;
        public event Action<int> PassParityBits;
        public event Action<bool> PassSoftwareFlow;
        public event Action<bool> PassDTR;
        public event Action<bool> PassRTS;
        public event Action<bool> PassNewLine;
        public event Action<bool> PassCarriageReturn;
        public event Action<bool> PassComRW;
        public event Action<bool> PassAutoConnect;
        public event Action<bool> PassComOpen;
        public event Action PassComResetBits;
        public event Action<GameController> PassGC;
        public event Action<string, bool> PassGCName;
        public event Action<GameController, bool> PassGCUse;
        public event Action<GameController, bool> PassSaveGC;
        public event Action PassInitGCArray;
        public event Action<ToolStripMenuItem, bool> PassSubMenuOpen;
        public event Action PassUpdateStartStopVals;
        public event Action<int> PassUdpPort;
        public event Action<IPAddress> PassUdpAddress;
        public event Action<Input.UdpFormat> PassUdpFormat;
        public event Action<int> PassUdpOwnshipId;
        public event Action<bool> PassUdpRW;
        public event Action<bool> PassUdpOpen;
        public event Action PassUdpResetBits;
        public event Action<int> PassTxtfileIndex;
        public event Action PassTxtfileBrowse;
        public event Action PassTxtfileDelete;
        public event Action PassTxtfileConvert;
        public event Action<float> PassTxtfileInterval;
        public event Action<bool> PassTxtfileLoad;
        public event Action<int> PassDataLogSelection;
        public event Action<DataLog> PassDataLogProfile;
        public event Action<DataLog> PassSavedDataLog;
        public event Action PassDeleteDataLog;
        public event Action<bool> PassDataLog;
        public event Action<bool> PassDataLogAskForName;
        public event Action PassDataLogNewFile;
        public event Action<PeldeTorProgram.SettingsGUI> PassGUIStateChange;
        public event Action<string> PassSerialSend;
        public event Action PassRunInputs;
        public event Action PassPauseStim;
        public event Action<int> PassSettingsProfileSelection;
        public event Action<Settings> PassSavedSettings;
        public event Action PassDeleteSettings;
        public event Action<int> PassSettingsChange;
        public event Action<SensitivityModel> PassSensModel;
        public event Action<int> PassSensModelAxis;
        public event Action PassResetRegistry;
        public event Action PassCloseSettings;
        public event Action PassCheckForUpdates;
        public event Action<bool> PassShowErrors;
        public event Action<int> PassE1;
        public event Action<int> PassE2;
        public event Action<int> PassE3;
        public event Action<int> PassE4;
        public event Action PassGetHardwareVer;
        public event Action PassShowOnset;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only during explicit disposal and only if the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Mono leaves a menu item's drop-down undisposed: its text boxes would be finalized at
            // exit, after their fonts, and fail there.
            if (disposing) DisposeDropDowns(menuMainStrip.Items);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Walks the item tree depth first, so each nested drop-down is disposed before the
        /// drop-down that contains it. Items without drop-down items are skipped.
        /// </summary>
        private static void DisposeDropDowns(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripDropDownItem menu && menu.HasDropDownItems)
                {
                    DisposeDropDowns(menu.DropDownItems);
                    // Disposes the drop-down itself, which the item's own disposal does not cover
                    // here.
                    menu.DropDown.Dispose();
                }
            }
        }
    }
}
