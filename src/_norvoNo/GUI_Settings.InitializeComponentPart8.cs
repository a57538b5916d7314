using System.Windows.Forms;

namespace _norvoNo
{
    public partial class GUI_Settings : Form
    {

        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI_Settings));

            // ckboxHardwareE3
            // 
            ckboxHardwareE3!.Size = new System.Drawing.Size(23, 33);
            ckboxHardwareE3!.TabIndex = 70;
            ckboxHardwareE3!.Text = "E3";
            ckboxHardwareE3!.ThreeState = true;
            ckboxHardwareE3!.UseVisualStyleBackColor = true;
            ckboxHardwareE3!.CheckStateChanged += new System.EventHandler(ckboxHardwareE3_CheckStateChanged);

            // ckboxHardwareE1
            // 
            ckboxHardwareE1!.AutoSize = true;
            ckboxHardwareE1!.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            ckboxHardwareE1!.Font = new System.Drawing.Font("Maven Pro", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ckboxHardwareE1!.Location = new System.Drawing.Point(50, 32);
            ckboxHardwareE1!.Name = "ckboxHardwareE1";
            ckboxHardwareE1!.Size = new System.Drawing.Size(37, 19);
            ckboxHardwareE1!.TabIndex = 67;
            ckboxHardwareE1!.Text = "E1";
            ckboxHardwareE1!.ThreeState = true;
            ckboxHardwareE1!.UseVisualStyleBackColor = true;
            ckboxHardwareE1!.CheckStateChanged += new System.EventHandler(ckboxHardwareE1_CheckStateChanged);

            // ckboxHardwareE2
            // 
            ckboxHardwareE2!.AutoSize = true;
            ckboxHardwareE2!.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            ckboxHardwareE2!.Font = new System.Drawing.Font("Maven Pro", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ckboxHardwareE2!.Location = new System.Drawing.Point(4, 71);
            ckboxHardwareE2!.Name = "ckboxHardwareE2";
            ckboxHardwareE2!.Size = new System.Drawing.Size(23, 33);
            ckboxHardwareE2!.TabIndex = 69;
            ckboxHardwareE2!.Text = "E2";
            ckboxHardwareE2!.ThreeState = true;
            ckboxHardwareE2!.UseVisualStyleBackColor = true;
            ckboxHardwareE2!.CheckStateChanged += new System.EventHandler(ckboxHardwareE2_CheckStateChanged);

            // ckboxHardwareE4
            // 
            ckboxHardwareE4!.AutoSize = true;
            ckboxHardwareE4!.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            ckboxHardwareE4!.Font = new System.Drawing.Font("Maven Pro", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ckboxHardwareE4!.Location = new System.Drawing.Point(48, 122);
            ckboxHardwareE4!.Name = "ckboxHardwareE4";
            ckboxHardwareE4!.Size = new System.Drawing.Size(39, 19);
            ckboxHardwareE4!.TabIndex = 68;
            ckboxHardwareE4!.Text = "E4";
            ckboxHardwareE4!.ThreeState = true;
            ckboxHardwareE4!.UseVisualStyleBackColor = true;
            ckboxHardwareE4!.CheckStateChanged += new System.EventHandler(ckboxHardwareE4_CheckStateChanged);

            // gpboxChnlSens
            // 
            gpboxChnlSens!.BackColor = System.Drawing.Color.Transparent;
            gpboxChnlSens!.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            gpboxChnlSens!.Controls.Add(chnlSensChart);
            gpboxChnlSens!.Controls.Add(rdbtnChnlSensRoll!);
            gpboxChnlSens!.Controls.Add(rdbtnChnlSensPitch!);
            gpboxChnlSens!.Controls.Add(rdbtnChnlSensYaw!);
            gpboxChnlSens!.Location = new System.Drawing.Point(5, 27);
            gpboxChnlSens!.Name = "gpboxChnlSens";
            gpboxChnlSens!.Size = new System.Drawing.Size(194, 141);
            gpboxChnlSens!.TabIndex = 97;
            gpboxChnlSens!.TabStop = false;
            gpboxChnlSens!.Text = "Sensitivity Model";
            // 
            // rdbtnChnlSensRoll
            // 
            rdbtnChnlSensRoll!.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            rdbtnChnlSensRoll!.Font = new System.Drawing.Font("Maven Pro", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rdbtnChnlSensRoll!.Location = new System.Drawing.Point(167, 39);
            rdbtnChnlSensRoll!.Name = "rdbtnChnlSensRoll";
            rdbtnChnlSensRoll!.Size = new System.Drawing.Size(25, 16);
            rdbtnChnlSensRoll!.TabIndex = 50;
            rdbtnChnlSensRoll!.Text = "R";
            rdbtnChnlSensRoll!.TextAlign = System.Drawing.ContentAlignment.TopRight;
            rdbtnChnlSensRoll!.UseVisualStyleBackColor = true;
            rdbtnChnlSensRoll!.CheckedChanged += new System.EventHandler(rdbtnChnlSensRoll_CheckedChanged);
            // 
            // rdbtnChnlSensPitch
            // 
            rdbtnChnlSensPitch!.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            rdbtnChnlSensPitch!.Font = new System.Drawing.Font("Maven Pro", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rdbtnChnlSensPitch!.Location = new System.Drawing.Point(167, 24);
            rdbtnChnlSensPitch!.Name = "rdbtnChnlSensPitch";
            rdbtnChnlSensPitch!.Size = new System.Drawing.Size(25, 16);
            rdbtnChnlSensPitch!.TabIndex = 49;
            rdbtnChnlSensPitch!.Text = "P";
            rdbtnChnlSensPitch!.TextAlign = System.Drawing.ContentAlignment.TopRight;
            rdbtnChnlSensPitch!.UseVisualStyleBackColor = true;
            rdbtnChnlSensPitch!.CheckedChanged += new System.EventHandler(rdbtnChnlSensPitch_CheckedChanged);
            // 
            // rdbtnChnlSensYaw
            // 
            rdbtnChnlSensYaw!.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            rdbtnChnlSensYaw!.Checked = true;
            rdbtnChnlSensYaw!.Font = new System.Drawing.Font("Maven Pro", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rdbtnChnlSensYaw!.Location = new System.Drawing.Point(167, 9);
            rdbtnChnlSensYaw!.Name = "rdbtnChnlSensYaw";
            rdbtnChnlSensYaw!.Size = new System.Drawing.Size(25, 16);
            rdbtnChnlSensYaw!.TabIndex = 48;
            rdbtnChnlSensYaw!.TabStop = true;
            rdbtnChnlSensYaw!.Text = "Y";
            rdbtnChnlSensYaw!.TextAlign = System.Drawing.ContentAlignment.TopRight;
            rdbtnChnlSensYaw!.UseVisualStyleBackColor = true;
            rdbtnChnlSensYaw!.CheckedChanged += new System.EventHandler(rdbtnChnlSensYaw_CheckedChanged);
            // 
            // chnlSensChart
            // 
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            chnlSensChart!.BackColor = System.Drawing.Color.LightSlateGray;
            chartArea1.AxisX.LineWidth = 2;
            chartArea1.AxisX.MajorGrid.Interval = 20D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.MajorTickMark.Interval = 10D;
            chartArea1.AxisX.Maximum = 101D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY.MajorGrid.Interval = 0.2D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorTickMark.Interval = 0.1D;
            chartArea1.AxisY.Maximum = 1.01D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 100F;
            chartArea1.Position.Y = 3F;
            chnlSensChart.ChartAreas.Add(chartArea1);
            chnlSensChart.Location = new System.Drawing.Point(3, 19);
            chnlSensChart.Name = "chnlSensChart";
            series1.BorderColor = System.Drawing.Color.White;
            series1.BorderWidth = 4;
            series1.ChartArea = "1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.WhiteSmoke;
            series1.Name = "Yaw";
            chnlSensChart.Series.Add(series1);
            chnlSensChart.Size = new System.Drawing.Size(158, 116);
            chnlSensChart.TabIndex = 51;
            // 
            // GUI_Settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightSlateGray;
            ClientSize = new System.Drawing.Size(584, 706);
            Controls.Add(gpboxChnlSens);
            Controls.Add(pcboxTimecodes);
            Controls.Add(pcboxInputName);
            Controls.Add(pcboxAutoscroll);
            Controls.Add(gpboxAxisOrientation);
            Controls.Add(gpboxPotentialElectrodes);
            Controls.Add(lblMonitor);
            Controls.Add(btnClear);
            Controls.Add(lblHardware);
            Controls.Add(gpboxInputStatus);
            Controls.Add(btnHardwareSend);
            Controls.Add(txtboxSerialHardware);
            Controls.Add(txtboxMonitor);
            Controls.Add(menuMainStrip);
            Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.SystemColors.ControlText;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuMainStrip;
            Name = "GUI_Settings";
            Text = "valtaLin Settings";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(GUI_Settings_FormClosed);
            Load += new System.EventHandler(GUI_Settings_Load);
            ResizeEnd += new System.EventHandler(GUI_Settings_ResizeEnd);
            Click += new System.EventHandler(GUI_Settings_Click);
            Resize += new System.EventHandler(GUI_Settings_Resize);
            gpboxComPort!.ResumeLayout(false);
            gpboxComPort!.PerformLayout();
            menuMainStrip!.ResumeLayout(false);
            menuMainStrip!.PerformLayout();
            gpboxInputStatus!.ResumeLayout(false);
            gpboxUdpPort!.ResumeLayout(false);
            gpboxUdpPort!.PerformLayout();
            gpboxTxtfile!.ResumeLayout(false);
            gpboxTxtfile!.PerformLayout();
            gpboxAxisOrientation!.ResumeLayout(false);
            pnlAxisOrientPlane!.ResumeLayout(false);
            pnlAxisOrientPlane!.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pcboxAxisOrientPitch).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcboxAxisOrientRoll).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcboxAxisOrientYaw).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcboxTimecodes).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcboxInputName).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcboxAutoscroll).EndInit();
            gpboxPotentialElectrodes!.ResumeLayout(false);
            gpboxPotentialElectrodes!.PerformLayout();
            gpboxChnlSens!.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
