namespace _norvoNo {
    public partial class GUI_Settings : System.Windows.Forms.Form {
        private void InitializeComponentPart4() {
            menucmboxInputAxisOrientRoll.SelectedIndexChanged += new System.EventHandler(menucmboxInputAxisOrientRoll_SelectedIndexChanged);
            menuInputAxisOrientRollStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuInputAxisOrientRollStartByteHeader.Name = "menuInputAxisOrientRollStartByteHeader";
            menuInputAxisOrientRollStartByteHeader.Size = new System.Drawing.Size(195, 22);
            menuInputAxisOrientRollStartByteHeader.Text = "Byte Start Position";
            menutxtboxInputAxisOrientRollStartByte.Name = "menutxtboxInputAxisOrientRollStartByte";
            menutxtboxInputAxisOrientRollStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
            menutxtboxInputAxisOrientRollStartByte.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxInputAxisOrientRollStartByte_KeyDown);
            menutxtboxInputAxisOrientRollStartByte.TextChanged += new System.EventHandler(menutxtboxInputAxisOrientRollStartByte_TextChanged);
            menuValueType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                    {
                                                        menuValMin, menutxtboxValMin, menuValMinAxis,
                                                        toolStripSeparator9, menuValMax, menutxtboxValMax,
                                                        menuValMaxAxis
                                                    });
            menuValueType.Name = "menuValueType";
            menuValueType.Size = new System.Drawing.Size(212, 22);
            menuValueType.Text = "Value Limits";
            menuValMin.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMin.Name = "menuValMin";
            menuValMin.Size = new System.Drawing.Size(204, 22);
            menuValMin.Text = "Minimum Value";
            menutxtboxValMin.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            menutxtboxValMin.Name = "menutxtboxValMin";
            menutxtboxValMin.Size = new System.Drawing.Size(67, 22);
            menutxtboxValMin.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMin_KeyDown);
            menutxtboxValMin.TextChanged += new System.EventHandler(menutxtboxValMin_TextChanged);
            menuValMinAxis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                      {
                                                          menuValMinYaw, menutxtboxValMinYaw, tlstrpMinYaw, menuValMinPitch,
                                                          menutxtboxValMinPitch, tlstrpMinRoll, menuValMinRoll,
                                                          menutxtboxValMinRoll
                                                      });
            menuValMinAxis.Name = "menuValMinAxis";
            menuValMinAxis.Size = new System.Drawing.Size(204, 22);
            menuValMinAxis.Text = "Axis Specific Minimums";
            menuValMinYaw.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMinYaw.Name = "menuValMinYaw";
            menuValMinYaw.Size = new System.Drawing.Size(160, 22);
            menuValMinYaw.Text = "Yaw";
            menutxtboxValMinYaw.Font = new System.Drawing.Font("Maven Pro", 9F);
            menutxtboxValMinYaw.Name = "menutxtboxValMinYaw";
            menutxtboxValMinYaw.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxValMinYaw.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMinYaw_KeyDown);
            menutxtboxValMinYaw.TextChanged += new System.EventHandler(menutxtboxValMinYaw_TextChanged);
            tlstrpMinYaw.Name = "tlstrpMinYaw";
            tlstrpMinYaw.Size = new System.Drawing.Size(157, 6);
            menuValMinPitch.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMinPitch.Name = "menuValMinPitch";
            menuValMinPitch.Size = new System.Drawing.Size(160, 22);
            menuValMinPitch.Text = "Pitch";
            menutxtboxValMinPitch.Font = new System.Drawing.Font("Maven Pro", 9F);
            menutxtboxValMinPitch.Name = "menutxtboxValMinPitch";
            menutxtboxValMinPitch.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxValMinPitch.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMinPitch_KeyDown);
            menutxtboxValMinPitch.TextChanged += new System.EventHandler(menutxtboxValMinPitch_TextChanged);
            tlstrpMinRoll.Name = "tlstrpMinRoll";
            tlstrpMinRoll.Size = new System.Drawing.Size(157, 6);
            menuValMinRoll.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMinRoll.Name = "menuValMinRoll";
            menuValMinRoll.Size = new System.Drawing.Size(160, 22);
            menuValMinRoll.Text = "Roll";
            menutxtboxValMinRoll.Font = new System.Drawing.Font("Maven Pro", 9F);
            menutxtboxValMinRoll.Name = "menutxtboxValMinRoll";
            menutxtboxValMinRoll.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxValMinRoll.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMinRoll_KeyDown);
            menutxtboxValMinRoll.TextChanged += new System.EventHandler(menutxtboxValMinRoll_TextChanged);
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(201, 6);
            menuValMax.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMax.Name = "menuValMax";
            menuValMax.Size = new System.Drawing.Size(204, 22);
            menuValMax.Text = "Maximum Value";
            menutxtboxValMax.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            menutxtboxValMax.Name = "menutxtboxValMax";
            menutxtboxValMax.Size = new System.Drawing.Size(67, 22);
            menutxtboxValMax.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMax_KeyDown);
            menutxtboxValMax.TextChanged += new System.EventHandler(menutxtboxValMax_TextChanged);
            menuValMaxAxis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                      {
                                                          menuValMaxYaw, menutxtboxValMaxYaw, tlstrpMaxYaw, menuValMaxPitch,
                                                          menutxtboxValMaxPitch, tlstrpMaxRoll, menuValMaxRoll,
                                                          menutxtboxValMaxRoll
                                                      });
            menuValMaxAxis.Name = "menuValMaxAxis";
            menuValMaxAxis.Size = new System.Drawing.Size(204, 22);
            menuValMaxAxis.Text = "Axis Specific Maximums";
            menuValMaxYaw.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMaxYaw.Name = "menuValMaxYaw";
            menuValMaxYaw.Size = new System.Drawing.Size(160, 22);
            menuValMaxYaw.Text = "Yaw";
            menutxtboxValMaxYaw.Font = new System.Drawing.Font("Maven Pro", 9F);
            menutxtboxValMaxYaw.Name = "menutxtboxValMaxYaw";
            menutxtboxValMaxYaw.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxValMaxYaw.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMaxYaw_KeyDown);
            menutxtboxValMaxYaw.TextChanged += new System.EventHandler(menutxtboxValMaxYaw_TextChanged);
            tlstrpMaxYaw.Name = "tlstrpMaxYaw";
            tlstrpMaxYaw.Size = new System.Drawing.Size(157, 6);
            menuValMaxPitch.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMaxPitch.Name = "menuValMaxPitch";
            menuValMaxPitch.Size = new System.Drawing.Size(160, 22);
            menuValMaxPitch.Text = "Pitch";
            menutxtboxValMaxPitch.Font = new System.Drawing.Font("Maven Pro", 9F);
            menutxtboxValMaxPitch.Name = "menutxtboxValMaxPitch";
            menutxtboxValMaxPitch.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxValMaxPitch.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMaxPitch_KeyDown);
            menutxtboxValMaxPitch.TextChanged += new System.EventHandler(menutxtboxValMaxPitch_TextChanged);
            tlstrpMaxRoll.Name = "tlstrpMaxRoll";
            tlstrpMaxRoll.Size = new System.Drawing.Size(157, 6);
            menuValMaxRoll.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuValMaxRoll.Name = "menuValMaxRoll";
            menuValMaxRoll.Size = new System.Drawing.Size(160, 22);
            menuValMaxRoll.Text = "Roll";
            menutxtboxValMaxRoll.Font = new System.Drawing.Font("Maven Pro", 9F);
            menutxtboxValMaxRoll.Name = "menutxtboxValMaxRoll";
            menutxtboxValMaxRoll.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxValMaxRoll.KeyDown += new System.Windows.Forms.KeyEventHandler(menutxtboxValMaxRoll_KeyDown);
            menutxtboxValMaxRoll.TextChanged += new System.EventHandler(menutxtboxValMaxRoll_TextChanged);
            menuKinematicState.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                         {
                                                             menuKinStatePos, menuKinStateVel, menuKinStateAccel,
                                                             tlstripKinHalf, menuKinHalfYaw, menuKinHalfPitch,
                                                             menuKinHalfRoll
                                                         });
            menuKinematicState.Name = "menuKinematicState";
            menuKinematicState.Size = new System.Drawing.Size(212, 22);
            menuKinematicState.Text = "Input Kinematic State";
            menuKinStatePos.CheckOnClick = true;
            menuKinStatePos.Name = "menuKinStatePos";
            menuKinStatePos.Size = new System.Drawing.Size(149, 22);
            menuKinStatePos.Text = "orientation";
            menuKinStatePos.Click += new System.EventHandler(menuKinStatePos_Click);
            menuKinStateVel.CheckOnClick = true;
            menuKinStateVel.Name = "menuKinStateVel";
            menuKinStateVel.Size = new System.Drawing.Size(149, 22);
            menuKinStateVel.Text = "velocity";
            menuKinStateVel.Click += new System.EventHandler(menuKinStateVel_Click);
            menuKinStateAccel.CheckOnClick = true;
            menuKinStateAccel.Name = "menuKinStateAccel";
            menuKinStateAccel.Size = new System.Drawing.Size(149, 22);
            menuKinStateAccel.Text = "acceleration";
            menuKinStateAccel.Click += new System.EventHandler(menuKinStateAccel_Click);
            tlstripKinHalf.Name = "tlstripKinHalf";
            tlstripKinHalf.Size = new System.Drawing.Size(146, 6);
            menuKinHalfYaw.CheckOnClick = true;
            menuKinHalfYaw.Name = "menuKinHalfYaw";
            menuKinHalfYaw.Size = new System.Drawing.Size(149, 22);
            menuKinHalfYaw.Text = "yaw half axis";
            menuKinHalfYaw.Click += new System.EventHandler(menuKinHalfYaw_Click);
            menuKinHalfPitch.CheckOnClick = true;
            menuKinHalfPitch.Name = "menuKinHalfPitch";
            menuKinHalfPitch.Size = new System.Drawing.Size(149, 22);
            menuKinHalfPitch.Text = "pitch half axis";
            menuKinHalfPitch.Click += new System.EventHandler(menuKinHalfPitch_Click);
            menuKinHalfRoll.CheckOnClick = true;
            menuKinHalfRoll.Name = "menuKinHalfRoll";
            menuKinHalfRoll.Size = new System.Drawing.Size(149, 22);
            menuKinHalfRoll.Text = "roll half axis";
            menuKinHalfRoll.Click += new System.EventHandler(menuKinHalfRoll_Click);
            menuAppliedKinematicState.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                {
                                                                    menuAppliedKinStatePos, menuAppliedKinStateVel,
                                                                    menuAppliedKinStateAccel
                                                                });
            menuAppliedKinematicState.Name = "menuAppliedKinematicState";
            menuAppliedKinematicState.Size = new System.Drawing.Size(212, 22);
            menuAppliedKinematicState.Text = "Applied Kinematic State";
            menuAppliedKinStatePos.CheckOnClick = true;
            menuAppliedKinStatePos.Name = "menuAppliedKinStatePos";
            menuAppliedKinStatePos.Size = new System.Drawing.Size(143, 22);
            menuAppliedKinStatePos.Text = "orientation";
            menuAppliedKinStatePos.Click += new System.EventHandler(menuAppliedKinStatePos_Click);
            menuAppliedKinStateVel.CheckOnClick = true;
            menuAppliedKinStateVel.Name = "menuAppliedKinStateVel";
            menuAppliedKinStateVel.Size = new System.Drawing.Size(143, 22);
            menuAppliedKinStateVel.Text = "velocity";
            menuAppliedKinStateVel.Click += new System.EventHandler(menuAppliedKinStateVel_Click);
            menuAppliedKinStateAccel.CheckOnClick = true;
            menuAppliedKinStateAccel.Name = "menuAppliedKinStateAccel";
            menuAppliedKinStateAccel.Size = new System.Drawing.Size(143, 22);
            menuAppliedKinStateAccel.Text = "acceleration";
            menuAppliedKinStateAccel.Click += new System.EventHandler(menuAppliedKinStateAccel_Click);
            menuInputPlaneOrientRotationOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                         {
                                                                             menuPlaneOrientRotationXYX,
                                                                             menuPlaneOrientRotationXYZ,
                                                                             menuPlaneOrientRotationXZX,
                                                                             menuPlaneOrientRotationXZY,
                                                                             menuPlaneOrientRotationYXY,
                                                                             menuPlaneOrientRotationYXZ,
                                                                             menuPlaneOrientRotationYZX,
                                                                             menuPlaneOrientRotationYZY,
                                                                             menuPlaneOrientRotationZXY,
                                                                             menuPlaneOrientRotationZXZ,
                                                                             menuPlaneOrientRotationZYX,
                                                                             menuPlaneOrientRotationZYZ
                                                                         });
            menuInputPlaneOrientRotationOrder.Name = "menuInputPlaneOrientRotationOrder";
            menuInputPlaneOrientRotationOrder.Size = new System.Drawing.Size(212, 22);
            menuInputPlaneOrientRotationOrder.Text = "Rotation Order";
            menuPlaneOrientRotationXYX.CheckOnClick = true;
            menuPlaneOrientRotationXYX.Name = "menuPlaneOrientRotationXYX";
            menuPlaneOrientRotationXYX.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationXYX.Text = "XYX";
            menuPlaneOrientRotationXYX.Click += new System.EventHandler(menuPlaneOrientRotationXYX_Click);
            menuPlaneOrientRotationXYZ.CheckOnClick = true;
            menuPlaneOrientRotationXYZ.Name = "menuPlaneOrientRotationXYZ";
            menuPlaneOrientRotationXYZ.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationXYZ.Text = "XYZ";
            menuPlaneOrientRotationXYZ.Click += new System.EventHandler(menuPlaneOrientRotationXYZ_Click);
            menuPlaneOrientRotationXZX.CheckOnClick = true;
            menuPlaneOrientRotationXZX.Name = "menuPlaneOrientRotationXZX";
            menuPlaneOrientRotationXZX.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationXZX.Text = "XZX";
            menuPlaneOrientRotationXZX.Click += new System.EventHandler(menuPlaneOrientRotationXZX_Click);
            menuPlaneOrientRotationXZY.CheckOnClick = true;
            menuPlaneOrientRotationXZY.Name = "menuPlaneOrientRotationXZY";
            menuPlaneOrientRotationXZY.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationXZY.Text = "XZY";
            menuPlaneOrientRotationXZY.Click += new System.EventHandler(menuPlaneOrientRotationXZY_Click);
            menuPlaneOrientRotationYXY.CheckOnClick = true;
            menuPlaneOrientRotationYXY.Name = "menuPlaneOrientRotationYXY";
            menuPlaneOrientRotationYXY.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationYXY.Text = "YXY";
            menuPlaneOrientRotationYXY.Click += new System.EventHandler(menuPlaneOrientRotationYXY_Click);
            menuPlaneOrientRotationYXZ.CheckOnClick = true;
            menuPlaneOrientRotationYXZ.Name = "menuPlaneOrientRotationYXZ";
            menuPlaneOrientRotationYXZ.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationYXZ.Text = "YXZ";
            menuPlaneOrientRotationYXZ.Click += new System.EventHandler(menuPlaneOrientRotationYXZ_Click);
            menuPlaneOrientRotationYZX.CheckOnClick = true;
            menuPlaneOrientRotationYZX.Name = "menuPlaneOrientRotationYZX";
            menuPlaneOrientRotationYZX.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationYZX.Text = "YZX";
            menuPlaneOrientRotationYZX.Click += new System.EventHandler(menuPlaneOrientRotationYZX_Click);
            menuPlaneOrientRotationYZY.CheckOnClick = true;
            menuPlaneOrientRotationYZY.Name = "menuPlaneOrientRotationYZY";
            menuPlaneOrientRotationYZY.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationYZY.Text = "YZY";
            menuPlaneOrientRotationYZY.Click += new System.EventHandler(menuPlaneOrientRotationYZY_Click);
            menuPlaneOrientRotationZXY.CheckOnClick = true;
            menuPlaneOrientRotationZXY.Name = "menuPlaneOrientRotationZXY";
            menuPlaneOrientRotationZXY.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationZXY.Text = "ZXY";
            menuPlaneOrientRotationZXY.Click += new System.EventHandler(menuPlaneOrientRotationZXY_Click);
            menuPlaneOrientRotationZXZ.CheckOnClick = true;
            menuPlaneOrientRotationZXZ.Name = "menuPlaneOrientRotationZXZ";
            menuPlaneOrientRotationZXZ.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationZXZ.Text = "ZXZ";
            menuPlaneOrientRotationZXZ.Click += new System.EventHandler(menuPlaneOrientRotationZXZ_Click);
            menuPlaneOrientRotationZYX.CheckOnClick = true;
            menuPlaneOrientRotationZYX.Name = "menuPlaneOrientRotationZYX";
            menuPlaneOrientRotationZYX.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationZYX.Text = "ZYX";
            menuPlaneOrientRotationZYX.Click += new System.EventHandler(menuPlaneOrientRotationZYX_Click);
            menuPlaneOrientRotationZYZ.CheckOnClick = true;
            menuPlaneOrientRotationZYZ.Name = "menuPlaneOrientRotationZYZ";
            menuPlaneOrientRotationZYZ.Size = new System.Drawing.Size(95, 22);
            menuPlaneOrientRotationZYZ.Text = "ZYZ";
            menuPlaneOrientRotationZYZ.Click += new System.EventHandler(menuPlaneOrientRotationZYZ_Click);
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(209, 6);
            toolStripSeparator48.Name = "toolStripSeparator48";
            toolStripSeparator48.Size = new System.Drawing.Size(209, 6);
            menuInputHeadOrientHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuInputHeadOrientHeader.Name = "menuInputHeadOrientHeader";
            menuInputHeadOrientHeader.Size = new System.Drawing.Size(212, 22);
            menuInputHeadOrientHeader.Text = "Head Orientation Inputs";
            menuInputHeadOrientSource.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                {
                                                                    menuInputHeadOrientSourceAutoconnect,
                                                                    toolStripSeparator57, menuInputHeadOrientSourceOpenXR,
                                                                    toolStripSeparator40, menuInputHeadOrientSourceCom,
                                                                    menuInputHeadOrientSourceUDP,
                                                                    menuInputHeadOrientSourceTxtfile,
                                                                    menuInputHeadOrientSourceGC1,
                                                                    menuInputHeadOrientSourceGC2
                                                                });
            menuInputHeadOrientSource.Name = "menuInputHeadOrientSource";
            menuInputHeadOrientSource.Size = new System.Drawing.Size(212, 22);
            menuInputHeadOrientSource.Text = "Source Options";
            menuInputHeadOrientSourceAutoconnect.CheckOnClick = true;
            menuInputHeadOrientSourceAutoconnect.Name = "menuInputHeadOrientSourceAutoconnect";
            menuInputHeadOrientSourceAutoconnect.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceAutoconnect.Text = "auto connect";
            menuInputHeadOrientSourceAutoconnect.Click += new System.EventHandler(menuInputHeadOrientSourceAutoconnect_Click);
            toolStripSeparator57.Name = "toolStripSeparator57";
            toolStripSeparator57.Size = new System.Drawing.Size(170, 6);
            menuInputHeadOrientSourceOpenXR.CheckOnClick = true;
            menuInputHeadOrientSourceOpenXR.Name = "menuInputHeadOrientSourceOpenXR";
            menuInputHeadOrientSourceOpenXR.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceOpenXR.Text = "open xr";
            menuInputHeadOrientSourceOpenXR.Click += new System.EventHandler(menuInputHeadOrientSourceOpenXR_Click);
            toolStripSeparator40.Name = "toolStripSeparator40";
            toolStripSeparator40.Size = new System.Drawing.Size(170, 6);
            menuInputHeadOrientSourceCom.CheckOnClick = true;
            menuInputHeadOrientSourceCom.Name = "menuInputHeadOrientSourceCom";
            menuInputHeadOrientSourceCom.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceCom.Text = "com";
            menuInputHeadOrientSourceCom.Click += new System.EventHandler(menuInputHeadOrientSourceCom_Click);
            menuInputHeadOrientSourceUDP.CheckOnClick = true;
            menuInputHeadOrientSourceUDP.Name = "menuInputHeadOrientSourceUDP";
            menuInputHeadOrientSourceUDP.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceUDP.Text = "udp socket";
            menuInputHeadOrientSourceUDP.Click += new System.EventHandler(menuInputHeadOrientSourceUDP_Click);
            menuInputHeadOrientSourceTxtfile.CheckOnClick = true;
            menuInputHeadOrientSourceTxtfile.Name = "menuInputHeadOrientSourceTxtfile";
            menuInputHeadOrientSourceTxtfile.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceTxtfile.Text = "textfile";
            menuInputHeadOrientSourceTxtfile.Click += new System.EventHandler(menuInputHeadOrientSourceTxtfile_Click);
            menuInputHeadOrientSourceGC1.CheckOnClick = true;
            menuInputHeadOrientSourceGC1.Name = "menuInputHeadOrientSourceGC1";
            menuInputHeadOrientSourceGC1.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceGC1.Text = "game controller 1";
            menuInputHeadOrientSourceGC1.Click += new System.EventHandler(menuInputHeadOrientSourceGC1_Click);
            menuInputHeadOrientSourceGC2.CheckOnClick = true;
            menuInputHeadOrientSourceGC2.Name = "menuInputHeadOrientSourceGC2";
            menuInputHeadOrientSourceGC2.Size = new System.Drawing.Size(173, 22);
            menuInputHeadOrientSourceGC2.Text = "game controller 2";
            menuInputHeadOrientSourceGC2.Click += new System.EventHandler(menuInputHeadOrientSourceGC2_Click);
            menuInputHeadOrientDataType.CheckOnClick = true;
            menuInputHeadOrientDataType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                  {
                                                                      menuInputHeadOrientTypeByte,
                                                                      menuInputHeadOrientTypeString,
                                                                      tlstrpHeadOrientType, menuInputHeadOrientTypeLnDelim,
                                                                      menuInputHeadOrientTypeValDelim,
                                                                      menuInputHeadLittleEndian, menuInputHeadBigEndian
                                                                  });
            menuInputHeadOrientDataType.Name = "menuInputHeadOrientDataType";
            menuInputHeadOrientDataType.Size = new System.Drawing.Size(212, 22);
            menuInputHeadOrientDataType.Text = "Data Type";
            menuInputHeadOrientTypeByte.CheckOnClick = true;
            menuInputHeadOrientTypeByte.Name = "menuInputHeadOrientTypeByte";
            menuInputHeadOrientTypeByte.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeByte.Text = "byte array";
            menuInputHeadOrientTypeByte.Click += new System.EventHandler(menuInputHeadOrientTypeByte_Click);
            menuInputHeadOrientTypeString.CheckOnClick = true;
            menuInputHeadOrientTypeString.Name = "menuInputHeadOrientTypeString";
            menuInputHeadOrientTypeString.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeString.Text = "string";
            menuInputHeadOrientTypeString.Click += new System.EventHandler(menuInputHeadOrientTypeString_Click);
            tlstrpHeadOrientType.Name = "tlstrpHeadOrientType";
            tlstrpHeadOrientType.Size = new System.Drawing.Size(160, 6);
            menuInputHeadOrientTypeLnDelim.BackColor = System.Drawing.SystemColors.Control;
            menuInputHeadOrientTypeLnDelim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                     {
                                                                         menuInputHeadOrientTypeLnDelimSpace,
                                                                         menuInputHeadOrientTypeLnDelimNewLine,
                                                                         menuInputHeadOrientTypeLnDelimTab,
                                                                         menuInputHeadOrientTypeLnDelimUnderscore,
                                                                         menuInputHeadOrientTypeLnDelimComma,
                                                                         menuInputHeadOrientTypeLnDelimPeriod,
                                                                         menuInputHeadOrientTypeLnDelimColon,
                                                                         menuInputHeadOrientTypeLnDelimSemiColon,
                                                                         menuInputHeadOrientTypeLnDelimDash,
                                                                         menuInputHeadOrientTypeLnDelimPipe,
                                                                         menuInputHeadOrientTypeLnDelimStar,
                                                                         menuInputHeadOrientTypeLnDelimEquals,
                                                                         menuInputHeadOrientTypeLnDelimMoney,
                                                                         menuInputHeadOrientTypeLnDelimPercent
                                                                     });
            menuInputHeadOrientTypeLnDelim.Name = "menuInputHeadOrientTypeLnDelim";
            menuInputHeadOrientTypeLnDelim.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelim.Text = "line delimiters";
            menuInputHeadOrientTypeLnDelimSpace.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimSpace.Name = "menuInputHeadOrientTypeLnDelimSpace";
            menuInputHeadOrientTypeLnDelimSpace.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimSpace.Text = "[   ] space";
            menuInputHeadOrientTypeLnDelimSpace.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimSpace_Click);
            menuInputHeadOrientTypeLnDelimNewLine.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimNewLine.Name = "menuInputHeadOrientTypeLnDelimNewLine";
            menuInputHeadOrientTypeLnDelimNewLine.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimNewLine.Text = "[ \\n ] newline";
            menuInputHeadOrientTypeLnDelimNewLine.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimNewLine_Click);
            menuInputHeadOrientTypeLnDelimTab.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimTab.Name = "menuInputHeadOrientTypeLnDelimTab";
            menuInputHeadOrientTypeLnDelimTab.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimTab.Text = "[ \\t ] tab";
            menuInputHeadOrientTypeLnDelimTab.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimTab_Click);
            menuInputHeadOrientTypeLnDelimUnderscore.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimUnderscore.Name = "menuInputHeadOrientTypeLnDelimUnderscore";
            menuInputHeadOrientTypeLnDelimUnderscore.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimUnderscore.Text = "[ _ ] underscore";
            menuInputHeadOrientTypeLnDelimUnderscore.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimUnderscore_Click);
            menuInputHeadOrientTypeLnDelimComma.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimComma.Name = "menuInputHeadOrientTypeLnDelimComma";
            menuInputHeadOrientTypeLnDelimComma.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimComma.Text = "[ , ] comma";
            menuInputHeadOrientTypeLnDelimComma.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimComma_Click);
            menuInputHeadOrientTypeLnDelimPeriod.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimPeriod.Name = "menuInputHeadOrientTypeLnDelimPeriod";
            menuInputHeadOrientTypeLnDelimPeriod.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimPeriod.Text = "[ . ] period";
            menuInputHeadOrientTypeLnDelimPeriod.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimPeriod_Click);
            menuInputHeadOrientTypeLnDelimColon.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimColon.Name = "menuInputHeadOrientTypeLnDelimColon";
            menuInputHeadOrientTypeLnDelimColon.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimColon.Text = "[ : ] colon";
            menuInputHeadOrientTypeLnDelimColon.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimColon_Click);
            menuInputHeadOrientTypeLnDelimSemiColon.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimSemiColon.Name = "menuInputHeadOrientTypeLnDelimSemiColon";
            menuInputHeadOrientTypeLnDelimSemiColon.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimSemiColon.Text = "[ ; ] semicolon";
            menuInputHeadOrientTypeLnDelimSemiColon.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimSemiColon_Click);
            menuInputHeadOrientTypeLnDelimDash.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimDash.Name = "menuInputHeadOrientTypeLnDelimDash";
            menuInputHeadOrientTypeLnDelimDash.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimDash.Text = "[ - ] dash";
            menuInputHeadOrientTypeLnDelimDash.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimDash_Click);
            menuInputHeadOrientTypeLnDelimPipe.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimPipe.Name = "menuInputHeadOrientTypeLnDelimPipe";
            menuInputHeadOrientTypeLnDelimPipe.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimPipe.Text = "[ | ] pipe";
            menuInputHeadOrientTypeLnDelimPipe.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimPipe_Click);
            menuInputHeadOrientTypeLnDelimStar.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimStar.Name = "menuInputHeadOrientTypeLnDelimStar";
            menuInputHeadOrientTypeLnDelimStar.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimStar.Text = "[ * ] star";
            menuInputHeadOrientTypeLnDelimStar.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimStar_Click);
            menuInputHeadOrientTypeLnDelimEquals.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimEquals.Name = "menuInputHeadOrientTypeLnDelimEquals";
            menuInputHeadOrientTypeLnDelimEquals.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimEquals.Text = "[ = ] equals";
            menuInputHeadOrientTypeLnDelimEquals.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimEquals_Click);
            menuInputHeadOrientTypeLnDelimMoney.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimMoney.Name = "menuInputHeadOrientTypeLnDelimMoney";
            menuInputHeadOrientTypeLnDelimMoney.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimMoney.Text = "[ $ ] money";
            menuInputHeadOrientTypeLnDelimMoney.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimMoney_Click);
            menuInputHeadOrientTypeLnDelimPercent.CheckOnClick = true;
            menuInputHeadOrientTypeLnDelimPercent.Name = "menuInputHeadOrientTypeLnDelimPercent";
            menuInputHeadOrientTypeLnDelimPercent.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeLnDelimPercent.Text = "[ % ] percent";
            menuInputHeadOrientTypeLnDelimPercent.Click += new System.EventHandler(menuInputHeadOrientTypeLnDelimPercent_Click);
            menuInputHeadOrientTypeValDelim.BackColor = System.Drawing.SystemColors.Control;
            menuInputHeadOrientTypeValDelim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                      {
                                                                          menuInputHeadOrientTypeValDelimSpace,
                                                                          menuInputHeadOrientTypeValDelimNewLine,
                                                                          menuInputHeadOrientTypeValDelimTab,
                                                                          menuInputHeadOrientTypeValDelimUnderscore,
                                                                          menuInputHeadOrientTypeValDelimComma,
                                                                          menuInputHeadOrientTypeValDelimPeriod,
                                                                          menuInputHeadOrientTypeValDelimColon,
                                                                          menuInputHeadOrientTypeValDelimSemicolon,
                                                                          menuInputHeadOrientTypeValDelimDash,
                                                                          menuInputHeadOrientTypeValDelimStar,
                                                                          menuInputHeadOrientTypeValDelimPipe,
                                                                          menuInputHeadOrientTypeValDelimPercent,
                                                                          menuInputHeadOrientTypeValDelimEquals,
                                                                          menuInputHeadOrientTypeValDelimMoney
                                                                      });
            menuInputHeadOrientTypeValDelim.Name = "menuInputHeadOrientTypeValDelim";
            menuInputHeadOrientTypeValDelim.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelim.Text = "value delimiters";
            menuInputHeadOrientTypeValDelimSpace.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimSpace.Name = "menuInputHeadOrientTypeValDelimSpace";
            menuInputHeadOrientTypeValDelimSpace.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimSpace.Text = "[   ] space";
            menuInputHeadOrientTypeValDelimSpace.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimSpace_Click);
            menuInputHeadOrientTypeValDelimNewLine.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimNewLine.Name = "menuInputHeadOrientTypeValDelimNewLine";
            menuInputHeadOrientTypeValDelimNewLine.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimNewLine.Text = "[ \\n ] newline";
            menuInputHeadOrientTypeValDelimNewLine.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimNewLine_Click);
            menuInputHeadOrientTypeValDelimTab.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimTab.Name = "menuInputHeadOrientTypeValDelimTab";
            menuInputHeadOrientTypeValDelimTab.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimTab.Text = "[ \\t ] tab";
            menuInputHeadOrientTypeValDelimTab.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimTab_Click);
            menuInputHeadOrientTypeValDelimUnderscore.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimUnderscore.Name = "menuInputHeadOrientTypeValDelimUnderscore";
            menuInputHeadOrientTypeValDelimUnderscore.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimUnderscore.Text = "[ _ ] underscore";
            menuInputHeadOrientTypeValDelimUnderscore.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimUnderscore_Click);
            menuInputHeadOrientTypeValDelimComma.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimComma.Name = "menuInputHeadOrientTypeValDelimComma";
            menuInputHeadOrientTypeValDelimComma.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimComma.Text = "[ , ] comma";
            menuInputHeadOrientTypeValDelimComma.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimComma_Click);
            menuInputHeadOrientTypeValDelimPeriod.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimPeriod.Name = "menuInputHeadOrientTypeValDelimPeriod";
            menuInputHeadOrientTypeValDelimPeriod.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimPeriod.Text = "[ . ] period";
            menuInputHeadOrientTypeValDelimPeriod.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimPeriod_Click);
            menuInputHeadOrientTypeValDelimColon.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimColon.Name = "menuInputHeadOrientTypeValDelimColon";
            menuInputHeadOrientTypeValDelimColon.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimColon.Text = "[ : ] colon";
            menuInputHeadOrientTypeValDelimColon.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimColon_Click);
            menuInputHeadOrientTypeValDelimSemicolon.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimSemicolon.Name = "menuInputHeadOrientTypeValDelimSemicolon";
            menuInputHeadOrientTypeValDelimSemicolon.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimSemicolon.Text = "[ ; ] semicolon";
            menuInputHeadOrientTypeValDelimSemicolon.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimSemicolon_Click);
            menuInputHeadOrientTypeValDelimDash.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimDash.Name = "menuInputHeadOrientTypeValDelimDash";
            menuInputHeadOrientTypeValDelimDash.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimDash.Text = "[ - ] dash";
            menuInputHeadOrientTypeValDelimDash.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimDash_Click);
            menuInputHeadOrientTypeValDelimStar.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimStar.Name = "menuInputHeadOrientTypeValDelimStar";
            menuInputHeadOrientTypeValDelimStar.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimStar.Text = "[ * ] star";
            menuInputHeadOrientTypeValDelimStar.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimStar_Click);
            menuInputHeadOrientTypeValDelimPipe.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimPipe.Name = "menuInputHeadOrientTypeValDelimPipe";
            menuInputHeadOrientTypeValDelimPipe.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimPipe.Text = "[ | ] pipe";
            menuInputHeadOrientTypeValDelimPipe.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimPipe_Click);
            menuInputHeadOrientTypeValDelimPercent.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimPercent.Name = "menuInputHeadOrientTypeValDelimPercent";
            menuInputHeadOrientTypeValDelimPercent.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimPercent.Text = "[ % ] percent";
            menuInputHeadOrientTypeValDelimPercent.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimPercent_Click);
            menuInputHeadOrientTypeValDelimEquals.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimEquals.Name = "menuInputHeadOrientTypeValDelimEquals";
            menuInputHeadOrientTypeValDelimEquals.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimEquals.Text = "[ = ] equals";
            menuInputHeadOrientTypeValDelimEquals.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimEquals_Click);
            menuInputHeadOrientTypeValDelimMoney.CheckOnClick = true;
            menuInputHeadOrientTypeValDelimMoney.Name = "menuInputHeadOrientTypeValDelimMoney";
            menuInputHeadOrientTypeValDelimMoney.Size = new System.Drawing.Size(163, 22);
            menuInputHeadOrientTypeValDelimMoney.Text = "[ $ ] money";
            menuInputHeadOrientTypeValDelimMoney.Click += new System.EventHandler(menuInputHeadOrientTypeValDelimMoney_Click);
            menuInputHeadLittleEndian.CheckOnClick = true;
            menuInputHeadLittleEndian.Name = "menuInputHeadLittleEndian";
            menuInputHeadLittleEndian.Size = new System.Drawing.Size(163, 22);
            menuInputHeadLittleEndian.Text = "little endian";
            menuInputHeadLittleEndian.Click += new System.EventHandler(menuInputHeadLittleEndian_Click);
            menuInputHeadBigEndian.Name = "menuInputHeadBigEndian";
            menuInputHeadBigEndian.Size = new System.Drawing.Size(163, 22);
            menuInputHeadBigEndian.Text = "big endian";
            menuInputHeadBigEndian.Click += new System.EventHandler(menuInputHeadBigEndian_Click);
            toolStripSeparatorAppliedKinState.Name = "toolStripSeparatorAppliedKinState";
            toolStripSeparatorAppliedKinState.Size = new System.Drawing.Size(209, 6);
            menuInputHeadOrientUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                               {
                                                                   menuInputHeadOrientUnitsRad,
                                                                   menuInputHeadOrientUnitsDeg,
                                                                   menuInputHeadOrientUnitsPerOne,
                                                                   menuInputHeadOrientUnitsPerHun
                                                               });
            menuInputHeadOrientUnits.Name = "menuInputHeadOrientUnits";
            menuInputHeadOrientUnits.Size = new System.Drawing.Size(212, 22);
            menuInputHeadOrientUnits.Text = "Input Units";
            menuInputHeadOrientUnitsRad.CheckOnClick = true;
            menuInputHeadOrientUnitsRad.Name = "menuInputHeadOrientUnitsRad";
            menuInputHeadOrientUnitsRad.Size = new System.Drawing.Size(168, 22);
            menuInputHeadOrientUnitsRad.Text = "radians";
            menuInputHeadOrientUnitsRad.Click += new System.EventHandler(menuInputHeadOrientUnitsRad_Click);
            menuInputHeadOrientUnitsDeg.CheckOnClick = true;
            menuInputHeadOrientUnitsDeg.Name = "menuInputHeadOrientUnitsDeg";
            menuInputHeadOrientUnitsDeg.Size = new System.Drawing.Size(168, 22);
            menuInputHeadOrientUnitsDeg.Text = "degrees";
            menuInputHeadOrientUnitsDeg.Click += new System.EventHandler(menuInputHeadOrientUnitsDeg_Click);
            menuInputHeadOrientUnitsPerOne.CheckOnClick = true;
            menuInputHeadOrientUnitsPerOne.Name = "menuInputHeadOrientUnitsPerOne";
            menuInputHeadOrientUnitsPerOne.Size = new System.Drawing.Size(168, 22);
            menuInputHeadOrientUnitsPerOne.Text = "percents (0-1)";
            menuInputHeadOrientUnitsPerOne.Click += new System.EventHandler(menuInputHeadOrientUnitsPer_Click);
            menuInputHeadOrientUnitsPerHun.CheckOnClick = true;
            menuInputHeadOrientUnitsPerHun.Name = "menuInputHeadOrientUnitsPerHun";
            menuInputHeadOrientUnitsPerHun.Size = new System.Drawing.Size(168, 22);
            menuInputHeadOrientUnitsPerHun.Text = "percents (0-100)";
            menuInputHeadOrientUnitsPerHun.Click += new System.EventHandler(menuInputHeadOrientUnitsPerHun_Click);
            menuInputHeadOrientOrient.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                                {
                                                                    menuInputHeadOrientOrientYawRightPos,
                                                                    menuInputHeadOrientOrientYawLeftPos,
                                                                    tlstrpHeadOrientYaw,
                                                                    menuInputHeadOrientOrientPitchUpPos,
                                                                    menuInputHeadOrientOrientPitchDownPos,
                                                                    tlstrpHeadOrientRoll,
                                                                    menuInputHeadOrientOrientRollRightPos,
                                                                    menuInputHeadOrientOrientRollLeftPos
                                                                });
            menuInputHeadOrientOrient.Name = "menuInputHeadOrientOrient";
            menuInputHeadOrientOrient.Size = new System.Drawing.Size(212, 22);
            menuInputHeadOrientOrient.Text = "Axis Orientation";
            menuInputHeadOrientOrientYawRightPos.CheckOnClick = true;
            menuInputHeadOrientOrientYawRightPos.Name = "menuInputHeadOrientOrientYawRightPos";
            menuInputHeadOrientOrientYawRightPos.Size = new System.Drawing.Size(253, 22);
            menuInputHeadOrientOrientYawRightPos.Text = "yaw: left (-), right (+)";
            menuInputHeadOrientOrientYawRightPos.Click += new System.EventHandler(menuInputHeadOrientOrientYawRightPos_Click);
            menuInputHeadOrientOrientYawLeftPos.CheckOnClick = true;
            menuInputHeadOrientOrientYawLeftPos.Name = "menuInputHeadOrientOrientYawLeftPos";
            menuInputHeadOrientOrientYawLeftPos.Size = new System.Drawing.Size(253, 22);
            menuInputHeadOrientOrientYawLeftPos.Text = "yaw: left (+), right (-)";
            menuInputHeadOrientOrientYawLeftPos.Click += new System.EventHandler(menuInputHeadOrientOrientYawLeftPos_Click);
            tlstrpHeadOrientYaw.Name = "tlstrpHeadOrientYaw";
            tlstrpHeadOrientYaw.Size = new System.Drawing.Size(250, 6);
            menuInputHeadOrientOrientPitchUpPos.CheckOnClick = true;
        }
    }
}
