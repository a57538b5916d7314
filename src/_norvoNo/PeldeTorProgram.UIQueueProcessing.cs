/*
 * Applies pending UI changes to the form's WinForms controls, either from batches of typed update
 * records or through Direct methods that write to one control at once. Every record handler walks
 * its array, skips controls that fail IsControlSafe, writes only the fields the record carries,
 * and swallows any exception so one bad record cannot stop the rest. The shared updatedManually
 * flag is saved before each write and put back afterwards. The UDP and hardware port handlers turn
 * a PortUpdate into open or close actions plus status, progress and byte-count display, and mirror
 * the state to the settings form when it is open. ClearProcessedQueues empties the updateData
 * queues selected by a bit mask.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Net.Sockets;
using System.Drawing;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Text.Json;
using static OpenTK.GLControl.GLControl;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Handles one UDP PortUpdate in three independent stages, each gated by its own flag, so a
        /// record can toggle the socket, refresh the status controls and refresh the byte counter
        /// in any combination. The stages run in that order, so a toggle acts on the socket before
        /// the same record's status values are shown.
        /// </summary>
        private void ProcessUdpPortUpdate(PortUpdate update)
        {
            if (update.UpdateToggle)
            {
                // IsOpen is nullable: true opens, false closes, and null leaves the socket as it
                // is even when UpdateToggle is set.
                if (update.IsOpen == true)
                    OpenUdpPort();
                else if (update.IsOpen == false)
                    CloseUdpPort();
            }

            if (update.UpdateStatus)
            {
                if (update.IsOpen.HasValue)
                {
                    // The two buttons are kept opposite: an open socket enables only Close, a
                    // closed one enables only Open.
                    _publicFunctions.EnableButton(this.btnUdpOpenSocket, !update.IsOpen.Value);
                    _publicFunctions.EnableButton(this.btnUdpCloseSocket, update.IsOpen.Value);
                }

                if (update.ProgressBarValue.HasValue)
                {
                    // Unlike the progress-bar handlers below, this value is not clamped, so it
                    // must already lie within the bar's Minimum to Maximum range or the
                    // ProgressBar setter throws.
                    pgrsbarUdpSocket.Value = update.ProgressBarValue.Value;
                }

                // The settings form hears about the open state only while it is showing, and a
                // null IsOpen sends it nothing.
                if (settingsGUI.IsOpen)
                {
                    if (update.IsOpen.HasValue)
                    {
                        _guiSettingsForm.UdpOpen(update.IsOpen.Value);
                    }
                }
            }

            // The count stage needs both UpdateDataBytes and a DataBytesIn value; the label text
            // is rebuilt whole each time rather than edited.
            if (update.UpdateDataBytes)
            {
                if (update.DataBytesIn.HasValue)
                {
                    // A non-null LabelPrefix wins, and an empty one gives the plain text. Only a
                    // null prefix falls back to "Paused" while the UDP tab is open and paused, and
                    // to no prefix otherwise. Example: null prefix, tab open, paused gives "Paused
                    // - Data Bytes In: " followed by the formatted count.
                    string prefix = update.LabelPrefix ?? (isUdpTabOpen && isPaused ? "Paused" : "");
                    string bytesText = _publicFunctions.ApplyPrefixes((int)update.DataBytesIn.Value);
                    string finalText = string.IsNullOrEmpty(prefix)
                        ? $"Data Bytes In: {bytesText}"
                        : $"{prefix} - Data Bytes In: {bytesText}";

                    lblUdpDataBytesIn.Text = finalText;

                    if (update.LabelColor.HasValue)
                    {
                        lblUdpDataBytesIn.ForeColor = update.LabelColor.Value;
                    }

                    // The settings form receives the raw count cast to int, not the formatted
                    // label text.
                    if (settingsGUI.IsOpen)
                    {
                        _guiSettingsForm.UpdateUdpDataBytesIn((int)update.DataBytesIn.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Handles one hardware PortUpdate with the same three flag-gated stages as the UDP
        /// handler. Here a true toggle starts a scan for the hardware and false stops the serial
        /// link.
        /// </summary>
        private void ProcessHardwarePortUpdate(PortUpdate update)
        {
            if (update.UpdateToggle)
            {
                if (update.IsOpen == true)
                    ScanForHardwareConnection();
                else if (update.IsOpen == false)
                    StopSerialHardware();
            }

            if (update.UpdateStatus)
            {
                // A record without IsOpen falls back to the serial port's own IsOpen, so a
                // status-only record shows the port's actual state.
                var isOpen = update.IsOpen ?? serialPortHardware.IsOpen;

                if (isOpen)
                {
                    // A status the scan queued before the connection ("Searching on ...") is older
                    // than this one and is dropped, not shown over it later in the same pass (which
                    // holds the updateData lock).
                    updateData.StatusUpdates.Remove(rdbtnHardwareStatus);
                    // Text and colour index depend on mode. An active connected test shows the
                    // test port in green (1), input mode shows the hardware connection in green,
                    // and any other open state shows the port name in black (0). The button is
                    // checked in all three cases. The Direct calls write at once instead of
                    // queuing.
                    if (hardwareTestMode == HardwareTestMode.ActiveConnected)
                    {
                        UpdateStatusDirect(rdbtnHardwareStatus, $"Status: Test Port {serialPortHardware.PortName} Open", true, 1);
                    }
                    else if (settingsGUI.IsInputMode)
                    {
                        UpdateStatusDirect(rdbtnHardwareStatus, $"Status: Hardware connected on {serialPortHardware.PortName}", true, 1);
                    }
                    else
                    {
                        UpdateStatusDirect(rdbtnHardwareStatus, $"Status: {serialPortHardware.PortName} Open", true, 0);
                    }

                    // The bar reads 75 while a test connection is active and 100 for a normal open
                    // port. The closed branch below uses 25 for passive test mode and 0 otherwise.
                    UpdateProgressBarDirect(pgrsbarHardwarePort, hardwareTestMode == HardwareTestMode.ActiveConnected ? 75 : 100);

                    // Bytes-out text is written in this stage only when the record also carries a
                    // count.
                    if (lblHardwareBytesOut != null)
                    {
                        if (update.DataBytesOut.HasValue)
                        {
                            UpdateLabelDirect(lblHardwareBytesOut, $"Data Bytes Out: {_publicFunctions.ApplyPrefixes((int)update.DataBytesOut.Value)}");
                        }
                    }
                }
                else
                {
                    // Passive test mode shows "Test Mode" unchecked in green. Otherwise the port
                    // is reported closed in black and the multi-stim checkbox is cleared. Both
                    // paths reset the bytes-out label to its refresh prompt.
                    if (hardwareTestMode == HardwareTestMode.ActivePassive)
                    {
                        UpdateStatusDirect(rdbtnHardwareStatus, $"Status: Test Mode", false, 1);
                        UpdateProgressBarDirect(pgrsbarHardwarePort, 25);
                        UpdateLabelDirect(lblHardwareBytesOut, "Refresh Connections");
                    }
                    else
                    {
                        UpdateStatusDirect(rdbtnHardwareStatus, $"Status: Port Closed", false, 0);
                        UpdateProgressBarDirect(pgrsbarHardwarePort, 0);
                        UpdateLabelDirect(lblHardwareBytesOut, "Refresh Connections");
                        UpdateMultiStimCheckbox(false);
                    }
                }

                // The picturebox request goes out only once updateHardwareReady is positive. It
                // passes the resolved open state, including the serial-port fallback, and nulls
                // for the other arguments.
                if (updateHardwareReady > 0)
                {
                    RequestPictureboxUpdate(pcboxHardwarePortSettings, null, null, isOpen, null, null);
                }

                // UpdateStimulationUI runs on every status refresh, open or closed, after the
                // hardware controls above have been set.
                UpdateStimulationUI();

                if (settingsGUI.IsOpen)
                {
                    // The settings form gets the same resolved state used above, not the raw
                    // nullable from the record.
                    _guiSettingsForm.ComPortOpen(isOpen, false);
                }
            }

            // The byte counter stage is separate from the status stage, so a record can update the
            // count alone without rewriting status or progress.
            if (update.UpdateDataBytes)
            {
                if (update.DataBytesOut.HasValue)
                {
                    lblHardwareBytesOut.Text = $"Data Bytes Out: {_publicFunctions.ApplyPrefixes((int)update.DataBytesOut.Value)}";
                }
            }
        }
        #region UI Update Processing Methods
        /// <summary>
        /// Applies trackbar records one by one. An exception in one record is swallowed and the
        /// loop moves on to the next.
        /// </summary>
        private void ProcessTrackbarUpdates(TrackbarUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                // Capture current state and set thread-safe flag for this operation
                bool wasManuallyUpdated = updatedManually;

                // Unlike the other handlers, the finally here restores updatedManually for every
                // record. Two cases below force the flag to false even when the record carries no
                // flag of its own, so the value must always be put back.
                try
                {
                    // Set thread-safe flag if this update has its own updatedManually flag
                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    switch (update.Type)
                    {

                        // Angular acceleration and head position batches force updatedManually to
                        // false before calling their handlers, overriding any flag the record
                        // carried.
                        case TrackbarType.AngularAcceleration:
                            if (update.Values.HasValue)
                            {
                                updatedManually = false;
                                ProcessUpdateAngAccelTrackbars(update.Values.Value);
                            }
                            break;

                        case TrackbarType.HeadPosition:
                            if (update.Values.HasValue)
                            {
                                updatedManually = false;
                                ProcessUpdateHeadPosTrackbars(update.Values.Value);
                            }
                            break;

                        // A stimulation record is ignored unless it names an axis, a trackbar and
                        // a label together.
                        case TrackbarType.Stimulation:
                            if (update.SingleAxis.HasValue && update.Trackbar != null && update.Label != null)
                            {
                                UpdateStimTrackbar(update.SingleAxis.Value, update.Trackbar, update.Label);
                            }
                            break;

                        // A record carrying axis, trackbar and label updates that one trackbar.
                        // Failing that, a record with three-axis Values updates all three. A
                        // record with neither does nothing.
                        case TrackbarType.ChannelSensitivity:
                            if (update.SingleAxis.HasValue && update.Trackbar != null && update.Label != null)
                            {
                                UpdateSensTrackbar(update.SingleAxis.Value, update.Trackbar, update.Label);
                            }
                            else if (update.Values.HasValue)
                            {
                                ProcessChannelSensitivityBatchUpdate(update.Values.Value);
                            }
                            break;

                        // Uses the same selection as ChannelSensitivity. The single-axis path
                        // calls UpdateSensTrackbar, and the batch path calls the smoothing
                        // converter.
                        case TrackbarType.ChannelSmoothing:
                            if (update.SingleAxis.HasValue && update.Trackbar != null && update.Label != null)
                            {
                                UpdateSensTrackbar(update.SingleAxis.Value, update.Trackbar, update.Label);
                            }
                            else if (update.Values.HasValue)
                            {
                                ProcessChannelSmoothingBatchUpdate(update.Values.Value);
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    // Always restore previous state
                    updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Pushes the yaw, pitch and roll sensitivities, in that order, to their three trackbars
        /// through ChnlSensToTrackbar.
        /// </summary>
        void ProcessChannelSensitivityBatchUpdate(ThreeAxis values)
        {
            ChnlSensToTrackbar(values.yaw, this.trkbarChnlSensYaw);
            ChnlSensToTrackbar(values.pitch, this.trkbarChnlSensPitch);
            ChnlSensToTrackbar(values.roll, this.trkbarChnlSensRoll);
        }

        /// <summary>
        /// Sends the yaw, pitch and roll smoothing values through ChnlSmoothToTrackbar to the same
        /// three channel trackbars the sensitivity batch writes to.
        /// </summary>
        void ProcessChannelSmoothingBatchUpdate(ThreeAxis values)
        {
            ChnlSmoothToTrackbar(values.yaw, this.trkbarChnlSensYaw);
            ChnlSmoothToTrackbar(values.pitch, this.trkbarChnlSensPitch);
            ChnlSmoothToTrackbar(values.roll, this.trkbarChnlSensRoll);

        }
        /// <summary>
        /// Applies label records. Each property changes only when its Update flag is true and its
        /// value is present. updatedManually is swapped and restored only for records that carry
        /// their own flag.
        /// </summary>
        private void ProcessLabelUpdates(LabelUpdate[] updates)
        {
            if (updates == null || updates.Length == 0) return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;
                try
                {
                    // This continue still runs the finally, which does no harm because the flag
                    // has not been changed yet.
                    if (!IsControlSafe(update.Label)) continue;
                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    // The ellipsis animation takes precedence over plain text and is driven by
                    // xrMonitorCounter. When Text is null, the label's current text is animated
                    // instead.
                    if (update.UseEllipsis == true)
                    {
                        string baseText = update.Text ?? update.Label.Text;
                        string newText = ApplyEllipsis(update.Label, xrMonitorCounter, baseText);
                        update.Label.Text = newText;
                    }
                    else if (update.UpdateText == true && update.Text != null)
                    {
                        update.Label.Text = update.Text;
                    }

                    if (update.UpdateVisible == true && update.Visible.HasValue)
                        update.Label.Visible = update.Visible.Value;

                    if (update.UpdateForeColor == true && update.ForeColor.HasValue)
                        update.Label.ForeColor = update.ForeColor.Value;

                    if (update.UpdateBackColor == true && update.BackColor.HasValue)
                        update.Label.BackColor = update.BackColor.Value;
                }
                catch (Exception)
                {
                    // Continue processing other updates
                }
                finally
                {
                    // Restoring only when the record set its own flag leaves updatedManually
                    // untouched for records without one.
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Immediate counterpart of ProcessLabelUpdates with no separate Update flags: any non-null
        /// argument is itself the request. For example, UpdateLabelDirect(lbl, "Refresh
        /// Connections") changes only the text. Here the ellipsis is driven by
        /// applicationMonitorCounter.
        /// </summary>
        public void UpdateLabelDirect(Label label, string text = null, bool? visible = null,
            Color? foreColor = null, Color? backColor = null, bool? updatedManuallyFlag = null, bool? useEllipsis = null)
        {
            // An unsafe control returns before the flag is saved, so there is nothing to restore.
            if (!IsControlSafe(label)) return;
            bool wasManuallyUpdated = updatedManually;

            try
            {
                if (updatedManuallyFlag.HasValue) updatedManually = updatedManuallyFlag.Value;

                if (useEllipsis == true)
                {
                    string baseText = text ?? label.Text;
                    string newText = ApplyEllipsis(label, applicationMonitorCounter, baseText);
                    label.Text = newText;
                }
                else if (text != null)
                {
                    label.Text = text;
                }


                if (visible.HasValue) label.Visible = visible.Value;
                if (foreColor.HasValue) label.ForeColor = foreColor.Value;
                if (backColor.HasValue) label.BackColor = backColor.Value;
            }
            catch (Exception) { }
            finally
            {
                if (updatedManuallyFlag.HasValue) updatedManually = wasManuallyUpdated;
            }
        }

        /// <summary>
        /// Sets the selected index and visibility from combobox records. If the combobox rejects an
        /// index, the setter throws and the catch swallows it. That record's Visible change is then
        /// skipped as well.
        /// </summary>
        private void ProcessComboboxUpdates(ComboboxUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;
            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.Combobox)) continue;
                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    if (update.SelectedIndex.HasValue)
                        update.Combobox.SelectedIndex = update.SelectedIndex.Value;

                    if (update.Visible.HasValue)
                        update.Combobox.Visible = update.Visible.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }
        /// <summary>
        /// A null or empty Text counts as no change, so this queue cannot clear a textbox.
        /// Visibility is applied on its own.
        /// </summary>
        private void ProcessTextboxUpdates(TextboxUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.Textbox))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    if (!string.IsNullOrEmpty(update.Text))
                        update.Textbox.Text = update.Text;

                    if (update.Visible.HasValue)
                        update.Textbox.Visible = update.Visible.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// A null Image leaves the current image in place. Enabled goes through EnablePicBox rather
        /// than the control's Enabled property. A non-empty tooltip is registered on
        /// tltpHardwareSettings, whichever picturebox the record targets.
        /// </summary>
        private void ProcessPictureboxUpdates(PictureboxUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.Picturebox))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    if (update.Image != null)
                        update.Picturebox.Image = update.Image;

                    if (update.Visible.HasValue)
                        update.Picturebox.Visible = update.Visible.Value;

                    if (update.Enabled.HasValue)
                        _publicFunctions.EnablePicBox(update.Picturebox,update.Enabled.Value);

                    if (!string.IsNullOrEmpty(update.ToolTip))
                        tltpHardwareSettings.SetToolTip(update.Picturebox, update.ToolTip);
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Applies checkbox records. Only one check change is made per record, chosen by the
        /// priority below, while Visible and Enabled are applied independently of it.
        /// </summary>
        private void ProcessCheckboxUpdates(CheckboxUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.Checkbox))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    // Priority: CheckState > Checked > Toggle
                    if (update.CheckState.HasValue)
                    {
                        update.Checkbox.CheckState = update.CheckState.Value;
                    }
                    else if (update.Checked.HasValue)
                    {
                        update.Checkbox.Checked = update.Checked.Value;
                    }
                    else if (update.Toggle.HasValue)
                    {
                        // Only Toggle's presence counts, so a Toggle of false still flips the box,
                        // and only when neither CheckState nor Checked is given.
                        update.Checkbox.Checked = !update.Checkbox.Checked;
                    }

                    if (update.Visible.HasValue)
                        update.Checkbox.Visible = update.Visible.Value;

                    if (update.Enabled.HasValue)
                        update.Checkbox.Enabled = update.Enabled.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Every value is clamped to 0..100 before writing, so 130 becomes 100 and -5 becomes 0.
        /// Value is written for every record, so a record cannot change only the visibility.
        /// </summary>
        private void ProcessProgressBarUpdates(ProgressBarUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.ProgressBar))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    update.ProgressBar.Value = Math.Max(0, Math.Min(100, update.Value));

                    if (update.Visible.HasValue)
                        update.ProgressBar.Visible = update.Visible.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Immediate version of a progress-bar record with the same 0..100 clamp. The hardware
        /// handler uses it for its 0, 25, 75 and 100 levels.
        /// </summary>
        public void UpdateProgressBarDirect(ProgressBar progressBar, int value, bool? visible = null, bool? updatedManuallyFlag = null)
        {
            if (!IsControlSafe(progressBar))
                return;
            bool wasManuallyUpdated = updatedManually;

            try
            {
                if (updatedManuallyFlag.HasValue) updatedManually = updatedManuallyFlag.Value;

                progressBar.Value = Math.Max(0, Math.Min(100, value));

                if (visible.HasValue)
                    progressBar.Visible = visible.Value;

            }
            catch (Exception) { }
            finally
            {
                if (updatedManuallyFlag.HasValue) updatedManually = wasManuallyUpdated;
            }
        }

        /// <summary>
        /// Scroll values get the same 0..100 clamp and are written for every record, whatever the
        /// scrollbar's own range.
        /// </summary>
        private void ProcessScrollBarUpdates(ScrollBarUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.ScrollBar))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    update.ScrollBar.Value = Math.Max(0, Math.Min(100, update.Value));

                    if (update.Visible.HasValue)
                        update.ScrollBar.Visible = update.Visible.Value;

                    if (update.Enabled.HasValue)
                        update.ScrollBar.Enabled = update.Enabled.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Checked is written for every record, not optionally. When UpdateEnabled or UpdateVisible
        /// is true, the matching nullable must hold a value. Reading an empty one throws, the catch
        /// swallows it, and the rest of that record is skipped.
        /// </summary>
        private void ProcessRadioButtonUpdates(RadioButtonUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.RadioButton))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    update.RadioButton.Checked = update.Checked;

                    if (update.UpdateEnabled)
                        update.RadioButton.Enabled = update.Enabled.Value;

                    if (update.UpdateVisible)
                        update.RadioButton.Visible = update.Visible.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Enabled and Visible follow the same rule as radio buttons: the Update flag alone
        /// decides, and the value must be present. Text and BackColor also need their Update flag
        /// plus a non-null value.
        /// </summary>
        private void ProcessButtonStateUpdates(ButtonStateUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.Button))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    if (update.UpdateEnabled)
                        update.Button.Enabled = update.Enabled.Value;

                    if (update.UpdateVisible)
                        update.Button.Visible = update.Visible.Value;

                    if (update.UpdateText && update.Text != null)
                        update.Button.Text = update.Text;

                    if (update.UpdateBackColor && update.BackColor.HasValue)
                        update.Button.BackColor = update.BackColor.Value;
                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// A panel property changes only when its Update flag is set and its value is present;
        /// otherwise the record leaves it alone.
        /// </summary>
        private void ProcessPanelUpdates(PanelUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.Panel))
                        continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    if (update.UpdateBackColor && update.BackColor.HasValue)
                        update.Panel.BackColor = update.BackColor.Value;

                    if (update.UpdateVisible && update.Visible.HasValue)
                        update.Panel.Visible = update.Visible.Value;

                }
                catch (Exception)
                {
                    // Continue processing on error
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Applies status radio-button records. Every record is skipped once formClosingEvent is
        /// set, so no status write reaches a closing form.
        /// </summary>
        private void ProcessAllStatusUpdates(StatusUpdate[] updates)
        {
            if (updates == null || updates.Length == 0)
                return;

            foreach (var update in updates)
            {
                bool wasManuallyUpdated = updatedManually;

                try
                {
                    if (!IsControlSafe(update.RadioButton)) continue;
                    if (formClosingEvent.IsSet) continue;

                    if (update.UpdatedManually.HasValue)
                        updatedManually = update.UpdatedManually.Value;

                    // Update button checked state
                    if (update.ButtonChecked.HasValue)
                        update.RadioButton.Checked = update.ButtonChecked.Value;

                    // Update color
                    if (update.Color.HasValue)
                    {
                        // Color holds a value here, so the default arm only catches a StatusColor
                        // outside the six listed ones.
                        var color = update.Color switch
                        {
                            StatusColor.Black => this.colorBlack,
                            StatusColor.Green => this.colorGreen,
                            StatusColor.Red => this.colorRed,
                            StatusColor.Blue => this.colorBlue,
                            StatusColor.Orange => this.colorOrange,
                            StatusColor.Gray => this.colorGray,
                            _ => colorBlack // default to black if color doesn't match
                        };
                        update.RadioButton.ForeColor = color;
                    }

                    // Update text
                    if (update.UseEllipsis == true)
                    {
                        // Ellipsis wins over UpdateText. When Message is null, the button's
                        // current text is animated, driven by applicationMonitorCounter.
                        string baseText = update.Message ?? update.RadioButton.Text;
                        string newText = ApplyEllipsis(update.RadioButton, applicationMonitorCounter, baseText);
                        update.RadioButton.Text = newText;
                    }
                    else if (update.UpdateText == true && update.Message != null)
                    {
                        update.RadioButton.Text = update.Message;
                    }

                    // Refresh if requested
                    if (update.ShouldRefresh == true)
                    {
                        // Refresh repaints the button at once instead of waiting for the next
                        // paint message.
                        update.RadioButton.Refresh();
                    }
                }
                catch (Exception)
                {
                    // Continue processing other updates
                }
                finally
                {
                    if (update.UpdatedManually.HasValue)
                        updatedManually = wasManuallyUpdated;
                }
            }
        }

        /// <summary>
        /// Direct status write used by the hardware handler. Checked is always set. colorIndex 1
        /// picks green, 0 picks black, and any other value picks red, so 2 or -1 gives red.
        /// </summary>
        public void UpdateStatusDirect(RadioButton radioButton, string message, bool buttonChecked, int colorIndex, bool refresh = false, bool? updatedManuallyFlag = null, bool? useEllipsis = null)
        {
            if (!IsControlSafe(radioButton))
                return;
            if (formClosingEvent.IsSet)
                return;
            bool wasManuallyUpdated = updatedManually;

            try
            {
                // Set flag directly - no queuing
                if (updatedManuallyFlag.HasValue) updatedManually = updatedManuallyFlag.Value;

                radioButton.Checked = buttonChecked;
                radioButton.ForeColor = colorIndex == 1 ? colorGreen : colorIndex == 0 ? colorBlack : colorRed;

                if (useEllipsis == true)
                {
                    string baseText = message ?? radioButton.Text;
                    string newText = ApplyEllipsis(radioButton, applicationMonitorCounter, baseText);
                    radioButton.Text = newText;
                }
                else if (message != null)
                {
                    radioButton.Text = message;
                }

                if (refresh) radioButton.Refresh();
            }
            catch (Exception) { }
            finally
            {
                if (updatedManuallyFlag.HasValue) updatedManually = wasManuallyUpdated;
            }
        }

        /// <summary>
        /// Builds an animated dot suffix. Trailing dots are trimmed first so repeated calls never
        /// pile them up, then counter % 4 dots are appended. Example: "Searching..." with counter 6
        /// gives "Searching" plus 2 dots, which is "Searching..". If both text and control text are
        /// null, only the dots are returned.
        /// </summary>
        private string ApplyEllipsis(Control control, int counter, string text = null)
        {
            string baseText = (text ?? control.Text ?? "").TrimEnd('.');
            int ellipsisCount = counter % 4;
            string ellipsis = new string('.', ellipsisCount);
            return baseText + ellipsis;
        }


        #endregion

        /// <summary>
        /// Each tested bit of flags empties one updateData queue, and bits not tested here are
        /// ignored. A null queue is skipped by the null-conditional call. Example: (1L &lt;&lt; 48)
        /// | (1L &lt;&lt; 0) clears LabelUpdates and PortUpdates only.
        /// </summary>
        private void ClearProcessedQueues(long flags)
        {
            if ((flags & (1L << 56)) != 0)
                updateData.ButtonStateUpdates?.Clear();

            if ((flags & (1L << 48)) != 0)
                updateData.LabelUpdates?.Clear();

            if ((flags & (1L << 57)) != 0)
                updateData.PanelUpdates?.Clear();

            if ((flags & (1L << 58)) != 0)
                updateData.StatusUpdates?.Clear();

            if ((flags & (1L << 52)) != 0)
                updateData.CheckboxUpdates?.Clear();

            if ((flags & (1L << 50)) != 0)
                updateData.TextboxUpdates?.Clear();

            if ((flags & (1L << 49)) != 0)
                updateData.ComboboxUpdates?.Clear();

            if ((flags & (1L << 51)) != 0)
                updateData.PictureboxUpdates?.Clear();

            if ((flags & (1L << 53)) != 0)
                updateData.ProgressBarUpdates?.Clear();

            if ((flags & (1L << 55)) != 0)
                updateData.RadioButtonUpdates?.Clear();

            // The trackbar and port queues use bits 24 and 0, apart from the 48 to 58 block used
            // by the other control queues.
            if ((flags & (1L << 24)) != 0)
                updateData.TrackbarUpdates?.Clear();

            if ((flags & (1L << 0)) != 0)
                updateData.PortUpdates?.Clear();
        }
    }
}
