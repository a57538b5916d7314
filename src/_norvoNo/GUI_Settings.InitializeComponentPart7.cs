#nullable disable

namespace _norvoNo {
    public partial class GUI_Settings : System.Windows.Forms.Form {
        private void InitializeComponentPart7() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI_Settings));
            this.menuDataLogIncludeHardwareProfile.Text = "hardware settings";
            this.menuDataLogIncludeHardwareProfile.Click += new System.EventHandler(menuDatalogIncludeHardwareProfile_Click);

            this.menuDataLogIncludeUserProfile.Name = "menuDataLogIncludeUserProfile";
            this.menuDataLogIncludeUserProfile.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeUserProfile.Text = "user settings";
            this.menuDataLogIncludeUserProfile.Click += new System.EventHandler(menuDataLogIncludeUserProfile_Click);

            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(232, 6);

            this.menuDataLogIncludeInputSource.Name = "menuDataLogIncludeInputSource";
            this.menuDataLogIncludeInputSource.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeInputSource.Text = "input source";
            this.menuDataLogIncludeInputSource.Click += new System.EventHandler(menuDataLogIncludeInputSource_Click);

            this.menuDataLogIncludeRawData.Name = "menuDataLogIncludeRawData";
            this.menuDataLogIncludeRawData.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeRawData.Text = "raw data";
            this.menuDataLogIncludeRawData.Click += new System.EventHandler(menuDataLogIncludeRawData_Click);

            this.menuDataLogIncludeAngAccelPer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataLogIncludeAngAccelPerYaw,
            this.menuDataLogIncludeAngAccelPerPitch,
            this.menuDataLogIncludeAngAccelPerRoll});
            this.menuDataLogIncludeAngAccelPer.Name = "menuDataLogIncludeAngAccelPer";
            this.menuDataLogIncludeAngAccelPer.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeAngAccelPer.Text = "Angular Velocities Percents";
            this.menuDataLogIncludeAngAccelPer.Click += new System.EventHandler(menuDataLogIncludeAngAccelPer_Click);

            this.menuDataLogIncludeAngAccelPerYaw.Name = "menuDataLogIncludeAngAccelPerYaw";
            this.menuDataLogIncludeAngAccelPerYaw.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludeAngAccelPerYaw.Text = "yaw";
            this.menuDataLogIncludeAngAccelPerYaw.Click += new System.EventHandler(menuDataLogIncludeAngAccelPerYaw_Click);

            this.menuDataLogIncludeAngAccelPerPitch.Name = "menuDataLogIncludeAngAccelPerPitch";
            this.menuDataLogIncludeAngAccelPerPitch.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludeAngAccelPerPitch.Text = "pitch";
            this.menuDataLogIncludeAngAccelPerPitch.Click += new System.EventHandler(menuDataLogIncludeAngAccelPerPitch_Click);

            this.menuDataLogIncludeAngAccelPerRoll.Name = "menuDataLogIncludeAngAccelPerRoll";
            this.menuDataLogIncludeAngAccelPerRoll.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludeAngAccelPerRoll.Text = "roll";
            this.menuDataLogIncludeAngAccelPerRoll.Click += new System.EventHandler(menuDataLogIncludeAngAccelPerRoll_Click);

            this.menuDataLogIncludeHeadPosDeg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataLogIncludeHeadPosDegYaw,
            this.menuDataLogIncludeHeadPosDegPitch,
            this.menuDataLogIncludeHeadPosDegRoll});
            this.menuDataLogIncludeHeadPosDeg.Name = "menuDataLogIncludeHeadPosDeg";
            this.menuDataLogIncludeHeadPosDeg.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeHeadPosDeg.Text = "Head Orientation Degrees";
            this.menuDataLogIncludeHeadPosDeg.Click += new System.EventHandler(menuDataLogIncludeHeadPosDeg_Click);

            this.menuDataLogIncludeHeadPosDegYaw.Name = "menuDataLogIncludeHeadPosDegYaw";
            this.menuDataLogIncludeHeadPosDegYaw.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludeHeadPosDegYaw.Text = "yaw";
            this.menuDataLogIncludeHeadPosDegYaw.Click += new System.EventHandler(menuDataLogIncludeHeadPosDegYaw_Click);

            this.menuDataLogIncludeHeadPosDegPitch.Name = "menuDataLogIncludeHeadPosDegPitch";
            this.menuDataLogIncludeHeadPosDegPitch.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludeHeadPosDegPitch.Text = "pitch";
            this.menuDataLogIncludeHeadPosDegPitch.Click += new System.EventHandler(menuDataLogIncludeHeadPosDegPitch_Click);

            this.menuDataLogIncludeHeadPosDegRoll.Name = "menuDataLogIncludeHeadPosDegRoll";
            this.menuDataLogIncludeHeadPosDegRoll.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludeHeadPosDegRoll.Text = "roll";
            this.menuDataLogIncludeHeadPosDegRoll.Click += new System.EventHandler(menuDataLogIncludeHeadPosDegRoll_Click);

            this.menuDataLogIncludePerceivedAngAccelPer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataLogIncludePerceivedAngAccelPerYaw,
            this.menuDataLogIncludePerceivedAngAccelPerPitch,
            this.menuDataLogIncludePerceivedAngAccelPerRoll});
            this.menuDataLogIncludePerceivedAngAccelPer.Name = "menuDataLogIncludePerceivedAngAccelPer";
            this.menuDataLogIncludePerceivedAngAccelPer.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludePerceivedAngAccelPer.Text = "Perceived Velocities Percents";
            this.menuDataLogIncludePerceivedAngAccelPer.Click += new System.EventHandler(menuDataLogIncludePerceivedAngAccelPer_Click);

            this.menuDataLogIncludePerceivedAngAccelPerYaw.Name = "menuDataLogIncludePerceivedAngAccelPerYaw";
            this.menuDataLogIncludePerceivedAngAccelPerYaw.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludePerceivedAngAccelPerYaw.Text = "yaw";
            this.menuDataLogIncludePerceivedAngAccelPerYaw.Click += new System.EventHandler(menuDataLogIncludePerceivedAngAccelPerYaw_Click);

            this.menuDataLogIncludePerceivedAngAccelPerPitch.Name = "menuDataLogIncludePerceivedAngAccelPerPitch";
            this.menuDataLogIncludePerceivedAngAccelPerPitch.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludePerceivedAngAccelPerPitch.Text = "pitch";
            this.menuDataLogIncludePerceivedAngAccelPerPitch.Click += new System.EventHandler(menuDataLogIncludePerceivedAngAccelPerPitch_Click);

            this.menuDataLogIncludePerceivedAngAccelPerRoll.Name = "menuDataLogIncludePerceivedAngAccelPerRoll";
            this.menuDataLogIncludePerceivedAngAccelPerRoll.Size = new System.Drawing.Size(101, 22);
            this.menuDataLogIncludePerceivedAngAccelPerRoll.Text = "roll";
            this.menuDataLogIncludePerceivedAngAccelPerRoll.Click += new System.EventHandler(menuDataLogIncludePerceivedAngAccelPerRoll_Click);

            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(232, 6);

            this.menuDataLogIncludeStimCurrents.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataLogIncludeStimCurrentsYaw,
            this.menuDataLogIncludeStimCurrentsPitch,
            this.menuDataLogIncludeStimCurrentsRoll});
            this.menuDataLogIncludeStimCurrents.Name = "menuDataLogIncludeStimCurrents";
            this.menuDataLogIncludeStimCurrents.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeStimCurrents.Text = "Stimulation Currents";
            this.menuDataLogIncludeStimCurrents.Click += new System.EventHandler(menuDataLogIncludeStimCurrents_Click);

            this.menuDataLogIncludeStimCurrentsYaw.Name = "menuDataLogIncludeStimCurrentsYaw";
            this.menuDataLogIncludeStimCurrentsYaw.Size = new System.Drawing.Size(145, 22);
            this.menuDataLogIncludeStimCurrentsYaw.Text = "yaw current";
            this.menuDataLogIncludeStimCurrentsYaw.Click += new System.EventHandler(menuDataLogIncludeStimCurrentsYaw_Click);

            this.menuDataLogIncludeStimCurrentsPitch.Name = "menuDataLogIncludeStimCurrentsPitch";
            this.menuDataLogIncludeStimCurrentsPitch.Size = new System.Drawing.Size(145, 22);
            this.menuDataLogIncludeStimCurrentsPitch.Text = "pitch current";
            this.menuDataLogIncludeStimCurrentsPitch.Click += new System.EventHandler(menuDataLogIncludeStimCurrentsPitch_Click);

            this.menuDataLogIncludeStimCurrentsRoll.Name = "menuDataLogIncludeStimCurrentsRoll";
            this.menuDataLogIncludeStimCurrentsRoll.Size = new System.Drawing.Size(145, 22);
            this.menuDataLogIncludeStimCurrentsRoll.Text = "roll current";
            this.menuDataLogIncludeStimCurrentsRoll.Click += new System.EventHandler(menuDataLogIncludeStimCurrentsRoll_Click);

            this.menuDataLogIncludeElectrodes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataLogIncludeElectrodesE1,
            this.menuDataLogIncludeElectrodesE2,
            this.menuDataLogIncludeElectrodesE3,
            this.menuDataLogIncludeElectrodesE4});
            this.menuDataLogIncludeElectrodes.Name = "menuDataLogIncludeElectrodes";
            this.menuDataLogIncludeElectrodes.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeElectrodes.Text = "Stimulation Electrodes";
            this.menuDataLogIncludeElectrodes.Click += new System.EventHandler(menuDataLogIncludeElectrodes_Click);

            this.menuDataLogIncludeElectrodesE1.Name = "menuDataLogIncludeElectrodesE1";
            this.menuDataLogIncludeElectrodesE1.Size = new System.Drawing.Size(137, 22);
            this.menuDataLogIncludeElectrodesE1.Text = "electrode 1";
            this.menuDataLogIncludeElectrodesE1.Click += new System.EventHandler(menuDataLogIncludeElectrodesE1_Click);

            this.menuDataLogIncludeElectrodesE2.Name = "menuDataLogIncludeElectrodesE2";
            this.menuDataLogIncludeElectrodesE2.Size = new System.Drawing.Size(137, 22);
            this.menuDataLogIncludeElectrodesE2.Text = "electrode 2";
            this.menuDataLogIncludeElectrodesE2.Click += new System.EventHandler(menuDataLogIncludeElectrodesE2_Click);

            this.menuDataLogIncludeElectrodesE3.Name = "menuDataLogIncludeElectrodesE3";
            this.menuDataLogIncludeElectrodesE3.Size = new System.Drawing.Size(137, 22);
            this.menuDataLogIncludeElectrodesE3.Text = "electrode 3";
            this.menuDataLogIncludeElectrodesE3.Click += new System.EventHandler(menuDataLogIncludeElectrodesE3_Click);

            this.menuDataLogIncludeElectrodesE4.Name = "menuDataLogIncludeElectrodesE4";
            this.menuDataLogIncludeElectrodesE4.Size = new System.Drawing.Size(137, 22);
            this.menuDataLogIncludeElectrodesE4.Text = "electrode 4";
            this.menuDataLogIncludeElectrodesE4.Click += new System.EventHandler(menuDataLogIncludeElectrodesE4_Click);

            this.menuDataLogIncludeStimCommands.Name = "menuDataLogIncludeStimCommands";
            this.menuDataLogIncludeStimCommands.Size = new System.Drawing.Size(235, 22);
            this.menuDataLogIncludeStimCommands.Text = "stim commands";
            this.menuDataLogIncludeStimCommands.Click += new System.EventHandler(menuDataLogIncludeStimCommands_Click);

            this.menuGraphics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettings2DModels,
            this.menuSettings3Dmodels,
            this.tlsrpModels,
            this.menuSettingsShowArrows,
            this.menuSettingsShowCurrentVals,
            this.menuSettingsShowElectrodeVals,
            this.tlsrpShowValues,
            this.sizeChangeToolStripMenuItem});
            this.menuGraphics.Font = new System.Drawing.Font("Maven Pro", 9F);
            this.menuGraphics.Name = "menuGraphics";
            this.menuGraphics.Size = new System.Drawing.Size(67, 20);
            this.menuGraphics.Text = "Graphics";

            this.menuSettings2DModels.Name = "menuSettings2DModels";
            this.menuSettings2DModels.Size = new System.Drawing.Size(198, 22);
            this.menuSettings2DModels.Text = "plane 3D model";
            this.menuSettings2DModels.Click += new System.EventHandler(menuSettings2DModels_Click);

            this.menuSettings3Dmodels.Name = "menuSettings3Dmodels";
            this.menuSettings3Dmodels.Size = new System.Drawing.Size(198, 22);
            this.menuSettings3Dmodels.Text = "head 3D model";
            this.menuSettings3Dmodels.Click += new System.EventHandler(menuSettings3Dmodels_Click);

            this.tlsrpModels.Name = "tlsrpModels";
            this.tlsrpModels.Size = new System.Drawing.Size(195, 6);

            this.menuSettingsShowArrows.Name = "menuSettingsShowArrows";
            this.menuSettingsShowArrows.Size = new System.Drawing.Size(198, 22);
            this.menuSettingsShowArrows.Text = "show arrows";
            this.menuSettingsShowArrows.Click += new System.EventHandler(menuSettingsShowArrows_Click);

            this.menuSettingsShowCurrentVals.Name = "menuSettingsShowCurrentVals";
            this.menuSettingsShowCurrentVals.Size = new System.Drawing.Size(198, 22);
            this.menuSettingsShowCurrentVals.Text = "show current values";
            this.menuSettingsShowCurrentVals.Click += new System.EventHandler(menuSettingsShowCurrentVals_Click);

            this.menuSettingsShowElectrodeVals.Name = "menuSettingsShowElectrodeVals";
            this.menuSettingsShowElectrodeVals.Size = new System.Drawing.Size(198, 22);
            this.menuSettingsShowElectrodeVals.Text = "show electrode values";
            this.menuSettingsShowElectrodeVals.Click += new System.EventHandler(menuSettingsShowElectrodeVals_Click);

            this.tlsrpShowValues.Name = "tlsrpShowValues";
            this.tlsrpShowValues.Size = new System.Drawing.Size(195, 6);

            this.sizeChangeToolStripMenuItem.Name = "sizeChangeToolStripMenuItem";
            this.sizeChangeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sizeChangeToolStripMenuItem.Text = "size change";
            this.sizeChangeToolStripMenuItem.Click += new System.EventHandler(sizeChangeToolStripMenuItem_Click);

            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettingsProfile,
            this.toolStripSeparatorSettingsProfile,
            this.menuSettingsShowErrors,
            this.toolStripSeparator32,
            this.menuSettingsCheckForUpdate,
            this.menuSettingsHardwareVer,
            this.tlsrpSensModels,
            this.menuSettingsSensitivityModelType,
            this.menuSettingsStimRate,
            this.tlstripStimOnset,
            this.menuSettingsExport,
            this.menuSettingsImport,
            this.tlsrpResetRegistry,
            this.menuSettingsResetRegistry});
            this.menuSettings.Font = new System.Drawing.Font("Maven Pro", 9F);
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Size = new System.Drawing.Size(63, 20);
            this.menuSettings.Text = "Settings";

            this.menuSettingsProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menucmboxSettingsProfile,
            this.toolStripSeparator35,
            this.menuSettingsProfileSave,
            this.menuSettingsProfileDelete});
            this.menuSettingsProfile.Name = "menuSettingsProfile";
            this.menuSettingsProfile.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsProfile.Text = "Profile";

            this.menucmboxSettingsProfile.Name = "menucmboxSettingsProfile";
            this.menucmboxSettingsProfile.Size = new System.Drawing.Size(121, 23);
            this.menucmboxSettingsProfile.SelectedIndexChanged += new System.EventHandler(menucmboxSettingsProfile_SelectedIndexChanged);

            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(178, 6);

            this.menuSettingsProfileSave.Name = "menuSettingsProfileSave";
            this.menuSettingsProfileSave.Size = new System.Drawing.Size(181, 22);
            this.menuSettingsProfileSave.Text = "SAVE PROFILE";
            this.menuSettingsProfileSave.Click += new System.EventHandler(menuSettingsProfileSave_Click);

            this.menuSettingsProfileDelete.Name = "menuSettingsProfileDelete";
            this.menuSettingsProfileDelete.Size = new System.Drawing.Size(181, 22);
            this.menuSettingsProfileDelete.Text = "DELETE PROFILE";
            this.menuSettingsProfileDelete.Click += new System.EventHandler(menuSettingsProfileDelete_Click);

            this.toolStripSeparatorSettingsProfile.Name = "toolStripSeparatorSettingsProfile";
            this.toolStripSeparatorSettingsProfile.Size = new System.Drawing.Size(209, 6);

            this.menuSettingsShowErrors.Name = "menuSettingsShowErrors";
            this.menuSettingsShowErrors.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsShowErrors.Text = "show errors";
            this.menuSettingsShowErrors.Click += new System.EventHandler(menuSettingsShowErrors_Click);

            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(209, 6);

            this.menuSettingsCheckForUpdate.Name = "menuSettingsCheckForUpdate";
            this.menuSettingsCheckForUpdate.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsCheckForUpdate.Text = "CHECK FOR UPDATES";
            this.menuSettingsCheckForUpdate.Click += new System.EventHandler(menuSettingsCheckForUpdate_Click);

            this.menuSettingsHardwareVer.Name = "menuSettingsHardwareVer";
            this.menuSettingsHardwareVer.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsHardwareVer.Text = "GET HARDWARE VER";
            this.menuSettingsHardwareVer.Click += new System.EventHandler(menuSettingsHardwareVer_Click);

            this.tlsrpSensModels.Name = "tlsrpSensModels";
            this.tlsrpSensModels.Size = new System.Drawing.Size(209, 6);

            this.menuSettingsSensitivityModelType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettingsSensitivityModelLinear,
            this.menuSettingsSensitivityModelCubic,
            this.menuSettingsSensitivityModelLogarithmic,
            this.menuSettingsSensitivityModelHill});
            this.menuSettingsSensitivityModelType.Name = "menuSettingsSensitivityModelType";
            this.menuSettingsSensitivityModelType.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsSensitivityModelType.Text = "Sensitivity Model Types";

            this.menuSettingsSensitivityModelLinear.CheckOnClick = true;
            this.menuSettingsSensitivityModelLinear.Name = "menuSettingsSensitivityModelLinear";
            this.menuSettingsSensitivityModelLinear.Size = new System.Drawing.Size(180, 22);
            this.menuSettingsSensitivityModelLinear.Text = "Linear";
            this.menuSettingsSensitivityModelLinear.Click += new System.EventHandler(menuSettingsSensitivityModelLinear_Click);

            this.menuSettingsSensitivityModelCubic.CheckOnClick = true;
            this.menuSettingsSensitivityModelCubic.Name = "menuSettingsSensitivityModelCubic";
            this.menuSettingsSensitivityModelCubic.Size = new System.Drawing.Size(180, 22);
            this.menuSettingsSensitivityModelCubic.Text = "Cubic";
            this.menuSettingsSensitivityModelCubic.Click += new System.EventHandler(menuSettingsSensitivityModelCubic_Click);

            this.menuSettingsSensitivityModelLogarithmic.CheckOnClick = true;
            this.menuSettingsSensitivityModelLogarithmic.Name = "menuSettingsSensitivityModelLogarithmic";
            this.menuSettingsSensitivityModelLogarithmic.Size = new System.Drawing.Size(180, 22);
            this.menuSettingsSensitivityModelLogarithmic.Text = "Logarithmic";
            this.menuSettingsSensitivityModelLogarithmic.Click += new System.EventHandler(menuSettingsSensitivityModelLogarithmic_Click);

            this.menuSettingsSensitivityModelHill.CheckOnClick = true;
            this.menuSettingsSensitivityModelHill.Name = "menuSettingsSensitivityModelHill";
            this.menuSettingsSensitivityModelHill.Size = new System.Drawing.Size(180, 22);
            this.menuSettingsSensitivityModelHill.Text = "Hill";
            this.menuSettingsSensitivityModelHill.Click += new System.EventHandler(menuSettingsSensitivityModelHill_Click);

            this.tlstripStimOnset.Name = "tlstripStimOnset";
            this.tlstripStimOnset.Size = new System.Drawing.Size(209, 6);

            this.menuSettingsStimRate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettingsRateHardware,
            this.menutxtboxSettingsHardwareRate,
            this.menuSettingsRateSensation,
            this.menutxtboxSettingsStimRate,
            this.toolStripSeparator24,
            this.menuSettingsOnsetShow});
            this.menuSettingsStimRate.Name = "menuSettingsStimRate";
            this.menuSettingsStimRate.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsStimRate.Text = "Max Stim Rate of Change";

            this.menuSettingsRateHardware.Name = "menuSettingsRateHardware";
            this.menuSettingsRateHardware.Size = new System.Drawing.Size(195, 22);
            this.menuSettingsRateHardware.Text = "Hardware (bit / write)";

            this.menutxtboxSettingsHardwareRate.Name = "menutxtboxSettingsHardwareRate";
            this.menutxtboxSettingsHardwareRate.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxSettingsHardwareRate.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxSettingsHardwareRate_KeyDown);
            this.menutxtboxSettingsHardwareRate.TextChanged += new System.EventHandler(menutxtboxSettingsHardwareRate_TextChanged);

            this.menuSettingsRateSensation.Name = "menuSettingsRateSensation";
            this.menuSettingsRateSensation.Size = new System.Drawing.Size(195, 22);
            this.menuSettingsRateSensation.Text = "Sensation (mA / s)";

            this.menutxtboxSettingsStimRate.Name = "menutxtboxSettingsStimRate";
            this.menutxtboxSettingsStimRate.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxSettingsStimRate.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxSettingsStimRate_KeyDown);
            this.menutxtboxSettingsStimRate.TextChanged += new System.EventHandler(menutxtboxSettingsStimRate_TextChanged);

            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(192, 6);

            this.menuSettingsOnsetShow.Name = "menuSettingsOnsetShow";
            this.menuSettingsOnsetShow.Size = new System.Drawing.Size(195, 22);
            this.menuSettingsOnsetShow.Text = "Show Values";
            this.menuSettingsOnsetShow.Click += new System.EventHandler(menuSettingsOnsetShow_Click);

            this.menuSettingsExport.Name = "menuSettingsExport";
            this.menuSettingsExport.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsExport.Text = "EXPORT SETTINGS";
            this.menuSettingsExport.Click += new System.EventHandler(menuSettingsExport_Click);

            this.menuSettingsImport.Name = "menuSettingsImport";
            this.menuSettingsImport.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsImport.Text = "IMPORT SETTINGS";
            this.menuSettingsImport.Click += new System.EventHandler(menuSettingsImport_Click);

            this.tlsrpResetRegistry.Name = "tlsrpResetRegistry";
            this.tlsrpResetRegistry.Size = new System.Drawing.Size(209, 6);

            this.menuSettingsResetRegistry.Name = "menuSettingsResetRegistry";
            this.menuSettingsResetRegistry.Size = new System.Drawing.Size(212, 22);
            this.menuSettingsResetRegistry.Text = "RESET REGISTRY";
            this.menuSettingsResetRegistry.Click += new System.EventHandler(menuResetRegistry_Click);

            this.txtboxSerialHardware.Location = new System.Drawing.Point(WM_SETREDRAW, 290);
            this.txtboxSerialHardware.Name = "txtboxSerialHardware";
            this.txtboxSerialHardware.Size = new System.Drawing.Size(495, 22);
            this.txtboxSerialHardware.TabIndex = 75;
            this.txtboxSerialHardware.KeyDown += new System.Windows.Forms.KeyEventHandler(txtboxSerialHardware_KeyDown);

            this.gpboxInputStatus.Controls.Add(this.gpboxUdpPort);
            this.gpboxInputStatus.Controls.Add(this.gpboxTxtfile);
            this.gpboxInputStatus.Controls.Add(this.gpboxComPort);
            this.gpboxInputStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gpboxInputStatus.Location = new System.Drawing.Point(5, 166);
            this.gpboxInputStatus.Name = "gpboxInputStatus";
            this.gpboxInputStatus.Size = new System.Drawing.Size(567, 104);
            this.gpboxInputStatus.TabIndex = 82;
            this.gpboxInputStatus.TabStop = false;
            this.gpboxInputStatus.Text = "Inputs Status";

            this.gpboxUdpPort.Controls.Add(this.lblUdpSocketStatus);
            this.gpboxUdpPort.Controls.Add(this.lblUdpAllowWrite);
            this.gpboxUdpPort.Controls.Add(this.lblUdpDataBytesIn);
            this.gpboxUdpPort.Controls.Add(this.lblUdpAllowText);
            this.gpboxUdpPort.Controls.Add(this.lblUdpSocketStatusText);
            this.gpboxUdpPort.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxUdpPort.Location = new System.Drawing.Point(195, 15);
            this.gpboxUdpPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gpboxUdpPort.Name = "gpboxUdpPort";
            this.gpboxUdpPort.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gpboxUdpPort.Size = new System.Drawing.Size(177, 81);
            this.gpboxUdpPort.TabIndex = 6;
            this.gpboxUdpPort.TabStop = false;
            this.gpboxUdpPort.Text = "UDP Port";

            this.lblUdpSocketStatus.AutoSize = true;
            this.lblUdpSocketStatus.Font = new System.Drawing.Font("Maven Pro Medium", 8.999999F);
            this.lblUdpSocketStatus.Location = new System.Drawing.Point(82, 20);
            this.lblUdpSocketStatus.Name = "lblUdpSocketStatus";
            this.lblUdpSocketStatus.Size = new System.Drawing.Size(40, 16);
            this.lblUdpSocketStatus.TabIndex = 5;
            this.lblUdpSocketStatus.Tag = "MavenProMed";
            this.lblUdpSocketStatus.Text = "OPEN";

            this.lblUdpAllowWrite.AutoSize = true;
            this.lblUdpAllowWrite.Font = new System.Drawing.Font("Maven Pro Medium", 9F);
            this.lblUdpAllowWrite.Location = new System.Drawing.Point(76, 40);
            this.lblUdpAllowWrite.Name = "lblUdpAllowWrite";
            this.lblUdpAllowWrite.Size = new System.Drawing.Size(30, 16);
            this.lblUdpAllowWrite.TabIndex = 4;
            this.lblUdpAllowWrite.Tag = "MavenProMed";
            this.lblUdpAllowWrite.Text = "OFF";
            this.lblUdpAllowWrite.Click += new System.EventHandler(lblUdpAllowWrite_Click);

            this.lblUdpDataBytesIn.AutoSize = true;
            this.lblUdpDataBytesIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUdpDataBytesIn.Location = new System.Drawing.Point(2, 60);
            this.lblUdpDataBytesIn.Name = "lblUdpDataBytesIn";
            this.lblUdpDataBytesIn.Size = new System.Drawing.Size(95, 16);
            this.lblUdpDataBytesIn.TabIndex = 2;
            this.lblUdpDataBytesIn.Text = "Data Bytes in: 0";

            this.lblUdpAllowText.AutoSize = true;
            this.lblUdpAllowText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUdpAllowText.Location = new System.Drawing.Point(2, 40);
            this.lblUdpAllowText.Name = "lblUdpAllowText";
            this.lblUdpAllowText.Size = new System.Drawing.Size(80, 16);
            this.lblUdpAllowText.TabIndex = 1;
            this.lblUdpAllowText.Text = "Allow Write: ";

            this.lblUdpSocketStatusText.AutoSize = true;
            this.lblUdpSocketStatusText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUdpSocketStatusText.Location = new System.Drawing.Point(2, 20);
            this.lblUdpSocketStatusText.Name = "lblUdpSocketStatusText";
            this.lblUdpSocketStatusText.Size = new System.Drawing.Size(85, 16);
            this.lblUdpSocketStatusText.TabIndex = 0;
            this.lblUdpSocketStatusText.Text = "Socket Status:";

            this.gpboxTxtfile.Controls.Add(this.lblTextfileCompletion);
            this.gpboxTxtfile.Controls.Add(this.lblTextfileStatus);
            this.gpboxTxtfile.Controls.Add(this.lblTextfileCompletionText);
            this.gpboxTxtfile.Controls.Add(this.lblTxtfileStatusText);
            this.gpboxTxtfile.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxTxtfile.Location = new System.Drawing.Point(381, 15);
            this.gpboxTxtfile.Margin = new System.Windows.Forms.Padding(5);
            this.gpboxTxtfile.Name = "gpboxTxtfile";
            this.gpboxTxtfile.Padding = new System.Windows.Forms.Padding(5);
            this.gpboxTxtfile.Size = new System.Drawing.Size(177, 81);
            this.gpboxTxtfile.TabIndex = 7;
            this.gpboxTxtfile.TabStop = false;
            this.gpboxTxtfile.Text = "Text File";

            this.lblTextfileCompletion.AutoSize = true;
            this.lblTextfileCompletion.Font = new System.Drawing.Font("Maven Pro Medium", 9F);
            this.lblTextfileCompletion.Location = new System.Drawing.Point(maxQueueSize, 60);
            this.lblTextfileCompletion.Name = "lblTextfileCompletion";
            this.lblTextfileCompletion.Size = new System.Drawing.Size(24, 16);
            this.lblTextfileCompletion.TabIndex = 6;
            this.lblTextfileCompletion.Tag = "MavenProMed";
            this.lblTextfileCompletion.Text = "0%";

            this.lblTextfileStatus.AutoSize = true;
            this.lblTextfileStatus.Font = new System.Drawing.Font("Maven Pro Medium", 8.999999F);
            this.lblTextfileStatus.Location = new System.Drawing.Point(73, 20);
            this.lblTextfileStatus.Name = "lblTextfileStatus";
            this.lblTextfileStatus.Size = new System.Drawing.Size(65, 16);
            this.lblTextfileStatus.TabIndex = 5;
            this.lblTextfileStatus.Tag = "MavenProMed";
            this.lblTextfileStatus.Text = "RELEASED";

            this.lblTextfileCompletionText.AutoSize = true;
            this.lblTextfileCompletionText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTextfileCompletionText.Location = new System.Drawing.Point(2, 60);
            this.lblTextfileCompletionText.Name = "lblTextfileCompletionText";
            this.lblTextfileCompletionText.Size = new System.Drawing.Size(maxQueueSize, 16);
            this.lblTextfileCompletionText.TabIndex = 2;
            this.lblTextfileCompletionText.Text = "File Completion: ";

            this.lblTxtfileStatusText.AutoSize = true;
            this.lblTxtfileStatusText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtfileStatusText.Location = new System.Drawing.Point(2, 20);
            this.lblTxtfileStatusText.Name = "lblTxtfileStatusText";
            this.lblTxtfileStatusText.Size = new System.Drawing.Size(72, 16);
            this.lblTxtfileStatusText.TabIndex = 0;
            this.lblTxtfileStatusText.Text = "Text Status:";

            this.btnHardwareSend.Location = new System.Drawing.Point(510, 290);
            this.btnHardwareSend.Name = "btnHardwareSend";
            this.btnHardwareSend.Size = new System.Drawing.Size(62, 22);
            this.btnHardwareSend.TabIndex = 76;
            this.btnHardwareSend.Text = "Send";
            this.btnHardwareSend.UseVisualStyleBackColor = true;
            this.btnHardwareSend.Click += new System.EventHandler(btnSerialSend_Click);

            this.btnClear.Location = new System.Drawing.Point(510, 319);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 23);
            this.btnClear.TabIndex = 93;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(btnClear_Click);

            this.lblHardware.AutoSize = true;
            this.lblHardware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHardware.Location = new System.Drawing.Point(5, 272);
            this.lblHardware.Name = "lblHardware";
            this.lblHardware.Size = new System.Drawing.Size(114, 16);
            this.lblHardware.TabIndex = 84;
            this.lblHardware.Text = "Send Data to Inputs";

            this.lblMonitor.AutoSize = true;
            this.lblMonitor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMonitor.Location = new System.Drawing.Point(5, 323);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Size = new System.Drawing.Size(49, 16);
            this.lblMonitor.TabIndex = 94;
            this.lblMonitor.Text = "Monitor";

            this.gpboxAxisOrientation.Controls.Add(this.pnlAxisOrientPlane);
            this.gpboxAxisOrientation.Location = new System.Drawing.Point(205, 27);
            this.gpboxAxisOrientation.Name = "gpboxAxisOrientation";
            this.gpboxAxisOrientation.Size = new System.Drawing.Size(224, 141);
            this.gpboxAxisOrientation.TabIndex = 95;
            this.gpboxAxisOrientation.TabStop = false;
            this.gpboxAxisOrientation.Text = "Input Axis Orientation";

            this.pnlAxisOrientPlane.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAxisOrientPlane.BackgroundImage")));
            this.pnlAxisOrientPlane.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlAxisOrientPlane.Controls.Add(this.lblAxisOrientRollPos);
            this.pnlAxisOrientPlane.Controls.Add(this.lblAxisOrientYawPos);
            this.pnlAxisOrientPlane.Controls.Add(this.pcboxAxisOrientPitch);
            this.pnlAxisOrientPlane.Controls.Add(this.lblAxisOrientPitchPos);
            this.pnlAxisOrientPlane.Controls.Add(this.pcboxAxisOrientRoll);
            this.pnlAxisOrientPlane.Controls.Add(this.pcboxAxisOrientYaw);
            this.pnlAxisOrientPlane.Location = new System.Drawing.Point(6, 19);
            this.pnlAxisOrientPlane.Name = "pnlAxisOrientPlane";
            this.pnlAxisOrientPlane.Size = new System.Drawing.Size(213, 116);
            this.pnlAxisOrientPlane.TabIndex = 81;

            this.lblAxisOrientRollPos.AutoSize = true;
            this.lblAxisOrientRollPos.BackColor = System.Drawing.Color.Transparent;
            this.lblAxisOrientRollPos.Font = new System.Drawing.Font("Maven Pro Medium", 9F, System.Drawing.FontStyle.Bold);
            this.lblAxisOrientRollPos.ForeColor = System.Drawing.Color.Red;
            this.lblAxisOrientRollPos.Location = new System.Drawing.Point(1, 99);
            this.lblAxisOrientRollPos.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAxisOrientRollPos.Name = "lblAxisOrientRollPos";
            this.lblAxisOrientRollPos.Size = new System.Drawing.Size(46, 16);
            this.lblAxisOrientRollPos.TabIndex = maxQueueSize;
            this.lblAxisOrientRollPos.Tag = "MavenProMed";
            this.lblAxisOrientRollPos.Text = "Roll (+)";

            this.lblAxisOrientYawPos.AutoSize = true;
            this.lblAxisOrientYawPos.BackColor = System.Drawing.Color.Transparent;
            this.lblAxisOrientYawPos.Font = new System.Drawing.Font("Maven Pro Medium", 9F, System.Drawing.FontStyle.Bold);
            this.lblAxisOrientYawPos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(102)))));
            this.lblAxisOrientYawPos.Location = new System.Drawing.Point(30, 2);
            this.lblAxisOrientYawPos.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAxisOrientYawPos.Name = "lblAxisOrientYawPos";
            this.lblAxisOrientYawPos.Size = new System.Drawing.Size(49, 16);
            this.lblAxisOrientYawPos.TabIndex = 98;
            this.lblAxisOrientYawPos.Tag = "MavenProMed";
            this.lblAxisOrientYawPos.Text = "Yaw (+)";

            this.pcboxAxisOrientPitch.BackColor = System.Drawing.Color.Transparent;
            this.pcboxAxisOrientPitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcboxAxisOrientPitch.Location = new System.Drawing.Point(144, 52);
            this.pcboxAxisOrientPitch.Name = "pcboxAxisOrientPitch";
            this.pcboxAxisOrientPitch.Size = new System.Drawing.Size(34, 51);
            this.pcboxAxisOrientPitch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxAxisOrientPitch.TabIndex = 97;
            this.pcboxAxisOrientPitch.TabStop = false;

            this.lblAxisOrientPitchPos.AutoSize = true;
            this.lblAxisOrientPitchPos.BackColor = System.Drawing.Color.Transparent;
            this.lblAxisOrientPitchPos.Font = new System.Drawing.Font("Maven Pro Medium", 9F, System.Drawing.FontStyle.Bold);
            this.lblAxisOrientPitchPos.ForeColor = System.Drawing.Color.Cyan;
            this.lblAxisOrientPitchPos.Location = new System.Drawing.Point(149, maxQueueSize);
            this.lblAxisOrientPitchPos.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAxisOrientPitchPos.Name = "lblAxisOrientPitchPos";
            this.lblAxisOrientPitchPos.Size = new System.Drawing.Size(54, 16);
            this.lblAxisOrientPitchPos.TabIndex = 99;
            this.lblAxisOrientPitchPos.Tag = "MavenProMed";
            this.lblAxisOrientPitchPos.Text = "Pitch (+)";

            this.pcboxAxisOrientRoll.BackColor = System.Drawing.Color.Transparent;
            this.pcboxAxisOrientRoll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcboxAxisOrientRoll.Location = new System.Drawing.Point(20, 50);
            this.pcboxAxisOrientRoll.Name = "pcboxAxisOrientRoll";
            this.pcboxAxisOrientRoll.Size = new System.Drawing.Size(32, 50);
            this.pcboxAxisOrientRoll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxAxisOrientRoll.TabIndex = 96;
            this.pcboxAxisOrientRoll.TabStop = false;

            this.pcboxAxisOrientYaw.BackColor = System.Drawing.Color.Transparent;
            this.pcboxAxisOrientYaw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pcboxAxisOrientYaw.Location = new System.Drawing.Point(63, 21);
            this.pcboxAxisOrientYaw.Name = "pcboxAxisOrientYaw";
            this.pcboxAxisOrientYaw.Size = new System.Drawing.Size(60, 24);
            this.pcboxAxisOrientYaw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxAxisOrientYaw.TabIndex = 95;
            this.pcboxAxisOrientYaw.TabStop = false;

            this.pcboxTimecodes.BackColor = System.Drawing.Color.Transparent;
            this.pcboxTimecodes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcboxTimecodes.Location = new System.Drawing.Point(417, 320);
            this.pcboxTimecodes.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxTimecodes.Name = "pcboxTimecodes";
            this.pcboxTimecodes.Size = new System.Drawing.Size(23, 23);
            this.pcboxTimecodes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxTimecodes.TabIndex = 99;
            this.pcboxTimecodes.TabStop = false;
            this.tltpTimestamps.SetToolTip(this.pcboxTimecodes, "Toggle Timestamps");
            this.pcboxTimecodes.Click += new System.EventHandler(pcboxTimecodes_Click);
            this.pcboxTimecodes.MouseLeave += new System.EventHandler(pcboxTimecodes_MouseLeave);
            this.pcboxTimecodes.MouseHover += new System.EventHandler(pcboxTimecodes_MouseHover);

            this.pcboxInputName.BackColor = System.Drawing.Color.Transparent;
            this.pcboxInputName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcboxInputName.Location = new System.Drawing.Point(450, 320);
            this.pcboxInputName.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxInputName.Name = "pcboxInputName";
            this.pcboxInputName.Size = new System.Drawing.Size(23, 23);
            this.pcboxInputName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxInputName.TabIndex = 98;
            this.pcboxInputName.TabStop = false;
            this.tltpInputName.SetToolTip(this.pcboxInputName, "Toggle Input Data");
            this.pcboxInputName.Click += new System.EventHandler(pcboxInputName_Click);
            this.pcboxInputName.MouseLeave += new System.EventHandler(pcboxInputName_MouseLeave);
            this.pcboxInputName.MouseHover += new System.EventHandler(pcboxInputName_MouseHover);

            this.pcboxAutoscroll.BackColor = System.Drawing.Color.Transparent;
            this.pcboxAutoscroll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcboxAutoscroll.Location = new System.Drawing.Point(483, 320);
            this.pcboxAutoscroll.Margin = new System.Windows.Forms.Padding(5);
            this.pcboxAutoscroll.Name = "pcboxAutoscroll";
            this.pcboxAutoscroll.Size = new System.Drawing.Size(23, 23);
            this.pcboxAutoscroll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcboxAutoscroll.TabIndex = 97;
            this.pcboxAutoscroll.TabStop = false;
            this.tltpAutoscroll.SetToolTip(this.pcboxAutoscroll, "Toggle Autoscroll");
            this.pcboxAutoscroll.Click += new System.EventHandler(pcboxAutoscroll_Click);
            this.pcboxAutoscroll.MouseLeave += new System.EventHandler(pcboxAutoscroll_MouseLeave);
            this.pcboxAutoscroll.MouseHover += new System.EventHandler(pcboxAutoscroll_MouseHover);

            this.gpboxPotentialElectrodes.BackColor = System.Drawing.Color.Transparent;
            this.gpboxPotentialElectrodes.BackgroundImage = global::_norvoNo.Properties.Resources.GUI__Head_Rotation_Top;
            this.gpboxPotentialElectrodes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gpboxPotentialElectrodes.Controls.Add(this.ckboxHardwareE3);
            this.gpboxPotentialElectrodes.Controls.Add(this.ckboxHardwareE1);
            this.gpboxPotentialElectrodes.Controls.Add(this.ckboxHardwareE2);
            this.gpboxPotentialElectrodes.Controls.Add(this.ckboxHardwareE4);
            this.gpboxPotentialElectrodes.Location = new System.Drawing.Point(435, 27);
            this.gpboxPotentialElectrodes.Name = "gpboxPotentialElectrodes";
            this.gpboxPotentialElectrodes.Size = new System.Drawing.Size(137, 141);
            this.gpboxPotentialElectrodes.TabIndex = 96;
            this.gpboxPotentialElectrodes.TabStop = false;
            this.gpboxPotentialElectrodes.Text = "Potential Electrodes";

            this.ckboxHardwareE3.AutoSize = true;
            this.ckboxHardwareE3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ckboxHardwareE3.Font = new System.Drawing.Font("Maven Pro", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckboxHardwareE3.Location = new System.Drawing.Point(111, 70);
            this.ckboxHardwareE3.Name = "ckboxHardwareE3";
        }
    }
}
