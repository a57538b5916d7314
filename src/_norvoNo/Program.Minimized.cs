/*
 * Passes each of the form's child controls to ResizeControl with that control's stored origRect
 * rectangle and origFontSize value. It then copies the Bounds of the three rotation picture boxes
 * and six electrode picture boxes into the newRect fields. After that, two flags choose further
 * passes over subsets of the same controls. When showOpenXR is false, hardware, channel-weight,
 * cutoff and HMD controls are passed again with openXRRect rectangles. When isFormMinimized is
 * true, input, status, stimulation, graphics and electrode controls are passed with updatedRect
 * rectangles (some also with updatedFontSize values), and the newRect fields are copied again;
 * when showOpenXR is true as well, a last pass gives the hardware group, the OpenXR group and the
 * status controls openXRupdatedRect rectangles. Every field read here must be filled before this
 * method runs, and for a control named more than once, the call in the later block is the last one
 * applied.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        #region ** Resize Children Controls **
        /// <summary>
        /// Takes no arguments and returns nothing, since all of its inputs are form fields. The two
        /// flags are read only after the general pass, so that pass runs the same way in every
        /// state, and the flags only decide which extra passes follow. The four cases: not
        /// minimized with showOpenXR true runs only the general pass. Not minimized with showOpenXR
        /// false adds the openXRRect block. Minimized with showOpenXR false adds the openXRRect
        /// block and then the updatedRect block. Minimized with showOpenXR true adds the
        /// updatedRect block and then the openXRupdatedRect block.
        /// </summary>
        private void ResizeChildrenControls()
        {
            // This is the general pass, starting with the buttons. Each call pairs a control with
            // two fields whose names are origRect or origFontSize followed by the control's name.
            // A control added here needs both fields declared and filled first. btnNoiseStartStop
            // and btnNoiseSettings are named only in this pass, so neither flag changes what they
            // receive.
            ResizeControl(btnNoiseStartStop, origRectbtnNoiseStartStop, origFontSizebtnNoiseStartStop);
            ResizeControl(btnNoiseSettings, origRectbtnNoiseSettings, origFontSizebtnNoiseSettings);
            // btnComClosePort and btnComOpenPort, and further down btnTxtFileLoad,
            // btnUdpCloseSocket and btnUdpOpenSocket, get their orig values here. The minimized
            // block passes them again with updatedRect rectangles, keeping the orig font sizes.
            // Their origRect is therefore the last rectangle passed only while isFormMinimized is
            // false.
            ResizeControl(btnComClosePort, origRectbtnComClosePort, origFontSizebtnComClosePort);
            ResizeControl(btnComOpenPort, origRectbtnComOpenPort, origFontSizebtnComOpenPort);
            // btnHMDConnect can be named in three places: here, in the showOpenXR-false block with
            // openXRRectbtnHMDConnect, and in the final block with openXRupdatedRectbtnHMDConnect.
            // The two later blocks need opposite values of showOpenXR, so at most one of them
            // follows this call. With showOpenXR true and the form not minimized, this orig call
            // is the only one.
            ResizeControl(btnHMDConnect, origRectbtnHMDConnect, origFontSizebtnHMDConnect);
            // btnInputSDKEnable and btnInputSDKGuide both start from orig values, but only
            // btnInputSDKEnable is passed again, with updatedRectbtnInputSDKEnable, when
            // minimized. btnInputSDKGuide keeps this call in every state.
            ResizeControl(btnInputSDKEnable, origRectbtnInputSDKEnable, origFontSizebtnInputSDKEnable);
            ResizeControl(btnInputSDKGuide, origRectbtnInputSDKGuide, origFontSizebtnInputSDKGuide);
            // btnresetHMD, btnSetInitialVelocity, btnStimulationRunInputs and btnStimulationStart
            // all reappear in the minimized block with updatedRect rectangles but the same
            // origFontSize fields. A minimized form therefore changes their rectangle argument and
            // leaves their font argument as it is here.
            ResizeControl(btnresetHMD, origRectbtnresetHMD, origFontSizebtnresetHMD);
            ResizeControl(btnSetInitialVelocity, origRectbtnSetInitialVelocity, origFontSizebtnSetInitialVelocity);
            ResizeControl(btnStimulationRunInputs, origRectbtnStimulationRunInputs, origFontSizebtnStimulationRunInputs);
            ResizeControl(btnStimulationStart, origRectbtnStimulationStart, origFontSizebtnStimulationStart);
            ResizeControl(btnTxtFileLoad, origRectbtnTxtFileLoad, origFontSizebtnTxtFileLoad);
            ResizeControl(btnUdpCloseSocket, origRectbtnUdpCloseSocket, origFontSizebtnUdpCloseSocket);
            ResizeControl(btnUdpOpenSocket, origRectbtnUdpOpenSocket, origFontSizebtnUdpOpenSocket);
            // button1, button2 and button3 are passed only in this pass, so they keep their orig
            // values in every state.
            ResizeControl(button1, origRectbutton1, origFontSizebutton1);
            ResizeControl(button2, origRectbutton2, origFontSizebutton2);
            ResizeControl(button3, origRectbutton3, origFontSizebutton3);
            // The checkbox group starts here. Every checkbox in this run is named only in the
            // general pass, except ckboxElectrodeCurrentsAutoswitch, which the minimized block
            // passes again with new values for both the rectangle and the font size.
            ResizeControl(ckboxAdjustSliders, origRectckboxAdjustSliders, origFontSizeckboxAdjustSliders);
            ResizeControl(ckboxAutoRestart, origRectckboxAutoRestart, origFontSizeckboxAutoRestart);
            ResizeControl(ckboxChnlHop, origRectckboxChnlHop, origFontSizeckboxChnlHop);
            ResizeControl(ckboxChnlSensSync, origRectckboxChnlSensSync, origFontSizeckboxChnlSensSync);
            ResizeControl(ckboxComStartStop, origRectckboxComStartStop, origFontSizeckboxComStartStop);
            ResizeControl(ckboxDisorient, origRectckboxDisorient, origFontSizeckboxDisorient);
            // When isFormMinimized is true, this checkbox is passed again with
            // updatedFontSizeckboxElectrodeCurrentsAutoswitch, so its font-size argument differs
            // between states, which most controls' does not. With the flag false,
            // origFontSizeckboxElectrodeCurrentsAutoswitch is the last font size passed.
            ResizeControl(ckboxElectrodeCurrentsAutoswitch, origRectckboxElectrodeCurrentsAutoswitch, origFontSizeckboxElectrodeCurrentsAutoswitch);
            ResizeControl(ckboxEnableHeadset, origRectckboxEnableHeadset, origFontSizeckboxEnableHeadset);
            ResizeControl(ckboxEnableHotKey, origRectckboxEnableHotKey, origFontSizeckboxEnableHotKey);
            ResizeControl(ckboxHardwareMultiStim, origRectckboxHardwareMultiStim, origFontSizeckboxHardwareMultiStim);
            ResizeControl(ckboxHmdAutoConnect, origRectckboxHmdAutoConnect, origFontSizeckboxHmdAutoConnect);
            ResizeControl(ckboxInputSDKAutoConnect, origRectckboxInputSDKAutoConnect, origFontSizeckboxInputSDKAutoConnect);
            // ckboxLogDataToFile, the four path checkboxes and the remaining settings checkboxes
            // below are not named by any later block, so neither flag alters what they receive.
            ResizeControl(ckboxLogDataToFile, origRectckboxLogDataToFile, origFontSizeckboxLogDataToFile);
            ResizeControl(ckboxPathPitchLeft, origRectckboxPathPitchLeft, origFontSizeckboxPathPitchLeft);
            ResizeControl(ckboxPathPitchRight, origRectckboxPathPitchRight, origFontSizeckboxPathPitchRight);
            ResizeControl(ckboxPathRollLeft, origRectckboxPathRollLeft, origFontSizeckboxPathRollLeft);
            ResizeControl(ckboxPathRollRight, origRectckboxPathRollRight, origFontSizeckboxPathRollRight);
            ResizeControl(ckboxPhantomYaw, origRectckboxPhantomYaw, origFontSizeckboxPhantomYaw);
            ResizeControl(ckboxSettingsShowMessages, origRectckboxSettingsShowMessages, origFontSizeckboxSettingsShowMessages);
            ResizeControl(ckboxStimPeakSync, origRectckboxStimPeakSync, origFontSizeckboxStimPeakSync);
            ResizeControl(ckboxTxtfileEnableJoystic, origRectckboxTxtfileEnableJoystic, origFontSizeckboxTxtfileEnableJoystic);
            ResizeControl(ckboxUdpStartStop, origRectckboxUdpStartStop, origFontSizeckboxUdpStartStop);
            // The combo boxes are passed once, here, with orig values. No flag changes their
            // arguments, even though the minimized block passes their containing group boxes and
            // tab control again.
            ResizeControl(cmboxComBaudRate, origRectcmboxComBaudRate, origFontSizecmboxComBaudRate);
            ResizeControl(cmboxComPorts, origRectcmboxComPorts, origFontSizecmboxComPorts);
            ResizeControl(cmboxHardwareModeSelection, origRectcmboxHardwareModeSelection, origFontSizecmboxHardwareModeSelection);
            ResizeControl(cmboxHardwarePhases, origRectcmboxHardwarePhases, origFontSizecmboxHardwarePhases);
            ResizeControl(cmboxInputSDKSelection, origRectcmboxInputSDKSelection, origFontSizecmboxInputSDKSelection);
            ResizeControl(cmboxInputSelection, origRectcmboxInputSelection, origFontSizecmboxInputSelection);
            ResizeControl(cmboxTxtfileSelection, origRectcmboxTxtfileSelection, origFontSizecmboxTxtfileSelection);
            ResizeControl(cmboxUserSelection, origRectcmboxUserSelection, origFontSizecmboxUserSelection);
            // The minimized block passes graphTimeChart again with updatedRectgraphTimeChart, and
            // its caption lblTimeGraph with updatedRectlblTimeGraph. Both keep their origFontSize
            // fields in that block too.
            ResizeControl(graphTimeChart, origRectgraphTimeChart, origFontSizegraphTimeChart);
            // The group boxes start here. The showOpenXR-false block passes gpboxChnlHop,
            // gpboxChnlWeights, gpboxCutOffs, gpboxPhantomYaw and gpboxTwoPath again with
            // openXRRect values. The minimized block passes gpboxChnlSens, gpboxGraphics,
            // gpboxInputSettings, gpboxMovementInputs, gpboxStimPeak and gpboxUserSettings again
            // with updatedRect values.
            ResizeControl(gpboxAngAccels, origRectgpboxAngAccels, origFontSizegpboxAngAccels);
            ResizeControl(gpboxChnlHop, origRectgpboxChnlHop, origFontSizegpboxChnlHop);
            ResizeControl(gpboxChnlSens, origRectgpboxChnlSens, origFontSizegpboxChnlSens);
            // gpboxChnlSensSmooth is not named by any later block, while its sibling gpboxChnlSens
            // is moved to updatedRectgpboxChnlSens when minimized. The two can therefore receive
            // rectangles from different sets in the same run.
            ResizeControl(gpboxChnlSensSmooth, origRectgpboxChnlSensSmooth, origFontSizegpboxChnlSensSmooth);
            ResizeControl(gpboxChnlWeights, origRectgpboxChnlWeights, origFontSizegpboxChnlWeights);
            ResizeControl(gpboxCutOffs, origRectgpboxCutOffs, origFontSizegpboxCutOffs);
            ResizeControl(gpboxGraphics, origRectgpboxGraphics, origFontSizegpboxGraphics);
            // gpboxHardwareSettings can receive three calls in one run. With the form minimized it
            // gets updatedRectgpboxHardwareSettings. With showOpenXR also true, the final block
            // then passes openXRupdatedRectgpboxHardwareSettings, and that is the last call for it
            // in that state.
            ResizeControl(gpboxHardwareSettings, origRectgpboxHardwareSettings, origFontSizegpboxHardwareSettings);
            // gpboxHeadPosAngles, gpboxInputUnits, gpboxMovementUnits and gpboxAngAccels are
            // passed only here.
            ResizeControl(gpboxHeadPosAngles, origRectgpboxHeadPosAngles, origFontSizegpboxHeadPosAngles);
            ResizeControl(gpboxInputSettings, origRectgpboxInputSettings, origFontSizegpboxInputSettings);
            ResizeControl(gpboxInputUnits, origRectgpboxInputUnits, origFontSizegpboxInputUnits);
            ResizeControl(gpboxMovementInputs, origRectgpboxMovementInputs, origFontSizegpboxMovementInputs);
            ResizeControl(gpboxMovementUnits, origRectgpboxMovementUnits, origFontSizegpboxMovementUnits);
            // gpboxOpenXR is named again only in the final block, which needs both flags true. The
            // showOpenXR-false block does not name it. With showOpenXR false, or with the form not
            // minimized, this orig call is the only one it receives.
            ResizeControl(gpboxOpenXR, origRectgpboxOpenXR, origFontSizegpboxOpenXR);
            ResizeControl(gpboxPhantomYaw, origRectgpboxPhantomYaw, origFontSizegpboxPhantomYaw);
            ResizeControl(gpboxStimPeak, origRectgpboxStimPeak, origFontSizegpboxStimPeak);
            ResizeControl(gpboxTwoPath, origRectgpboxTwoPath, origFontSizegpboxTwoPath);
            ResizeControl(gpboxUserSettings, origRectgpboxUserSettings, origFontSizegpboxUserSettings);
            // scrlbrTxtfile is passed again with updatedRectscrlbrTxtfile when minimized, in the
            // same group as btnTxtFileLoad, pgrsbarFileRun and lblTxtfileTime.
            ResizeControl(scrlbrTxtfile, origRectscrlbrTxtfile, origFontSizescrlbrTxtfile);
            // The labels start here. The Alpha, Beta, Gamma, Phi, Psi and Theta label sets
            // (caption, direction, unit and value) and the channel-sensitivity and
            // stimulation-peak labels are named only in this pass, so their orig values hold in
            // every state.
            ResizeControl(label1, origRectlabel1, origFontSizelabel1);
            ResizeControl(lblAlpha, origRectlblAlpha, origFontSizelblAlpha);
            ResizeControl(lblAlphaLeft, origRectlblAlphaLeft, origFontSizelblAlphaLeft);
            ResizeControl(lblAlphaRight, origRectlblAlphaRight, origFontSizelblAlphaRight);
            ResizeControl(lblAlphaUnit, origRectlblAlphaUnit, origFontSizelblAlphaUnit);
            ResizeControl(lblAlphaVal, origRectlblAlphaVal, origFontSizelblAlphaVal);
            ResizeControl(lblBeta, origRectlblBeta, origFontSizelblBeta);
            ResizeControl(lblBetaDown, origRectlblBetaDown, origFontSizelblBetaDown);
            ResizeControl(lblBetaUnit, origRectlblBetaUnit, origFontSizelblBetaUnit);
            ResizeControl(lblBetaUp, origRectlblBetaUp, origFontSizelblBetaUp);
            ResizeControl(lblBetaVal, origRectlblBetaVal, origFontSizelblBetaVal);
            ResizeControl(lblBottom, origRectlblBottom, origFontSizelblBottom);
            ResizeControl(lblChnlSensPitch, origRectlblChnlSensPitch, origFontSizelblChnlSensPitch);
            ResizeControl(lblChnlSensPitchVal, origRectlblChnlSensPitchVal, origFontSizelblChnlSensPitchVal);
            ResizeControl(lblChnlSensRoll, origRectlblChnlSensRoll, origFontSizelblChnlSensRoll);
            ResizeControl(lblChnlSensRollVal, origRectlblChnlSensRollVal, origFontSizelblChnlSensRollVal);
            ResizeControl(lblChnlSensYaw, origRectlblChnlSensYaw, origFontSizelblChnlSensYaw);
            ResizeControl(lblChnlSensYawVal, origRectlblChnlSensYawVal, origFontSizelblChnlSensYawVal);
            // The three channel-weight captions and three value labels are passed again with
            // openXRRect values when showOpenXR is false, together with the three channel-weight
            // trackbars. All nine controls of that group switch to the alternate rectangles
            // together.
            ResizeControl(lblChnlWeightPitch, origRectlblChnlWeightPitch, origFontSizelblChnlWeightPitch);
            ResizeControl(lblChnlWeightPitchVal, origRectlblChnlWeightPitchVal, origFontSizelblChnlWeightPitchVal);
            ResizeControl(lblChnlWeightRoll, origRectlblChnlWeightRoll, origFontSizelblChnlWeightRoll);
            ResizeControl(lblChnlWeightRollVal, origRectlblChnlWeightRollVal, origFontSizelblChnlWeightRollVal);
            ResizeControl(lblChnlWeightYaw, origRectlblChnlWeightYaw, origFontSizelblChnlWeightYaw);
            ResizeControl(lblChnlWeightYawVal, origRectlblChnlWeightYawVal, origFontSizelblChnlWeightYawVal);
            // The COM labels (baud rate, bytes in, port, port settings) are passed only here. The
            // COM open and close buttons and pgrsbarComPort are moved by the minimized block, and
            // these labels are not.
            ResizeControl(lblComBaudRate, origRectlblComBaudRate, origFontSizelblComBaudRate);
            ResizeControl(lblComDataBytesIn, origRectlblComDataBytesIn, origFontSizelblComDataBytesIn);
            ResizeControl(lblComPort, origRectlblComPort, origFontSizelblComPort);
            ResizeControl(lblComPortSettings, origRectlblComPortSettings, origFontSizelblComPortSettings);
            // lblElectrodeCurrents is passed again with updatedRectlblElectrodeCurrents when
            // minimized. Unlike the numbered electrode labels further down, it keeps its
            // origFontSize in that block.
            ResizeControl(lblElectrodeCurrents, origRectlblElectrodeCurrents, origFontSizelblElectrodeCurrents);
            // This is the noise grid: one checkbox for each row (All, Pitch, Roll, Yaw) and each
            // column (Brownian, Gaussian, Perlin, Pink, Sawtooth, Sine, Square, Triangle). The row
            // labels, column labels, two group labels and the separator panel follow. No later
            // block names any of them, so they take orig values whatever either flag holds.
            ResizeControl(ckboxNoiseAllBrownian, origRectckboxNoiseAllBrownian, origFontSizeckboxNoiseAllBrownian);
            ResizeControl(ckboxNoiseAllGaussian, origRectckboxNoiseAllGaussian, origFontSizeckboxNoiseAllGaussian);
            ResizeControl(ckboxNoiseAllPerlin, origRectckboxNoiseAllPerlin, origFontSizeckboxNoiseAllPerlin);
            ResizeControl(ckboxNoiseAllPink, origRectckboxNoiseAllPink, origFontSizeckboxNoiseAllPink);
            ResizeControl(ckboxNoiseAllSawtooth, origRectckboxNoiseAllSawtooth, origFontSizeckboxNoiseAllSawtooth);
            ResizeControl(ckboxNoiseAllSine, origRectckboxNoiseAllSine, origFontSizeckboxNoiseAllSine);
            ResizeControl(ckboxNoiseAllSquare, origRectckboxNoiseAllSquare, origFontSizeckboxNoiseAllSquare);
            ResizeControl(ckboxNoiseAllTriangle, origRectckboxNoiseAllTriangle, origFontSizeckboxNoiseAllTriangle);
            ResizeControl(ckboxNoisePitchBrownian, origRectckboxNoisePitchBrownian, origFontSizeckboxNoisePitchBrownian);
            ResizeControl(ckboxNoisePitchGaussian, origRectckboxNoisePitchGaussian, origFontSizeckboxNoisePitchGaussian);
            ResizeControl(ckboxNoisePitchPerlin, origRectckboxNoisePitchPerlin, origFontSizeckboxNoisePitchPerlin);
            ResizeControl(ckboxNoisePitchPink, origRectckboxNoisePitchPink, origFontSizeckboxNoisePitchPink);
            ResizeControl(ckboxNoisePitchSawtooth, origRectckboxNoisePitchSawtooth, origFontSizeckboxNoisePitchSawtooth);
            ResizeControl(ckboxNoisePitchSine, origRectckboxNoisePitchSine, origFontSizeckboxNoisePitchSine);
            ResizeControl(ckboxNoisePitchSquare, origRectckboxNoisePitchSquare, origFontSizeckboxNoisePitchSquare);
            ResizeControl(ckboxNoisePitchTriangle, origRectckboxNoisePitchTriangle, origFontSizeckboxNoisePitchTriangle);
            ResizeControl(ckboxNoiseRollBrownian, origRectckboxNoiseRollBrownian, origFontSizeckboxNoiseRollBrownian);
            ResizeControl(ckboxNoiseRollGaussian, origRectckboxNoiseRollGaussian, origFontSizeckboxNoiseRollGaussian);
            ResizeControl(ckboxNoiseRollPerlin, origRectckboxNoiseRollPerlin, origFontSizeckboxNoiseRollPerlin);
            ResizeControl(ckboxNoiseRollPink, origRectckboxNoiseRollPink, origFontSizeckboxNoiseRollPink);
            ResizeControl(ckboxNoiseRollSawtooth, origRectckboxNoiseRollSawtooth, origFontSizeckboxNoiseRollSawtooth);
            ResizeControl(ckboxNoiseRollSine, origRectckboxNoiseRollSine, origFontSizeckboxNoiseRollSine);
            ResizeControl(ckboxNoiseRollSquare, origRectckboxNoiseRollSquare, origFontSizeckboxNoiseRollSquare);
            ResizeControl(ckboxNoiseRollTriangle, origRectckboxNoiseRollTriangle, origFontSizeckboxNoiseRollTriangle);
            ResizeControl(ckboxNoiseYawBrownian, origRectckboxNoiseYawBrownian, origFontSizeckboxNoiseYawBrownian);
            ResizeControl(ckboxNoiseYawGaussian, origRectckboxNoiseYawGaussian, origFontSizeckboxNoiseYawGaussian);
            ResizeControl(ckboxNoiseYawPerlin, origRectckboxNoiseYawPerlin, origFontSizeckboxNoiseYawPerlin);
            ResizeControl(ckboxNoiseYawPink, origRectckboxNoiseYawPink, origFontSizeckboxNoiseYawPink);
            ResizeControl(ckboxNoiseYawSawtooth, origRectckboxNoiseYawSawtooth, origFontSizeckboxNoiseYawSawtooth);
            ResizeControl(ckboxNoiseYawSine, origRectckboxNoiseYawSine, origFontSizeckboxNoiseYawSine);
            ResizeControl(ckboxNoiseYawSquare, origRectckboxNoiseYawSquare, origFontSizeckboxNoiseYawSquare);
            ResizeControl(ckboxNoiseYawTriangle, origRectckboxNoiseYawTriangle, origFontSizeckboxNoiseYawTriangle);
            ResizeControl(lblNoiseColBrownian, origRectlblNoiseColBrownian, origFontSizelblNoiseColBrownian);
            ResizeControl(lblNoiseColGaussian, origRectlblNoiseColGaussian, origFontSizelblNoiseColGaussian);
            ResizeControl(lblNoiseColPerlin, origRectlblNoiseColPerlin, origFontSizelblNoiseColPerlin);
            ResizeControl(lblNoiseColPink, origRectlblNoiseColPink, origFontSizelblNoiseColPink);
            ResizeControl(lblNoiseColSawtooth, origRectlblNoiseColSawtooth, origFontSizelblNoiseColSawtooth);
            ResizeControl(lblNoiseColSine, origRectlblNoiseColSine, origFontSizelblNoiseColSine);
            ResizeControl(lblNoiseColSquare, origRectlblNoiseColSquare, origFontSizelblNoiseColSquare);
            ResizeControl(lblNoiseColTriangle, origRectlblNoiseColTriangle, origFontSizelblNoiseColTriangle);
            ResizeControl(lblNoiseGroupNoise, origRectlblNoiseGroupNoise, origFontSizelblNoiseGroupNoise);
            ResizeControl(lblNoiseGroupWaves, origRectlblNoiseGroupWaves, origFontSizelblNoiseGroupWaves);
            ResizeControl(lblNoiseRowAll, origRectlblNoiseRowAll, origFontSizelblNoiseRowAll);
            ResizeControl(lblNoiseRowPitch, origRectlblNoiseRowPitch, origFontSizelblNoiseRowPitch);
            ResizeControl(lblNoiseRowRoll, origRectlblNoiseRowRoll, origFontSizelblNoiseRowRoll);
            ResizeControl(lblNoiseRowYaw, origRectlblNoiseRowYaw, origFontSizelblNoiseRowYaw);
            // pnlNoiseSeparator is a panel, but it is still passed an origFontSize field. Every
            // call in this method supplies a font size, whatever kind of control it is.
            ResizeControl(pnlNoiseSeparator, origRectpnlNoiseSeparator, origFontSizepnlNoiseSeparator);
            // The electrode labels (One to Four, Pitch and Roll Left and Right, Yaw) are passed
            // again when minimized with both updatedRect and updatedFontSize fields. Both of their
            // arguments depend on that flag.
            ResizeControl(lblElectrodeFour, origRectlblElectrodeFour, origFontSizelblElectrodeFour);
            ResizeControl(lblElectrodeOne, origRectlblElectrodeOne, origFontSizelblElectrodeOne);
            ResizeControl(lblElectrodePitchLeft, origRectlblElectrodePitchLeft, origFontSizelblElectrodePitchLeft);
            ResizeControl(lblElectrodePitchRight, origRectlblElectrodePitchRight, origFontSizelblElectrodePitchRight);
            ResizeControl(lblElectrodeRollLeft, origRectlblElectrodeRollLeft, origFontSizelblElectrodeRollLeft);
            ResizeControl(lblElectrodeRollRight, origRectlblElectrodeRollRight, origFontSizelblElectrodeRollRight);
            ResizeControl(lblElectrodeThree, origRectlblElectrodeThree, origFontSizelblElectrodeThree);
            ResizeControl(lblElectrodeTwo, origRectlblElectrodeTwo, origFontSizelblElectrodeTwo);
            ResizeControl(lblElectrodeYaw, origRectlblElectrodeYaw, origFontSizelblElectrodeYaw);
            ResizeControl(lblGamma, origRectlblGamma, origFontSizelblGamma);
            ResizeControl(lblGammaLeft, origRectlblGammaLeft, origFontSizelblGammaLeft);
            ResizeControl(lblGammaRight, origRectlblGammaRight, origFontSizelblGammaRight);
            ResizeControl(lblGammaUnit, origRectlblGammaUnit, origFontSizelblGammaUnit);
            ResizeControl(lblGammaVal, origRectlblGammaVal, origFontSizelblGammaVal);
            // lblHardwareBytesOut, and below it lblHardwareMcSpeed and lblHardwareMcSpeedUnit, get
            // openXRRect values when showOpenXR is false. The impedance labels, lblHardwareMode
            // and lblHardwarePhases are not named there, so they keep orig values.
            ResizeControl(lblHardwareBytesOut, origRectlblHardwareBytesOut, origFontSizelblHardwareBytesOut);
            ResizeControl(lblHardwareImpedancePitch, origRectlblHardwareImpedancePitch, origFontSizelblHardwareImpedancePitch);
            ResizeControl(lblHardwareImpedanceResidual, origRectlblHardwareImpedanceResidual, origFontSizelblHardwareImpedanceResidual);
            ResizeControl(lblHardwareImpedanceRoll, origRectlblHardwareImpedanceRoll, origFontSizelblHardwareImpedanceRoll);
            ResizeControl(lblHardwareImpedanceUnitPitch, origRectlblHardwareImpedanceUnitPitch, origFontSizelblHardwareImpedanceUnitPitch);
            ResizeControl(lblHardwareImpedanceUnitRoll, origRectlblHardwareImpedanceUnitRoll, origFontSizelblHardwareImpedanceUnitRoll);
            ResizeControl(lblHardwareImpedanceUnitYaw, origRectlblHardwareImpedanceUnitYaw, origFontSizelblHardwareImpedanceUnitYaw);
            ResizeControl(lblHardwareImpedanceYaw, origRectlblHardwareImpedanceYaw, origFontSizelblHardwareImpedanceYaw);
            ResizeControl(lblHardwareMcSpeed, origRectlblHardwareMcSpeed, origFontSizelblHardwareMcSpeed);
            ResizeControl(lblHardwareMcSpeedUnit, origRectlblHardwareMcSpeedUnit, origFontSizelblHardwareMcSpeedUnit);
            ResizeControl(lblHardwareMode, origRectlblHardwareMode, origFontSizelblHardwareMode);
            ResizeControl(lblHardwarePhases, origRectlblHardwarePhases, origFontSizelblHardwarePhases);
            // lblHmdStatus is passed only here. btnHMDConnect and pgrsbarHMDEnable, by contrast,
            // can both be passed again by a later block. The orig rectangle of lblHmdStatus is
            // used in every state.
            ResizeControl(lblHmdStatus, origRectlblHmdStatus, origFontSizelblHmdStatus);
            ResizeControl(lblInputProfile, origRectlblInputProfile, origFontSizelblInputProfile);
            ResizeControl(lblInputSDKSelection, origRectlblInputSDKSelection, origFontSizelblInputSDKSelection);
            // lblPerceivedAngAccels is passed again with updatedRectlblPerceivedAngAccels when
            // minimized, keeping its orig font size.
            ResizeControl(lblPerceivedAngAccels, origRectlblPerceivedAngAccels, origFontSizelblPerceivedAngAccels);
            ResizeControl(lblPhi, origRectlblPhi, origFontSizelblPhi);
            ResizeControl(lblPhiLeft, origRectlblPhiLeft, origFontSizelblPhiLeft);
            ResizeControl(lblPhiRight, origRectlblPhiRight, origFontSizelblPhiRight);
            ResizeControl(lblPhiUnit, origRectlblPhiUnit, origFontSizelblPhiUnit);
            ResizeControl(lblPhiVal, origRectlblPhiVal, origFontSizelblPhiVal);
            ResizeControl(lblPsi, origRectlblPsi, origFontSizelblPsi);
            ResizeControl(lblPsiLeft, origRectlblPsiLeft, origFontSizelblPsiLeft);
            ResizeControl(lblPsiRight, origRectlblPsiRight, origFontSizelblPsiRight);
            ResizeControl(lblPsiUnit, origRectlblPsiUnit, origFontSizelblPsiUnit);
            ResizeControl(lblPsiVal, origRectlblPsiVal, origFontSizelblPsiVal);
            // The captions lblResidualCutoff and lblSingleChnlThresh are passed only here. Their
            // value labels, lblResidualCutOffVal and lblSingleChnlThreshVal, and their trackbars
            // do get openXRRect values when showOpenXR is false, so captions and values take
            // rectangles from different sets in that state.
            ResizeControl(lblResidualCutoff, origRectlblResidualCutoff, origFontSizelblResidualCutoff);
            ResizeControl(lblResidualCutOffVal, origRectlblResidualCutOffVal, origFontSizelblResidualCutOffVal);
            ResizeControl(lblSingleChnlThresh, origRectlblSingleChnlThresh, origFontSizelblSingleChnlThresh);
            ResizeControl(lblSingleChnlThreshVal, origRectlblSingleChnlThreshVal, origFontSizelblSingleChnlThreshVal);
            ResizeControl(lblStimPeakPitch, origRectlblStimPeakPitch, origFontSizelblStimPeakPitch);
            ResizeControl(lblStimPeakPitchVal, origRectlblStimPeakPitchVal, origFontSizelblStimPeakPitchVal);
            ResizeControl(lblStimPeakRoll, origRectlblStimPeakRoll, origFontSizelblStimPeakRoll);
            ResizeControl(lblStimPeakRollVal, origRectlblStimPeakRollVal, origFontSizelblStimPeakRollVal);
            ResizeControl(lblStimPeakYaw, origRectlblStimPeakYaw, origFontSizelblStimPeakYaw);
            ResizeControl(lblStimPeakYawVal, origRectlblStimPeakYawVal, origFontSizelblStimPeakYawVal);
            // lblStimulationStatus and lblStimulationStatuslbl follow the same path as
            // rdbtnHardwareStatus. They get orig values here and updatedRect values when
            // minimized. When showOpenXR is also true, openXRupdatedRect values follow as the last
            // call.
            ResizeControl(lblStimulationStatus, origRectlblStimulationStatus, origFontSizelblStimulationStatus);
            ResizeControl(lblStimulationStatuslbl, origRectlblStimulationStatuslbl, origFontSizelblStimulationStatuslbl);
            ResizeControl(lblTheta, origRectlblTheta, origFontSizelblTheta);
            ResizeControl(lblThetaDown, origRectlblThetaDown, origFontSizelblThetaDown);
            ResizeControl(lblThetaUnit, origRectlblThetaUnit, origFontSizelblThetaUnit);
            ResizeControl(lblThetaUp, origRectlblThetaUp, origFontSizelblThetaUp);
            ResizeControl(lblThetaVal, origRectlblThetaVal, origFontSizelblThetaVal);
            ResizeControl(lblTimeGraph, origRectlblTimeGraph, origFontSizelblTimeGraph);
            ResizeControl(lblTitle, origRectlblTitle, origFontSizelblTitle);
            // The transformed yaw, pitch and roll value and unit labels are passed again when
            // minimized with updatedRect and updatedFontSize fields. This is one of the groups
            // whose font argument changes with the flag.
            ResizeControl(lblTransformedPitchUnit, origRectlblTransformedPitchUnit, origFontSizelblTransformedPitchUnit);
            ResizeControl(lblTransformedPitchVal, origRectlblTransformedPitchVal, origFontSizelblTransformedPitchVal);
            ResizeControl(lblTransformedRollUnit, origRectlblTransformedRollUnit, origFontSizelblTransformedRollUnit);
            ResizeControl(lblTransformedRollVal, origRectlblTransformedRollVal, origFontSizelblTransformedRollVal);
            ResizeControl(lblTransformedYawUnit, origRectlblTransformedYawUnit, origFontSizelblTransformedYawUnit);
            ResizeControl(lblTransformedYawVal, origRectlblTransformedYawVal, origFontSizelblTransformedYawVal);
            // lblTxtfilePeriod and lblTxtfilePeriodUnit are passed only here. lblTxtfileTime is
            // moved by the minimized block along with the other text-file controls.
            ResizeControl(lblTxtfilePeriod, origRectlblTxtfilePeriod, origFontSizelblTxtfilePeriod);
            ResizeControl(lblTxtfilePeriodUnit, origRectlblTxtfilePeriodUnit, origFontSizelblTxtfilePeriodUnit);
            ResizeControl(lblTxtfileTime, origRectlblTxtfileTime, origFontSizelblTxtfileTime);
            // The UDP labels are passed only here, while the UDP open and close buttons and
            // pgrsbarUdpSocket are moved when minimized.
            ResizeControl(lblUdpAddress, origRectlblUdpAddress, origFontSizelblUdpAddress);
            ResizeControl(lblUdpDataBytesIn, origRectlblUdpDataBytesIn, origFontSizelblUdpDataBytesIn);
            ResizeControl(lblUdpListeningPort, origRectlblUdpListeningPort, origFontSizelblUdpListeningPort);
            ResizeControl(lblUserProfile, origRectlblUserProfile, origFontSizelblUserProfile);
            // Of these panels, pnlHeadProfileGraphic and pnlHeadTopGraphic get updatedRect values
            // when minimized. pnlPhantomYaw gets openXRRectpnlPhantomYaw when showOpenXR is false.
            // pnlBorder, pnlDisorientation and pnlFront are passed only here.
            ResizeControl(pnlBorder, origRectpnlBorder, origFontSizepnlBorder);
            ResizeControl(pnlDisorientation, origRectpnlDisorientation, origFontSizepnlDisorientation);
            ResizeControl(pnlFront, origRectpnlFront, origFontSizepnlFront);
            ResizeControl(pnlHeadProfileGraphic, origRectpnlHeadProfileGraphic, origFontSizepnlHeadProfileGraphic);
            ResizeControl(pnlHeadTopGraphic, origRectpnlHeadTopGraphic, origFontSizepnlHeadTopGraphic);
            ResizeControl(pnlPhantomYaw, origRectpnlPhantomYaw, origFontSizepnlPhantomYaw);
            // The picture boxes start here. The channel and stimulation plus and minus boxes, and
            // most of the save, delete and reset icons, are named only in this pass.
            // pcboxHardwarePortSettings and pcboxHardwareResetDataCount get openXRRect values when
            // showOpenXR is false, and pcboxResetSDK gets updatedRectpcboxResetSDK when minimized.
            ResizeControl(pcboxChnlPitchMinus, origRectpcboxChnlPitchMinus, origFontSizepcboxChnlPitchMinus);
            ResizeControl(pcboxChnlPitchPlus, origRectpcboxChnlPitchPlus, origFontSizepcboxChnlPitchPlus);
            ResizeControl(pcboxChnlRollMinus, origRectpcboxChnlRollMinus, origFontSizepcboxChnlRollMinus);
            ResizeControl(pcboxChnlRollPlus, origRectpcboxChnlRollPlus, origFontSizepcboxChnlRollPlus);
            ResizeControl(pcboxChnlYawMinus, origRectpcboxChnlYawMinus, origFontSizepcboxChnlYawMinus);
            ResizeControl(pcboxChnlYawPlus, origRectpcboxChnlYawPlus, origFontSizepcboxChnlYawPlus);
            ResizeControl(pcboxComPortSettings, origRectpcboxComPortSettings, origFontSizepcboxComPortSettings);
            ResizeControl(pcboxComResetDataCount, origRectpcboxComResetDataCount, origFontSizepcboxComResetDataCount);
            ResizeControl(pcboxDataLogNew, origRectpcboxDataLogNew, origFontSizepcboxDataLogNew);
            // The six electrode picture boxes here and the three rotation boxes below are the ones
            // whose Bounds are copied into newRect fields after this pass. When the form is not
            // minimized, the calls here come right before those copies.
            ResizeControl(pcboxElectrodePitchLeft, origRectpcboxElectrodePitchLeft, origFontSizepcboxElectrodePitchLeft);
            ResizeControl(pcboxElectrodePitchRight, origRectpcboxElectrodePitchRight, origFontSizepcboxElectrodePitchRight);
            ResizeControl(pcboxElectrodeResidual, origRectpcboxElectrodeResidual, origFontSizepcboxElectrodeResidual);
            ResizeControl(pcboxElectrodeRollLeft, origRectpcboxElectrodeRollLeft, origFontSizepcboxElectrodeRollLeft);
            ResizeControl(pcboxElectrodeRollRight, origRectpcboxElectrodeRollRight, origFontSizepcboxElectrodeRollRight);
            ResizeControl(pcboxElectrodeYaw, origRectpcboxElectrodeYaw, origFontSizepcboxElectrodeYaw);
            ResizeControl(pcboxGC1, origRectpcboxGC1, origFontSizepcboxGC1);
            ResizeControl(pcboxGC2, origRectpcboxGC2, origFontSizepcboxGC2);
            ResizeControl(pcboxHardwareDeleteMode, origRectpcboxHardwareDeleteMode, origFontSizepcboxHardwareDeleteMode);
            ResizeControl(pcboxHardwarePortSettings, origRectpcboxHardwarePortSettings, origFontSizepcboxHardwarePortSettings);
            ResizeControl(pcboxHardwareResetDataCount, origRectpcboxHardwareResetDataCount, origFontSizepcboxHardwareResetDataCount);
            ResizeControl(pcboxHardwareSaveMode, origRectpcboxHardwareSaveMode, origFontSizepcboxHardwareSaveMode);
            ResizeControl(pcboxInputDataPlane, origRectpcboxInputDataPlane, origFontSizepcboxInputDataPlane);
            ResizeControl(pcboxInputDeleteProfile, origRectpcboxInputDeleteProfile, origFontSizepcboxInputDeleteProfile);
            ResizeControl(pcboxInputPathToSDK, origRectpcboxInputPathToSDK, origFontSizepcboxInputPathToSDK);
            ResizeControl(pcboxInputSaveProfile, origRectpcboxInputSaveProfile, origFontSizepcboxInputSaveProfile);
            ResizeControl(pcboxLunaLogo, origRectpcboxLunaLogo, origFontSizepcboxLunaLogo);
            ResizeControl(pcboxResetSDK, origRectpcboxResetSDK, origFontSizepcboxResetSDK);
            // The rotation boxes for pitch, roll and yaw are passed again with updatedRect values
            // when minimized, keeping their orig font sizes. The second copy into the newRect
            // fields follows that.
            ResizeControl(pcboxRotationPitch, origRectpcboxRotationPitch, origFontSizepcboxRotationPitch);
            ResizeControl(pcboxRotationRoll, origRectpcboxRotationRoll, origFontSizepcboxRotationRoll);
            ResizeControl(pcboxRotationYaw, origRectpcboxRotationYaw, origFontSizepcboxRotationYaw);
            ResizeControl(pcboxStimPitchMinus, origRectpcboxStimPitchMinus, origFontSizepcboxStimPitchMinus);
            ResizeControl(pcboxStimPitchPlus, origRectpcboxStimPitchPlus, origFontSizepcboxStimPitchPlus);
            ResizeControl(pcboxStimRollMinus, origRectpcboxStimRollMinus, origFontSizepcboxStimRollMinus);
            ResizeControl(pcboxStimRollPlus, origRectpcboxStimRollPlus, origFontSizepcboxStimRollPlus);
            ResizeControl(pcboxStimYawMinus, origRectpcboxStimYawMinus, origFontSizepcboxStimYawMinus);
            ResizeControl(pcboxStimYawPlus, origRectpcboxStimYawPlus, origFontSizepcboxStimYawPlus);
            ResizeControl(pcboxTxtfileConvert, origRectpcboxTxtfileConvert, origFontSizepcboxTxtfileConvert);
            ResizeControl(pcboxTxtfileDeleteTextfile, origRectpcboxTxtfileDeleteTextfile, origFontSizepcboxTxtfileDeleteTextfile);
            ResizeControl(pcboxTxtfileNewTxtfile, origRectpcboxTxtfileNewTxtfile, origFontSizepcboxTxtfileNewTxtfile);
            ResizeControl(pcboxUdpResetDataCount, origRectpcboxUdpResetDataCount, origFontSizepcboxUdpResetDataCount);
            ResizeControl(pcboxUserDeleteProfile, origRectpcboxUserDeleteProfile, origFontSizepcboxUserDeleteProfile);
            ResizeControl(pcboxUserReset, origRectpcboxUserReset, origFontSizepcboxUserReset);
            ResizeControl(pcboxUserSaveProfile, origRectpcboxUserSaveProfile, origFontSizepcboxUserSaveProfile);
            // The progress bars start here. pgrsbarComPort, pgrsbarFileRun, pgrsbarInputSDKEnable
            // and pgrsbarUdpSocket reappear with updatedRect values when minimized.
            // pgrsbarHardwarePort and pgrsbarHMDEnable each have two possible later calls.
            ResizeControl(pgrsbarComPort, origRectpgrsbarComPort, origFontSizepgrsbarComPort);
            ResizeControl(pgrsbarFileRun, origRectpgrsbarFileRun, origFontSizepgrsbarFileRun);
            // pgrsbarHardwarePort is passed openXRRectpgrsbarHardwarePort when showOpenXR is false
            // and updatedRectpgrsbarHardwarePort when minimized. With the form minimized and
            // showOpenXR false, both run, and the minimized block comes second, so updatedRect is
            // the last call.
            ResizeControl(pgrsbarHardwarePort, origRectpgrsbarHardwarePort, origFontSizepgrsbarHardwarePort);
            // pgrsbarHMDEnable mirrors btnHMDConnect. It gets openXRRect with showOpenXR false, or
            // openXRupdatedRect with both flags true, and never both in one run.
            ResizeControl(pgrsbarHMDEnable, origRectpgrsbarHMDEnable, origFontSizepgrsbarHMDEnable);
            ResizeControl(pgrsbarInputSDKEnable, origRectpgrsbarInputSDKEnable, origFontSizepgrsbarInputSDKEnable);
            ResizeControl(pgrsbarUdpSocket, origRectpgrsbarUdpSocket, origFontSizepgrsbarUdpSocket);
            // The radio buttons start here. The channel-hop, channel-sensitivity, input and
            // movement unit, and phantom-yaw choices are passed only here. The three
            // electrode-current radio buttons reappear in the minimized block with updatedRect and
            // updatedFontSize values.
            ResizeControl(rdbtnChnlHopAbsVals, origRectrdbtnChnlHopAbsVals, origFontSizerdbtnChnlHopAbsVals);
            ResizeControl(rdbtnChnlHopSquares, origRectrdbtnChnlHopSquares, origFontSizerdbtnChnlHopSquares);
            ResizeControl(rdbtnChnlSens, origRectrdbtnChnlSens, origFontSizerdbtnChnlSens);
            ResizeControl(rdbtnChnlSmooth, origRectrdbtnChnlSmooth, origFontSizerdbtnChnlSmooth);
            ResizeControl(rdbtnElectrodeCurrentsPitchRoll, origRectrdbtnElectrodeCurrentsPitchRoll, origFontSizerdbtnElectrodeCurrentsPitchRoll);
            ResizeControl(rdbtnElectrodeCurrentsRoll, origRectrdbtnElectrodeCurrentsRoll, origFontSizerdbtnElectrodeCurrentsRoll);
            ResizeControl(rdbtnElectrodeCurrentsYaw, origRectrdbtnElectrodeCurrentsYaw, origFontSizerdbtnElectrodeCurrentsYaw);
            // rdbtnHardwareStatus can be passed three times. Trace for a minimized form with
            // showOpenXR true: orig here, then updatedRectrdbtnHardwareStatus, then
            // openXRupdatedRectrdbtnHardwareStatus, which is the last.
            ResizeControl(rdbtnHardwareStatus, origRectrdbtnHardwareStatus, origFontSizerdbtnHardwareStatus);
            ResizeControl(rdbtnInputDeg, origRectrdbtnInputDeg, origFontSizerdbtnInputDeg);
            ResizeControl(rdbtnInputPer, origRectrdbtnInputPer, origFontSizerdbtnInputPer);
            ResizeControl(rdbtnInputRad, origRectrdbtnInputRad, origFontSizerdbtnInputRad);
            ResizeControl(rdbtnInputSDKStatus, origRectrdbtnInputSDKStatus, origFontSizerdbtnInputSDKStatus);
            ResizeControl(rdbtnMovementDeg, origRectrdbtnMovementDeg, origFontSizerdbtnMovementDeg);
            ResizeControl(rdbtnMovementPer, origRectrdbtnMovementPer, origFontSizerdbtnMovementPer);
            ResizeControl(rdbtnMovementRad, origRectrdbtnMovementRad, origFontSizerdbtnMovementRad);
            ResizeControl(rdbtnYawPhantomAvg, origRectrdbtnYawPhantomAvg, origFontSizerdbtnYawPhantomAvg);
            ResizeControl(rdbtnYawPhantomGreater, origRectrdbtnYawPhantomGreater, origFontSizerdbtnYawPhantomGreater);
            ResizeControl(rdbtnYawPhantomPlus, origRectrdbtnYawPhantomPlus, origFontSizerdbtnYawPhantomPlus);
            ResizeControl(rdbtnYawPhantomSwitch, origRectrdbtnYawPhantomSwitch, origFontSizerdbtnYawPhantomSwitch);
            ResizeControl(rdbtnYawPhantomYaw, origRectrdbtnYawPhantomYaw, origFontSizerdbtnYawPhantomYaw);
            // tbcntrInput is passed again with updatedRect when minimized. tbcntrlHardware and its
            // pages tbpageHardwareSerial, tbpageHardware2ChnlDC and tbpageTesting get openXRRect
            // values when showOpenXR is false. tbpageHardwareImpedance, tbpageSDK and the three
            // input pages stay on orig values in every state.
            ResizeControl(tbcntrInput, origRecttbcntrInput, origFontSizetbcntrInput);
            ResizeControl(tbcntrlHardware, origRecttbcntrlHardware, origFontSizetbcntrlHardware);
            ResizeControl(tbpageHardware2ChnlDC, origRecttbpageHardware2ChnlDC, origFontSizetbpageHardware2ChnlDC);
            ResizeControl(tbpageHardwareImpedance, origRecttbpageHardwareImpedance, origFontSizetbpageHardwareImpedance);
            ResizeControl(tbpageHardwareSerial, origRecttbpageHardwareSerial, origFontSizetbpageHardwareSerial);
            ResizeControl(tbpageInputComPort, origRecttbpageInputComPort, origFontSizetbpageInputComPort);
            ResizeControl(tbpageInputTxtFile, origRecttbpageInputTxtFile, origFontSizetbpageInputTxtFile);
            ResizeControl(tbpageInputUDP, origRecttbpageInputUDP, origFontSizetbpageInputUDP);
            ResizeControl(tbpageSDK, origRecttbpageSDK, origFontSizetbpageSDK);
            ResizeControl(tbpageTesting, origRecttbpageTesting, origFontSizetbpageTesting);
            // textBox1 is passed again when showOpenXR is false, with the field named
            // openXRRecttextbox1, whose spelling differs from textBox1 in the letter case of b.
            ResizeControl(textBox1, origRecttextBox1, origFontSizetextBox1);
            // The impedance text boxes, txtboxTxtfilePeriod and the UDP address and port boxes are
            // named only here. Only txtboxHardwareMcSpeed is passed again, with openXRRect, when
            // showOpenXR is false.
            ResizeControl(txtboxHardwareImpedancePitch, origRecttxtboxHardwareImpedancePitch, origFontSizetxtboxHardwareImpedancePitch);
            ResizeControl(txtboxHardwareImpedanceResidual, origRecttxtboxHardwareImpedanceResidual, origFontSizetxtboxHardwareImpedanceResidual);
            ResizeControl(txtboxHardwareImpedanceRoll, origRecttxtboxHardwareImpedanceRoll, origFontSizetxtboxHardwareImpedanceRoll);
            ResizeControl(txtboxHardwareImpedanceYaw, origRecttxtboxHardwareImpedanceYaw, origFontSizetxtboxHardwareImpedanceYaw);
            ResizeControl(txtboxHardwareMcSpeed, origRecttxtboxHardwareMcSpeed, origFontSizetxtboxHardwareMcSpeed);
            ResizeControl(txtboxTxtfilePeriod, origRecttxtboxTxtfilePeriod, origFontSizetxtboxTxtfilePeriod);
            ResizeControl(txtboxUdpAddress, origRecttxtboxUdpAddress, origFontSizetxtboxUdpAddress);
            ResizeControl(txtboxUdpListeningPort, origRecttxtboxUdpListeningPort, origFontSizetxtboxUdpListeningPort);
            // The trackbars start here. Alpha, Beta, Gamma, Phi, Psi, Theta and the
            // channel-sensitivity and stimulation-peak bars are named only in this pass. The
            // channel-weight, single-channel threshold and residual cutoff bars get openXRRect
            // values when showOpenXR is false.
            ResizeControl(trkbarAlpha, origRecttrkbarAlpha, origFontSizetrkbarAlpha);
            ResizeControl(trkbarBeta, origRecttrkbarBeta, origFontSizetrkbarBeta);
            ResizeControl(trkbarChnlSensPitch, origRecttrkbarChnlSensPitch, origFontSizetrkbarChnlSensPitch);
            ResizeControl(trkbarChnlSensRoll, origRecttrkbarChnlSensRoll, origFontSizetrkbarChnlSensRoll);
            ResizeControl(trkbarChnlSensYaw, origRecttrkbarChnlSensYaw, origFontSizetrkbarChnlSensYaw);
            ResizeControl(trkbarChnlWeightPitch, origRecttrkbarChnlWeightPitch, origFontSizetrkbarChnlWeightPitch);
            ResizeControl(trkbarChnlWeightRoll, origRecttrkbarChnlWeightRoll, origFontSizetrkbarChnlWeightRoll);
            ResizeControl(trkbarChnlWeightYaw, origRecttrkbarChnlWeightYaw, origFontSizetrkbarChnlWeightYaw);
            ResizeControl(trkbarGamma, origRecttrkbarGamma, origFontSizetrkbarGamma);
            ResizeControl(trkbarPhi, origRecttrkbarPhi, origFontSizetrkbarPhi);
            ResizeControl(trkbarPsi, origRecttrkbarPsi, origFontSizetrkbarPsi);
            ResizeControl(trkbarResidualCutoff, origRecttrkbarResidualCutoff, origFontSizetrkbarResidualCutoff);
            ResizeControl(trkbarSingleChnlThresh, origRecttrkbarSingleChnlThresh, origFontSizetrkbarSingleChnlThresh);
            ResizeControl(trkbarStimPeakPitch, origRecttrkbarStimPeakPitch, origFontSizetrkbarStimPeakPitch);
            ResizeControl(trkbarStimPeakRoll, origRecttrkbarStimPeakRoll, origFontSizetrkbarStimPeakRoll);
            ResizeControl(trkbarStimPeakYaw, origRecttrkbarStimPeakYaw, origFontSizetrkbarStimPeakYaw);
            ResizeControl(trkbarTheta, origRecttrkbarTheta, origFontSizetrkbarTheta);

            // These lines copy the Bounds of the three rotation and six electrode picture boxes
            // right after the general pass, reading the values from the controls themselves. The
            // showOpenXR-false block names none of these nine boxes, so with the form not
            // minimized these copies are the final newRect values.
            newRectpcboxRotationYaw = pcboxRotationYaw.Bounds;
            newRectpcboxRotationPitch = pcboxRotationPitch.Bounds;
            newRectpcboxRotationRoll = pcboxRotationRoll.Bounds;
            newRectpcboxElectrodeYaw = pcboxElectrodeYaw.Bounds;
            newRectpcboxElectrodePitchLeft = pcboxElectrodePitchLeft.Bounds;
            newRectpcboxElectrodePitchRight = pcboxElectrodePitchRight.Bounds;
            newRectpcboxElectrodeRollLeft = pcboxElectrodeRollLeft.Bounds;
            newRectpcboxElectrodeRollRight = pcboxElectrodeRollRight.Bounds;
            newRectpcboxElectrodeResidual = pcboxElectrodeResidual.Bounds;

            // Runs when showOpenXR is false, before the minimized check. Every call here keeps the
            // control's origFontSize, so only the rectangle argument differs from the general
            // pass. A control also named in the minimized block, pgrsbarHardwarePort, ends with
            // the minimized arguments.
            if (!showOpenXR)
            {
                // The hardware tab control and three of its pages get openXRRect rectangles.
                // tbpageHardwareImpedance is not named, so it keeps the values from the general
                // pass.
                ResizeControl(tbcntrlHardware, openXRRecttbcntrlHardware, origFontSizetbcntrlHardware);
                ResizeControl(tbpageHardwareSerial, openXRRecttbpageHardwareSerial, origFontSizetbpageHardwareSerial);
                ResizeControl(tbpageHardware2ChnlDC, openXRRecttbpageHardware2ChnlDC, origFontSizetbpageHardware2ChnlDC);
                ResizeControl(tbpageTesting, openXRRecttbpageTesting, origFontSizetbpageTesting);
                // The speed field with its caption and unit, the port-settings icon, the port
                // progress bar, the bytes-out label and the reset-count icon move to openXRRect
                // rectangles as a set.
                ResizeControl(lblHardwareMcSpeed, openXRRectlblHardwareMcSpeed, origFontSizelblHardwareMcSpeed);
                ResizeControl(txtboxHardwareMcSpeed, openXRRecttxtboxHardwareMcSpeed, origFontSizetxtboxHardwareMcSpeed);
                ResizeControl(lblHardwareMcSpeedUnit, openXRRectlblHardwareMcSpeedUnit, origFontSizelblHardwareMcSpeedUnit);
                ResizeControl(pcboxHardwarePortSettings, openXRRectpcboxHardwarePortSettings, origFontSizepcboxHardwarePortSettings);
                ResizeControl(pgrsbarHardwarePort, openXRRectpgrsbarHardwarePort, origFontSizepgrsbarHardwarePort);
                ResizeControl(lblHardwareBytesOut, openXRRectlblHardwareBytesOut, origFontSizelblHardwareBytesOut);
                ResizeControl(pcboxHardwareResetDataCount, openXRRectpcboxHardwareResetDataCount, origFontSizepcboxHardwareResetDataCount);
                // Five group boxes switch to openXRRect rectangles here: channel weights, channel
                // hop, phantom yaw, cutoffs and two-path. Their child labels and trackbars that
                // are named next get matching alternates.
                ResizeControl(gpboxChnlWeights, openXRRectgpboxChnlWeights, origFontSizegpboxChnlWeights);
                ResizeControl(gpboxChnlHop, openXRRectgpboxChnlHop, origFontSizegpboxChnlHop);
                ResizeControl(gpboxPhantomYaw, openXRRectgpboxPhantomYaw, origFontSizegpboxPhantomYaw);
                ResizeControl(gpboxCutOffs, openXRRectgpboxCutOffs, origFontSizegpboxCutOffs);
                ResizeControl(gpboxTwoPath, openXRRectgpboxTwoPath, origFontSizegpboxTwoPath);
                ResizeControl(lblChnlWeightYaw, openXRRectlblChnlWeightYaw, origFontSizelblChnlWeightYaw);
                ResizeControl(lblChnlWeightPitch, openXRRectlblChnlWeightPitch, origFontSizelblChnlWeightPitch);
                ResizeControl(lblChnlWeightRoll, openXRRectlblChnlWeightRoll, origFontSizelblChnlWeightRoll);
                ResizeControl(trkbarChnlWeightYaw, openXRRecttrkbarChnlWeightYaw, origFontSizetrkbarChnlWeightYaw);
                ResizeControl(trkbarChnlWeightPitch, openXRRecttrkbarChnlWeightPitch, origFontSizetrkbarChnlWeightPitch);
                ResizeControl(trkbarChnlWeightRoll, openXRRecttrkbarChnlWeightRoll, origFontSizetrkbarChnlWeightRoll);
                ResizeControl(lblChnlWeightYawVal, openXRRectlblChnlWeightYawVal, origFontSizelblChnlWeightYawVal);
                ResizeControl(lblChnlWeightPitchVal, openXRRectlblChnlWeightPitchVal, origFontSizelblChnlWeightPitchVal);
                ResizeControl(lblChnlWeightRollVal, openXRRectlblChnlWeightRollVal, origFontSizelblChnlWeightRollVal);
                // Only the threshold and cutoff trackbars and their value labels are named. The
                // captions lblSingleChnlThresh and lblResidualCutoff keep their general-pass
                // rectangles.
                ResizeControl(trkbarSingleChnlThresh, openXRRecttrkbarSingleChnlThresh, origFontSizetrkbarSingleChnlThresh);
                ResizeControl(trkbarResidualCutoff, openXRRecttrkbarResidualCutoff, origFontSizetrkbarResidualCutoff);
                ResizeControl(lblSingleChnlThreshVal, openXRRectlblSingleChnlThreshVal, origFontSizelblSingleChnlThreshVal);
                ResizeControl(lblResidualCutOffVal, openXRRectlblResidualCutOffVal, origFontSizelblResidualCutOffVal);
                ResizeControl(textBox1, openXRRecttextbox1, origFontSizetextBox1);
                ResizeControl(pnlPhantomYaw, openXRRectpnlPhantomYaw, origFontSizepnlPhantomYaw);
                // The HMD connect button and its progress bar get openXRRect values here. This
                // block and the final one need opposite values of showOpenXR, so only one of them
                // ever names these two.
                ResizeControl(btnHMDConnect, openXRRectbtnHMDConnect, origFontSizebtnHMDConnect);
                ResizeControl(pgrsbarHMDEnable, openXRRectpgrsbarHMDEnable, origFontSizepgrsbarHMDEnable);
            }

            // Runs when isFormMinimized is true, after the showOpenXR-false block. It passes
            // updatedRect fields for the input, status, settings, stimulation, graphics and
            // electrode controls. Most keep origFontSize, while the transformed-value labels,
            // electrode labels, autoswitch checkbox and electrode-current radio buttons switch to
            // updatedFontSize fields.
            if (isFormMinimized == true)
            {
                // The SDK, COM, UDP and text-file input controls and tbcntrInput move to
                // updatedRect rectangles together, with their font sizes unchanged.
                ResizeControl(btnInputSDKEnable, updatedRectbtnInputSDKEnable, origFontSizebtnInputSDKEnable);
                ResizeControl(pgrsbarInputSDKEnable, updatedRectpgrsbarInputSDKEnable, origFontSizepgrsbarInputSDKEnable);
                ResizeControl(pcboxResetSDK, updatedRectpcboxResetSDK, origFontSizepcboxResetSDK);
                ResizeControl(btnComOpenPort, updatedRectbtnComOpenPort, origFontSizebtnComOpenPort);
                ResizeControl(pgrsbarComPort, updatedRectpgrsbarComPort, origFontSizepgrsbarComPort);
                ResizeControl(btnComClosePort, updatedRectbtnComClosePort, origFontSizebtnComClosePort);
                ResizeControl(btnUdpOpenSocket, updatedRectbtnUdpOpenSocket, origFontSizebtnUdpOpenSocket);
                ResizeControl(pgrsbarUdpSocket, updatedRectpgrsbarUdpSocket, origFontSizepgrsbarUdpSocket);
                ResizeControl(btnUdpCloseSocket, updatedRectbtnUdpCloseSocket, origFontSizebtnUdpCloseSocket);
                ResizeControl(btnTxtFileLoad, updatedRectbtnTxtFileLoad, origFontSizebtnTxtFileLoad);
                ResizeControl(pgrsbarFileRun, updatedRectpgrsbarFileRun, origFontSizepgrsbarFileRun);
                ResizeControl(scrlbrTxtfile, updatedRectscrlbrTxtfile, origFontSizescrlbrTxtfile);
                ResizeControl(lblTxtfileTime, updatedRectlblTxtfileTime, origFontSizelblTxtfileTime);
                ResizeControl(tbcntrInput, updatedRecttbcntrInput, origFontSizetbcntrInput);
                // rdbtnHardwareStatus and the two stimulation status labels get updatedRect values
                // here. If showOpenXR is also true, the final block passes them once more.
                ResizeControl(rdbtnHardwareStatus, updatedRectrdbtnHardwareStatus, origFontSizerdbtnHardwareStatus);
                ResizeControl(lblStimulationStatus, updatedRectlblStimulationStatus, origFontSizelblStimulationStatus);
                ResizeControl(lblStimulationStatuslbl, updatedRectlblStimulationStatuslbl, origFontSizelblStimulationStatuslbl);
                // The settings, stimulation-peak, channel-sensitivity, movement and graphics group
                // boxes switch to updatedRect rectangles. pgrsbarHardwarePort is placed among
                // them, and this call overrides its openXRRect call when showOpenXR is false.
                ResizeControl(gpboxInputSettings, updatedRectgpboxInputSettings, origFontSizegpboxInputSettings);
                ResizeControl(gpboxHardwareSettings, updatedRectgpboxHardwareSettings, origFontSizegpboxHardwareSettings);
                ResizeControl(gpboxUserSettings, updatedRectgpboxUserSettings, origFontSizegpboxUserSettings);
                ResizeControl(gpboxStimPeak, updatedRectgpboxStimPeak, origFontSizegpboxStimPeak);
                ResizeControl(gpboxChnlSens, updatedRectgpboxChnlSens, origFontSizegpboxChnlSens);
                ResizeControl(pgrsbarHardwarePort, updatedRectpgrsbarHardwarePort, origFontSizepgrsbarHardwarePort);
                ResizeControl(gpboxMovementInputs, updatedRectgpboxMovementInputs, origFontSizegpboxMovementInputs);
                ResizeControl(gpboxGraphics, updatedRectgpboxGraphics, origFontSizegpboxGraphics);
                // The four stimulation and HMD-reset buttons keep their orig font sizes and take
                // updatedRect rectangles.
                ResizeControl(btnresetHMD, updatedRectbtnresetHMD, origFontSizebtnresetHMD);
                ResizeControl(btnStimulationStart, updatedRectbtnStimulationStart, origFontSizebtnStimulationStart);
                ResizeControl(btnStimulationRunInputs, updatedRectbtnStimulationRunInputs, origFontSizebtnStimulationRunInputs);
                ResizeControl(btnSetInitialVelocity, updatedRectbtnSetInitialVelocity, origFontSizebtnSetInitialVelocity);
                // The two head graphic panels, the time chart and the three section captions move
                // to updatedRect values.
                ResizeControl(pnlHeadProfileGraphic, updatedRectpnlHeadProfileGraphic, origFontSizepnlHeadProfileGraphic);
                ResizeControl(pnlHeadTopGraphic, updatedRectpnlHeadTopGraphic, origFontSizepnlHeadTopGraphic);
                ResizeControl(graphTimeChart, updatedRectgraphTimeChart, origFontSizegraphTimeChart);
                ResizeControl(lblTimeGraph, updatedRectlblTimeGraph, origFontSizelblTimeGraph);
                ResizeControl(lblPerceivedAngAccels, updatedRectlblPerceivedAngAccels, origFontSizelblPerceivedAngAccels);
                ResizeControl(lblElectrodeCurrents, updatedRectlblElectrodeCurrents, origFontSizelblElectrodeCurrents);
                // The rotation boxes get updatedRect values. The copies into newRect at the end of
                // this block depend on these calls coming first.
                ResizeControl(pcboxRotationYaw, updatedRectpcboxRotationYaw, origFontSizepcboxRotationYaw);
                ResizeControl(pcboxRotationPitch, updatedRectpcboxRotationPitch, origFontSizepcboxRotationPitch);
                ResizeControl(pcboxRotationRoll, updatedRectpcboxRotationRoll, origFontSizepcboxRotationRoll);
                // From here to the electrode labels, both the rectangle and the font size come
                // from updated fields. These are the only calls in the method that pass a font
                // size other than origFontSize.
                ResizeControl(lblTransformedYawVal, updatedRectlblTransformedYawVal, updatedFontSizelblTransformedYawVal);
                ResizeControl(lblTransformedYawUnit, updatedRectlblTransformedYawUnit, updatedFontSizelblTransformedYawUnit);
                ResizeControl(lblTransformedPitchVal, updatedRectlblTransformedPitchVal, updatedFontSizelblTransformedPitchVal);
                ResizeControl(lblTransformedPitchUnit, updatedRectlblTransformedPitchUnit, updatedFontSizelblTransformedPitchUnit);
                ResizeControl(lblTransformedRollVal, updatedRectlblTransformedRollVal, updatedFontSizelblTransformedRollVal);
                ResizeControl(lblTransformedRollUnit, updatedRectlblTransformedRollUnit, updatedFontSizelblTransformedRollUnit);
                ResizeControl(ckboxElectrodeCurrentsAutoswitch, updatedRectckboxElectrodeCurrentsAutoswitch, updatedFontSizeckboxElectrodeCurrentsAutoswitch);
                ResizeControl(rdbtnElectrodeCurrentsYaw, updatedRectrdbtnElectrodeCurrentsYaw, updatedFontSizerdbtnElectrodeCurrentsYaw);
                ResizeControl(rdbtnElectrodeCurrentsPitchRoll, updatedRectrdbtnElectrodeCurrentsPitchRoll, updatedFontSizerdbtnElectrodeCurrentsPitchRoll);
                ResizeControl(rdbtnElectrodeCurrentsRoll, updatedRectrdbtnElectrodeCurrentsRoll, updatedFontSizerdbtnElectrodeCurrentsRoll);
                ResizeControl(lblElectrodeOne, updatedRectlblElectrodeOne, updatedFontSizelblElectrodeOne);
                ResizeControl(lblElectrodeTwo, updatedRectlblElectrodeTwo, updatedFontSizelblElectrodeTwo);
                ResizeControl(lblElectrodeThree, updatedRectlblElectrodeThree, updatedFontSizelblElectrodeThree);
                ResizeControl(lblElectrodeFour, updatedRectlblElectrodeFour, updatedFontSizelblElectrodeFour);
                ResizeControl(lblElectrodePitchLeft, updatedRectlblElectrodePitchLeft, updatedFontSizelblElectrodePitchLeft);
                ResizeControl(lblElectrodePitchRight, updatedRectlblElectrodePitchRight, updatedFontSizelblElectrodePitchRight);
                ResizeControl(lblElectrodeYaw, updatedRectlblElectrodeYaw, updatedFontSizelblElectrodeYaw);
                ResizeControl(lblElectrodeRollLeft, updatedRectlblElectrodeRollLeft, updatedFontSizelblElectrodeRollLeft);
                ResizeControl(lblElectrodeRollRight, updatedRectlblElectrodeRollRight, updatedFontSizelblElectrodeRollRight);
                // The six electrode picture boxes take updatedRect rectangles but keep
                // origFontSize, unlike the electrode labels just above.
                ResizeControl(pcboxElectrodePitchLeft, updatedRectpcboxElectrodePitchLeft, origFontSizepcboxElectrodePitchLeft);
                ResizeControl(pcboxElectrodePitchRight, updatedRectpcboxElectrodePitchRight, origFontSizepcboxElectrodePitchRight);
                ResizeControl(pcboxElectrodeYaw, updatedRectpcboxElectrodeYaw, origFontSizepcboxElectrodeYaw);
                ResizeControl(pcboxElectrodeRollLeft, updatedRectpcboxElectrodeRollLeft, origFontSizepcboxElectrodeRollLeft);
                ResizeControl(pcboxElectrodeRollRight, updatedRectpcboxElectrodeRollRight, origFontSizepcboxElectrodeRollRight);
                ResizeControl(pcboxElectrodeResidual, updatedRectpcboxElectrodeResidual, origFontSizepcboxElectrodeResidual);
                // These lines copy the Bounds of the same nine picture boxes again, now after
                // their updatedRect calls, replacing the values copied after the general pass. The
                // final block names none of these boxes, so these copies stay the final newRect
                // values for any minimized form.
                newRectpcboxRotationYaw = pcboxRotationYaw.Bounds;
                newRectpcboxRotationPitch = pcboxRotationPitch.Bounds;
                newRectpcboxRotationRoll = pcboxRotationRoll.Bounds;
                newRectpcboxElectrodeYaw = pcboxElectrodeYaw.Bounds;
                newRectpcboxElectrodePitchLeft = pcboxElectrodePitchLeft.Bounds;
                newRectpcboxElectrodePitchRight = pcboxElectrodePitchRight.Bounds;
                newRectpcboxElectrodeRollLeft = pcboxElectrodeRollLeft.Bounds;
                newRectpcboxElectrodeRollRight = pcboxElectrodeRollRight.Bounds;
                newRectpcboxElectrodeResidual = pcboxElectrodeResidual.Bounds;
            }
            // Needs both flags true, so it never runs in the same call as the showOpenXR-false
            // block. It runs after the minimized block and replaces that block's calls for
            // gpboxHardwareSettings, rdbtnHardwareStatus and the two stimulation status labels.
            if (isFormMinimized == true && showOpenXR == true)
            {
                // gpboxHardwareSettings receives openXRupdatedRectgpboxHardwareSettings as its
                // third and last call in this state, after its orig and updatedRect calls.
                ResizeControl(gpboxHardwareSettings, openXRupdatedRectgpboxHardwareSettings, origFontSizegpboxHardwareSettings);

                #region ** OpenXR Group **
                // The OpenXR group box, the HMD connect button and its progress bar are named here
                // for the only time after the general pass in this state. All of them keep their
                // orig font sizes.
                ResizeControl(gpboxOpenXR, openXRupdatedRectgpboxOpenXR, origFontSizegpboxOpenXR);
                ResizeControl(btnHMDConnect, openXRupdatedRectbtnHMDConnect, origFontSizebtnHMDConnect);
                ResizeControl(pgrsbarHMDEnable, openXRupdatedRectpgrsbarHMDEnable, origFontSizepgrsbarHMDEnable);
                // These three status controls were just given updatedRect values. Each is now
                // passed an openXRupdatedRect field, and that is the last call for each of them.
                ResizeControl(rdbtnHardwareStatus, openXRupdatedRectrdbtnHardwareStatus, origFontSizerdbtnHardwareStatus);
                ResizeControl(lblStimulationStatus, openXRupdatedRectlblStimulationStatus, origFontSizelblStimulationStatus);
                ResizeControl(lblStimulationStatuslbl, openXRupdatedRectlblStimulationStatuslbl, origFontSizelblStimulationStatuslbl);
                #endregion ** OpenXR Group **
            }
        }
        #endregion ** Resize Children Controls **
    }
}
