/*
 * Reads the headset orientation from an OpenXR session and turns it into yaw, pitch and roll in
 * degrees, measured from a reset pose. It also drives the form's per-user stimulation and channel
 * controls. GetOpenXRHMDPos runs one full wait, begin, locate and end frame cycle under
 * vrSystemLock, keeps reset and pause state in shared fields, and hands the angles to
 * ProcessHeadData and the input monitor. User profiles from usersList fill the sync checkboxes,
 * the stored smoothing and sensitivity values and the impedance boxes, and through the trackbars
 * they set the stimulation currents. Trackbar ValueChanged handlers turn slider positions into
 * stimCurrents, chnlSmooth and chnlSens, so the plus and minus buttons and profile loading change
 * those values by setting a trackbar Value and letting the event run. The three channel trackbars
 * are shared by smoothing and sensitivity, and channelSmoothing picks which conversion applies.
 */
using System;
using System.Windows.Forms;
using _norvoNo;
using Silk.NET.OpenXR;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Returns false when no usable pose is available: shutting down, no session, session
        /// outside Ready..Focused, a frame or locate failure, an invalid orientation, or any
        /// exception. Returns true with all-zero angles when the HMD is not linked or is paused,
        /// and true with real angles otherwise. Each successful call begins and ends one OpenXR
        /// frame, so xrWaitFrame paces how often it can run.
        /// </summary>
        private unsafe bool GetOpenXRHMDPos(out ThreeAxis euler)
        {
            // Callers get zero angles on every early return made before the angles are computed.
            euler = new ThreeAxis(0f);

            // Cheap check before taking the lock. It is repeated inside because shutdown or
            // session teardown may happen while this thread waits on vrSystemLock.
            if (isShuttingDownVR || xrSession.Handle == 0)
                return false;

            lock (vrSystemLock)
            {
                if (isShuttingDownVR || xrSession.Handle == 0)
                    return false;

                try
                {
                    // OpenXR orders Idle, Ready, Synchronized, Visible and Focused one after
                    // another, so this admits Ready through Focused inclusive and rejects Idle,
                    // Stopping and later states.
                    if (xrSessionState < SessionState.Ready || xrSessionState > SessionState.Focused)
                        return false;

                    FrameState frameState = new FrameState { Type = StructureType.FrameState };
                    // Blocks until the runtime is ready for the next frame and fills
                    // PredictedDisplayTime, which both LocateSpace and EndFrame below use.
                    Result waitResult = xrApi.WaitFrame(xrSession, null, &frameState);

                    if (waitResult != Result.Success)
                    {
                        if (waitResult == Result.ErrorSessionNotRunning || waitResult == Result.ErrorSessionLost)
                            return false;
                        return false;
                    }

                    Result beginResult = xrApi.BeginFrame(xrSession, null);
                    // FrameDiscarded is not Result.Success, so it lands in this branch. Only that
                    // code counts toward the restart threshold; other failures return without
                    // touching the counter.
                    if (beginResult != Result.Success)
                    {
                        if (beginResult == Result.ErrorSessionNotRunning || beginResult == Result.ErrorSessionLost)
                            return false;

                        if (beginResult == Result.FrameDiscarded)
                        {
                            consecutiveBeginFrameFailures++;
                            // After MAX_BEGIN_FRAME_FAILURES discarded frames in a row, the
                            // counter is cleared before RestartOpenXRSession so the next session
                            // counts from zero.
                            if (consecutiveBeginFrameFailures >= MAX_BEGIN_FRAME_FAILURES)
                            {
                                consecutiveBeginFrameFailures = 0;
                                RestartOpenXRSession();
                                return false;
                            }

                            return false;
                        }
                        return false;
                    }

                    // Any successful BeginFrame ends the run of discards.
                    consecutiveBeginFrameFailures = 0;

                    SpaceLocation viewLocation = new SpaceLocation { Type = StructureType.SpaceLocation };
                    // Locates the view space inside the local space at the predicted display time.
                    // The result is checked only after EndFrame, so the frame begun above is
                    // closed on every path that reaches this line.
                    Result locateResult = xrApi.LocateSpace(xrViewSpace, xrLocalSpace, frameState.PredictedDisplayTime, &viewLocation);

                    // Ends the frame with zero layers and opaque blending at the same display
                    // time. Nothing is drawn here; the call keeps each BeginFrame paired with an
                    // EndFrame.
                    FrameEndInfo endInfo = new FrameEndInfo
                    {
                        Type = StructureType.FrameEndInfo,
                        DisplayTime = frameState.PredictedDisplayTime,
                        EnvironmentBlendMode = Silk.NET.OpenXR.EnvironmentBlendMode.Opaque,
                        LayerCount = 0,
                        Layers = null
                    };

                    xrApi.EndFrame(xrSession, &endInfo);

                    if (locateResult != Result.Success)
                        return false;

                    // A pose can be located and still lack a valid orientation, and without this
                    // bit the quaternion is not used.
                    if ((viewLocation.LocationFlags & SpaceLocationFlags.OrientationValidBit) == 0)
                        return false;

                    Quaternionf currentOrientation = viewLocation.Pose.Orientation;

                    // A reset makes the current pose the new zero. The relative rotation computed
                    // below then comes out as identity on this call, giving angles of 0, 0, 0.
                    if (shouldResetHMD)
                    {
                        initialOrientation = currentOrientation;
                        previousOrientation = initialOrientation;
                        identicalMatrixCounter = 0;
                        shouldResetHMD = false;
                        RequestLabelUpdate(lblHmdStatus, "Status: HMD position reset",
                            foreColor: colorGreen);
                    }

                    // Readings within 0.0001 per component count as identical. On the 11th
                    // identical reading in a row the counter passes 10 and the paused status is
                    // requested, and it is requested again on every further identical reading.
                    bool identicalOrientation = AreQuaternionsEqual(currentOrientation, previousOrientation);
                    if (identicalOrientation)
                    {
                        identicalMatrixCounter++;
                        if (identicalMatrixCounter > 10)
                        {
                            RequestLabelUpdate(lblHmdStatus, "Status: Headset paused",
                                foreColor: colorBlue);
                        }
                    }
                    else
                    {
                        // The first changed orientation after any identical reading, even a single
                        // one, posts the streaming status and clears the count.
                        if (identicalMatrixCounter > 0)
                        {
                            RequestLabelUpdate(lblHmdStatus, "Status: Headset streaming data from OpenXR.",
                                foreColor: colorGreen);
                            identicalMatrixCounter = 0;
                        }
                    }

                    // Stored after the comparison so the next call compares against this reading.
                    previousOrientation = currentOrientation;

                    // Unlinked or paused headsets still return true, but with zero angles, so the
                    // caller gets a neutral pose instead of the last real angles.
                    if (!isHMDLinked || identicalMatrixCounter > 10)
                    {
                        euler = new ThreeAxis(0f);
                        return true;
                    }

                    // Conjugate of the reference pose. For the unit quaternions OpenXR reports,
                    // this equals the inverse, so inverse(initial) * current is the rotation from
                    // the reset pose to now.
                    Quaternionf inverseInitial = new Quaternionf(
                        -initialOrientation.X,
                        -initialOrientation.Y,
                        -initialOrientation.Z,
                        initialOrientation.W
                    );

                    Quaternionf orient = MultiplyQuaternions(inverseInitial, currentOrientation);
                    euler = QuaternionToEuler(orient);

                    // ProcessHeadData takes the angles by ref, so the monitor below shows whatever
                    // it leaves in euler.
                    ProcessHeadData(ref euler);

                    // Formatting is skipped unless the input monitor is ready to receive.
                    if (IsMonitorReady(GUIMode.Input, MonitorDirection.Receive))
                    {
                        // The full data view prints each axis through FormatForNegatives;
                        // otherwise ThreeAxis.ToString is used.
                        string displayData = settingsGUI.IsOpen && settingsGUI.ShowFullData ?
                            $"{_publicFunctions.FormatForNegatives(euler.yaw)} {_publicFunctions.FormatForNegatives(euler.pitch)} {_publicFunctions.FormatForNegatives(euler.roll)}" :
                            euler.ToString();
                        RequestMonitorUpdate("OpenXR HMD", displayData, GUIMode.Input, MonitorDirection.Receive);
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Component-wise comparison with an absolute tolerance, used to detect a headset stream
        /// that has stopped changing.
        /// </summary>
        private bool AreQuaternionsEqual(Quaternionf q1, Quaternionf q2, float tolerance = 0.0001f)
        {
            return Math.Abs(q1.X - q2.X) < tolerance &&
                   Math.Abs(q1.Y - q2.Y) < tolerance &&
                   Math.Abs(q1.Z - q2.Z) < tolerance &&
                   Math.Abs(q1.W - q2.W) < tolerance;
        }

        private Quaternionf InverseQuaternion(Quaternionf q)
        {
            return new Quaternionf(-q.X, -q.Y, -q.Z, q.W);
        }

        /// <summary>
        /// Hamilton product q1 * q2 with components in x, y, z, w order, so q2 is applied first and
        /// q1 second. Example: q1 = identity (0, 0, 0, 1) returns q2 unchanged.
        /// </summary>
        private Quaternionf MultiplyQuaternions(Quaternionf q1, Quaternionf q2)
        {
            return new Quaternionf(
                q1.W * q2.X + q1.X * q2.W + q1.Y * q2.Z - q1.Z * q2.Y,
                q1.W * q2.Y - q1.X * q2.Z + q1.Y * q2.W + q1.Z * q2.X,
                q1.W * q2.Z + q1.X * q2.Y - q1.Y * q2.X + q1.Z * q2.W,
                q1.W * q2.W - q1.X * q2.X - q1.Y * q2.Y - q1.Z * q2.Z
            );
        }

        /// <summary>
        /// Converts to degrees: pitch from asin of the X term, yaw from atan2 of the Y terms, roll
        /// from atan2 of the Z terms. Example: a 90° turn about Y, q = (0, 0.7071, 0, 0.7071),
        /// gives sinp 0, ysin 1, ycos 0, rsin 0 and rcos 1, so yaw is 90 and pitch and roll are 0.
        /// </summary>
        private ThreeAxis QuaternionToEuler(Quaternionf q)
        {
            ThreeAxis angles = new ThreeAxis(0f);
            double sinp = 2f * (q.W * q.X - q.Y * q.Z);

            // Rounding can push sinp slightly past ±1, where Asin returns NaN, so pitch is pinned
            // to ±90 degrees with the sign of sinp. Example: sinp of -1.0000001 gives -90.
            if (Math.Abs(sinp) >= 1d)
                angles.pitch = (float)(CopySign((float)Math.PI / 2, (float)sinp) * (180d / Math.PI));
            else
                angles.pitch = (float)(Math.Asin(sinp) * (180d / Math.PI));

            double ysin = 2f * (q.W * q.Y + q.Z * q.X);
            double ycos = 1f - 2f * (q.X * q.X + q.Y * q.Y);
            angles.yaw = (float)(Math.Atan2(ysin, ycos) * (180d / Math.PI));

            double rsin = 2f * (q.W * q.Z + q.X * q.Y);
            double rcos = 1f - 2f * (q.X * q.X + q.Z * q.Z);
            angles.roll = (float)(Math.Atan2(rsin, rcos) * (180d / Math.PI));

            return angles;
        }

        /// <summary>
        /// Returns the absolute value of magnitude with the sign of the second argument; a zero
        /// sign counts as positive.
        /// </summary>
        private static float CopySign(float magnitude, float sign)
        {
            return Math.Abs(magnitude) * (sign < 0 ? -1f : 1f);
        }

        /// <summary>
        /// Routes a calibration request to its handler. Action values other than Start, Select and
        /// Back do nothing.
        /// </summary>
        private void ProcessCalibrationAction(CalibrationData calibration)
        {
            switch (calibration.Action)
            {
                case CalibrationActionType.Start:
                    CalibrationStart();
                    break;
                case CalibrationActionType.Select:
                    CalibrationSelect();
                    break;
                case CalibrationActionType.Back:
                    CalibrationBack();
                    break;
            }
        }

        private void CalibrationStart()
        {
        }

        private void CalibrationSelect()
        {
        }

        private void CalibrationBack()
        {
        }

        #region GUI Buildout: cmboxUserSelection*gpboxUser
        private void cmboxUserSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List.Find returns null when no profile has that name, and UpdateUserProfile then
            // leaves everything unchanged.
            UpdateUserProfile(usersList.Find(x => x.name == cmboxUserSelection.Text));
        }

        // This is used on startup and whenever the user selection index is changed
        // This function updates Stimulation Adjustment, Channel Smoothing, and Hardware Impedance values.
        private void UpdateUserProfile(User user)
        {
            // A null user changes nothing, not even currentUserProfile.
            if (user != null)
            {
                currentUserProfile = user;

                // The sync boxes are set before the trackbars. With sync on, each later trackbar
                // assignment in SetAllUserTrackbars can overwrite the other two axes through the
                // ValueChanged sync handlers.
                ckboxStimPeakSync.Checked = currentUserProfile.stimPeakSync;
                ckboxChnlSensSync.Checked = currentUserProfile.chnlSensSync;
                // Smoothing and sensitivity values are both copied, because the shared trackbars
                // show only one of them and SenseSmoothChange reads these fields when the mode
                // switches.
                chnlSmooth.yaw = currentUserProfile.chnlSmooth.yaw;
                chnlSmooth.pitch = currentUserProfile.chnlSmooth.pitch;
                chnlSmooth.roll = currentUserProfile.chnlSmooth.roll;
                chnlSens.yaw = currentUserProfile.chnlSens.yaw;
                chnlSens.pitch = currentUserProfile.chnlSens.pitch;
                chnlSens.roll = currentUserProfile.chnlSens.roll;

                SetAllUserTrackbars(); // This is called because these are the only places these values are being changed and activated.

                residualImpedance = currentUserProfile.impedanceResidual;
                userImpedance = currentUserProfile.impedance;
                // The text boxes show the profile's impedance, while the fields above keep the
                // values that UpdateKinematicConversion runs after.
                txtboxHardwareImpedanceYaw.Text = currentUserProfile.impedance.yaw.ToString();
                txtboxHardwareImpedancePitch.Text = currentUserProfile.impedance.pitch.ToString();
                txtboxHardwareImpedanceRoll.Text = currentUserProfile.impedance.roll.ToString();
                txtboxHardwareImpedanceResidual.Text = currentUserProfile.impedanceResidual.ToString();

                UpdateKinematicConversion();

                AdminUnlock();
            }
        }

        /// <summary>
        /// The stimulation trackbars take the profile's peak values. The shared channel trackbars
        /// take smoothing or sensitivity values, depending on channelSmoothing. Setting Value
        /// raises ValueChanged when the value differs, and that event is what stores stimCurrents.
        /// </summary>
        private void SetAllUserTrackbars()
        {
            StimToTrackbar(currentUserProfile.stimPeak.yaw, trkbarStimPeakYaw);
            StimToTrackbar(currentUserProfile.stimPeak.pitch, trkbarStimPeakPitch);
            StimToTrackbar(currentUserProfile.stimPeak.roll, trkbarStimPeakRoll);
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(currentUserProfile.chnlSmooth.yaw, trkbarChnlSensYaw);
                ChnlSmoothToTrackbar(currentUserProfile.chnlSmooth.pitch, trkbarChnlSensPitch);
                ChnlSmoothToTrackbar(currentUserProfile.chnlSmooth.roll, trkbarChnlSensRoll);
            }
            else
            {
                ChnlSensToTrackbar(currentUserProfile.chnlSens.yaw, trkbarChnlSensYaw);
                ChnlSensToTrackbar(currentUserProfile.chnlSens.pitch, trkbarChnlSensPitch);
                ChnlSensToTrackbar(currentUserProfile.chnlSens.roll, trkbarChnlSensRoll);
            }
        }

        private void pcboxUserSaveProfile_Click(object sender, EventArgs e)
        {
            // Looks currentUserProfile up again by the combo text before saving. If no profile has
            // that name, the value passed on is null.
            currentUserProfile = usersList.Find(x => x.name == cmboxUserSelection.Text);

            string selectedItem = cmboxUserSelection.Text;

            _publicFunctions.SaveProfile(currentUserProfile, usersList, selectedItem);
        }

        private void pcboxUserDeleteProfile_Click(object sender, EventArgs e)
        {
            string selectedItem = cmboxUserSelection.Text;

            // Deletion works on the list and the combo box by name; currentUserProfile is not
            // touched here.
            _publicFunctions.DeleteProfile(usersList, selectedItem, cmboxUserSelection);
        }

        private void ckboxStimPeakSync_CheckStateChanged(object sender, EventArgs e)
        {
            // Turning sync on aligns pitch and roll to yaw at once; turning it off leaves the
            // values as they are.
            if (ckboxStimPeakSync.Checked == true)
            {
                trkbarStimPeakPitch.Value = trkbarStimPeakYaw.Value;
                trkbarStimPeakRoll.Value = trkbarStimPeakYaw.Value;
            }
        }

        private void ckboxChnlSensSync_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the stimulation sync, applied to the shared channel trackbars.
            if (ckboxChnlSensSync.Checked == true)
            {
                trkbarChnlSensPitch.Value = trkbarChnlSensYaw.Value;
                trkbarChnlSensRoll.Value = trkbarChnlSensYaw.Value;
            }
        }

        /// <summary>
        /// When the radio pair switches, both buttons raise CheckedChanged, so SenseSmoothChange
        /// runs twice. Each run reads rdbtnChnlSmooth.Checked, so both runs give the same result.
        /// </summary>
        private void rdbtnChnlSmooth_CheckedChanged(object sender, EventArgs e)
        {
            SenseSmoothChange();
        }

        private void rdbtnChnlSens_CheckedChanged(object sender, EventArgs e)
        {
            SenseSmoothChange();
        }

        /// <summary>
        /// Switches the shared channel trackbars between modes and reloads them from chnlSmooth or
        /// chnlSens. Each assignment raises ValueChanged in the new mode, which refreshes the
        /// labels and writes the value back to that mode's field.
        /// </summary>
        private void SenseSmoothChange()
        {
            channelSmoothing = rdbtnChnlSmooth.Checked;
            gpboxChnlSens.Text = channelSmoothing ? "Channel Smoothing" : "Channel Sensitivity";

            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(chnlSmooth.yaw, trkbarChnlSensYaw);
                ChnlSmoothToTrackbar(chnlSmooth.pitch, trkbarChnlSensPitch);
                ChnlSmoothToTrackbar(chnlSmooth.roll, trkbarChnlSensRoll);
            }
            else
            {
                ChnlSensToTrackbar(chnlSens.yaw, trkbarChnlSensYaw);
                ChnlSensToTrackbar(chnlSens.pitch, trkbarChnlSensPitch);
                ChnlSensToTrackbar(chnlSens.roll, trkbarChnlSensRoll);
            }
        }

        /// <summary>
        /// Samples the sensitivity curve for one axis at 100 inputs, from 0.00 to 0.99 in steps of
        /// 0.01, through the native ChnlSens function with the configured model, then pushes the
        /// points to the settings chart. The axis value is shifted by -1, so 1.0x is passed as 0
        /// and 1.5x as 0.5; an axis other than 0, 1 or 2 passes 0.
        /// </summary>
        private void UpdateChnlSensGraph(int axis)
        {
            float orientVal = 0;
            switch (axis)
            {
                case 0: // Yaw
                    orientVal = chnlSens.yaw - 1;
                    break;
                case 1: // Pitch
                    orientVal = chnlSens.pitch - 1;
                    break;
                case 2: // Roll
                    orientVal = chnlSens.roll - 1;
                    break;
            }

            float[] dataPoints = new float[100];
            for (int i = 0; i < 100; i++)
            {
                float normalizedInput = (float)i / 100f;
                dataPoints[i] = _CppDLL.ChnlSens((int)currentSettings.sensitivityModel, orientVal, normalizedInput, 0);
            }

            _guiSettingsForm.UpdateChartSeries(dataPoints, axis);
        }
        #endregion GUI Buildout
        #region Trackbar Buildout: trkbarStimPeak*trkbarChnlSens*
        /// <summary>
        /// Scales current to trackbar position by the ratio Maximum / maxCurrent. For example, with
        /// maxCurrent 4 and Maximum 400, 2.0 gives 200. It is rounded to the nearest step and clamped
        /// to the trackbar range.
        /// </summary>
        private void StimToTrackbar(float stimValue, TrackBar trackbar)
        {
            float trackbarValue = stimValue * trackbar.Maximum / currentSettings.stim.maxCurrent;
            trackbar.Value = _CppDLL.CheckRangeInt((int)Math.Round(trackbarValue), trackbar.Minimum, trackbar.Maximum, true);
        }

        /// <summary>
        /// Inverse of StimToTrackbar. Example: position 100 on a bar with Maximum 400 and
        /// maxCurrent 4 gives 1.0.
        /// </summary>
        private float TrackbarToStim(TrackBar trackbar)
        {
            return trackbar.Value * currentSettings.stim.maxCurrent / trackbar.Maximum;
        }

        /// <summary>
        /// Smoothing maps to position value / 5 - 10, so 50 sits at 0 and each step is 5. Example:
        /// 60 gives 2, and TrackbarToSmooth turns 2 back into (2 + 10) * 5 = 60. The rounded result
        /// goes through CheckRangeInt with the trackbar bounds.
        /// </summary>
        private void ChnlSmoothToTrackbar(float smoothValue, TrackBar trackbar)
        {
            float trackValue = smoothValue / 5 - 10;
            trackbar.Value = _CppDLL.CheckRangeInt((int)Math.Round(trackValue), trackbar.Minimum, trackbar.Maximum, true);
        }

        private float TrackbarToSmooth(TrackBar trackbar)
        {
            return (trackbar.Value + 10) * 5;
        }

        /// <summary>
        /// Sensitivity maps to position (value - 1) * 10, so 1.0x sits at 0 and each step is 0.1x.
        /// Example: 1.5 gives 5.
        /// </summary>
        private void ChnlSensToTrackbar(float sensValue, TrackBar trackbar)
        {
            float trackValue = (sensValue - 1) * 10;
            trackbar.Value = _CppDLL.CheckRangeInt((int)Math.Round(trackValue), trackbar.Minimum, trackbar.Maximum, true);
        }

        private float TrackbarToSens(TrackBar trackbar)
        {
            // The 10f divisor keeps the division in floating point, so position 5 gives 1.5 rather
            // than 1.
            return (trackbar.Value / 10f) + 1;
        }

        /// <summary>
        /// Stores yaw's current and updates its label, then with sync on copies the position to
        /// pitch and roll. Their handlers copy the same value back; setting an equal value raises
        /// no event, which ends the chain.
        /// </summary>
        private void trkbarStimPeakYaw_ValueChanged(object sender, EventArgs e)
        {
            UpdateStimTrackbar(Axis.Yaw, trkbarStimPeakYaw, lblStimPeakYawVal);
            if (ckboxStimPeakSync.Checked == true)
            {
                trkbarStimPeakPitch.Value = trkbarStimPeakYaw.Value;
                trkbarStimPeakRoll.Value = trkbarStimPeakYaw.Value;
            }
        }

        private void trkbarStimPeakPitch_ValueChanged(object sender, EventArgs e)
        {
            UpdateStimTrackbar(Axis.Pitch, trkbarStimPeakPitch, lblStimPeakPitchVal);
            if (ckboxStimPeakSync.Checked == true)
            {
                trkbarStimPeakYaw.Value = trkbarStimPeakPitch.Value;
                trkbarStimPeakRoll.Value = trkbarStimPeakPitch.Value;
            }
        }

        private void trkbarStimPeakRoll_ValueChanged(object sender, EventArgs e)
        {
            UpdateStimTrackbar(Axis.Roll, trkbarStimPeakRoll, lblStimPeakRollVal);
            if (ckboxStimPeakSync.Checked == true)
            {
                trkbarStimPeakYaw.Value = trkbarStimPeakRoll.Value;
                trkbarStimPeakPitch.Value = trkbarStimPeakRoll.Value;
            }
        }

        /// <summary>
        /// Same chain as the stimulation handlers, using the channel conversion for the current
        /// mode.
        /// </summary>
        private void trkbarChnlSensYaw_ValueChanged(object sender, EventArgs e)
        {
            UpdateSensTrackbar(Axis.Yaw, trkbarChnlSensYaw, lblChnlSensYawVal);
            if (ckboxChnlSensSync.Checked == true)
            {
                trkbarChnlSensPitch.Value = trkbarChnlSensYaw.Value;
                trkbarChnlSensRoll.Value = trkbarChnlSensYaw.Value;
            }
        }

        private void trkbarChnlSensPitch_ValueChanged(object sender, EventArgs e)
        {
            UpdateSensTrackbar(Axis.Pitch, trkbarChnlSensPitch, lblChnlSensPitchVal);
            if (ckboxChnlSensSync.Checked == true)
            {
                trkbarChnlSensYaw.Value = trkbarChnlSensPitch.Value;
                trkbarChnlSensRoll.Value = trkbarChnlSensPitch.Value;
            }
        }

        private void trkbarChnlSensRoll_ValueChanged(object sender, EventArgs e)
        {
            UpdateSensTrackbar(Axis.Roll, trkbarChnlSensRoll, lblChnlSensRollVal);
            if (ckboxChnlSensSync.Checked == true)
            {
                trkbarChnlSensYaw.Value = trkbarChnlSensRoll.Value;
                trkbarChnlSensPitch.Value = trkbarChnlSensRoll.Value;
            }
        }

        /// <summary>
        /// Converts the trackbar to a current for one axis and stores it in stimCurrents. If a
        /// listed incl field equals 2 and the current exceeds groundStimLimit, the trackbar is set
        /// back to the limit and the method returns early. That assignment raises ValueChanged when
        /// the position changes, and that call labels the clamped value and updates the graph.
        /// </summary>
        private void UpdateStimTrackbar(Axis axis, TrackBar trackbar, Label label)
        {
            void UpdateLabel(float newValue)
            {
                // Zero current shows OFF; any other value shows two decimals with mA, so 1.5 reads
                // 1.50 mA.
                if (newValue == 0)
                {
                    label.Text = "OFF";
                    return;
                }
                label.Text = newValue.ToString("0.00") + " mA";
            }

            switch (axis)
            {
                case Axis.Yaw:
                    stimCurrents.yaw = TrackbarToStim(trackbar);
                    // The ground limit for yaw checks e2_incl and e3_incl, pitch adds e1_incl, and
                    // roll adds e4_incl.
                    if ((currentHardwareMode.e2_incl == 2 || currentHardwareMode.e3_incl == 2) && stimCurrents.yaw > groundStimLimit)
                    {
                        StimToTrackbar(groundStimLimit, trackbar);
                        return;
                    }
                    UpdateLabel(stimCurrents.yaw);
                    break;
                case Axis.Pitch:
                    stimCurrents.pitch = TrackbarToStim(trackbar);
                    if ((currentHardwareMode.e1_incl == 2 || currentHardwareMode.e2_incl == 2 || currentHardwareMode.e3_incl == 2) && stimCurrents.pitch > groundStimLimit)
                    {
                        StimToTrackbar(groundStimLimit, trackbar);
                        return;
                    }
                    UpdateLabel(stimCurrents.pitch);
                    break;
                case Axis.Roll:
                    stimCurrents.roll = TrackbarToStim(trackbar);

                    if ((currentHardwareMode.e4_incl == 2 || currentHardwareMode.e2_incl == 2 || currentHardwareMode.e3_incl == 2) && stimCurrents.roll > groundStimLimit)
                    {
                        StimToTrackbar(groundStimLimit, trackbar);
                        return;
                    }
                    UpdateLabel(stimCurrents.roll);
                    break;
            }
            // The time graph is redrawn only when the current was accepted without clamping.
            UpdateTimeGraphChart();
        }

        /// <summary>
        /// Channel trackbars write to chnlSmooth or chnlSens, depending on the mode. Smoothing also
        /// sets the matching chnlSmooth Size as a truncated integer. Sensitivity redraws the axis
        /// graph only while the settings window is open.
        /// </summary>
        private void UpdateSensTrackbar(Axis axis, TrackBar trackbar, Label label)
        {
            void UpdateLabel(float newValue)
            {
                if (newValue == 0)
                {
                    label.Text = "OFF";
                    return;
                }
                // Smoothing shows a whole number with no suffix, and sensitivity shows one decimal
                // followed by x. In both modes zero, which shows as OFF, corresponds to trackbar
                // position -10.
                label.Text = channelSmoothing ? newValue.ToString("0") : newValue.ToString("0.0") + "x";
            }

            switch (axis)
            {
                case Axis.Yaw:
                    if (channelSmoothing)
                    {
                        chnlSmooth.yaw = TrackbarToSmooth(trackbar);
                        UpdateLabel(chnlSmooth.yaw);
                        chnlSmoothYaw.Size = (int)chnlSmooth.yaw;
                        break;
                    }
                    chnlSens.yaw = TrackbarToSens(trackbar);
                    UpdateLabel(chnlSens.yaw);
                    if (settingsGUI.IsOpen)
                        UpdateChnlSensGraph(0);
                    break;
                case Axis.Pitch:
                    if (channelSmoothing)
                    {
                        chnlSmooth.pitch = TrackbarToSmooth(trackbar);
                        UpdateLabel(chnlSmooth.pitch);
                        chnlSmoothPitch.Size = (int)chnlSmooth.pitch;
                        break;
                    }
                    chnlSens.pitch = TrackbarToSens(trackbar);
                    UpdateLabel(chnlSens.pitch);
                    if (settingsGUI.IsOpen)
                        UpdateChnlSensGraph(1);
                    break;
                case Axis.Roll:
                    if (channelSmoothing)
                    {
                        chnlSmooth.roll = TrackbarToSmooth(trackbar);
                        UpdateLabel(chnlSmooth.roll);
                        chnlSmoothRoll.Size = (int)chnlSmooth.roll;
                        break;
                    }
                    chnlSens.roll = TrackbarToSens(trackbar);
                    UpdateLabel(chnlSens.roll);
                    if (settingsGUI.IsOpen)
                        UpdateChnlSensGraph(2);
                    break;
            }
        }
        #endregion Trackbar Buildout
        #region gpboxAdjustments
        /// <summary>
        /// Plus and minus buttons forward to step methods that move one trackbar; the trackbar
        /// events then do the conversion.
        /// </summary>
        private void pcboxStimYawMinus_Click(object sender, EventArgs e) { StimYawMinus(); }
        private void pcboxStimYawPlus_Click(object sender, EventArgs e) { StimYawPlus(); }
        private void pcboxStimPitchMinus_Click(object sender, EventArgs e) { StimPitchMinus(); }
        private void pcboxStimPitchPlus_Click(object sender, EventArgs e) { StimPitchPlus(); }
        private void pcboxStimRollMinus_Click(object sender, EventArgs e) { StimRollMinus(); }
        private void pcboxStimRollPlus_Click(object sender, EventArgs e) { StimRollPlus(); }
        private void pcboxChnlYawMinus_Click(object sender, EventArgs e) { SensYawMinus(); }
        private void pcboxChnlYawPlus_Click(object sender, EventArgs e) { SensYawPlus(); }
        private void pcboxChnlPitchMinus_Click(object sender, EventArgs e) { SensPitchMinus(); }
        private void pcboxChnlPitchPlus_Click(object sender, EventArgs e) { SensPitchPlus(); }
        private void pcboxChnlRollMinus_Click(object sender, EventArgs e) { SensRollMinus(); }
        private void pcboxChnlRollPlus_Click(object sender, EventArgs e) { SensRollPlus(); }
        #endregion gpboxAdjustments
        #region Button Hover functions: pcboxStim*, pcboxChnl*
        /// <summary>
        /// Hover and leave events hand the sending picture box to EngagePcbox and DisengagePcbox.
        /// </summary>
        private void pcboxStimYawMinus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxStimYawMinus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxStimYawPlus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxStimYawPlus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxStimPitchMinus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxStimPitchMinus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxStimPitchPlus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxStimPitchPlus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxStimRollMinus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxStimRollMinus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxStimRollPlus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxStimRollPlus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxChnlYawMinus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxChnlYawMinus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxChnlYawPlus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxChnlYawPlus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxChnlPitchMinus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxChnlPitchMinus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxChnlPitchPlus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxChnlPitchPlus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxChnlRollMinus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxChnlRollMinus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        private void pcboxChnlRollPlus_MouseHover(object sender, EventArgs e) { _publicFunctions.EngagePcbox(sender); }
        private void pcboxChnlRollPlus_MouseLeave(object sender, EventArgs e) { _publicFunctions.DisengagePcbox(sender); }
        #endregion Button Hover functions
        #region Button Function functions: Adjust*, Stim*, Sens*
        /// <summary>
        /// Handles a plus, minus or sync request. Sync toggles a checkbox and returns; both channel
        /// types toggle the same channel sync box because sensitivity and smoothing share one set
        /// of trackbars. Any direction other than Plus is treated as a minus step.
        /// </summary>
        private void ProcessAxisAdjustment(AxisAdjustment adjustment)
        {
            if (adjustment.Direction == Direction.Sync)
            {
                switch (adjustment.Type)
                {
                    case AdjustmentType.Stimulation:
                        ckboxStimPeakSync.Checked = !ckboxStimPeakSync.Checked;
                        break;
                    case AdjustmentType.ChannelSensitivity:
                        ckboxChnlSensSync.Checked = !ckboxChnlSensSync.Checked;
                        break;
                    case AdjustmentType.ChannelSmoothing:
                        ckboxChnlSensSync.Checked = !ckboxChnlSensSync.Checked;
                        break;
                }
                return;
            }

            switch (adjustment.Type)
            {
                case AdjustmentType.Stimulation:
                switch (adjustment.Axis)
                {
                    case Axis.Yaw:
                        if (adjustment.Direction == Direction.Plus) StimYawPlus();
                        else StimYawMinus();
                        break;
                    case Axis.Pitch:
                        if (adjustment.Direction == Direction.Plus) StimPitchPlus();
                        else StimPitchMinus();
                        break;
                    case Axis.Roll:
                        if (adjustment.Direction == Direction.Plus) StimRollPlus();
                        else StimRollMinus();
                        break;
                }
                break;
                case AdjustmentType.ChannelSensitivity:
                switch (adjustment.Axis)
                {
                    case Axis.Yaw:
                        if (adjustment.Direction == Direction.Plus) ChnlSensYawPlus();
                        else ChnlSensYawMinus();
                        break;
                    case Axis.Pitch:
                        if (adjustment.Direction == Direction.Plus) ChnlSensPitchPlus();
                        else ChnlSensPitchMinus();
                        break;
                    case Axis.Roll:
                        if (adjustment.Direction == Direction.Plus) ChnlSensRollPlus();
                        else ChnlSensRollMinus();
                        break;
                }
                break;
                case AdjustmentType.ChannelSmoothing:
                switch (adjustment.Axis)
                {
                    case Axis.Yaw:
                        if (adjustment.Direction == Direction.Plus) ChnlSmoothYawPlus();
                        else ChnlSmoothYawMinus();
                        break;
                    case Axis.Pitch:
                        if (adjustment.Direction == Direction.Plus) ChnlSmoothPitchPlus();
                        else ChnlSmoothPitchMinus();
                        break;
                    case Axis.Roll:
                        if (adjustment.Direction == Direction.Plus) ChnlSmoothRollPlus();
                        else ChnlSmoothRollMinus();
                        break;
                }
                break;
            }
        }

        /// <summary>
        /// Moves the yaw stimulation trackbar by the position RoundTrackbar returns for the
        /// trkbardiv.stimPeak setting. The assignment fires the yaw ValueChanged handler, which
        /// updates the current, the label and any synced axes.
        /// </summary>
        private void StimYawMinus()
        {
            trkbarStimPeakYaw.Value = RoundTrackbar(false, trkbarStimPeakYaw, currentSettings.trkbardiv.stimPeak);
        }

        private void StimYawPlus()
        {
            // Minus methods pass false and Plus methods pass true to RoundTrackbar; the pitch and
            // roll methods below follow the same pattern.
            trkbarStimPeakYaw.Value = RoundTrackbar(true, trkbarStimPeakYaw, currentSettings.trkbardiv.stimPeak);
        }

        private void StimPitchMinus()
        {
            trkbarStimPeakPitch.Value = RoundTrackbar(false, trkbarStimPeakPitch, currentSettings.trkbardiv.stimPeak);
        }

        private void StimPitchPlus()
        {
            trkbarStimPeakPitch.Value = RoundTrackbar(true, trkbarStimPeakPitch, currentSettings.trkbardiv.stimPeak);
        }

        private void StimRollMinus()
        {
            trkbarStimPeakRoll.Value = RoundTrackbar(false, trkbarStimPeakRoll, currentSettings.trkbardiv.stimPeak);
        }

        private void StimRollPlus()
        {
            trkbarStimPeakRoll.Value = RoundTrackbar(true, trkbarStimPeakRoll, currentSettings.trkbardiv.stimPeak);
        }
        #endregion Button Function functions
    }
}
