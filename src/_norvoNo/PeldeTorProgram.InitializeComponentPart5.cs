/*
 * Sets layout, fonts, text, tooltips and event handlers for the form's text-file, input-profile
 * and stimulation-hardware controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using _norvoNo;
using System.Media;
using System.Drawing;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Property values and handler wiring take effect only once the controls assigned here
        /// already exist.
        /// </summary>
        void InitializeComponentPart5()
        {
            this.pnlNoiseSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlNoiseSeparator.Location = new System.Drawing.Point(190, 16);
            this.pnlNoiseSeparator.Name = "pnlNoiseSeparator";
            this.pnlNoiseSeparator.Size = new System.Drawing.Size(1, 73);
            this.pnlNoiseSeparator.TabIndex = 47;
            //
            // ckboxAutoRestart
            //
            this.ckboxAutoRestart.Font = new Font("Maven Pro", 8f);
            this.ckboxAutoRestart.ForeColor = SystemColors.ControlText;
            this.ckboxAutoRestart.Location = new System.Drawing.Point(6, 71);
            this.ckboxAutoRestart.Name = "ckboxAutoRestart";
            this.ckboxAutoRestart.Size = new System.Drawing.Size(88, 19);
            this.ckboxAutoRestart.TabIndex = 90;
            this.ckboxAutoRestart.Text = "Auto Restart";
            this.ckboxAutoRestart.UseVisualStyleBackColor = true;
            this.ckboxAutoRestart.CheckedChanged += new System.EventHandler(this.ckboxAutoRestart_CheckedChanged);
            //
            // lblTxtfileTime
            // 
            this.lblTxtfileTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTxtfileTime.Font = new System.Drawing.Font("Maven Pro", 6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxtfileTime.Location = new System.Drawing.Point(317, 52);
            this.lblTxtfileTime.Name = "lblTxtfileTime";
            this.lblTxtfileTime.Size = new System.Drawing.Size(45, 11);
            this.lblTxtfileTime.TabIndex = 89;
            this.lblTxtfileTime.Text = "00:00.000";
            this.lblTxtfileTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblTxtfileTime.DoubleClick += new System.EventHandler(this.lblTxtfileTime_DoubleClick);
            //
            // scrlbrTxtfile
            //
            this.scrlbrTxtfile.Cursor = Cursors.Hand;
            this.scrlbrTxtfile.Location = new System.Drawing.Point(68, 52);
            this.scrlbrTxtfile.Maximum = 110;
            this.scrlbrTxtfile.Name = "scrlbrTxtfile";
            this.scrlbrTxtfile.RightToLeft = RightToLeft.No;
            this.scrlbrTxtfile.Size = new System.Drawing.Size(246, 8);
            this.scrlbrTxtfile.TabIndex = 83;
            this.scrlbrTxtfile.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlbrTxtfile_Scroll);
            //
            // ckboxTxtfileEnableJoystic
            //
            this.ckboxTxtfileEnableJoystic.Font = new Font("Maven Pro", 8f);
            this.ckboxTxtfileEnableJoystic.ForeColor = SystemColors.ControlText;
            this.ckboxTxtfileEnableJoystic.Location = new System.Drawing.Point(102, 71);
            this.ckboxTxtfileEnableJoystic.Name = "ckboxTxtfileEnableJoystic";
            this.ckboxTxtfileEnableJoystic.Size = new System.Drawing.Size(118, 19);
            this.ckboxTxtfileEnableJoystic.TabIndex = 82;
            this.ckboxTxtfileEnableJoystic.Text = "Load with Joystick";
            this.ckboxTxtfileEnableJoystic.UseVisualStyleBackColor = true;
            this.ckboxTxtfileEnableJoystic.CheckedChanged += new System.EventHandler(this.ckboxTxtfileEnableJoystic_CheckedChanged);
            //
            // lblTxtfilePeriod
            //
            this.lblTxtfilePeriod.Font = new Font("Maven Pro", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTxtfilePeriod.ForeColor = SystemColors.ControlText;
            this.lblTxtfilePeriod.Location = new System.Drawing.Point(224, 72);
            this.lblTxtfilePeriod.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblTxtfilePeriod.Name = "lblTxtfilePeriod";
            this.lblTxtfilePeriod.Size = new System.Drawing.Size(82, 15);
            this.lblTxtfilePeriod.TabIndex = 29;
            this.lblTxtfilePeriod.Text = "Timing Interval";
            //
            // lblTxtfilePeriodUnit
            //
            this.lblTxtfilePeriodUnit.Font = new Font("Maven Pro", 8f);
            this.lblTxtfilePeriodUnit.ForeColor = SystemColors.ControlText;
            this.lblTxtfilePeriodUnit.Location = new System.Drawing.Point(337, 72);
            this.lblTxtfilePeriodUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblTxtfilePeriodUnit.Name = "lblTxtfilePeriodUnit";
            this.lblTxtfilePeriodUnit.Size = new System.Drawing.Size(22, 15);
            this.lblTxtfilePeriodUnit.TabIndex = 31;
            this.lblTxtfilePeriodUnit.Text = "ms";
            //
            // btnTxtFileLoad
            //
            this.btnTxtFileLoad.Enabled = false;
            this.btnTxtFileLoad.Font = new Font("Maven Pro", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTxtFileLoad.ForeColor = SystemColors.ControlText;
            this.btnTxtFileLoad.Location = new System.Drawing.Point(7, 36);
            this.btnTxtFileLoad.Name = "btnTxtFileLoad";
            this.btnTxtFileLoad.Size = new System.Drawing.Size(55, 23);
            this.btnTxtFileLoad.TabIndex = 20;
            this.btnTxtFileLoad.Text = "Load";
            this.btnTxtFileLoad.UseVisualStyleBackColor = true;
            this.btnTxtFileLoad.Click += new System.EventHandler(this.btnTxtFileLoad_Click);
            //
            // txtboxTxtfilePeriod
            //
            this.txtboxTxtfilePeriod.Font = new Font("Maven Pro", 8f);
            this.txtboxTxtfilePeriod.Location = new System.Drawing.Point(307, 69);
            this.txtboxTxtfilePeriod.Name = "txtboxTxtfilePeriod";
            this.txtboxTxtfilePeriod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtboxTxtfilePeriod.Size = new System.Drawing.Size(30, 26);
            this.txtboxTxtfilePeriod.TabIndex = 30;
            this.txtboxTxtfilePeriod.Text = "200";
            this.txtboxTxtfilePeriod.TextChanged += new System.EventHandler(this.txtboxTxtfilePeriod_TextChanged);
            this.txtboxTxtfilePeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtboxTxtfilePeriod_KeyDown);
            //
            // cmboxTxtfileSelection
            //
            this.cmboxTxtfileSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxTxtfileSelection.Font = new Font("Maven Pro", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmboxTxtfileSelection.FormattingEnabled = true;
            this.cmboxTxtfileSelection.Location = new System.Drawing.Point(66, 7);
            this.cmboxTxtfileSelection.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.cmboxTxtfileSelection.Name = "cmboxTxtfileSelection";
            this.cmboxTxtfileSelection.RightToLeft = RightToLeft.Yes;
            this.cmboxTxtfileSelection.Size = new System.Drawing.Size(296, 29);
            this.cmboxTxtfileSelection.TabIndex = 13;
            this.cmboxTxtfileSelection.DropDown += new System.EventHandler(this.cmboxTxtfileSelection_DropDown);
            this.cmboxTxtfileSelection.SelectedIndexChanged += new System.EventHandler(this.cmboxTxtfileSelection_SelectedIndexChanged);
            this.cmboxTxtfileSelection.MouseHover += new System.EventHandler(cmboxTxtfileSelection_MouseHover);
            //
            // pgrsbarFileRun
            //
            this.pgrsbarFileRun.BackColor = Color.LightSlateGray;
            this.pgrsbarFileRun.ForeColor = SystemColors.ButtonShadow;
            this.pgrsbarFileRun.Location = new System.Drawing.Point(68, 36);
            this.pgrsbarFileRun.Name = "pgrsbarFileRun";
            this.pgrsbarFileRun.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pgrsbarFileRun.RightToLeftLayout = true;
            this.pgrsbarFileRun.Size = new System.Drawing.Size(294, 15);
            this.pgrsbarFileRun.TabIndex = 17;
            //
            // pcboxTxtfileNewTxtfile
            //
            this.pcboxTxtfileNewTxtfile.BackColor = Color.Transparent;
            this.pcboxTxtfileNewTxtfile.BackgroundImageLayout = ImageLayout.Stretch;
            this.pcboxTxtfileNewTxtfile.Image = global::_norvoNo.Properties.Resources.Icons_NewTxtfile;
            this.pcboxTxtfileNewTxtfile.Location = new System.Drawing.Point(7, 7);
            this.pcboxTxtfileNewTxtfile.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxTxtfileNewTxtfile.Name = "pcboxTxtfileNewTxtfile";
            this.pcboxTxtfileNewTxtfile.Size = new System.Drawing.Size(25, 25);
            this.pcboxTxtfileNewTxtfile.SizeMode = PictureBoxSizeMode.Zoom;
            this.pcboxTxtfileNewTxtfile.TabIndex = 79;
            this.pcboxTxtfileNewTxtfile.TabStop = false;
            this.tltpTxtfileBrowse.SetToolTip(this.pcboxTxtfileNewTxtfile, "Browse for new Txtfile");
            this.pcboxTxtfileNewTxtfile.Click += new System.EventHandler(this.pcboxTxtfileNewTxtfile_Click);
            this.pcboxTxtfileNewTxtfile.MouseLeave += new System.EventHandler(pcboxTxtfileNewTxtfile_MouseLeave);
            this.pcboxTxtfileNewTxtfile.MouseHover += new System.EventHandler(pcboxTxtfileNewTxtfile_MouseHover);
            //
            // pcboxTxtfileDeleteTextfile
            //     
            this.pcboxTxtfileDeleteTextfile.BackColor = System.Drawing.Color.Transparent;
            this.pcboxTxtfileDeleteTextfile.BackgroundImageLayout = ImageLayout.Stretch;
            this.pcboxTxtfileDeleteTextfile.Image = global::_norvoNo.Properties.Resources.Icons_DeleteTxtxfile;
            this.pcboxTxtfileDeleteTextfile.Location = new System.Drawing.Point(39, 7);
            this.pcboxTxtfileDeleteTextfile.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxTxtfileDeleteTextfile.Name = "pcboxTxtfileDeleteTextfile";
            this.pcboxTxtfileDeleteTextfile.Size = new System.Drawing.Size(25, 25);
            this.pcboxTxtfileDeleteTextfile.SizeMode = PictureBoxSizeMode.Zoom;
            this.pcboxTxtfileDeleteTextfile.TabIndex = 78;
            this.pcboxTxtfileDeleteTextfile.TabStop = false;
            this.tltpInputDeleteProfile.SetToolTip(this.pcboxTxtfileDeleteTextfile, "Delete Txtfile from List");
            this.pcboxTxtfileDeleteTextfile.Click += new System.EventHandler(this.pcboxTxtfileDeleteProfile_Click);
            this.pcboxTxtfileDeleteTextfile.MouseLeave += new System.EventHandler(this.pcboxTxtfileDeleteTextfile_MouseLeave);
            this.pcboxTxtfileDeleteTextfile.MouseHover += new System.EventHandler(this.pcboxTxtfileDeleteTextfile_MouseHover);
            //
            // pcboxTxtfileConvert
            //
            this.pcboxTxtfileConvert.BackColor = System.Drawing.Color.Transparent;
            this.pcboxTxtfileConvert.BackgroundImageLayout = ImageLayout.Stretch;
            this.pcboxTxtfileConvert.Image = global::_norvoNo.Properties.Resources.Icons_ConvertTxtfile;
            this.pcboxTxtfileConvert.Location = new System.Drawing.Point(337, 7);
            this.pcboxTxtfileConvert.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxTxtfileConvert.Name = "pcboxTxtfileConvert";
            this.pcboxTxtfileConvert.Size = new System.Drawing.Size(25, 25);
            this.pcboxTxtfileConvert.SizeMode = PictureBoxSizeMode.Zoom;
            this.pcboxTxtfileConvert.TabIndex = 77;
            this.pcboxTxtfileConvert.TabStop = false;
            this.tltpTextfileConvertFile.SetToolTip(this.pcboxTxtfileConvert, "Strip Txtfile");
            this.pcboxTxtfileConvert.Click += new System.EventHandler(this.pcboxTxtfileConvert_Click);
            this.pcboxTxtfileConvert.MouseLeave += new System.EventHandler(pcboxTxtfileConvert_MouseLeave);
            this.pcboxTxtfileConvert.MouseHover += new System.EventHandler(pcboxTxtfileConvert_MouseHover);
            //
            // cmboxInputSelection
            //
            this.cmboxInputSelection.BackColor = SystemColors.WindowFrame;
            this.cmboxInputSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmboxInputSelection.DropDownWidth = 120;
            this.cmboxInputSelection.Font = new Font("Maven Pro", 8f);
            this.cmboxInputSelection.ForeColor = SystemColors.Window;
            this.cmboxInputSelection.FormattingEnabled = true;
            this.cmboxInputSelection.Location = new System.Drawing.Point(80, 22);
            this.cmboxInputSelection.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.cmboxInputSelection.Name = "cmboxInputSelection";
            this.cmboxInputSelection.Size = new System.Drawing.Size(115, 29);
            this.cmboxInputSelection.TabIndex = 1;
            this.cmboxInputSelection.SelectedIndexChanged += new System.EventHandler(this.cmboxInputSelection_SelectedIndexChanged);
            //
            // pcboxInputSaveProfile
            //
            this.pcboxInputSaveProfile.BackColor = System.Drawing.Color.Transparent;
            this.pcboxInputSaveProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxInputSaveProfile.Image = global::_norvoNo.Properties.Resources.Icons_SaveProfile;
            this.pcboxInputSaveProfile.Location = new System.Drawing.Point(205, 22);
            this.pcboxInputSaveProfile.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxInputSaveProfile.Name = "pcboxInputSaveProfile";
            this.pcboxInputSaveProfile.Size = new System.Drawing.Size(30, 23);
            this.pcboxInputSaveProfile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxInputSaveProfile.TabIndex = 79;
            this.pcboxInputSaveProfile.TabStop = false;
            this.tltpInputSaveProfile.SetToolTip(this.pcboxInputSaveProfile, "Save Input Profile");
            this.pcboxInputSaveProfile.Click += new System.EventHandler(this.pcboxInputSaveProfile_Click_1);
            this.pcboxInputSaveProfile.MouseLeave += new System.EventHandler(pcboxUserSaveProfile_MouseLeave);
            this.pcboxInputSaveProfile.MouseHover += new System.EventHandler(pcboxUserSaveProfile_MouseHover);
            //
            // lblInputProfile
            //
            this.lblInputProfile.Font = new Font("Maven Pro Medium", 8f);
            this.lblInputProfile.ForeColor = SystemColors.ControlText;
            this.lblInputProfile.Location = new System.Drawing.Point(5, 25);
            this.lblInputProfile.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblInputProfile.Name = "lblInputProfile";
            this.lblInputProfile.Size = new System.Drawing.Size(68, 15);
            this.lblInputProfile.TabIndex = 0;
            this.lblInputProfile.Tag = "MavenProMed";
            this.lblInputProfile.Text = "Input Profile";
            //
            // gpboxHardwareSettings
            //
            this.gpboxHardwareSettings.BackColor = System.Drawing.Color.LightSlateGray;
            this.gpboxHardwareSettings.Controls.Add(this.pcboxHardwareSaveMode);
            this.gpboxHardwareSettings.Controls.Add(this.pcboxHardwareDeleteMode);
            this.gpboxHardwareSettings.Controls.Add(this.lblStimulationStatus);
            this.gpboxHardwareSettings.Controls.Add(this.rdbtnHardwareStatus);
            this.gpboxHardwareSettings.Controls.Add(this.lblStimulationStatuslbl);
            this.gpboxHardwareSettings.Controls.Add(this.tbcntrlHardware);
            this.gpboxHardwareSettings.Controls.Add(this.cmboxHardwareModeSelection);
            this.gpboxHardwareSettings.Controls.Add(this.lblHardwareMode);
            this.gpboxHardwareSettings.Controls.Add(this.gpboxOpenXR);
            this.gpboxHardwareSettings.Font = new System.Drawing.Font("Maven Pro", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpboxHardwareSettings.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxHardwareSettings.Location = new System.Drawing.Point(405, 27);
            this.gpboxHardwareSettings.Margin = new System.Windows.Forms.Padding(0);
            this.gpboxHardwareSettings.Name = "gpboxHardwareSettings";
            this.gpboxHardwareSettings.Padding = new System.Windows.Forms.Padding(0);
            this.gpboxHardwareSettings.Size = new System.Drawing.Size(390, 214);
            this.gpboxHardwareSettings.TabIndex = 32;
            this.gpboxHardwareSettings.TabStop = false;
            this.gpboxHardwareSettings.Text = "Stimulation Hardware";
            //
            // pcboxHardwareSaveMode
            //
            this.pcboxHardwareSaveMode.BackColor = System.Drawing.Color.Transparent;
            this.pcboxHardwareSaveMode.BackgroundImageLayout = ImageLayout.Stretch;
            this.pcboxHardwareSaveMode.Image = global::_norvoNo.Properties.Resources.Icons_SaveProfile;
            this.pcboxHardwareSaveMode.Location = new System.Drawing.Point(188, 23);
            this.pcboxHardwareSaveMode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxHardwareSaveMode.Name = "pcboxHardwareSaveMode";
            this.pcboxHardwareSaveMode.Size = new System.Drawing.Size(30, 23);
            this.pcboxHardwareSaveMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxHardwareSaveMode.TabIndex = 79;
            this.pcboxHardwareSaveMode.TabStop = false;
            this.tltpHardwareSaveMode.SetToolTip(this.pcboxHardwareSaveMode, "Save Hardware Mode");
            this.pcboxHardwareSaveMode.Click += new System.EventHandler(this.pcboxHardwareSaveMode_Click);
            this.pcboxHardwareSaveMode.MouseLeave += new System.EventHandler(pcboxHardwareSaveMode_MouseLeave);
            this.pcboxHardwareSaveMode.MouseHover += new System.EventHandler(pcboxHardwareSaveMode_MouseHover);
            //
            // pcboxHardwareDeleteMode
            //
            this.pcboxHardwareDeleteMode.BackColor = System.Drawing.Color.Transparent;
            this.pcboxHardwareDeleteMode.BackgroundImageLayout = ImageLayout.Stretch;
            this.pcboxHardwareDeleteMode.Image = global::_norvoNo.Properties.Resources.Icons_DeleteProfile;
            this.pcboxHardwareDeleteMode.Location = new System.Drawing.Point(228, 23);
            this.pcboxHardwareDeleteMode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxHardwareDeleteMode.Name = "pcboxHardwareDeleteMode";
            this.pcboxHardwareDeleteMode.Size = new System.Drawing.Size(30, 23);
            this.pcboxHardwareDeleteMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxHardwareDeleteMode.TabIndex = 79;
            this.pcboxHardwareDeleteMode.TabStop = false;
            this.tltpHardwareDeleteMode.SetToolTip(this.pcboxHardwareDeleteMode, "Delete Hardware Mode");
            this.pcboxHardwareDeleteMode.Click += new System.EventHandler(this.pcboxHardwareDeleteMode_Click);
            this.pcboxHardwareDeleteMode.MouseLeave += new System.EventHandler(pcboxHardwareDeleteMode_MouseLeave);
            this.pcboxHardwareDeleteMode.MouseHover += new System.EventHandler(pcboxHardwareDeleteMode_MouseHover);
            //
            // rdbtnHardwareStatus
            //
            this.rdbtnHardwareStatus.Font = new Font("Maven Pro", 8f);
            this.rdbtnHardwareStatus.ForeColor = SystemColors.ControlText;
            this.rdbtnHardwareStatus.Location = new System.Drawing.Point(12, 185);
            this.rdbtnHardwareStatus.Name = "rdbtnHardwareStatus";
            this.rdbtnHardwareStatus.Size = new System.Drawing.Size(166, 19);
            this.rdbtnHardwareStatus.TabIndex = 71;
            this.rdbtnHardwareStatus.TabStop = true;
            this.rdbtnHardwareStatus.Text = "Status: Hardware Connected";
            this.rdbtnHardwareStatus.TextAlign = ContentAlignment.MiddleRight;
            this.rdbtnHardwareStatus.UseVisualStyleBackColor = true;
            this.rdbtnHardwareStatus.Click += new System.EventHandler(rdbtnHardwareStatus_Click);
            //
            // tbcntrlHardware
            //
            this.tbcntrlHardware.Controls.Add(this.tbpageHardwareSerial);
            this.tbcntrlHardware.Controls.Add(this.tbpageHardware2ChnlDC);
            this.tbcntrlHardware.Controls.Add(this.tbpageTesting);
            this.tbcntrlHardware.Controls.Add(this.tbpageHardwareImpedance);
            this.tbcntrlHardware.Font = new System.Drawing.Font("Maven Pro", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbcntrlHardware.HotTrack = true;
            this.tbcntrlHardware.Location = new System.Drawing.Point(7, 52);
            this.tbcntrlHardware.Name = "tbcntrlHardware";
            this.tbcntrlHardware.SelectedIndex = 0;
            this.tbcntrlHardware.Size = new System.Drawing.Size(275, 124);
            this.tbcntrlHardware.TabIndex = 72;
            this.tbcntrlHardware.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tbcntrlHardware_ControlAdded);
            this.tbcntrlHardware.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tbcntrlHardware_ControlRemoved);
            //
            // tbpageHardwareSerial
            //
            this.tbpageHardwareSerial.BackColor = System.Drawing.Color.LightSlateGray;
            this.tbpageHardwareSerial.Controls.Add(this.ckboxHardwareMultiStim);
            this.tbpageHardwareSerial.Controls.Add(this.lblHardwareMcSpeed);
            this.tbpageHardwareSerial.Controls.Add(this.lblHardwareMcSpeedUnit);
            this.tbpageHardwareSerial.Controls.Add(this.txtboxHardwareMcSpeed);
            this.tbpageHardwareSerial.Controls.Add(this.lblHardwarePhases);
            this.tbpageHardwareSerial.Controls.Add(this.cmboxHardwarePhases);
            this.tbpageHardwareSerial.Controls.Add(this.pcboxHardwareResetDataCount);
            this.tbpageHardwareSerial.Controls.Add(this.lblHardwareBytesOut);
            this.tbpageHardwareSerial.Controls.Add(this.pgrsbarHardwarePort);
            this.tbpageHardwareSerial.Controls.Add(this.pcboxHardwarePortSettings);
            this.tbpageHardwareSerial.Font = new System.Drawing.Font("Maven Pro", 8.249999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpageHardwareSerial.Location = new System.Drawing.Point(4, 30);
            this.tbpageHardwareSerial.Name = "tbpageHardwareSerial";
            this.tbpageHardwareSerial.Padding = new System.Windows.Forms.Padding(3);
            this.tbpageHardwareSerial.Size = new System.Drawing.Size(267, 90);
            this.tbpageHardwareSerial.TabIndex = 0;
            this.tbpageHardwareSerial.Text = "Serial";
            //
            // ckboxHardwareMultiStim
            //
            this.ckboxHardwareMultiStim.BackColor = System.Drawing.Color.LightSlateGray;
            this.ckboxHardwareMultiStim.Font = new Font("Maven Pro", 8f);
            this.ckboxHardwareMultiStim.ForeColor = SystemColors.ControlText;
            this.ckboxHardwareMultiStim.Location = new System.Drawing.Point(8, 68);
            this.ckboxHardwareMultiStim.Name = "ckboxHardwareMultiStim";
            this.ckboxHardwareMultiStim.Size = new System.Drawing.Size(79, 19);
            this.ckboxHardwareMultiStim.TabIndex = 33;
            this.ckboxHardwareMultiStim.Text = "multi-stim";
            this.ckboxHardwareMultiStim.UseVisualStyleBackColor = false;
            this.ckboxHardwareMultiStim.CheckedChanged += new System.EventHandler(this.ckboxHardwareMultiStim_CheckedChanged);
            //
            // lblHardwareMcSpeed
            //
            this.lblHardwareMcSpeed.Font = new Font("Maven Pro", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHardwareMcSpeed.ForeColor = SystemColors.ControlText;
            this.lblHardwareMcSpeed.Location = new System.Drawing.Point(90, 11);
            this.lblHardwareMcSpeed.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblHardwareMcSpeed.Name = "lblHardwareMcSpeed";
            this.lblHardwareMcSpeed.Size = new System.Drawing.Size(59, 15);
            this.lblHardwareMcSpeed.TabIndex = 72;
            this.lblHardwareMcSpeed.Text = "mc update";
            this.lblHardwareMcSpeed.TextAlign = ContentAlignment.TopRight;
            this.lblHardwareMcSpeed.DoubleClick += new System.EventHandler(this.lblHardwareMcSpeed_DoubleClick);
            //
            // lblHardwareMcSpeedUnit
            //
            this.lblHardwareMcSpeedUnit.Font = new Font("Maven Pro", 8f);
            this.lblHardwareMcSpeedUnit.ForeColor = SystemColors.ControlText;
            this.lblHardwareMcSpeedUnit.Location = new System.Drawing.Point(196, 11);
            this.lblHardwareMcSpeedUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblHardwareMcSpeedUnit.Name = "lblHardwareMcSpeedUnit";
            this.lblHardwareMcSpeedUnit.Size = new System.Drawing.Size(19, 15);
            this.lblHardwareMcSpeedUnit.TabIndex = 74;
            this.lblHardwareMcSpeedUnit.Text = "Hz";
            this.lblHardwareMcSpeedUnit.DoubleClick += new System.EventHandler(this.lblHardwareMcSpeedUnit_DoubleClick);
            //
            // txtboxHardwareMcSpeed
            //
            this.txtboxHardwareMcSpeed.Font = new Font("Maven Pro", 8f);
            this.txtboxHardwareMcSpeed.Location = new System.Drawing.Point(150, 10);
            this.txtboxHardwareMcSpeed.Name = "txtboxHardwareMcSpeed";
            this.txtboxHardwareMcSpeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtboxHardwareMcSpeed.Size = new System.Drawing.Size(45, 26);
            this.txtboxHardwareMcSpeed.TabIndex = 73;
            this.txtboxHardwareMcSpeed.Text = "10,000";
            this.txtboxHardwareMcSpeed.TextChanged += new System.EventHandler(this.txtboxHardwareMcSpeed_TextChanged);
            this.txtboxHardwareMcSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtboxHardwareMcSpeed_KeyDown);
            //
            // lblHardwarePhases
            //
            this.lblHardwarePhases.Font = new Font("Maven Pro", 8f);
            this.lblHardwarePhases.ForeColor = SystemColors.ControlText;
            this.lblHardwarePhases.Location = new System.Drawing.Point(8, 11);
            this.lblHardwarePhases.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lblHardwarePhases.Name = "lblHardwarePhases";
            this.lblHardwarePhases.Size = new System.Drawing.Size(42, 15);
            this.lblHardwarePhases.TabIndex = 71;
            this.lblHardwarePhases.Text = "Phases";
            //
            // cmboxHardwarePhases
            //
            this.cmboxHardwarePhases.BackColor = System.Drawing.SystemColors.Window;
            this.cmboxHardwarePhases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxHardwarePhases.Font = new Font("Maven Pro", 8f);
            this.cmboxHardwarePhases.FormattingEnabled = true;
            this.cmboxHardwarePhases.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cmboxHardwarePhases.Location = new System.Drawing.Point(52, 7);
            this.cmboxHardwarePhases.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.cmboxHardwarePhases.Name = "cmboxHardwarePhases";
            this.cmboxHardwarePhases.Size = new System.Drawing.Size(32, 29);
            this.cmboxHardwarePhases.TabIndex = 70;
            this.cmboxHardwarePhases.SelectedIndexChanged += new System.EventHandler(this.cmboxHardwarePhases_SelectedIndexChanged);
            //
            // pcboxHardwareResetDataCount
            //
            this.pcboxHardwareResetDataCount.BackColor = System.Drawing.Color.Transparent;
            this.pcboxHardwareResetDataCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxHardwareResetDataCount.Image = global::_norvoNo.Properties.Resources.Icons_Reset;
            this.pcboxHardwareResetDataCount.Location = new System.Drawing.Point(236, 66);
            this.pcboxHardwareResetDataCount.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxHardwareResetDataCount.Name = "pcboxHardwareResetDataCount";
            this.pcboxHardwareResetDataCount.Size = new System.Drawing.Size(23, 23);
            this.pcboxHardwareResetDataCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxHardwareResetDataCount.TabIndex = 69;
            this.pcboxHardwareResetDataCount.TabStop = false;
            this.tltpHardwareResetDataCount.SetToolTip(this.pcboxHardwareResetDataCount, "Reset Data Count");
            this.pcboxHardwareResetDataCount.Click += new System.EventHandler(this.pcboxHardwareResetDataCount_Click);
            this.pcboxHardwareResetDataCount.MouseLeave += new System.EventHandler(pcboxHardwareResetDataCount_MouseLeave);
            this.pcboxHardwareResetDataCount.MouseHover += new System.EventHandler(pcboxHardwareResetDataCount_MouseHover);
            //
            // lblHardwareBytesOut
            //
            this.lblHardwareBytesOut.Font = new Font("Microsoft Sans Serif", 6.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHardwareBytesOut.ForeColor = SystemColors.ControlText;
            this.lblHardwareBytesOut.Location = new System.Drawing.Point(85, 70);
            this.lblHardwareBytesOut.Name = "lblHardwareBytesOut";
            this.lblHardwareBytesOut.Size = new System.Drawing.Size(143, 18);
            this.lblHardwareBytesOut.TabIndex = 37;
            this.lblHardwareBytesOut.Tag = "JetBrainsReg";
            this.lblHardwareBytesOut.Text = "Data Bytes Out: 0";
            this.lblHardwareBytesOut.TextAlign = ContentAlignment.MiddleRight;
            //
            // pgrsbarHardwarePort
            //
            this.pgrsbarHardwarePort.Location = new System.Drawing.Point(8, 36);
            this.pgrsbarHardwarePort.Name = "pgrsbarHardwarePort";
            this.pgrsbarHardwarePort.Size = new System.Drawing.Size(253, 23);
            this.pgrsbarHardwarePort.TabIndex = 37;
            this.pgrsbarHardwarePort.Click += new System.EventHandler(this.pgrsbarHardwarePort_Click);
            //
            // pcboxHardwarePortSettings
            //
            this.pcboxHardwarePortSettings.BackColor = System.Drawing.Color.Transparent;
            this.pcboxHardwarePortSettings.BackgroundImageLayout = ImageLayout.Stretch;
            this.pcboxHardwarePortSettings.Image = _norvoNo.Properties.Resources.Icons_Settings;
            this.pcboxHardwarePortSettings.Location = new System.Drawing.Point(236, 9);
            this.pcboxHardwarePortSettings.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pcboxHardwarePortSettings.Name = "pcboxHardwarePortSettings";
            this.pcboxHardwarePortSettings.Size = new System.Drawing.Size(23, 23);
            this.pcboxHardwarePortSettings.SizeMode = PictureBoxSizeMode.Zoom;
            this.pcboxHardwarePortSettings.TabIndex = 37;
            this.pcboxHardwarePortSettings.TabStop = false;
            this.tltpHardwareSettings.SetToolTip(this.pcboxHardwarePortSettings, "Hardware COM Settings");
            this.pcboxHardwarePortSettings.Click += new System.EventHandler(this.pcboxHardwarePortSettings_Click);
            this.pcboxHardwarePortSettings.MouseLeave += new System.EventHandler(pcboxHardwarePortSettings_MouseLeave);
            this.pcboxHardwarePortSettings.MouseHover += new System.EventHandler(pcboxHardwarePortSettings_MouseHover);
            //
            // tbpageHardware2ChnlDC
            //
            this.tbpageHardware2ChnlDC.BackColor = Color.LightSlateGray;
            this.tbpageHardware2ChnlDC.Controls.Add(this.gpboxChnlHop);
            this.tbpageHardware2ChnlDC.Controls.Add(this.gpboxTwoPath);
            this.tbpageHardware2ChnlDC.Controls.Add(this.gpboxCutOffs);
            this.tbpageHardware2ChnlDC.Controls.Add(this.gpboxPhantomYaw);
            this.tbpageHardware2ChnlDC.Controls.Add(this.gpboxChnlWeights);
            this.tbpageHardware2ChnlDC.Cursor = Cursors.Default;
            this.tbpageHardware2ChnlDC.Location = new System.Drawing.Point(4, 30);
            this.tbpageHardware2ChnlDC.Name = "tbpageHardware2ChnlDC";
            this.tbpageHardware2ChnlDC.Padding = new System.Windows.Forms.Padding(3);
            this.tbpageHardware2ChnlDC.Size = new System.Drawing.Size(267, 90);
            this.tbpageHardware2ChnlDC.TabIndex = 5;
            this.tbpageHardware2ChnlDC.Text = "Hardware Settings";
            //
            // gpboxChnlHop
            //
            this.gpboxChnlHop.Controls.Add(this.ckboxChnlHop);
            this.gpboxChnlHop.Controls.Add(this.rdbtnChnlHopSquares);
            this.gpboxChnlHop.Controls.Add(this.rdbtnChnlHopAbsVals);
            this.gpboxChnlHop.Font = new Font("Maven Pro", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gpboxChnlHop.ForeColor = Color.WhiteSmoke;
            this.gpboxChnlHop.Location = new System.Drawing.Point(102, -1);
            this.gpboxChnlHop.Name = "gpboxChnlHop";
            this.gpboxChnlHop.Size = new System.Drawing.Size(77, 54);
            this.gpboxChnlHop.TabIndex = 8;
            this.gpboxChnlHop.TabStop = false;
            this.gpboxChnlHop.Text = "Channel Hop";
            //
            // ckboxChnlHop
            //
            this.ckboxChnlHop.Font = new Font("Maven Pro", 5f);
            this.ckboxChnlHop.Location = new System.Drawing.Point(64, 1);
            this.ckboxChnlHop.Name = "ckboxChnlHop";
            this.ckboxChnlHop.Size = new System.Drawing.Size(10, 10);
            this.ckboxChnlHop.TabIndex = 8;
            this.ckboxChnlHop.UseVisualStyleBackColor = true;
            this.ckboxChnlHop.CheckedChanged += new System.EventHandler(this.ckboxChnlHop_CheckedChanged);
            //
            // rdbtnChnlHopSquares
            //
            this.rdbtnChnlHopSquares.BackColor = System.Drawing.Color.LightSlateGray;
            this.rdbtnChnlHopSquares.Font = new Font("Maven Pro", 7.5f);
            this.rdbtnChnlHopSquares.ForeColor = SystemColors.ControlText;
            this.rdbtnChnlHopSquares.Location = new System.Drawing.Point(5, 30);
            this.rdbtnChnlHopSquares.Name = "rdbtnChnlHopSquares";
            this.rdbtnChnlHopSquares.Size = new System.Drawing.Size(62, 17);
            this.rdbtnChnlHopSquares.TabIndex = 8;
            this.rdbtnChnlHopSquares.TabStop = true;
            this.rdbtnChnlHopSquares.Text = "squares";
            this.rdbtnChnlHopSquares.UseVisualStyleBackColor = false;
            this.rdbtnChnlHopSquares.Click += new System.EventHandler(this.rdbtnChnlHopSquares_Click);
            //
            // rdbtnChnlHopAbsVals
            //
            this.rdbtnChnlHopAbsVals.BackColor = Color.LightSlateGray;
            this.rdbtnChnlHopAbsVals.Font = new Font("Maven Pro", 7.5f);
            this.rdbtnChnlHopAbsVals.ForeColor = SystemColors.ControlText;
            this.rdbtnChnlHopAbsVals.Location = new System.Drawing.Point(5, 13);
            this.rdbtnChnlHopAbsVals.Name = "rdbtnChnlHopAbsVals";
            this.rdbtnChnlHopAbsVals.Size = new System.Drawing.Size(64, 17);
            this.rdbtnChnlHopAbsVals.TabIndex = 7;
            this.rdbtnChnlHopAbsVals.TabStop = true;
            this.rdbtnChnlHopAbsVals.Text = "abs vals";
            this.rdbtnChnlHopAbsVals.UseVisualStyleBackColor = false;
            this.rdbtnChnlHopAbsVals.Click += new System.EventHandler(this.rdbtnChnlHopAbsVals_Click);
            //
            // gpboxTwoPath
            //
            this.gpboxTwoPath.Controls.Add(this.ckboxPathRollLeft);
            this.gpboxTwoPath.Controls.Add(this.ckboxPathRollRight);
            this.gpboxTwoPath.Controls.Add(this.ckboxPathPitchRight);
            this.gpboxTwoPath.Controls.Add(this.ckboxPathPitchLeft);
            this.gpboxTwoPath.Font = new Font("Maven Pro", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gpboxTwoPath.ForeColor = Color.WhiteSmoke;
            this.gpboxTwoPath.Location = new System.Drawing.Point(171, 53);
            this.gpboxTwoPath.Name = "gpboxTwoPath";
            this.gpboxTwoPath.Size = new System.Drawing.Size(93, 46);
            this.gpboxTwoPath.TabIndex = 7;
            this.gpboxTwoPath.TabStop = false;
            this.gpboxTwoPath.Text = "Paths";
            //
            // ckboxPathRollLeft
            //
            this.ckboxPathRollLeft.BackColor = Color.LightSlateGray;
            this.ckboxPathRollLeft.CheckAlign = ContentAlignment.MiddleRight;
            this.ckboxPathRollLeft.Font = new Font("Maven Pro", 7.5f);
            this.ckboxPathRollLeft.ForeColor = SystemColors.ControlText;
            this.ckboxPathRollLeft.Location = new System.Drawing.Point(3, 27);
            this.ckboxPathRollLeft.Name = "ckboxPathRollLeft";
            this.ckboxPathRollLeft.Size = new System.Drawing.Size(41, 17);
            this.ckboxPathRollLeft.TabIndex = 5;
            this.ckboxPathRollLeft.Text = "r(L)";
            this.ckboxPathRollLeft.ThreeState = true;
            this.ckboxPathRollLeft.UseVisualStyleBackColor = false;
            this.ckboxPathRollLeft.CheckStateChanged += new System.EventHandler(this.ckboxPathRollLeft_CheckStateChanged);
            //
            // ckboxPathRollRight
            //
            this.ckboxPathRollRight.BackColor = System.Drawing.Color.LightSlateGray;
            this.ckboxPathRollRight.Font = new Font("Maven Pro", 7.5f);
            this.ckboxPathRollRight.ForeColor = SystemColors.ControlText;
            this.ckboxPathRollRight.Location = new System.Drawing.Point(48, 27);
            this.ckboxPathRollRight.Name = "ckboxPathRollRight";
            this.ckboxPathRollRight.Size = new System.Drawing.Size(42, 17);
            this.ckboxPathRollRight.TabIndex = 8;
            this.ckboxPathRollRight.Text = "r(R)";
            this.ckboxPathRollRight.ThreeState = true;
            this.ckboxPathRollRight.UseVisualStyleBackColor = false;
            this.ckboxPathRollRight.CheckStateChanged += new System.EventHandler(this.ckboxPathRollRight_CheckStateChanged);
            //
            // ckboxPathPitchRight
            //
            this.ckboxPathPitchRight.BackColor = Color.LightSlateGray;
            this.ckboxPathPitchRight.Font = new Font("Maven Pro", 7.5f);
            this.ckboxPathPitchRight.ForeColor = SystemColors.ControlText;
            this.ckboxPathPitchRight.Location = new System.Drawing.Point(48, 11);
            this.ckboxPathPitchRight.Name = "ckboxPathPitchRight";
            this.ckboxPathPitchRight.Size = new System.Drawing.Size(44, 17);
            this.ckboxPathPitchRight.TabIndex = 7;
            this.ckboxPathPitchRight.Text = "p(R)";
            this.ckboxPathPitchRight.ThreeState = true;
            this.ckboxPathPitchRight.UseVisualStyleBackColor = false;
            this.ckboxPathPitchRight.CheckStateChanged += new System.EventHandler(this.ckboxPathPitchRight_CheckStateChanged);
            //
            // ckboxPathPitchLeft
            //
            this.ckboxPathPitchLeft.BackColor = Color.LightSlateGray;
            this.ckboxPathPitchLeft.CheckAlign = ContentAlignment.MiddleRight;
            this.ckboxPathPitchLeft.Font = new Font("Maven Pro", 7.5f);
            this.ckboxPathPitchLeft.ForeColor = SystemColors.ControlText;
            this.ckboxPathPitchLeft.Location = new System.Drawing.Point(1, 11);
            this.ckboxPathPitchLeft.Name = "ckboxPathPitchLeft";
            this.ckboxPathPitchLeft.Size = new System.Drawing.Size(43, 17);
            this.ckboxPathPitchLeft.TabIndex = 6;
            this.ckboxPathPitchLeft.Text = "p(L)";
            this.ckboxPathPitchLeft.ThreeState = true;
            this.ckboxPathPitchLeft.UseVisualStyleBackColor = false;
            this.ckboxPathPitchLeft.CheckStateChanged += new System.EventHandler(this.ckboxPathPitchLeft_CheckStateChanged);
            //
            // gpboxCutOffs
            //
            this.gpboxCutOffs.Controls.Add(this.trkbarResidualCutoff);
            this.gpboxCutOffs.Controls.Add(this.lblResidualCutOffVal);
            this.gpboxCutOffs.Controls.Add(this.trkbarSingleChnlThresh);
            this.gpboxCutOffs.Controls.Add(this.lblResidualCutoff);
            this.gpboxCutOffs.Controls.Add(this.lblSingleChnlThreshVal);
            this.gpboxCutOffs.Controls.Add(this.lblSingleChnlThresh);
            this.gpboxCutOffs.Font = new Font("Maven Pro", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gpboxCutOffs.ForeColor = Color.WhiteSmoke;
            this.gpboxCutOffs.Location = new System.Drawing.Point(3, 53);
            this.gpboxCutOffs.Name = "gpboxCutOffs";
            this.gpboxCutOffs.Size = new System.Drawing.Size(164, 46);
            this.gpboxCutOffs.TabIndex = 7;
            this.gpboxCutOffs.TabStop = false;
            this.gpboxCutOffs.Text = "Cut-offs";
            //
            // trkbarResidualCutoff
            //
            this.trkbarResidualCutoff.AutoSize = false;
            this.trkbarResidualCutoff.BackColor = System.Drawing.Color.LightSlateGray;
            this.trkbarResidualCutoff.LargeChange = 2;
            this.trkbarResidualCutoff.Location = new System.Drawing.Point(55, 28);
            this.trkbarResidualCutoff.Name = "trkbarResidualCutoff";
            this.trkbarResidualCutoff.Size = new System.Drawing.Size(82, 15);
            this.trkbarResidualCutoff.TabIndex = 10;
            this.trkbarResidualCutoff.TickFrequency = 10;
            this.trkbarResidualCutoff.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbarResidualCutoff.ValueChanged += new System.EventHandler(this.trkbarResidualCutoff_ValueChanged);
            //
            // lblResidualCutOffVal
            //
            this.lblResidualCutOffVal.BackColor = System.Drawing.Color.LightSlateGray;
            this.lblResidualCutOffVal.Font = new Font("Maven Pro", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblResidualCutOffVal.Location = new System.Drawing.Point(127, 26);
            this.lblResidualCutOffVal.Name = "lblResidualCutOffVal";
            this.lblResidualCutOffVal.Size = new System.Drawing.Size(35, 15);
            this.lblResidualCutOffVal.TabIndex = 9;
            this.lblResidualCutOffVal.Text = "2x";
            this.lblResidualCutOffVal.TextAlign = ContentAlignment.MiddleRight;
            this.lblResidualCutOffVal.DoubleClick += new System.EventHandler(this.lblResidualCutOffVal_DoubleClick);
            //
            // trkbarSingleChnlThresh
            //
            this.trkbarSingleChnlThresh.AutoSize = false;
            this.trkbarSingleChnlThresh.BackColor = System.Drawing.Color.LightSlateGray;
            this.trkbarSingleChnlThresh.LargeChange = 2;
            this.trkbarSingleChnlThresh.Location = new System.Drawing.Point(55, 14);
            this.trkbarSingleChnlThresh.Maximum = 20;
            this.trkbarSingleChnlThresh.Name = "trkbarSingleChnlThresh";
            this.trkbarSingleChnlThresh.Size = new System.Drawing.Size(82, 15);
            this.trkbarSingleChnlThresh.TabIndex = 4;
            this.trkbarSingleChnlThresh.TickFrequency = 10;
            this.trkbarSingleChnlThresh.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbarSingleChnlThresh.ValueChanged += new System.EventHandler(this.trkbarSingleChnlThresh_ValueChanged);
            //
            // lblResidualCutoff
            //
            this.lblResidualCutoff.BackColor = System.Drawing.Color.LightSlateGray;
            this.lblResidualCutoff.Font = new Font("Maven Pro", 7.5f);
            this.lblResidualCutoff.ForeColor = SystemColors.ControlText;
            this.lblResidualCutoff.Location = new System.Drawing.Point(2, 26);
            this.lblResidualCutoff.Name = "lblResidualCutoff";
            this.lblResidualCutoff.Size = new System.Drawing.Size(43, 13);
            this.lblResidualCutoff.TabIndex = 8;
            this.lblResidualCutoff.Text = "residual";
            //
            // lblSingleChnlThreshVal
            //
            this.lblSingleChnlThreshVal.BackColor = System.Drawing.Color.LightSlateGray;
            this.lblSingleChnlThreshVal.Font = new Font("Maven Pro", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSingleChnlThreshVal.Location = new System.Drawing.Point(127, 11);
            this.lblSingleChnlThreshVal.Name = "lblSingleChnlThreshVal";
            this.lblSingleChnlThreshVal.Size = new System.Drawing.Size(35, 15);
            this.lblSingleChnlThreshVal.TabIndex = 7;
            this.lblSingleChnlThreshVal.Text = "15%";
            this.lblSingleChnlThreshVal.TextAlign = ContentAlignment.MiddleRight;
            this.lblSingleChnlThreshVal.DoubleClick += new System.EventHandler(this.lblSingleChnlThreshVal_DoubleClick);
            //
            // lblSingleChnlThresh
            //
            this.lblSingleChnlThresh.BackColor = Color.LightSlateGray;
            this.lblSingleChnlThresh.Font = new Font("Maven Pro", 7.5f);
            this.lblSingleChnlThresh.ForeColor = SystemColors.ControlText;
            this.lblSingleChnlThresh.Location = new System.Drawing.Point(2, 11);
            this.lblSingleChnlThresh.Name = "lblSingleChnlThresh";
            this.lblSingleChnlThresh.Size = new System.Drawing.Size(55, 13);
            this.lblSingleChnlThresh.TabIndex = 4;
            this.lblSingleChnlThresh.Text = "single chnl";
            //
            // gpboxPhantomYaw
            //
            this.gpboxPhantomYaw.Controls.Add(this.ckboxPhantomYaw);
            this.gpboxPhantomYaw.Controls.Add(this.rdbtnYawPhantomYaw);
            this.gpboxPhantomYaw.Controls.Add(this.rdbtnYawPhantomGreater);
            this.gpboxPhantomYaw.Controls.Add(this.pnlPhantomYaw);
            this.gpboxPhantomYaw.Controls.Add(this.rdbtnYawPhantomAvg);
            this.gpboxPhantomYaw.Controls.Add(this.rdbtnYawPhantomPlus);
            this.gpboxPhantomYaw.Controls.Add(this.rdbtnYawPhantomSwitch);
            this.gpboxPhantomYaw.Font = new Font("Maven Pro", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gpboxPhantomYaw.ForeColor = Color.WhiteSmoke;
            this.gpboxPhantomYaw.Location = new System.Drawing.Point(182, -1);
            this.gpboxPhantomYaw.Name = "gpboxPhantomYaw";
            this.gpboxPhantomYaw.Size = new System.Drawing.Size(82, 54);
            this.gpboxPhantomYaw.TabIndex = 2;
            this.gpboxPhantomYaw.TabStop = false;
            this.gpboxPhantomYaw.Text = "Phantom Yaw";
            //
            // ckboxPhantomYaw
            //
            this.ckboxPhantomYaw.Font = new Font("Maven Pro", 5f);
            this.ckboxPhantomYaw.Location = new System.Drawing.Point(68, 1);
            this.ckboxPhantomYaw.Name = "ckboxPhantomYaw";
            this.ckboxPhantomYaw.Size = new System.Drawing.Size(10, 10);
            this.ckboxPhantomYaw.TabIndex = 7;
            this.ckboxPhantomYaw.UseVisualStyleBackColor = true;
            this.ckboxPhantomYaw.CheckedChanged += new System.EventHandler(this.ckboxPhantomYaw_CheckedChanged);
            //
            // rdbtnYawPhantomYaw
            //
            this.rdbtnYawPhantomYaw.BackColor = System.Drawing.Color.LightSlateGray;
            this.rdbtnYawPhantomYaw.Font = new Font("Maven Pro", 7.5f);
        }
    }
}
