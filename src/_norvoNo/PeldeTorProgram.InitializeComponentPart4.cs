#pragma warning disable CA1416

#nullable disable

using System;
using System.Drawing;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Lays out the rest of the COM tab, the UDP tab, the Text File tab page (its children are
        /// set in Part5) and the Noise tab. The noise checkboxes must keep their names, because
        /// ckboxNoise_CheckedChanged reads axis and type from them.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // cmboxComBaudRate
            // 
            cmboxComBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmboxComBaudRate.Font = new Font("Maven Pro", 8F);
            cmboxComBaudRate.FormattingEnabled = true;
            cmboxComBaudRate.Items.AddRange(new object[] { "300", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200", "128000", "256000", "460800", "921600" });
            cmboxComBaudRate.Location = new Point(197, 7);
            cmboxComBaudRate.Margin = new Padding(5);
            cmboxComBaudRate.Name = "cmboxComBaudRate";
            cmboxComBaudRate.Size = new Size(60, 29);
            cmboxComBaudRate.TabIndex = 16;
            cmboxComBaudRate.SelectedIndexChanged += new EventHandler(cmboxComBaudRate_SelectedIndexChanged);
            // 
            // pgrsbarComPort
            // 
            pgrsbarComPort.Location = new Point(94, 36);
            pgrsbarComPort.Name = "pgrsbarComPort";
            pgrsbarComPort.Size = new Size(181, 23);
            pgrsbarComPort.TabIndex = 15;
            // 
            // lblComDataBytesIn
            // 
            lblComDataBytesIn.Font = new Font("Microsoft Sans Serif", 6.749999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblComDataBytesIn.ForeColor = SystemColors.ControlText;
            lblComDataBytesIn.Location = new Point(148, 68);
            lblComDataBytesIn.Name = "lblComDataBytesIn";
            lblComDataBytesIn.Size = new Size(182, 19);
            lblComDataBytesIn.TabIndex = 14;
            lblComDataBytesIn.Tag = "JetBrainsReg";
            lblComDataBytesIn.Text = "Data Bytes In: 0";
            lblComDataBytesIn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnComClosePort
            // 
            btnComClosePort.BackColor = SystemColors.Window;
            btnComClosePort.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnComClosePort.ForeColor = SystemColors.ControlText;
            btnComClosePort.Location = new Point(281, 36);
            btnComClosePort.Name = "btnComClosePort";
            btnComClosePort.Size = new Size(80, 23);
            btnComClosePort.TabIndex = 13;
            btnComClosePort.Text = "Close";
            btnComClosePort.UseVisualStyleBackColor = false;
            btnComClosePort.Click += new EventHandler(btnComClosePort_Click);
            // 
            // btnComOpenPort
            // 
            btnComOpenPort.BackColor = SystemColors.Window;
            btnComOpenPort.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnComOpenPort.ForeColor = SystemColors.ControlText;
            btnComOpenPort.Location = new Point(7, 36);
            btnComOpenPort.Name = "btnComOpenPort";
            btnComOpenPort.Size = new Size(80, 23);
            btnComOpenPort.TabIndex = 12;
            btnComOpenPort.Text = "Open";
            btnComOpenPort.UseVisualStyleBackColor = false;
            btnComOpenPort.Click += new EventHandler(btnComOpenPort_Click);
            // 
            // lblComPortSettings
            // 
            lblComPortSettings.Font = new Font("Maven Pro", 8F);
            lblComPortSettings.ForeColor = SystemColors.ControlText;
            lblComPortSettings.Location = new Point(290, 10);
            lblComPortSettings.Margin = new Padding(5);
            lblComPortSettings.Name = "lblComPortSettings";
            lblComPortSettings.Size = new Size(0, 15);
            lblComPortSettings.TabIndex = 11;
            lblComPortSettings.Text = "Settings";
            lblComPortSettings.DoubleClick += new EventHandler(lblComSettings_DoubleClick);
            // 
            // lblComPort
            // 
            lblComPort.Font = new Font("Maven Pro", 8F);
            lblComPort.ForeColor = SystemColors.ControlText;
            lblComPort.Location = new Point(8, 11);
            lblComPort.Margin = new Padding(5);
            lblComPort.Name = "lblComPort";
            lblComPort.Size = new Size(55, 15);
            lblComPort.TabIndex = 10;
            lblComPort.Text = "COM Port";
            // 
            // cmboxComPorts
            // 
            cmboxComPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            cmboxComPorts.Font = new Font("Maven Pro", 8F);
            cmboxComPorts.FormattingEnabled = true;
            cmboxComPorts.Location = new Point(63, 8);
            cmboxComPorts.Margin = new Padding(5);
            cmboxComPorts.Name = "cmboxComPorts";
            cmboxComPorts.Size = new Size(66, 29);
            cmboxComPorts.TabIndex = 9;
            cmboxComPorts.DropDown += new EventHandler(cmboxComPorts_DropDown);
            cmboxComPorts.DropDownClosed += new EventHandler(cmboxComPorts_DropDownClosed);
            cmboxComPorts.SelectedIndexChanged += new EventHandler(cmboxComPorts_SelectedIndexChanged);
            // 
            // pcboxComPortSettings
            // 
            pcboxComPortSettings.BackColor = Color.Transparent;
            pcboxComPortSettings.BackgroundImageLayout = ImageLayout.Stretch;
            pcboxComPortSettings.Image = Properties.Resources.Icons_Settings;
            pcboxComPortSettings.Location = new Point(338, 7);
            pcboxComPortSettings.Margin = new Padding(5);
            pcboxComPortSettings.Name = "pcboxComPortSettings";
            pcboxComPortSettings.Size = new Size(23, 23);
            pcboxComPortSettings.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxComPortSettings.TabIndex = 8;
            pcboxComPortSettings.TabStop = false;
            tltpComSettings.SetToolTip(pcboxComPortSettings, "COM Port Settings");
            pcboxComPortSettings.Click += new EventHandler(pcboxComPortSettings_Click);
            pcboxComPortSettings.MouseLeave += new EventHandler(pcboxComPortSettings_MouseLeave);
            pcboxComPortSettings.MouseHover += new EventHandler(pcboxComPortSettings_MouseHover);
            // 
            // tbpageInputUDP
            // 
            tbpageInputUDP.BackColor = Color.LightSlateGray;
            tbpageInputUDP.Controls.Add(pcboxUdpResetDataCount);
            tbpageInputUDP.Controls.Add(ckboxUdpStartStop);
            tbpageInputUDP.Controls.Add(lblUdpAddress);
            tbpageInputUDP.Controls.Add(txtboxUdpAddress);
            tbpageInputUDP.Controls.Add(lblUdpListeningPort);
            tbpageInputUDP.Controls.Add(txtboxUdpListeningPort);
            tbpageInputUDP.Controls.Add(pgrsbarUdpSocket);
            tbpageInputUDP.Controls.Add(lblUdpDataBytesIn);
            tbpageInputUDP.Controls.Add(btnUdpCloseSocket);
            tbpageInputUDP.Controls.Add(btnUdpOpenSocket);
            tbpageInputUDP.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbpageInputUDP.Location = new Point(4, 30);
            tbpageInputUDP.Name = "tbpageInputUDP";
            tbpageInputUDP.Padding = new Padding(3);
            tbpageInputUDP.Size = new Size(367, 90);
            tbpageInputUDP.TabIndex = 1;
            tbpageInputUDP.Text = "UDP";
            // 
            // pcboxUdpResetDataCount
            // 
            pcboxUdpResetDataCount.BackColor = Color.Transparent;
            pcboxUdpResetDataCount.BackgroundImageLayout = ImageLayout.Zoom;
            pcboxUdpResetDataCount.Image = Properties.Resources.Icons_Reset;
            pcboxUdpResetDataCount.Location = new Point(338, 64);
            pcboxUdpResetDataCount.Margin = new Padding(5);
            pcboxUdpResetDataCount.Name = "pcboxUdpResetDataCount";
            pcboxUdpResetDataCount.Size = new Size(23, 23);
            pcboxUdpResetDataCount.SizeMode = PictureBoxSizeMode.Zoom;
            pcboxUdpResetDataCount.TabIndex = 37;
            pcboxUdpResetDataCount.TabStop = false;
            tltpUdpResetDataBitsCount.SetToolTip(pcboxUdpResetDataCount, "Reset Data Count");
            pcboxUdpResetDataCount.Click += new EventHandler(pcboxUdpResetDataCount_Click);
            pcboxUdpResetDataCount.MouseLeave += new EventHandler(pcboxUdpResetDataCount_MouseLeave);
            pcboxUdpResetDataCount.MouseHover += new EventHandler(pcboxUdpResetDataCount_MouseHover);
            // 
            // ckboxUdpStartStop
            // 
            ckboxUdpStartStop.CheckAlign = ContentAlignment.MiddleRight;
            ckboxUdpStartStop.Font = new Font("Maven Pro", 8F);
            ckboxUdpStartStop.ForeColor = SystemColors.ControlText;
            ckboxUdpStartStop.Location = new Point(8, 68);
            ckboxUdpStartStop.Name = "ckboxUdpStartStop";
            ckboxUdpStartStop.Size = new Size(136, 19);
            ckboxUdpStartStop.TabIndex = 36;
            ckboxUdpStartStop.Text = "Send Start/Stop Signal";
            ckboxUdpStartStop.UseVisualStyleBackColor = true;
            ckboxUdpStartStop.CheckedChanged += new EventHandler(ckboxUdpStartStop_CheckedChanged);
            // 
            // lblUdpAddress
            // 
            lblUdpAddress.Font = new Font("Maven Pro", 8F);
            lblUdpAddress.ForeColor = SystemColors.ControlText;
            lblUdpAddress.Location = new Point(209, 11);
            lblUdpAddress.Margin = new Padding(5);
            lblUdpAddress.Name = "lblUdpAddress";
            lblUdpAddress.Size = new Size(46, 15);
            lblUdpAddress.TabIndex = 35;
            lblUdpAddress.Text = "Address";
            lblUdpAddress.DoubleClick += new EventHandler(lblUdpAddress_DoubleClick);
            // 
            // txtboxUdpAddress
            // 
            txtboxUdpAddress.Font = new Font("Maven Pro", 8F);
            txtboxUdpAddress.Location = new Point(257, 8);
            txtboxUdpAddress.Name = "txtboxUdpAddress";
            txtboxUdpAddress.Size = new Size(104, 26);
            txtboxUdpAddress.TabIndex = 34;
            txtboxUdpAddress.TextChanged += new EventHandler(txtboxUdpAddress_TextChanged);
            txtboxUdpAddress.KeyDown += new KeyEventHandler(txtboxUdpAddress_KeyDown);
            // 
            // lblUdpListeningPort
            // 
            lblUdpListeningPort.Font = new Font("Maven Pro", 8F);
            lblUdpListeningPort.ForeColor = SystemColors.ControlText;
            lblUdpListeningPort.Location = new Point(8, 11);
            lblUdpListeningPort.Margin = new Padding(5);
            lblUdpListeningPort.Name = "lblUdpListeningPort";
            lblUdpListeningPort.Size = new Size(76, 15);
            lblUdpListeningPort.TabIndex = 33;
            lblUdpListeningPort.Text = "Listening Port";
            // 
            // txtboxUdpListeningPort
            // 
            txtboxUdpListeningPort.Font = new Font("Maven Pro", 8F);
            txtboxUdpListeningPort.Location = new Point(89, 8);
            txtboxUdpListeningPort.Name = "txtboxUdpListeningPort";
            txtboxUdpListeningPort.RightToLeft = RightToLeft.Yes;
            txtboxUdpListeningPort.Size = new Size(47, 26);
            txtboxUdpListeningPort.TabIndex = 32;
            txtboxUdpListeningPort.TextChanged += new EventHandler(txtboxUdpListeningPort_TextChanged);
            txtboxUdpListeningPort.KeyDown += new KeyEventHandler(txtboxUdpListeningPort_KeyDown);
            // 
            // pgrsbarUdpSocket
            // 
            pgrsbarUdpSocket.Location = new Point(94, 36);
            pgrsbarUdpSocket.Name = "pgrsbarUdpSocket";
            pgrsbarUdpSocket.Size = new Size(181, 23);
            pgrsbarUdpSocket.TabIndex = 31;
            // 
            // lblUdpDataBytesIn
            // 
            lblUdpDataBytesIn.Font = new Font("Microsoft Sans Serif", 6.749999F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUdpDataBytesIn.ForeColor = SystemColors.ControlText;
            lblUdpDataBytesIn.Location = new Point(148, 68);
            lblUdpDataBytesIn.Name = "lblUdpDataBytesIn";
            lblUdpDataBytesIn.Size = new Size(182, 19);
            lblUdpDataBytesIn.TabIndex = 30;
            lblUdpDataBytesIn.Tag = "JetBrainsReg";
            lblUdpDataBytesIn.Text = "Data Bytes In: 0";
            lblUdpDataBytesIn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnUdpCloseSocket
            // 
            btnUdpCloseSocket.BackColor = SystemColors.Window;
            btnUdpCloseSocket.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnUdpCloseSocket.ForeColor = SystemColors.ControlText;
            btnUdpCloseSocket.Location = new Point(281, 36);
            btnUdpCloseSocket.Name = "btnUdpCloseSocket";
            btnUdpCloseSocket.Size = new Size(80, 23);
            btnUdpCloseSocket.TabIndex = 29;
            btnUdpCloseSocket.Text = "Close";
            btnUdpCloseSocket.UseVisualStyleBackColor = false;
            btnUdpCloseSocket.Click += new EventHandler(btnUdpCloseSocket_Click);
            // 
            // btnUdpOpenSocket
            // 
            btnUdpOpenSocket.BackColor = SystemColors.Window;
            btnUdpOpenSocket.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnUdpOpenSocket.ForeColor = SystemColors.ControlText;
            btnUdpOpenSocket.Location = new Point(7, 36);
            btnUdpOpenSocket.Name = "btnUdpOpenSocket";
            btnUdpOpenSocket.Size = new Size(80, 23);
            btnUdpOpenSocket.TabIndex = 28;
            btnUdpOpenSocket.Text = "Open";
            btnUdpOpenSocket.UseVisualStyleBackColor = false;
            btnUdpOpenSocket.Click += new EventHandler(btnUdpOpenSocket_Click);
            // 
            // tbpageInputTxtFile
            // 
            tbpageInputTxtFile.BackColor = Color.LightSlateGray;
            tbpageInputTxtFile.Controls.Add(ckboxAutoRestart);
            tbpageInputTxtFile.Controls.Add(lblTxtfileTime);
            tbpageInputTxtFile.Controls.Add(scrlbrTxtfile);
            tbpageInputTxtFile.Controls.Add(ckboxTxtfileEnableJoystic);
            tbpageInputTxtFile.Controls.Add(lblTxtfilePeriod);
            tbpageInputTxtFile.Controls.Add(lblTxtfilePeriodUnit);
            tbpageInputTxtFile.Controls.Add(btnTxtFileLoad);
            tbpageInputTxtFile.Controls.Add(txtboxTxtfilePeriod);
            tbpageInputTxtFile.Controls.Add(cmboxTxtfileSelection);
            tbpageInputTxtFile.Controls.Add(pgrsbarFileRun);
            tbpageInputTxtFile.Controls.Add(pcboxTxtfileNewTxtfile);
            tbpageInputTxtFile.Controls.Add(pcboxTxtfileDeleteTextfile);
            tbpageInputTxtFile.Controls.Add(pcboxTxtfileConvert);
            tbpageInputTxtFile.Font = new Font("Maven Pro", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbpageInputTxtFile.Location = new Point(4, 30);
            tbpageInputTxtFile.Name = "tbpageInputTxtFile";
            tbpageInputTxtFile.Padding = new Padding(3);
            tbpageInputTxtFile.Size = new Size(367, 90);
            tbpageInputTxtFile.TabIndex = 3;
            tbpageInputTxtFile.Text = "Text File";
            // 
            // tbpageNoise
            // 
            tbpageNoise.BackColor = Color.LightSlateGray;
            tbpageNoise.Controls.Add(btnNoiseStartStop);
            tbpageNoise.Controls.Add(btnNoiseSettings);
            tbpageNoise.Controls.Add(lblNoiseGroupWaves);
            tbpageNoise.Controls.Add(lblNoiseGroupNoise);
            tbpageNoise.Controls.Add(pnlNoiseSeparator);
            tbpageNoise.Controls.Add(lblNoiseColSine);
            tbpageNoise.Controls.Add(lblNoiseColSquare);
            tbpageNoise.Controls.Add(lblNoiseColTriangle);
            tbpageNoise.Controls.Add(lblNoiseColSawtooth);
            tbpageNoise.Controls.Add(lblNoiseColGaussian);
            tbpageNoise.Controls.Add(lblNoiseColPink);
            tbpageNoise.Controls.Add(lblNoiseColBrownian);
            tbpageNoise.Controls.Add(lblNoiseColPerlin);
            tbpageNoise.Controls.Add(lblNoiseRowAll);
            tbpageNoise.Controls.Add(lblNoiseRowYaw);
            tbpageNoise.Controls.Add(lblNoiseRowPitch);
            tbpageNoise.Controls.Add(lblNoiseRowRoll);
            tbpageNoise.Controls.Add(ckboxNoiseAllSine);
            tbpageNoise.Controls.Add(ckboxNoiseAllSquare);
            tbpageNoise.Controls.Add(ckboxNoiseAllTriangle);
            tbpageNoise.Controls.Add(ckboxNoiseAllSawtooth);
            tbpageNoise.Controls.Add(ckboxNoiseAllGaussian);
            tbpageNoise.Controls.Add(ckboxNoiseAllPink);
            tbpageNoise.Controls.Add(ckboxNoiseAllBrownian);
            tbpageNoise.Controls.Add(ckboxNoiseAllPerlin);
            tbpageNoise.Controls.Add(ckboxNoiseYawSine);
            tbpageNoise.Controls.Add(ckboxNoiseYawSquare);
            tbpageNoise.Controls.Add(ckboxNoiseYawTriangle);
            tbpageNoise.Controls.Add(ckboxNoiseYawSawtooth);
            tbpageNoise.Controls.Add(ckboxNoiseYawGaussian);
            tbpageNoise.Controls.Add(ckboxNoiseYawPink);
            tbpageNoise.Controls.Add(ckboxNoiseYawBrownian);
            tbpageNoise.Controls.Add(ckboxNoiseYawPerlin);
            tbpageNoise.Controls.Add(ckboxNoisePitchSine);
            tbpageNoise.Controls.Add(ckboxNoisePitchSquare);
            tbpageNoise.Controls.Add(ckboxNoisePitchTriangle);
            tbpageNoise.Controls.Add(ckboxNoisePitchSawtooth);
            tbpageNoise.Controls.Add(ckboxNoisePitchGaussian);
            tbpageNoise.Controls.Add(ckboxNoisePitchPink);
            tbpageNoise.Controls.Add(ckboxNoisePitchBrownian);
            tbpageNoise.Controls.Add(ckboxNoisePitchPerlin);
            tbpageNoise.Controls.Add(ckboxNoiseRollSine);
            tbpageNoise.Controls.Add(ckboxNoiseRollSquare);
            tbpageNoise.Controls.Add(ckboxNoiseRollTriangle);
            tbpageNoise.Controls.Add(ckboxNoiseRollSawtooth);
            tbpageNoise.Controls.Add(ckboxNoiseRollGaussian);
            tbpageNoise.Controls.Add(ckboxNoiseRollPink);
            tbpageNoise.Controls.Add(ckboxNoiseRollBrownian);
            tbpageNoise.Controls.Add(ckboxNoiseRollPerlin);
            tbpageNoise.Font = new Font("Maven Pro", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbpageNoise.Location = new Point(4, 30);
            tbpageNoise.Name = "tbpageNoise";
            tbpageNoise.Padding = new Padding(3);
            tbpageNoise.Size = new Size(367, 90);
            tbpageNoise.TabIndex = 4;
            tbpageNoise.Text = "Noise";
            // 
            // btnNoiseStartStop
            // 
            btnNoiseStartStop.BackColor = SystemColors.Window;
            btnNoiseStartStop.Font = new Font("Maven Pro", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNoiseStartStop.ForeColor = SystemColors.ControlText;
            btnNoiseStartStop.Location = new Point(236, -1);
            btnNoiseStartStop.Name = "btnNoiseStartStop";
            btnNoiseStartStop.Size = new Size(64, 20);
            btnNoiseStartStop.TabIndex = 0;
            btnNoiseStartStop.Text = "Start";
            btnNoiseStartStop.UseVisualStyleBackColor = false;
            btnNoiseStartStop.Click += new EventHandler(btnNoiseStartStop_Click);
            // 
            // btnNoiseSettings
            // 
            btnNoiseSettings.BackColor = SystemColors.Window;
            btnNoiseSettings.Font = new Font("Maven Pro", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNoiseSettings.ForeColor = SystemColors.ControlText;
            btnNoiseSettings.Location = new Point(303, -1);
            btnNoiseSettings.Name = "btnNoiseSettings";
            btnNoiseSettings.Size = new Size(64, 20);
            btnNoiseSettings.TabIndex = 1;
            btnNoiseSettings.Text = "Settings";
            btnNoiseSettings.UseVisualStyleBackColor = false;
            btnNoiseSettings.Click += new EventHandler(btnNoiseSettings_Click);
            // 
            // lblNoiseGroupWaves
            // 
            lblNoiseGroupWaves.Font = new Font("Maven Pro Medium", 7F, FontStyle.Bold);
            lblNoiseGroupWaves.ForeColor = Color.WhiteSmoke;
            lblNoiseGroupWaves.Location = new Point(80, 4);
            lblNoiseGroupWaves.Name = "lblNoiseGroupWaves";
            lblNoiseGroupWaves.Size = new Size(46, 14);
            lblNoiseGroupWaves.TabIndex = 2;
            lblNoiseGroupWaves.Tag = "MavenProMed";
            lblNoiseGroupWaves.Text = "Waves";
            lblNoiseGroupWaves.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseGroupNoise
            // 
            lblNoiseGroupNoise.Font = new Font("Maven Pro Medium", 7F, FontStyle.Bold);
            lblNoiseGroupNoise.ForeColor = Color.WhiteSmoke;
            lblNoiseGroupNoise.Location = new Point(258, 4);
            lblNoiseGroupNoise.Name = "lblNoiseGroupNoise";
            lblNoiseGroupNoise.Size = new Size(42, 14);
            lblNoiseGroupNoise.TabIndex = 3;
            lblNoiseGroupNoise.Tag = "MavenProMed";
            lblNoiseGroupNoise.Text = "Noise";
            lblNoiseGroupNoise.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColSine
            // 
            lblNoiseColSine.Font = new Font("Maven Pro", 7F);
            lblNoiseColSine.ForeColor = SystemColors.ControlText;
            lblNoiseColSine.Location = new Point(29, 20);
            lblNoiseColSine.Name = "lblNoiseColSine";
            lblNoiseColSine.Size = new Size(26, 13);
            lblNoiseColSine.TabIndex = 4;
            lblNoiseColSine.Text = "Sine";
            lblNoiseColSine.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColSquare
            // 
            lblNoiseColSquare.Font = new Font("Maven Pro", 7F);
            lblNoiseColSquare.ForeColor = SystemColors.ControlText;
            lblNoiseColSquare.Location = new Point(61, 20);
            lblNoiseColSquare.Name = "lblNoiseColSquare";
            lblNoiseColSquare.Size = new Size(40, 13);
            lblNoiseColSquare.TabIndex = 5;
            lblNoiseColSquare.Text = "Square";
            lblNoiseColSquare.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColTriangle
            // 
            lblNoiseColTriangle.Font = new Font("Maven Pro", 7F);
            lblNoiseColTriangle.ForeColor = SystemColors.ControlText;
            lblNoiseColTriangle.Location = new Point(100, 20);
            lblNoiseColTriangle.Name = "lblNoiseColTriangle";
            lblNoiseColTriangle.Size = new Size(43, 13);
            lblNoiseColTriangle.TabIndex = 6;
            lblNoiseColTriangle.Text = "Triangle";
            lblNoiseColTriangle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColSawtooth
            // 
            lblNoiseColSawtooth.Font = new Font("Maven Pro", 7F);
            lblNoiseColSawtooth.ForeColor = SystemColors.ControlText;
            lblNoiseColSawtooth.Location = new Point(139, 20);
            lblNoiseColSawtooth.Name = "lblNoiseColSawtooth";
            lblNoiseColSawtooth.Size = new Size(53, 13);
            lblNoiseColSawtooth.TabIndex = 7;
            lblNoiseColSawtooth.Text = "Sawtooth";
            lblNoiseColSawtooth.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColGaussian
            // 
            lblNoiseColGaussian.Font = new Font("Maven Pro", 7F);
            lblNoiseColGaussian.ForeColor = SystemColors.ControlText;
            lblNoiseColGaussian.Location = new Point(193, 20);
            lblNoiseColGaussian.Name = "lblNoiseColGaussian";
            lblNoiseColGaussian.Size = new Size(50, 13);
            lblNoiseColGaussian.TabIndex = 8;
            lblNoiseColGaussian.Text = "Gaussian";
            lblNoiseColGaussian.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColPink
            // 
            lblNoiseColPink.Font = new Font("Maven Pro", 7F);
            lblNoiseColPink.ForeColor = SystemColors.ControlText;
            lblNoiseColPink.Location = new Point(244, 20);
            lblNoiseColPink.Name = "lblNoiseColPink";
            lblNoiseColPink.Size = new Size(26, 13);
            lblNoiseColPink.TabIndex = 9;
            lblNoiseColPink.Text = "Pink";
            lblNoiseColPink.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColBrownian
            // 
            lblNoiseColBrownian.Font = new Font("Maven Pro", 7F);
            lblNoiseColBrownian.ForeColor = SystemColors.ControlText;
            lblNoiseColBrownian.Location = new Point(272, 20);
            lblNoiseColBrownian.Name = "lblNoiseColBrownian";
            lblNoiseColBrownian.Size = new Size(51, 13);
            lblNoiseColBrownian.TabIndex = 10;
            lblNoiseColBrownian.Text = "Brownian";
            lblNoiseColBrownian.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseColPerlin
            // 
            lblNoiseColPerlin.Font = new Font("Maven Pro", 7F);
            lblNoiseColPerlin.ForeColor = SystemColors.ControlText;
            lblNoiseColPerlin.Location = new Point(322, 20);
            lblNoiseColPerlin.Name = "lblNoiseColPerlin";
            lblNoiseColPerlin.Size = new Size(32, 13);
            lblNoiseColPerlin.TabIndex = 11;
            lblNoiseColPerlin.Text = "Perlin";
            lblNoiseColPerlin.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNoiseRowAll
            // 
            lblNoiseRowAll.Font = new Font("Maven Pro", 8F);
            lblNoiseRowAll.ForeColor = SystemColors.ControlText;
            lblNoiseRowAll.Location = new Point(2, 34);
            lblNoiseRowAll.Name = "lblNoiseRowAll";
            lblNoiseRowAll.Size = new Size(34, 14);
            lblNoiseRowAll.TabIndex = 12;
            lblNoiseRowAll.Text = "All";
            // 
            // lblNoiseRowYaw
            // 
            lblNoiseRowYaw.Font = new Font("Maven Pro", 8F);
            lblNoiseRowYaw.ForeColor = SystemColors.ControlText;
            lblNoiseRowYaw.Location = new Point(2, 49);
            lblNoiseRowYaw.Name = "lblNoiseRowYaw";
            lblNoiseRowYaw.Size = new Size(34, 14);
            lblNoiseRowYaw.TabIndex = 13;
            lblNoiseRowYaw.Text = "Yaw";
            // 
            // lblNoiseRowPitch
            // 
            lblNoiseRowPitch.Font = new Font("Maven Pro", 8F);
            lblNoiseRowPitch.ForeColor = SystemColors.ControlText;
            lblNoiseRowPitch.Location = new Point(2, 64);
            lblNoiseRowPitch.Name = "lblNoiseRowPitch";
            lblNoiseRowPitch.Size = new Size(34, 14);
            lblNoiseRowPitch.TabIndex = 14;
            lblNoiseRowPitch.Text = "Pitch";
            // 
            // lblNoiseRowRoll
            // 
            lblNoiseRowRoll.Font = new Font("Maven Pro", 8F);
            lblNoiseRowRoll.ForeColor = SystemColors.ControlText;
            lblNoiseRowRoll.Location = new Point(2, 79);
            lblNoiseRowRoll.Name = "lblNoiseRowRoll";
            lblNoiseRowRoll.Size = new Size(34, 14);
            lblNoiseRowRoll.TabIndex = 15;
            lblNoiseRowRoll.Text = "Roll";
            // 
            // ckboxNoiseAllSine
            // 
            ckboxNoiseAllSine.Location = new Point(35, 33);
            ckboxNoiseAllSine.Name = "ckboxNoiseAllSine";
            ckboxNoiseAllSine.Size = new Size(15, 15);
            ckboxNoiseAllSine.TabIndex = 16;
            ckboxNoiseAllSine.UseVisualStyleBackColor = true;
            ckboxNoiseAllSine.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllSquare
            // 
            ckboxNoiseAllSquare.Location = new Point(75, 33);
            ckboxNoiseAllSquare.Name = "ckboxNoiseAllSquare";
            ckboxNoiseAllSquare.Size = new Size(15, 15);
            ckboxNoiseAllSquare.TabIndex = 17;
            ckboxNoiseAllSquare.UseVisualStyleBackColor = true;
            ckboxNoiseAllSquare.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllTriangle
            // 
            ckboxNoiseAllTriangle.Location = new Point(115, 33);
            ckboxNoiseAllTriangle.Name = "ckboxNoiseAllTriangle";
            ckboxNoiseAllTriangle.Size = new Size(15, 15);
            ckboxNoiseAllTriangle.TabIndex = 18;
            ckboxNoiseAllTriangle.UseVisualStyleBackColor = true;
            ckboxNoiseAllTriangle.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllSawtooth
            // 
            ckboxNoiseAllSawtooth.Location = new Point(155, 33);
            ckboxNoiseAllSawtooth.Name = "ckboxNoiseAllSawtooth";
            ckboxNoiseAllSawtooth.Size = new Size(15, 15);
            ckboxNoiseAllSawtooth.TabIndex = 19;
            ckboxNoiseAllSawtooth.UseVisualStyleBackColor = true;
            ckboxNoiseAllSawtooth.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllGaussian
            // 
            ckboxNoiseAllGaussian.Location = new Point(210, 33);
            ckboxNoiseAllGaussian.Name = "ckboxNoiseAllGaussian";
            ckboxNoiseAllGaussian.Size = new Size(15, 15);
            ckboxNoiseAllGaussian.TabIndex = 20;
            ckboxNoiseAllGaussian.UseVisualStyleBackColor = true;
            ckboxNoiseAllGaussian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllPink
            // 
            ckboxNoiseAllPink.Location = new Point(250, 33);
            ckboxNoiseAllPink.Name = "ckboxNoiseAllPink";
            ckboxNoiseAllPink.Size = new Size(15, 15);
            ckboxNoiseAllPink.TabIndex = 21;
            ckboxNoiseAllPink.UseVisualStyleBackColor = true;
            ckboxNoiseAllPink.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllBrownian
            // 
            ckboxNoiseAllBrownian.Location = new Point(290, 33);
            ckboxNoiseAllBrownian.Name = "ckboxNoiseAllBrownian";
            ckboxNoiseAllBrownian.Size = new Size(15, 15);
            ckboxNoiseAllBrownian.TabIndex = 22;
            ckboxNoiseAllBrownian.UseVisualStyleBackColor = true;
            ckboxNoiseAllBrownian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseAllPerlin
            // 
            ckboxNoiseAllPerlin.Location = new Point(330, 33);
            ckboxNoiseAllPerlin.Name = "ckboxNoiseAllPerlin";
            ckboxNoiseAllPerlin.Size = new Size(15, 15);
            ckboxNoiseAllPerlin.TabIndex = 23;
            ckboxNoiseAllPerlin.UseVisualStyleBackColor = true;
            ckboxNoiseAllPerlin.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawSine
            // 
            ckboxNoiseYawSine.Location = new Point(35, 48);
            ckboxNoiseYawSine.Name = "ckboxNoiseYawSine";
            ckboxNoiseYawSine.Size = new Size(15, 15);
            ckboxNoiseYawSine.TabIndex = 24;
            ckboxNoiseYawSine.UseVisualStyleBackColor = true;
            ckboxNoiseYawSine.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawSquare
            // 
            ckboxNoiseYawSquare.Location = new Point(75, 48);
            ckboxNoiseYawSquare.Name = "ckboxNoiseYawSquare";
            ckboxNoiseYawSquare.Size = new Size(15, 15);
            ckboxNoiseYawSquare.TabIndex = 25;
            ckboxNoiseYawSquare.UseVisualStyleBackColor = true;
            ckboxNoiseYawSquare.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawTriangle
            // 
            ckboxNoiseYawTriangle.Location = new Point(115, 48);
            ckboxNoiseYawTriangle.Name = "ckboxNoiseYawTriangle";
            ckboxNoiseYawTriangle.Size = new Size(15, 15);
            ckboxNoiseYawTriangle.TabIndex = 26;
            ckboxNoiseYawTriangle.UseVisualStyleBackColor = true;
            ckboxNoiseYawTriangle.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawSawtooth
            // 
            ckboxNoiseYawSawtooth.Location = new Point(155, 48);
            ckboxNoiseYawSawtooth.Name = "ckboxNoiseYawSawtooth";
            ckboxNoiseYawSawtooth.Size = new Size(15, 15);
            ckboxNoiseYawSawtooth.TabIndex = 27;
            ckboxNoiseYawSawtooth.UseVisualStyleBackColor = true;
            ckboxNoiseYawSawtooth.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawGaussian
            // 
            ckboxNoiseYawGaussian.Location = new Point(210, 48);
            ckboxNoiseYawGaussian.Name = "ckboxNoiseYawGaussian";
            ckboxNoiseYawGaussian.Size = new Size(15, 15);
            ckboxNoiseYawGaussian.TabIndex = 28;
            ckboxNoiseYawGaussian.UseVisualStyleBackColor = true;
            ckboxNoiseYawGaussian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawPink
            // 
            ckboxNoiseYawPink.Location = new Point(250, 48);
            ckboxNoiseYawPink.Name = "ckboxNoiseYawPink";
            ckboxNoiseYawPink.Size = new Size(15, 15);
            ckboxNoiseYawPink.TabIndex = 29;
            ckboxNoiseYawPink.UseVisualStyleBackColor = true;
            ckboxNoiseYawPink.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawBrownian
            // 
            ckboxNoiseYawBrownian.Location = new Point(290, 48);
            ckboxNoiseYawBrownian.Name = "ckboxNoiseYawBrownian";
            ckboxNoiseYawBrownian.Size = new Size(15, 15);
            ckboxNoiseYawBrownian.TabIndex = 30;
            ckboxNoiseYawBrownian.UseVisualStyleBackColor = true;
            ckboxNoiseYawBrownian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseYawPerlin
            // 
            ckboxNoiseYawPerlin.Location = new Point(330, 48);
            ckboxNoiseYawPerlin.Name = "ckboxNoiseYawPerlin";
            ckboxNoiseYawPerlin.Size = new Size(15, 15);
            ckboxNoiseYawPerlin.TabIndex = 31;
            ckboxNoiseYawPerlin.UseVisualStyleBackColor = true;
            ckboxNoiseYawPerlin.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchSine
            // 
            ckboxNoisePitchSine.Location = new Point(35, 63);
            ckboxNoisePitchSine.Name = "ckboxNoisePitchSine";
            ckboxNoisePitchSine.Size = new Size(15, 15);
            ckboxNoisePitchSine.TabIndex = 32;
            ckboxNoisePitchSine.UseVisualStyleBackColor = true;
            ckboxNoisePitchSine.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchSquare
            // 
            ckboxNoisePitchSquare.Location = new Point(75, 63);
            ckboxNoisePitchSquare.Name = "ckboxNoisePitchSquare";
            ckboxNoisePitchSquare.Size = new Size(15, 15);
            ckboxNoisePitchSquare.TabIndex = 33;
            ckboxNoisePitchSquare.UseVisualStyleBackColor = true;
            ckboxNoisePitchSquare.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchTriangle
            // 
            ckboxNoisePitchTriangle.Location = new Point(115, 63);
            ckboxNoisePitchTriangle.Name = "ckboxNoisePitchTriangle";
            ckboxNoisePitchTriangle.Size = new Size(15, 15);
            ckboxNoisePitchTriangle.TabIndex = 34;
            ckboxNoisePitchTriangle.UseVisualStyleBackColor = true;
            ckboxNoisePitchTriangle.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchSawtooth
            // 
            ckboxNoisePitchSawtooth.Location = new Point(155, 63);
            ckboxNoisePitchSawtooth.Name = "ckboxNoisePitchSawtooth";
            ckboxNoisePitchSawtooth.Size = new Size(15, 15);
            ckboxNoisePitchSawtooth.TabIndex = 35;
            ckboxNoisePitchSawtooth.UseVisualStyleBackColor = true;
            ckboxNoisePitchSawtooth.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchGaussian
            // 
            ckboxNoisePitchGaussian.Location = new Point(210, 63);
            ckboxNoisePitchGaussian.Name = "ckboxNoisePitchGaussian";
            ckboxNoisePitchGaussian.Size = new Size(15, 15);
            ckboxNoisePitchGaussian.TabIndex = 36;
            ckboxNoisePitchGaussian.UseVisualStyleBackColor = true;
            ckboxNoisePitchGaussian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchPink
            // 
            ckboxNoisePitchPink.Location = new Point(250, 63);
            ckboxNoisePitchPink.Name = "ckboxNoisePitchPink";
            ckboxNoisePitchPink.Size = new Size(15, 15);
            ckboxNoisePitchPink.TabIndex = 37;
            ckboxNoisePitchPink.UseVisualStyleBackColor = true;
            ckboxNoisePitchPink.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchBrownian
            // 
            ckboxNoisePitchBrownian.Location = new Point(290, 63);
            ckboxNoisePitchBrownian.Name = "ckboxNoisePitchBrownian";
            ckboxNoisePitchBrownian.Size = new Size(15, 15);
            ckboxNoisePitchBrownian.TabIndex = 38;
            ckboxNoisePitchBrownian.UseVisualStyleBackColor = true;
            ckboxNoisePitchBrownian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoisePitchPerlin
            // 
            ckboxNoisePitchPerlin.Location = new Point(330, 63);
            ckboxNoisePitchPerlin.Name = "ckboxNoisePitchPerlin";
            ckboxNoisePitchPerlin.Size = new Size(15, 15);
            ckboxNoisePitchPerlin.TabIndex = 39;
            ckboxNoisePitchPerlin.UseVisualStyleBackColor = true;
            ckboxNoisePitchPerlin.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollSine
            // 
            ckboxNoiseRollSine.Location = new Point(35, 78);
            ckboxNoiseRollSine.Name = "ckboxNoiseRollSine";
            ckboxNoiseRollSine.Size = new Size(15, 15);
            ckboxNoiseRollSine.TabIndex = 40;
            ckboxNoiseRollSine.UseVisualStyleBackColor = true;
            ckboxNoiseRollSine.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollSquare
            // 
            ckboxNoiseRollSquare.Location = new Point(75, 78);
            ckboxNoiseRollSquare.Name = "ckboxNoiseRollSquare";
            ckboxNoiseRollSquare.Size = new Size(15, 15);
            ckboxNoiseRollSquare.TabIndex = 41;
            ckboxNoiseRollSquare.UseVisualStyleBackColor = true;
            ckboxNoiseRollSquare.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollTriangle
            // 
            ckboxNoiseRollTriangle.Location = new Point(115, 78);
            ckboxNoiseRollTriangle.Name = "ckboxNoiseRollTriangle";
            ckboxNoiseRollTriangle.Size = new Size(15, 15);
            ckboxNoiseRollTriangle.TabIndex = 42;
            ckboxNoiseRollTriangle.UseVisualStyleBackColor = true;
            ckboxNoiseRollTriangle.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollSawtooth
            // 
            ckboxNoiseRollSawtooth.Location = new Point(155, 78);
            ckboxNoiseRollSawtooth.Name = "ckboxNoiseRollSawtooth";
            ckboxNoiseRollSawtooth.Size = new Size(15, 15);
            ckboxNoiseRollSawtooth.TabIndex = 43;
            ckboxNoiseRollSawtooth.UseVisualStyleBackColor = true;
            ckboxNoiseRollSawtooth.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollGaussian
            // 
            ckboxNoiseRollGaussian.Location = new Point(210, 78);
            ckboxNoiseRollGaussian.Name = "ckboxNoiseRollGaussian";
            ckboxNoiseRollGaussian.Size = new Size(15, 15);
            ckboxNoiseRollGaussian.TabIndex = 44;
            ckboxNoiseRollGaussian.UseVisualStyleBackColor = true;
            ckboxNoiseRollGaussian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollPink
            // 
            ckboxNoiseRollPink.Location = new Point(250, 78);
            ckboxNoiseRollPink.Name = "ckboxNoiseRollPink";
            ckboxNoiseRollPink.Size = new Size(15, 15);
            ckboxNoiseRollPink.TabIndex = 45;
            ckboxNoiseRollPink.UseVisualStyleBackColor = true;
            ckboxNoiseRollPink.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollBrownian
            // 
            ckboxNoiseRollBrownian.Location = new Point(290, 78);
            ckboxNoiseRollBrownian.Name = "ckboxNoiseRollBrownian";
            ckboxNoiseRollBrownian.Size = new Size(15, 15);
            ckboxNoiseRollBrownian.TabIndex = 46;
            ckboxNoiseRollBrownian.UseVisualStyleBackColor = true;
            ckboxNoiseRollBrownian.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // ckboxNoiseRollPerlin
            // 
            ckboxNoiseRollPerlin.Location = new Point(330, 78);
            ckboxNoiseRollPerlin.Name = "ckboxNoiseRollPerlin";
            ckboxNoiseRollPerlin.Size = new Size(15, 15);
            ckboxNoiseRollPerlin.TabIndex = 47;
            ckboxNoiseRollPerlin.UseVisualStyleBackColor = true;
            ckboxNoiseRollPerlin.CheckedChanged += new EventHandler(ckboxNoise_CheckedChanged);
            // 
            // pnlNoiseSeparator
            // 
        }
    }
}
