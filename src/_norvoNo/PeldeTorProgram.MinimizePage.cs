/*
 * Switches the form between a full layout and a compact one. In compact mode it hides the input,
 * port, text-file, profile and movement controls and the pitch and roll sliders, and it moves the
 * graph labels, head graphics and time chart into a graphics group box. MinimizePage stores the
 * mode in isFormMinimized and then calls OpenXRSizing, which sets showOpenXR and calls
 * OpenXRMinimizeSettings. That last method reads both flags to choose new parents for the OpenXR
 * group and the hardware port progress bar, so each flag must be set before it runs.
 */
using Silk.NET.OpenXR;
using _norvoNo.Properties;
namespace _norvoNo;
using static Defaults;

public partial class PeldeTorProgram : Form
{
    #region form look

    void MinimizePage(bool minimize)
    {
        // Set before anything else because OpenXRMinimizeSettings, reached through OpenXRSizing
        // near the end, reads this flag to choose control parents.
        isFormMinimized = minimize;

        gpboxInputUnits.Visible = !minimize;
        ckboxEnableHotKey.Visible = !minimize;
        pcboxInputDataPlane.Visible = !minimize;
        ckboxInputSDKAutoConnect.Visible = !minimize;
        btnInputSDKGuide.Visible = !minimize;
        pcboxInputPathToSDK.Visible = !minimize;
        lblInputSDKSelection.Visible = !minimize;
        cmboxInputSDKSelection.Visible = !minimize;

        lblComPort.Visible = !minimize;
        cmboxComPorts.Visible = !minimize;
        lblComBaudRate.Visible = !minimize;
        cmboxComBaudRate.Visible = !minimize;
        pcboxComPortSettings.Visible = !minimize;
        lblComDataBytesIn.Visible = !minimize;
        pcboxComResetDataCount.Visible = !minimize;

        lblUdpListeningPort.Visible = !minimize;
        txtboxUdpListeningPort.Visible = !minimize;
        lblUdpAddress.Visible = !minimize;
        txtboxUdpAddress.Visible = !minimize;
        lblUdpDataBytesIn.Visible = !minimize;
        pcboxUdpResetDataCount.Visible = !minimize;

        btnNoiseSettings.Visible = !minimize;

        pcboxTxtfileNewTxtfile.Visible = !minimize;
        cmboxTxtfileSelection.Visible = !minimize;
        pcboxTxtfileDeleteTextfile.Visible = !minimize;
        ckboxAutoRestart.Visible = !minimize;
        // The joystick option appears only in full mode and only when at least one game controller
        // has been counted.
        ckboxTxtfileEnableJoystic.Visible = !minimize && numOfGameControllers != 0;
        lblTxtfilePeriod.Visible = !minimize;
        txtboxTxtfilePeriod.Visible = !minimize;
        lblTxtfilePeriodUnit.Visible = !minimize;

        tbcntrlHardware.Visible = !minimize;

        lblUserProfile.Visible = !minimize;
        cmboxUserSelection.Visible = !minimize;
        pcboxUserSaveProfile.Visible = !minimize;
        pcboxUserDeleteProfile.Visible = !minimize;
        pcboxUserReset.Visible = !minimize;

        if (minimize)
        {
            // In compact mode the pitch and roll sliders are hidden and the yaw labels read "All",
            // so both sync boxes are forced on. Going back to full mode restores the choices saved
            // in the current user profile.
            ckboxStimPeakSync.Checked = true;
            ckboxChnlSensSync.Checked = true;
        }
        else
        {
            ckboxStimPeakSync.Checked = currentUserProfile.stimPeakSync;
            ckboxChnlSensSync.Checked = currentUserProfile.chnlSensSync;
        }
        ckboxStimPeakSync.Visible = !minimize;
        ckboxChnlSensSync.Visible = !minimize;

        lblStimPeakYaw.Text = minimize ? "All" : "Yaw";
        lblChnlSensYaw.Text = minimize ? "All" : "Yaw";

        lblStimPeakPitch.Visible = !minimize;
        pcboxStimPitchMinus.Visible = !minimize;
        trkbarStimPeakPitch.Visible = !minimize;
        pcboxStimPitchPlus.Visible = !minimize;
        lblStimPeakPitchVal.Visible = !minimize;

        lblStimPeakRoll.Visible = !minimize;
        pcboxStimRollMinus.Visible = !minimize;
        trkbarStimPeakRoll.Visible = !minimize;
        pcboxStimRollPlus.Visible = !minimize;
        lblStimPeakRollVal.Visible = !minimize;

        lblChnlSensPitch.Visible = !minimize;
        pcboxChnlPitchMinus.Visible = !minimize;
        trkbarChnlSensPitch.Visible = !minimize;
        pcboxChnlPitchPlus.Visible = !minimize;
        lblChnlSensPitchVal.Visible = !minimize;

        lblChnlSensRoll.Visible = !minimize;
        pcboxChnlRollMinus.Visible = !minimize;
        trkbarChnlSensRoll.Visible = !minimize;
        pcboxChnlRollPlus.Visible = !minimize;
        lblChnlSensRollVal.Visible = !minimize;

        ckboxLogDataToFile.Visible = !minimize;
        pcboxDataLogNew.Visible = !minimize;
        ckboxAdjustSliders.Visible = !minimize;

        gpboxMovementUnits.Visible = !minimize;
        gpboxAngAccels.Visible = !minimize;
        gpboxHeadPosAngles.Visible = !minimize;
        // The disorientation box is offered only in full mode and only once adminUnlock is
        // positive.
        ckboxDisorient.Visible = !minimize && adminUnlock > 0;
        ckboxEnableHeadset.Visible = !minimize;
        // The disorientation panel shows in full mode when disorientation is enabled or when
        // logging is active while stimulation is on. The null check on currentDataLog comes before
        // its fields are read.
        pnlDisorientation.Visible = !minimize && (disorientationEnabled || (currentDataLog != null && currentDataLog.logData && stimState == StimState.On));

        gpboxGraphics.Visible = minimize;
        // In WinForms, adding a control to another Controls collection removes it from its old
        // parent, so these calls move the six graphics rather than copying them.
        if (minimize)
        {
            gpboxGraphics.Controls.Add(lblPerceivedAngAccels);
            gpboxGraphics.Controls.Add(lblElectrodeCurrents);
            gpboxGraphics.Controls.Add(lblTimeGraph);
            gpboxGraphics.Controls.Add(pnlHeadProfileGraphic);
            gpboxGraphics.Controls.Add(pnlHeadTopGraphic);
            gpboxGraphics.Controls.Add(graphTimeChart);
        }
        else
        {
            pnlFront.Controls.Add(lblPerceivedAngAccels);
            pnlFront.Controls.Add(lblElectrodeCurrents);
            pnlFront.Controls.Add(lblTimeGraph);
            pnlFront.Controls.Add(pnlHeadProfileGraphic);
            pnlFront.Controls.Add(pnlHeadTopGraphic);
            pnlFront.Controls.Add(graphTimeChart);
        }

        // Reapplies the OpenXR layout with the current showOpenXR value, so the OpenXR group and
        // progress bar are reparented for the new mode.
        OpenXRSizing(showOpenXR);
        ResizeChildrenControls();
        AdminUnlock();
    }

    void OpenXRSizing(bool openXR)
    {
        gpboxOpenXR.Visible = openXR;
        ckboxHmdAutoConnect.Visible = openXR;
        btnHMDConnect.Visible = openXR;
        pgrsbarHMDEnable.Visible = openXR;
        lblHmdStatus.Visible = openXR;

        // While the OpenXR group is shown, the channel weight labels use one-letter axis names.
        lblChnlWeightYaw.Text = openXR ? "y" : "yaw";
        lblChnlWeightPitch.Text = openXR ? "p" : "pitch";
        lblChnlWeightRoll.Text = openXR ? "r" : "roll";

        // Stored before OpenXRMinimizeSettings runs, because that method reads it.
        showOpenXR = openXR;

        OpenXRMinimizeSettings();

        ResizeChildrenControls();
    }

    void OpenXRMinimizeSettings()
    {
        // Ensure HMD status components are added to the correct parents
        if (isFormMinimized && showOpenXR)
        {
            // In compact mode with OpenXR, the group moves onto the front panel with only
            // auto-connect and status hidden. The connect button and progress bar keep the
            // visibility that OpenXRSizing gave them.
            ckboxHmdAutoConnect.Visible = false;
            lblHmdStatus.Visible = false;
            pnlFront.Controls.Add(gpboxOpenXR);
        }
        else
        {
            gpboxHardwareSettings.Controls.Add(gpboxOpenXR);
        }

        // Ensure Serial overlay is added to the correct parents
        if (isFormMinimized && !showOpenXR)
        {
            // In compact mode without OpenXR, the port progress bar goes into the hardware
            // settings group; otherwise it returns to the serial tab page.
            gpboxHardwareSettings.Controls.Add(pgrsbarHardwarePort);
        }
        else
        {
            tbpageHardwareSerial.Controls.Add(pgrsbarHardwarePort);
        }

        if (!isFormMinimized && showOpenXR)
        {
            // Restores the three HMD controls in full mode with OpenXR, because compact mode may
            // have hidden them.
            ckboxHmdAutoConnect.Visible = true;
            btnHMDConnect.Visible = true;
            lblHmdStatus.Visible = true;
        }
    }
    #endregion
}
