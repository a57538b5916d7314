/*
 * Holds the settings window's handlers for the data-log menu toggles, a buffered monitor text box,
 * a serial command box with history, and proportional resizing of the window's controls.
 * EnqueueMonitorMessage formats lines into the concurrent _monitorMessageQueue, and the 200 ms
 * timer created by StartMonitorTimer drains that queue into txtboxMonitor. The autoScroll flag is
 * shared by the flush tick, the VScroll handler and the autoscroll icon, and isProgrammaticScroll
 * keeps the code's own scrolling from counting as a user scroll. GetAdjustableSizing must fill the
 * orig* rectangles, font sizes and fontDpiRatio before any resize, because ResizeControl divides
 * by origRectForm's size.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using _norvoNo.Properties;

namespace _norvoNo;

public partial class GUI_Settings : Form
{
    private void menuDataLogProfileDelete_Click(object sender, EventArgs e)
    {
        // Raises the delete first, then reports the index the combo box still has selected, so
        // subscribers handle the selection after the profile list has changed.
        PassDeleteDataLog?.Invoke();
        PassDataLogSelection?.Invoke(menucmboxDataLogProfile.SelectedIndex);
    }

    private void menuDataLogIncludeTime_Click(object sender, EventArgs e)
    {
        // Every plain include toggle below forwards its sender to the shared ClickBool handler, so
        // they all behave the same and differ only in which menu item is passed.
        ClickBool(sender);
    }

    private void menuDataLogIncludeInputProfile_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDatalogIncludeHardwareProfile_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeHardwareSettings_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeUserProfile_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeInputSource_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeRawData_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeAngAccelPer_Click(object sender, EventArgs e)
    {
        // The angular acceleration entries call OpenMenuSpot with their own item instead of
        // ClickBool, so they behave differently from the other include toggles.
        OpenMenuSpot(menuDataLogIncludeAngAccelPer);
    }

    private void menuDataLogIncludeAngAccelPerYaw_Click(object sender, EventArgs e)
    {
        OpenMenuSpot(menuDataLogIncludeAngAccelPerYaw);
    }

    private void menuDataLogIncludeAngAccelPerPitch_Click(object sender, EventArgs e)
    {
        OpenMenuSpot(menuDataLogIncludeAngAccelPerPitch);
    }

    private void menuDataLogIncludeAngAccelPerRoll_Click(object sender, EventArgs e)
    {
        OpenMenuSpot(menuDataLogIncludeAngAccelPerRoll);
    }

    private void menuDataLogIncludeHeadPosDeg_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeHeadPosDegYaw_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeHeadPosDegPitch_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeHeadPosDegRoll_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludePerceivedAngAccelPer_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludePerceivedAngAccelPerYaw_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludePerceivedAngAccelPerPitch_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludePerceivedAngAccelPerRoll_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeStimCurrents_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeStimCurrentsYaw_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeStimCurrentsPitch_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeStimCurrentsRoll_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeElectrodes_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeElectrodesE1_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeElectrodesE2_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeElectrodesE3_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeElectrodesE4_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void menuDataLogIncludeStimCommands_Click(object sender, EventArgs e)
    {
        ClickBool(sender);
    }

    private void StartMonitorTimer()
    {
        // Each tick drains at most 20 queued lines, so at 200 ms the monitor takes in up to about
        // 100 lines per second; a longer burst stays in the queue for later ticks.
        _monitorFlushTimer = new System.Windows.Forms.Timer
        {
            Interval = 200
        };
        // The Windows Forms timer raises Tick on the UI thread, which is why the tick handler can
        // touch txtboxMonitor directly.
        _monitorFlushTimer.Tick += MonitorFlushTimer_Tick;
        _monitorFlushTimer.Start();
    }

    private void MonitorFlushTimer_Tick(object sender, EventArgs e)
    {
        // The timer can still fire while the form is closing, so a missing or disposed text box
        // ends the tick.
        if (txtboxMonitor == null || txtboxMonitor.IsDisposed)
        {
            return;
        }

        // An empty queue returns before monitorFlushCounter is increased, so the trimming below
        // counts only ticks that had messages, not elapsed time.
        if (_monitorMessageQueue.IsEmpty)
        {
            return;
        }

        var sb = new StringBuilder();
        var needsClear = false;
        var processed = 0;

        // Dequeues in FIFO order and stops after 20 items even if more remain, which keeps each
        // tick short on the UI thread.
        while (processed < 20 && _monitorMessageQueue.TryDequeue(out var item))
        {
            // A clear request drops the lines already gathered in this batch, because the text box
            // will be emptied anyway; only that item and the lines after it are shown.
            if (item.ClearFirst)
            {
                needsClear = true;
                sb.Clear();
            }

            sb.AppendLine(item.Message);
            processed++;
        }

        if (sb.Length > 0)
        {
            // Painting is suspended while text is appended and the caret is moved, so the box does
            // not flicker or show partial scrolling; the finally block always turns redraw back
            // on.
            SendMessage(txtboxMonitor.Handle, WM_SETREDRAW, false, 0);

            try
            {
                if (needsClear)
                {
                    txtboxMonitor.Clear();
                }

                // With autoscroll on, the caret is moved to the end so the newest line stays in
                // view; isProgrammaticScroll is raised around this so txtboxMonitor_VScroll does
                // not read the jump as the user scrolling away.
                if (autoScroll)
                {
                    txtboxMonitor.AppendText(sb.ToString());
                    isProgrammaticScroll = true;
                    txtboxMonitor.SelectionStart = txtboxMonitor.Text.Length;
                    txtboxMonitor.ScrollToCaret();
                    isProgrammaticScroll = false;
                }
                else
                {
                    // With autoscroll off, the selection is saved before appending and restored
                    // afterwards, so the user's reading position and any selection survive new
                    // text arriving.
                    var selectionStart = txtboxMonitor.SelectionStart;
                    var selectionLength = txtboxMonitor.SelectionLength;
                    txtboxMonitor.AppendText(sb.ToString());
                    txtboxMonitor.SelectionStart = selectionStart;
                    txtboxMonitor.SelectionLength = selectionLength;
                }
            }
            finally
            {
                // Re-enables drawing and invalidates, because drawing was suspended and text
                // changed without being painted.
                SendMessage(txtboxMonitor.Handle, WM_SETREDRAW, true, 0);
                txtboxMonitor.Invalidate();
            }
        }

        monitorFlushCounter++;
        // The line-count trim runs only on every fifth tick that had messages, about once a second
        // under steady traffic.
        if (monitorFlushCounter >= 5)
        {
            monitorFlushCounter = 0;
            // GetLineFromCharIndex is zero-based, so the line of the last character plus one gives
            // the number of lines.
            var lineCount = txtboxMonitor.GetLineFromCharIndex(txtboxMonitor.TextLength) + 1;
            if (lineCount > 1000)
            {
                try
                {
                    var charsToRemove = lineCount - 1000;
                    var removeIndex = txtboxMonitor.GetFirstCharIndexFromLine(charsToRemove);

                    // A zero index would mean nothing to delete, so the selection and redraw work
                    // is skipped.
                    if (removeIndex > 0)
                    {
                        SendMessage(txtboxMonitor.Handle, WM_SETREDRAW, false, 0);
                        isProgrammaticScroll = true;
                        try
                        {
                            // Selecting the leading span and replacing it with an empty string
                            // removes those lines in place instead of rebuilding the whole Text.
                            txtboxMonitor.Select(0, removeIndex);
                            txtboxMonitor.SelectedText = "";
                            // Removing text shifts the view, so with autoscroll on the caret is
                            // put back at the end; isProgrammaticScroll is already raised for
                            // this.
                            if (autoScroll)
                            {
                                txtboxMonitor.SelectionStart = txtboxMonitor.TextLength;
                                txtboxMonitor.ScrollToCaret();
                            }
                        }
                        finally
                        {
                            isProgrammaticScroll = false;
                            SendMessage(txtboxMonitor.Handle, WM_SETREDRAW, true, 0);
                            txtboxMonitor.Invalidate();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Touches no controls, only the concurrent queue and flag fields, so it can be called from any
    /// thread; the timer tick does the UI work.
    /// </summary>
    public void EnqueueMonitorMessage(string timestamp, string source, string content,
        PeldeTorProgram.GUIMode mode, PeldeTorProgram.MonitorDirection direction, bool clearFirst = false)
    {
        string marker1;
        // Input and Hardware get a marker only for Receive or Send; any other direction for those
        // modes falls through to "[??]". Error and Message ignore the direction.
        marker1 = mode switch
        {
            PeldeTorProgram.GUIMode.Input when direction == PeldeTorProgram.MonitorDirection.Receive => "[I←]",
            PeldeTorProgram.GUIMode.Input when direction == PeldeTorProgram.MonitorDirection.Send => "[I→]",
            PeldeTorProgram.GUIMode.Hardware when direction == PeldeTorProgram.MonitorDirection.Receive => "[H←]",
            PeldeTorProgram.GUIMode.Hardware when direction == PeldeTorProgram.MonitorDirection.Send => "[H→]",
            PeldeTorProgram.GUIMode.Error => "[E!]",
            PeldeTorProgram.GUIMode.Message => "[M*]",
            _ => "[??]"
        };
        var marker2 = "";
        // inclTimecodes and inputData are read at enqueue time, so toggling an icon affects only
        // lines queued afterwards. Example with both on, timestamp "0.250", Hardware, Receive,
        // source "COM3", content "OK": "0.250" is padded to 12 characters, giving "0.250       ->
        // [H←] COM3: OK".
        if (inclTimecodes)
        {
            marker2 = marker2 + timestamp.PadRight(12) + " -> ";
        }

        marker2 = marker2 + marker1 + " ";
        if (inputData)
        {
            marker2 = marker2 + source + ": ";
        }

        marker2 += content;
        // A clear request first empties the queue so stale lines are never flushed after the
        // clear, then enqueues its own line marked ClearFirst.
        if (clearFirst)
        {
            while (_monitorMessageQueue.TryDequeue(out _))
            {
            }

            // The clear item is added even when the queue is at maxQueueSize, so a clear request
            // is never dropped.
            _monitorMessageQueue.Enqueue(new MonitorQueueItem
            {
                Message = marker2,
                ClearFirst = true
            });
        }
        else if (_monitorMessageQueue.Count < maxQueueSize)
        {
            _monitorMessageQueue.Enqueue(new MonitorQueueItem
            {
                Message = marker2,
                ClearFirst = false
            });
        }
    }

    private void btnSerialSend_Click(object sender, EventArgs e)
    {
        SendSerialMessage();
    }

    private void txtboxSerialHardware_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter sends the command; SuppressKeyPress also keeps the keystroke from reaching the
        // text box as a character.
        if (e.KeyCode == Keys.Return)
        {
            SendSerialMessage();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
        else if (e.KeyCode == Keys.Up)
        {
            // Up moves toward older entries and Down toward newer ones; the index is clamped in
            // NavigateHistory.
            NavigateHistory(-1);
            e.Handled = true;
        }
        else if (e.KeyCode == Keys.Down)
        {
            NavigateHistory(1);
            e.Handled = true;
        }
    }

    private void SendSerialMessage()
    {
        // Leading and trailing whitespace is removed before sending, and a blank or
        // whitespace-only entry sends nothing and leaves the history unchanged.
        var data = txtboxSerialHardware.Text.Trim();
        if (string.IsNullOrEmpty(data))
        {
            return;
        }
        PassSerialSend?.Invoke(data);
        // Only consecutive duplicates are skipped: sending "a", "a", "b", "a" stores "a", "b",
        // "a".
        if (serialHistory.Count == 0 || serialHistory[^1] != data)
        {
            serialHistory.Add(data);
            // The history keeps at most 10 entries; adding an 11th removes the oldest at index 0.
            if (serialHistory.Count > 10)
            {
                serialHistory.RemoveAt(0);
            }
        }

        // Setting the index one past the last entry means the first Up press lands on the most
        // recent command, even when the send was a repeat and nothing was added.
        historyIndex = serialHistory.Count;
        txtboxSerialHardware.Clear();
    }

    private void NavigateHistory(int direction)
    {
        if (serialHistory.Count == 0)
        {
            return;
        }
        // Example with history [a, b, c] and index 3: Up gives 2 and shows "c", Up again gives 1
        // and shows "b". Down past the end is clamped to 2, so the box keeps showing "c" and never
        // returns to empty.
        historyIndex += direction;
        if (historyIndex < 0)
        {
            historyIndex = 0;
        }

        if (historyIndex >= serialHistory.Count)
        {
            historyIndex = serialHistory.Count - 1;
        }

        txtboxSerialHardware.Text = serialHistory[historyIndex];
        // The caret is placed at the end of the recalled text so typing continues after it.
        txtboxSerialHardware.SelectionStart = txtboxSerialHardware.Text.Length;
    }

    private void txtboxMonitor_VScroll(object sender, EventArgs e)
    {
        // Scrolls done by the flush tick or the trim raise isProgrammaticScroll and are ignored
        // here; only user scrolling can turn autoscroll off.
        if (!isProgrammaticScroll)
        {
            // Estimates how many lines fit from the control height and font height. With height
            // 347 and a 15-pixel font that is 23 lines, integer division.
            var visibleLineCount = txtboxMonitor.Height / txtboxMonitor.Font.Height;
            var totalLines = txtboxMonitor.GetLineFromCharIndex(txtboxMonitor.TextLength) + 1;
            // The character under client point (1, 1) is on the top visible line, so its line
            // number tells how far the view is scrolled.
            var currentLine =
                txtboxMonitor.GetLineFromCharIndex(
                    txtboxMonitor.GetCharIndexFromPosition(new Point(1, 1)));
            if (currentLine + visibleLineCount < totalLines)
            {
                autoScroll = false;
                ChangeAutoScrollColor(false);
            }
        }
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        // Clears only the text box; lines still in _monitorMessageQueue will be shown on the next
        // tick.
        txtboxMonitor.Clear();
    }

    private void ChangeTimecodeColor(bool active)
    {
        // The white icon marks the option as active and the plain icon as inactive; the same
        // pattern is used for the input-name and autoscroll icons below.
        if (active)
        {
            pcboxTimecodes.Image = Resources.IconsWhite_Timestamp;
        }
        else
        {
            pcboxTimecodes.Image = Resources.Icons_Timestamp;
        }
    }

    private void ChangeInputDataColor(bool active)
    {
        if (active)
        {
            pcboxInputName.Image = Resources.IconsWhite_InputName;
        }
        else
        {
            pcboxInputName.Image = Resources.Icons_InputName;
        }
    }

    private void ChangeAutoScrollColor(bool active)
    {
        if (active)
        {
            pcboxAutoscroll.Image = Resources.IconsWhite_Autoscroll;
        }
        else
        {
            pcboxAutoscroll.Image = Resources.Icons_Autoscroll;
        }
    }

    private void pcboxTimecodes_Click(object sender, EventArgs e)
    {
        // Each icon click flips its flag and then repaints the icon to match, so the icon always
        // shows the current state.
        inclTimecodes = !inclTimecodes;
        ChangeTimecodeColor(inclTimecodes);
    }

    private void pcboxInputName_Click(object sender, EventArgs e)
    {
        inputData = !inputData;
        ChangeInputDataColor(inputData);
    }

    private void pcboxAutoscroll_Click(object sender, EventArgs e)
    {
        // Turning autoscroll on here does not scroll at once; the next flush tick with new text
        // moves the caret to the end.
        autoScroll = !autoScroll;
        ChangeAutoScrollColor(autoScroll);
    }

    private void pcboxTimecodes_MouseHover(object sender, EventArgs e)
    {
        // Hover and leave for all three icons delegate to the shared _publicFunctions helpers,
        // passing the picture box as sender.
        _publicFunctions.EngagePcbox(sender);
    }

    private void pcboxTimecodes_MouseLeave(object sender, EventArgs e)
    {
        _publicFunctions.DisengagePcbox(sender);
    }

    private void pcboxInputName_MouseHover(object sender, EventArgs e)
    {
        _publicFunctions.EngagePcbox(sender);
    }

    private void pcboxInputName_MouseLeave(object sender, EventArgs e)
    {
        _publicFunctions.DisengagePcbox(sender);
    }

    private void pcboxAutoscroll_MouseHover(object sender, EventArgs e)
    {
        _publicFunctions.EngagePcbox(sender);
    }

    private void pcboxAutoscroll_MouseLeave(object sender, EventArgs e)
    {
        _publicFunctions.DisengagePcbox(sender);
    }

    private void ResizeControl(Control control, Rectangle originalControlRect, float originalFontSize)
    {
        // A minimized form reports a zero client size; returning early avoids scaling every
        // control to zero and a zero font size.
        if (control == null || base.ClientRectangle.Width == 0 || base.ClientRectangle.Height == 0)
        {
            return;
        }
        // Ratios are taken from the current client area against origRectForm, and every position
        // and size is computed from the original rectangle, not the current one, so repeated
        // resizes never accumulate rounding error.
        var widthRatio = (float)base.ClientRectangle.Width / (float)origRectForm.Width;
        var heightRatio = (float)base.ClientRectangle.Height / (float)origRectForm.Height;
        // Child controls inside group boxes or panels have locations relative to their parent, and
        // parent and child are scaled by the same ratios, so nested layouts stay consistent.
        var newX = originalControlRect.Location.X * widthRatio;
        var newY = originalControlRect.Location.Y * heightRatio;
        // Example: with a client area twice 584 by 705, both ratios are 2, so the rectangle (510,
        // 319, 62, 23) becomes location (1020, 638) and size 124 by 46; casting to int truncates
        // the fractions.
        control.Location = new Point((int)newX, (int)newY);
        var newWidth = (int)(originalControlRect.Width * widthRatio);
        var newHeight = (int)(originalControlRect.Height * heightRatio);
        // A very small window could round a dimension down to zero, so the size is only applied
        // when both are positive, leaving the previous size otherwise.
        if (newWidth > 0 && newHeight > 0)
        {
            control.Width = newWidth;
            control.Height = newHeight;
        }

        // The smaller ratio is used so text still fits when the window is stretched more in one
        // direction. Example: with original size 9, ratio 2, and fontDpiRatio and adjustFontScale
        // both 1, the font becomes 18.
        var scaleFactor = Math.Min(widthRatio, heightRatio);
        var newFontSize = originalFontSize * scaleFactor * fontDpiRatio * adjustFontScale;
        if (newFontSize > 0f)
        {
            // Family and style are kept from the control's current font; only the size is
            // replaced.
            var newFont = new Font(control.Font.FontFamily, newFontSize, control.Font.Style);
            control.Font = newFont;
        }
    }

    private void ResizeMenuItem(ToolStripItem menuItem, Font newFont)
    {
        // Only ToolStripMenuItem entries get the font, and the method recurses into their
        // drop-down items; other item types and anything under them are left alone.
        if (menuItem is ToolStripMenuItem item)
        {
            item.Font = newFont;
            foreach (ToolStripItem subItem in item.DropDownItems)
            {
                ResizeMenuItem(subItem, newFont);
            }
        }
    }

    private void GUI_Settings_ResizeEnd(object sender, EventArgs e)
    {
    }

    private void GUI_Settings_Resize(object sender, EventArgs e)
    {
        // Runs on every Resize event, so the whole layout is recomputed continuously while the
        // user drags the window edge.
        ResizeChildrenControls();
    }

    private void ResizeChildrenControls()
    {
        // Each control is scaled independently from its own stored rectangle and font size, so the
        // order of these calls does not matter. chnlSensChart is scaled with the graphTimeChart
        // values.
        ResizeControl(btnClear, origRectbtnClear, origFontSizebtnClear);
        ResizeControl(btnHardwareSend, origRectbtnHardwareSend, origFontSizebtnHardwareSend);
        ResizeControl(ckboxHardwareE1, origRectckboxHardwareE1, origFontSizeckboxHardwareE1);
        ResizeControl(ckboxHardwareE2, origRectckboxHardwareE2, origFontSizeckboxHardwareE2);
        ResizeControl(ckboxHardwareE3, origRectckboxHardwareE3, origFontSizeckboxHardwareE3);
        ResizeControl(ckboxHardwareE4, origRectckboxHardwareE4, origFontSizeckboxHardwareE4);
        ResizeControl(chnlSensChart, origRectgraphTimeChart, origFontSizegraphTimeChart);
        ResizeControl(gpboxAxisOrientation, origRectgpboxAxisOrientation, origFontSizegpboxAxisOrientation);
        ResizeControl(gpboxChnlSens, origRectgpboxChnlSens, origFontSizegpboxChnlSens);
        ResizeControl(gpboxComPort, origRectgpboxComPort, origFontSizegpboxComPort);
        ResizeControl(gpboxInputStatus, origRectgpboxInputStatus, origFontSizegpboxInputStatus);
        ResizeControl(gpboxPotentialElectrodes, origRectgpboxPotentialElectrodes, origFontSizegpboxPotentialElectrodes);
        ResizeControl(gpboxTxtfile, origRectgpboxTxtfile, origFontSizegpboxTxtfile);
        ResizeControl(gpboxUdpPort, origRectgpboxUdpPort, origFontSizegpboxUdpPort);
        ResizeControl(lblAxisOrientPitchPos, origRectlblAxisOrientPitchPos, origFontSizelblAxisOrientPitchPos);
        ResizeControl(lblAxisOrientRollPos, origRectlblAxisOrientRollPos, origFontSizelblAxisOrientRollPos);
        ResizeControl(lblAxisOrientYawPos, origRectlblAxisOrientYawPos, origFontSizelblAxisOrientYawPos);
        ResizeControl(lblComAllowText, origRectlblComAllowText, origFontSizelblComAllowText);
        ResizeControl(lblComAllowWrite, origRectlblComAllowWrite, origFontSizelblComAllowWrite);
        ResizeControl(lblComDataBytesIn, origRectlblComDataBytesIn, origFontSizelblComDataBytesIn);
        ResizeControl(lblComStatus, origRectlblComStatus, origFontSizelblComStatus);
        ResizeControl(lblComStatusText, origRectlblComStatusText, origFontSizelblComStatusText);
        ResizeControl(lblHardware, origRectlblHardware, origFontSizelblHardware);
        ResizeControl(lblMonitor, origRectlblMonitor, origFontSizelblMonitor);
        ResizeControl(lblTextfileCompletion, origRectlblTextfileCompletion, origFontSizelblTextfileCompletion);
        ResizeControl(lblTextfileCompletionText, origRectlblTextfileCompletionText, origFontSizelblTextfileCompletionText);
        ResizeControl(lblTextfileStatus, origRectlblTextfileStatus, origFontSizelblTextfileStatus);
        ResizeControl(lblTxtfileStatusText, origRectlblTxtfileStatusText, origFontSizelblTxtfileStatusText);
        ResizeControl(lblUdpAllowText, origRectlblUdpAllowText, origFontSizelblUdpAllowText);
        ResizeControl(lblUdpAllowWrite, origRectlblUdpAllowWrite, origFontSizelblUdpAllowWrite);
        ResizeControl(lblUdpDataBytesIn, origRectlblUdpDataBytesIn, origFontSizelblUdpDataBytesIn);
        ResizeControl(lblUdpSocketStatus, origRectlblUdpSocketStatus, origFontSizelblUdpSocketStatus);
        ResizeControl(lblUdpSocketStatusText, origRectlblUdpSocketStatusText, origFontSizelblUdpSocketStatusText);
        ResizeControl(menuMainStrip, origRectmenuMainStrip, origFontSizemenuMainStrip);
        ResizeControl(pnlAxisOrientPlane, origRectpnlAxisOrientPlane, origFontSizepnlAxisOrientPlane);
        ResizeControl(pcboxAutoscroll, origRectpcboxAutoscroll, origFontSizepcboxAutoscroll);
        ResizeControl(pcboxAxisOrientPitch, origRectpcboxAxisOrientPitch, origFontSizepcboxAxisOrientPitch);
        ResizeControl(pcboxAxisOrientRoll, origRectpcboxAxisOrientRoll, origFontSizepcboxAxisOrientRoll);
        ResizeControl(pcboxAxisOrientYaw, origRectpcboxAxisOrientYaw, origFontSizepcboxAxisOrientYaw);
        ResizeControl(pcboxInputName, origRectpcboxInputName, origFontSizepcboxInputName);
        ResizeControl(pcboxTimecodes, origRectpcboxTimecodes, origFontSizepcboxTimecodes);
        ResizeControl(rdbtnChnlSensPitch, origRectrdbtnChnlSensPitch, origFontSizerdbtnChnlSensPitch);
        ResizeControl(rdbtnChnlSensRoll, origRectrdbtnChnlSensRoll, origFontSizerdbtnChnlSensRoll);
        ResizeControl(rdbtnChnlSensYaw, origRectrdbtnChnlSensYaw, origFontSizerdbtnChnlSensYaw);
        ResizeControl(txtboxMonitor, origRecttxtboxMonitor, origFontSizetxtboxMonitor);
        ResizeControl(txtboxSerialHardware, origRecttxtboxSerialHardware, origFontSizetxtboxSerialHardware);
    }

    private void GetDefaultSizing()
    {
    }

    private void GetAdjustableSizing()
    {
        // The reference layout size every ratio in ResizeControl is divided by; the rectangles
        // that follow are positions and sizes within that layout, relative to each control's
        // parent.
        origRectForm = new Rectangle(0, 0, 584, 705);
        origRectbtnClear = new Rectangle(510, 319, 62, 23);
        origRectbtnHardwareSend = new Rectangle(510, 290, 62, 22);
        origRectckboxHardwareE1 = new Rectangle(50, 32, 54, 26);
        origRectckboxHardwareE2 = new Rectangle(4, 71, 34, 47);
        origRectckboxHardwareE3 = new Rectangle(111, 70, 34, 47);
        origRectckboxHardwareE4 = new Rectangle(48, 122, 56, 26);
        origRectgraphTimeChart = new Rectangle(3, 19, 158, 116);
        origRectgpboxAxisOrientation = new Rectangle(205, 27, 224, 141);
        origRectgpboxChnlSens = new Rectangle(5, 27, 194, 141);
        origRectgpboxComPort = new Rectangle(8, 15, 177, 81);
        origRectgpboxInputStatus = new Rectangle(5, 166, 567, 104);
        origRectgpboxPotentialElectrodes = new Rectangle(435, 27, 137, 141);
        origRectgpboxTxtfile = new Rectangle(381, 15, 177, 81);
        origRectgpboxUdpPort = new Rectangle(195, 15, 177, 81);
        origRectlblAxisOrientPitchPos = new Rectangle(149, maxQueueSize, 80, 23);
        origRectlblAxisOrientRollPos = new Rectangle(1, 99, 69, 23);
        origRectlblAxisOrientYawPos = new Rectangle(30, 2, 71, 23);
        origRectlblComAllowText = new Rectangle(2, 40, 117, 23);
        origRectlblComAllowWrite = new Rectangle(76, 40, 43, 23);
        origRectlblComDataBytesIn = new Rectangle(2, 60, 143, 23);
        origRectlblComStatus = new Rectangle(71, 20, 58, 23);
        origRectlblComStatusText = new Rectangle(2, 20, 112, 23);
        origRectlblHardware = new Rectangle(5, 272, 170, 23);
        origRectlblMonitor = new Rectangle(5, 323, 72, 23);
        origRectlblTextfileCompletion = new Rectangle(maxQueueSize, 60, 36, 23);
        origRectlblTextfileCompletionText = new Rectangle(2, 60, 147, 23);
        origRectlblTextfileStatus = new Rectangle(73, 20, 99, 23);
        origRectlblTxtfileStatusText = new Rectangle(2, 20, 109, 23);
        origRectlblUdpAllowText = new Rectangle(2, 40, 117, 23);
        origRectlblUdpAllowWrite = new Rectangle(76, 40, 43, 23);
        origRectlblUdpDataBytesIn = new Rectangle(2, 60, 143, 23);
        origRectlblUdpSocketStatus = new Rectangle(82, 20, 58, 23);
        origRectlblUdpSocketStatusText = new Rectangle(2, 20, 128, 23);
        origRectmenuMainStrip = new Rectangle(0, 0, 584, 31);
        origRectpnlAxisOrientPlane = new Rectangle(6, 19, 213, 116);
        origRectpcboxAutoscroll = new Rectangle(483, 320, 23, 23);
        origRectpcboxAxisOrientPitch = new Rectangle(144, 52, 34, 51);
        origRectpcboxAxisOrientRoll = new Rectangle(20, 50, 32, 50);
        origRectpcboxAxisOrientYaw = new Rectangle(63, 21, 60, 24);
        origRectpcboxInputName = new Rectangle(450, 320, 23, 23);
        origRectpcboxTimecodes = new Rectangle(417, 320, 23, 23);
        origRectrdbtnChnlSensPitch = new Rectangle(167, 24, 25, 16);
        origRectrdbtnChnlSensRoll = new Rectangle(167, 39, 25, 16);
        origRectrdbtnChnlSensYaw = new Rectangle(167, 9, 25, 16);
        origRecttxtboxMonitor = new Rectangle(12, 348, 561, 347);
        origRecttxtboxSerialHardware = new Rectangle(WM_SETREDRAW, 290, 495, 29);
        origFontSizebtnClear = 9f;
        origFontSizebtnHardwareSend = 9f;
        origFontSizeckboxHardwareE1 = 8.249999f;
        origFontSizeckboxHardwareE2 = 8.249999f;
        origFontSizeckboxHardwareE3 = 8.249999f;
        origFontSizeckboxHardwareE4 = 8.249999f;
        origFontSizegraphTimeChart = 9f;
        origFontSizegpboxAxisOrientation = 9f;
        origFontSizegpboxChnlSens = 9f;
        origFontSizegpboxComPort = 9f;
        origFontSizegpboxInputStatus = 9f;
        origFontSizegpboxPotentialElectrodes = 9f;
        origFontSizegpboxTxtfile = 9f;
        origFontSizegpboxUdpPort = 9f;
        origFontSizelblAxisOrientPitchPos = 9f;
        origFontSizelblAxisOrientRollPos = 9f;
        origFontSizelblAxisOrientYawPos = 9f;
        origFontSizelblComAllowText = 9f;
        origFontSizelblComAllowWrite = 9f;
        origFontSizelblComDataBytesIn = 9f;
        origFontSizelblComStatus = 8.999999f;
        origFontSizelblComStatusText = 9f;
        origFontSizelblHardware = 9f;
        origFontSizelblMonitor = 9f;
        origFontSizelblTextfileCompletion = 9f;
        origFontSizelblTextfileCompletionText = 9f;
        origFontSizelblTextfileStatus = 8.999999f;
        origFontSizelblTxtfileStatusText = 9f;
        origFontSizelblUdpAllowText = 9f;
        origFontSizelblUdpAllowWrite = 9f;
        origFontSizelblUdpDataBytesIn = 9f;
        origFontSizelblUdpSocketStatus = 8.999999f;
        origFontSizelblUdpSocketStatusText = 9f;
        origFontSizemenuMainStrip = 9f;
        origFontSizepnlAxisOrientPlane = 9f;
        origFontSizepcboxAutoscroll = 9f;
        origFontSizepcboxAxisOrientPitch = 9f;
        origFontSizepcboxAxisOrientRoll = 9f;
        origFontSizepcboxAxisOrientYaw = 9f;
        origFontSizepcboxInputName = 9f;
        origFontSizepcboxTimecodes = 9f;
        origFontSizerdbtnChnlSensPitch = 6.75f;
        origFontSizerdbtnChnlSensRoll = 6.75f;
        origFontSizerdbtnChnlSensYaw = 6.75f;
        origFontSizetxtboxMonitor = 8.999999f;
        origFontSizetxtboxSerialHardware = 9f;
        // Uses the bounds of the screen the form is on, so on a multi-monitor setup the window is
        // sized for its own monitor.
        var height = Screen.FromControl(this).Bounds.Height;
        var width = Screen.FromControl(this).Bounds.Width;
        // The reference aspect ratio is width over height, 584 / 705, about 0.828, and it is kept
        // when the form is resized below.
        var num = (float)origRectForm.Width / (float)origRectForm.Height;
        float newMaxHeight;
        // The form height is two thirds of the shorter screen dimension. Example: a 1920 by 1080
        // screen gives a height of 720 and a width of 720 × 0.828, about 596.4, rounded to 596.
        if (height < width)
        {
            newMaxHeight = height / 1.5f;
        }
        else
        {
            newMaxHeight = width / 1.5f;
        }

        var num3 = newMaxHeight * num;
        var newHeight = (int)Math.Round((double)newMaxHeight);
        var newWidth = (int)Math.Round((double)num3);
        float dpiX;
        // Graphics.FromHwnd with IntPtr.Zero measures the desktop, so dpiX is the system
        // horizontal DPI; the using block releases the Graphics object right away.
        using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
        {
            dpiX = graphics.DpiX;
        }

        // Scales font sizes by 96 over the system DPI: 1 at 96 DPI, and about 0.667 at 144 DPI, so
        // larger DPI settings shrink the font size passed to ResizeControl.
        fontDpiRatio = 96f / dpiX;
        // Changing Size can raise the Resize handler, but ResizeChildrenControls is also called
        // directly, so the controls are scaled even when the size did not change.
        base.Size = new Size(newWidth, newHeight);
        ResizeChildrenControls();
    }
}
