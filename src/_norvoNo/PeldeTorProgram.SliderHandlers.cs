/*
 * Handles the form's slider and hardware-mode controls: label double-clicks that step or reset
 * trackbars, unit radio buttons, and the code that turns trackbar positions into displayed values
 * and back. User moves of the movement and head bars are stored as Value/Maximum fractions in
 * lastTrackbarStateMovement and lastTrackbarStateHead, then shown in degrees, radians or percents
 * by UpdateAngAccelVals and UpdateHeadPosVals. The Process... methods go the other way, from
 * fractions to bar positions. The shared flag updatedManually makes handlers ignore events raised
 * while code is setting controls; code clears it before setting them and sets it again afterwards.
 * adjustSliders gates the step and zero double-clicks and controls whether the bars are enabled.
 */
using _norvoNo;
using System;
using System.Numerics;
using System.Text.Json.Serialization;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Steps the shared yaw channel bar down by the chnlSens division. The same bar holds
        /// either sensitivity or smoothing, so the Chnl... wrappers below select the radio button
        /// first and then reuse these steppers.
        /// </summary>
        private void SensYawMinus()
        {
            trkbarChnlSensYaw.Value = RoundTrackbar(false, trkbarChnlSensYaw, currentSettings.trkbardiv.chnlSens);
        }
        private void SensYawPlus()
        {
            trkbarChnlSensYaw.Value = RoundTrackbar(true, trkbarChnlSensYaw, currentSettings.trkbardiv.chnlSens);
        }

        private void SensPitchMinus()
        {
            trkbarChnlSensPitch.Value = RoundTrackbar(false, trkbarChnlSensPitch, currentSettings.trkbardiv.chnlSens);
        }
        private void SensPitchPlus()
        {
            trkbarChnlSensPitch.Value = RoundTrackbar(true, trkbarChnlSensPitch, currentSettings.trkbardiv.chnlSens);
        }

        private void SensRollMinus()
        {
            trkbarChnlSensRoll.Value = RoundTrackbar(false, trkbarChnlSensRoll, currentSettings.trkbardiv.chnlSens);
        }
        private void SensRollPlus()
        {
            trkbarChnlSensRoll.Value = RoundTrackbar(true, trkbarChnlSensRoll, currentSettings.trkbardiv.chnlSens);
        }

        /// <summary>
        /// Selects sensitivity mode before stepping, so the shared bar is read as a sensitivity
        /// value when its ValueChanged fires.
        /// </summary>
        private void ChnlSensYawMinus()
        {
            rdbtnChnlSens.Checked = true;
            SensYawMinus();
        }
        private void ChnlSensYawPlus()
        {
            rdbtnChnlSens.Checked = true;
            SensYawPlus();
        }

        /// <summary>
        /// Smoothing reuses the sensitivity stepper because yaw smoothing and yaw sensitivity share
        /// trkbarChnlSensYaw. Only the checked radio button differs.
        /// </summary>
        private void ChnlSmoothYawMinus()
        {
            rdbtnChnlSmooth.Checked = true;
            SensYawMinus();
        }
        private void ChnlSmoothYawPlus()
        {
            rdbtnChnlSmooth.Checked = true;
            SensYawPlus();
        }

        private void ChnlSensPitchMinus()
        {
            rdbtnChnlSens.Checked = true;
            SensPitchMinus();
        }
        private void ChnlSensPitchPlus()
        {
            rdbtnChnlSens.Checked = true;
            SensPitchPlus();
        }

        private void ChnlSmoothPitchMinus()
        {
            rdbtnChnlSmooth.Checked = true;
            SensPitchMinus();
        }
        private void ChnlSmoothPitchPlus()
        {
            rdbtnChnlSmooth.Checked = true;
            SensPitchPlus();
        }

        private void ChnlSensRollMinus()
        {
            rdbtnChnlSens.Checked = true;
            SensRollMinus();
        }
        private void ChnlSensRollPlus()
        {
            rdbtnChnlSens.Checked = true;
            SensRollPlus();
        }

        private void ChnlSmoothRollMinus()
        {
            rdbtnChnlSmooth.Checked = true;
            SensRollMinus();
        }
        private void ChnlSmoothRollPlus()
        {
            rdbtnChnlSmooth.Checked = true;
            SensRollPlus();
        }

        private void pcboxUserReset_Click(object? sender, EventArgs e)
        {
            SetAllUserTrackbars();
        }

        /// <summary>
        /// Double-clicking the axis name label zeroes the stim peak. The ...Val label handlers
        /// further down restore the value stored in currentUserProfile instead.
        /// </summary>
        private void lblStimPeakYaw_DoubleClick(object? sender, EventArgs e)
        {
            StimToTrackbar(0.0f, trkbarStimPeakYaw);
        }

        private void lblStimPeakPitch_DoubleClick(object? sender, EventArgs e)
        {
            StimToTrackbar(0.0f, trkbarStimPeakPitch);
        }

        private void lblStimPeakRoll_DoubleClick(object? sender, EventArgs e)
        {
            StimToTrackbar(0.0f, trkbarStimPeakRoll);
        }

        private void lblStimPeakYawVal_DoubleClick(object? sender, EventArgs e)
        {
            StimToTrackbar(currentUserProfile.stimPeak.yaw, trkbarStimPeakYaw);
        }

        private void lblStimPeakPitchVal_DoubleClick(object? sender, EventArgs e)
        {
            StimToTrackbar(currentUserProfile.stimPeak.pitch, trkbarStimPeakPitch);
        }

        private void lblStimPeakRollVal_DoubleClick(object? sender, EventArgs e)
        {
            StimToTrackbar(currentUserProfile.stimPeak.roll, trkbarStimPeakRoll);
        }

        /// <summary>
        /// channelSmoothing decides how the shared bar is loaded, so the reset goes through the
        /// smoothing or the sensitivity conversion. The early return keeps the sensitivity path
        /// from also running.
        /// </summary>
        private void lblChnlSensYaw_DoubleClick(object? sender, EventArgs e)
        {
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(0.0f, trkbarChnlSensYaw);
                return;
            }

            ChnlSensToTrackbar(0.0f, trkbarChnlSensYaw);
        }

        private void lblChnlSensPitch_DoubleClick(object? sender, EventArgs e)
        {
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(0.0f, trkbarChnlSensPitch);
                return;
            }

            ChnlSensToTrackbar(0.0f, trkbarChnlSensPitch);
        }

        private void lblChnlSensRoll_DoubleClick(object? sender, EventArgs e)
        {
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(0.0f, trkbarChnlSensRoll);
                return;
            }

            ChnlSensToTrackbar(0.0f, trkbarChnlSensRoll);
        }

        /// <summary>
        /// Restores the profile value that matches the current mode: chnlSmooth.yaw while
        /// smoothing, chnlSens.yaw otherwise. Both go onto the same bar.
        /// </summary>
        private void lblChnlSensYawVal_DoubleClick(object? sender, EventArgs e)
        {
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(currentUserProfile.chnlSmooth.yaw, trkbarChnlSensYaw);
                return;
            }

            ChnlSensToTrackbar(currentUserProfile.chnlSens.yaw, trkbarChnlSensYaw);
        }

        private void lblChnlSensPitchVal_DoubleClick(object? sender, EventArgs e)
        {
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(currentUserProfile.chnlSmooth.pitch, trkbarChnlSensPitch);
                return;
            }

            ChnlSensToTrackbar(currentUserProfile.chnlSens.pitch, trkbarChnlSensPitch);
        }

        private void lblChnlSensRollVal_DoubleClick(object? sender, EventArgs e)
        {
            if (channelSmoothing)
            {
                ChnlSmoothToTrackbar(currentUserProfile.chnlSmooth.roll, trkbarChnlSensRoll);
                return;
            }

            ChnlSensToTrackbar(currentUserProfile.chnlSens.roll, trkbarChnlSensRoll);
        }

        /// <summary>
        /// Copies the checkbox into adjustSliders before CheckBoxAdjustSlidersRun reads it.
        /// Reversing the order would apply the old state.
        /// </summary>
        private void ckboxAdjustSliders_CheckStateChanged(object? sender, EventArgs e)
        {
            if (ckboxAdjustSliders.Checked)
            {
                adjustSliders = true;
            }
            else
            {
                adjustSliders = false;
            }
            CheckBoxAdjustSlidersRun();
        }

        /// <summary>
        /// When enabling, the three head-position bars (Psi, Theta, Phi) are turned on only if
        /// adminUnlock is above zero; with adminUnlock at 0 their Enabled state is left as it was.
        /// When disabling, all six bars are turned off whatever adminUnlock is.
        /// </summary>
        private void CheckBoxAdjustSlidersRun()
        {
            if (adjustSliders)
            {
                trkbarAlpha.Enabled = true;
                trkbarBeta.Enabled = true;
                trkbarGamma.Enabled = true;
                if (adminUnlock > 0)
                {
                    trkbarPsi.Enabled = true;
                    trkbarTheta.Enabled = true;
                    trkbarPhi.Enabled = true;
                }
            }
            else
            {
                trkbarAlpha.Enabled = false;
                trkbarBeta.Enabled = false;
                trkbarGamma.Enabled = false;
                trkbarPsi.Enabled = false;
                trkbarTheta.Enabled = false;
                trkbarPhi.Enabled = false;
            }
        }

        /// <summary>
        /// The handler acts only on the button that became checked, because the one being unchecked
        /// raises CheckedChanged too. Degrees and Radians set previousMovementUnit to themselves.
        /// </summary>
        private void rdbtnMovementDeg_CheckedChanged(object? sender, EventArgs e)
        {
            if (rdbtnMovementDeg.Checked == true)
            {
                rdbtnMovementRad.Checked = false;
                rdbtnMovementPer.Checked = false;
                movementUnit = Unit.Degrees;
                previousMovementUnit = Unit.Degrees;
                ChangeMovementInput();
            }
        }

        private void rdbtnMovementRad_CheckedChanged(object? sender, EventArgs e)
        {
            if (rdbtnMovementRad.Checked == true)
            {
                rdbtnMovementDeg.Checked = false;
                rdbtnMovementPer.Checked = false;
                movementUnit = Unit.Radians;
                previousMovementUnit = Unit.Radians;
                ChangeMovementInput();
            }
        }

        /// <summary>
        /// Saves the unit in effect before the switch into previousMovementUnit, then moves to
        /// Normalized. While percents are shown, previousMovementUnit still records the earlier
        /// angle unit.
        /// </summary>
        private void rdbtnMovementPer_CheckedChanged(object? sender, EventArgs e)
        {
            if (rdbtnMovementPer.Checked == true)
            {
                rdbtnMovementDeg.Checked = false;
                rdbtnMovementRad.Checked = false;
                previousMovementUnit = movementUnit;
                movementUnit = Unit.Normalized;
                ChangeMovementInput();
            }
        }

        /// <summary>
        /// Redraws from the stored fractions rather than the bars, so a unit change never moves a
        /// bar and the values keep their precision.
        /// </summary>
        private void ChangeMovementInput()
        {
            UpdateAngAccelVals(lastTrackbarStateMovement);
            UpdateHeadPosVals(lastTrackbarStateHead);
            UpdateMovementLabels();
        }

        private void btnSetInitialVelocity_Click(object? sender, EventArgs e)
        {
            updateInitialVelocities = true;
        }

        /// <summary>
        /// Runs only for user moves; code that sets Value with updatedManually cleared is ignored
        /// here. The bar becomes a fraction, e.g. Value 50 with Maximum 200 gives 0.25, which is
        /// stored as the yaw of lastTrackbarStateMovement and redrawn.
        /// </summary>
        private void trkbarAlpha_ValueChanged(object? sender, EventArgs e)
        {
            if (updatedManually == true)
            {
                manualAngAccelChange = true;
                lastTrackbarStateMovement.yaw = TrkbarToPercent(trkbarAlpha);
                UpdateAngAccelVals(lastTrackbarStateMovement);
            }
        }

        private void trkbarBeta_ValueChanged(object? sender, EventArgs e)
        {
            if (updatedManually == true)
            {
                manualAngAccelChange = true;
                lastTrackbarStateMovement.pitch = TrkbarToPercent(trkbarBeta);
                UpdateAngAccelVals(lastTrackbarStateMovement);
            }
        }

        private void trkbarGamma_ValueChanged(object? sender, EventArgs e)
        {
            if(updatedManually == true)
            {
                manualAngAccelChange = true;
                lastTrackbarStateMovement.roll = TrkbarToPercent(trkbarGamma);
                UpdateAngAccelVals(lastTrackbarStateMovement);
            }
        }

        /// <summary>
        /// Turns fractions into bar positions: fraction times Maximum, rounded, then passed through
        /// CheckRangeInt with the bounds it is given. For example 0.374 with Maximum 200 gives
        /// 74.8, which becomes 75. Math.Round rounds halves to even, so 62.5 becomes 62. The labels
        /// are then drawn from the unrounded fractions. If updatedManually is set, each bar that
        /// changes also runs its ValueChanged handler, which flags a manual change.
        /// </summary>
        private void ProcessUpdateAngAccelTrackbars(ThreeAxis stimPercents)
        {
            trkbarAlpha.Value = _CppDLL.CheckRangeInt((int)Math.Round(stimPercents.yaw * trkbarAlpha.Maximum), trkbarAlpha.Minimum, trkbarAlpha.Maximum, true);
            trkbarBeta.Value = _CppDLL.CheckRangeInt((int)Math.Round(stimPercents.pitch * trkbarBeta.Maximum), trkbarAlpha.Minimum, trkbarAlpha.Maximum, true);
            trkbarGamma.Value = _CppDLL.CheckRangeInt((int)Math.Round(stimPercents.roll * trkbarGamma.Maximum), trkbarAlpha.Minimum, trkbarAlpha.Maximum, true);
            UpdateAngAccelVals(stimPercents);
        }

        /// <summary>
        /// Each unit has its own branch, and anything that is not Degrees or Radians is treated as
        /// percents. The degree and radian branches scale by the input profile's dataPlane limits
        /// through ConvertFromPer. Radians then pass those scaled values through ConvertToRad and
        /// show two decimals.
        /// </summary>
        private void UpdateAngAccelVals(ThreeAxis stimPercents)
        {
            if (movementUnit == Unit.Degrees)
            {
                stimPercents.ConvertFromPer(currentInputProfile.dataPlane.valuesMin, currentInputProfile.dataPlane.valuesMax);
                // Math.Round runs first, so the "0.#" format only ever shows a whole number here.
                lblAlphaVal.Text = Math.Round(stimPercents.yaw).ToString("0.#");
                lblBetaVal.Text = Math.Round(stimPercents.pitch).ToString("0.#");
                lblGammaVal.Text = Math.Round(stimPercents.roll).ToString("0.#");
            }
            else if (movementUnit == Unit.Radians)
            {
                stimPercents.ConvertFromPer(currentInputProfile.dataPlane.valuesMin, currentInputProfile.dataPlane.valuesMax);
                lblAlphaVal.Text = _CppDLL.ConvertToRad(stimPercents.yaw).ToString("0.##");
                lblBetaVal.Text = _CppDLL.ConvertToRad(stimPercents.pitch).ToString("0.##");
                lblGammaVal.Text = _CppDLL.ConvertToRad(stimPercents.roll).ToString("0.##");
            }
            else
            {
                // Percent mode scales the fraction by 100, e.g. 0.374 becomes 37.4, which rounds
                // to 37.
                stimPercents.MultiplyBy(100.0f);
                lblAlphaVal.Text = Math.Round(stimPercents.yaw).ToString("0.#");
                lblBetaVal.Text = Math.Round(stimPercents.pitch).ToString("0.#");
                lblGammaVal.Text = Math.Round(stimPercents.roll).ToString("0.#");
            }
        }

        /// <summary>
        /// unitLabels is a table read by row (UnitUse) and column. A unit label is the Units row at
        /// the current movement unit followed by the Movement row at the kinematic state.
        /// </summary>
        private void UpdateMovementLabels()
        {
            if (movementUnit != Unit.Normalized)
            {
                gpboxAngAccels.Text = "Angular " + unitLabels[(int)UnitUse.Category, (int)currentSettings.appliedKinState];
                lblPerceivedAngAccels.Text = "Perceived " + unitLabels[(int)UnitUse.Category, (int)currentSettings.appliedKinState];
                lblAlphaUnit.Text = lblBetaUnit.Text = lblGammaUnit.Text = lblTransformedYawUnit.Text
                = lblTransformedPitchUnit.Text = lblTransformedRollUnit.Text = unitLabels[(int)UnitUse.Units, (int)movementUnit] + unitLabels[(int)UnitUse.Movement, (int)currentSettings.appliedKinState];
                lblPsiUnit.Text = lblThetaUnit.Text = lblPhiUnit.Text = unitLabels[(int)UnitUse.Units, (int)movementUnit];
            }
            else
            {
                // Percent mode takes the Movement suffix from the Position column whatever
                // appliedKinState is.
                gpboxAngAccels.Text = "Angular Percents";
                lblPerceivedAngAccels.Text = "Perceived Percents";
                lblAlphaUnit.Text = lblBetaUnit.Text = lblGammaUnit.Text = lblTransformedYawUnit.Text
                = lblTransformedPitchUnit.Text = lblTransformedRollUnit.Text = unitLabels[(int)UnitUse.Units, (int)movementUnit] + unitLabels[(int)UnitUse.Movement, (int)Input.KinematicState.Position];
                lblPsiUnit.Text = lblThetaUnit.Text = lblPhiUnit.Text = unitLabels[(int)UnitUse.Units, (int)movementUnit];
            }

            // Runs after both branches, so in 3D plane mode "Vehicle Orientation" always replaces
            // the perceived label text.
            if(currentSettings.graphics.plane3D == true)
            {
                lblPerceivedAngAccels.Text = "Vehicle Orientation";
            }
        }

        /// <summary>
        /// Uses the same unit conversions as UpdateAngAccelVals. When phantomYawType is above 5,
        /// yaw and roll swap places, so the yaw label shows the roll value and the roll label shows
        /// the yaw value.
        /// </summary>
        private void UpdateTransformedVals(ThreeAxis transformedVals)
        {
            if (movementUnit == Unit.Degrees)
            {
                transformedVals.ConvertFromPer(currentInputProfile.dataPlane.valuesMin, currentInputProfile.dataPlane.valuesMax);
                lblTransformedYawVal.Text = Math.Round(phantomYawType <= 5 ? transformedVals.yaw : transformedVals.roll).ToString("0.#");
                lblTransformedPitchVal.Text = Math.Round(transformedVals.pitch).ToString("0.#");
                lblTransformedRollVal.Text = Math.Round(phantomYawType <= 5 ? transformedVals.roll : transformedVals.yaw).ToString("0.#");
            }
            else if (movementUnit == Unit.Radians)
            {
                transformedVals.ConvertFromPer(currentInputProfile.dataPlane.valuesMin, currentInputProfile.dataPlane.valuesMax);
                lblTransformedYawVal.Text = _CppDLL.ConvertToRad(phantomYawType <= 5 ? transformedVals.yaw : transformedVals.roll).ToString("0.##");
                lblTransformedPitchVal.Text = _CppDLL.ConvertToRad(transformedVals.pitch).ToString("0.##");
                lblTransformedRollVal.Text = _CppDLL.ConvertToRad(phantomYawType <= 5 ? transformedVals.roll : transformedVals.yaw).ToString("0.##");
            }
            else
            {
                // Unlike the other branches this one has no Math.Round; the "##0" format string
                // itself rounds to a whole number.
                transformedVals.MultiplyBy(100.0f);
                lblTransformedYawVal.Text = (phantomYawType <= 5 ? transformedVals.yaw : transformedVals.roll).ToString("##0");
                lblTransformedPitchVal.Text = transformedVals.pitch.ToString("##0");
                lblTransformedRollVal.Text = (phantomYawType <= 5 ? transformedVals.roll : transformedVals.yaw).ToString("##0");
            }
        }

        /// <summary>
        /// The int Value is cast to float first, so the division is not an integer division: 25
        /// over 100 gives 0.25, not 0. A Maximum of 0 would give Infinity, or NaN when Value is
        /// also 0.
        /// </summary>
        private float TrkbarToPercent(TrackBar trackbar)
        {
            return ((float)trackbar.Value / trackbar.Maximum);
        }

        /// <summary>
        /// The head-position bars follow the same pattern as the movement bars, but they store into
        /// lastTrackbarStateHead and set manualHeadPosChange.
        /// </summary>
        private void trkbarPsi_ValueChanged(object? sender, EventArgs? e)
        {
            if (updatedManually == true)
            {
                manualHeadPosChange = true;
                lastTrackbarStateHead.yaw = TrkbarToPercent(trkbarPsi);
                UpdateHeadPosVals(lastTrackbarStateHead);
            }
        }

        private void trkbarTheta_ValueChanged(object? sender, EventArgs e)
        {
            if (updatedManually == true)
            {
                manualHeadPosChange = true;
                lastTrackbarStateHead.pitch = TrkbarToPercent(trkbarTheta);
                UpdateHeadPosVals(lastTrackbarStateHead);
            }
        }

        private void trkbarPhi_ValueChanged(object? sender, EventArgs e)
        {
            if (updatedManually == true)
            {
                manualHeadPosChange = true;
                lastTrackbarStateHead.roll = TrkbarToPercent(trkbarPhi);
                UpdateHeadPosVals(lastTrackbarStateHead);     
            }
        }

        /// <summary>
        /// Uses the same fraction-to-position rounding as ProcessUpdateAngAccelTrackbars, with
        /// bounds passed from trkbarPsi for all three bars.
        /// </summary>
        private void ProcessUpdateHeadPosTrackbars(ThreeAxis headPercents)
        {
            trkbarPsi.Value = _CppDLL.CheckRangeInt((int)Math.Round(headPercents.yaw * trkbarPsi.Maximum), trkbarPsi.Minimum, trkbarPsi.Maximum, true);
            trkbarTheta.Value = _CppDLL.CheckRangeInt((int)Math.Round(headPercents.pitch * trkbarTheta.Maximum), trkbarPsi.Minimum, trkbarPsi.Maximum, true);
            trkbarPhi.Value = _CppDLL.CheckRangeInt((int)Math.Round(headPercents.roll * trkbarPhi.Maximum), trkbarPsi.Minimum, trkbarPsi.Maximum, true);
            UpdateHeadPosVals(headPercents);
        }

        /// <summary>
        /// The halving runs before the unit choice, so it applies in every unit. For example, a yaw
        /// fraction of 0.5 with valueHalf.yaw set becomes 0.25 and is shown as 25 in percent mode.
        /// </summary>
        private void UpdateHeadPosVals(ThreeAxis headPercents)
        {
                if(currentInputProfile.dataHMD.valueHalf.yaw == true)
                {
                    headPercents.yaw = headPercents.yaw / 2;
                }
                
                if (currentInputProfile.dataHMD.valueHalf.pitch == true)
                {
                    headPercents.pitch = headPercents.pitch / 2;
                }                

                if (currentInputProfile.dataHMD.valueHalf.roll == true)
                {
                    headPercents.roll = headPercents.roll / 2;                
                }
                
            if (movementUnit == Unit.Degrees)
            {
                // Head angles use a fixed 0 to 180 range rather than the input profile's dataPlane
                // limits.
                headPercents.ConvertFromPer(0.0f, 180.0f); //Limit at 180
                lblPsiVal.Text = Math.Round(headPercents.yaw).ToString("0.#");
                lblThetaVal.Text = Math.Round(headPercents.pitch).ToString("0.#");
                lblPhiVal.Text = Math.Round(headPercents.roll).ToString("0.#");
            }
            else if (movementUnit == Unit.Radians)
            {
                headPercents.ConvertFromPer(0.0f, 180.0f);
                lblPsiVal.Text = _CppDLL.ConvertToRad(headPercents.yaw).ToString("0.##");
                lblThetaVal.Text = _CppDLL.ConvertToRad(headPercents.pitch).ToString("0.##");
                lblPhiVal.Text = _CppDLL.ConvertToRad(headPercents.roll).ToString("0.##");
            }
            else
            {
                headPercents.MultiplyBy(100.0f);
                lblPsiVal.Text = Math.Round(headPercents.yaw).ToString("##0");
                lblThetaVal.Text = Math.Round(headPercents.pitch).ToString("##0");
                lblPhiVal.Text = Math.Round(headPercents.roll).ToString("##0");
            }
        }

        /// <summary>
        /// The step double-clicks work only while adjustSliders is on. Movement bars step by the
        /// angVel division and head bars by the headPos division. RoundTrackbar's first argument is
        /// true to step up and false to step down.
        /// </summary>
        private void lblAlphaLeft_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarAlpha.Value = RoundTrackbar(false, trkbarAlpha, currentSettings.trkbardiv.angVel);
            }
        }

        private void lblAlphaRight_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarAlpha.Value = RoundTrackbar(true, trkbarAlpha, currentSettings.trkbardiv.angVel);
            }
        }

        private void lblBetaUp_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarBeta.Value = RoundTrackbar(true, trkbarBeta, currentSettings.trkbardiv.angVel);
            }
        }

        private void lblBetaDown_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarBeta.Value = RoundTrackbar(false, trkbarBeta, currentSettings.trkbardiv.angVel);
            }
        }

        private void lblGammaLeft_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarGamma.Value = RoundTrackbar(false, trkbarGamma, currentSettings.trkbardiv.angVel);
            }
        }

        private void lblGammaRight_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarGamma.Value = RoundTrackbar(true, trkbarGamma, currentSettings.trkbardiv.angVel);
            }
        }

        /// <summary>
        /// The gate checks adjustSliders only, so these head-bar steps also run when adminUnlock
        /// has left the head bars disabled.
        /// </summary>
        private void lblPsiLeft_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarPsi.Value = RoundTrackbar(false, trkbarPsi, currentSettings.trkbardiv.headPos);
            }
        }

        private void lblPsiRight_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarPsi.Value = RoundTrackbar(true, trkbarPsi, currentSettings.trkbardiv.headPos);
            }
        }

        /// <summary>
        /// The direction is the reverse of the Beta pair: lblThetaDown steps up (true) and
        /// lblThetaUp steps down (false).
        /// </summary>
        private void lblThetaDown_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarTheta.Value = RoundTrackbar(true, trkbarTheta, currentSettings.trkbardiv.headPos);
            }
        }

        private void lblThetaUp_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarTheta.Value = RoundTrackbar(false, trkbarTheta, currentSettings.trkbardiv.headPos);
            }
        }

        private void lblPhiLeft_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarPhi.Value = RoundTrackbar(false, trkbarPhi, currentSettings.trkbardiv.headPos);
            }
        }

        private void lblPhiRight_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarPhi.Value = RoundTrackbar(true, trkbarPhi, currentSettings.trkbardiv.headPos);
            }
        }

        /// <summary>
        /// Sets the bar straight to 0, which then goes through the normal ValueChanged path.
        /// TrackBar throws if 0 is outside its Minimum..Maximum range.
        /// </summary>
        private void lblAlphaVal_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarAlpha.Value = 0;
            }
        }

        private void lblBetaVal_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarBeta.Value = 0;
            }
        }

        private void lblGammaVal_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarGamma.Value = 0;
            }
        }

        private void lblPsiVal_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarPsi.Value = 0;
            }
        }

        private void lblThetaVal_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarTheta.Value = 0;
            }
        }

        private void lblPhiVal_DoubleClick(object? sender, EventArgs e)
        {
            if (adjustSliders == true)
            {
                trkbarPhi.Value = 0;
            }
        }

        /// <summary>
        /// List.Find returns null when no mode has the typed name, and UpdateHardwareMode then does
        /// nothing. With duplicate names the first match wins.
        /// </summary>
        private void cmboxHardwareModeSelection_SelectedIndexChanged(object? sender, EventArgs e)
        {
            UpdateHardwareMode(hardwareModesList.Find(u => u.name == cmboxHardwareModeSelection.Text));
        }

        /// <summary>
        /// Clears updatedManually so the handlers that check it ignore the events raised while the
        /// mode is loaded. Afterwards the flag is set to true, not back to its earlier value.
        /// </summary>
        private void UpdateHardwareMode(HardwareMode mode)
        {
            if (mode != null)
            {
                //Set mode to current Hardware Mode
                currentHardwareMode = mode;
                updatedManually = false;
                // The phase count is used directly as the combobox index, so a mode's numOfPhases
                // must be a valid item index or the assignment throws.
                cmboxHardwarePhases.SelectedIndex = currentHardwareMode.numOfPhases;
                trkbarChnlWeightYaw.Value = currentHardwareMode.chnlWeightYaw;
                trkbarChnlWeightPitch.Value = currentHardwareMode.chnlWeightPitch;
                trkbarChnlWeightRoll.Value = currentHardwareMode.chnlWeightRoll;
                // Sets the checkbox before EnableDisableChannelHop and SelectChannelHop, so those
                // calls see the new checkbox state. A chnlHopType of 0 means the checkbox is
                // unchecked.
                ckboxChnlHop.Checked = currentHardwareMode.chnlHopType > 0;
                EnableDisableChannelHop();
                SelectChannelHop(currentHardwareMode.chnlHopType);
                // The field is set before the checkbox and helpers are updated.
                // UpdateTransformedVals reads phantomYawType to decide whether yaw and roll swap.
                phantomYawType = currentHardwareMode.phantomYawType;
                ckboxPhantomYaw.Checked = phantomYawType > 0;
                EnableDisablePhantomYaw();
                SelectPhantomYaw(currentHardwareMode.phantomYawType);
                trkbarSingleChnlThresh.Value = currentHardwareMode.singleChnlThreshold;
                trkbarResidualCutoff.Value = currentHardwareMode.residualThreshold;
                CheckPotentialElectrodes();
                UpdateHardwareMcSpeedDisplay();
                updatedManually = true;
            }
        }

        private void pcboxHardwareSaveMode_Click(object? sender, EventArgs e)
        {
            SaveHardwareProfile();
        }

        /// <summary>
        /// profile is null when the typed name matches no saved mode. The name is passed separately
        /// so SaveProfile gets it either way.
        /// </summary>
        private void SaveHardwareProfile()
        {
            HardwareMode profile = hardwareModesList.Find(u => u.name == cmboxHardwareModeSelection.Text);
            string name = cmboxHardwareModeSelection.Text;
            _publicFunctions.SaveProfile(profile, hardwareModesList, name);
        }

        private void pcboxHardwareDeleteMode_Click(object? sender, EventArgs e)
        {
            string name = cmboxHardwareModeSelection.Text;
            _publicFunctions.DeleteProfile(hardwareModesList, name, cmboxHardwareModeSelection);
        }

        private void ckboxHardwareMultiStim_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateMultiStimCheckbox(ckboxHardwareMultiStim.Checked);
        }

        /// <summary>
        /// Needs a non-null currentHardwareMode. The checkbox call's last argument is true when the
        /// mode is multistimCapable or adminUnlock is above 1. With multistim off, the combobox is
        /// given 1 and the label reads "3D Shifts"; with it on, the combobox is given numOfPhases
        /// and the label reads "Phases".
        /// </summary>
        private void UpdateMultiStimCheckbox(bool multistim)
        {
            multistimEnabled = multistim;
            RequestCheckboxUpdate(ckboxHardwareMultiStim, multistim, null, currentHardwareMode.multistimCapable || adminUnlock > 1);
            RequestLabelUpdate(lblHardwarePhases, multistim ? "Phases" : "3D Shifts");
            RequestComboboxUpdate(cmboxHardwarePhases, multistim, multistim ? currentHardwareMode.numOfPhases : 1);
            UpdateHardwareMcSpeedDisplay();
        }

        /// <summary>
        /// Acts only on the button that became checked, and only for user changes. When
        /// UpdateShowChannelGraphics sets Checked it has cleared updatedManually, so it does not
        /// re-enter itself.
        /// </summary>
        private void rdbtnElectrodeCurrentsYaw_CheckedChanged(object? sender, EventArgs e)
        {
            if (rdbtnElectrodeCurrentsYaw.Checked == true && updatedManually == true)
            {
                UpdateShowChannelGraphics((int)Axis.Yaw);
            }
        }

        private void rdbtnElectrodeCurrentsPitchRoll_CheckedChanged(object? sender, EventArgs e)
        {
            if (rdbtnElectrodeCurrentsPitchRoll.Checked == true && updatedManually == true)
            {
                UpdateShowChannelGraphics((int)Axis.Pitch);
            }
        }

        private void rdbtnElectrodeCurrentsRoll_CheckedChanged(object? sender, EventArgs e)
        {
            if (rdbtnElectrodeCurrentsRoll.Checked == true && updatedManually == true)
            {
                UpdateShowChannelGraphics((int)Axis.Roll);
            }

        }

        /// <summary>
        /// Saves updatedManually, clears it while the radio buttons are set, and then puts the
        /// saved value back. Any channel value that is not Yaw or Pitch is treated as Roll.
        /// </summary>
        private void UpdateShowChannelGraphics(int chnl)
        {
            showChannel = chnl;
            bool prevUpdatedManually = updatedManually;
            updatedManually = false;
            if (chnl == (int)Axis.Yaw)
            {
                rdbtnElectrodeCurrentsYaw.Checked = true;
            }
            else if (chnl == (int)Axis.Pitch)
            {
                rdbtnElectrodeCurrentsPitchRoll.Checked = true;
            }
            else
            {
                rdbtnElectrodeCurrentsRoll.Checked = true;
            }

            // Indices above 2 show a separate Roll button. Otherwise Pitch and Roll share the
            // "P/R" button. A Roll request at index 2 ends with P/R checked and showChannel set to
            // Pitch.
            if (cmboxHardwarePhases.SelectedIndex > 2)
            {
                rdbtnElectrodeCurrentsRoll.Visible = true;
                rdbtnElectrodeCurrentsPitchRoll.Text = "Pitch";
            }
            else
            {
                if (rdbtnElectrodeCurrentsRoll.Checked == true)
                {
                    rdbtnElectrodeCurrentsPitchRoll.Checked = true;
                    showChannel = (int)Axis.Pitch;
                }
                rdbtnElectrodeCurrentsRoll.Visible = false;
                rdbtnElectrodeCurrentsPitchRoll.Text = "P/R";
            }

            updatedManually = prevUpdatedManually;

        }

        private void UpdateHardwareBytesOut(int bytes)
        {
            lblHardwareBytesOut.Text = "Data Bytes Out: " + _publicFunctions.ApplyPrefixes(bytes, (int)UnitUse.Units);
        }

        /// <summary>
        /// Click is raised by user clicks and not by setting Checked in code, so only a manual pick
        /// turns off autoswitch; the switches made by UpdateShowChannelGraphics leave it alone.
        /// </summary>
        private void rdbtnElectrodeCurrentsYaw_Click(object? sender, EventArgs e)
        {
            ckboxElectrodeCurrentsAutoswitch.Checked = false;
        }

        private void rdbtnElectrodeCurrentsPitchRoll_Click(object? sender, EventArgs e)
        {
            ckboxElectrodeCurrentsAutoswitch.Checked = false;
        }
    }
}
