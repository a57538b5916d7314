/*
 * Gathers UI change requests into the shared updateData object and marks each kind of request as a
 * bit in pendingFlags. It also redraws the orientation chart, arrow pictures, electrode labels and
 * border glow on each timer tick. The Request methods merge every call into the pending entry for
 * its control while holding a lock on updateData, then set the matching UIUpdateFlags bit with a
 * compare-and-swap loop. Monitor text does not go through updateData: it is queued straight into
 * the settings form, and LogErrorMonitor and LogMessageMonitor check IsMonitorReady before
 * queuing. Graphics_Timer_Tick reads the averaged perceived and residual values, appends them to
 * the time chart, and sizes arrow PictureBoxes through ResizePictureBox.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using Windows.Gaming.Input;
using System.Linq.Expressions;

namespace _norvoNo
{
    public partial class PeldeTorProgram
    {
        /// <summary>
        /// Queues a change for one button. A pending entry for the same button is merged rather
        /// than replaced. Arguments left null keep the pending values, and each Update flag is ORed
        /// with the pending one, so a later call can't cancel a change an earlier call asked for.
        /// For example, a call with text "Start" and then a call with enabled false leave one entry
        /// that changes both text and enabled state.
        /// </summary>
        public void RequestButtonStateUpdate(
            Button button,
            string? text = null,
            bool? visible = null,
            bool? enabled = null,
            Color? backColor = null,
            bool? updatedManually = null
        )
        {
            // The lock makes the read-modify-write of the dictionary entry atomic against other
            // callers locking updateData.
            lock (updateData)
            {
                if (updateData.ButtonStateUpdates.TryGetValue(button, out var existing))
                {
                    updateData.ButtonStateUpdates[button] = new ButtonStateUpdate
                    {
                        Button = button,
                        Enabled = enabled ?? existing.Enabled,
                        Text = text ?? existing.Text,
                        Visible = visible ?? existing.Visible,
                        BackColor = backColor ?? existing.BackColor,
                        UpdateText = text != null || existing.UpdateText,
                        UpdateEnabled = enabled != null || existing.UpdateEnabled,
                        UpdateVisible = visible != null || existing.UpdateVisible,
                        UpdateBackColor = backColor != null || existing.UpdateBackColor,
                        UpdatedManually = updatedManually ?? existing.UpdatedManually
                    };
                }
                else
                {
                    updateData.ButtonStateUpdates[button] = new ButtonStateUpdate
                    {
                        Button = button,
                        Enabled = enabled,
                        Text = text,
                        Visible = visible,
                        BackColor = backColor,
                        UpdateText = text != null,
                        UpdateEnabled = enabled != null,
                        UpdateVisible = visible != null,
                        UpdateBackColor = backColor != null,
                        UpdatedManually = updatedManually
                    };
                }
            }

            // The flag is set after the lock is released, so the entry is already stored when the
            // bit becomes visible.
            SetUIFlag(UIUpdateFlags.ButtonStates);
        }

        /// <summary>
        /// Merges status changes per radio button, like RequestButtonStateUpdate. UpdateText sticks
        /// once any call passes a message. ShouldRefresh behaves differently: a later explicit
        /// false replaces a pending true.
        /// </summary>
        public void RequestStatusUpdate(
            RadioButton radioButton,
            string? message = null,
            bool? buttonChecked = null,
            StatusColor? color = null,
            bool? refresh = null,
            bool? updatedManually = null,
            bool? useEllipsis = null
        )
        {
            lock (updateData)
            {
                if (updateData.StatusUpdates.TryGetValue(radioButton, out var existing))
                {
                    updateData.StatusUpdates[radioButton] = new StatusUpdate
                    {
                        RadioButton = radioButton,
                        Message = message ?? existing.Message,
                        ButtonChecked = buttonChecked ?? existing.ButtonChecked,
                        Color = color ?? existing.Color,
                        ShouldRefresh = refresh ?? existing.ShouldRefresh,
                        UpdateText = message != null || existing.UpdateText == true,
                        UpdatedManually = updatedManually ?? existing.UpdatedManually,
                        UseEllipsis = useEllipsis ?? existing.UseEllipsis
                    };
                }
                else
                {
                    // On a first entry, a null refresh is stored as false.
                    updateData.StatusUpdates[radioButton] = new StatusUpdate
                    {
                        RadioButton = radioButton,
                        Message = message,
                        ButtonChecked = buttonChecked,
                        Color = color,
                        ShouldRefresh = refresh == true,
                        UpdateText = message != null,
                        UpdatedManually = updatedManually,
                        UseEllipsis = useEllipsis
                    };
                }
            }

            SetUIFlag(UIUpdateFlags.StatusUpdate);
        }

        /// <summary>
        /// Unlike the other Request methods, this doesn't merge: each call replaces GCArrayData as
        /// a whole, so only the last call before the flag is handled survives. The arrays are
        /// stored as references and are not copied, so changes the caller makes to them later are
        /// seen by whatever reads GCArrayData.
        /// </summary>
        public void RequestSubMenuUpdate(
            ToolStripMenuItem menuItem,
            bool[] buttonArray,
            GameControllerSwitchPosition[] switchArray,
            double[] axisArray,
            bool? updatedManually = null
        )
        {
            lock (updateData)
            {
                updateData.GCArrayData = new GCArray
                {
                    MenuItem = menuItem,
                    ButtonArray = buttonArray,
                    SwitchArray = switchArray,
                    AxisArray = axisArray,
                    UpdatedManually = updatedManually
                };
            }

            SetUIFlag(UIUpdateFlags.UpdateGCSubmenu);
        }

        /// <summary>
        /// Order matters here. A closed settings GUI rejects everything, including errors. Error
        /// and Message modes are accepted whenever the GUI is open. Bypass skips the mode match.
        /// Only then do the mode and the per-direction Show switches decide.
        /// </summary>
        public bool IsMonitorReady(GUIMode requiredMode, MonitorDirection monitorDirection)
        {
            if (!settingsGUI.IsOpen)
                return false;

            if (requiredMode == GUIMode.Error || requiredMode == GUIMode.Message)
                return true;

            if (monitorDirection == MonitorDirection.Bypass)
                return true;

            if (settingsGUI.Mode != requiredMode)
                return false;

            return monitorDirection switch
            {
                MonitorDirection.Receive => settingsGUI.ShowReceive,
                MonitorDirection.Send => settingsGUI.ShowSend,
                MonitorDirection.Both => settingsGUI.ShowReceive || settingsGUI.ShowSend,
                MonitorDirection.None => false,
                _ => false
            };
        }

        /// <summary>
        /// Doesn't check IsMonitorReady itself, so callers that want filtering must check it first,
        /// as the Log methods do.
        /// </summary>
        public void RequestMonitorUpdate(
            string? timestamp,
            string source,
            string content,
            GUIMode requiredMode,
            MonitorDirection monitorDirection,
            bool clearFirst = false
        )
        {
            // A missing timestamp is filled with local time as hours, minutes, seconds and
            // milliseconds.
            timestamp ??= DateTime.Now.ToString("HH:mm:ss.fff");
            _guiSettingsForm.EnqueueMonitorMessage(
                timestamp,
                source,
                content,
                requiredMode,
                monitorDirection,
                clearFirst
            );
        }

        public void RequestMonitorUpdate(
            string source,
            string content,
            GUIMode requiredMode,
            MonitorDirection monitorDirection,
            bool clearFirst = false
        )
        {
            // Passes a null timestamp so the message is stamped with the current time.
            RequestMonitorUpdate(null, source, content, requiredMode, monitorDirection, clearFirst);
        }

        public void LogErrorMonitor(string source, string message, bool clearFirst = false)
        {
            // With GUIMode.Error and Bypass, IsMonitorReady reduces to whether the settings GUI is
            // open.
            if (IsMonitorReady(GUIMode.Error, MonitorDirection.Bypass))
                RequestMonitorUpdate(
                    source,
                    message,
                    GUIMode.Error,
                    MonitorDirection.Bypass,
                    clearFirst
                );
        }

        public void LogMessageMonitor(string source, string message, bool clearFirst = false)
        {
            if (IsMonitorReady(GUIMode.Message, MonitorDirection.Bypass))
                RequestMonitorUpdate(
                    source,
                    message,
                    GUIMode.Message,
                    MonitorDirection.Bypass,
                    clearFirst
                );
        }

        // Flag management

        private void SetUIFlag(UIUpdateFlags flag)
        {
            // Lock-free OR into pendingFlags: if another thread changes the value between the read
            // and the swap, CompareExchange returns a different value and the loop retries with
            // the fresh flags, so no bit set concurrently is lost.
            long initialFlags,
                newFlags;
            do
            {
                initialFlags = pendingFlags;
                newFlags = initialFlags | (long)flag;
            } while (
                Interlocked.CompareExchange(ref pendingFlags, newFlags, initialFlags)
                != initialFlags
            );
        }

        /// <summary>
        /// A null formClosingEvent counts as not closing; only a set event makes the control
        /// unsafe.
        /// </summary>
        private bool IsControlSafe(Control? control)
        {
            if (control == null)
                return false;
            if (control.IsDisposed)
                return false;
            if (this.IsDisposed)
                return false;
            if (formClosingEvent?.IsSet == true)
                return false;

            return true;
        }

        /// <summary>
        /// One redraw pass: refresh the averages, chart the new point, then update the plane view,
        /// the head view and the glow.
        /// </summary>
        private void Graphics_Timer_Tick(object? sender, EventArgs? e)
        {
            // update the values
            if (perceivedVals.counter != 0)
                perceivedVals.GetAverage();
            if (residualCurrentVals.counter != 0)
                residualCurrentVals.GetAverage();

            var percievedOrientation = perceivedVals.average;
            var percievedPercentage = ThreeAxis.ConvertToPer(
                percievedOrientation,
                currentSettings.stim.minCurrent,
                currentSettings.stim.maxCurrent
            );
            var residualCurrent = residualCurrentVals.average;

            // UpdateTransformedVals gets percentages only when the 2D plane view is active.
            if (!currentSettings.graphics.plane3D)
                UpdateTransformedVals(percievedPercentage);

            ThreeAxis vals1 = new(0.0f);
            ThreeAxis vals2 = new(0.0f);
            float residual1 = 0.0f;
            float residual2 = 0.0f;

            // Only one of the two series sets gets the real values; the other gets zeros. Every
            // series therefore gains exactly one point per tick, and their indices stay aligned.
            if (stimState != StimState.Off)
            {
                // this will be Green
                vals1 = percievedOrientation;
                residual1 = residualCurrent;
            }
            else
            {
                // this will be Blue
                vals2 = percievedOrientation;
                residual2 = residualCurrent;
            }

            graphTimeChart.Series["Yaw"].Points.AddY(vals1.yaw);
            graphTimeChart.Series["Pitch"].Points.AddY(vals1.pitch);
            graphTimeChart.Series["Roll"].Points.AddY(vals1.roll);
            graphTimeChart.Series["Residual"].Points.AddY(residual1);
            graphTimeChart.Series["Yaw_Stim_Off"].Points.AddY(vals2.yaw);
            graphTimeChart.Series["Pitch_Stim_Off"].Points.AddY(vals2.pitch);
            graphTimeChart.Series["Roll_Stim_Off"].Points.AddY(vals2.roll);
            graphTimeChart.Series["Residual_Stim_Off"].Points.AddY(residual2);

            // Checking only Yaw is enough because all eight series grow together. One point is
            // dropped per tick, so each series stays at 101 points once full.
            if (graphTimeChart.Series["Yaw"].Points.Count > 100)
            {
                graphTimeChart.Series["Yaw"].Points.RemoveAt(0);
                graphTimeChart.Series["Pitch"].Points.RemoveAt(0);
                graphTimeChart.Series["Roll"].Points.RemoveAt(0);
                graphTimeChart.Series["Residual"].Points.RemoveAt(0);
                graphTimeChart.Series["Yaw_Stim_Off"].Points.RemoveAt(0);
                graphTimeChart.Series["Pitch_Stim_Off"].Points.RemoveAt(0);
                graphTimeChart.Series["Roll_Stim_Off"].Points.RemoveAt(0);
                graphTimeChart.Series["Residual_Stim_Off"].Points.RemoveAt(0);
            }
            else
            {
                // Axis labels are rebuilt only while the chart is filling; once it is past 100
                // points, the last set of labels stays.
                graphTimeChart.ChartAreas[0].AxisX.CustomLabels.Clear();

                int interval = 20;
                int totalPoints = graphTimeChart.Series["Yaw"].Points.Count;

                // Labels are centred on every 20th point and span 20 positions. With 45 points, i
                // is 0, 20 and 40, giving "10s" over -10..10, "8s" over 10..30 and "6s" over
                // 30..50.
                for (int i = 0; i <= totalPoints; i += interval)
                {
                    int time = 10 - (i / interval) * 2;
                    CustomLabel label = new()
                    {
                        FromPosition = i - (interval / 2),
                        ToPosition = i + (interval / 2),
                        Text = $"{time}s",
                    };

                    graphTimeChart.ChartAreas[0].AxisX.CustomLabels.Add(label);
                }
            }

            // update the 3D models and graphics
            if (currentSettings.graphics.plane3D)
            {
                // When planePos is set, one tick applies the position average with false as the
                // second argument and the profile's global reference. The flag is then cleared, so
                // following ticks apply the velocity average with true and false, until planePos
                // is set again.
                if (planePos)
                {
                    planeInputOrientationPos.GetAverage();
                    ThreeAxis average = planeInputOrientationPos.average;

                    currentModelViewerPlane.SetRotation(
                        average,
                        false,
                        currentInputProfile.dataPlane.globalReference,
                        currentInputProfile.dataPlane.rotationOrder
                    );

                    planePos = false;
                }
                else
                {
                    planeInputOrientationVel.GetAverage();

                    currentModelViewerPlane.SetRotation(
                        planeInputOrientationVel.average,
                        true,
                        false,
                        currentInputProfile.dataPlane.rotationOrder
                    );
                }
            }
            else
            {
                // When phantomYawType is above 5, the yaw and roll percentages swap between the
                // yaw and roll arrows.
                ResizePictureBox(
                    newRectpcboxRotationYaw,
                    pcboxRotationYaw,
                    phantomYawType > 5 ? percievedPercentage.roll : percievedPercentage.yaw,
                    image_rotations_yaw_positive,
                    image_rotations_yaw_negative
                );
                ResizePictureBox(
                    newRectpcboxRotationPitch,
                    pcboxRotationPitch,
                    percievedPercentage.pitch,
                    image_rotations_pitch_positive,
                    image_rotations_pitch_negative
                );
                ResizePictureBox(
                    newRectpcboxRotationRoll,
                    pcboxRotationRoll,
                    phantomYawType > 5 ? percievedPercentage.yaw : percievedPercentage.roll,
                    image_rotations_roll_positive,
                    image_rotations_roll_negative
                );
            }

            if (currentSettings.graphics.head3D)
            {
                currentModelViewerHead.SetRotation(
                    headPosInput.average,
                    true,
                    false,
                    currentInputProfile.dataHMD.rotationOrder
                );
            }
            else
            {
                // The reset hides every arrow and clears every label first. Below, only electrodes
                // with a nonzero value get their label and arrow back, so electrodes at zero stay
                // hidden this tick.
                ResetHeadGraphics();
                var electrodes = electrodesPrimary;

                UpdateElectrodeLabels(electrodes);
                if (electrodes.yaw.val != 0)
                {
                    // The "0.0# mA" format keeps one to two decimals: 2 shows as "2.0 mA" and
                    // 1.234 as "1.23 mA".
                    lblElectrodeYaw.Text = currentSettings.graphics.showCurrentValues
                        ? electrodes.yaw.val.ToString("0.0# mA")
                        : "";
                    if (currentSettings.graphics.showArrows)
                    {
                        // The arrow size comes from GetPercent with twice the configured maximum
                        // current as the upper bound.
                        ResizePictureBox(
                            newRectpcboxElectrodeYaw,
                            pcboxElectrodeYaw,
                            _CppDLL.GetPercent(
                                electrodes.yaw.val,
                                currentSettings.stim.minCurrent,
                                currentSettings.stim.maxCurrent * 2
                            ),
                            image_electrodes_yaw_positive,
                            image_electrodes_yaw_negative
                        );
                    }
                }
                if (electrodes.pitchLeft.val != 0)
                {
                    lblElectrodePitchLeft.Text = currentSettings.graphics.showCurrentValues
                        ? electrodes.pitchLeft.val.ToString("0.0# mA")
                        : "";
                    if (currentSettings.graphics.showArrows)
                    {
                        ResizePictureBox(
                            newRectpcboxElectrodePitchLeft,
                            pcboxElectrodePitchLeft,
                            _CppDLL.GetPercent(
                                electrodes.pitchLeft.val,
                                currentSettings.stim.minCurrent,
                                currentSettings.stim.maxCurrent * 2
                            ),
                            image_electrodes_pitch_positive_LS,
                            image_electrodes_pitch_negative_LS
                        );
                    }
                }
                if (electrodes.pitchRight.val != 0)
                {
                    lblElectrodePitchRight.Text = currentSettings.graphics.showCurrentValues
                        ? electrodes.pitchRight.val.ToString("0.0# mA")
                        : "";
                    if (currentSettings.graphics.showArrows)
                    {
                        ResizePictureBox(
                            newRectpcboxElectrodePitchRight,
                            pcboxElectrodePitchRight,
                            _CppDLL.GetPercent(
                                electrodes.pitchRight.val,
                                currentSettings.stim.minCurrent,
                                currentSettings.stim.maxCurrent * 2
                            ),
                            image_electrodes_pitch_positive_RS,
                            image_electrodes_pitch_negative_RS
                        );
                    }
                }
                if (electrodes.rollLeft.val != 0)
                {
                    lblElectrodeRollLeft.Text = currentSettings.graphics.showCurrentValues
                        ? electrodes.rollLeft.val.ToString("0.0# mA")
                        : "";
                    if (currentSettings.graphics.showArrows)
                    {
                        ResizePictureBox(
                            newRectpcboxElectrodeRollLeft,
                            pcboxElectrodeRollLeft,
                            _CppDLL.GetPercent(
                                electrodes.rollLeft.val,
                                currentSettings.stim.minCurrent,
                                currentSettings.stim.maxCurrent * 2
                            ),
                            image_electrodes_roll_positive_LS,
                            image_electrodes_roll_negative_LS
                        );
                    }
                }
                if (electrodes.rollRight.val != 0)
                {
                    lblElectrodeRollRight.Text = currentSettings.graphics.showCurrentValues
                        ? electrodes.rollRight.val.ToString("0.0# mA")
                        : "";
                    if (currentSettings.graphics.showArrows)
                    {
                        ResizePictureBox(
                            newRectpcboxElectrodeRollRight,
                            pcboxElectrodeRollRight,
                            _CppDLL.GetPercent(
                                electrodes.rollRight.val,
                                currentSettings.stim.minCurrent,
                                currentSettings.stim.maxCurrent * 2
                            ),
                            image_electrodes_roll_positive_RS,
                            image_electrodes_roll_negative_RS
                        );
                    }
                }
            }

            // Each tick moves blue, plus green when glowRed is set or red otherwise, by 10 in the
            // current direction. After 10 steps the direction flips, so while glowRed stays the
            // same, the changed components return to their start after 20 ticks.
            if (glowActive)
            {
                int r = glowColor.R;
                int g = glowColor.G;
                int b = glowColor.B + (glowIncreasing ? 10 : -10);

                if (glowRed)
                    g += glowIncreasing ? 10 : -10;
                else
                    r += glowIncreasing ? 10 : -10;

                glowColor = Color.FromArgb(r, g, b);
                glowStep++;

                if (glowStep >= 10)
                {
                    glowStep = 0;
                    glowIncreasing = !glowIncreasing;
                }

                // Invalidate makes pnlBorder repaint, and the repaint picks up the new glowColor.
                pnlBorder.Invalidate();
            }
        }

        /// <summary>
        /// Shows the positive or negative arrow image, scaled by the size of percent and centred in
        /// rect. Values within ±0.01 hide the box. The size maps linearly from 30% of rect at zero
        /// to 100% at 1, and values above 1 are capped. For example, 0.5 gives 0.7 × 0.5 + 0.3 =
        /// 0.65, so a 100×40 rect yields a 65×26 box offset by (17, 7).
        /// </summary>
        private void ResizePictureBox(
            Rectangle rect,
            PictureBox picbox,
            float percent,
            Image positive,
            Image negative
        )
        {
            float zeroOffset = 0.01f;
            float scaleFactor = 0.30f; // 30% smaller at min
            float maxPercent = 1.0f;

            if (percent >= -1f * zeroOffset && percent <= zeroOffset)
            {
                picbox.Hide();
                return;
            }

            if (percent <= -1 * zeroOffset)
            {
                // negative arrow
                picbox.Image = negative;
            }
            else if (percent >= zeroOffset)
            {
                // positive arrow
                picbox.Image = positive;
            }

            float clampedValue = Math.Abs(percent);
            if (clampedValue > maxPercent)
                clampedValue = maxPercent;

            // The offset is computed with integer division, so an odd leftover loses half a pixel.
            float scaleValue = (1f - scaleFactor) * clampedValue + scaleFactor;

            int scaledWidth = (int)(rect.Width * scaleValue);
            int scaledHeight = (int)(rect.Height * scaleValue);

            picbox.Location = new Point(
                rect.X + (rect.Width - scaledWidth) / 2,
                rect.Y + (rect.Height - scaledHeight) / 2
            );

            picbox.Width = scaledWidth;
            picbox.Height = scaledHeight;
            picbox.Show();
        }

        /// <summary>
        /// Sets the head graphics to a blank state. The " x " placeholders appear only when
        /// showElectrodeValues is on; UpdateElectrodeLabels overwrites them later in the same tick.
        /// </summary>
        private void ResetHeadGraphics()
        {
            pcboxElectrodeYaw.Hide();
            pcboxElectrodePitchLeft.Hide();
            pcboxElectrodePitchRight.Hide();
            pcboxElectrodeRollLeft.Hide();
            pcboxElectrodeRollRight.Hide();
            pcboxElectrodeResidual.Hide();

            lblElectrodeOne.Text = currentSettings.graphics.showElectrodeValues ? " x " : "";
            lblElectrodeTwo.Text = currentSettings.graphics.showElectrodeValues ? " x " : "";
            lblElectrodeThree.Text = currentSettings.graphics.showElectrodeValues ? " x " : "";
            lblElectrodeFour.Text = currentSettings.graphics.showElectrodeValues ? " x " : "";
            lblElectrodeYaw.Text = "";
            lblElectrodePitchLeft.Text = "";
            lblElectrodePitchRight.Text = "";
            lblElectrodeRollLeft.Text = "";
            lblElectrodeRollRight.Text = "";
        }

        /// <summary>
        /// Labels the four electrodes from their incl code: 1 shows the value (0.75 shows as "0.75
        /// mA", 3 as "3.0 mA"), 2 shows "GND", and any other code shows "x". All four are blank
        /// when showElectrodeValues is off.
        /// </summary>
        private void UpdateElectrodeLabels(ElectrodeGroup electrode)
        {
            var labels = new (Label label, ElectrodeGroup.Num electrode)[]
            {
                (lblElectrodeOne, electrode.e1),
                (lblElectrodeTwo, electrode.e2),
                (lblElectrodeThree, electrode.e3),
                (lblElectrodeFour, electrode.e4),
            };

            foreach (var (label, num) in labels)
            {
                if (!currentSettings.graphics.showElectrodeValues)
                {
                    label.Text = "";
                }
                else if (num.incl == 1)
                {
                    label.Text = $"{num.val:0.0#} mA";
                }
                else if (num.incl == 2)
                {
                    label.Text = "GND";
                }
                else
                {
                    label.Text = "x";
                }
            }
        }

        /// <summary>
        /// Makes the secondary Y axis symmetric around zero, sized by the largest magnitude
        /// GetLargest returns, with 1 as the floor. A result of -2.4 gives a range of -2.4 to 2.4,
        /// major ticks every 1.2 and minor grid lines every 0.6.
        /// </summary>
        private void UpdateTimeGraphChart()
        {
            float max = Math.Abs(
                _CppDLL.GetLargest(stimCurrents.yaw, stimCurrents.pitch, stimCurrents.roll, true)
            );
            if (max < 1)
                max = 1;
            float min = -1 * max;
            graphTimeChart.ChartAreas[0].AxisY2.Minimum = min;
            graphTimeChart.ChartAreas[0].AxisY2.Maximum = max;
            graphTimeChart.ChartAreas[0].AxisY2.IntervalAutoMode = IntervalAutoMode.FixedCount;
            graphTimeChart.ChartAreas[0].AxisY2.Interval = (max - min) / 4f;
            graphTimeChart.ChartAreas[0].AxisY2.MinorGrid.Interval = (max - min) / 8f;
            graphTimeChart.ChartAreas[0].AxisY2.IsStartedFromZero = true;
            graphTimeChart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            graphTimeChart.ChartAreas[0].AxisX.LabelStyle.Enabled = true;
        }

        private void lblBottom_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of these hover and leave handlers hands the PictureBox that raised the event to
        /// EngagePcbox or DisengagePcbox, so the same two helpers serve all the icons.
        /// </summary>
        private void pcboxUserSaveProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxUserSaveProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxUserReset_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxUserReset_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxUserDeleteProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxUserDeleteProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxUserSaveProfile_MouseHover_1(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxUserSaveProfile_MouseLeave_1(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxInputDeleteProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxInputDeleteProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxHardwareSaveMode_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxHardwareSaveMode_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxHardwareDeleteMode_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxHardwareDeleteMode_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxComPortSettings_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxComPortSettings_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxComResetDataCount_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxComResetDataCount_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxUdpResetDataCount_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxUdpResetDataCount_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxTxtfileNewTxtfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxTxtfileNewTxtfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxTxtfileConvert_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxTxtfileConvert_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxTxtfileDeleteTextfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxTxtfileDeleteTextfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        /// <summary>
        /// These two handlers follow the same pattern for the settings profile icons.
        /// </summary>
        private void pcboxSettingsSaveProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxSettingsSaveProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }

        private void pcboxSettingsDeleteProfile_MouseHover(object sender, EventArgs e)
        {
            _publicFunctions.EngagePcbox(sender);
        }

        private void pcboxSettingsDeleteProfile_MouseLeave(object sender, EventArgs e)
        {
            _publicFunctions.DisengagePcbox(sender);
        }
    }
}
