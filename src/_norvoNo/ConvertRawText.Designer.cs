namespace _norvoNo
{
	partial class ConvertRawText
	{	
		#region Windows Form Designer generated code

		private void InitializeComponent(System.Drawing.Color backColor)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertRawText));
			this.lblTitle = new System.Windows.Forms.Label();
			this.gpboxFileSelection = new System.Windows.Forms.GroupBox();
			this.txtboxNewFileName = new System.Windows.Forms.TextBox();
			this.txtboxOgFileName = new System.Windows.Forms.TextBox();
			this.btnSaveFileLocation = new System.Windows.Forms.Button();
			this.btnSelectOgFile = new System.Windows.Forms.Button();
			this.gpboxConversionSettings = new System.Windows.Forms.GroupBox();
			this.btnSaveCameraProfile = new System.Windows.Forms.Button();
			this.btnDeleteCameraProfile = new System.Windows.Forms.Button();
			this.cmboxCameraSelection = new System.Windows.Forms.ComboBox();
			this.lblOgCameraType = new System.Windows.Forms.Label();
			this.ckboxTimecodes = new System.Windows.Forms.CheckBox();
			this.lblIncludeTimecodes = new System.Windows.Forms.Label();
			this.gpboxTextLineDelimiters = new System.Windows.Forms.GroupBox();
			this.txtboxTimeEnd = new System.Windows.Forms.TextBox();
			this.lblTimeEnd = new System.Windows.Forms.Label();
			this.txtboxAngularEnd = new System.Windows.Forms.TextBox();
			this.txtboxAngularStart = new System.Windows.Forms.TextBox();
			this.txtboxTimeStart = new System.Windows.Forms.TextBox();
			this.lblAngularEnd = new System.Windows.Forms.Label();
			this.lblAngularStart = new System.Windows.Forms.Label();
			this.lblTimeStart = new System.Windows.Forms.Label();
			this.gpboxRunProgram = new System.Windows.Forms.GroupBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.txtboxHardware = new System.Windows.Forms.TextBox();
			this.btnOpenNewFile = new System.Windows.Forms.Button();
			this.btnConvertTxt = new System.Windows.Forms.Button();
			this.gpboxFileSelection.SuspendLayout();
			this.gpboxConversionSettings.SuspendLayout();
			this.gpboxTextLineDelimiters.SuspendLayout();
			this.gpboxRunProgram.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitle.Font = new System.Drawing.Font("Maven Pro", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.lblTitle.Location = new System.Drawing.Point(20, 20);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(938, 97);
			this.lblTitle.TabIndex = 22;
			this.lblTitle.Tag = "MavenProMed";
			this.lblTitle.Text = "Camera Text Conversion";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gpboxFileSelection
			// 
			this.gpboxFileSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gpboxFileSelection.Controls.Add(this.txtboxNewFileName);
			this.gpboxFileSelection.Controls.Add(this.txtboxOgFileName);
			this.gpboxFileSelection.Controls.Add(this.btnSaveFileLocation);
			this.gpboxFileSelection.Controls.Add(this.btnSelectOgFile);
			this.gpboxFileSelection.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gpboxFileSelection.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.gpboxFileSelection.Location = new System.Drawing.Point(36, 142);
			this.gpboxFileSelection.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.gpboxFileSelection.Name = "gpboxFileSelection";
			this.gpboxFileSelection.Padding = new System.Windows.Forms.Padding(7);
			this.gpboxFileSelection.Size = new System.Drawing.Size(900, 225);
			this.gpboxFileSelection.TabIndex = 23;
			this.gpboxFileSelection.TabStop = false;
			this.gpboxFileSelection.Text = "File Selection";
			// 
			// txtboxNewFileName
			// 
			this.txtboxNewFileName.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxNewFileName.Location = new System.Drawing.Point(497, 52);
			this.txtboxNewFileName.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.txtboxNewFileName.Multiline = true;
			this.txtboxNewFileName.Name = "txtboxNewFileName";
			this.txtboxNewFileName.Size = new System.Drawing.Size(373, 51);
			this.txtboxNewFileName.TabIndex = 3;
			this.txtboxNewFileName.TabStop = false;
			// 
			// txtboxOgFileName
			// 
			this.txtboxOgFileName.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxOgFileName.Location = new System.Drawing.Point(29, 52);
			this.txtboxOgFileName.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.txtboxOgFileName.Multiline = true;
			this.txtboxOgFileName.Name = "txtboxOgFileName";
			this.txtboxOgFileName.Size = new System.Drawing.Size(373, 51);
			this.txtboxOgFileName.TabIndex = 1;
			this.txtboxOgFileName.TabStop = false;
			// 
			// btnSaveFileLocation
			// 
			this.btnSaveFileLocation.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnSaveFileLocation.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSaveFileLocation.ForeColor = System.Drawing.Color.Black;
			this.btnSaveFileLocation.Location = new System.Drawing.Point(497, 122);
			this.btnSaveFileLocation.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.btnSaveFileLocation.Name = "btnSaveFileLocation";
			this.btnSaveFileLocation.Size = new System.Drawing.Size(376, 74);
			this.btnSaveFileLocation.TabIndex = 1;
			this.btnSaveFileLocation.Text = "Create Hardware File";
			this.btnSaveFileLocation.UseVisualStyleBackColor = false;
			this.btnSaveFileLocation.Click += new System.EventHandler(this.btnSaveFileLocation_Click);
			// 
			// btnSelectOgFile
			// 
			this.btnSelectOgFile.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnSelectOgFile.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelectOgFile.ForeColor = System.Drawing.Color.Black;
			this.btnSelectOgFile.Location = new System.Drawing.Point(29, 122);
			this.btnSelectOgFile.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.btnSelectOgFile.Name = "btnSelectOgFile";
			this.btnSelectOgFile.Size = new System.Drawing.Size(376, 74);
			this.btnSelectOgFile.TabIndex = 0;
			this.btnSelectOgFile.Text = "Select Original File";
			this.btnSelectOgFile.UseVisualStyleBackColor = false;
			this.btnSelectOgFile.Click += new System.EventHandler(this.btnSelectOgFile_Click);
			// 
			// gpboxConversionSettings
			// 
			this.gpboxConversionSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gpboxConversionSettings.Controls.Add(this.btnSaveCameraProfile);
			this.gpboxConversionSettings.Controls.Add(this.btnDeleteCameraProfile);
			this.gpboxConversionSettings.Controls.Add(this.cmboxCameraSelection);
			this.gpboxConversionSettings.Controls.Add(this.lblOgCameraType);
			this.gpboxConversionSettings.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gpboxConversionSettings.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.gpboxConversionSettings.Location = new System.Drawing.Point(65, 407);
			this.gpboxConversionSettings.Margin = new System.Windows.Forms.Padding(56, 22, 56, 22);
			this.gpboxConversionSettings.Name = "gpboxConversionSettings";
			this.gpboxConversionSettings.Padding = new System.Windows.Forms.Padding(7);
			this.gpboxConversionSettings.Size = new System.Drawing.Size(844, 250);
			this.gpboxConversionSettings.TabIndex = 24;
			this.gpboxConversionSettings.TabStop = false;
			this.gpboxConversionSettings.Text = "Conversion Settings";
			// 
			// btnSaveCameraProfile
			// 
			this.btnSaveCameraProfile.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnSaveCameraProfile.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSaveCameraProfile.ForeColor = System.Drawing.Color.Black;
			this.btnSaveCameraProfile.Location = new System.Drawing.Point(29, 133);
			this.btnSaveCameraProfile.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.btnSaveCameraProfile.Name = "btnSaveCameraProfile";
			this.btnSaveCameraProfile.Size = new System.Drawing.Size(346, 74);
			this.btnSaveCameraProfile.TabIndex = 10;
			this.btnSaveCameraProfile.Text = "Save Profile";
			this.btnSaveCameraProfile.UseVisualStyleBackColor = false;
			this.btnSaveCameraProfile.Click += new System.EventHandler(this.btnSaveCameraProfile_Click);
			// 
			// btnDeleteCameraProfile
			// 
			this.btnDeleteCameraProfile.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnDeleteCameraProfile.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteCameraProfile.ForeColor = System.Drawing.Color.Black;
			this.btnDeleteCameraProfile.Location = new System.Drawing.Point(468, 133);
			this.btnDeleteCameraProfile.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.btnDeleteCameraProfile.Name = "btnDeleteCameraProfile";
			this.btnDeleteCameraProfile.Size = new System.Drawing.Size(346, 74);
			this.btnDeleteCameraProfile.TabIndex = 11;
			this.btnDeleteCameraProfile.Text = "Delete Profile";
			this.btnDeleteCameraProfile.UseVisualStyleBackColor = false;
			this.btnDeleteCameraProfile.Click += new System.EventHandler(this.btnDeleteCameraProfile_Click);
			// 
			// cmboxCameraSelection
			// 
			this.cmboxCameraSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmboxCameraSelection.FormattingEnabled = true;
			this.cmboxCameraSelection.Items.AddRange(new object[] {
            "Insta360"});
			this.cmboxCameraSelection.Location = new System.Drawing.Point(290, 54);
			this.cmboxCameraSelection.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.cmboxCameraSelection.Name = "cmboxCameraSelection";
			this.cmboxCameraSelection.Size = new System.Drawing.Size(524, 47);
			this.cmboxCameraSelection.TabIndex = 2;
			this.cmboxCameraSelection.SelectedIndexChanged += new System.EventHandler(this.cmboxCameraSelection_SelectedIndexChanged_1);
			// 
			// lblOgCameraType
			// 
			this.lblOgCameraType.AutoSize = true;
			this.lblOgCameraType.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.lblOgCameraType.Location = new System.Drawing.Point(20, 65);
			this.lblOgCameraType.Margin = new System.Windows.Forms.Padding(11);
			this.lblOgCameraType.Name = "lblOgCameraType";
			this.lblOgCameraType.Size = new System.Drawing.Size(241, 43);
			this.lblOgCameraType.TabIndex = 0;
			this.lblOgCameraType.Text = "Camera Profile";
			// 
			// ckboxTimecodes
			// 
			this.ckboxTimecodes.AutoSize = true;
			this.ckboxTimecodes.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.ckboxTimecodes.Location = new System.Drawing.Point(716, 40);
			this.ckboxTimecodes.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.ckboxTimecodes.Name = "ckboxTimecodes";
			this.ckboxTimecodes.Size = new System.Drawing.Size(94, 47);
			this.ckboxTimecodes.TabIndex = 3;
			this.ckboxTimecodes.Text = "No";
			this.ckboxTimecodes.UseVisualStyleBackColor = true;
			this.ckboxTimecodes.CheckedChanged += new System.EventHandler(this.ckboxTimecodes_CheckedChanged);
			// 
			// lblIncludeTimecodes
			// 
			this.lblIncludeTimecodes.AutoSize = true;
			this.lblIncludeTimecodes.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.lblIncludeTimecodes.Location = new System.Drawing.Point(412, 40);
			this.lblIncludeTimecodes.Margin = new System.Windows.Forms.Padding(11);
			this.lblIncludeTimecodes.Name = "lblIncludeTimecodes";
			this.lblIncludeTimecodes.Size = new System.Drawing.Size(297, 43);
			this.lblIncludeTimecodes.TabIndex = 1;
			this.lblIncludeTimecodes.Text = "Include Timecodes";
			// 
			// gpboxTextLineDelimiters
			// 
			this.gpboxTextLineDelimiters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gpboxTextLineDelimiters.Controls.Add(this.txtboxTimeEnd);
			this.gpboxTextLineDelimiters.Controls.Add(this.lblTimeEnd);
			this.gpboxTextLineDelimiters.Controls.Add(this.ckboxTimecodes);
			this.gpboxTextLineDelimiters.Controls.Add(this.txtboxAngularEnd);
			this.gpboxTextLineDelimiters.Controls.Add(this.txtboxAngularStart);
			this.gpboxTextLineDelimiters.Controls.Add(this.lblIncludeTimecodes);
			this.gpboxTextLineDelimiters.Controls.Add(this.txtboxTimeStart);
			this.gpboxTextLineDelimiters.Controls.Add(this.lblAngularEnd);
			this.gpboxTextLineDelimiters.Controls.Add(this.lblAngularStart);
			this.gpboxTextLineDelimiters.Controls.Add(this.lblTimeStart);
			this.gpboxTextLineDelimiters.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gpboxTextLineDelimiters.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.gpboxTextLineDelimiters.Location = new System.Drawing.Point(65, 702);
			this.gpboxTextLineDelimiters.Margin = new System.Windows.Forms.Padding(56, 22, 56, 22);
			this.gpboxTextLineDelimiters.Name = "gpboxTextLineDelimiters";
			this.gpboxTextLineDelimiters.Padding = new System.Windows.Forms.Padding(7);
			this.gpboxTextLineDelimiters.Size = new System.Drawing.Size(844, 423);
			this.gpboxTextLineDelimiters.TabIndex = 25;
			this.gpboxTextLineDelimiters.TabStop = false;
			this.gpboxTextLineDelimiters.Text = "Text Line Delimiters";
			// 
			// txtboxTimeEnd
			// 
			this.txtboxTimeEnd.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxTimeEnd.Location = new System.Drawing.Point(331, 180);
			this.txtboxTimeEnd.Margin = new System.Windows.Forms.Padding(16, 16, 16, 16);
			this.txtboxTimeEnd.Multiline = true;
			this.txtboxTimeEnd.Name = "txtboxTimeEnd";
			this.txtboxTimeEnd.Size = new System.Drawing.Size(479, 51);
			this.txtboxTimeEnd.TabIndex = 5;
			// 
			// lblTimeEnd
			// 
			this.lblTimeEnd.AutoSize = true;
			this.lblTimeEnd.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.lblTimeEnd.Location = new System.Drawing.Point(16, 191);
			this.lblTimeEnd.Margin = new System.Windows.Forms.Padding(22, 34, 22, 34);
			this.lblTimeEnd.Name = "lblTimeEnd";
			this.lblTimeEnd.Size = new System.Drawing.Size(232, 43);
			this.lblTimeEnd.TabIndex = 27;
			this.lblTimeEnd.Text = "Time End Line";
			// 
			// txtboxAngularEnd
			// 
			this.txtboxAngularEnd.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxAngularEnd.Location = new System.Drawing.Point(331, 331);
			this.txtboxAngularEnd.Margin = new System.Windows.Forms.Padding(16, 16, 16, 16);
			this.txtboxAngularEnd.Multiline = true;
			this.txtboxAngularEnd.Name = "txtboxAngularEnd";
			this.txtboxAngularEnd.Size = new System.Drawing.Size(479, 51);
			this.txtboxAngularEnd.TabIndex = 7;
			// 
			// txtboxAngularStart
			// 
			this.txtboxAngularStart.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxAngularStart.Location = new System.Drawing.Point(331, 254);
			this.txtboxAngularStart.Margin = new System.Windows.Forms.Padding(16, 16, 16, 16);
			this.txtboxAngularStart.Multiline = true;
			this.txtboxAngularStart.Name = "txtboxAngularStart";
			this.txtboxAngularStart.Size = new System.Drawing.Size(479, 51);
			this.txtboxAngularStart.TabIndex = 6;
			// 
			// txtboxTimeStart
			// 
			this.txtboxTimeStart.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxTimeStart.Location = new System.Drawing.Point(331, 106);
			this.txtboxTimeStart.Margin = new System.Windows.Forms.Padding(16, 16, 16, 16);
			this.txtboxTimeStart.Multiline = true;
			this.txtboxTimeStart.Name = "txtboxTimeStart";
			this.txtboxTimeStart.Size = new System.Drawing.Size(479, 51);
			this.txtboxTimeStart.TabIndex = 4;
			// 
			// lblAngularEnd
			// 
			this.lblAngularEnd.AutoSize = true;
			this.lblAngularEnd.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.lblAngularEnd.Location = new System.Drawing.Point(16, 340);
			this.lblAngularEnd.Margin = new System.Windows.Forms.Padding(22, 34, 22, 34);
			this.lblAngularEnd.Name = "lblAngularEnd";
			this.lblAngularEnd.Size = new System.Drawing.Size(274, 43);
			this.lblAngularEnd.TabIndex = 29;
			this.lblAngularEnd.Text = "Angular End Line";
			// 
			// lblAngularStart
			// 
			this.lblAngularStart.AutoSize = true;
			this.lblAngularStart.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.lblAngularStart.Location = new System.Drawing.Point(16, 266);
			this.lblAngularStart.Margin = new System.Windows.Forms.Padding(22, 34, 22, 34);
			this.lblAngularStart.Name = "lblAngularStart";
			this.lblAngularStart.Size = new System.Drawing.Size(289, 43);
			this.lblAngularStart.TabIndex = 28;
			this.lblAngularStart.Text = "Angular Start Line";
			// 
			// lblTimeStart
			// 
			this.lblTimeStart.AutoSize = true;
			this.lblTimeStart.Font = new System.Drawing.Font("Maven Pro", 11F);
			this.lblTimeStart.Location = new System.Drawing.Point(16, 115);
			this.lblTimeStart.Margin = new System.Windows.Forms.Padding(22, 34, 22, 34);
			this.lblTimeStart.Name = "lblTimeStart";
			this.lblTimeStart.Size = new System.Drawing.Size(247, 43);
			this.lblTimeStart.TabIndex = 26;
			this.lblTimeStart.Text = "Time Start Line";
			// 
			// gpboxRunProgram
			// 
			this.gpboxRunProgram.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gpboxRunProgram.Controls.Add(this.progressBar1);
			this.gpboxRunProgram.Controls.Add(this.txtboxHardware);
			this.gpboxRunProgram.Controls.Add(this.btnOpenNewFile);
			this.gpboxRunProgram.Controls.Add(this.btnConvertTxt);
			this.gpboxRunProgram.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gpboxRunProgram.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.gpboxRunProgram.Location = new System.Drawing.Point(36, 1170);
			this.gpboxRunProgram.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.gpboxRunProgram.Name = "gpboxRunProgram";
			this.gpboxRunProgram.Padding = new System.Windows.Forms.Padding(7);
			this.gpboxRunProgram.Size = new System.Drawing.Size(900, 331);
			this.gpboxRunProgram.TabIndex = 30;
			this.gpboxRunProgram.TabStop = false;
			this.gpboxRunProgram.Text = "Run Program";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(52, 173);
			this.progressBar1.Margin = new System.Windows.Forms.Padding(45, 11, 45, 11);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(799, 52);
			this.progressBar1.TabIndex = 20;
			// 
			// txtboxHardware
			// 
			this.txtboxHardware.Font = new System.Drawing.Font("Maven Pro", 9F);
			this.txtboxHardware.Location = new System.Drawing.Point(29, 259);
			this.txtboxHardware.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.txtboxHardware.Multiline = true;
			this.txtboxHardware.Name = "txtboxHardware";
			this.txtboxHardware.Size = new System.Drawing.Size(841, 42);
			this.txtboxHardware.TabIndex = 21;
			// 
			// btnOpenNewFile
			// 
			this.btnOpenNewFile.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnOpenNewFile.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpenNewFile.ForeColor = System.Drawing.Color.Black;
			this.btnOpenNewFile.Location = new System.Drawing.Point(497, 65);
			this.btnOpenNewFile.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.btnOpenNewFile.Name = "btnOpenNewFile";
			this.btnOpenNewFile.Size = new System.Drawing.Size(376, 74);
			this.btnOpenNewFile.TabIndex = 9;
			this.btnOpenNewFile.Text = "Open New File";
			this.btnOpenNewFile.UseVisualStyleBackColor = false;
			this.btnOpenNewFile.Click += new System.EventHandler(this.btnOpenNewFile_Click);
			// 
			// btnConvertTxt
			// 
			this.btnConvertTxt.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnConvertTxt.Font = new System.Drawing.Font("Maven Pro", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConvertTxt.ForeColor = System.Drawing.Color.Black;
			this.btnConvertTxt.Location = new System.Drawing.Point(29, 65);
			this.btnConvertTxt.Margin = new System.Windows.Forms.Padding(22, 22, 22, 22);
			this.btnConvertTxt.Name = "btnConvertTxt";
			this.btnConvertTxt.Size = new System.Drawing.Size(374, 74);
			this.btnConvertTxt.TabIndex = 8;
			this.btnConvertTxt.Text = "Convert Text";
			this.btnConvertTxt.UseVisualStyleBackColor = false;
			this.btnConvertTxt.Click += new System.EventHandler(this.btnConvertTxt_Click);
			// 
			// ConvertRawText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(216F, 216F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = backColor;
			this.ClientSize = new System.Drawing.Size(972, 1546);
			this.Controls.Add(this.gpboxConversionSettings);
			this.Controls.Add(this.gpboxRunProgram);
			this.Controls.Add(this.gpboxTextLineDelimiters);
			this.Controls.Add(this.gpboxFileSelection);
			this.Controls.Add(this.lblTitle);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
			this.Name = "ConvertRawText";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "valtaLin Conversion GUI";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConvertRawText_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.SizeChanged += new System.EventHandler(this.Form1_Resize);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.gpboxFileSelection.ResumeLayout(false);
			this.gpboxFileSelection.PerformLayout();
			this.gpboxConversionSettings.ResumeLayout(false);
			this.gpboxConversionSettings.PerformLayout();
			this.gpboxTextLineDelimiters.ResumeLayout(false);
			this.gpboxTextLineDelimiters.PerformLayout();
			this.gpboxRunProgram.ResumeLayout(false);
			this.gpboxRunProgram.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnConvertTxt;
		private System.Windows.Forms.Button btnDeleteCameraProfile;
		private System.Windows.Forms.Button btnOpenNewFile;
		private System.Windows.Forms.Button btnSaveCameraProfile;
		private System.Windows.Forms.Button btnSaveFileLocation;
		private System.Windows.Forms.Button btnSelectOgFile;
		private System.Windows.Forms.CheckBox ckboxTimecodes;
		private System.Windows.Forms.ComboBox cmboxCameraSelection;
		private System.Windows.Forms.GroupBox gpboxConversionSettings;
		private System.Windows.Forms.GroupBox gpboxFileSelection;
		private System.Windows.Forms.GroupBox gpboxRunProgram;
		private System.Windows.Forms.GroupBox gpboxTextLineDelimiters;
		private System.Windows.Forms.Label lblAngularEnd;
		private System.Windows.Forms.Label lblAngularStart;
		private System.Windows.Forms.Label lblIncludeTimecodes;
		private System.Windows.Forms.Label lblOgCameraType;
		private System.Windows.Forms.Label lblTimeEnd;
		private System.Windows.Forms.Label lblTimeStart;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TextBox txtboxAngularEnd;
		private System.Windows.Forms.TextBox txtboxAngularStart;
		private System.Windows.Forms.TextBox txtboxNewFileName;
		private System.Windows.Forms.TextBox txtboxOgFileName;
		private System.Windows.Forms.TextBox txtboxHardware;
		private System.Windows.Forms.TextBox txtboxTimeEnd;
		private System.Windows.Forms.TextBox txtboxTimeStart;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
