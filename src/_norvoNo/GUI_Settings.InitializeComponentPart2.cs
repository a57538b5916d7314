/*
 * Sets up the settings form's controls: the monitor box, the COM status labels, and the
 * input-formatting menus with their event handlers.
 */
using System;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class GUI_Settings : Form
    {
        /// <summary>
        /// The controls must already be constructed before this runs, since it only sets their
        /// properties.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.txtboxMonitor.Name = "txtboxMonitor";
            this.txtboxMonitor.Size = new System.Drawing.Size(561, 347);
            this.txtboxMonitor.TabIndex = 0;
            this.txtboxMonitor.Tag = "JetBrainsReg";
            this.txtboxMonitor.Text = "";
            this.txtboxMonitor.WordWrap = false;
            this.txtboxMonitor.VScroll += new System.EventHandler(this.txtboxMonitor_VScroll);
            // 
            // gpboxComPort
            // 
            this.gpboxComPort.Controls.Add(this.lblComStatus);
            this.gpboxComPort.Controls.Add(this.lblComAllowWrite);
            this.gpboxComPort.Controls.Add(this.lblComDataBytesIn);
            this.gpboxComPort.Controls.Add(this.lblComAllowText);
            this.gpboxComPort.Controls.Add(this.lblComStatusText);
            this.gpboxComPort.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gpboxComPort.Location = new System.Drawing.Point(8, 15);
            this.gpboxComPort.Margin = new System.Windows.Forms.Padding(5);
            this.gpboxComPort.Name = "gpboxComPort";
            this.gpboxComPort.Size = new System.Drawing.Size(177, 81);
            this.gpboxComPort.TabIndex = 1;
            this.gpboxComPort.TabStop = false;
            this.gpboxComPort.Text = "COM Port";
            // 
            // lblComStatus
            // 
            this.lblComStatus.AutoSize = true;
            this.lblComStatus.Font = new System.Drawing.Font("Maven Pro Medium", 8.999999F);
            this.lblComStatus.Location = new System.Drawing.Point(71, 20);
            this.lblComStatus.Name = "lblComStatus";
            this.lblComStatus.Size = new System.Drawing.Size(40, 16);
            this.lblComStatus.TabIndex = 5;
            this.lblComStatus.Tag = "MavenProMed";
            this.lblComStatus.Text = "OPEN";
            // 
            // lblComAllowWrite
            // 
            this.lblComAllowWrite.AutoSize = true;
            this.lblComAllowWrite.Font = new System.Drawing.Font("Maven Pro Medium", 9F);
            this.lblComAllowWrite.Location = new System.Drawing.Point(76, 40);
            this.lblComAllowWrite.Name = "lblComAllowWrite";
            this.lblComAllowWrite.Size = new System.Drawing.Size(30, 16);
            this.lblComAllowWrite.TabIndex = 4;
            this.lblComAllowWrite.Tag = "MavenProMed";
            this.lblComAllowWrite.Text = "OFF";
            // 
            // lblComDataBytesIn
            // 
            this.lblComDataBytesIn.AutoSize = true;
            this.lblComDataBytesIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblComDataBytesIn.Location = new System.Drawing.Point(2, 60);
            this.lblComDataBytesIn.Name = "lblComDataBytesIn";
            this.lblComDataBytesIn.Size = new System.Drawing.Size(95, 16);
            this.lblComDataBytesIn.TabIndex = 2;
            this.lblComDataBytesIn.Text = "Data Bytes in: 0";
            // 
            // lblComAllowText
            // 
            this.lblComAllowText.AutoSize = true;
            this.lblComAllowText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblComAllowText.Location = new System.Drawing.Point(2, 40);
            this.lblComAllowText.Name = "lblComAllowText";
            this.lblComAllowText.Size = new System.Drawing.Size(80, 16);
            this.lblComAllowText.TabIndex = 1;
            this.lblComAllowText.Text = "Allow Write: ";
            // 
            // lblComStatusText
            // 
            this.lblComStatusText.AutoSize = true;
            this.lblComStatusText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblComStatusText.Location = new System.Drawing.Point(2, 20);
            this.lblComStatusText.Name = "lblComStatusText";
            this.lblComStatusText.Size = new System.Drawing.Size(74, 16);
            this.lblComStatusText.TabIndex = 0;
            this.lblComStatusText.Text = "COM Status:";
            // 
            // menuMainStrip
            // 
            this.menuMainStrip.BackColor = System.Drawing.Color.LightSteelBlue;
            this.menuMainStrip.Font = new System.Drawing.Font("Maven Pro", 10F);
            this.menuMainStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputDataPlane,
            this.menuGC,
            this.menuInputControl,
            this.menuDataLogging,
            this.menuGraphics,
            this.menuSettings});
            this.menuMainStrip.Location = new System.Drawing.Point(0, 0);
            this.menuMainStrip.Name = "menuMainStrip";
            this.menuMainStrip.Size = new System.Drawing.Size(584, 24);
            this.menuMainStrip.TabIndex = 74;
            this.menuMainStrip.Text = "menuMainStrip";
            // 
            // menuInputDataPlane
            // 
            this.menuInputDataPlane.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputProfile,
            this.toolStripSeparator31,
            this.menuInputSource,
            this.menuInputDataType,
            this.menuInputStartInput,
            this.menuInputStartStim,
            this.menuInputTimecodes,
            this.menuInputFrames,
            this.menuInputResponse,
            this.toolStripSeparator2,
            this.menuInputPlaneHeader,
            this.menuInputUnits,
            this.menuInputAxisOrient,
            this.menuInputAxisOrder,
            this.menuValueType,
            this.menuKinematicState,
            this.menuAppliedKinematicState,
            this.menuInputPlaneOrientRotationOrder,
            this.toolStripSeparator7,
            this.toolStripSeparator48,
            this.menuInputHeadOrientHeader,
            this.menuInputHeadOrientSource,
            this.menuInputHeadOrientDataType,
            this.toolStripSeparatorAppliedKinState,
            this.menuInputHeadOrientUnits,
            this.menuInputHeadOrientOrient,
            this.menuInputHeadOrientOrder,
            this.menuInputHeadOrientLimit,
            this.menuInputHeadOrientRotationOrder,
            this.toolStripSeparator26,
            this.menuInputDataCheck});
            this.menuInputDataPlane.Font = new System.Drawing.Font("Maven Pro", 9F);
            this.menuInputDataPlane.Name = "menuInputDataPlane";
            this.menuInputDataPlane.Size = new System.Drawing.Size(111, 20);
            this.menuInputDataPlane.Text = "Input Formatting";
            // 
            // menuInputProfile
            // 
            this.menuInputProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputProfileHeader,
            this.menucmboxInputProfile,
            this.menuInputProfileSave,
            this.menuInputProfileDelete});
            this.menuInputProfile.Name = "menuInputProfile";
            this.menuInputProfile.Size = new System.Drawing.Size(212, 22);
            this.menuInputProfile.Text = "Profile";
            // 
            // menuInputProfileHeader
            // 
            this.menuInputProfileHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputProfileHeader.Name = "menuInputProfileHeader";
            this.menuInputProfileHeader.Size = new System.Drawing.Size(210, 22);
            this.menuInputProfileHeader.Text = "Input Profile";
            // 
            // menucmboxInputProfile
            // 
            this.menucmboxInputProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menucmboxInputProfile.Font = new System.Drawing.Font("Maven Pro", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menucmboxInputProfile.Name = "menucmboxInputProfile";
            this.menucmboxInputProfile.Size = new System.Drawing.Size(150, 25);
            this.menucmboxInputProfile.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputProfile_SelectedIndexChanged);
            // 
            // menuInputProfileSave
            // 
            this.menuInputProfileSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.menuInputProfileSave.Name = "menuInputProfileSave";
            this.menuInputProfileSave.Size = new System.Drawing.Size(210, 22);
            this.menuInputProfileSave.Text = "SAVE PROFILE";
            this.menuInputProfileSave.Click += new System.EventHandler(this.menuInputProfileSave_Click);
            // 
            // menuInputProfileDelete
            // 
            this.menuInputProfileDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.menuInputProfileDelete.Name = "menuInputProfileDelete";
            this.menuInputProfileDelete.Size = new System.Drawing.Size(210, 22);
            this.menuInputProfileDelete.Text = "DELETE PROFILE";
            this.menuInputProfileDelete.Click += new System.EventHandler(this.menuInputProfileDelete_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(209, 6);
            // 
            // menuInputSource
            // 
            this.menuInputSource.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputSourcePrepar3D,
            this.menuInputSourceMSFS,
            this.menuInputSourceCustomSDK,
            this.toolStripSeparator6,
            this.menuInputSourceCOM,
            this.menuInputSourceUDP,
            this.menuInputSourceTxtfile,
            this.menuInputSourceGC1,
            this.menuInputSourceGC2,
            this.menuInputSourceNoise});
            this.menuInputSource.Name = "menuInputSource";
            this.menuInputSource.Size = new System.Drawing.Size(212, 22);
            this.menuInputSource.Text = "Source Options";
            // 
            // menuInputSourcePrepar3D
            // 
            this.menuInputSourcePrepar3D.CheckOnClick = true;
            this.menuInputSourcePrepar3D.Name = "menuInputSourcePrepar3D";
            this.menuInputSourcePrepar3D.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourcePrepar3D.Text = "prepar3D";
            this.menuInputSourcePrepar3D.Click += new System.EventHandler(this.menuInputSourcePrepar3D_Click);
            // 
            // menuInputSourceMSFS
            // 
            this.menuInputSourceMSFS.CheckOnClick = true;
            this.menuInputSourceMSFS.Name = "menuInputSourceMSFS";
            this.menuInputSourceMSFS.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceMSFS.Text = "microsoft flight sim";
            this.menuInputSourceMSFS.Click += new System.EventHandler(this.menuInputSourceMSFS_Click);
            // 
            // menuInputSourceCustomSDK
            // 
            this.menuInputSourceCustomSDK.CheckOnClick = true;
            this.menuInputSourceCustomSDK.Name = "menuInputSourceCustomSDK";
            this.menuInputSourceCustomSDK.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceCustomSDK.Text = "custom SDK";
            this.menuInputSourceCustomSDK.Click += new System.EventHandler(this.menuInputSourceCustomSDK_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(176, 6);
            // 
            // menuInputSourceCOM
            // 
            this.menuInputSourceCOM.CheckOnClick = true;
            this.menuInputSourceCOM.Name = "menuInputSourceCOM";
            this.menuInputSourceCOM.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceCOM.Text = "com port";
            this.menuInputSourceCOM.Click += new System.EventHandler(this.menuInputSourceCOM_Click);
            // 
            // menuInputSourceUDP
            // 
            this.menuInputSourceUDP.CheckOnClick = true;
            this.menuInputSourceUDP.Name = "menuInputSourceUDP";
            this.menuInputSourceUDP.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceUDP.Text = "udp socket";
            this.menuInputSourceUDP.Click += new System.EventHandler(this.menuInputSourceUDP_Click);
            // 
            // menuInputSourceTxtfile
            // 
            this.menuInputSourceTxtfile.CheckOnClick = true;
            this.menuInputSourceTxtfile.Name = "menuInputSourceTxtfile";
            this.menuInputSourceTxtfile.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceTxtfile.Text = "textfile";
            this.menuInputSourceTxtfile.Click += new System.EventHandler(this.menuInputSourceTxtfile_Click);
            // 
            // menuInputSourceGC1
            // 
            this.menuInputSourceGC1.CheckOnClick = true;
            this.menuInputSourceGC1.Name = "menuInputSourceGC1";
            this.menuInputSourceGC1.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceGC1.Text = "game controller 1";
            this.menuInputSourceGC1.Click += new System.EventHandler(this.menuInputSourceGC1_Click);
            // 
            // menuInputSourceGC2
            // 
            this.menuInputSourceGC2.CheckOnClick = true;
            this.menuInputSourceGC2.Name = "menuInputSourceGC2";
            this.menuInputSourceGC2.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceGC2.Text = "game controller 2";
            this.menuInputSourceGC2.Click += new System.EventHandler(this.menuInputSourceGC2_Click);
            // 
            // menuInputSourceNoise
            // 
            this.menuInputSourceNoise.CheckOnClick = true;
            this.menuInputSourceNoise.Name = "menuInputSourceNoise";
            this.menuInputSourceNoise.Size = new System.Drawing.Size(179, 22);
            this.menuInputSourceNoise.Text = "noise generator";
            this.menuInputSourceNoise.Visible = false;
            this.menuInputSourceNoise.Click += new System.EventHandler(this.menuInputSourceNoise_Click);
            // 
            // menuInputDataType
            // 
            this.menuInputDataType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputTypeByte,
            this.menuInputTypeString,
            this.tlstrpDataPlaneType,
            this.menuInputTypeDelimLine,
            this.menuInputTypeDelimVal,
            this.menuInputDataPlaneLittleEndian,
            this.menuInputDataPlaneBigEndian});
            this.menuInputDataType.Name = "menuInputDataType";
            this.menuInputDataType.Size = new System.Drawing.Size(212, 22);
            this.menuInputDataType.Text = "Data Type";
            // 
            // menuInputTypeByte
            // 
            this.menuInputTypeByte.CheckOnClick = true;
            this.menuInputTypeByte.Name = "menuInputTypeByte";
            this.menuInputTypeByte.Size = new System.Drawing.Size(163, 22);
            this.menuInputTypeByte.Text = "byte array";
            this.menuInputTypeByte.Click += new System.EventHandler(this.menuInputTypeByte_Click);
            // 
            // menuInputTypeString
            // 
            this.menuInputTypeString.CheckOnClick = true;
            this.menuInputTypeString.Name = "menuInputTypeString";
            this.menuInputTypeString.Size = new System.Drawing.Size(163, 22);
            this.menuInputTypeString.Text = "string";
            this.menuInputTypeString.Click += new System.EventHandler(this.menuInputTypeString_Click);
            // 
            // tlstrpDataPlaneType
            // 
            this.tlstrpDataPlaneType.Name = "tlstrpDataPlaneType";
            this.tlstrpDataPlaneType.Size = new System.Drawing.Size(160, 6);
            // 
            // menuInputTypeDelimLine
            // 
            this.menuInputTypeDelimLine.BackColor = System.Drawing.SystemColors.Control;
            this.menuInputTypeDelimLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLnDelimSpace,
            this.menuLnDelimNewline,
            this.menuLnDelimTab,
            this.menuLnDelimUnderscore,
            this.menuLnDelimComma,
            this.menuLnDelimPeriod,
            this.menuLnDelimColon,
            this.menuLnDelimSemiColon,
            this.menuLnDelimDash,
            this.menuLnDelimPipe,
            this.menuLnDelimStar,
            this.menuLnDelimEquals,
            this.menuLnDelimMoney,
            this.menuLnDelimPercent});
            this.menuInputTypeDelimLine.Name = "menuInputTypeDelimLine";
            this.menuInputTypeDelimLine.Size = new System.Drawing.Size(163, 22);
            this.menuInputTypeDelimLine.Text = "line delimiters";
            // 
            // menuLnDelimSpace
            // 
            this.menuLnDelimSpace.CheckOnClick = true;
            this.menuLnDelimSpace.Name = "menuLnDelimSpace";
            this.menuLnDelimSpace.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimSpace.Text = "[   ] space";
            this.menuLnDelimSpace.Click += new System.EventHandler(this.menuLnDelimSpace_Click);
            // 
            // menuLnDelimNewline
            // 
            this.menuLnDelimNewline.CheckOnClick = true;
            this.menuLnDelimNewline.Name = "menuLnDelimNewline";
            this.menuLnDelimNewline.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimNewline.Text = "[ \\n ] newline";
            this.menuLnDelimNewline.Click += new System.EventHandler(this.menuLnDelimNewline_Click);
            // 
            // menuLnDelimTab
            // 
            this.menuLnDelimTab.CheckOnClick = true;
            this.menuLnDelimTab.Name = "menuLnDelimTab";
            this.menuLnDelimTab.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimTab.Text = "[ \\t ] tab";
            this.menuLnDelimTab.Click += new System.EventHandler(this.menuLnDelimTab_Click);
            // 
            // menuLnDelimUnderscore
            // 
            this.menuLnDelimUnderscore.CheckOnClick = true;
            this.menuLnDelimUnderscore.Name = "menuLnDelimUnderscore";
            this.menuLnDelimUnderscore.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimUnderscore.Text = "[ _ ] underscore";
            this.menuLnDelimUnderscore.Click += new System.EventHandler(this.menuLnDelimUnderscore_Click);
            // 
            // menuLnDelimComma
            // 
            this.menuLnDelimComma.CheckOnClick = true;
            this.menuLnDelimComma.Name = "menuLnDelimComma";
            this.menuLnDelimComma.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimComma.Text = "[ , ] comma";
            this.menuLnDelimComma.Click += new System.EventHandler(this.menuLnDelimComma_Click);
            // 
            // menuLnDelimPeriod
            // 
            this.menuLnDelimPeriod.CheckOnClick = true;
            this.menuLnDelimPeriod.Name = "menuLnDelimPeriod";
            this.menuLnDelimPeriod.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimPeriod.Text = "[ . ] period";
            this.menuLnDelimPeriod.Click += new System.EventHandler(this.menuLnDelimPeriod_Click);
            // 
            // menuLnDelimColon
            // 
            this.menuLnDelimColon.CheckOnClick = true;
            this.menuLnDelimColon.Name = "menuLnDelimColon";
            this.menuLnDelimColon.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimColon.Text = "[ : ] colon";
            this.menuLnDelimColon.Click += new System.EventHandler(this.menuLnDelimColon_Click);
            // 
            // menuLnDelimSemiColon
            // 
            this.menuLnDelimSemiColon.CheckOnClick = true;
            this.menuLnDelimSemiColon.Name = "menuLnDelimSemiColon";
            this.menuLnDelimSemiColon.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimSemiColon.Text = "[ ; ] semicolon";
            this.menuLnDelimSemiColon.Click += new System.EventHandler(this.menuLnDelimSemiColon_Click);
            // 
            // menuLnDelimDash
            // 
            this.menuLnDelimDash.CheckOnClick = true;
            this.menuLnDelimDash.Name = "menuLnDelimDash";
            this.menuLnDelimDash.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimDash.Text = "[ - ] dash";
            this.menuLnDelimDash.Click += new System.EventHandler(this.menuLnDelimDash_Click);
            // 
            // menuLnDelimPipe
            // 
            this.menuLnDelimPipe.CheckOnClick = true;
            this.menuLnDelimPipe.Name = "menuLnDelimPipe";
            this.menuLnDelimPipe.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimPipe.Text = "[ | ] pipe";
            this.menuLnDelimPipe.Click += new System.EventHandler(this.menuLnDelimPipe_Click);
            // 
            // menuLnDelimStar
            // 
            this.menuLnDelimStar.CheckOnClick = true;
            this.menuLnDelimStar.Name = "menuLnDelimStar";
            this.menuLnDelimStar.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimStar.Text = "[ * ] star";
            this.menuLnDelimStar.Click += new System.EventHandler(this.menuLnDelimStar_Click);
            // 
            // menuLnDelimEquals
            // 
            this.menuLnDelimEquals.CheckOnClick = true;
            this.menuLnDelimEquals.Name = "menuLnDelimEquals";
            this.menuLnDelimEquals.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimEquals.Text = "[ = ] equals";
            this.menuLnDelimEquals.Click += new System.EventHandler(this.menuLnDelimEquals_Click);
            // 
            // menuLnDelimMoney
            // 
            this.menuLnDelimMoney.CheckOnClick = true;
            this.menuLnDelimMoney.Name = "menuLnDelimMoney";
            this.menuLnDelimMoney.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimMoney.Text = "[ $ ] money";
            this.menuLnDelimMoney.Click += new System.EventHandler(this.menuLnDelimMoney_Click);
            // 
            // menuLnDelimPercent
            // 
            this.menuLnDelimPercent.CheckOnClick = true;
            this.menuLnDelimPercent.Name = "menuLnDelimPercent";
            this.menuLnDelimPercent.Size = new System.Drawing.Size(163, 22);
            this.menuLnDelimPercent.Text = "[ % ] percent";
            this.menuLnDelimPercent.Click += new System.EventHandler(this.menuLnDelimPercent_Click);
            // 
            // menuInputTypeDelimVal
            // 
            this.menuInputTypeDelimVal.BackColor = System.Drawing.SystemColors.Control;
            this.menuInputTypeDelimVal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuValDelimSpace,
            this.menuValDelimNewline,
            this.menuValDelimTab,
            this.menuValDelimUnderscore,
            this.menuValDelimComma,
            this.menuValDelimPeriod,
            this.menuValDelimColon,
            this.menuValDelimSemicolon,
            this.menuValDelimDash,
            this.menuValDelimPipe,
            this.menuValDelimStar,
            this.menuValDelimEquals,
            this.menuValDelimPercent,
            this.menuValDelimMoney});
            this.menuInputTypeDelimVal.Name = "menuInputTypeDelimVal";
            this.menuInputTypeDelimVal.Size = new System.Drawing.Size(163, 22);
            this.menuInputTypeDelimVal.Text = "value delimiters";
            // 
            // menuValDelimSpace
            // 
            this.menuValDelimSpace.CheckOnClick = true;
            this.menuValDelimSpace.Name = "menuValDelimSpace";
            this.menuValDelimSpace.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimSpace.Text = "[   ] space";
            this.menuValDelimSpace.Click += new System.EventHandler(this.menuValDelimSpace_Click);
            // 
            // menuValDelimNewline
            // 
            this.menuValDelimNewline.CheckOnClick = true;
            this.menuValDelimNewline.Name = "menuValDelimNewline";
            this.menuValDelimNewline.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimNewline.Text = "[ \\n ] newline";
            this.menuValDelimNewline.Click += new System.EventHandler(this.menuValDelimNewline_Click);
            // 
            // menuValDelimTab
            // 
            this.menuValDelimTab.CheckOnClick = true;
            this.menuValDelimTab.Name = "menuValDelimTab";
            this.menuValDelimTab.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimTab.Text = "[ \\t ] tab";
            this.menuValDelimTab.Click += new System.EventHandler(this.menuValDelimTab_Click);
            // 
            // menuValDelimUnderscore
            // 
            this.menuValDelimUnderscore.CheckOnClick = true;
            this.menuValDelimUnderscore.Name = "menuValDelimUnderscore";
            this.menuValDelimUnderscore.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimUnderscore.Text = "[ _ ] underscore";
            this.menuValDelimUnderscore.Click += new System.EventHandler(this.menuValDelimUnderscore_Click);
            // 
            // menuValDelimComma
            // 
            this.menuValDelimComma.CheckOnClick = true;
            this.menuValDelimComma.Name = "menuValDelimComma";
            this.menuValDelimComma.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimComma.Text = "[ , ] comma";
            this.menuValDelimComma.Click += new System.EventHandler(this.menuValDelimComma_Click);
            // 
            // menuValDelimPeriod
            // 
            this.menuValDelimPeriod.CheckOnClick = true;
            this.menuValDelimPeriod.Name = "menuValDelimPeriod";
            this.menuValDelimPeriod.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimPeriod.Text = "[ . ] period";
            this.menuValDelimPeriod.Click += new System.EventHandler(this.menuValDelimPeriod_Click);
            // 
            // menuValDelimColon
            // 
            this.menuValDelimColon.CheckOnClick = true;
            this.menuValDelimColon.Name = "menuValDelimColon";
            this.menuValDelimColon.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimColon.Text = "[ : ] colon";
            this.menuValDelimColon.Click += new System.EventHandler(this.menuValDelimColon_Click);
            // 
            // menuValDelimSemicolon
            // 
            this.menuValDelimSemicolon.CheckOnClick = true;
            this.menuValDelimSemicolon.Name = "menuValDelimSemicolon";
            this.menuValDelimSemicolon.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimSemicolon.Text = "[ ; ] semicolon";
            this.menuValDelimSemicolon.Click += new System.EventHandler(this.menuValDelimSemicolon_Click);
            // 
            // menuValDelimDash
            // 
            this.menuValDelimDash.CheckOnClick = true;
            this.menuValDelimDash.Name = "menuValDelimDash";
            this.menuValDelimDash.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimDash.Text = "[ - ] dash";
            this.menuValDelimDash.Click += new System.EventHandler(this.menuValDelimDash_Click);
            // 
            // menuValDelimPipe
            // 
            this.menuValDelimPipe.CheckOnClick = true;
            this.menuValDelimPipe.Name = "menuValDelimPipe";
            this.menuValDelimPipe.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimPipe.Text = "[ | ] pipe";
            this.menuValDelimPipe.Click += new System.EventHandler(this.menuValDelimPipe_Click);
            // 
            // menuValDelimStar
            // 
            this.menuValDelimStar.CheckOnClick = true;
            this.menuValDelimStar.Name = "menuValDelimStar";
            this.menuValDelimStar.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimStar.Text = "[ * ] star";
            this.menuValDelimStar.Click += new System.EventHandler(this.menuValDelimStar_Click);
            // 
            // menuValDelimEquals
            // 
            this.menuValDelimEquals.CheckOnClick = true;
            this.menuValDelimEquals.Name = "menuValDelimEquals";
            this.menuValDelimEquals.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimEquals.Text = "[ = ] equals";
            this.menuValDelimEquals.Click += new System.EventHandler(this.menuValDelimEquals_Click);
            // 
            // menuValDelimPercent
            // 
            this.menuValDelimPercent.CheckOnClick = true;
            this.menuValDelimPercent.Name = "menuValDelimPercent";
            this.menuValDelimPercent.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimPercent.Text = "[ % ] percent";
            this.menuValDelimPercent.Click += new System.EventHandler(this.menuValDelimPercent_Click);
            // 
            // menuValDelimMoney
            // 
            this.menuValDelimMoney.CheckOnClick = true;
            this.menuValDelimMoney.Name = "menuValDelimMoney";
            this.menuValDelimMoney.Size = new System.Drawing.Size(163, 22);
            this.menuValDelimMoney.Text = "[ $ ] money";
            this.menuValDelimMoney.Click += new System.EventHandler(this.menuValDelimMoney_Click);
            // 
            // menuInputDataPlaneLittleEndian
            // 
            this.menuInputDataPlaneLittleEndian.CheckOnClick = true;
            this.menuInputDataPlaneLittleEndian.Name = "menuInputDataPlaneLittleEndian";
            this.menuInputDataPlaneLittleEndian.Size = new System.Drawing.Size(163, 22);
            this.menuInputDataPlaneLittleEndian.Text = "little endian";
            this.menuInputDataPlaneLittleEndian.Click += new System.EventHandler(this.menuInputDataPlaneLittleEndian_Click);
            // 
            // menuInputDataPlaneBigEndian
            // 
            this.menuInputDataPlaneBigEndian.CheckOnClick = true;
            this.menuInputDataPlaneBigEndian.Name = "menuInputDataPlaneBigEndian";
            this.menuInputDataPlaneBigEndian.Size = new System.Drawing.Size(163, 22);
            this.menuInputDataPlaneBigEndian.Text = "big endian";
            this.menuInputDataPlaneBigEndian.Click += new System.EventHandler(this.menuInputDataPlaneBigEndian_Click);
            // 
            // menuInputStartInput
            // 
            this.menuInputStartInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputStartInputSignalHeader,
            this.menuInputStartInputNone,
            this.menuInputStartInputBool,
            this.menuInputStartInputValue,
            this.menuInputStartInputMessage,
            this.tlstrpStartInputSource,
            this.menuInputStartInputSourceHeader,
            this.menuInputStartInputSourceCom,
            this.menuInputStartInputSourceUDP,
            this.tlstrpInputSignalMsg,
            this.menuInputStartInputStartMessageHeader,
            this.menutxtboxInputStartInputStartMessage,
            this.menuInputStartInputStopMessageHeader,
            this.menutxtboxInputStartInputStopMessage,
            this.tlstrpInputSignalByte,
            this.menuInputStartInputStartByteHeader,
            this.menutxtboxInputStartInputStartByte,
            this.menuInputStartInputType,
            this.menucmboxInputStartInputType});
            this.menuInputStartInput.Name = "menuInputStartInput";
            this.menuInputStartInput.Size = new System.Drawing.Size(212, 22);
            this.menuInputStartInput.Text = "Start/Stop Signal (Inputs)";
            // 
            // menuInputStartInputSignalHeader
            // 
            this.menuInputStartInputSignalHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartInputSignalHeader.Name = "menuInputStartInputSignalHeader";
            this.menuInputStartInputSignalHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputSignalHeader.Text = "Signal Type";
            // 
            // menuInputStartInputNone
            // 
            this.menuInputStartInputNone.Name = "menuInputStartInputNone";
            this.menuInputStartInputNone.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputNone.Text = "none";
            this.menuInputStartInputNone.Click += new System.EventHandler(this.menuInputStartInputNone_Click);
            // 
            // menuInputStartInputBool
            // 
            this.menuInputStartInputBool.Name = "menuInputStartInputBool";
            this.menuInputStartInputBool.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputBool.Text = "boolean";
            this.menuInputStartInputBool.Click += new System.EventHandler(this.menuInputStartInputBool_Click);
            // 
            // menuInputStartInputValue
            // 
            this.menuInputStartInputValue.CheckOnClick = true;
            this.menuInputStartInputValue.Name = "menuInputStartInputValue";
            this.menuInputStartInputValue.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputValue.Text = "value";
            this.menuInputStartInputValue.Click += new System.EventHandler(this.menuInputStartInputValue_Click);
            // 
            // menuInputStartInputMessage
            // 
            this.menuInputStartInputMessage.Name = "menuInputStartInputMessage";
            this.menuInputStartInputMessage.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputMessage.Text = "message";
            this.menuInputStartInputMessage.Click += new System.EventHandler(this.menuInputStartInputMessage_Click);
            // 
            // tlstrpStartInputSource
            // 
            this.tlstrpStartInputSource.Name = "tlstrpStartInputSource";
            this.tlstrpStartInputSource.Size = new System.Drawing.Size(178, 6);
            // 
            // menuInputStartInputSourceHeader
            // 
            this.menuInputStartInputSourceHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartInputSourceHeader.Name = "menuInputStartInputSourceHeader";
            this.menuInputStartInputSourceHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputSourceHeader.Text = "Source";
            // 
            // menuInputStartInputSourceCom
            // 
            this.menuInputStartInputSourceCom.Name = "menuInputStartInputSourceCom";
            this.menuInputStartInputSourceCom.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputSourceCom.Text = "com port";
            this.menuInputStartInputSourceCom.Click += new System.EventHandler(this.menuInputStartInputSourceCom_Click);
            // 
            // menuInputStartInputSourceUDP
            // 
            this.menuInputStartInputSourceUDP.Name = "menuInputStartInputSourceUDP";
            this.menuInputStartInputSourceUDP.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputSourceUDP.Text = "udp socket";
            this.menuInputStartInputSourceUDP.Click += new System.EventHandler(this.menuInputStartInputSourceUDP_Click);
            // 
            // tlstrpInputSignalMsg
            // 
            this.tlstrpInputSignalMsg.Name = "tlstrpInputSignalMsg";
            this.tlstrpInputSignalMsg.Size = new System.Drawing.Size(178, 6);
            // 
            // menuInputStartInputStartMessageHeader
            // 
            this.menuInputStartInputStartMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartInputStartMessageHeader.Name = "menuInputStartInputStartMessageHeader";
            this.menuInputStartInputStartMessageHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputStartMessageHeader.Text = "Start Stim Message";
            // 
            // menutxtboxInputStartInputStartMessage
            // 
            this.menutxtboxInputStartInputStartMessage.Name = "menutxtboxInputStartInputStartMessage";
            this.menutxtboxInputStartInputStartMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputStartInputStartMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputStartInputStartMessage_KeyDown);
            this.menutxtboxInputStartInputStartMessage.TextChanged += new System.EventHandler(this.menutxtboxInputStartInputStartMessage_TextChanged);
            // 
            // menuInputStartInputStopMessageHeader
            // 
            this.menuInputStartInputStopMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartInputStopMessageHeader.Name = "menuInputStartInputStopMessageHeader";
            this.menuInputStartInputStopMessageHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputStopMessageHeader.Text = "Stop Stim Message";
            // 
            // menutxtboxInputStartInputStopMessage
            // 
            this.menutxtboxInputStartInputStopMessage.Name = "menutxtboxInputStartInputStopMessage";
            this.menutxtboxInputStartInputStopMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputStartInputStopMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputStartInputStopMessage_KeyDown);
            this.menutxtboxInputStartInputStopMessage.TextChanged += new System.EventHandler(this.menutxtboxInputStartInputStopMessage_TextChanged);
            // 
            // tlstrpInputSignalByte
            // 
            this.tlstrpInputSignalByte.Name = "tlstrpInputSignalByte";
            this.tlstrpInputSignalByte.Size = new System.Drawing.Size(178, 6);
            // 
            // menuInputStartInputStartByteHeader
            // 
            this.menuInputStartInputStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartInputStartByteHeader.Name = "menuInputStartInputStartByteHeader";
            this.menuInputStartInputStartByteHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputStartByteHeader.Text = "Byte Start Position";
            // 
            // menutxtboxInputStartInputStartByte
            // 
            this.menutxtboxInputStartInputStartByte.Name = "menutxtboxInputStartInputStartByte";
            this.menutxtboxInputStartInputStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputStartInputStartByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputStartInputStartByte_KeyDown);
            this.menutxtboxInputStartInputStartByte.TextChanged += new System.EventHandler(this.menutxtboxInputStartInputStartByte_TextChanged);
            // 
            // menuInputStartInputType
            // 
            this.menuInputStartInputType.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartInputType.Name = "menuInputStartInputType";
            this.menuInputStartInputType.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartInputType.Text = "Type";
            // 
            // menucmboxInputStartInputType
            // 
            this.menucmboxInputStartInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menucmboxInputStartInputType.Items.AddRange(new object[] {
            "not included",
            "Int16 (short): 2 bytes",
            "UInt16 (ushort): 2 bytes",
            "Int32 (int): 4 bytes",
            "UInt32 (uint): 4 bytes",
            "Single (float): 4 bytes",
            "Int64 (long): 8 bytes",
            "UInt64 (ulong): 8 bytes",
            "Double (double): 8 bytes"});
            this.menucmboxInputStartInputType.Name = "menucmboxInputStartInputType";
            this.menucmboxInputStartInputType.Size = new System.Drawing.Size(121, 23);
            this.menucmboxInputStartInputType.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputStartInputType_SelectedIndexChanged);
            // 
            // menuInputStartStim
            // 
            this.menuInputStartStim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputStartStimSignalHeader,
            this.menuInputStartStimNone,
            this.menuInputStartStimBool,
            this.menuInputStartStimValue,
            this.menuInputStartStimMessage,
            this.tlstrpStartStimSource,
            this.menuInputStartStimSourceHeader,
            this.menuInputStartStimSourceCom,
            this.menuInputStartStimSourceUDP,
            this.tlstrpStimSignalMsg,
            this.menuInputStartStimStartMessageHeader,
            this.menutxtboxInputStartStimStartMessage,
            this.menuInputStartStimStopMessageHeader,
            this.menutxtboxInputStartStimStopMessage,
            this.tlstrpStimSignalByte,
            this.menuInputStartStimStartByteHeader,
            this.menutxtboxInputStartStimStartByte,
            this.menuInputStartStimType,
            this.menucmboxInputStartStimType});
            this.menuInputStartStim.Name = "menuInputStartStim";
            this.menuInputStartStim.Size = new System.Drawing.Size(212, 22);
            this.menuInputStartStim.Text = "Start/Stop Signal (Stim)";
            // 
            // menuInputStartStimSignalHeader
            // 
            this.menuInputStartStimSignalHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartStimSignalHeader.Name = "menuInputStartStimSignalHeader";
            this.menuInputStartStimSignalHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimSignalHeader.Text = "Signal Type";
            // 
            // menuInputStartStimNone
            // 
            this.menuInputStartStimNone.Name = "menuInputStartStimNone";
            this.menuInputStartStimNone.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimNone.Text = "none";
            this.menuInputStartStimNone.Click += new System.EventHandler(this.menuInputStartStimNone_Click);
            // 
            // menuInputStartStimBool
            // 
            this.menuInputStartStimBool.Name = "menuInputStartStimBool";
            this.menuInputStartStimBool.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimBool.Text = "boolean";
            this.menuInputStartStimBool.Click += new System.EventHandler(this.menuInputStartStimBool_Click);
            // 
            // menuInputStartStimValue
            // 
            this.menuInputStartStimValue.CheckOnClick = true;
            this.menuInputStartStimValue.Name = "menuInputStartStimValue";
            this.menuInputStartStimValue.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimValue.Text = "value";
            this.menuInputStartStimValue.Click += new System.EventHandler(this.menuInputStartStimValue_Click);
            // 
            // menuInputStartStimMessage
            // 
            this.menuInputStartStimMessage.Name = "menuInputStartStimMessage";
            this.menuInputStartStimMessage.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimMessage.Text = "message";
            this.menuInputStartStimMessage.Click += new System.EventHandler(this.menuInputStartStimMessage_Click);
            // 
            // tlstrpStartStimSource
            // 
            this.tlstrpStartStimSource.Name = "tlstrpStartStimSource";
            this.tlstrpStartStimSource.Size = new System.Drawing.Size(178, 6);
            // 
            // menuInputStartStimSourceHeader
            // 
            this.menuInputStartStimSourceHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartStimSourceHeader.Name = "menuInputStartStimSourceHeader";
            this.menuInputStartStimSourceHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimSourceHeader.Text = "Source";
            // 
            // menuInputStartStimSourceCom
            // 
            this.menuInputStartStimSourceCom.Name = "menuInputStartStimSourceCom";
            this.menuInputStartStimSourceCom.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimSourceCom.Text = "com port";
            this.menuInputStartStimSourceCom.Click += new System.EventHandler(this.menuInputStartStimSourceCOM_Click);
            // 
            // menuInputStartStimSourceUDP
            // 
            this.menuInputStartStimSourceUDP.Name = "menuInputStartStimSourceUDP";
            this.menuInputStartStimSourceUDP.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimSourceUDP.Text = "udp socket";
            this.menuInputStartStimSourceUDP.Click += new System.EventHandler(this.menuInputStartStimSourceUDP_Click);
            // 
            // tlstrpStimSignalMsg
            // 
            this.tlstrpStimSignalMsg.Name = "tlstrpStimSignalMsg";
            this.tlstrpStimSignalMsg.Size = new System.Drawing.Size(178, 6);
            // 
            // menuInputStartStimStartMessageHeader
            // 
            this.menuInputStartStimStartMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartStimStartMessageHeader.Name = "menuInputStartStimStartMessageHeader";
            this.menuInputStartStimStartMessageHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimStartMessageHeader.Text = "Start Stim Message";
            // 
            // menutxtboxInputStartStimStartMessage
            // 
            this.menutxtboxInputStartStimStartMessage.Name = "menutxtboxInputStartStimStartMessage";
            this.menutxtboxInputStartStimStartMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputStartStimStartMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputStartStimStartMessageKeyDown);
            this.menutxtboxInputStartStimStartMessage.TextChanged += new System.EventHandler(this.menutxtboxInputStartStimStartMessageTextChanged);
            // 
            // menuInputStartStimStopMessageHeader
            // 
            this.menuInputStartStimStopMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartStimStopMessageHeader.Name = "menuInputStartStimStopMessageHeader";
            this.menuInputStartStimStopMessageHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimStopMessageHeader.Text = "Stop Stim Message";
            // 
            // menutxtboxInputStartStimStopMessage
            // 
            this.menutxtboxInputStartStimStopMessage.Name = "menutxtboxInputStartStimStopMessage";
            this.menutxtboxInputStartStimStopMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputStartStimStopMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputStartStimStopMessage_KeyDown);
            this.menutxtboxInputStartStimStopMessage.TextChanged += new System.EventHandler(this.menutxtboxInputStartStimStopMessage_TextChanged);
            // 
            // tlstrpStimSignalByte
            // 
            this.tlstrpStimSignalByte.Name = "tlstrpStimSignalByte";
            this.tlstrpStimSignalByte.Size = new System.Drawing.Size(178, 6);
            // 
            // menuInputStartStimStartByteHeader
            // 
            this.menuInputStartStimStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartStimStartByteHeader.Name = "menuInputStartStimStartByteHeader";
            this.menuInputStartStimStartByteHeader.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimStartByteHeader.Text = "Byte Start Position";
            // 
            // menutxtboxInputStartStimStartByte
            // 
            this.menutxtboxInputStartStimStartByte.Name = "menutxtboxInputStartStimStartByte";
            this.menutxtboxInputStartStimStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputStartStimStartByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputStartStimStartByte_KeyDown);
            this.menutxtboxInputStartStimStartByte.TextChanged += new System.EventHandler(this.menutxtboxInputStartStimStartByte_TextChanged);
            // 
            // menuInputStartStimType
            // 
            this.menuInputStartStimType.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputStartStimType.Name = "menuInputStartStimType";
            this.menuInputStartStimType.Size = new System.Drawing.Size(181, 22);
            this.menuInputStartStimType.Text = "Type";
            // 
            // menucmboxInputStartStimType
            // 
            this.menucmboxInputStartStimType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menucmboxInputStartStimType.Items.AddRange(new object[] {
            "not included",
            "Int16 (short): 2 bytes",
            "UInt16 (ushort): 2 bytes",
            "Int32 (int): 4 bytes",
            "UInt32 (uint): 4 bytes",
            "Single (float): 4 bytes",
            "Int64 (long): 8 bytes",
            "UInt64 (ulong): 8 bytes",
            "Double (double): 8 bytes"});
            this.menucmboxInputStartStimType.Name = "menucmboxInputStartStimType";
            this.menucmboxInputStartStimType.Size = new System.Drawing.Size(121, 23);
            this.menucmboxInputStartStimType.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputStartStimType_SelectedIndexChanged);
            // 
            // menuInputTimecodes
            // 
            this.menuInputTimecodes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.typeToolStripMenuItem,
            this.menuInputTimecodesRunTime,
            this.menuInputTimecodesElapsedTime,
            this.toolStripSeparator36,
            this.menuInputTimecodesIncludes,
            this.menuInputTimecodesHour,
            this.menuInputTimecodesMinute,
            this.menuInputTimecodesSeconds,
            this.menuInputTimecodesMilliseconds,
            this.tlstrpTimeSeparator,
            this.menuInputTimecodesTimeDelim,
            this.menuInputTimecodesMillisDelim,
            this.tlstrpFormatSeparator,
            this.menuInputTimecodesFormatHeader,
            this.menutxtboxInputTimecodesFormat,
            this.tlstrpInputTimecodes,
            this.menuInputTimecodesStartByteHeader,
            this.menutxtboxInputTimecodesStartByte,
            this.menuInputTimecodesEndByteHeader,
            this.menucmboxInputTimecodeType});
            this.menuInputTimecodes.Name = "menuInputTimecodes";
            this.menuInputTimecodes.Size = new System.Drawing.Size(212, 22);
            this.menuInputTimecodes.Text = "Timecodes";
            // 
            // typeToolStripMenuItem
            // 
            this.typeToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.typeToolStripMenuItem.Name = "typeToolStripMenuItem";
            this.typeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.typeToolStripMenuItem.Text = "Type";
            // 
            // menuInputTimecodesRunTime
            // 
            this.menuInputTimecodesRunTime.CheckOnClick = true;
            this.menuInputTimecodesRunTime.Name = "menuInputTimecodesRunTime";
            this.menuInputTimecodesRunTime.Size = new System.Drawing.Size(195, 22);
            this.menuInputTimecodesRunTime.Text = "Run Time";
            this.menuInputTimecodesRunTime.Click += new System.EventHandler(this.menuInputTimecodesRunTime_Click);
            // 
            // menuInputTimecodesElapsedTime
            // 
            this.menuInputTimecodesElapsedTime.CheckOnClick = true;
            this.menuInputTimecodesElapsedTime.Name = "menuInputTimecodesElapsedTime";
            this.menuInputTimecodesElapsedTime.Size = new System.Drawing.Size(195, 22);
            this.menuInputTimecodesElapsedTime.Text = "Elapsed Time";
            this.menuInputTimecodesElapsedTime.Click += new System.EventHandler(this.menuInputTimecodesElapsedTime_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(192, 6);
            // 
            // menuInputTimecodesIncludes
            // 
            this.menuInputTimecodesIncludes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputTimecodesIncludes.Name = "menuInputTimecodesIncludes";
            this.menuInputTimecodesIncludes.Size = new System.Drawing.Size(195, 22);
            this.menuInputTimecodesIncludes.Text = "Includes";
            // 
            // menuInputTimecodesHour
            // 
            this.menuInputTimecodesHour.CheckOnClick = true;
            this.menuInputTimecodesHour.Name = "menuInputTimecodesHour";
            this.menuInputTimecodesHour.Size = new System.Drawing.Size(195, 22);
            this.menuInputTimecodesHour.Text = "HH";
            this.menuInputTimecodesHour.Click += new System.EventHandler(this.menuInputTimecodesHour_Click);
            // 
            // menuInputTimecodesMinute
            // 
            this.menuInputTimecodesMinute.CheckOnClick = true;
            this.menuInputTimecodesMinute.Name = "menuInputTimecodesMinute";
            this.menuInputTimecodesMinute.Size = new System.Drawing.Size(195, 22);
            this.menuInputTimecodesMinute.Text = "MM";
            this.menuInputTimecodesMinute.Click += new System.EventHandler(this.menuInputTimecodesMinute_Click);
            // 
            // menuInputTimecodesSeconds
            // 
            this.menuInputTimecodesSeconds.CheckOnClick = true;
            this.menuInputTimecodesSeconds.Name = "menuInputTimecodesSeconds";
            this.menuInputTimecodesSeconds.Size = new System.Drawing.Size(195, 22);
            this.menuInputTimecodesSeconds.Text = "SS";
            this.menuInputTimecodesSeconds.Click += new System.EventHandler(this.menuInputTimecodesSeconds_Click);
            // 
            // menuInputTimecodesMilliseconds
            // 
            this.menuInputTimecodesMilliseconds.CheckOnClick = true;
            this.menuInputTimecodesMilliseconds.Name = "menuInputTimecodesMilliseconds";
            this.menuInputTimecodesMilliseconds.Size = new System.Drawing.Size(195, 22);
        }
    }
}
