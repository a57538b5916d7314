/*
 * Builds three tables of child-control geometry and then sizes the window to the current screen.
 * GetAdjustableSizing fills the orig* fields with a full layout, giving each child control a
 * rectangle and a font size. It fills the updated* fields with a compact layout that shrinks the
 * settings groups and enlarges the graphics area, and the openXR* fields with a layout that widens
 * the hardware tab contents and gives the OpenXR group its own row. It then derives a window size
 * from the screen and a font correction from the desktop DPI, assigns Size, and calls
 * ResizeChildrenControls last, so every table and fontDpiRatio already hold values when that call
 * runs.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Silk.NET.Core;
using Silk.NET.OpenXR;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Debug = System.Diagnostics.Debug;
using OperatingSystem = System.OperatingSystem;
using Timer = System.Windows.Forms.Timer;

namespace _norvoNo {
	public partial class PeldeTorProgram : Form {
		/// <summary>
		/// Apart from the form's X, the window size and fontDpiRatio, every assignment here is a
		/// fixed constant. Calling the method again rewrites the same tables and only re-derives
		/// the size and ratio for the screen the form is on at that moment. The order of the plain
		/// field assignments does not matter, as long as all of them come before the final
		/// ResizeChildrenControls call.
		/// </summary>
		void GetAdjustableSizing() {
			// The form's base size is 810 by 875, and only its Width and Height feed the aspect
			// ratio further down. X depends on the primary screen, and the test is strictly
			// greater than 2000. A primary screen 2560 pixels wide gives X 2000, while one 1920 or
			// exactly 2000 wide gives 810. Y is always 0.
			origRectForm = new Rectangle(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > 2000 ? 2000 : 810, 0, 810, 875);
			// Rectangles are (X, Y, Width, Height) in pixels. In this table the three graphics
			// controls share one band starting at Y 648. The profile panel runs from X 2 to 182,
			// the chart from 192 to 610 and the top panel from 617 to 797.
			origRectgraphTimeChart = new Rectangle(192, 648, 418, 181);
			origRectpnlHeadProfileGraphic = new Rectangle(2, 648, 180, 180);
			origRectpnlHeadTopGraphic = new Rectangle(617, 648, 180, 180);
			// A Y of -1 puts these two buttons one pixel above the top of their parent's client
			// area. They sit side by side, from X 236 to 300 and from 303 to 367.
			origRectbtnNoiseStartStop = new Rectangle(236, -1, 64, 20);
			origRectbtnNoiseSettings = new Rectangle(303, -1, 64, 20);
			// The COM and UDP tabs share one row pattern at Y 36: open button at X 7, progress bar
			// at 94 (181 wide) and close button at 281. The updated table later moves this same
			// row up to Y 6.
			origRectbtnComClosePort = new Rectangle(281, 36, 80, 23);
			origRectbtnComOpenPort = new Rectangle(7, 36, 80, 23);
			origRectbtnHMDConnect = new Rectangle(3, 46, 89, 22);
			// The SDK enable button uses the same rectangle as the COM open button, so the first
			// control of each input tab lines up at X 7, Y 36.
			origRectbtnInputSDKEnable = new Rectangle(7, 36, 80, 23);
			origRectbtnInputSDKGuide = new Rectangle(246, 7, 83, 23);
			origRectbtnresetHMD = new Rectangle(338, 11, 114, 24);
			origRectbtnSetInitialVelocity = new Rectangle(217, 11, 116, 24);
			// Run-inputs and start share the column at X 338 used by reset HMD. Reset HMD runs
			// from Y 11 to 35, run-inputs from 50 to 82 and start from 86 to 163, so start is the
			// largest button in the group.
			origRectbtnStimulationRunInputs = new Rectangle(338, 50, 114, 32);
			origRectbtnStimulationStart = new Rectangle(338, 86, 114, 77);
			origRectbtnTxtFileLoad = new Rectangle(7, 36, 55, 23);
			origRectbtnUdpCloseSocket = new Rectangle(281, 36, 80, 23);
			origRectbtnUdpOpenSocket = new Rectangle(7, 36, 80, 23);
			origRectbutton1 = new Rectangle(6, 7, 90, 21);
			origRectbutton2 = new Rectangle(6, 32, 90, 21);
			origRectbutton3 = new Rectangle(6, 57, 90, 21);
			origRectckboxAdjustSliders = new Rectangle(565, 18, 87, 19);
			origRectckboxAutoRestart = new Rectangle(6, 71, 88, 19);
			// The channel-hop and phantom-yaw checkboxes are 10-pixel squares, and their font
			// sizes further down are the smallest in the table at 5.0.
			origRectckboxChnlHop = new Rectangle(64, 1, 10, 10);
			origRectckboxChnlSensSync = new Rectangle(325, 0, 48, 17);
			origRectckboxComStartStop = new Rectangle(8, 68, 136, 19);
			origRectckboxDisorient = new Rectangle(222, 0, 95, 19);
			origRectckboxElectrodeCurrentsAutoswitch = new Rectangle(1, 0, 50, 15);
			origRectckboxEnableHeadset = new Rectangle(215, 0, 102, 19);
			origRectckboxEnableHotKey = new Rectangle(240, 189, 101, 19);
			origRectckboxHardwareMultiStim = new Rectangle(8, 68, 79, 19);
			origRectckboxHmdAutoConnect = new Rectangle(3, 20, 73, 19);
			origRectckboxInputSDKAutoConnect = new Rectangle(7, 9, 73, 19);
			origRectckboxLogDataToFile = new Rectangle(8, 18, 121, 19);
			origRectckboxPathPitchLeft = new Rectangle(1, 11, 43, 17);
			origRectckboxPathPitchRight = new Rectangle(48, 11, 44, 17);
			origRectckboxPathRollLeft = new Rectangle(3, 27, 41, 17);
			origRectckboxPathRollRight = new Rectangle(48, 27, 42, 17);
			origRectckboxPhantomYaw = new Rectangle(68, 1, 10, 10);
			origRectckboxSettingsShowMessages = new Rectangle(6, 77, 85, 19);
			origRectckboxStimPeakSync = new Rectangle(325, 0, 48, 17);
			origRectckboxTxtfileEnableJoystic = new Rectangle(102, 71, 118, 19);
			origRectckboxUdpStartStop = new Rectangle(8, 68, 136, 19);
			// Every combo box in this table is 29 pixels high; only the X, Y and width vary.
			origRectcmboxComBaudRate = new Rectangle(197, 7, 60, 29);
			origRectcmboxComPorts = new Rectangle(63, 8, 66, 29);
			origRectcmboxHardwareModeSelection = new Rectangle(40, 23, 138, 29);
			origRectcmboxHardwarePhases = new Rectangle(52, 7, 32, 29);
			origRectcmboxInputSDKSelection = new Rectangle(144, 7, 80, 29);
			origRectcmboxInputSelection = new Rectangle(80, 22, 115, 29);
			origRectcmboxTxtfileSelection = new Rectangle(66, 7, 296, 29);
			origRectcmboxUserSelection = new Rectangle(77, 22, 120, 29);
			// The angular-acceleration and head-position groups are the same size, 325 by 130.
			// They sit at X 8 and 457 at the same Y of 40, so they form two matching columns.
			origRectgpboxAngAccels = new Rectangle(8, 40, 325, 130);
			origRectgpboxChnlHop = new Rectangle(102, -1, 77, 54);
			// The channel-sensitivity and stimulation-peak groups share the size 382 by 114 at Y
			// 55. Their yaw, pitch and roll child rows use Y 25, 55 and 85, 30 pixels apart, for
			// the labels, minus and plus boxes, trackbars and value labels.
			origRectgpboxChnlSens = new Rectangle(400, 55, 382, 114);
			origRectgpboxChnlSensSmooth = new Rectangle(670, 2, 112, 28);
			origRectgpboxChnlWeights = new Rectangle(3, -1, 96, 54);
			origRectgpboxCutOffs = new Rectangle(3, 53, 164, 46);
			// The top-level groups stack down the 835-pixel-high front panel. The settings row
			// runs from 27 to 241 (27 + 214), user settings from 245 to 427, movement inputs from
			// 433 to 613, and graphics from 626 to 834.
			origRectgpboxGraphics = new Rectangle(1, 626, 798, 208);
			origRectgpboxHardwareSettings = new Rectangle(405, 27, 390, 214);
			origRectgpboxHeadPosAngles = new Rectangle(457, 40, 325, 130);
			origRectgpboxInputSettings = new Rectangle(5, 27, 390, 214);
			origRectgpboxInputUnits = new Rectangle(5, 176, 127, 38);
			origRectgpboxMovementInputs = new Rectangle(5, 433, 790, 180);
			origRectgpboxMovementUnits = new Rectangle(655, 2, 127, 38);
			// Here the OpenXR group takes X 285 to 382 of the hardware group, just to the right of
			// the hardware tab control (7 + 275 = 282). The openXR table widens the tab control
			// into that space and moves this group to its own row.
			origRectgpboxOpenXR = new Rectangle(285, 22, 97, 154);
			origRectgpboxPhantomYaw = new Rectangle(182, -1, 82, 54);
			origRectgpboxStimPeak = new Rectangle(8, 55, 382, 114);
			origRectgpboxTwoPath = new Rectangle(171, 53, 93, 46);
			origRectgpboxUserSettings = new Rectangle(5, 245, 790, 182);
			// The text-file scrollbar is 8 pixels high and sits at Y 52, just under the 15-pixel
			// file progress bar that ends at 36 + 15 = 51.
			origRectscrlbrTxtfile = new Rectangle(68, 52, 246, 8);
			origRectlabel1 = new Rectangle(210, 13, 16, 15);
			// The alpha, beta and gamma rows sit at Y 30, 65 and 100, 35 apart. The psi, theta and
			// phi rows further down reuse those Y values but shift their value and unit columns
			// right (246 to 263 and 291 to 300) and use 153-wide trackbars instead of 148.
			origRectlblAlpha = new Rectangle(3, 30, 31, 16);
			origRectlblAlphaLeft = new Rectangle(43, 26, 32, 20);
			origRectlblAlphaRight = new Rectangle(215, 26, 44, 20);
			origRectlblAlphaUnit = new Rectangle(291, 36, 28, 12);
			origRectlblAlphaVal = new Rectangle(246, 30, 48, 18);
			origRectlblBeta = new Rectangle(3, 65, 36, 16);
			// The down and up labels are taller (32 and 36) than the left and right labels (20).
			// Their Y values of 55 and 53 centre them on the 65 row.
			origRectlblBetaDown = new Rectangle(40, 55, 40, 32);
			origRectlblBetaUnit = new Rectangle(291, 71, 28, 12);
			origRectlblBetaUp = new Rectangle(215, 53, 44, 36);
			origRectlblBetaVal = new Rectangle(246, 65, 48, 18);
			origRectlblBottom = new Rectangle(678, 863, 120, 12);
			origRectlblChnlSensPitch = new Rectangle(3, 55, 36, 16);
			origRectlblChnlSensPitchVal = new Rectangle(346, 55, 31, 16);
			origRectlblChnlSensRoll = new Rectangle(3, 85, 28, 16);
			origRectlblChnlSensRollVal = new Rectangle(346, 85, 31, 16);
			origRectlblChnlSensYaw = new Rectangle(3, 25, 31, 16);
			origRectlblChnlSensYawVal = new Rectangle(346, 25, 31, 16);
			// The channel-weight labels are 11 to 13 pixels wide, just enough for a narrow caption
			// beside the 64-wide trackbars that start at X 15. The openXR table later widens both.
			origRectlblChnlWeightPitch = new Rectangle(1, 23, 13, 13);
			origRectlblChnlWeightPitchVal = new Rectangle(68, 23, 27, 15);
			origRectlblChnlWeightRoll = new Rectangle(1, 35, 11, 13);
			origRectlblChnlWeightRollVal = new Rectangle(68, 35, 27, 15);
			origRectlblChnlWeightYaw = new Rectangle(1, 11, 12, 13);
			origRectlblChnlWeightYawVal = new Rectangle(68, 11, 27, 15);
			origRectlblComBaudRate = new Rectangle(137, 11, 58, 15);
			origRectlblComDataBytesIn = new Rectangle(148, 68, 182, 19);
			origRectlblComPort = new Rectangle(8, 11, 55, 15);
			origRectlblComPortSettings = new Rectangle(290, 10, 0, 15);
			origRectlblElectrodeCurrents = new Rectangle(617, 622, 180, 24);
			// These electrode labels are arranged around a square about 180 pixels wide. Label one
			// is at the top (Y 0) and label four at the bottom (Y 159). Labels two and three sit
			// at the left and right edges at Y 83, with two starting two pixels left of the edge
			// at X -2.
			origRectlblElectrodeFour = new Rectangle(55, 159, 70, 18);
			origRectlblElectrodeOne = new Rectangle(55, 0, 70, 18);
			origRectlblElectrodePitchLeft = new Rectangle(3, 41, 40, 32);
			origRectlblElectrodePitchRight = new Rectangle(137, 41, 40, 32);
			origRectlblElectrodeRollLeft = new Rectangle(0, 146, 40, 32);
			origRectlblElectrodeRollRight = new Rectangle(140, 146, 40, 32);
			origRectlblElectrodeThree = new Rectangle(136, 83, 46, 40);
			origRectlblElectrodeTwo = new Rectangle(-2, 83, 46, 40);
			origRectlblElectrodeYaw = new Rectangle(60, 87, 60, 14);
			origRectlblGamma = new Rectangle(3, 100, 28, 16);
			origRectlblGammaLeft = new Rectangle(43, 96, 32, 20);
			origRectlblGammaRight = new Rectangle(215, 96, 44, 20);
			origRectlblGammaUnit = new Rectangle(291, 106, 28, 12);
			origRectlblGammaVal = new Rectangle(246, 100, 48, 18);
			origRectlblHardwareBytesOut = new Rectangle(85, 70, 143, 18);
			// The impedance rows sit at Y 11 or 12, 39 and 68, each about 28 to 29 pixels apart.
			// Their unit labels line up at X 86, right after the text boxes that run from 52 to
			// 85.
			origRectlblHardwareImpedancePitch = new Rectangle(9, 39, 36, 15);
			origRectlblHardwareImpedanceResidual = new Rectangle(116, 12, 53, 15);
			origRectlblHardwareImpedanceRoll = new Rectangle(9, 68, 33, 15);
			origRectlblHardwareImpedanceUnitPitch = new Rectangle(86, 39, 16, 15);
			origRectlblHardwareImpedanceUnitRoll = new Rectangle(86, 68, 16, 15);
			origRectlblHardwareImpedanceUnitYaw = new Rectangle(86, 12, 16, 15);
			origRectlblHardwareImpedanceYaw = new Rectangle(9, 11, 32, 15);
			origRectlblHardwareMcSpeed = new Rectangle(90, 11, 59, 15);
			origRectlblHardwareMcSpeedUnit = new Rectangle(196, 11, 19, 15);
			origRectlblHardwareMode = new Rectangle(5, 25, 34, 15);
			origRectlblHardwarePhases = new Rectangle(8, 11, 42, 15);
			origRectlblHmdStatus = new Rectangle(3, 95, 92, 54);
			origRectlblInputProfile = new Rectangle(5, 25, 68, 15);
			origRectlblInputSDKSelection = new Rectangle(109, 10, 27, 15);
			// The three caption labels sit at Y 622 with height 24, so they end at 646, two pixels
			// above the graphics at 648. The perceived-acceleration caption runs from 7 to 187
			// over the profile panel, the time-graph caption from 244 to 544 over the chart, and
			// the electrode caption from 617 to 797, exactly over the top panel.
			origRectlblPerceivedAngAccels = new Rectangle(7, 622, 180, 24);
			origRectlblPhi = new Rectangle(3, 100, 28, 16);
			origRectlblPhiLeft = new Rectangle(43, 96, 32, 20);
			origRectlblPhiRight = new Rectangle(225, 96, 44, 20);
			origRectlblPhiUnit = new Rectangle(300, 106, 20, 12);
			origRectlblPhiVal = new Rectangle(263, 100, 40, 17);
			origRectlblPsi = new Rectangle(3, 30, 31, 16);
			origRectlblPsiLeft = new Rectangle(43, 26, 32, 20);
			origRectlblPsiRight = new Rectangle(225, 26, 44, 20);
			origRectlblPsiUnit = new Rectangle(300, 36, 20, 12);
			origRectlblPsiVal = new Rectangle(263, 30, 40, 17);
			// The cut-off labels at X 2 line up with trackbars starting at 55 and value labels at
			// 127. The trackbars are 82 wide, so they end at 137 and the value labels overlap them
			// by 10 pixels.
			origRectlblResidualCutoff = new Rectangle(2, 26, 43, 13);
			origRectlblResidualCutOffVal = new Rectangle(127, 26, 35, 15);
			origRectlblSingleChnlThresh = new Rectangle(2, 11, 55, 13);
			origRectlblSingleChnlThreshVal = new Rectangle(127, 11, 35, 15);
			origRectlblStimPeakPitch = new Rectangle(3, 55, 36, 16);
			origRectlblStimPeakPitchVal = new Rectangle(322, 55, 52, 16);
			origRectlblStimPeakRoll = new Rectangle(3, 85, 28, 16);
			origRectlblStimPeakRollVal = new Rectangle(322, 85, 52, 16);
			origRectlblStimPeakYaw = new Rectangle(3, 25, 31, 16);
			origRectlblStimPeakYawVal = new Rectangle(322, 25, 52, 16);
			// The status caption label (ending in lbl) sits left of the status value label on the
			// same row, X 231 to 315 and X 317 to 387.
			origRectlblStimulationStatus = new Rectangle(317, 185, 70, 22);
			origRectlblStimulationStatuslbl = new Rectangle(231, 186, 84, 16);
			origRectlblTheta = new Rectangle(3, 65, 36, 16);
			origRectlblThetaDown = new Rectangle(40, 55, 40, 32);
			origRectlblThetaUnit = new Rectangle(300, 71, 20, 12);
			origRectlblThetaUp = new Rectangle(225, 53, 44, 36);
			origRectlblThetaVal = new Rectangle(263, 65, 40, 17);
			origRectlblTimeGraph = new Rectangle(244, 622, 300, 24);
			// The title spans the full 790-pixel content width and ends at Y 28, one pixel below
			// the settings groups that start at Y 27.
			origRectlblTitle = new Rectangle(5, 0, 790, 28);
			// Each transformed value has a unit label placed 44 pixels to its right and 4 pixels
			// lower, for example a value at (-2, 150) and its unit at (42, 154).
			origRectlblTransformedPitchUnit = new Rectangle(42, 154, 28, 12);
			origRectlblTransformedPitchVal = new Rectangle(-2, 150, 47, 17);
			origRectlblTransformedRollUnit = new Rectangle(147, 164, 28, 12);
			origRectlblTransformedRollVal = new Rectangle(103, 160, 47, 17);
			origRectlblTransformedYawUnit = new Rectangle(147, 36, 28, 12);
			origRectlblTransformedYawVal = new Rectangle(103, 32, 47, 17);
			origRectlblTxtfilePeriod = new Rectangle(224, 72, 82, 15);
			origRectlblTxtfilePeriodUnit = new Rectangle(337, 72, 22, 15);
			origRectlblTxtfileTime = new Rectangle(317, 52, 45, 11);
			origRectlblUdpAddress = new Rectangle(209, 11, 46, 15);
			origRectlblUdpDataBytesIn = new Rectangle(148, 68, 182, 19);
			origRectlblUdpListeningPort = new Rectangle(8, 11, 76, 15);
			origRectlblUserProfile = new Rectangle(5, 25, 66, 15);
			// The border panel is 810 by 845. The front panel is inset 5 pixels on each side,
			// since 5 + 800 + 5 = 810. The logo box (846 to 866) and the bottom label (863 to 875)
			// fill the space below it, up to the form height of 875.
			origRectpnlBorder = new Rectangle(0, 0, 810, 845);
			origRectpnlDisorientation = new Rectangle(5, 37, 331, 136);
			origRectpnlFront = new Rectangle(5, 5, 800, 835);
			origRectpnlPhantomYaw = new Rectangle(3, 0, 68, 14);
			origRectpcboxChnlPitchMinus = new Rectangle(48, 55, 15, 15);
			origRectpcboxChnlPitchPlus = new Rectangle(321, 55, 15, 15);
			origRectpcboxChnlRollMinus = new Rectangle(48, 85, 15, 15);
			origRectpcboxChnlRollPlus = new Rectangle(321, 85, 15, 15);
			origRectpcboxChnlYawMinus = new Rectangle(48, 25, 15, 15);
			origRectpcboxChnlYawPlus = new Rectangle(321, 25, 15, 15);
			origRectpcboxComPortSettings = new Rectangle(338, 7, 23, 23);
			origRectpcboxComResetDataCount = new Rectangle(338, 64, 23, 23);
			origRectpcboxDataLogNew = new Rectangle(128, 11, 25, 25);
			// The electrode picture boxes follow the same compass layout as the electrode labels.
			// The pitch boxes are 40 by 60 at the upper left and right, the yaw bar is 100 by 15
			// across the middle, and the roll boxes are 50 by 30 near the bottom.
			origRectpcboxElectrodePitchLeft = new Rectangle(42, 31, 40, 60);
			origRectpcboxElectrodePitchRight = new Rectangle(98, 31, 40, 60);
			origRectpcboxElectrodeResidual = new Rectangle(80, 36, 20, 115);
			origRectpcboxElectrodeRollLeft = new Rectangle(35, 125, 50, 30);
			origRectpcboxElectrodeRollRight = new Rectangle(95, 125, 50, 30);
			origRectpcboxElectrodeYaw = new Rectangle(40, 100, 100, 15);
			// The two GC boxes are 45-pixel squares placed side by side, with GC2 at X 296 to 341
			// and GC1 at 342 to 387.
			origRectpcboxGC1 = new Rectangle(342, 12, 45, 45);
			origRectpcboxGC2 = new Rectangle(296, 12, 45, 45);
			// The save-mode and delete-mode boxes sit 10 pixels apart (188 to 218 and 228 to 258),
			// the same spacing as the save and delete profile boxes for input and user at 205 and
			// 245.
			origRectpcboxHardwareDeleteMode = new Rectangle(228, 23, 30, 23);
			origRectpcboxHardwarePortSettings = new Rectangle(236, 9, 23, 23);
			origRectpcboxHardwareResetDataCount = new Rectangle(236, 66, 23, 23);
			origRectpcboxHardwareSaveMode = new Rectangle(188, 23, 30, 23);
			origRectpcboxInputDataPlane = new Rectangle(357, 185, 23, 23);
			origRectpcboxInputDeleteProfile = new Rectangle(245, 22, 30, 23);
			origRectpcboxInputPathToSDK = new Rectangle(332, 7, 30, 23);
			origRectpcboxInputSaveProfile = new Rectangle(205, 22, 30, 23);
			origRectpcboxLunaLogo = new Rectangle(710, 846, 90, 20);
			origRectpcboxResetSDK = new Rectangle(338, 64, 23, 23);
			// The rotation pictures are small in this table (yaw 96 by 36, pitch 50 by 90, roll 60
			// by 70). The updated table roughly doubles them for the larger graphics panels.
			origRectpcboxRotationPitch = new Rectangle(4, 54, 50, 90);
			origRectpcboxRotationRoll = new Rectangle(90, 77, 60, 70);
			origRectpcboxRotationYaw = new Rectangle(29, 2, 96, 36);
			origRectpcboxStimPitchMinus = new Rectangle(48, 55, 15, 15);
			origRectpcboxStimPitchPlus = new Rectangle(300, 55, 15, 15);
			origRectpcboxStimRollMinus = new Rectangle(48, 85, 15, 15);
			origRectpcboxStimRollPlus = new Rectangle(300, 85, 15, 15);
			origRectpcboxStimYawMinus = new Rectangle(48, 25, 15, 15);
			origRectpcboxStimYawPlus = new Rectangle(300, 25, 15, 15);
			origRectpcboxTxtfileConvert = new Rectangle(337, 7, 25, 25);
			origRectpcboxTxtfileDeleteTextfile = new Rectangle(39, 7, 25, 25);
			origRectpcboxTxtfileNewTxtfile = new Rectangle(7, 7, 25, 25);
			origRectpcboxUdpResetDataCount = new Rectangle(338, 64, 23, 23);
			origRectpcboxUserDeleteProfile = new Rectangle(245, 22, 30, 23);
			origRectpcboxUserReset = new Rectangle(285, 22, 23, 23);
			origRectpcboxUserSaveProfile = new Rectangle(205, 22, 30, 23);
			// The hardware progress bar is 253 wide at Y 36. The updated table widens it to 374
			// and moves it to Y 55, and the openXR table widens it to 357.
			origRectpgrsbarComPort = new Rectangle(94, 36, 181, 23);
			origRectpgrsbarFileRun = new Rectangle(68, 36, 294, 15);
			origRectpgrsbarHardwarePort = new Rectangle(8, 36, 253, 23);
			origRectpgrsbarHMDEnable = new Rectangle(3, 74, 89, 18);
			origRectpgrsbarInputSDKEnable = new Rectangle(94, 36, 268, 23);
			origRectpgrsbarUdpSocket = new Rectangle(94, 36, 181, 23);
			origRectrdbtnChnlHopAbsVals = new Rectangle(5, 13, 64, 17);
			origRectrdbtnChnlHopSquares = new Rectangle(5, 30, 62, 17);
			origRectrdbtnChnlSens = new Rectangle(64, 7, 47, 19);
			origRectrdbtnChnlSmooth = new Rectangle(3, 7, 62, 19);
			// The three electrode-current radio buttons stack at X 127 with Y 0, 15 and 30, one
			// height of 15 to 16 pixels apart.
			origRectrdbtnElectrodeCurrentsPitchRoll = new Rectangle(127, 15, 50, 16);
			origRectrdbtnElectrodeCurrentsRoll = new Rectangle(127, 30, 50, 16);
			origRectrdbtnElectrodeCurrentsYaw = new Rectangle(127, 0, 50, 16);
			origRectrdbtnHardwareStatus = new Rectangle(12, 185, 166, 19);
			// The input-unit and movement-unit radio buttons use identical rectangles, because
			// both unit groups are 127 by 38 and have the same radian, degree and percent order.
			origRectrdbtnInputDeg = new Rectangle(45, 14, 43, 19);
			origRectrdbtnInputPer = new Rectangle(91, 14, 33, 19);
			origRectrdbtnInputRad = new Rectangle(3, 14, 41, 19);
			origRectrdbtnInputSDKStatus = new Rectangle(6, 57, 355, 43);
			origRectrdbtnMovementDeg = new Rectangle(45, 14, 43, 19);
			origRectrdbtnMovementPer = new Rectangle(91, 14, 33, 19);
			origRectrdbtnMovementRad = new Rectangle(3, 14, 41, 19);
			origRectrdbtnYawPhantomAvg = new Rectangle(37, 9, 43, 17);
			origRectrdbtnYawPhantomGreater = new Rectangle(4, 23, 37, 17);
			origRectrdbtnYawPhantomPlus = new Rectangle(4, 9, 37, 17);
			origRectrdbtnYawPhantomSwitch = new Rectangle(4, 35, 55, 17);
			origRectrdbtnYawPhantomYaw = new Rectangle(37, 23, 44, 17);
			// The input tab control is 375 wide and the hardware one 275. Each tab page is 8
			// pixels narrower than its tab control (367 and 267) and starts at (4, 24); the serial
			// page is the exception at Y 30 with height 90.
			origRecttbcntrInput = new Rectangle(7, 53, 375, 124);
			origRecttbcntrlHardware = new Rectangle(7, 52, 275, 124);
			origRecttbpageHardware2ChnlDC = new Rectangle(4, 24, 267, 96);
			origRecttbpageHardwareImpedance = new Rectangle(4, 24, 267, 96);
			origRecttbpageHardwareSerial = new Rectangle(4, 30, 267, 90);
			origRecttbpageInputComPort = new Rectangle(4, 24, 367, 96);
			origRecttbpageInputTxtFile = new Rectangle(4, 24, 367, 96);
			origRecttbpageInputUDP = new Rectangle(4, 24, 367, 96);
			// The noise checkboxes form a grid of 15-pixel squares. The wave columns are sine 35,
			// square 75, triangle 115 and sawtooth 155, and the noise columns are gaussian 210,
			// pink 250, brownian 290 and perlin 330. The rows are all 33, yaw 48, pitch 63 and
			// roll 78, 15 pixels apart.
			origRectckboxNoiseAllBrownian = new Rectangle(290, 33, 15, 15);
			origRectckboxNoiseAllGaussian = new Rectangle(210, 33, 15, 15);
			origRectckboxNoiseAllPerlin = new Rectangle(330, 33, 15, 15);
			origRectckboxNoiseAllPink = new Rectangle(250, 33, 15, 15);
			origRectckboxNoiseAllSawtooth = new Rectangle(155, 33, 15, 15);
			origRectckboxNoiseAllSine = new Rectangle(35, 33, 15, 15);
			origRectckboxNoiseAllSquare = new Rectangle(75, 33, 15, 15);
			origRectckboxNoiseAllTriangle = new Rectangle(115, 33, 15, 15);
			origRectckboxNoisePitchBrownian = new Rectangle(290, 63, 15, 15);
			origRectckboxNoisePitchGaussian = new Rectangle(210, 63, 15, 15);
			origRectckboxNoisePitchPerlin = new Rectangle(330, 63, 15, 15);
			origRectckboxNoisePitchPink = new Rectangle(250, 63, 15, 15);
			origRectckboxNoisePitchSawtooth = new Rectangle(155, 63, 15, 15);
			origRectckboxNoisePitchSine = new Rectangle(35, 63, 15, 15);
			origRectckboxNoisePitchSquare = new Rectangle(75, 63, 15, 15);
			origRectckboxNoisePitchTriangle = new Rectangle(115, 63, 15, 15);
			origRectckboxNoiseRollBrownian = new Rectangle(290, 78, 15, 15);
			origRectckboxNoiseRollGaussian = new Rectangle(210, 78, 15, 15);
			origRectckboxNoiseRollPerlin = new Rectangle(330, 78, 15, 15);
			origRectckboxNoiseRollPink = new Rectangle(250, 78, 15, 15);
			origRectckboxNoiseRollSawtooth = new Rectangle(155, 78, 15, 15);
			origRectckboxNoiseRollSine = new Rectangle(35, 78, 15, 15);
			origRectckboxNoiseRollSquare = new Rectangle(75, 78, 15, 15);
			origRectckboxNoiseRollTriangle = new Rectangle(115, 78, 15, 15);
			origRectckboxNoiseYawBrownian = new Rectangle(290, 48, 15, 15);
			origRectckboxNoiseYawGaussian = new Rectangle(210, 48, 15, 15);
			origRectckboxNoiseYawPerlin = new Rectangle(330, 48, 15, 15);
			origRectckboxNoiseYawPink = new Rectangle(250, 48, 15, 15);
			origRectckboxNoiseYawSawtooth = new Rectangle(155, 48, 15, 15);
			origRectckboxNoiseYawSine = new Rectangle(35, 48, 15, 15);
			origRectckboxNoiseYawSquare = new Rectangle(75, 48, 15, 15);
			origRectckboxNoiseYawTriangle = new Rectangle(115, 48, 15, 15);
			origRecttbpageSDK = new Rectangle(4, 24, 367, 96);
			origRecttbpageTesting = new Rectangle(4, 24, 267, 96);
			// The text box fills the hardware tab page height of 96 and is 166 wide starting at X
			// 102. In the openXR table it is 100 pixels wider, matching the 100 added to the tab
			// pages.
			origRecttextBox1 = new Rectangle(102, 0, 166, 96);
			origRecttxtboxHardwareImpedancePitch = new Rectangle(52, 37, 33, 27);
			origRecttxtboxHardwareImpedanceResidual = new Rectangle(176, 10, 33, 27);
			origRecttxtboxHardwareImpedanceRoll = new Rectangle(52, 66, 33, 27);
			origRecttxtboxHardwareImpedanceYaw = new Rectangle(52, 9, 33, 27);
			origRecttxtboxHardwareMcSpeed = new Rectangle(150, 10, 45, 26);
			origRecttxtboxTxtfilePeriod = new Rectangle(307, 69, 30, 26);
			origRecttxtboxUdpAddress = new Rectangle(257, 8, 104, 26);
			origRecttxtboxUdpListeningPort = new Rectangle(89, 8, 47, 26);
			// Trackbar heights vary by group: 20 for the angle rows, 18 for stimulation peak, 15
			// for the cut-offs and 10 for the small channel-weight bars.
			origRecttrkbarAlpha = new Rectangle(73, 30, 148, 20);
			origRecttrkbarBeta = new Rectangle(73, 65, 148, 20);
			origRecttrkbarChnlSensPitch = new Rectangle(60, 55, 264, 20);
			origRecttrkbarChnlSensRoll = new Rectangle(60, 85, 264, 20);
			origRecttrkbarChnlSensYaw = new Rectangle(60, 25, 264, 20);
			origRecttrkbarChnlWeightPitch = new Rectangle(15, 28, 64, 10);
			origRecttrkbarChnlWeightRoll = new Rectangle(15, 40, 64, 10);
			origRecttrkbarChnlWeightYaw = new Rectangle(15, 16, 64, 10);
			origRecttrkbarGamma = new Rectangle(73, 100, 148, 20);
			origRecttrkbarPhi = new Rectangle(73, 100, 153, 20);
			origRecttrkbarPsi = new Rectangle(73, 30, 153, 20);
			origRecttrkbarResidualCutoff = new Rectangle(55, 28, 82, 15);
			origRecttrkbarSingleChnlThresh = new Rectangle(55, 14, 82, 15);
			origRecttrkbarStimPeakPitch = new Rectangle(60, 55, 243, 18);
			origRecttrkbarStimPeakRoll = new Rectangle(60, 85, 243, 18);
			origRecttrkbarStimPeakYaw = new Rectangle(60, 25, 243, 18);
			origRecttrkbarTheta = new Rectangle(73, 65, 153, 20);
			// One font size per control follows, matched by name to the rectangles above. 8.0 is
			// common, and the values range from 5.0 for the two tiny checkboxes to 15.75 for the
			// title.
			origFontSizebtnNoiseStartStop = 7.0f;
			origFontSizebtnNoiseSettings = 7.0f;
			origFontSizebtnComClosePort = 8.0f;
			origFontSizebtnComOpenPort = 8.0f;
			origFontSizebtnHMDConnect = 8.0f;
			origFontSizebtnInputSDKEnable = 8.0f;
			origFontSizebtnInputSDKGuide = 8.0f;
			origFontSizebtnresetHMD = 8.249999f;
			origFontSizebtnSetInitialVelocity = 8.249999f;
			// Sizes such as 8.999999 and 8.249999 sit just under 9.0 and 8.25 and are stored
			// exactly as written.
			origFontSizebtnStimulationRunInputs = 8.999999f;
			origFontSizebtnStimulationStart = 12.0f;
			origFontSizebtnTxtFileLoad = 8.0f;
			origFontSizebtnUdpCloseSocket = 8.0f;
			origFontSizebtnUdpOpenSocket = 8.0f;
			origFontSizebutton1 = 8.0f;
			origFontSizebutton2 = 8.0f;
			origFontSizebutton3 = 8.0f;
			origFontSizeckboxAdjustSliders = 8.0f;
			origFontSizeckboxAutoRestart = 8.0f;
			origFontSizeckboxChnlHop = 5.0f;
			origFontSizeckboxChnlSensSync = 7.5f;
			origFontSizeckboxComStartStop = 8.0f;
			origFontSizeckboxDisorient = 8.0f;
			origFontSizeckboxElectrodeCurrentsAutoswitch = 6.75f;
			origFontSizeckboxEnableHeadset = 8.0f;
			origFontSizeckboxEnableHotKey = 8.0f;
			origFontSizeckboxHardwareMultiStim = 8.0f;
			origFontSizeckboxHmdAutoConnect = 7.8f;
			origFontSizeckboxInputSDKAutoConnect = 8.0f;
			origFontSizeckboxLogDataToFile = 8.0f;
			origFontSizeckboxPathPitchLeft = 7.5f;
			origFontSizeckboxPathPitchRight = 7.5f;
			origFontSizeckboxPathRollLeft = 7.5f;
			origFontSizeckboxPathRollRight = 7.5f;
			origFontSizeckboxPhantomYaw = 5.0f;
			origFontSizeckboxSettingsShowMessages = 8.0f;
			origFontSizeckboxStimPeakSync = 7.5f;
			origFontSizeckboxTxtfileEnableJoystic = 8.0f;
			origFontSizeckboxUdpStartStop = 8.0f;
			origFontSizecmboxComBaudRate = 8.0f;
			origFontSizecmboxComPorts = 8.0f;
			origFontSizecmboxHardwareModeSelection = 8.0f;
			origFontSizecmboxHardwarePhases = 8.0f;
			origFontSizecmboxInputSDKSelection = 8.0f;
			origFontSizecmboxInputSelection = 8.0f;
			origFontSizecmboxTxtfileSelection = 8.0f;
			origFontSizecmboxUserSelection = 8.0f;
			// The chart and the outer groups use 9.75, larger than the 8.0 of most buttons and
			// combo boxes.
			origFontSizegraphTimeChart = 9.75f;
			origFontSizegpboxAngAccels = 8.0f;
			origFontSizegpboxChnlHop = 6.75f;
			origFontSizegpboxChnlSens = 8.0f;
			origFontSizegpboxChnlSensSmooth = 8.249999f;
			origFontSizegpboxChnlWeights = 6.75f;
			origFontSizegpboxCutOffs = 6.75f;
			origFontSizegpboxGraphics = 9.75f;
			origFontSizegpboxHardwareSettings = 9.75f;
			origFontSizegpboxHeadPosAngles = 8.0f;
			origFontSizegpboxInputSettings = 9.75f;
			origFontSizegpboxInputUnits = 8.249999f;
			origFontSizegpboxMovementInputs = 9.75f;
			origFontSizegpboxMovementUnits = 8.249999f;
			origFontSizegpboxOpenXR = 8.0f;
			origFontSizegpboxPhantomYaw = 6.75f;
			origFontSizegpboxStimPeak = 8.0f;
			origFontSizegpboxTwoPath = 6.75f;
			origFontSizegpboxUserSettings = 9.75f;
			origFontSizescrlbrTxtfile = 9.0f;
			origFontSizelabel1 = 8.249999f;
			// The noise column captions sit at Y 20 and end at 33, where the checkbox grid starts.
			// Each caption starts a few pixels left of its column, for example sine at 29 over the
			// checkbox at 35.
			origRectlblNoiseColBrownian = new Rectangle(272, 20, 51, 13);
			origRectlblNoiseColGaussian = new Rectangle(193, 20, 50, 13);
			origRectlblNoiseColPerlin = new Rectangle(322, 20, 32, 13);
			origRectlblNoiseColPink = new Rectangle(244, 20, 26, 13);
			origRectlblNoiseColSawtooth = new Rectangle(139, 20, 53, 13);
			origRectlblNoiseColSine = new Rectangle(29, 20, 26, 13);
			origRectlblNoiseColSquare = new Rectangle(61, 20, 40, 13);
			origRectlblNoiseColTriangle = new Rectangle(100, 20, 43, 13);
			// The two group captions at Y 4 sit above the column captions. The waves caption at X
			// 80 to 126 lies over the four wave columns (35 to 170), and the noise caption at 258
			// to 300 lies over the four noise columns (210 to 345).
			origRectlblNoiseGroupNoise = new Rectangle(258, 4, 42, 14);
			origRectlblNoiseGroupWaves = new Rectangle(80, 4, 46, 14);
			// The row captions sit at X 2 and one pixel below their checkbox row, for example all
			// at Y 34 beside checkboxes at 33.
			origRectlblNoiseRowAll = new Rectangle(2, 34, 34, 14);
			origRectlblNoiseRowPitch = new Rectangle(2, 64, 34, 14);
			origRectlblNoiseRowRoll = new Rectangle(2, 79, 34, 14);
			origRectlblNoiseRowYaw = new Rectangle(2, 49, 34, 14);
			// The angle-row captions use 8.5, their side labels 8.0, their units 6.5 and their
			// values 9.75. The same four sizes repeat for each of the alpha, beta, gamma, psi,
			// theta and phi rows.
			origFontSizelblAlpha = 8.5f;
			origFontSizelblAlphaLeft = 8.0f;
			origFontSizelblAlphaRight = 8.0f;
			origFontSizelblAlphaUnit = 6.5f;
			origFontSizelblAlphaVal = 9.75f;
			origFontSizelblBeta = 8.5f;
			origFontSizelblBetaDown = 8.0f;
			origFontSizelblBetaUnit = 6.5f;
			origFontSizelblBetaUp = 8.0f;
			origFontSizelblBetaVal = 9.75f;
			origFontSizelblBottom = 6.5f;
			origFontSizelblChnlSensPitch = 8.5f;
			origFontSizelblChnlSensPitchVal = 9.0f;
			origFontSizelblChnlSensRoll = 8.5f;
			origFontSizelblChnlSensRollVal = 9.0f;
			origFontSizelblChnlSensYaw = 8.5f;
			origFontSizelblChnlSensYawVal = 9.0f;
			origFontSizelblChnlWeightPitch = 7.5f;
			origFontSizelblChnlWeightPitchVal = 7.0f;
			origFontSizelblChnlWeightRoll = 7.5f;
			origFontSizelblChnlWeightRollVal = 7.0f;
			origFontSizelblChnlWeightYaw = 7.5f;
			origFontSizelblChnlWeightYawVal = 7.0f;
			origFontSizelblComBaudRate = 8.0f;
			origFontSizelblComDataBytesIn = 6.749999f;
			origFontSizelblComPort = 8.0f;
			origFontSizelblComPortSettings = 8.0f;
			origFontSizelblElectrodeCurrents = 9.0f;
			origFontSizelblElectrodeFour = 9.75f;
			origFontSizelblElectrodeOne = 9.75f;
			origFontSizelblElectrodePitchLeft = 8.0f;
			origFontSizelblElectrodePitchRight = 8.0f;
			origFontSizelblElectrodeRollLeft = 8.0f;
			origFontSizelblElectrodeRollRight = 8.0f;
			origFontSizelblElectrodeThree = 9.75f;
			origFontSizelblElectrodeTwo = 9.75f;
			origFontSizelblElectrodeYaw = 8.0f;
			origFontSizelblGamma = 8.5f;
			origFontSizelblGammaLeft = 8.0f;
			origFontSizelblGammaRight = 8.0f;
			origFontSizelblGammaUnit = 6.5f;
			origFontSizelblGammaVal = 9.75f;
			origFontSizelblHardwareBytesOut = 6.749999f;
			origFontSizelblHardwareImpedancePitch = 8.249999f;
			origFontSizelblHardwareImpedanceResidual = 8.249999f;
			origFontSizelblHardwareImpedanceRoll = 8.249999f;
			// The separator is a 1-pixel-wide line at X 190 running from Y 16 to 89. It falls in
			// the gap between the last wave column (155 to 170) and the first noise column (210).
			origRectpnlNoiseSeparator = new Rectangle(190, 16, 1, 73);
			origFontSizelblHardwareImpedanceUnitPitch = 8.249999f;
			origFontSizelblHardwareImpedanceUnitRoll = 8.249999f;
			origFontSizelblHardwareImpedanceUnitYaw = 8.249999f;
			origFontSizelblHardwareImpedanceYaw = 8.249999f;
			origFontSizelblHardwareMcSpeed = 8.0f;
			origFontSizelblHardwareMcSpeedUnit = 8.0f;
			origFontSizelblHardwareMode = 8.0f;
			origFontSizelblHardwarePhases = 8.0f;
			origFontSizelblHmdStatus = 8.249999f;
			origFontSizelblInputProfile = 8.0f;
			origFontSizelblInputSDKSelection = 8.0f;
			origFontSizelblPerceivedAngAccels = 9.0f;
			origFontSizelblPhi = 8.5f;
			origFontSizelblPhiLeft = 8.0f;
			origFontSizelblPhiRight = 8.0f;
			origFontSizelblPhiUnit = 6.5f;
			origFontSizelblPhiVal = 9.75f;
			origFontSizelblPsi = 8.5f;
			origFontSizelblPsiLeft = 8.0f;
			origFontSizelblPsiRight = 8.0f;
			origFontSizelblPsiUnit = 6.5f;
			origFontSizelblPsiVal = 9.75f;
			origFontSizelblResidualCutoff = 7.5f;
			origFontSizelblResidualCutOffVal = 8.249999f;
			origFontSizelblSingleChnlThresh = 7.5f;
			origFontSizelblSingleChnlThreshVal = 8.249999f;
			origFontSizelblStimPeakPitch = 8.5f;
			origFontSizelblStimPeakPitchVal = 9.0f;
			origFontSizelblStimPeakRoll = 8.5f;
			origFontSizelblStimPeakRollVal = 9.0f;
			origFontSizelblStimPeakYaw = 8.5f;
			origFontSizelblStimPeakYawVal = 9.0f;
			origFontSizelblStimulationStatus = 8.999999f;
			origFontSizelblStimulationStatuslbl = 8.249999f;
			origFontSizelblTheta = 8.5f;
			origFontSizelblThetaDown = 8.0f;
			origFontSizelblThetaUnit = 6.5f;
			origFontSizelblThetaUp = 8.0f;
			origFontSizelblThetaVal = 9.75f;
			origFontSizelblTimeGraph = 9.0f;
			origFontSizelblTitle = 15.75f;
			origFontSizelblTransformedPitchUnit = 6.5f;
			origFontSizelblTransformedPitchVal = 9.75f;
			origFontSizelblTransformedRollUnit = 6.5f;
			origFontSizelblTransformedRollVal = 9.75f;
			origFontSizelblTransformedYawUnit = 6.5f;
			origFontSizelblTransformedYawVal = 9.75f;
			origFontSizelblTxtfilePeriod = 8.0f;
			origFontSizelblTxtfilePeriodUnit = 8.0f;
			origFontSizelblTxtfileTime = 6.0f;
			origFontSizelblUdpAddress = 8.0f;
			origFontSizelblUdpDataBytesIn = 6.749999f;
			origFontSizelblUdpListeningPort = 8.0f;
			origFontSizelblUserProfile = 8.0f;
			origFontSizepnlBorder = 10.0f;
			origFontSizepnlDisorientation = 9.75f;
			origFontSizepnlFront = 10.0f;
			origFontSizepnlHeadProfileGraphic = 9.75f;
			origFontSizepnlHeadTopGraphic = 9.75f;
			origFontSizepnlPhantomYaw = 6.75f;
			origFontSizepcboxChnlPitchMinus = 8.0f;
			origFontSizepcboxChnlPitchPlus = 8.0f;
			origFontSizepcboxChnlRollMinus = 8.0f;
			origFontSizepcboxChnlRollPlus = 8.0f;
			origFontSizepcboxChnlYawMinus = 8.0f;
			origFontSizepcboxChnlYawPlus = 8.0f;
			origFontSizepcboxComPortSettings = 9.0f;
			origFontSizepcboxComResetDataCount = 9.0f;
			origFontSizepcboxDataLogNew = 9.75f;
			origFontSizepcboxElectrodePitchLeft = 9.75f;
			origFontSizepcboxElectrodePitchRight = 9.75f;
			origFontSizepcboxElectrodeResidual = 9.75f;
			origFontSizepcboxElectrodeRollLeft = 9.75f;
			origFontSizepcboxElectrodeRollRight = 9.75f;
			origFontSizepcboxElectrodeYaw = 9.75f;
			origFontSizepcboxGC1 = 9.75f;
			origFontSizepcboxGC2 = 9.75f;
			origFontSizepcboxHardwareDeleteMode = 9.75f;
			origFontSizepcboxHardwarePortSettings = 8.249999f;
			origFontSizepcboxHardwareResetDataCount = 8.249999f;
			origFontSizepcboxHardwareSaveMode = 9.75f;
			origFontSizepcboxInputDataPlane = 9.75f;
			origFontSizepcboxInputDeleteProfile = 9.75f;
			origFontSizepcboxInputPathToSDK = 8.0f;
			origFontSizepcboxInputSaveProfile = 9.75f;
			origFontSizepcboxLunaLogo = 10.0f;
			origFontSizepcboxResetSDK = 8.0f;
			origFontSizepcboxRotationPitch = 9.75f;
			origFontSizepcboxRotationRoll = 9.75f;
			origFontSizepcboxRotationYaw = 9.75f;
			origFontSizepcboxStimPitchMinus = 8.0f;
			origFontSizepcboxStimPitchPlus = 8.0f;
			origFontSizepcboxStimRollMinus = 8.0f;
			origFontSizepcboxStimRollPlus = 8.0f;
			origFontSizepcboxStimYawMinus = 8.0f;
			origFontSizepcboxStimYawPlus = 8.0f;
			origFontSizepcboxTxtfileConvert = 9.0f;
			origFontSizepcboxTxtfileDeleteTextfile = 9.0f;
			origFontSizepcboxTxtfileNewTxtfile = 9.0f;
			origFontSizepcboxUdpResetDataCount = 8.0f;
			origFontSizepcboxUserDeleteProfile = 9.75f;
			origFontSizepcboxUserReset = 9.75f;
			origFontSizepcboxUserSaveProfile = 9.75f;
			origFontSizepgrsbarComPort = 9.0f;
			origFontSizepgrsbarFileRun = 9.0f;
			origFontSizepgrsbarHardwarePort = 8.249999f;
			origFontSizepgrsbarHMDEnable = 8.0f;
			origFontSizepgrsbarInputSDKEnable = 8.0f;
			origFontSizepgrsbarUdpSocket = 8.0f;
			origFontSizerdbtnChnlHopAbsVals = 7.5f;
			origFontSizerdbtnChnlHopSquares = 7.5f;
			origFontSizerdbtnChnlSens = 8.0f;
			origFontSizerdbtnChnlSmooth = 8.0f;
			origFontSizerdbtnElectrodeCurrentsPitchRoll = 6.75f;
			origFontSizerdbtnElectrodeCurrentsRoll = 6.75f;
			origFontSizerdbtnElectrodeCurrentsYaw = 6.75f;
			origFontSizerdbtnHardwareStatus = 8.0f;
			origFontSizerdbtnInputDeg = 8.0f;
			origFontSizerdbtnInputPer = 8.0f;
			origFontSizerdbtnInputRad = 8.0f;
			origFontSizerdbtnInputSDKStatus = 8.0f;
			origFontSizerdbtnMovementDeg = 8.0f;
			origFontSizerdbtnMovementPer = 8.0f;
			origFontSizerdbtnMovementRad = 8.0f;
			origFontSizerdbtnYawPhantomAvg = 7.5f;
			origFontSizerdbtnYawPhantomGreater = 7.5f;
			origFontSizerdbtnYawPhantomPlus = 7.5f;
			origFontSizerdbtnYawPhantomSwitch = 7.5f;
			origFontSizerdbtnYawPhantomYaw = 7.5f;
			origFontSizetbcntrInput = 8.0f;
			origFontSizetbcntrlHardware = 8.0f;
			origFontSizetbpageHardware2ChnlDC = 8.0f;
			origFontSizetbpageHardwareImpedance = 8.249999f;
			origFontSizetbpageHardwareSerial = 8.249999f;
			origFontSizetbpageInputComPort = 9.0f;
			origFontSizetbpageInputTxtFile = 9.0f;
			origFontSizetbpageInputUDP = 8.0f;
			origFontSizetbpageSDK = 8.0f;
			origFontSizetbpageTesting = 8.0f;
			origFontSizetextBox1 = 6.749999f;
			origFontSizetxtboxHardwareImpedancePitch = 8.249999f;
			origFontSizetxtboxHardwareImpedanceResidual = 8.249999f;
			origFontSizetxtboxHardwareImpedanceRoll = 8.249999f;
			origFontSizetxtboxHardwareImpedanceYaw = 8.249999f;
			origFontSizetxtboxHardwareMcSpeed = 8.0f;
			origFontSizetxtboxTxtfilePeriod = 8.0f;
			origFontSizetxtboxUdpAddress = 8.0f;
			origFontSizetxtboxUdpListeningPort = 8.0f;
			origFontSizetrkbarAlpha = 8.0f;
			origFontSizetrkbarBeta = 8.0f;
			origFontSizetrkbarChnlSensPitch = 8.0f;
			origFontSizetrkbarChnlSensRoll = 8.0f;
			origFontSizetrkbarChnlSensYaw = 8.0f;
			origFontSizetrkbarChnlWeightPitch = 6.75f;
			origFontSizetrkbarChnlWeightRoll = 6.75f;
			origFontSizetrkbarChnlWeightYaw = 6.75f;
			origFontSizetrkbarGamma = 8.0f;
			origFontSizetrkbarPhi = 8.0f;
			origFontSizetrkbarPsi = 8.0f;
			origFontSizetrkbarResidualCutoff = 6.75f;
			origFontSizetrkbarSingleChnlThresh = 6.75f;
			origFontSizetrkbarStimPeakPitch = 8.0f;
			origFontSizetrkbarStimPeakRoll = 8.0f;
			origFontSizetrkbarStimPeakYaw = 8.0f;
			origFontSizetrkbarTheta = 8.0f;
			origFontSizeckboxNoiseAllBrownian = 8.0f;
			origFontSizeckboxNoiseAllGaussian = 8.0f;
			origFontSizeckboxNoiseAllPerlin = 8.0f;
			origFontSizeckboxNoiseAllPink = 8.0f;
			origFontSizeckboxNoiseAllSawtooth = 8.0f;
			origFontSizeckboxNoiseAllSine = 8.0f;
			origFontSizeckboxNoiseAllSquare = 8.0f;
			origFontSizeckboxNoiseAllTriangle = 8.0f;
			origFontSizeckboxNoisePitchBrownian = 8.0f;
			origFontSizeckboxNoisePitchGaussian = 8.0f;
			origFontSizeckboxNoisePitchPerlin = 8.0f;
			origFontSizeckboxNoisePitchPink = 8.0f;
			origFontSizeckboxNoisePitchSawtooth = 8.0f;
			origFontSizeckboxNoisePitchSine = 8.0f;
			origFontSizeckboxNoisePitchSquare = 8.0f;
			origFontSizeckboxNoisePitchTriangle = 8.0f;
			origFontSizeckboxNoiseRollBrownian = 8.0f;
			origFontSizeckboxNoiseRollGaussian = 8.0f;
			origFontSizeckboxNoiseRollPerlin = 8.0f;
			origFontSizeckboxNoiseRollPink = 8.0f;
			origFontSizeckboxNoiseRollSawtooth = 8.0f;
			origFontSizeckboxNoiseRollSine = 8.0f;
			origFontSizeckboxNoiseRollSquare = 8.0f;
			origFontSizeckboxNoiseRollTriangle = 8.0f;
			origFontSizeckboxNoiseYawBrownian = 8.0f;
			origFontSizeckboxNoiseYawGaussian = 8.0f;
			origFontSizeckboxNoiseYawPerlin = 8.0f;
			origFontSizeckboxNoiseYawPink = 8.0f;
			origFontSizeckboxNoiseYawSawtooth = 8.0f;
			origFontSizeckboxNoiseYawSine = 8.0f;
			origFontSizeckboxNoiseYawSquare = 8.0f;
			origFontSizeckboxNoiseYawTriangle = 8.0f;
			// The updated table covers only controls that move or resize in the compact layout;
			// every other control has only an orig entry here. In the SDK tab the enable row moves
			// up from Y 36 to 6, and the progress bar starts at 68 and widens from 268 to 294.
			updatedRectbtnInputSDKEnable = new Rectangle(7, 6, 55, 23);
			updatedRectpgrsbarInputSDKEnable = new Rectangle(68, 6, 294, 23);
			updatedRectpcboxResetSDK = new Rectangle(338, 7, 23, 23);
			// The COM and UDP rows keep their X positions and widths from the orig table and only
			// move up from Y 36 to 6.
			updatedRectbtnComOpenPort = new Rectangle(8, 6, 80, 23);
			updatedRectpgrsbarComPort = new Rectangle(94, 6, 181, 23);
			updatedRectbtnComClosePort = new Rectangle(281, 6, 80, 23);
			updatedRectbtnUdpOpenSocket = new Rectangle(8, 6, 80, 23);
			updatedRectpgrsbarUdpSocket = new Rectangle(94, 6, 181, 23);
			updatedRectbtnUdpCloseSocket = new Rectangle(281, 6, 80, 23);
			// The text-file tab moves up by about 30 pixels: progress bar 36 to 6, scrollbar 52 to
			// 22 and time label 52 to 20. This matches the input tab control shrinking from 124 to
			// 60 pixels high on the next lines.
			updatedRectbtnTxtFileLoad = new Rectangle(7, 6, 55, 23);
			updatedRectpgrsbarFileRun = new Rectangle(68, 6, 294, 15);
			updatedRectscrlbrTxtfile = new Rectangle(68, 22, 246, 8);
			updatedRectlblTxtfileTime = new Rectangle(317, 20, 45, 11);
			updatedRecttbcntrInput = new Rectangle(7, 52, 375, 60);
			// The hardware status row moves from Y 185 to 89 to 91 so that it fits inside the
			// 118-pixel-high settings group set a few lines below.
			updatedRectrdbtnHardwareStatus = new Rectangle(12, 89, 166, 19);
			updatedRectlblStimulationStatus = new Rectangle(317, 90, 84, 16);
			updatedRectlblStimulationStatuslbl = new Rectangle(231, 91, 70, 22);
			// Both settings groups shrink from 214 to 118 high and end at 27 + 118 = 145. User
			// settings then starts 2 pixels below at 147 and, at 80 high, ends at 227, which
			// leaves Y 229 for the movement-inputs group.
			updatedRectgpboxInputSettings = new Rectangle(5, 27, 390, 118);
			updatedRectgpboxHardwareSettings = new Rectangle(405, 27, 390, 118);
			updatedRectgpboxUserSettings = new Rectangle(5, 147, 790, 80);
			// The stimulation-peak and channel-sensitivity groups move up from Y 55 to 17 and
			// shrink from 114 to 54 high.
			updatedRectgpboxStimPeak = new Rectangle(8, 17, 382, 54);
			updatedRectgpboxChnlSens = new Rectangle(400, 17, 382, 54);
			// The hardware progress bar now spans X 8 to 382 at Y 55, nearly the full width of the
			// 390-wide hardware group.
			updatedRectpgrsbarHardwarePort = new Rectangle(8, 55, 374, 26);
			// The height of the movement-inputs group in this layout is 50.
			// The graphics group is then placed at Y 281, directly below it.
			updatedRectgpboxMovementInputs = new Rectangle(5, 229, 790, 50);
			// The graphics group ends at 281 + 554 = 835, the height of the front panel in the
			// orig table, so the compact layout fills the panel exactly.
			updatedRectgpboxGraphics = new Rectangle(5, 281, 790, 554);
			// The four movement buttons form one row at Y 12, 34 high, ending at 46 inside the
			// 50-high group. From left to right they are set-velocity 39 to 155, run-inputs 165 to
			// 285, start 295 to 495 and reset HMD 505 to 625, each 10 pixels apart.
			updatedRectbtnSetInitialVelocity = new Rectangle(39, 12, 116, 34);
			updatedRectbtnresetHMD = new Rectangle(505, 12, 120, 34);
			updatedRectbtnStimulationRunInputs = new Rectangle(165, 12, 120, 34);
			updatedRectbtnStimulationStart = new Rectangle(295, 12, 200, 34);
			// The two upper captions are each 389 wide, at X 3 and 398, leaving a 6-pixel gap
			// between them. The time-graph caption spans the full 784 width at Y 342.
			updatedRectlblPerceivedAngAccels = new Rectangle(3, 7, 389, 24);
			updatedRectlblElectrodeCurrents = new Rectangle(398, 7, 389, 24);
			updatedRectlblTimeGraph = new Rectangle(3, 342, 784, 24);
			// The head panels are 389 by 300 starting at Y 31, directly under the captions (7 + 24
			// = 31), and end at 331. The chart runs from 362 to 552, inside the graphics group's
			// 554 height.
			updatedRectpnlHeadProfileGraphic = new Rectangle(3, 31, 389, 300);
			updatedRectpnlHeadTopGraphic = new Rectangle(398, 31, 389, 300);
			updatedRectgraphTimeChart = new Rectangle(3, 362, 784, 190);
			// The rotation pictures grow to fit the 389 by 300 panel: yaw from 96 by 36 to 180 by
			// 70, pitch from 50 by 90 to 61 by 188, and roll from 60 by 70 to 105 by 114.
			updatedRectpcboxRotationYaw = new Rectangle(81, 3, 180, 70);
			updatedRectpcboxRotationPitch = new Rectangle(65, 65, 61, 188);
			updatedRectpcboxRotationRoll = new Rectangle(195, 132, 105, 114);
			// Each transformed value is 60 wide, and its unit label starts exactly 60 pixels to
			// its right and 2 pixels lower. For example, the yaw value runs from 264 to 324 and
			// its unit starts at 324, Y 58.
			updatedRectlblTransformedYawVal = new Rectangle(264, 56, 60, 20);
			updatedRectlblTransformedYawUnit = new Rectangle(324, 58, 38, 16);
			updatedRectlblTransformedPitchVal = new Rectangle(19, 256, 60, 20);
			updatedRectlblTransformedPitchUnit = new Rectangle(79, 258, 38, 16);
			updatedRectlblTransformedRollVal = new Rectangle(279, 249, 60, 20);
			updatedRectlblTransformedRollUnit = new Rectangle(339, 251, 38, 16);
			// In the compact layout the electrode-current radio buttons stack at X 334 with Y 3,
			// 23 and 43, 20 pixels apart, and the autoswitch checkbox widens to 70 by 20.
			updatedRectckboxElectrodeCurrentsAutoswitch = new Rectangle(1, 0, 70, 20);
			updatedRectrdbtnElectrodeCurrentsYaw = new Rectangle(334, 3, 50, 20);
			updatedRectrdbtnElectrodeCurrentsPitchRoll = new Rectangle(334, 23, 50, 20);
			updatedRectrdbtnElectrodeCurrentsRoll = new Rectangle(334, 43, 50, 20);
			// The electrode labels spread over the 389-wide panel in left and right pairs that
			// mirror each other about the middle within a few pixels. Labels two and three run
			// from 30 to 92 and from 296 to 358, with one at the top (Y 8) and four at the bottom
			// (Y 264).
			updatedRectlblElectrodeOne = new Rectangle(147, 8, 94, 20);
			updatedRectlblElectrodeTwo = new Rectangle(30, 146, 62, 49);
			updatedRectlblElectrodeThree = new Rectangle(296, 146, 62, 49);
			updatedRectlblElectrodeFour = new Rectangle(147, 264, 94, 20);
			updatedRectlblElectrodePitchLeft = new Rectangle(54, 52, 52, 36);
			updatedRectlblElectrodePitchRight = new Rectangle(282, 52, 52, 36);
			updatedRectlblElectrodeYaw = new Rectangle(154, 147, 80, 18);
			updatedRectlblElectrodeRollLeft = new Rectangle(45, 231, 52, 36);
			updatedRectlblElectrodeRollRight = new Rectangle(291, 231, 52, 36);
			// The electrode picture boxes grow with the panel: pitch boxes 67 by 105 from Y 52 to
			// 157, the yaw bar 156 by 22 at Y 163, and roll boxes 76 by 42 at Y 208.
			updatedRectpcboxElectrodePitchLeft = new Rectangle(109, 52, 67, 105);
			updatedRectpcboxElectrodePitchRight = new Rectangle(221, 52, 67, 105);
			updatedRectpcboxElectrodeYaw = new Rectangle(116, 163, 156, 22);
			updatedRectpcboxElectrodeRollLeft = new Rectangle(100, 208, 76, 42);
			updatedRectpcboxElectrodeRollRight = new Rectangle(212, 208, 76, 42);
			updatedRectpcboxElectrodeResidual = new Rectangle(182, 163, 241, 190);
			// The updated fonts go with the larger rectangles. Transformed values rise from 9.75
			// to 12 and their units from 6.5 to 9, electrode numbers rise from 9.75 to 12,
			// electrode-side labels from 8 to 10, and the radio buttons and checkbox from 6.75 to
			// 9.
			updatedFontSizelblTransformedYawVal = 12.0f;
			updatedFontSizelblTransformedYawUnit = 9.0f;
			updatedFontSizelblTransformedPitchVal = 12.0f;
			updatedFontSizelblTransformedPitchUnit = 9.0f;
			updatedFontSizelblTransformedRollVal = 12.0f;
			updatedFontSizelblTransformedRollUnit = 9.0f;
			updatedFontSizeckboxElectrodeCurrentsAutoswitch = 9.0f;
			updatedFontSizerdbtnElectrodeCurrentsYaw = 9.0f;
			updatedFontSizerdbtnElectrodeCurrentsPitchRoll = 9.0f;
			updatedFontSizerdbtnElectrodeCurrentsRoll = 9.0f;
			updatedFontSizelblElectrodeOne = 12.0f;
			updatedFontSizelblElectrodeTwo = 12.0f;
			updatedFontSizelblElectrodeThree = 12.0f;
			updatedFontSizelblElectrodeFour = 12.0f;
			updatedFontSizelblElectrodePitchLeft = 10.0f;
			updatedFontSizelblElectrodePitchRight = 10.0f;
			updatedFontSizelblElectrodeYaw = 10.0f;
			updatedFontSizelblElectrodeRollLeft = 10.0f;
			updatedFontSizelblElectrodeRollRight = 10.0f;
			// The openXR table widens the hardware tab control from 275 to 375 and its four pages
			// from 267 to 367, the same widths as the input tab control. The serial page also
			// moves from Y 30 to 24 and grows to 96 high like the others.
			openXRRecttbcntrlHardware = new Rectangle(7, 52, 375, 124);
			openXRRecttbpageHardwareSerial = new Rectangle(4, 24, 367, 96);
			openXRRecttbpageHardware2ChnlDC = new Rectangle(4, 24, 367, 96);
			openXRRecttbpageTesting = new Rectangle(4, 24, 367, 96);
			openXRRecttbpageHardwareImpedance = new Rectangle(4, 24, 367, 96);
			// The speed row shifts right into the added width: label 90 to 113 and 59 to 82 wide,
			// text box 150 to 201 and 20 high instead of 26, and unit 196 to 247. The
			// port-settings and reset boxes move from X 236 to 336.
			openXRRectlblHardwareMcSpeed = new Rectangle(113, 11, 82, 15);
			openXRRecttxtboxHardwareMcSpeed = new Rectangle(201, 10, 45, 20);
			openXRRectlblHardwareMcSpeedUnit = new Rectangle(247, 11, 19, 15);
			openXRRectpcboxHardwarePortSettings = new Rectangle(336, 9, 28, 23);
			openXRRectpgrsbarHardwarePort = new Rectangle(8, 36, 357, 23);
			openXRRectlblHardwareBytesOut = new Rectangle(85, 70, 243, 18);
			openXRRectpcboxHardwareResetDataCount = new Rectangle(336, 66, 23, 23);
			// The added 100 pixels go to the channel-weights group (96 to 196 wide) and the
			// cut-offs group (164 to 264). The groups to their right shift by the same amount:
			// channel hop from 102 to 202, phantom yaw from 182 to 285 while narrowing from 82 to
			// 77, and two-path from 171 to 271.
			openXRRectgpboxChnlWeights = new Rectangle(3, -1, 196, 54);
			openXRRectgpboxChnlHop = new Rectangle(202, -1, 77, 54);
			openXRRectgpboxPhantomYaw = new Rectangle(285, -1, 77, 54);
			openXRRectgpboxCutOffs = new Rectangle(3, 53, 264, 46);
			openXRRectgpboxTwoPath = new Rectangle(271, 53, 93, 46);
			openXRRectlblChnlWeightYaw = new Rectangle(1, 11, 26, 13);
			// The noise caption fonts are assigned among the openXR entries. The position is
			// harmless because each line here is an independent field assignment completed before
			// the final call.
			origFontSizelblNoiseColBrownian = 7.0f;
			origFontSizelblNoiseColGaussian = 7.0f;
			origFontSizelblNoiseColPerlin = 7.0f;
			origFontSizelblNoiseColPink = 7.0f;
			origFontSizelblNoiseColSawtooth = 7.0f;
			origFontSizelblNoiseColSine = 7.0f;
			origFontSizelblNoiseColSquare = 7.0f;
			origFontSizelblNoiseColTriangle = 7.0f;
			origFontSizelblNoiseGroupNoise = 7.0f;
			origFontSizelblNoiseGroupWaves = 7.0f;
			origFontSizelblNoiseRowAll = 8.0f;
			origFontSizelblNoiseRowPitch = 8.0f;
			origFontSizelblNoiseRowRoll = 8.0f;
			origFontSizelblNoiseRowYaw = 8.0f;
			openXRRectlblChnlWeightPitch = new Rectangle(1, 23, 30, 13);
			openXRRectlblChnlWeightRoll = new Rectangle(1, 35, 30, 13);
			openXRRecttrkbarChnlWeightYaw = new Rectangle(27, 16, 142, 10);
			openXRRecttrkbarChnlWeightPitch = new Rectangle(27, 28, 142, 10);
			openXRRecttrkbarChnlWeightRoll = new Rectangle(27, 40, 142, 10);
			openXRRectlblChnlWeightYawVal = new Rectangle(168, 11, 27, 15);
			openXRRectlblChnlWeightPitchVal = new Rectangle(168, 23, 27, 15);
			openXRRectlblChnlWeightRollVal = new Rectangle(168, 35, 27, 15);
			// The threshold and cut-off trackbars widen from 82 to 182, and their value labels
			// move from X 127 to 227, so each value label still overlaps its trackbar's right end
			// by 10 pixels.
			openXRRecttrkbarSingleChnlThresh = new Rectangle(55, 14, 182, 15);
			openXRRecttrkbarResidualCutoff = new Rectangle(55, 28, 182, 15);
			openXRRectlblSingleChnlThreshVal = new Rectangle(227, 11, 35, 15);
			openXRRectlblResidualCutOffVal = new Rectangle(227, 26, 35, 15);
			// The text box and the phantom-yaw panel on the next line each gain the same 100
			// pixels of width: 166 to 266 and 68 to 168.
			openXRRecttextbox1 = new Rectangle(102, 0, 266, 96);
			openXRRectpnlPhantomYaw = new Rectangle(3, 0, 168, 14);
			// In the openXR-plus-compact layout the hardware group runs from Y 24 to 102 (78
			// high), and the OpenXR group takes the row directly below, from 102 to 145. That is
			// where the compact input group ends (27 + 118 = 145).
			openXRupdatedRectgpboxHardwareSettings = new Rectangle(405, 24, 390, 78);
			openXRupdatedRectgpboxOpenXR = new Rectangle(405, 102, 390, 43);
			// The HMD connect button (X 7 to 62) and its progress bar (68 to 383) share the row at
			// Y 16, 22 high. The row ends at 38 inside the 43-high OpenXR group.
			openXRupdatedRectbtnHMDConnect = new Rectangle(7, 16, 55, 22);
			openXRupdatedRectpgrsbarHMDEnable = new Rectangle(68, 16, 315, 22);
			// The status row moves to Y 49 so that it sits inside the 78-high hardware group
			// together with the other compact rows.
			openXRupdatedRectrdbtnHardwareStatus = new Rectangle(12, 49, 166, 19);
			openXRupdatedRectlblStimulationStatus = new Rectangle(317, 49, 84, 16);
			openXRupdatedRectlblStimulationStatuslbl = new Rectangle(231, 49, 70, 22);
			float nInch = Screen.FromControl(this).Bounds.Height;
			float DPI = Screen.FromControl(this).Bounds.Width;
			// With the 810 by 875 base size this ratio is about 0.9257, so the window is always a
			// little taller than it is wide.
			float baseScreenAspectRatio = (float)origRectForm.Width / (float)origRectForm.Height;
			float currentScreenHeight;
			// The smaller screen side sets the window height, so landscape and portrait screens of
			// the same size give the same result. On 1920 by 1080 and on 1080 by 1920 alike, the
			// height is 1080 / 1.2 = 900; when both sides are equal, the else branch gives the
			// same value.
			if (nInch < DPI) {
				currentScreenHeight = nInch / 1.2f;
			} else {
				currentScreenHeight = DPI / 1.2f;
			}
			// The width follows from the height and the base aspect ratio. Continuing the example,
			// 900 × 0.9257 is about 833.14.
			float currentScreenWidth = currentScreenHeight * baseScreenAspectRatio;
			// Math.Round uses banker's rounding by default, so an exact .5 goes to the even
			// neighbour. For example, 832.5 would become 832, while 833.14 becomes 833 and 900
			// stays 900.
			int currentScreenHeightInt = (int)Math.Round(currentScreenHeight);
			int currentScreenWidthInt = (int)Math.Round(currentScreenWidth);

			// The separator's font size is the one value in the orig tables set after the screen
			// calculation. It still comes before ResizeChildrenControls, which is the only
			// ordering that matters here.
			origFontSizepnlNoiseSeparator = 8f;
			float graphicsDpi;
			// Graphics.FromHwnd with IntPtr.Zero returns a Graphics for the whole screen. The
			// using block disposes the GDI+ object right after DpiX is read, and only the
			// horizontal DPI is used.
			using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero)) {
				graphicsDpi = graphics.DpiX;
			}
			// 96 DPI is the Windows baseline, so this gives 1.0 there, 0.8 at 120 DPI and about
			// 0.667 at 144 DPI. The ratio falls as the DPI rises.
			fontDpiRatio = 96f / graphicsDpi;
			// Assigning Size raises the form's size-change events only when the size actually
			// changes, and WinForms keeps it within MinimumSize and MaximumSize when those are
			// set. The explicit call on the next line runs either way.
			Size = new System.Drawing.Size(currentScreenWidthInt, currentScreenHeightInt);
			// This call is last so that the three tables, fontDpiRatio and the new Size are all in
			// place when it runs.
			ResizeChildrenControls();
		}
	}
}
