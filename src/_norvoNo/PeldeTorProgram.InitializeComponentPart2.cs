using System;
using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Text.Json;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using Silk.NET.OpenXR;

namespace _norvoNo
{
    /// <summary>
    /// 
    /// This is a sample program for valtaLin vestibular stimulator device (3WS device)
    /// 
    /// </summary>

    public partial class PeldeTorProgram : System.Windows.Forms.Form
    {
    
        #region Windows designer code =============================================
        /// <summary>
        /// Every control field must already be constructed before this runs; images load by string
        /// key from PeldeTorProgram's resources.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeldeTorProgram));

            // TRKBAR //lhs
            this.trkbarStimPeakRoll.Size = new System.Drawing.Size(243, 18);
            this.trkbarStimPeakRoll.SmallChange = 5;
            this.trkbarStimPeakRoll.TabIndex = 13;
            this.trkbarStimPeakRoll.TickFrequency = 5;
            this.trkbarStimPeakRoll.Value = 25;
            this.trkbarStimPeakRoll.ValueChanged += new System.EventHandler(this.trkbarStimPeakRoll_ValueChanged);
            // LBL //lhs
            this.lblStimPeakRoll.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblStimPeakRoll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lblStimPeakRoll.Location = new System.Drawing.Point(3, 85);
            this.lblStimPeakRoll.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblStimPeakRoll.Name = "lblStimPeakRoll";
            this.lblStimPeakRoll.Size = new System.Drawing.Size(28, 16);
            this.lblStimPeakRoll.TabIndex = 14;
            this.lblStimPeakRoll.Tag = "MavenProMed";
            this.lblStimPeakRoll.Text = "Roll";
            this.lblStimPeakRoll.DoubleClick += new System.EventHandler(this.lblStimPeakRoll_DoubleClick);
            // LBLSTIM VAL //lhs
            this.lblStimPeakPitchVal.Font = new System.Drawing.Font("Maven Pro SemiBold", 9F, System.Drawing.FontStyle.Bold);
            this.lblStimPeakPitchVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblStimPeakPitchVal.Location = new System.Drawing.Point(322, 55);
            this.lblStimPeakPitchVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblStimPeakPitchVal.Name = "lblStimPeakPitchVal";
            this.lblStimPeakPitchVal.Size = new System.Drawing.Size(52, 16);
            this.lblStimPeakPitchVal.TabIndex = 12;
            this.lblStimPeakPitchVal.Tag = "MavenProBlk";
            this.lblStimPeakPitchVal.Text = "1.25 mA";
            this.lblStimPeakPitchVal.DoubleClick += new System.EventHandler(this.lblStimPeakPitchVal_DoubleClick);
            // TRKBAR 3rd //lhs
            this.trkbarStimPeakPitch.AutoSize = false;
            this.trkbarStimPeakPitch.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarStimPeakPitch.LargeChange = 10;
            this.trkbarStimPeakPitch.Location = new System.Drawing.Point(60, 55);
            this.trkbarStimPeakPitch.Margin = new System.Windows.Forms.Padding(5);
            this.trkbarStimPeakPitch.Maximum = this.trkbarStimPeakRoll.Maximum;
            this.trkbarStimPeakPitch.Name = "trkbarStimPeakPitch";
            this.trkbarStimPeakPitch.Size = new System.Drawing.Size(243, 18);
            this.trkbarStimPeakPitch.SmallChange = 5;
            this.trkbarStimPeakPitch.TabIndex = 10;
            this.trkbarStimPeakPitch.TickFrequency = 5;
            this.trkbarStimPeakPitch.Value = 25;
            this.trkbarStimPeakPitch.ValueChanged += new System.EventHandler(this.trkbarStimPeakPitch_ValueChanged);
            // LBL //lhs
            this.lblStimPeakPitch.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblStimPeakPitch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblStimPeakPitch.Location = new System.Drawing.Point(3, 55);
            this.lblStimPeakPitch.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblStimPeakPitch.Name = "lblStimPeakPitch";
            this.lblStimPeakPitch.Size = new System.Drawing.Size(36, 16);
            this.lblStimPeakPitch.TabIndex = 11;
            this.lblStimPeakPitch.Tag = "MavenProMed";
            this.lblStimPeakPitch.Text = "Pitch";
            this.lblStimPeakPitch.DoubleClick += new System.EventHandler(this.lblStimPeakPitch_DoubleClick);
            // LBLSTIM VAL //lhs
            this.lblStimPeakYawVal.Font = new System.Drawing.Font("Maven Pro SemiBold", 9F, System.Drawing.FontStyle.Bold);
            this.lblStimPeakYawVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(105)))));
            this.lblStimPeakYawVal.Location = new System.Drawing.Point(322, 25);
            this.lblStimPeakYawVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblStimPeakYawVal.Name = "lblStimPeakYawVal";
            this.lblStimPeakYawVal.Size = new System.Drawing.Size(52, 16);
            this.lblStimPeakYawVal.TabIndex = 6;
            this.lblStimPeakYawVal.Tag = "MavenProBlk";
            this.lblStimPeakYawVal.Text = "1.25 mA";
            this.lblStimPeakYawVal.DoubleClick += new System.EventHandler(this.lblStimPeakYawVal_DoubleClick);
            // TRKBAR 2nd //lhs
            this.trkbarStimPeakYaw.AutoSize = false;
            this.trkbarStimPeakYaw.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarStimPeakYaw.LargeChange = 10;
            this.trkbarStimPeakYaw.Location = new System.Drawing.Point(60, 25);
            this.trkbarStimPeakYaw.Margin = new System.Windows.Forms.Padding(5);
            this.trkbarStimPeakYaw.Maximum = this.trkbarStimPeakRoll.Maximum;
            this.trkbarStimPeakYaw.Name = "trkbarStimPeakYaw";
            this.trkbarStimPeakYaw.Size = new System.Drawing.Size(243, 18);
            this.trkbarStimPeakYaw.SmallChange = 5;
            this.trkbarStimPeakYaw.TabIndex = 1;
            this.trkbarStimPeakYaw.TickFrequency = 5;
            this.trkbarStimPeakYaw.Value = 25;
            this.trkbarStimPeakYaw.ValueChanged += new System.EventHandler(this.trkbarStimPeakYaw_ValueChanged);


            // CHANNEL SENSITIVITY
            this.gpboxChnlSens.Controls.Add(this.pcboxChnlRollPlus);
            this.gpboxChnlSens.Controls.Add(this.pcboxChnlRollMinus);
            this.gpboxChnlSens.Controls.Add(this.pcboxChnlPitchPlus);
            this.gpboxChnlSens.Controls.Add(this.pcboxChnlPitchMinus);
            this.gpboxChnlSens.Controls.Add(this.pcboxChnlYawPlus);
            this.gpboxChnlSens.Controls.Add(this.pcboxChnlYawMinus);

            this.gpboxChnlSens.Controls.Add(this.ckboxChnlSensSync);
            this.gpboxChnlSens.Controls.Add(this.lblChnlSensYaw);
            this.gpboxChnlSens.Controls.Add(this.lblChnlSensPitch);
            this.gpboxChnlSens.Controls.Add(this.lblChnlSensRoll);
            this.gpboxChnlSens.Controls.Add(this.lblChnlSensYawVal);
            this.gpboxChnlSens.Controls.Add(this.trkbarChnlSensRoll);
            this.gpboxChnlSens.Controls.Add(this.lblChnlSensRollVal);
            this.gpboxChnlSens.Controls.Add(this.trkbarChnlSensPitch);
            this.gpboxChnlSens.Controls.Add(this.lblChnlSensPitchVal);
            this.gpboxChnlSens.Controls.Add(this.trkbarChnlSensYaw);
            this.gpboxChnlSens.Font = new System.Drawing.Font("Maven Pro Medium", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpboxChnlSens.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxChnlSens.Location = new System.Drawing.Point(400, 55);
            this.gpboxChnlSens.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.gpboxChnlSens.Name = "gpboxChnlSens";
            this.gpboxChnlSens.Padding = new System.Windows.Forms.Padding(0);
            this.gpboxChnlSens.Size = new System.Drawing.Size(382, 114);
            this.gpboxChnlSens.TabIndex = 24;
            this.gpboxChnlSens.TabStop = false;
            this.gpboxChnlSens.Tag = "MavenProMed";
            this.gpboxChnlSens.Text = "Channel Sensitivity";

            // PCBOX CHANNEL SENSITIVITY

            // pcboxChnlRollPlus
            this.pcboxChnlRollPlus.BackColor = System.Drawing.Color.Transparent;
            this.pcboxChnlRollPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcboxChnlRollPlus.BackgroundImage")));
            this.pcboxChnlRollPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxChnlRollPlus.Image = ((System.Drawing.Image)(resources.GetObject("pcboxChnlRollPlus.Image")));
            this.pcboxChnlRollPlus.Location = new System.Drawing.Point(321, 85);
            this.pcboxChnlRollPlus.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxChnlRollPlus.Name = "pcboxChnlRollPlus";
            this.pcboxChnlRollPlus.Size = new System.Drawing.Size(15, 15);
            this.pcboxChnlRollPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxChnlRollPlus.TabIndex = 32;
            this.pcboxChnlRollPlus.TabStop = false;
            this.pcboxChnlRollPlus.Click += new System.EventHandler(this.pcboxChnlRollPlus_Click);
            this.pcboxChnlRollPlus.MouseLeave += new System.EventHandler(this.pcboxChnlRollPlus_MouseLeave);
            this.pcboxChnlRollPlus.MouseHover += new System.EventHandler(this.pcboxChnlRollPlus_MouseHover);
            // pcboxChnlRollMinus
            this.pcboxChnlRollMinus.BackColor = System.Drawing.Color.Transparent;
            this.pcboxChnlRollMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxChnlRollMinus.Image = ((System.Drawing.Image)(resources.GetObject("pcboxChnlRollMinus.Image")));
            this.pcboxChnlRollMinus.Location = new System.Drawing.Point(48, 85);
            this.pcboxChnlRollMinus.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxChnlRollMinus.Name = "pcboxChnlRollMinus";
            this.pcboxChnlRollMinus.Size = new System.Drawing.Size(15, 15);
            this.pcboxChnlRollMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxChnlRollMinus.TabIndex = 31;
            this.pcboxChnlRollMinus.TabStop = false;
            this.pcboxChnlRollMinus.Click += new System.EventHandler(this.pcboxChnlRollMinus_Click);
            this.pcboxChnlRollMinus.MouseLeave += new System.EventHandler(this.pcboxChnlRollMinus_MouseLeave);
            this.pcboxChnlRollMinus.MouseHover += new System.EventHandler(this.pcboxChnlRollMinus_MouseHover);
            // pcboxChnlPitchPlus
            this.pcboxChnlPitchPlus.BackColor = System.Drawing.Color.Transparent;
            this.pcboxChnlPitchPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcboxChnlPitchPlus.BackgroundImage")));
            this.pcboxChnlPitchPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxChnlPitchPlus.Image = ((System.Drawing.Image)(resources.GetObject("pcboxChnlPitchPlus.Image")));
            this.pcboxChnlPitchPlus.Location = new System.Drawing.Point(321, 55);
            this.pcboxChnlPitchPlus.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxChnlPitchPlus.Name = "pcboxChnlPitchPlus";
            this.pcboxChnlPitchPlus.Size = new System.Drawing.Size(15, 15);
            this.pcboxChnlPitchPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxChnlPitchPlus.TabIndex = 30;
            this.pcboxChnlPitchPlus.TabStop = false;
            this.pcboxChnlPitchPlus.Click += new System.EventHandler(this.pcboxChnlPitchPlus_Click);
            this.pcboxChnlPitchPlus.MouseLeave += new System.EventHandler(this.pcboxChnlPitchPlus_MouseLeave);
            this.pcboxChnlPitchPlus.MouseHover += new System.EventHandler(this.pcboxChnlPitchPlus_MouseHover);
            // pcboxChnlPitchMinus
            this.pcboxChnlPitchMinus.BackColor = System.Drawing.Color.Transparent;
            this.pcboxChnlPitchMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxChnlPitchMinus.Image = ((System.Drawing.Image)(resources.GetObject("pcboxChnlPitchMinus.Image")));
            this.pcboxChnlPitchMinus.Location = new System.Drawing.Point(48, 55);
            this.pcboxChnlPitchMinus.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxChnlPitchMinus.Name = "pcboxChnlPitchMinus";
            this.pcboxChnlPitchMinus.Size = new System.Drawing.Size(15, 15);
            this.pcboxChnlPitchMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxChnlPitchMinus.TabIndex = 29;
            this.pcboxChnlPitchMinus.TabStop = false;
            this.pcboxChnlPitchMinus.Click += new System.EventHandler(this.pcboxChnlPitchMinus_Click);
            this.pcboxChnlPitchMinus.MouseLeave += new System.EventHandler(this.pcboxChnlPitchMinus_MouseLeave);
            this.pcboxChnlPitchMinus.MouseHover += new System.EventHandler(this.pcboxChnlPitchMinus_MouseHover);
            // pcboxChnlYawPlus
            this.pcboxChnlYawPlus.BackColor = System.Drawing.Color.Transparent;
            this.pcboxChnlYawPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcboxChnlYawPlus.BackgroundImage")));
            this.pcboxChnlYawPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxChnlYawPlus.Image = ((System.Drawing.Image)(resources.GetObject("pcboxChnlYawPlus.Image")));
            this.pcboxChnlYawPlus.Location = new System.Drawing.Point(321, 25);
            this.pcboxChnlYawPlus.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxChnlYawPlus.Name = "pcboxChnlYawPlus";
            this.pcboxChnlYawPlus.Size = new System.Drawing.Size(15, 15);
            this.pcboxChnlYawPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxChnlYawPlus.TabIndex = 28;
            this.pcboxChnlYawPlus.TabStop = false;
            this.pcboxChnlYawPlus.Click += new System.EventHandler(this.pcboxChnlYawPlus_Click);
            this.pcboxChnlYawPlus.MouseLeave += new System.EventHandler(this.pcboxChnlYawPlus_MouseLeave);
            this.pcboxChnlYawPlus.MouseHover += new System.EventHandler(this.pcboxChnlYawPlus_MouseHover);
            // pcboxChnlYawMinus
            this.pcboxChnlYawMinus.BackColor = System.Drawing.Color.Transparent;
            this.pcboxChnlYawMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxChnlYawMinus.Image = ((System.Drawing.Image)(resources.GetObject("pcboxChnlYawMinus.Image")));
            this.pcboxChnlYawMinus.Location = new System.Drawing.Point(48, 25);
            this.pcboxChnlYawMinus.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxChnlYawMinus.Name = "pcboxChnlYawMinus";
            this.pcboxChnlYawMinus.Size = new System.Drawing.Size(15, 15);
            this.pcboxChnlYawMinus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxChnlYawMinus.TabIndex = 27;
            this.pcboxChnlYawMinus.TabStop = false;
            this.pcboxChnlYawMinus.Click += new System.EventHandler(this.pcboxChnlYawMinus_Click);
            this.pcboxChnlYawMinus.MouseLeave += new System.EventHandler(this.pcboxChnlYawMinus_MouseLeave);
            this.pcboxChnlYawMinus.MouseHover += new System.EventHandler(this.pcboxChnlYawMinus_MouseHover);

            // CKBOX CHNL SENS SYNC
            this.ckboxChnlSensSync.BackColor = System.Drawing.Color.LightSlateGray;
            this.ckboxChnlSensSync.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckboxChnlSensSync.Font = new System.Drawing.Font("Maven Pro", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckboxChnlSensSync.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckboxChnlSensSync.Location = new System.Drawing.Point(325, 0);
            this.ckboxChnlSensSync.Name = "ckboxChnlSensSync";
            this.ckboxChnlSensSync.Size = new System.Drawing.Size(48, 17);
            this.ckboxChnlSensSync.TabIndex = 26;
            this.ckboxChnlSensSync.Text = "Sync";
            this.ckboxChnlSensSync.UseVisualStyleBackColor = false;
            this.ckboxChnlSensSync.CheckedChanged += new System.EventHandler(this.ckboxChnlSensSync_CheckedChanged);

            // LBL CHANNEL SENSITIVITY
            this.lblChnlSensYaw.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblChnlSensYaw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(105)))));
            this.lblChnlSensYaw.Location = new System.Drawing.Point(3, 25);
            this.lblChnlSensYaw.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChnlSensYaw.Name = "lblChnlSensYaw";
            this.lblChnlSensYaw.Size = new System.Drawing.Size(31, 16);
            this.lblChnlSensYaw.TabIndex = 7;
            this.lblChnlSensYaw.Tag = "MavenProMed";
            this.lblChnlSensYaw.Text = "Yaw";
            this.lblChnlSensYaw.DoubleClick += new System.EventHandler(this.lblChnlSensYaw_DoubleClick);
            this.lblChnlSensPitch.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblChnlSensPitch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblChnlSensPitch.Location = new System.Drawing.Point(3, 55);
            this.lblChnlSensPitch.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChnlSensPitch.Name = "lblChnlSensPitch";
            this.lblChnlSensPitch.Size = new System.Drawing.Size(36, 16);
            this.lblChnlSensPitch.TabIndex = 16;
            this.lblChnlSensPitch.Tag = "MavenProMed";
            this.lblChnlSensPitch.Text = "Pitch";
            this.lblChnlSensPitch.DoubleClick += new System.EventHandler(this.lblChnlSensPitch_DoubleClick);
            this.lblChnlSensRoll.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblChnlSensRoll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lblChnlSensRoll.Location = new System.Drawing.Point(3, 85);
            this.lblChnlSensRoll.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChnlSensRoll.Name = "lblChnlSensRoll";
            this.lblChnlSensRoll.Size = new System.Drawing.Size(28, 16);
            this.lblChnlSensRoll.TabIndex = 19;
            this.lblChnlSensRoll.Tag = "MavenProMed";
            this.lblChnlSensRoll.Text = "Roll";
            this.lblChnlSensRoll.DoubleClick += new System.EventHandler(this.lblChnlSensRoll_DoubleClick);
            this.lblChnlSensYawVal.Font = new System.Drawing.Font("Maven Pro SemiBold", 9F, System.Drawing.FontStyle.Bold);
            this.lblChnlSensYawVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(105)))));
            this.lblChnlSensYawVal.Location = new System.Drawing.Point(346, 25);
            this.lblChnlSensYawVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChnlSensYawVal.Name = "lblChnlSensYawVal";
            this.lblChnlSensYawVal.Size = new System.Drawing.Size(31, 16);
            this.lblChnlSensYawVal.TabIndex = 9;
            this.lblChnlSensYawVal.Tag = "MavenProBlk";
            this.lblChnlSensYawVal.Text = "1.0x";
            this.lblChnlSensYawVal.DoubleClick += new System.EventHandler(this.lblChnlSensYawVal_DoubleClick);
            this.trkbarChnlSensRoll.AutoSize = false;
            this.trkbarChnlSensRoll.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarChnlSensRoll.LargeChange = 2;
            this.trkbarChnlSensRoll.Location = new System.Drawing.Point(60, 85);
            this.trkbarChnlSensRoll.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.trkbarChnlSensRoll.Minimum = -10;
            this.trkbarChnlSensRoll.Name = "trkbarChnlSensRoll";
            this.trkbarChnlSensRoll.Size = new System.Drawing.Size(264, 20);
            this.trkbarChnlSensRoll.TabIndex = 20;
            this.trkbarChnlSensRoll.TickFrequency = 2;
            this.trkbarChnlSensRoll.ValueChanged += new System.EventHandler(this.trkbarChnlSensRoll_ValueChanged);
            this.lblChnlSensRollVal.Font = new System.Drawing.Font("Maven Pro SemiBold", 9F, System.Drawing.FontStyle.Bold);
            this.lblChnlSensRollVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lblChnlSensRollVal.Location = new System.Drawing.Point(346, 85);
            this.lblChnlSensRollVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChnlSensRollVal.Name = "lblChnlSensRollVal";
            this.lblChnlSensRollVal.Size = new System.Drawing.Size(31, 16);
            this.lblChnlSensRollVal.TabIndex = 21;
            this.lblChnlSensRollVal.Tag = "MavenProBlk";
            this.lblChnlSensRollVal.Text = "1.0x";
            this.lblChnlSensRollVal.DoubleClick += new System.EventHandler(this.lblChnlSensRollVal_DoubleClick);
            this.trkbarChnlSensPitch.AutoSize = false;
            this.trkbarChnlSensPitch.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarChnlSensPitch.LargeChange = 2;
            this.trkbarChnlSensPitch.Location = new System.Drawing.Point(60, 55);
            this.trkbarChnlSensPitch.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.trkbarChnlSensPitch.Minimum = -10;
            this.trkbarChnlSensPitch.Name = "trkbarChnlSensPitch";
            this.trkbarChnlSensPitch.Size = new System.Drawing.Size(264, 20);
            this.trkbarChnlSensPitch.TabIndex = 17;
            this.trkbarChnlSensPitch.TickFrequency = 2;
            this.trkbarChnlSensPitch.ValueChanged += new System.EventHandler(this.trkbarChnlSensPitch_ValueChanged);
            this.lblChnlSensPitchVal.Font = new System.Drawing.Font("Maven Pro SemiBold", 9F, System.Drawing.FontStyle.Bold);
            this.lblChnlSensPitchVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblChnlSensPitchVal.Location = new System.Drawing.Point(346, 55);
            this.lblChnlSensPitchVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChnlSensPitchVal.Name = "lblChnlSensPitchVal";
            this.lblChnlSensPitchVal.Size = new System.Drawing.Size(31, 16);
            this.lblChnlSensPitchVal.TabIndex = 18;
            this.lblChnlSensPitchVal.Tag = "MavenProBlk";
            this.lblChnlSensPitchVal.Text = "1.0x";
            this.lblChnlSensPitchVal.DoubleClick += new System.EventHandler(this.lblChnlSensPitchVal_DoubleClick);
            this.trkbarChnlSensYaw.AutoSize = false;
            this.trkbarChnlSensYaw.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarChnlSensYaw.LargeChange = 2;
            this.trkbarChnlSensYaw.Location = new System.Drawing.Point(60, 25);
            this.trkbarChnlSensYaw.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.trkbarChnlSensYaw.Minimum = -10;
            this.trkbarChnlSensYaw.Name = "trkbarChnlSensYaw";
            this.trkbarChnlSensYaw.Size = new System.Drawing.Size(264, 20);
            this.trkbarChnlSensYaw.TabIndex = 8;
            this.trkbarChnlSensYaw.TickFrequency = 2;
            this.trkbarChnlSensYaw.ValueChanged += new System.EventHandler(this.trkbarChnlSensYaw_ValueChanged);


            // HEAD POSITION ANGLES
            this.gpboxHeadPosAngles.Controls.Add(this.ckboxEnableHeadset);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPhiUnit);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPsi);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPhiRight);
            this.gpboxHeadPosAngles.Controls.Add(this.lblTheta);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPhiLeft);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPhi);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPhiVal);
            this.gpboxHeadPosAngles.Controls.Add(this.trkbarPsi);
            this.gpboxHeadPosAngles.Controls.Add(this.trkbarPhi);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPsiVal);
            this.gpboxHeadPosAngles.Controls.Add(this.lblThetaUnit);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPsiLeft);
            this.gpboxHeadPosAngles.Controls.Add(this.lblThetaUp);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPsiRight);
            this.gpboxHeadPosAngles.Controls.Add(this.lblThetaDown);
            this.gpboxHeadPosAngles.Controls.Add(this.lblPsiUnit);
            this.gpboxHeadPosAngles.Controls.Add(this.lblThetaVal);
            this.gpboxHeadPosAngles.Controls.Add(this.trkbarTheta);
            this.gpboxHeadPosAngles.Font = new System.Drawing.Font("Maven Pro Medium", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpboxHeadPosAngles.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxHeadPosAngles.Location = new System.Drawing.Point(457, 40);
            this.gpboxHeadPosAngles.Margin = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.gpboxHeadPosAngles.Name = "gpboxHeadPosAngles";
            this.gpboxHeadPosAngles.Padding = new System.Windows.Forms.Padding(0);
            this.gpboxHeadPosAngles.Size = new System.Drawing.Size(325, 130);
            this.gpboxHeadPosAngles.TabIndex = 24;
            this.gpboxHeadPosAngles.TabStop = false;
            this.gpboxHeadPosAngles.Tag = "MavenProMed";
            this.gpboxHeadPosAngles.Text = "Head Orientation Angles";

            // CKBOX HEAD POSITION ANGLES
            this.ckboxEnableHeadset.BackColor = System.Drawing.Color.LightSlateGray;
            this.ckboxEnableHeadset.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckboxEnableHeadset.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.ckboxEnableHeadset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckboxEnableHeadset.Location = new System.Drawing.Point(215, 0);
            this.ckboxEnableHeadset.Name = "ckboxEnableHeadset";
            this.ckboxEnableHeadset.Size = new System.Drawing.Size(102, 19);
            this.ckboxEnableHeadset.TabIndex = 88;
            this.ckboxEnableHeadset.Text = "Enable Headset";
            this.ckboxEnableHeadset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckboxEnableHeadset.UseVisualStyleBackColor = false;
            this.ckboxEnableHeadset.CheckedChanged += new System.EventHandler(this.ckboxEnableHeadset_CheckedChanged);

            // LBL HEAD POSITION ANGLES
            this.lblPhiUnit.Font = new System.Drawing.Font("Maven Pro", 6.5F);
            this.lblPhiUnit.Location = new System.Drawing.Point(300, 106);
            this.lblPhiUnit.Name = "lblPhiUnit";
            this.lblPhiUnit.Size = new System.Drawing.Size(20, 12);
            this.lblPhiUnit.TabIndex = 43;
            this.lblPhiUnit.Text = "deg";
            // lblPsi
            this.lblPsi.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblPsi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(105)))));
            this.lblPsi.Location = new System.Drawing.Point(3, 30);
            this.lblPsi.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPsi.Name = "lblPsi";
            this.lblPsi.Size = new System.Drawing.Size(31, 16);
            this.lblPsi.TabIndex = 7;
            this.lblPsi.Tag = "MavenProMed";
            this.lblPsi.Text = "Yaw";
            // lblPhiRight
            this.lblPhiRight.BackColor = System.Drawing.Color.Transparent;
            this.lblPhiRight.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblPhiRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhiRight.Location = new System.Drawing.Point(225, 96);
            this.lblPhiRight.Name = "lblPhiRight";
            this.lblPhiRight.Size = new System.Drawing.Size(44, 20);
            this.lblPhiRight.TabIndex = 42;
            this.lblPhiRight.Text = "right";
            this.lblPhiRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPhiRight.DoubleClick += new System.EventHandler(this.lblPhiRight_DoubleClick);
            // lblTheta
            this.lblTheta.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblTheta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblTheta.Location = new System.Drawing.Point(3, 65);
            this.lblTheta.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTheta.Name = "lblTheta";
            this.lblTheta.Size = new System.Drawing.Size(36, 16);
            this.lblTheta.TabIndex = 16;
            this.lblTheta.Tag = "MavenProMed";
            this.lblTheta.Text = "Pitch";
            // lblPhiLeft
            this.lblPhiLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblPhiLeft.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblPhiLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPhiLeft.Location = new System.Drawing.Point(43, 96);
            this.lblPhiLeft.Name = "lblPhiLeft";
            this.lblPhiLeft.Size = new System.Drawing.Size(32, 20);
            this.lblPhiLeft.TabIndex = 41;
            this.lblPhiLeft.Text = "left";
            this.lblPhiLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPhiLeft.DoubleClick += new System.EventHandler(this.lblPhiLeft_DoubleClick);
            // lblPhi
            this.lblPhi.Font = new System.Drawing.Font("Maven Pro Medium", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblPhi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lblPhi.Location = new System.Drawing.Point(3, 100);
            this.lblPhi.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPhi.Name = "lblPhi";
            this.lblPhi.Size = new System.Drawing.Size(28, 16);
            this.lblPhi.TabIndex = 19;
            this.lblPhi.Tag = "MavenProMed";
            this.lblPhi.Text = "Roll";
            // lblPhiVal
            this.lblPhiVal.Font = new System.Drawing.Font("Maven Pro Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhiVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lblPhiVal.Location = new System.Drawing.Point(263, 100);
            this.lblPhiVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPhiVal.Name = "lblPhiVal";
            this.lblPhiVal.Size = new System.Drawing.Size(40, 17);
            this.lblPhiVal.TabIndex = 40;
            this.lblPhiVal.Tag = "MavenProMed";
            this.lblPhiVal.Text = "0";
            this.lblPhiVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhiVal.DoubleClick += new System.EventHandler(this.lblPhiVal_DoubleClick);
            // trkbarPsi
            this.trkbarPsi.AutoSize = false;
            this.trkbarPsi.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarPsi.LargeChange = 9;
            this.trkbarPsi.Location = new System.Drawing.Point(73, 30);
            this.trkbarPsi.Margin = new System.Windows.Forms.Padding(0);
            this.trkbarPsi.Maximum = 36;
            this.trkbarPsi.Minimum = -36;
            this.trkbarPsi.Name = "trkbarPsi";
            this.trkbarPsi.Size = new System.Drawing.Size(153, 20);
            this.trkbarPsi.SmallChange = 3;
            this.trkbarPsi.TabIndex = 29;
            this.trkbarPsi.TickFrequency = 9;
            this.trkbarPsi.ValueChanged += new System.EventHandler(this.trkbarPsi_ValueChanged);
            // trkbarPhi
            this.trkbarPhi.AutoSize = false;
            this.trkbarPhi.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarPhi.LargeChange = 9;
            this.trkbarPhi.Location = new System.Drawing.Point(73, 100);
            this.trkbarPhi.Margin = new System.Windows.Forms.Padding(0);
            this.trkbarPhi.Maximum = 36;
            this.trkbarPhi.Minimum = -36;
            this.trkbarPhi.Name = "trkbarPhi";
            this.trkbarPhi.Size = new System.Drawing.Size(153, 20);
            this.trkbarPhi.SmallChange = 3;
            this.trkbarPhi.TabIndex = 39;
            this.trkbarPhi.TickFrequency = 9;
            this.trkbarPhi.ValueChanged += new System.EventHandler(this.trkbarPhi_ValueChanged);
            // lblPsiVal
            this.lblPsiVal.Font = new System.Drawing.Font("Maven Pro Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPsiVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(105)))));
            this.lblPsiVal.Location = new System.Drawing.Point(263, 30);
            this.lblPsiVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPsiVal.Name = "lblPsiVal";
            this.lblPsiVal.Size = new System.Drawing.Size(40, 17);
            this.lblPsiVal.TabIndex = 30;
            this.lblPsiVal.Tag = "MavenProMed";
            this.lblPsiVal.Text = "0";
            this.lblPsiVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPsiVal.DoubleClick += new System.EventHandler(this.lblPsiVal_DoubleClick);
            // lblThetaUnit
            this.lblThetaUnit.Font = new System.Drawing.Font("Maven Pro", 6.5F);
            this.lblThetaUnit.Location = new System.Drawing.Point(300, 71);
            this.lblThetaUnit.Name = "lblThetaUnit";
            this.lblThetaUnit.Size = new System.Drawing.Size(20, 12);
            this.lblThetaUnit.TabIndex = 38;
            this.lblThetaUnit.Text = "deg";
            // lblPsiLeft
            this.lblPsiLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblPsiLeft.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblPsiLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPsiLeft.Location = new System.Drawing.Point(43, 26);
            this.lblPsiLeft.Name = "lblPsiLeft";
            this.lblPsiLeft.Size = new System.Drawing.Size(32, 20);
            this.lblPsiLeft.TabIndex = 31;
            this.lblPsiLeft.Text = "left";
            this.lblPsiLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPsiLeft.DoubleClick += new System.EventHandler(this.lblPsiLeft_DoubleClick);
            // lblThetaUp
            this.lblThetaUp.BackColor = System.Drawing.Color.Transparent;
            this.lblThetaUp.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblThetaUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblThetaUp.Location = new System.Drawing.Point(225, 53);
            this.lblThetaUp.Name = "lblThetaUp";
            this.lblThetaUp.Size = new System.Drawing.Size(44, 36);
            this.lblThetaUp.TabIndex = 37;
            this.lblThetaUp.Text = "up (back)";
            this.lblThetaUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThetaUp.DoubleClick += new System.EventHandler(this.lblThetaDown_DoubleClick);
            // lblPsiRight
            this.lblPsiRight.BackColor = System.Drawing.Color.Transparent;
            this.lblPsiRight.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblPsiRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPsiRight.Location = new System.Drawing.Point(225, 26);
            this.lblPsiRight.Name = "lblPsiRight";
            this.lblPsiRight.Size = new System.Drawing.Size(44, 20);
            this.lblPsiRight.TabIndex = 32;
            this.lblPsiRight.Text = "right";
            this.lblPsiRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPsiRight.DoubleClick += new System.EventHandler(this.lblPsiRight_DoubleClick);
            // lblThetaDown
            this.lblThetaDown.BackColor = System.Drawing.Color.Transparent;
            this.lblThetaDown.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblThetaDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblThetaDown.Location = new System.Drawing.Point(40, 55);
            this.lblThetaDown.Name = "lblThetaDown";
            this.lblThetaDown.Size = new System.Drawing.Size(40, 32);
            this.lblThetaDown.TabIndex = 36;
            this.lblThetaDown.Text = "down (fwd)";
            this.lblThetaDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblThetaDown.DoubleClick += new System.EventHandler(this.lblThetaUp_DoubleClick);
            // lblPsiUnit
            this.lblPsiUnit.Font = new System.Drawing.Font("Maven Pro", 6.5F);
            this.lblPsiUnit.Location = new System.Drawing.Point(300, 36);
            this.lblPsiUnit.Name = "lblPsiUnit";
            this.lblPsiUnit.Size = new System.Drawing.Size(20, 12);
            this.lblPsiUnit.TabIndex = 33;
            this.lblPsiUnit.Text = "deg";
            // lblThetaVal
            this.lblThetaVal.Font = new System.Drawing.Font("Maven Pro Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThetaVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblThetaVal.Location = new System.Drawing.Point(263, 65);
            this.lblThetaVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblThetaVal.Name = "lblThetaVal";
            this.lblThetaVal.Size = new System.Drawing.Size(40, 17);
            this.lblThetaVal.TabIndex = 35;
            this.lblThetaVal.Tag = "MavenProMed";
            this.lblThetaVal.Text = "0";
            this.lblThetaVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblThetaVal.DoubleClick += new System.EventHandler(this.lblThetaVal_DoubleClick);
            // trkbarTheta
            this.trkbarTheta.AutoSize = false;
            this.trkbarTheta.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarTheta.LargeChange = 9;
            this.trkbarTheta.Location = new System.Drawing.Point(73, 65);
            this.trkbarTheta.Margin = new System.Windows.Forms.Padding(0);
            this.trkbarTheta.Maximum = 36;
            this.trkbarTheta.Minimum = -36;
            this.trkbarTheta.Name = "trkbarTheta";
            this.trkbarTheta.Size = new System.Drawing.Size(153, 20);
            this.trkbarTheta.SmallChange = 3;
            this.trkbarTheta.TabIndex = 34;
            this.trkbarTheta.TickFrequency = 9;
            this.trkbarTheta.ValueChanged += new System.EventHandler(this.trkbarTheta_ValueChanged);


            // ANGULAR ACCELERATIONS
            this.gpboxAngAccels.Controls.Add(this.ckboxDisorient);
            this.gpboxAngAccels.Controls.Add(this.lblGammaUnit);
            this.gpboxAngAccels.Controls.Add(this.lblGammaRight);
            this.gpboxAngAccels.Controls.Add(this.lblGammaLeft);
            this.gpboxAngAccels.Controls.Add(this.lblGammaVal);
            this.gpboxAngAccels.Controls.Add(this.trkbarGamma);
            this.gpboxAngAccels.Controls.Add(this.lblBetaUnit);
            this.gpboxAngAccels.Controls.Add(this.lblBetaUp);
            this.gpboxAngAccels.Controls.Add(this.lblBetaDown);
            this.gpboxAngAccels.Controls.Add(this.lblBetaVal);
            this.gpboxAngAccels.Controls.Add(this.trkbarBeta);
            this.gpboxAngAccels.Controls.Add(this.lblAlphaUnit);
            this.gpboxAngAccels.Controls.Add(this.lblAlphaRight);
            this.gpboxAngAccels.Controls.Add(this.lblAlphaLeft);
            this.gpboxAngAccels.Controls.Add(this.lblAlpha);
            this.gpboxAngAccels.Controls.Add(this.lblGamma);
            this.gpboxAngAccels.Controls.Add(this.lblBeta);
            this.gpboxAngAccels.Controls.Add(this.lblAlphaVal);
            this.gpboxAngAccels.Controls.Add(this.trkbarAlpha);
            this.gpboxAngAccels.Font = new System.Drawing.Font("Maven Pro Medium", 8f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gpboxAngAccels.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxAngAccels.Location = new System.Drawing.Point(8, 40);
            this.gpboxAngAccels.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.gpboxAngAccels.Name = "gpboxAngAccels";
            this.gpboxAngAccels.Padding = new System.Windows.Forms.Padding(0);
            this.gpboxAngAccels.Size = new System.Drawing.Size(325, 130);
            this.gpboxAngAccels.TabIndex = 23;
            this.gpboxAngAccels.TabStop = false;
            this.gpboxAngAccels.Tag = "MavenProMed";
            this.gpboxAngAccels.Text = "Angular Accelerations";

            // CKBOX ANGULAR ACCELERATIONS
            this.ckboxDisorient.BackColor = System.Drawing.Color.LightSlateGray;
            this.ckboxDisorient.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckboxDisorient.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.ckboxDisorient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckboxDisorient.Location = new System.Drawing.Point(222, 0);
            this.ckboxDisorient.Name = "ckboxDisorient";
            this.ckboxDisorient.Size = new System.Drawing.Size(95, 19);
            this.ckboxDisorient.TabIndex = 87;
            this.ckboxDisorient.Text = "Disorientation";
            this.ckboxDisorient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckboxDisorient.UseVisualStyleBackColor = false;
            this.ckboxDisorient.CheckedChanged += new System.EventHandler(this.ckboxDisorient_CheckedChanged);

            // LBL ANGULAR ACCELERATIONS
            this.lblGammaUnit.Font = new System.Drawing.Font("Maven Pro", 6.5F);
            this.lblGammaUnit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblGammaUnit.Location = new System.Drawing.Point(291, 106);
            this.lblGammaUnit.Name = "lblGammaUnit";
            this.lblGammaUnit.Size = new System.Drawing.Size(28, 12);
            this.lblGammaUnit.TabIndex = 28;
            this.lblGammaUnit.Text = "deg/s";
            // lblGammaRight
            this.lblGammaRight.BackColor = System.Drawing.Color.Transparent;
            this.lblGammaRight.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblGammaRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGammaRight.Location = new System.Drawing.Point(215, 96);
            this.lblGammaRight.Name = "lblGammaRight";
            this.lblGammaRight.Size = new System.Drawing.Size(44, 20);
            this.lblGammaRight.TabIndex = 27;
            this.lblGammaRight.Text = "right";
            this.lblGammaRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGammaRight.DoubleClick += new System.EventHandler(this.lblGammaRight_DoubleClick);
            // lblGammaLeft
            this.lblGammaLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblGammaLeft.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblGammaLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGammaLeft.Location = new System.Drawing.Point(43, 96);
            this.lblGammaLeft.Name = "lblGammaLeft";
            this.lblGammaLeft.Size = new System.Drawing.Size(32, 20);
            this.lblGammaLeft.TabIndex = 26;
            this.lblGammaLeft.Text = "left";
            this.lblGammaLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGammaLeft.DoubleClick += new System.EventHandler(this.lblGammaLeft_DoubleClick);
            // lblGammaVal
            this.lblGammaVal.Font = new System.Drawing.Font("Maven Pro Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGammaVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lblGammaVal.Location = new System.Drawing.Point(246, 100);
            this.lblGammaVal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGammaVal.Name = "lblGammaVal";
            this.lblGammaVal.Size = new System.Drawing.Size(48, 18);
            this.lblGammaVal.TabIndex = 25;
            this.lblGammaVal.Tag = "MavenProMed";
            this.lblGammaVal.Text = "0";
            this.lblGammaVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGammaVal.DoubleClick += new System.EventHandler(this.lblGammaVal_DoubleClick);
            // trkbarGamma
            this.trkbarGamma.AutoSize = false;
            this.trkbarGamma.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkbarGamma.Location = new System.Drawing.Point(73, 100);
            this.trkbarGamma.Margin = new System.Windows.Forms.Padding(0);
            this.trkbarGamma.Maximum = 20;
            this.trkbarGamma.Minimum = -20;
            this.trkbarGamma.Name = "trkbarGamma";
            this.trkbarGamma.Size = new System.Drawing.Size(148, 20);
            this.trkbarGamma.SmallChange = 2;
            this.trkbarGamma.TabIndex = 24;
            this.trkbarGamma.TickFrequency = 5;
            this.trkbarGamma.ValueChanged += new System.EventHandler(this.trkbarGamma_ValueChanged);
            // lblBetaUnit
            this.lblBetaUnit.Font = new System.Drawing.Font("Maven Pro", 6.5F);
            this.lblBetaUnit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblBetaUnit.Location = new System.Drawing.Point(291, 71);
            this.lblBetaUnit.Name = "lblBetaUnit";
            this.lblBetaUnit.Size = new System.Drawing.Size(28, 12);
            this.lblBetaUnit.TabIndex = 23;
            this.lblBetaUnit.Text = "deg/s";
            // lblBetaUp
            this.lblBetaUp.BackColor = System.Drawing.Color.Transparent;
            this.lblBetaUp.Font = new System.Drawing.Font("Maven Pro", 8F);
            this.lblBetaUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBetaUp.Location = new System.Drawing.Point(215, 53);
            this.lblBetaUp.Name = "lblBetaUp";
            this.lblBetaUp.Size = new System.Drawing.Size(44, 36);
            this.lblBetaUp.TabIndex = 22;
            this.lblBetaUp.Text = "up (back)";
            this.lblBetaUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBetaUp.DoubleClick += new System.EventHandler(this.lblBetaUp_DoubleClick);
            // lblBetaDown
            this.lblBetaDown.BackColor = System.Drawing.Color.Transparent;
            this.lblBetaDown.Font = new System.Drawing.Font("Maven Pro", 8F);
        }
        #endregion


    }
}
