/*
 * Sets the layout, fonts, colours, nesting and event handlers of the form's pitch and yaw sliders,
 * the movement-input group and the input-settings tabs.
 */
#pragma warning disable CA1416

#nullable disable

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using _norvoNo;
using Microsoft.VisualBasic.Logging;
using Microsoft.Win32;
using OpenTK.Graphics.OpenGL4;
using OpenTK.GLControl;
using Silk.NET.OpenXR;


using Silk.NET.Core;


namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Both trackbars span -20 to 20. The input-unit radio buttons have AutoCheck off, so
        /// clicking them never changes Checked by itself.
        /// </summary>
        private void InitializeComponentPart3()
        {
            lblBetaDown.ForeColor = SystemColors.ControlText;
            lblBetaDown.Location = new Point(40, 55);
            lblBetaDown.Name = "lblBetaDown";
            lblBetaDown.Size = new Size(40, 32);
            lblBetaDown.TabIndex = 21;
            lblBetaDown.Text = "down (fwd)";
            lblBetaDown.TextAlign = ContentAlignment.MiddleCenter;
            lblBetaDown.DoubleClick += new EventHandler(lblBetaDown_DoubleClick);
            // 
            // lblBetaVal
            // 
            lblBetaVal.BackColor = Color.Transparent;
            lblBetaVal.Font = new Font("Maven Pro Medium", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBetaVal.ForeColor = Color.FromArgb(87, 255, 255);
            lblBetaVal.Location = new Point(246, 65);
            lblBetaVal.Margin = new Padding(5, 0, 5, 0);
            lblBetaVal.Name = "lblBetaVal";
            lblBetaVal.Size = new Size(48, 18);
            lblBetaVal.TabIndex = 20;
            lblBetaVal.Tag = "MavenProMed";
            lblBetaVal.Text = "-000";
            lblBetaVal.TextAlign = ContentAlignment.MiddleRight;
            lblBetaVal.DoubleClick += new EventHandler(lblBetaVal_DoubleClick);
            // 
            // trkbarBeta
            // 
            trkbarBeta.AutoSize = false;
            trkbarBeta.Cursor = Cursors.Default;
            trkbarBeta.Location = new Point(73, 65);
            trkbarBeta.Margin = new Padding(0);
            trkbarBeta.Maximum = 20;
            trkbarBeta.Minimum = -20;
            trkbarBeta.Name = "trkbarBeta";
            trkbarBeta.Size = new Size(148, 20);
            trkbarBeta.SmallChange = 2;
            trkbarBeta.TabIndex = 19;
            trkbarBeta.TickFrequency = 5;
            trkbarBeta.ValueChanged += new EventHandler(trkbarBeta_ValueChanged);
            // 
            // lblAlphaUnit
            // 
            lblAlphaUnit.Font = new Font("Maven Pro", 6.5F);
            lblAlphaUnit.ForeColor = Color.WhiteSmoke;
            lblAlphaUnit.Location = new Point(291, 36);
            lblAlphaUnit.Name = "lblAlphaUnit";
            lblAlphaUnit.Size = new Size(28, 12);
            lblAlphaUnit.TabIndex = 18;
            lblAlphaUnit.Text = "deg/s";
            // 
            // lblAlphaRight
            // 
            lblAlphaRight.BackColor = Color.Transparent;
            lblAlphaRight.Font = new Font("Maven Pro", 8F);
            lblAlphaRight.ForeColor = SystemColors.ControlText;
            lblAlphaRight.Location = new Point(215, 26);
            lblAlphaRight.Name = "lblAlphaRight";
            lblAlphaRight.Size = new Size(44, 20);
            lblAlphaRight.TabIndex = 17;
            lblAlphaRight.Text = "right";
            lblAlphaRight.TextAlign = ContentAlignment.MiddleCenter;
            lblAlphaRight.DoubleClick += new EventHandler(lblAlphaRight_DoubleClick);
            // 
            // lblAlphaLeft
            // 
            lblAlphaLeft.BackColor = Color.Transparent;
            lblAlphaLeft.Font = new Font("Maven Pro", 8F);
            lblAlphaLeft.ForeColor = SystemColors.ControlText;
            lblAlphaLeft.Location = new Point(43, 26);
            lblAlphaLeft.Name = "lblAlphaLeft";
            lblAlphaLeft.Size = new Size(32, 20);
            lblAlphaLeft.TabIndex = 16;
            lblAlphaLeft.Text = "left";
            lblAlphaLeft.TextAlign = ContentAlignment.MiddleCenter;
            lblAlphaLeft.DoubleClick += new EventHandler(lblAlphaLeft_DoubleClick);
            // 
            // lblAlpha
            // 
            lblAlpha.Font = new Font("Maven Pro Medium", 8.5F, FontStyle.Bold);
            lblAlpha.ForeColor = Color.FromArgb(0, 255, 105);
            lblAlpha.Location = new Point(3, 30);
            lblAlpha.Margin = new Padding(5, 0, 5, 0);
            lblAlpha.Name = "lblAlpha";
            lblAlpha.Size = new Size(31, 16);
            lblAlpha.TabIndex = 4;
            lblAlpha.Tag = "MavenProMed";
            lblAlpha.Text = "Yaw";
            // 
            // lblGamma
            // 
            lblGamma.Font = new Font("Maven Pro Medium", 8.5F, FontStyle.Bold);
            lblGamma.ForeColor = Color.FromArgb(240, 25, 25);
            lblGamma.Location = new Point(3, 100);
            lblGamma.Margin = new Padding(5, 0, 5, 0);
            lblGamma.Name = "lblGamma";
            lblGamma.Size = new Size(28, 16);
            lblGamma.TabIndex = 14;
            lblGamma.Tag = "MavenProMed";
            lblGamma.Text = "Roll";
            // 
            // lblBeta
            // 
            lblBeta.Font = new Font("Maven Pro Medium", 8.5F, FontStyle.Bold);
            lblBeta.ForeColor = Color.FromArgb(87, 255, 255);
            lblBeta.Location = new Point(3, 65);
            lblBeta.Margin = new Padding(5, 0, 5, 0);
            lblBeta.Name = "lblBeta";
            lblBeta.Size = new Size(36, 16);
            lblBeta.TabIndex = 11;
            lblBeta.Tag = "MavenProMed";
            lblBeta.Text = "Pitch";
            // 
            // lblAlphaVal
            // 
            lblAlphaVal.Font = new Font("Maven Pro Medium", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAlphaVal.ForeColor = Color.FromArgb(0, 255, 105);
            lblAlphaVal.Location = new Point(246, 30);
            lblAlphaVal.Margin = new Padding(5, 0, 5, 0);
            lblAlphaVal.Name = "lblAlphaVal";
            lblAlphaVal.Size = new Size(48, 18);
            lblAlphaVal.TabIndex = 6;
            lblAlphaVal.Tag = "MavenProMed";
            lblAlphaVal.Text = "-000";
            lblAlphaVal.TextAlign = ContentAlignment.MiddleRight;
            lblAlphaVal.DoubleClick += new EventHandler(lblAlphaVal_DoubleClick);
            // 
            // trkbarAlpha
            // 
            trkbarAlpha.AutoSize = false;
            trkbarAlpha.Cursor = Cursors.Default;
            trkbarAlpha.Location = new Point(73, 30);
            trkbarAlpha.Margin = new Padding(0);
            trkbarAlpha.Maximum = 20;
            trkbarAlpha.Minimum = -20;
            trkbarAlpha.Name = "trkbarAlpha";
            trkbarAlpha.Size = new Size(148, 20);
            trkbarAlpha.SmallChange = 2;
            trkbarAlpha.TabIndex = 1;
            trkbarAlpha.TickFrequency = 4;
            trkbarAlpha.ValueChanged += new EventHandler(trkbarAlpha_ValueChanged);
            // 
            // gpboxMovementInputs
            // 
            gpboxMovementInputs.BackColor = Color.LightSlateGray;
            gpboxMovementInputs.Controls.Add(btnresetHMD);
            gpboxMovementInputs.Controls.Add(btnSetInitialVelocity);
            gpboxMovementInputs.Controls.Add(btnStimulationStart);
            gpboxMovementInputs.Controls.Add(btnStimulationRunInputs);
            gpboxMovementInputs.Controls.Add(gpboxMovementUnits);
            gpboxMovementInputs.Controls.Add(ckboxAdjustSliders);
            gpboxMovementInputs.Controls.Add(gpboxHeadPosAngles);
            gpboxMovementInputs.Controls.Add(gpboxAngAccels);
            gpboxMovementInputs.Controls.Add(pnlDisorientation);
            gpboxMovementInputs.Controls.Add(pcboxDataLogNew);
            gpboxMovementInputs.Controls.Add(ckboxLogDataToFile);
            gpboxMovementInputs.Font = new Font("Maven Pro", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gpboxMovementInputs.ForeColor = Color.WhiteSmoke;
            gpboxMovementInputs.Location = new Point(5, 433);
            gpboxMovementInputs.Margin = new Padding(5, 10, 5, 10);
            gpboxMovementInputs.Name = "gpboxMovementInputs";
            gpboxMovementInputs.Padding = new Padding(0);
            gpboxMovementInputs.Size = new Size(790, 180);
            gpboxMovementInputs.TabIndex = 25;
            gpboxMovementInputs.TabStop = false;
            gpboxMovementInputs.Text = "Movement Inputs";
            // 
            // btnresetHMD
            // 
            btnresetHMD.Font = new Font("Maven Pro Medium", 8.249999F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnresetHMD.ForeColor = SystemColors.ControlText;
            btnresetHMD.Location = new Point(338, 11);
            btnresetHMD.Name = "btnresetHMD";
            btnresetHMD.Size = new Size(114, 24);
            btnresetHMD.TabIndex = 89;
            btnresetHMD.Tag = "MavenProMed";
            btnresetHMD.Text = "Reset HMD";
            btnresetHMD.UseVisualStyleBackColor = true;
            btnresetHMD.Click += new EventHandler(btnresetHMD_Click);
            // 
            // btnSetInitialVelocity
            // 
            btnSetInitialVelocity.Font = new Font("Maven Pro", 8.249999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSetInitialVelocity.ForeColor = SystemColors.ControlText;
            btnSetInitialVelocity.Location = new Point(217, 11);
            btnSetInitialVelocity.Name = "btnSetInitialVelocity";
            btnSetInitialVelocity.Size = new Size(116, 24);
            btnSetInitialVelocity.TabIndex = 88;
            btnSetInitialVelocity.Text = "Set initial velocities";
            btnSetInitialVelocity.UseVisualStyleBackColor = true;
            btnSetInitialVelocity.Click += new EventHandler(btnSetInitialVelocity_Click);
            // 
            // btnStimulationStart
            // 
            btnStimulationStart.BackColor = Color.LightSlateGray;
            btnStimulationStart.Font = new Font("Maven Pro", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnStimulationStart.ForeColor = SystemColors.ControlText;
            btnStimulationStart.Location = new Point(338, 86);
            btnStimulationStart.Name = "btnStimulationStart";
            btnStimulationStart.Size = new Size(114, 77);
            btnStimulationStart.TabIndex = 72;
            btnStimulationStart.Tag = "MavenProMed";
            btnStimulationStart.Text = "START Stimulation";
            btnStimulationStart.UseVisualStyleBackColor = false;
            btnStimulationStart.Click += new EventHandler(btnStimulationStart_Click);
            // 
            // btnStimulationRunInputs
            // 
            btnStimulationRunInputs.BackColor = SystemColors.Window;
            btnStimulationRunInputs.Font = new Font("Maven Pro Medium", 8.999999F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnStimulationRunInputs.ForeColor = SystemColors.ControlText;
            btnStimulationRunInputs.Location = new Point(338, 50);
            btnStimulationRunInputs.Name = "btnStimulationRunInputs";
            btnStimulationRunInputs.Size = new Size(114, 32);
            btnStimulationRunInputs.TabIndex = 28;
            btnStimulationRunInputs.Tag = "MavenProMed";
            btnStimulationRunInputs.Text = "Run Inputs";
            btnStimulationRunInputs.UseVisualStyleBackColor = false;
            btnStimulationRunInputs.Click += new EventHandler(btnStimulationRunInputs_Click);
            // 
            // gpboxMovementUnits
            // 
            gpboxMovementUnits.Controls.Add(rdbtnMovementPer);
            gpboxMovementUnits.Controls.Add(rdbtnMovementDeg);
            gpboxMovementUnits.Controls.Add(rdbtnMovementRad);
            gpboxMovementUnits.Font = new Font("Maven Pro", 8.249999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gpboxMovementUnits.ForeColor = Color.WhiteSmoke;
            gpboxMovementUnits.Location = new Point(655, 2);
            gpboxMovementUnits.Name = "gpboxMovementUnits";
            gpboxMovementUnits.Size = new Size(127, 38);
            gpboxMovementUnits.TabIndex = 75;
            gpboxMovementUnits.TabStop = false;
            gpboxMovementUnits.Text = "Units";
            // 
            // rdbtnMovementPer
            // 
            rdbtnMovementPer.BackColor = Color.Transparent;
            rdbtnMovementPer.Font = new Font("Maven Pro", 8F);
            rdbtnMovementPer.ForeColor = SystemColors.ControlText;
            rdbtnMovementPer.Location = new Point(91, 14);
            rdbtnMovementPer.Name = "rdbtnMovementPer";
            rdbtnMovementPer.Size = new Size(33, 19);
            rdbtnMovementPer.TabIndex = 75;
            rdbtnMovementPer.Text = "%";
            rdbtnMovementPer.TextAlign = ContentAlignment.TopLeft;
            rdbtnMovementPer.UseVisualStyleBackColor = false;
            rdbtnMovementPer.CheckedChanged += new EventHandler(rdbtnMovementPer_CheckedChanged);
            // 
            // rdbtnMovementDeg
            // 
            rdbtnMovementDeg.BackColor = Color.Transparent;
            rdbtnMovementDeg.Font = new Font("Maven Pro", 8F);
            rdbtnMovementDeg.ForeColor = SystemColors.ControlText;
            rdbtnMovementDeg.Location = new Point(45, 14);
            rdbtnMovementDeg.Name = "rdbtnMovementDeg";
            rdbtnMovementDeg.Size = new Size(43, 19);
            rdbtnMovementDeg.TabIndex = 73;
            rdbtnMovementDeg.Text = "deg";
            rdbtnMovementDeg.TextAlign = ContentAlignment.TopLeft;
            rdbtnMovementDeg.UseVisualStyleBackColor = false;
            rdbtnMovementDeg.CheckedChanged += new EventHandler(rdbtnMovementDeg_CheckedChanged);
            // 
            // rdbtnMovementRad
            // 
            rdbtnMovementRad.BackColor = Color.Transparent;
            rdbtnMovementRad.Font = new Font("Maven Pro", 8F);
            rdbtnMovementRad.ForeColor = SystemColors.ControlText;
            rdbtnMovementRad.Location = new Point(3, 14);
            rdbtnMovementRad.Name = "rdbtnMovementRad";
            rdbtnMovementRad.Size = new Size(41, 19);
            rdbtnMovementRad.TabIndex = 74;
            rdbtnMovementRad.Text = "rad";
            rdbtnMovementRad.TextAlign = ContentAlignment.TopLeft;
            rdbtnMovementRad.UseVisualStyleBackColor = false;
            rdbtnMovementRad.CheckedChanged += new EventHandler(rdbtnMovementRad_CheckedChanged);
            // 
            // ckboxAdjustSliders
            // 
            ckboxAdjustSliders.BackColor = Color.LightSlateGray;
            ckboxAdjustSliders.Checked = true;
            ckboxAdjustSliders.CheckState = CheckState.Checked;
            ckboxAdjustSliders.Font = new Font("Maven Pro", 8F);
            ckboxAdjustSliders.ForeColor = SystemColors.ControlText;
            ckboxAdjustSliders.Location = new Point(565, 18);
            ckboxAdjustSliders.Name = "ckboxAdjustSliders";
            ckboxAdjustSliders.Size = new Size(87, 19);
            ckboxAdjustSliders.TabIndex = 27;
            ckboxAdjustSliders.Text = "Ajust Sliders";
            ckboxAdjustSliders.TextAlign = ContentAlignment.MiddleCenter;
            ckboxAdjustSliders.UseVisualStyleBackColor = false;
            ckboxAdjustSliders.CheckStateChanged += new EventHandler(ckboxAdjustSliders_CheckStateChanged);
            // 
            // pnlDisorientation
            // 
            pnlDisorientation.BackColor = Color.LightSlateGray;
            pnlDisorientation.Location = new Point(5, 37);
            pnlDisorientation.Name = "pnlDisorientation";
            pnlDisorientation.Size = new Size(331, 136);
            pnlDisorientation.TabIndex = 87;
            // 
            // pcboxDataLogNew
            // 
            pcboxDataLogNew.BackColor = Color.Transparent;
            pcboxDataLogNew.BackgroundImageLayout = ImageLayout.Stretch;
            pcboxDataLogNew.Image = Properties.Resources.Icons_NewTxtfile;
            pcboxDataLogNew.Location = new Point(128, 11);
            pcboxDataLogNew.Margin = new Padding(5);
            pcboxDataLogNew.Name = "pcboxDataLogNew";
            pcboxDataLogNew.Size = new Size(25, 25);
            pcboxDataLogNew.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxDataLogNew.TabIndex = 83;
            pcboxDataLogNew.TabStop = false;
            tltpNewDataLog.SetToolTip(pcboxDataLogNew, "Start new data log");
            pcboxDataLogNew.Click += new EventHandler(pcboxDatalogNew_Click);
            pcboxDataLogNew.MouseLeave += new EventHandler(pcboxDatalogNew_MouseLeave);
            pcboxDataLogNew.MouseHover += new EventHandler(pcboxDatalogNew_MouseHover);
            // 
            // ckboxLogDataToFile
            // 
            ckboxLogDataToFile.BackColor = Color.LightSlateGray;
            ckboxLogDataToFile.Font = new Font("Maven Pro", 8F);
            ckboxLogDataToFile.ForeColor = SystemColors.ControlText;
            ckboxLogDataToFile.Location = new Point(8, 18);
            ckboxLogDataToFile.Name = "ckboxLogDataToFile";
            ckboxLogDataToFile.Size = new Size(121, 19);
            ckboxLogDataToFile.TabIndex = 86;
            ckboxLogDataToFile.Text = "Log data to textfile";
            ckboxLogDataToFile.TextAlign = ContentAlignment.MiddleCenter;
            ckboxLogDataToFile.UseVisualStyleBackColor = false;
            ckboxLogDataToFile.CheckedChanged += new EventHandler(ckboxLogDataToFile_CheckedChanged);
            // 
            // lblStimulationStatus
            // 
            lblStimulationStatus.BackColor = Color.Transparent;
            lblStimulationStatus.Font = new Font("Maven Pro", 8.999999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStimulationStatus.ForeColor = SystemColors.ControlText;
            lblStimulationStatus.Location = new Point(317, 185);
            lblStimulationStatus.Name = "lblStimulationStatus";
            lblStimulationStatus.Size = new Size(70, 22);
            lblStimulationStatus.TabIndex = 75;
            lblStimulationStatus.Text = "RUNNING";
            // 
            // lblStimulationStatuslbl
            // 
            lblStimulationStatuslbl.BackColor = Color.Transparent;
            lblStimulationStatuslbl.Font = new Font("Maven Pro", 8.249999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStimulationStatuslbl.ForeColor = SystemColors.Desktop;
            lblStimulationStatuslbl.Location = new Point(231, 186);
            lblStimulationStatuslbl.Name = "lblStimulationStatuslbl";
            lblStimulationStatuslbl.Size = new Size(84, 16);
            lblStimulationStatuslbl.TabIndex = 74;
            lblStimulationStatuslbl.Text = "Stimulation:";
            lblStimulationStatuslbl.TextAlign = ContentAlignment.TopRight;
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Maven Pro SemiBold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.LightSteelBlue;
            lblTitle.Location = new Point(5, 0);
            lblTitle.Margin = new Padding(0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(790, 28);
            lblTitle.TabIndex = 30;
            lblTitle.Tag = "Furore";
            lblTitle.Text = "VALTALIN Stimulation Software";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Click += new EventHandler(lblTitle_Click);
            // 
            // gpboxInputSettings
            // 
            gpboxInputSettings.Controls.Add(pcboxGC2);
            gpboxInputSettings.Controls.Add(pcboxGC1);
            gpboxInputSettings.Controls.Add(ckboxEnableHotKey);
            gpboxInputSettings.Controls.Add(gpboxInputUnits);
            gpboxInputSettings.Controls.Add(pcboxInputDataPlane);
            gpboxInputSettings.Controls.Add(pcboxInputDeleteProfile);
            gpboxInputSettings.Controls.Add(tbcntrInput);
            gpboxInputSettings.Controls.Add(cmboxInputSelection);
            gpboxInputSettings.Controls.Add(pcboxInputSaveProfile);
            gpboxInputSettings.Controls.Add(lblInputProfile);
            gpboxInputSettings.Font = new Font("Maven Pro", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gpboxInputSettings.ForeColor = Color.WhiteSmoke;
            gpboxInputSettings.Location = new Point(5, 27);
            gpboxInputSettings.Margin = new Padding(5, 10, 5, 10);
            gpboxInputSettings.Name = "gpboxInputSettings";
            gpboxInputSettings.Padding = new Padding(5);
            gpboxInputSettings.Size = new Size(390, 214);
            gpboxInputSettings.TabIndex = 31;
            gpboxInputSettings.TabStop = false;
            gpboxInputSettings.Text = "Input Settings";
            // 
            // pcboxGC2
            // 
            pcboxGC2.BackColor = Color.Transparent;
            pcboxGC2.BackgroundImageLayout = ImageLayout.Zoom;
            pcboxGC2.Image = Properties.Resources.Icons_GameController;
            pcboxGC2.Location = new Point(296, 12);
            pcboxGC2.Margin = new Padding(0);
            pcboxGC2.Name = "pcboxGC2";
            pcboxGC2.Size = new Size(45, 45);
            pcboxGC2.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxGC2.TabIndex = 90;
            pcboxGC2.TabStop = false;
            pcboxGC2.Click += new EventHandler(pcboxGC2_Click);
            pcboxGC2.MouseLeave += new EventHandler(pcboxGC2_MouseLeave);
            pcboxGC2.MouseHover += new EventHandler(pcboxGC2_MouseHover);
            // 
            // pcboxGC1
            // 
            pcboxGC1.BackColor = Color.Transparent;
            pcboxGC1.BackgroundImageLayout = ImageLayout.Zoom;
            pcboxGC1.Image = Properties.Resources.Icons_GameController;
            pcboxGC1.Location = new Point(342, 12);
            pcboxGC1.Margin = new Padding(0);
            pcboxGC1.Name = "pcboxGC1";
            pcboxGC1.Size = new Size(45, 45);
            pcboxGC1.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxGC1.TabIndex = 89;
            pcboxGC1.TabStop = false;
            pcboxGC1.Click += new EventHandler(pcboxGC1_Click);
            pcboxGC1.MouseLeave += new EventHandler(pcboxGC1_MouseLeave);
            pcboxGC1.MouseHover += new EventHandler(pcboxGC1_MouseHover);
            // 
            // ckboxEnableHotKey
            // 
            ckboxEnableHotKey.BackColor = Color.LightSlateGray;
            ckboxEnableHotKey.CheckAlign = ContentAlignment.MiddleRight;
            ckboxEnableHotKey.Font = new Font("Maven Pro", 8F);
            ckboxEnableHotKey.ForeColor = SystemColors.ControlText;
            ckboxEnableHotKey.Location = new Point(240, 189);
            ckboxEnableHotKey.Name = "ckboxEnableHotKey";
            ckboxEnableHotKey.Size = new Size(101, 19);
            ckboxEnableHotKey.TabIndex = 88;
            ckboxEnableHotKey.Text = "Enable Hot Key";
            ckboxEnableHotKey.TextAlign = ContentAlignment.MiddleCenter;
            ckboxEnableHotKey.UseVisualStyleBackColor = false;
            ckboxEnableHotKey.CheckedChanged += new EventHandler(ckboxEnableHotKey_CheckedChanged);
            // 
            // gpboxInputUnits
            // 
            gpboxInputUnits.Controls.Add(rdbtnInputPer);
            gpboxInputUnits.Controls.Add(rdbtnInputDeg);
            gpboxInputUnits.Controls.Add(rdbtnInputRad);
            gpboxInputUnits.Font = new Font("Maven Pro", 8.249999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gpboxInputUnits.ForeColor = Color.WhiteSmoke;
            gpboxInputUnits.Location = new Point(5, 176);
            gpboxInputUnits.Name = "gpboxInputUnits";
            gpboxInputUnits.Size = new Size(127, 38);
            gpboxInputUnits.TabIndex = 76;
            gpboxInputUnits.TabStop = false;
            gpboxInputUnits.Text = "Input Units";
            // 
            // rdbtnInputPer
            // 
            rdbtnInputPer.AutoCheck = false;
            rdbtnInputPer.BackColor = Color.Transparent;
            rdbtnInputPer.Font = new Font("Maven Pro", 8F);
            rdbtnInputPer.ForeColor = SystemColors.ControlText;
            rdbtnInputPer.Location = new Point(91, 14);
            rdbtnInputPer.Name = "rdbtnInputPer";
            rdbtnInputPer.Size = new Size(33, 19);
            rdbtnInputPer.TabIndex = 89;
            rdbtnInputPer.Text = "%";
            rdbtnInputPer.TextAlign = ContentAlignment.TopLeft;
            rdbtnInputPer.UseVisualStyleBackColor = false;
            rdbtnInputPer.Click += new EventHandler(rdbtnInputPer_Click);
            // 
            // rdbtnInputDeg
            // 
            rdbtnInputDeg.AutoCheck = false;
            rdbtnInputDeg.BackColor = Color.Transparent;
            rdbtnInputDeg.Font = new Font("Maven Pro", 8F);
            rdbtnInputDeg.ForeColor = SystemColors.ControlText;
            rdbtnInputDeg.Location = new Point(45, 14);
            rdbtnInputDeg.Name = "rdbtnInputDeg";
            rdbtnInputDeg.Size = new Size(43, 19);
            rdbtnInputDeg.TabIndex = 73;
            rdbtnInputDeg.Text = "deg";
            rdbtnInputDeg.TextAlign = ContentAlignment.TopLeft;
            rdbtnInputDeg.UseVisualStyleBackColor = false;
            rdbtnInputDeg.Click += new EventHandler(rdbtnInputDeg_Click);
            // 
            // rdbtnInputRad
            // 
            rdbtnInputRad.AutoCheck = false;
            rdbtnInputRad.BackColor = Color.Transparent;
            rdbtnInputRad.Font = new Font("Maven Pro", 8F);
            rdbtnInputRad.ForeColor = SystemColors.ControlText;
            rdbtnInputRad.Location = new Point(3, 14);
            rdbtnInputRad.Name = "rdbtnInputRad";
            rdbtnInputRad.Size = new Size(41, 19);
            rdbtnInputRad.TabIndex = 74;
            rdbtnInputRad.Text = "rad";
            rdbtnInputRad.TextAlign = ContentAlignment.TopLeft;
            rdbtnInputRad.UseVisualStyleBackColor = false;
            rdbtnInputRad.Click += new EventHandler(rdbtnInputRad_Click);
            // 
            // pcboxInputDataPlane
            // 
            pcboxInputDataPlane.BackColor = Color.Transparent;
            pcboxInputDataPlane.BackgroundImageLayout = ImageLayout.Stretch;
            pcboxInputDataPlane.Image = Properties.Resources.Icons_Settings;
            pcboxInputDataPlane.Location = new Point(357, 185);
            pcboxInputDataPlane.Margin = new Padding(5);
            pcboxInputDataPlane.Name = "pcboxInputDataPlane";
            pcboxInputDataPlane.Size = new Size(23, 23);
            pcboxInputDataPlane.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxInputDataPlane.TabIndex = 16;
            pcboxInputDataPlane.TabStop = false;
            tltpInputSettings.SetToolTip(pcboxInputDataPlane, "Input Data Settings");
            pcboxInputDataPlane.Click += new EventHandler(pcboxInputDataPlane_Click);
            pcboxInputDataPlane.MouseLeave += new EventHandler(pcboxInputDataPlane_MouseLeave);
            pcboxInputDataPlane.MouseHover += new EventHandler(pcboxInputDataPlane_MouseHover);
            // 
            // pcboxInputDeleteProfile
            // 
            pcboxInputDeleteProfile.BackColor = Color.Transparent;
            pcboxInputDeleteProfile.BackgroundImageLayout = ImageLayout.Stretch;
            pcboxInputDeleteProfile.Image = Properties.Resources.Icons_DeleteProfile;
            pcboxInputDeleteProfile.Location = new Point(245, 22);
            pcboxInputDeleteProfile.Margin = new Padding(5);
            pcboxInputDeleteProfile.Name = "pcboxInputDeleteProfile";
            pcboxInputDeleteProfile.Size = new Size(30, 23);
            pcboxInputDeleteProfile.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxInputDeleteProfile.TabIndex = 80;
            pcboxInputDeleteProfile.TabStop = false;
            tltpInputDeleteProfile.SetToolTip(pcboxInputDeleteProfile, "Delete Input Profile");
            pcboxInputDeleteProfile.Click += new EventHandler(pcboxInputDeleteProfile_Click);
            pcboxInputDeleteProfile.MouseLeave += new EventHandler(pcboxInputDeleteProfile_MouseLeave);
            pcboxInputDeleteProfile.MouseHover += new EventHandler(pcboxInputDeleteProfile_MouseHover);
            // 
            // tbcntrInput
            // 
            tbcntrInput.Controls.Add(tbpageSDK);
            tbcntrInput.Controls.Add(tbpageInputComPort);
            tbcntrInput.Controls.Add(tbpageInputUDP);
            tbcntrInput.Controls.Add(tbpageInputTxtFile);
            tbcntrInput.Controls.Add(tbpageNoise);
            tbcntrInput.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbcntrInput.HotTrack = true;
            tbcntrInput.Location = new Point(7, 53);
            tbcntrInput.Name = "tbcntrInput";
            tbcntrInput.SelectedIndex = 0;
            tbcntrInput.Size = new Size(375, 124);
            tbcntrInput.TabIndex = 2;
            tbcntrInput.SelectedIndexChanged += new EventHandler(tbcntrInput_SelectedIndexChanged);
            tbcntrInput.ControlAdded += new ControlEventHandler(tbcntrInput_ControlAdded);
            tbcntrInput.ControlRemoved += new ControlEventHandler(tbcntrInput_ControlRemoved);
            // 
            // tbpageSDK
            // 
            tbpageSDK.BackColor = Color.LightSlateGray;
            tbpageSDK.Controls.Add(lblInputSDKSelection);
            tbpageSDK.Controls.Add(cmboxInputSDKSelection);
            tbpageSDK.Controls.Add(ckboxInputSDKAutoConnect);
            tbpageSDK.Controls.Add(pgrsbarInputSDKEnable);
            tbpageSDK.Controls.Add(btnInputSDKEnable);
            tbpageSDK.Controls.Add(pcboxResetSDK);
            tbpageSDK.Controls.Add(btnInputSDKGuide);
            tbpageSDK.Controls.Add(rdbtnInputSDKStatus);
            tbpageSDK.Controls.Add(pcboxInputPathToSDK);
            tbpageSDK.Location = new Point(4, 30);
            tbpageSDK.Name = "tbpageSDK";
            tbpageSDK.Padding = new Padding(3);
            tbpageSDK.Size = new Size(367, 90);
            tbpageSDK.TabIndex = 5;
            tbpageSDK.Text = "SDK";
            // 
            // lblInputSDKSelection
            // 
            lblInputSDKSelection.ForeColor = SystemColors.ControlText;
            lblInputSDKSelection.Location = new Point(109, 10);
            lblInputSDKSelection.Name = "lblInputSDKSelection";
            lblInputSDKSelection.Size = new Size(27, 15);
            lblInputSDKSelection.TabIndex = 92;
            lblInputSDKSelection.Text = "SDK";
            // 
            // cmboxInputSDKSelection
            // 
            cmboxInputSDKSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmboxInputSDKSelection.Font = new Font("Maven Pro", 8F);
            cmboxInputSDKSelection.FormattingEnabled = true;
            cmboxInputSDKSelection.Location = new Point(144, 7);
            cmboxInputSDKSelection.Margin = new Padding(5);
            cmboxInputSDKSelection.Name = "cmboxInputSDKSelection";
            cmboxInputSDKSelection.Size = new Size(80, 29);
            cmboxInputSDKSelection.TabIndex = 91;
            cmboxInputSDKSelection.SelectedIndexChanged += new EventHandler(cmboxInputSDKSelection_SelectedIndexChanged_1);
            // 
            // ckboxInputSDKAutoConnect
            // 
            ckboxInputSDKAutoConnect.ForeColor = SystemColors.ControlText;
            ckboxInputSDKAutoConnect.Location = new Point(7, 9);
            ckboxInputSDKAutoConnect.Name = "ckboxInputSDKAutoConnect";
            ckboxInputSDKAutoConnect.Size = new Size(73, 19);
            ckboxInputSDKAutoConnect.TabIndex = 90;
            ckboxInputSDKAutoConnect.Text = "Auto Link";
            ckboxInputSDKAutoConnect.UseVisualStyleBackColor = true;
            ckboxInputSDKAutoConnect.CheckedChanged += new EventHandler(ckboxInputSDKAutoConnect_CheckedChanged);
            // 
            // pgrsbarInputSDKEnable
            // 
            pgrsbarInputSDKEnable.Location = new Point(94, 36);
            pgrsbarInputSDKEnable.Name = "pgrsbarInputSDKEnable";
            pgrsbarInputSDKEnable.Size = new Size(268, 23);
            pgrsbarInputSDKEnable.TabIndex = 89;
            // 
            // btnInputSDKEnable
            // 
            btnInputSDKEnable.BackColor = SystemColors.Window;
            btnInputSDKEnable.Enabled = false;
            btnInputSDKEnable.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnInputSDKEnable.ForeColor = SystemColors.ControlText;
            btnInputSDKEnable.Location = new Point(7, 36);
            btnInputSDKEnable.Name = "btnInputSDKEnable";
            btnInputSDKEnable.Size = new Size(80, 23);
            btnInputSDKEnable.TabIndex = 87;
            btnInputSDKEnable.Text = "Link";
            btnInputSDKEnable.UseVisualStyleBackColor = false;
            btnInputSDKEnable.Click += new EventHandler(btnInputSDKEnable_Click);
            // 
            // pcboxResetSDK
            // 
            pcboxResetSDK.BackColor = Color.Transparent;
            pcboxResetSDK.BackgroundImageLayout = ImageLayout.Zoom;
            pcboxResetSDK.Image = Properties.Resources.Icons_Reset;
            pcboxResetSDK.Location = new Point(338, 64);
            pcboxResetSDK.Margin = new Padding(5);
            pcboxResetSDK.Name = "pcboxResetSDK";
            pcboxResetSDK.Size = new Size(23, 23);
            pcboxResetSDK.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxResetSDK.TabIndex = 86;
            pcboxResetSDK.TabStop = false;
            tltpComResetDataBitsCount.SetToolTip(pcboxResetSDK, "Reset Data Count");
            pcboxResetSDK.Click += new EventHandler(pcboxResetSDK_Click);
            pcboxResetSDK.MouseLeave += new EventHandler(pcboxResetSDK_MouseLeave);
            pcboxResetSDK.MouseHover += new EventHandler(pcboxResetSDK_MouseHover);
            // 
            // btnInputSDKGuide
            // 
            btnInputSDKGuide.BackColor = SystemColors.Window;
            btnInputSDKGuide.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnInputSDKGuide.ForeColor = SystemColors.ControlText;
            btnInputSDKGuide.Location = new Point(246, 7);
            btnInputSDKGuide.Name = "btnInputSDKGuide";
            btnInputSDKGuide.Size = new Size(83, 23);
            btnInputSDKGuide.TabIndex = 83;
            btnInputSDKGuide.Text = "Install Guide";
            btnInputSDKGuide.UseVisualStyleBackColor = false;
            btnInputSDKGuide.Click += new EventHandler(btnInputSDKGuide_Click);
            // 
            // rdbtnInputSDKStatus
            // 
            rdbtnInputSDKStatus.AutoCheck = false;
            rdbtnInputSDKStatus.Font = new Font("Maven Pro", 8F);
            rdbtnInputSDKStatus.ForeColor = SystemColors.ControlText;
            rdbtnInputSDKStatus.Location = new Point(6, 57);
            rdbtnInputSDKStatus.Name = "rdbtnInputSDKStatus";
            rdbtnInputSDKStatus.Size = new Size(355, 43);
            rdbtnInputSDKStatus.TabIndex = 82;
            rdbtnInputSDKStatus.TabStop = true;
            rdbtnInputSDKStatus.Text = "Status:";
            rdbtnInputSDKStatus.UseVisualStyleBackColor = true;
            // 
            // pcboxInputPathToSDK
            // 
            pcboxInputPathToSDK.BackColor = Color.Transparent;
            pcboxInputPathToSDK.BackgroundImageLayout = ImageLayout.Stretch;
            pcboxInputPathToSDK.Image = Properties.Resources.Icons_FileLocation;
            pcboxInputPathToSDK.Location = new Point(332, 7);
            pcboxInputPathToSDK.Margin = new Padding(5);
            pcboxInputPathToSDK.Name = "pcboxInputPathToSDK";
            pcboxInputPathToSDK.Size = new Size(30, 23);
            pcboxInputPathToSDK.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxInputPathToSDK.TabIndex = 80;
            pcboxInputPathToSDK.TabStop = false;
            tltpOnMsfsPath.SetToolTip(pcboxInputPathToSDK, "Path to SDK Folder");
            pcboxInputPathToSDK.Click += new EventHandler(pcboxInputPathToSDK_Click);
            pcboxInputPathToSDK.MouseLeave += new EventHandler(pcboxInputPathToSDK_MouseLeave);
            pcboxInputPathToSDK.MouseHover += new EventHandler(pcboxInputPathToSDK_MouseHover);
            // 
            // tbpageInputComPort
            // 
            tbpageInputComPort.BackColor = Color.LightSlateGray;
            tbpageInputComPort.Controls.Add(pcboxComResetDataCount);
            tbpageInputComPort.Controls.Add(ckboxComStartStop);
            tbpageInputComPort.Controls.Add(lblComBaudRate);
            tbpageInputComPort.Controls.Add(cmboxComBaudRate);
            tbpageInputComPort.Controls.Add(pgrsbarComPort);
            tbpageInputComPort.Controls.Add(lblComDataBytesIn);
            tbpageInputComPort.Controls.Add(btnComClosePort);
            tbpageInputComPort.Controls.Add(btnComOpenPort);
            tbpageInputComPort.Controls.Add(lblComPortSettings);
            tbpageInputComPort.Controls.Add(lblComPort);
            tbpageInputComPort.Controls.Add(cmboxComPorts);
            tbpageInputComPort.Controls.Add(pcboxComPortSettings);
            tbpageInputComPort.Font = new Font("Maven Pro", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbpageInputComPort.Location = new Point(4, 30);
            tbpageInputComPort.Name = "tbpageInputComPort";
            tbpageInputComPort.Padding = new Padding(3);
            tbpageInputComPort.Size = new Size(367, 90);
            tbpageInputComPort.TabIndex = 0;
            tbpageInputComPort.Text = "COM Port";
            // 
            // pcboxComResetDataCount
            // 
            pcboxComResetDataCount.BackColor = Color.Transparent;
            pcboxComResetDataCount.BackgroundImageLayout = ImageLayout.Zoom;
            pcboxComResetDataCount.Image = Properties.Resources.Icons_Reset;
            pcboxComResetDataCount.Location = new Point(338, 64);
            pcboxComResetDataCount.Margin = new Padding(5);
            pcboxComResetDataCount.Name = "pcboxComResetDataCount";
            pcboxComResetDataCount.Size = new Size(23, 23);
            pcboxComResetDataCount.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxComResetDataCount.TabIndex = 37;
            pcboxComResetDataCount.TabStop = false;
            tltpComResetDataBitsCount.SetToolTip(pcboxComResetDataCount, "Reset Data Count");
            pcboxComResetDataCount.Click += new EventHandler(pcboxComResetDataCount_Click);
            pcboxComResetDataCount.MouseLeave += new EventHandler(pcboxComResetDataCount_MouseLeave);
            pcboxComResetDataCount.MouseHover += new EventHandler(pcboxComResetDataCount_MouseHover);
            // 
            // ckboxComStartStop
            // 
            ckboxComStartStop.CheckAlign = ContentAlignment.MiddleRight;
            ckboxComStartStop.Font = new Font("Maven Pro", 8F);
            ckboxComStartStop.ForeColor = SystemColors.ControlText;
            ckboxComStartStop.Location = new Point(8, 68);
            ckboxComStartStop.Name = "ckboxComStartStop";
            ckboxComStartStop.Size = new Size(136, 19);
            ckboxComStartStop.TabIndex = 36;
            ckboxComStartStop.Text = "Send Start/Stop Signal";
            ckboxComStartStop.UseVisualStyleBackColor = true;
            ckboxComStartStop.CheckedChanged += new EventHandler(ckboxComStartStop_CheckedChanged);
            // 
            // lblComBaudRate
            // 
            lblComBaudRate.Font = new Font("Maven Pro", 8F);
            lblComBaudRate.ForeColor = SystemColors.ControlText;
            lblComBaudRate.Location = new Point(137, 11);
            lblComBaudRate.Margin = new Padding(5);
            lblComBaudRate.Name = "lblComBaudRate";
            lblComBaudRate.Size = new Size(58, 15);
            lblComBaudRate.TabIndex = 17;
            lblComBaudRate.Text = "Baud Rate";
        }
    }
}
