/*
 * Sets up the orientation and controller settings menus: captions, sizes, check-on-click, nesting
 * and event handlers.
 */
namespace _norvoNo
{
    public partial class GUI_Settings
    {
        #region Component Designer Generated Code
        /// <summary>
        /// Icons come from the form's resources; start-byte text box widths use maxQueueSize.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI_Settings));

            this.menuInputHeadOrientOrientPitchUpPos.Name = "menuInputHeadOrientOrientPitchUpPos";
            this.menuInputHeadOrientOrientPitchUpPos.Size = new System.Drawing.Size(253, 22);
            this.menuInputHeadOrientOrientPitchUpPos.Text = "pitch: down/fwd (-), up/back (+)";
            this.menuInputHeadOrientOrientPitchUpPos.Click += new System.EventHandler(this.menuInputHeadOrientOrientPitchUpPos_Click);
            // 
            // menuInputHeadOrientOrientPitchDownPos
            // 
            this.menuInputHeadOrientOrientPitchDownPos.CheckOnClick = true;
            this.menuInputHeadOrientOrientPitchDownPos.Name = "menuInputHeadOrientOrientPitchDownPos";
            this.menuInputHeadOrientOrientPitchDownPos.Size = new System.Drawing.Size(253, 22);
            this.menuInputHeadOrientOrientPitchDownPos.Text = "pitch: down/fwd (+), up/back (-)";
            this.menuInputHeadOrientOrientPitchDownPos.Click += new System.EventHandler(this.menuInputHeadOrientOrientPitchDownPos_Click);
            // 
            // tlstrpHeadOrientRoll
            // 
            this.tlstrpHeadOrientRoll.Name = "tlstrpHeadOrientRoll";
            this.tlstrpHeadOrientRoll.Size = new System.Drawing.Size(250, 6);
            // 
            // menuInputHeadOrientOrientRollRightPos
            // 
            this.menuInputHeadOrientOrientRollRightPos.CheckOnClick = true;
            this.menuInputHeadOrientOrientRollRightPos.Name = "menuInputHeadOrientOrientRollRightPos";
            this.menuInputHeadOrientOrientRollRightPos.Size = new System.Drawing.Size(253, 22);
            this.menuInputHeadOrientOrientRollRightPos.Text = "roll: left (-), right (+)";
            this.menuInputHeadOrientOrientRollRightPos.Click += new System.EventHandler(this.menuInputHeadOrientOrientRollRightPos_Click);
            // 
            // menuInputHeadOrientOrientRollLeftPos
            // 
            this.menuInputHeadOrientOrientRollLeftPos.CheckOnClick = true;
            this.menuInputHeadOrientOrientRollLeftPos.Name = "menuInputHeadOrientOrientRollLeftPos";
            this.menuInputHeadOrientOrientRollLeftPos.Size = new System.Drawing.Size(253, 22);
            this.menuInputHeadOrientOrientRollLeftPos.Text = "roll: left (+), right (-)";
            this.menuInputHeadOrientOrientRollLeftPos.Click += new System.EventHandler(this.menuInputHeadOrientOrientRollLeftPos_Click);
            // 
            // menuInputHeadOrientOrder
            // 
            this.menuInputHeadOrientOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputHeadOrientOrderYawEndByteHeader,
            this.menucmboxInputHeadOrientOrder,
            this.tlstrpInputHeadOrientOrder,
            this.menuInputHeadOrientOrderYawHeader,
            this.menucmboxInputHeadOrientOrderYaw,
            this.menuInputHeadOrientOrderYawStartByteHeader,
            this.menutxtboxInputHeadOrientOrderYawStartByte,
            this.toolstripSeparator100,
            this.menuInputHeadOrientOrderPitchHeader,
            this.menucmboxInputHeadOrientOrderPitch,
            this.menuInputHeadOrientOrderPitchStartByteHeader,
            this.menutxtboxInputHeadOrientOrderPitchStartByte,
            this.toolStripSeparator38,
            this.menuInputHeadOrientOrderRollHeader,
            this.menucmboxInputHeadOrientOrderRoll,
            this.menuInputHeadOrientOrderRollStartByteHeader,
            this.menutxtboxInputHeadOrientOrderRollStartByte});
            this.menuInputHeadOrientOrder.Name = "menuInputHeadOrientOrder";
            this.menuInputHeadOrientOrder.Size = new System.Drawing.Size(212, 22);
            this.menuInputHeadOrientOrder.Text = "Axis Order";
            // 
            // menuInputHeadOrientOrderYawEndByteHeader
            // 
            this.menuInputHeadOrientOrderYawEndByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderYawEndByteHeader.Name = "menuInputHeadOrientOrderYawEndByteHeader";
            this.menuInputHeadOrientOrderYawEndByteHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderYawEndByteHeader.Text = "Type";
            // 
            // menucmboxInputHeadOrientOrder
            // 
            this.menucmboxInputHeadOrientOrder.Items.AddRange(new object[] {
            "not included",
            "Int16 (short): 2 bytes",
            "UInt16 (ushort): 2 bytes",
            "Int32 (int): 4 bytes",
            "UInt32 (uint): 4 bytes",
            "Single (float): 4 bytes",
            "Int64 (long): 8 bytes",
            "UInt64 (ulong): 8 bytes",
            "Double (double): 8 bytes"});
            this.menucmboxInputHeadOrientOrder.Name = "menucmboxInputHeadOrientOrder";
            this.menucmboxInputHeadOrientOrder.Size = new System.Drawing.Size(135, 23);
            this.menucmboxInputHeadOrientOrder.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputHeadOrientOrder_SelectedIndexChanged);
            // 
            // tlstrpInputHeadOrientOrder
            // 
            this.tlstrpInputHeadOrientOrder.Name = "tlstrpInputHeadOrientOrder";
            this.tlstrpInputHeadOrientOrder.Size = new System.Drawing.Size(192, 6);
            // 
            // menuInputHeadOrientOrderYawHeader
            // 
            this.menuInputHeadOrientOrderYawHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderYawHeader.Name = "menuInputHeadOrientOrderYawHeader";
            this.menuInputHeadOrientOrderYawHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderYawHeader.Text = "Yaw";
            // 
            // menucmboxInputHeadOrientOrderYaw
            // 
            this.menucmboxInputHeadOrientOrderYaw.Items.AddRange(new object[] {
            "not included",
            "first",
            "second",
            "third"});
            this.menucmboxInputHeadOrientOrderYaw.Name = "menucmboxInputHeadOrientOrderYaw";
            this.menucmboxInputHeadOrientOrderYaw.Size = new System.Drawing.Size(121, 23);
            this.menucmboxInputHeadOrientOrderYaw.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputHeadOrientOrderYaw_SelectedIndexChanged);
            // 
            // menuInputHeadOrientOrderYawStartByteHeader
            // 
            this.menuInputHeadOrientOrderYawStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderYawStartByteHeader.Name = "menuInputHeadOrientOrderYawStartByteHeader";
            this.menuInputHeadOrientOrderYawStartByteHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderYawStartByteHeader.Text = "Byte Start Position";
            // 
            // menutxtboxInputHeadOrientOrderYawStartByte
            // 
            this.menutxtboxInputHeadOrientOrderYawStartByte.Name = "menutxtboxInputHeadOrientOrderYawStartByte";
            this.menutxtboxInputHeadOrientOrderYawStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputHeadOrientOrderYawStartByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputHeadOrientOrderYawStartByte_KeyDown);
            this.menutxtboxInputHeadOrientOrderYawStartByte.TextChanged += new System.EventHandler(this.menutxtboxInputHeadOrientOrderYawStartByte_TextChanged);
            // 
            // toolstripSeparator100
            // 
            this.toolstripSeparator100.Name = "toolstripSeparator100";
            this.toolstripSeparator100.Size = new System.Drawing.Size(192, 6);
            // 
            // menuInputHeadOrientOrderPitchHeader
            // 
            this.menuInputHeadOrientOrderPitchHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderPitchHeader.Name = "menuInputHeadOrientOrderPitchHeader";
            this.menuInputHeadOrientOrderPitchHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderPitchHeader.Text = "Pitch";
            // 
            // menucmboxInputHeadOrientOrderPitch
            // 
            this.menucmboxInputHeadOrientOrderPitch.Items.AddRange(new object[] {
            "not included",
            "first",
            "second",
            "third"});
            this.menucmboxInputHeadOrientOrderPitch.Name = "menucmboxInputHeadOrientOrderPitch";
            this.menucmboxInputHeadOrientOrderPitch.Size = new System.Drawing.Size(121, 23);
            this.menucmboxInputHeadOrientOrderPitch.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputHeadOrientOrderPitch_SelectedIndexChanged);
            // 
            // menuInputHeadOrientOrderPitchStartByteHeader
            // 
            this.menuInputHeadOrientOrderPitchStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderPitchStartByteHeader.Name = "menuInputHeadOrientOrderPitchStartByteHeader";
            this.menuInputHeadOrientOrderPitchStartByteHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderPitchStartByteHeader.Text = "Byte Start Position";
            // 
            // menutxtboxInputHeadOrientOrderPitchStartByte
            // 
            this.menutxtboxInputHeadOrientOrderPitchStartByte.Name = "menutxtboxInputHeadOrientOrderPitchStartByte";
            this.menutxtboxInputHeadOrientOrderPitchStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputHeadOrientOrderPitchStartByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputHeadOrientOrderPitchStartByte_KeyDown);
            this.menutxtboxInputHeadOrientOrderPitchStartByte.TextChanged += new System.EventHandler(this.menutxtboxInputHeadOrientOrderPitchStartByte_TextChanged);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(192, 6);
            // 
            // menuInputHeadOrientOrderRollHeader
            // 
            this.menuInputHeadOrientOrderRollHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderRollHeader.Name = "menuInputHeadOrientOrderRollHeader";
            this.menuInputHeadOrientOrderRollHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderRollHeader.Text = "Roll";
            // 
            // menucmboxInputHeadOrientOrderRoll
            // 
            this.menucmboxInputHeadOrientOrderRoll.Items.AddRange(new object[] {
            "not included",
            "first",
            "second",
            "third"});
            this.menucmboxInputHeadOrientOrderRoll.Name = "menucmboxInputHeadOrientOrderRoll";
            this.menucmboxInputHeadOrientOrderRoll.Size = new System.Drawing.Size(121, 23);
            this.menucmboxInputHeadOrientOrderRoll.SelectedIndexChanged += new System.EventHandler(this.menucmboxInputHeadOrientOrderRoll_SelectedIndexChanged);
            // 
            // menuInputHeadOrientOrderRollStartByteHeader
            // 
            this.menuInputHeadOrientOrderRollStartByteHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientOrderRollStartByteHeader.Name = "menuInputHeadOrientOrderRollStartByteHeader";
            this.menuInputHeadOrientOrderRollStartByteHeader.Size = new System.Drawing.Size(195, 22);
            this.menuInputHeadOrientOrderRollStartByteHeader.Text = "Byte Start Position";
            // 
            // menutxtboxInputHeadOrientOrderRollStartByte
            // 
            this.menutxtboxInputHeadOrientOrderRollStartByte.Name = "menutxtboxInputHeadOrientOrderRollStartByte";
            this.menutxtboxInputHeadOrientOrderRollStartByte.Size = new System.Drawing.Size(maxQueueSize, 23);
            this.menutxtboxInputHeadOrientOrderRollStartByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menutxtboxInputHeadOrientOrderRollStartByte_KeyDown);
            this.menutxtboxInputHeadOrientOrderRollStartByte.TextChanged += new System.EventHandler(this.menutxtboxInputHeadOrientOrderRollStartByte_TextChanged);
            // 
            // menuInputHeadOrientLimit
            // 
            this.menuInputHeadOrientLimit.CheckOnClick = true;
            this.menuInputHeadOrientLimit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputHeadOrientLimitYawHeader,
            this.menuInputHeadOrientLimitYawHalf,
            this.menuInputHeadOrientLimitYawPos,
            this.menuInputHeadOrientLimitYawBalance,
            this.toolStripSeparator37,
            this.menuInputHeadOrientLimitPitchHeader,
            this.menuInputHeadOrientLimitPitchHalf,
            this.menuInputHeadOrientLimitPitchPos,
            this.menuInputHeadOrientLimitPitchBalance,
            this.toolStripSeparator1,
            this.menuInputHeadOrientLimitRollHeader,
            this.menuInputHeadOrientLimitRollHalf,
            this.menuInputHeadOrientLimitRollPos,
            this.menuInputHeadOrientLimitRollBalance});
            this.menuInputHeadOrientLimit.Name = "menuInputHeadOrientLimit";
            this.menuInputHeadOrientLimit.Size = new System.Drawing.Size(212, 22);
            this.menuInputHeadOrientLimit.Text = "Value Limits";
            // 
            // menuInputHeadOrientLimitYawHeader
            // 
            this.menuInputHeadOrientLimitYawHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientLimitYawHeader.Name = "menuInputHeadOrientLimitYawHeader";
            this.menuInputHeadOrientLimitYawHeader.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitYawHeader.Text = "Yaw";
            // 
            // menuInputHeadOrientLimitYawHalf
            // 
            this.menuInputHeadOrientLimitYawHalf.CheckOnClick = true;
            this.menuInputHeadOrientLimitYawHalf.Name = "menuInputHeadOrientLimitYawHalf";
            this.menuInputHeadOrientLimitYawHalf.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitYawHalf.Text = "half values";
            this.menuInputHeadOrientLimitYawHalf.Click += new System.EventHandler(this.menuInputHeadOrientLimitYawHalf_Click);
            // 
            // menuInputHeadOrientLimitYawPos
            // 
            this.menuInputHeadOrientLimitYawPos.CheckOnClick = true;
            this.menuInputHeadOrientLimitYawPos.Name = "menuInputHeadOrientLimitYawPos";
            this.menuInputHeadOrientLimitYawPos.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitYawPos.Text = "0 : 360";
            this.menuInputHeadOrientLimitYawPos.Click += new System.EventHandler(this.menuInputHeadOrientLimitYawPos_Click);
            // 
            // menuInputHeadOrientLimitYawBalance
            // 
            this.menuInputHeadOrientLimitYawBalance.CheckOnClick = true;
            this.menuInputHeadOrientLimitYawBalance.Name = "menuInputHeadOrientLimitYawBalance";
            this.menuInputHeadOrientLimitYawBalance.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitYawBalance.Text = "-180 : 180";
            this.menuInputHeadOrientLimitYawBalance.Click += new System.EventHandler(this.menuInputHeadOrientLimitYawBalance_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(131, 6);
            // 
            // menuInputHeadOrientLimitPitchHeader
            // 
            this.menuInputHeadOrientLimitPitchHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientLimitPitchHeader.Name = "menuInputHeadOrientLimitPitchHeader";
            this.menuInputHeadOrientLimitPitchHeader.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitPitchHeader.Text = "Pitch";
            // 
            // menuInputHeadOrientLimitPitchHalf
            // 
            this.menuInputHeadOrientLimitPitchHalf.CheckOnClick = true;
            this.menuInputHeadOrientLimitPitchHalf.Name = "menuInputHeadOrientLimitPitchHalf";
            this.menuInputHeadOrientLimitPitchHalf.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitPitchHalf.Text = "half values";
            this.menuInputHeadOrientLimitPitchHalf.Click += new System.EventHandler(this.menuInputHeadOrientLimitPitchHalf_Click);
            // 
            // menuInputHeadOrientLimitPitchPos
            // 
            this.menuInputHeadOrientLimitPitchPos.CheckOnClick = true;
            this.menuInputHeadOrientLimitPitchPos.Name = "menuInputHeadOrientLimitPitchPos";
            this.menuInputHeadOrientLimitPitchPos.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitPitchPos.Text = "0 : 360";
            this.menuInputHeadOrientLimitPitchPos.Click += new System.EventHandler(this.menuInputHeadOrientLimitPitchPos_Click);
            // 
            // menuInputHeadOrientLimitPitchBalance
            // 
            this.menuInputHeadOrientLimitPitchBalance.CheckOnClick = true;
            this.menuInputHeadOrientLimitPitchBalance.Name = "menuInputHeadOrientLimitPitchBalance";
            this.menuInputHeadOrientLimitPitchBalance.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitPitchBalance.Text = "-180 :180";
            this.menuInputHeadOrientLimitPitchBalance.Click += new System.EventHandler(this.menuInputHeadOrientLimitPitchBalance_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
            // 
            // menuInputHeadOrientLimitRollHeader
            // 
            this.menuInputHeadOrientLimitRollHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuInputHeadOrientLimitRollHeader.Name = "menuInputHeadOrientLimitRollHeader";
            this.menuInputHeadOrientLimitRollHeader.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitRollHeader.Text = "Roll";
            // 
            // menuInputHeadOrientLimitRollHalf
            // 
            this.menuInputHeadOrientLimitRollHalf.CheckOnClick = true;
            this.menuInputHeadOrientLimitRollHalf.Name = "menuInputHeadOrientLimitRollHalf";
            this.menuInputHeadOrientLimitRollHalf.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitRollHalf.Text = "half values";
            this.menuInputHeadOrientLimitRollHalf.Click += new System.EventHandler(this.menuInputHeadOrientLimitRollHalf_Click);
            // 
            // menuInputHeadOrientLimitRollPos
            // 
            this.menuInputHeadOrientLimitRollPos.CheckOnClick = true;
            this.menuInputHeadOrientLimitRollPos.Name = "menuInputHeadOrientLimitRollPos";
            this.menuInputHeadOrientLimitRollPos.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitRollPos.Text = "0 : 360";
            this.menuInputHeadOrientLimitRollPos.Click += new System.EventHandler(this.menuInputHeadOrientLimitRollPos_Click);
            // 
            // menuInputHeadOrientLimitRollBalance
            // 
            this.menuInputHeadOrientLimitRollBalance.CheckOnClick = true;
            this.menuInputHeadOrientLimitRollBalance.Name = "menuInputHeadOrientLimitRollBalance";
            this.menuInputHeadOrientLimitRollBalance.Size = new System.Drawing.Size(134, 22);
            this.menuInputHeadOrientLimitRollBalance.Text = "-180 : 180";
            this.menuInputHeadOrientLimitRollBalance.Click += new System.EventHandler(this.menuInputHeadOrientLimitRollBalance_Click);
            // 
            // menuInputHeadOrientRotationOrder
            // 
            this.menuInputHeadOrientRotationOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHeadOrientRotationXYX,
            this.menuHeadOrientRotationXYZ,
            this.menuHeadOrientRotationXZX,
            this.menuHeadOrientRotationXZY,
            this.menuHeadOrientRotationYXY,
            this.menuHeadOrientRotationYXZ,
            this.menuHeadOrientRotationYZX,
            this.menuHeadOrientRotationYZY,
            this.menuHeadOrientRotationZXY,
            this.menuHeadOrientRotationZXZ,
            this.menuHeadOrientRotationZYX,
            this.menuHeadOrientRotationZYZ});
            this.menuInputHeadOrientRotationOrder.Name = "menuInputHeadOrientRotationOrder";
            this.menuInputHeadOrientRotationOrder.Size = new System.Drawing.Size(212, 22);
            this.menuInputHeadOrientRotationOrder.Text = "Rotation Order";
            // 
            // menuHeadOrientRotationXYX
            // 
            this.menuHeadOrientRotationXYX.CheckOnClick = true;
            this.menuHeadOrientRotationXYX.Name = "menuHeadOrientRotationXYX";
            this.menuHeadOrientRotationXYX.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationXYX.Text = "XYX";
            this.menuHeadOrientRotationXYX.Click += new System.EventHandler(this.menuHeadOrientRotationXYX_Click);
            // 
            // menuHeadOrientRotationXYZ
            // 
            this.menuHeadOrientRotationXYZ.CheckOnClick = true;
            this.menuHeadOrientRotationXYZ.Name = "menuHeadOrientRotationXYZ";
            this.menuHeadOrientRotationXYZ.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationXYZ.Text = "XYZ";
            this.menuHeadOrientRotationXYZ.Click += new System.EventHandler(this.menuHeadOrientRotationXYZ_Click);
            // 
            // menuHeadOrientRotationXZX
            // 
            this.menuHeadOrientRotationXZX.CheckOnClick = true;
            this.menuHeadOrientRotationXZX.Name = "menuHeadOrientRotationXZX";
            this.menuHeadOrientRotationXZX.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationXZX.Text = "XZX";
            this.menuHeadOrientRotationXZX.Click += new System.EventHandler(this.menuHeadOrientRotationXZX_Click);
            // 
            // menuHeadOrientRotationXZY
            // 
            this.menuHeadOrientRotationXZY.CheckOnClick = true;
            this.menuHeadOrientRotationXZY.Name = "menuHeadOrientRotationXZY";
            this.menuHeadOrientRotationXZY.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationXZY.Text = "XZY";
            this.menuHeadOrientRotationXZY.Click += new System.EventHandler(this.menuHeadOrientRotationXZY_Click);
            // 
            // menuHeadOrientRotationYXY
            // 
            this.menuHeadOrientRotationYXY.CheckOnClick = true;
            this.menuHeadOrientRotationYXY.Name = "menuHeadOrientRotationYXY";
            this.menuHeadOrientRotationYXY.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationYXY.Text = "YXY";
            this.menuHeadOrientRotationYXY.Click += new System.EventHandler(this.menuHeadOrientRotationYXY_Click);
            // 
            // menuHeadOrientRotationYXZ
            // 
            this.menuHeadOrientRotationYXZ.CheckOnClick = true;
            this.menuHeadOrientRotationYXZ.Name = "menuHeadOrientRotationYXZ";
            this.menuHeadOrientRotationYXZ.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationYXZ.Text = "YXZ";
            this.menuHeadOrientRotationYXZ.Click += new System.EventHandler(this.menuHeadOrientRotationYXZ_Click);
            // 
            // menuHeadOrientRotationYZX
            // 
            this.menuHeadOrientRotationYZX.CheckOnClick = true;
            this.menuHeadOrientRotationYZX.Name = "menuHeadOrientRotationYZX";
            this.menuHeadOrientRotationYZX.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationYZX.Text = "YZX";
            this.menuHeadOrientRotationYZX.Click += new System.EventHandler(this.menuHeadOrientRotationYZX_Click);
            // 
            // menuHeadOrientRotationYZY
            // 
            this.menuHeadOrientRotationYZY.CheckOnClick = true;
            this.menuHeadOrientRotationYZY.Name = "menuHeadOrientRotationYZY";
            this.menuHeadOrientRotationYZY.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationYZY.Text = "YZY";
            this.menuHeadOrientRotationYZY.Click += new System.EventHandler(this.menuHeadOrientRotationYZY_Click);
            // 
            // menuHeadOrientRotationZXY
            // 
            this.menuHeadOrientRotationZXY.CheckOnClick = true;
            this.menuHeadOrientRotationZXY.Name = "menuHeadOrientRotationZXY";
            this.menuHeadOrientRotationZXY.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationZXY.Text = "ZXY";
            this.menuHeadOrientRotationZXY.Click += new System.EventHandler(this.menuHeadOrientRotationZXY_Click);
            // 
            // menuHeadOrientRotationZXZ
            // 
            this.menuHeadOrientRotationZXZ.CheckOnClick = true;
            this.menuHeadOrientRotationZXZ.Name = "menuHeadOrientRotationZXZ";
            this.menuHeadOrientRotationZXZ.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationZXZ.Text = "ZXZ";
            this.menuHeadOrientRotationZXZ.Click += new System.EventHandler(this.menuHeadOrientRotationZXZ_Click);
            // 
            // menuHeadOrientRotationZYX
            // 
            this.menuHeadOrientRotationZYX.CheckOnClick = true;
            this.menuHeadOrientRotationZYX.Name = "menuHeadOrientRotationZYX";
            this.menuHeadOrientRotationZYX.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationZYX.Text = "ZYX";
            this.menuHeadOrientRotationZYX.Click += new System.EventHandler(this.menuHeadOrientRotationZYX_Click);
            // 
            // menuHeadOrientRotationZYZ
            // 
            this.menuHeadOrientRotationZYZ.CheckOnClick = true;
            this.menuHeadOrientRotationZYZ.Name = "menuHeadOrientRotationZYZ";
            this.menuHeadOrientRotationZYZ.Size = new System.Drawing.Size(95, 22);
            this.menuHeadOrientRotationZYZ.Text = "ZYZ";
            this.menuHeadOrientRotationZYZ.Click += new System.EventHandler(this.menuHeadOrientRotationZYZ_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(209, 6);
            // 
            // menuInputDataCheck
            // 
            this.menuInputDataCheck.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInputDataCheckEnable});
            this.menuInputDataCheck.Name = "menuInputDataCheck";
            this.menuInputDataCheck.Size = new System.Drawing.Size(212, 22);
            this.menuInputDataCheck.Text = "Data Checks";
            // 
            // menuInputDataCheckEnable
            // 
            this.menuInputDataCheckEnable.CheckOnClick = true;
            this.menuInputDataCheckEnable.Name = "menuInputDataCheckEnable";
            this.menuInputDataCheckEnable.Size = new System.Drawing.Size(194, 22);
            this.menuInputDataCheckEnable.Text = "Check for Pause State";
            this.menuInputDataCheckEnable.Click += new System.EventHandler(this.menuInputDataCheckEnable_Click);
            // 
            // menuGC
            // 
            this.menuGC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGCProfileSave,
            this.menuGCProfileDelete,
            this.tlsrpMenuGCSelection,
            this.menuGCProfile,
            this.menucmbxGC,
            this.menuGCUse,
            this.toolStripSeparator10,
            this.toolStripSeparator50,
            this.menuGCYaw,
            this.menuGCPitch,
            this.menuGCRoll,
            this.toolStripSeparator8,
            this.menuGCHotKeys});
            this.menuGC.Font = new System.Drawing.Font("Maven Pro", 9F);
            this.menuGC.Name = "menuGC";
            this.menuGC.Size = new System.Drawing.Size(127, 20);
            this.menuGC.Text = "Controller Channels";
            // 
            // menuGCProfileSave
            // 
            this.menuGCProfileSave.Image = ((System.Drawing.Image)(resources.GetObject("menuGCProfileSave.Image")));
            this.menuGCProfileSave.Name = "menuGCProfileSave";
            this.menuGCProfileSave.Size = new System.Drawing.Size(268, 30);
            this.menuGCProfileSave.Text = "SAVE PROFILE";
            this.menuGCProfileSave.Click += new System.EventHandler(this.menuGCProfileSave_Click);
            // 
            // menuGCProfileDelete
            // 
            this.menuGCProfileDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuGCProfileDelete.Image")));
            this.menuGCProfileDelete.Name = "menuGCProfileDelete";
            this.menuGCProfileDelete.Size = new System.Drawing.Size(268, 30);
            this.menuGCProfileDelete.Text = "DELETE PROFILE";
            this.menuGCProfileDelete.Click += new System.EventHandler(this.menuGCProfileDelete_Click);
            // 
            // tlsrpMenuGCSelection
            // 
            this.tlsrpMenuGCSelection.Name = "tlsrpMenuGCSelection";
            this.tlsrpMenuGCSelection.Size = new System.Drawing.Size(265, 6);
            // 
            // menuGCProfile
            // 
            this.menuGCProfile.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.menuGCProfile.Name = "menuGCProfile";
            this.menuGCProfile.Size = new System.Drawing.Size(268, 30);
            this.menuGCProfile.Text = "Game Controller Text";
            // 
            // menucmbxGC
            // 
            this.menucmbxGC.Name = "menucmbxGC";
            this.menucmbxGC.Size = new System.Drawing.Size(200, 23);
            this.menucmbxGC.SelectedIndexChanged += new System.EventHandler(this.menucmbxGC_SelectedIndexChanged);
            // 
            // menuGCUse
            // 
            this.menuGCUse.Name = "menuGCUse";
            this.menuGCUse.Size = new System.Drawing.Size(268, 30);
            this.menuGCUse.Text = "use controller";
            this.menuGCUse.Click += new System.EventHandler(this.menuGCUse_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(265, 6);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(265, 6);
            // 
            // menuGCYaw
            // 
            this.menuGCYaw.Name = "menuGCYaw";
            this.menuGCYaw.Size = new System.Drawing.Size(268, 30);
            this.menuGCYaw.Text = "Yaw input axis";
            this.menuGCYaw.DropDownClosed += new System.EventHandler(this.menuGCYaw_DropDownClosed);
            this.menuGCYaw.DropDownOpened += new System.EventHandler(this.menuGCYaw_DropDownOpened);
            // 
            // menuGCPitch
            // 
            this.menuGCPitch.Name = "menuGCPitch";
            this.menuGCPitch.Size = new System.Drawing.Size(268, 30);
            this.menuGCPitch.Text = "Pitch input axis";
            this.menuGCPitch.DropDownClosed += new System.EventHandler(this.menuGCPitch_DropDownClosed);
            this.menuGCPitch.DropDownOpened += new System.EventHandler(this.menuGCPitch_DropDownOpened);
            // 
            // menuGCRoll
            // 
            this.menuGCRoll.Name = "menuGCRoll";
            this.menuGCRoll.Size = new System.Drawing.Size(268, 30);
            this.menuGCRoll.Text = "Roll input axis";
            this.menuGCRoll.DropDownClosed += new System.EventHandler(this.menuGCRoll_DropDownClosed);
            this.menuGCRoll.DropDownOpened += new System.EventHandler(this.menuGCRoll_DropDownOpened);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(265, 6);
            // 
            // menuGCHotKeys
            // 
            this.menuGCHotKeys.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGCDisregards,
            this.toolStripSeparator51,
            this.toolStripSeparator52,
            this.menuGCEnableDisable,
            this.menuGCStartStop,
            this.toolStripSeparator39,
            this.menuGCCalibration,
            this.menuGCAdjustStim,
            this.menuGCAdjustChnlSens,
            this.menuGCAdjustChnlSmooth,
            this.menuGCResetDefaults,
            this.toolStripSeparator11,
            this.menuGCOverride,
            this.menuGCAdd,
            this.toolStripSeparator49,
            this.menuGCResetHMD,
            this.menuGCSetInitialVelocities,
            this.menuGCDisorient,
            this.menuGCTxtfile,
            this.toolStripSeparator12,
            this.menuGCSDK,
            this.menuGCVR,
            this.menuGCCom,
            this.menuGCUDP,
            this.menuGCStartTextfile,
            this.menuGCRestartTxtfile});
            this.menuGCHotKeys.Name = "menuGCHotKeys";
            this.menuGCHotKeys.Size = new System.Drawing.Size(268, 30);
            this.menuGCHotKeys.Text = "Controller Hot Keys";
            // 
            // menuGCDisregards
            // 
            this.menuGCDisregards.Name = "menuGCDisregards";
            this.menuGCDisregards.Size = new System.Drawing.Size(264, 22);
            this.menuGCDisregards.Text = "Disregarded Channels for Hot Keys";
            this.menuGCDisregards.DropDownClosed += new System.EventHandler(this.menuGCDisregards_DropDownClosed);
            this.menuGCDisregards.DropDownOpened += new System.EventHandler(this.menuGCDisregards_DropDownOpened);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Size = new System.Drawing.Size(261, 6);
            // 
            // toolStripSeparator52
            // 
            this.toolStripSeparator52.Name = "toolStripSeparator52";
            this.toolStripSeparator52.Size = new System.Drawing.Size(261, 6);
            // 
            // menuGCEnableDisable
            // 
            this.menuGCEnableDisable.Name = "menuGCEnableDisable";
            this.menuGCEnableDisable.Size = new System.Drawing.Size(264, 22);
            this.menuGCEnableDisable.Text = "Enable / Disable Game Controller";
            this.menuGCEnableDisable.DropDownClosed += new System.EventHandler(this.menuGCEnableDisable_DropDownClosed);
            this.menuGCEnableDisable.DropDownOpened += new System.EventHandler(this.menuGCEnableDisable_DropDownOpened);
            // 
            // menuGCStartStop
            // 
            this.menuGCStartStop.Name = "menuGCStartStop";
            this.menuGCStartStop.Size = new System.Drawing.Size(264, 22);
            this.menuGCStartStop.Text = "Start / Stop Stimulation";
            this.menuGCStartStop.DropDownClosed += new System.EventHandler(this.menuGCStartStop_DropDownClosed);
            this.menuGCStartStop.DropDownOpened += new System.EventHandler(this.menuGCStartStop_DropDownOpened);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(261, 6);
            // 
            // menuGCCalibration
            // 
            this.menuGCCalibration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGCCalibrationStart,
            this.menuGCCalibrationSelect,
            this.menuGCCalibrationReturn});
            this.menuGCCalibration.Name = "menuGCCalibration";
            this.menuGCCalibration.Size = new System.Drawing.Size(264, 22);
            this.menuGCCalibration.Text = "User Calibration";
            // 
            // menuGCCalibrationStart
            // 
            this.menuGCCalibrationStart.Name = "menuGCCalibrationStart";
            this.menuGCCalibrationStart.Size = new System.Drawing.Size(194, 22);
            this.menuGCCalibrationStart.Text = "Start/Stop Calibration";
            this.menuGCCalibrationStart.DropDownClosed += new System.EventHandler(this.menuGCCalibrationStart_DropDownClosed);
            this.menuGCCalibrationStart.DropDownOpened += new System.EventHandler(this.menuGCCalibrationStart_DropDownOpened);
            // 
            // menuGCCalibrationSelect
            // 
            this.menuGCCalibrationSelect.Name = "menuGCCalibrationSelect";
            this.menuGCCalibrationSelect.Size = new System.Drawing.Size(194, 22);
            this.menuGCCalibrationSelect.Text = "Select";
            this.menuGCCalibrationSelect.DropDownClosed += new System.EventHandler(this.menuGCCalibrationSelect_DropDownClosed);
            this.menuGCCalibrationSelect.DropDownOpened += new System.EventHandler(this.menuGCCalibrationSelect_DropDownOpened);
            // 
            // menuGCCalibrationReturn
            // 
            this.menuGCCalibrationReturn.Name = "menuGCCalibrationReturn";
            this.menuGCCalibrationReturn.Size = new System.Drawing.Size(194, 22);
            this.menuGCCalibrationReturn.Text = "Back";
            this.menuGCCalibrationReturn.DropDownClosed += new System.EventHandler(this.menuGCCalibrationReturn_DropDownClosed);
            this.menuGCCalibrationReturn.DropDownOpened += new System.EventHandler(this.menuGCCalibrationReturn_DropDownOpened);
            // 
            // menuGCAdjustStim
            // 
            this.menuGCAdjustStim.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGCSyncStim,
            this.toolStripSeparator53,
            this.menuGCYawNeg,
            this.menuGCYawPos,
            this.toolStripSeparator21,
            this.menuGCPitchNeg,
            this.menuGCPitchPos,
            this.toolStripSeparator13,
            this.menuGCRollNeg,
            this.menuGCRollPos});
            this.menuGCAdjustStim.Name = "menuGCAdjustStim";
            this.menuGCAdjustStim.Size = new System.Drawing.Size(264, 22);
            this.menuGCAdjustStim.Text = "Adjust Peak Stim Value";
            // 
            // menuGCSyncStim
            // 
            this.menuGCSyncStim.Name = "menuGCSyncStim";
            this.menuGCSyncStim.Size = new System.Drawing.Size(168, 22);
            this.menuGCSyncStim.Text = "Toggle Sync Stim";
            // 
            // toolStripSeparator53
            // 
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            this.toolStripSeparator53.Size = new System.Drawing.Size(165, 6);
            // 
            // menuGCYawNeg
            // 
            this.menuGCYawNeg.Name = "menuGCYawNeg";
            this.menuGCYawNeg.Size = new System.Drawing.Size(168, 22);
            this.menuGCYawNeg.Text = "Yaw (-)";
            this.menuGCYawNeg.DropDownClosed += new System.EventHandler(this.menuGCYawNeg_DropDownClosed);
            this.menuGCYawNeg.DropDownOpened += new System.EventHandler(this.menuGCYawNeg_DropDownOpened);
            // 
            // menuGCYawPos
            // 
            this.menuGCYawPos.Name = "menuGCYawPos";
            this.menuGCYawPos.Size = new System.Drawing.Size(168, 22);
            this.menuGCYawPos.Text = "Yaw (+)";
            this.menuGCYawPos.DropDownClosed += new System.EventHandler(this.menuGCYawPos_DropDownClosed);
            this.menuGCYawPos.DropDownOpened += new System.EventHandler(this.menuGCYawPos_DropDownOpened);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(165, 6);
            // 
            // menuGCPitchNeg
            // 
            this.menuGCPitchNeg.Name = "menuGCPitchNeg";
            this.menuGCPitchNeg.Size = new System.Drawing.Size(168, 22);
            this.menuGCPitchNeg.Text = "Pitch (-)";
            this.menuGCPitchNeg.DropDownClosed += new System.EventHandler(this.menuGCPitchNeg_DropDownClosed);
            this.menuGCPitchNeg.DropDownOpened += new System.EventHandler(this.menuGCPitchNeg_DropDownOpened);
            // 
            // menuGCPitchPos
            // 
            this.menuGCPitchPos.Name = "menuGCPitchPos";
            this.menuGCPitchPos.Size = new System.Drawing.Size(168, 22);
            this.menuGCPitchPos.Text = "Pitch (+)";
            this.menuGCPitchPos.DropDownClosed += new System.EventHandler(this.menuGCPitchPos_DropDownClosed);
            this.menuGCPitchPos.DropDownOpened += new System.EventHandler(this.menuGCPitchPos_DropDownOpened);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(165, 6);
            // 
            // menuGCRollNeg
            // 
            this.menuGCRollNeg.Name = "menuGCRollNeg";
            this.menuGCRollNeg.Size = new System.Drawing.Size(168, 22);
            this.menuGCRollNeg.Text = "Roll (-)";
            this.menuGCRollNeg.DropDownClosed += new System.EventHandler(this.menuGCRollNeg_DropDownClosed);
            this.menuGCRollNeg.DropDownOpened += new System.EventHandler(this.menuGCRollNeg_DropDownOpened);
            // 
            // menuGCRollPos
            // 
            this.menuGCRollPos.Name = "menuGCRollPos";
            this.menuGCRollPos.Size = new System.Drawing.Size(168, 22);
            this.menuGCRollPos.Text = "Roll (+)";
            this.menuGCRollPos.DropDownClosed += new System.EventHandler(this.menuGCRollPos_DropDownClosed);
            this.menuGCRollPos.DropDownOpened += new System.EventHandler(this.menuGCRollPos_DropDownOpened);
            // 
            // menuGCAdjustChnlSens
            // 
            this.menuGCAdjustChnlSens.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGCSyncSens,
            this.toolStripSeparator54,
            this.menuGCYawSensNeg,
            this.menuGCYawSensPos,
            this.toolStripSeparator43,
            this.menuGCPitchSensNeg,
            this.menuGCPitchSensPos,
            this.toolStripSeparator44,
            this.menuGCRollSensNeg,
            this.menuGCRollSensPos});
            this.menuGCAdjustChnlSens.Name = "menuGCAdjustChnlSens";
            this.menuGCAdjustChnlSens.Size = new System.Drawing.Size(264, 22);
            this.menuGCAdjustChnlSens.Text = "Adjust Channel Sensitivity Value";
            // 
            // menuGCSyncSens
            // 
            this.menuGCSyncSens.Name = "menuGCSyncSens";
            this.menuGCSyncSens.Size = new System.Drawing.Size(199, 22);
            this.menuGCSyncSens.Text = "Toggle Sync Sensitivity";
            this.menuGCSyncSens.DropDownClosed += new System.EventHandler(this.menuGCSyncSens_DropDownClosed);
            this.menuGCSyncSens.DropDownOpened += new System.EventHandler(this.menuGCSyncSens_DropDownOpened);
            // 
            // toolStripSeparator54
            // 
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            this.toolStripSeparator54.Size = new System.Drawing.Size(196, 6);
            // 
            // menuGCYawSensNeg
            // 
            this.menuGCYawSensNeg.Name = "menuGCYawSensNeg";
            this.menuGCYawSensNeg.Size = new System.Drawing.Size(199, 22);
            this.menuGCYawSensNeg.Text = "Yaw (-)";
            this.menuGCYawSensNeg.DropDownClosed += new System.EventHandler(this.menuGCYawSensNeg_DropDownClosed);
            this.menuGCYawSensNeg.DropDownOpened += new System.EventHandler(this.menuGCYawSensNeg_DropDownOpened);
            // 
            // menuGCYawSensPos
            // 
            this.menuGCYawSensPos.Name = "menuGCYawSensPos";
            this.menuGCYawSensPos.Size = new System.Drawing.Size(199, 22);
            this.menuGCYawSensPos.Text = "Yaw (+)";
            this.menuGCYawSensPos.DropDownClosed += new System.EventHandler(this.menuGCYawSensPos_DropDownClosed);
            this.menuGCYawSensPos.DropDownOpened += new System.EventHandler(this.menuGCYawSensPos_DropDownOpened);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(196, 6);
            // 
            // menuGCPitchSensNeg
            // 
            this.menuGCPitchSensNeg.Name = "menuGCPitchSensNeg";
            this.menuGCPitchSensNeg.Size = new System.Drawing.Size(199, 22);
            this.menuGCPitchSensNeg.Text = "Pitch (-)";
            this.menuGCPitchSensNeg.DropDownClosed += new System.EventHandler(this.menuGCPitchSensNeg_DropDownClosed);
            this.menuGCPitchSensNeg.DropDownOpened += new System.EventHandler(this.menuGCPitchSensNeg_DropDownOpened);
            // 
            // menuGCPitchSensPos
            // 
            this.menuGCPitchSensPos.Name = "menuGCPitchSensPos";
            this.menuGCPitchSensPos.Size = new System.Drawing.Size(199, 22);
            this.menuGCPitchSensPos.Text = "Pitch (+)";
            this.menuGCPitchSensPos.DropDownClosed += new System.EventHandler(this.menuGCPitchSensPos_DropDownClosed);
            this.menuGCPitchSensPos.DropDownOpened += new System.EventHandler(this.menuGCPitchSensPos_DropDownOpened);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            this.toolStripSeparator44.Size = new System.Drawing.Size(196, 6);
            // 
            // menuGCRollSensNeg
            // 
            this.menuGCRollSensNeg.Name = "menuGCRollSensNeg";
            this.menuGCRollSensNeg.Size = new System.Drawing.Size(199, 22);
            this.menuGCRollSensNeg.Text = "Roll (-)";
            this.menuGCRollSensNeg.DropDownClosed += new System.EventHandler(this.menuGCRollSensNeg_DropDownClosed);
            this.menuGCRollSensNeg.DropDownOpened += new System.EventHandler(this.menuGCRollSensNeg_DropDownOpened);
            // 
            // menuGCRollSensPos
            // 
            this.menuGCRollSensPos.Name = "menuGCRollSensPos";
            this.menuGCRollSensPos.Size = new System.Drawing.Size(199, 22);
            this.menuGCRollSensPos.Text = "Roll (+)";
            this.menuGCRollSensPos.DropDownClosed += new System.EventHandler(this.menuGCRollSensPos_DropDownClosed);
            this.menuGCRollSensPos.DropDownOpened += new System.EventHandler(this.menuGCRollSensPos_DropDownOpened);
            // 
            // menuGCAdjustChnlSmooth
            // 
            this.menuGCAdjustChnlSmooth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGCSyncSmooth,
            this.toolStripSeparator55,
            this.menuGCYawSmoothNeg,
            this.menuGCYawSmoothPos,
            this.toolStripSeparator46,
            this.menuGCPitchSmoothNeg,
            this.menuGCPitchSmoothPos,
            this.toolStripSeparator47,
            this.menuGCRollSmoothNeg,
            this.menuGCRollSmoothPos});
            this.menuGCAdjustChnlSmooth.Name = "menuGCAdjustChnlSmooth";
            this.menuGCAdjustChnlSmooth.Size = new System.Drawing.Size(264, 22);
            this.menuGCAdjustChnlSmooth.Text = "Adjust Channel Smoothing Value";
            // 
            // menuGCSyncSmooth
            // 
            this.menuGCSyncSmooth.Name = "menuGCSyncSmooth";
            this.menuGCSyncSmooth.Size = new System.Drawing.Size(186, 22);
            this.menuGCSyncSmooth.Text = "Toggle Sync Smooth";
            this.menuGCSyncSmooth.DropDownClosed += new System.EventHandler(this.menuGCSyncSmooth_DropDownClosed);
            this.menuGCSyncSmooth.DropDownOpened += new System.EventHandler(this.menuGCSyncSmooth_DropDownOpened);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            this.toolStripSeparator55.Size = new System.Drawing.Size(183, 6);
            // 
            // menuGCYawSmoothNeg
            // 
            this.menuGCYawSmoothNeg.Name = "menuGCYawSmoothNeg";
            this.menuGCYawSmoothNeg.Size = new System.Drawing.Size(186, 22);
            this.menuGCYawSmoothNeg.Text = "Yaw (-)";
            this.menuGCYawSmoothNeg.DropDownClosed += new System.EventHandler(this.menuGCYawSmoothNeg_DropDownClosed);
            this.menuGCYawSmoothNeg.DropDownOpened += new System.EventHandler(this.menuGCYawSmoothNeg_DropDownOpened);
            // 
            // menuGCYawSmoothPos
            // 
            this.menuGCYawSmoothPos.Name = "menuGCYawSmoothPos";
            this.menuGCYawSmoothPos.Size = new System.Drawing.Size(186, 22);
            this.menuGCYawSmoothPos.Text = "Yaw (+)";
            this.menuGCYawSmoothPos.DropDownClosed += new System.EventHandler(this.menuGCYawSmoothPos_DropDownClosed);
            this.menuGCYawSmoothPos.DropDownOpened += new System.EventHandler(this.menuGCYawSmoothPos_DropDownOpened);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            this.toolStripSeparator46.Size = new System.Drawing.Size(183, 6);
            // 
            // menuGCPitchSmoothNeg
            // 
            this.menuGCPitchSmoothNeg.Name = "menuGCPitchSmoothNeg";
            this.menuGCPitchSmoothNeg.Size = new System.Drawing.Size(186, 22);
            this.menuGCPitchSmoothNeg.Text = "Pitch (-)";
            this.menuGCPitchSmoothNeg.DropDownClosed += new System.EventHandler(this.menuGCPitchSmoothNeg_DropDownClosed);
            this.menuGCPitchSmoothNeg.DropDownOpened += new System.EventHandler(this.menuGCPitchSmoothNeg_DropDownOpened);
            // 
            // menuGCPitchSmoothPos
            // 
            this.menuGCPitchSmoothPos.Name = "menuGCPitchSmoothPos";
            this.menuGCPitchSmoothPos.Size = new System.Drawing.Size(186, 22);
            this.menuGCPitchSmoothPos.Text = "Pitch (+)";
            this.menuGCPitchSmoothPos.DropDownClosed += new System.EventHandler(this.menuGCPitchSmoothPos_DropDownClosed);
            this.menuGCPitchSmoothPos.DropDownOpened += new System.EventHandler(this.menuGCPitchSmoothPos_DropDownOpened);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            this.toolStripSeparator47.Size = new System.Drawing.Size(183, 6);
            // 
            // menuGCRollSmoothNeg
            // 
            this.menuGCRollSmoothNeg.Name = "menuGCRollSmoothNeg";
            this.menuGCRollSmoothNeg.Size = new System.Drawing.Size(186, 22);
            this.menuGCRollSmoothNeg.Text = "Roll (-)";
            this.menuGCRollSmoothNeg.DropDownClosed += new System.EventHandler(this.menuGCRollSmoothNeg_DropDownClosed);
            this.menuGCRollSmoothNeg.DropDownOpened += new System.EventHandler(this.menuGCRollSmoothNeg_DropDownOpened);
            // 
            // menuGCRollSmoothPos
            // 
            this.menuGCRollSmoothPos.Name = "menuGCRollSmoothPos";
            this.menuGCRollSmoothPos.Size = new System.Drawing.Size(186, 22);
            this.menuGCRollSmoothPos.Text = "Roll (+)";
            this.menuGCRollSmoothPos.DropDownClosed += new System.EventHandler(this.menuGCRollSmoothPos_DropDownClosed);
            this.menuGCRollSmoothPos.DropDownOpened += new System.EventHandler(this.menuGCRollSmoothPos_DropDownOpened);
            // 
            // menuGCResetDefaults
            // 
            this.menuGCResetDefaults.Name = "menuGCResetDefaults";
            this.menuGCResetDefaults.Size = new System.Drawing.Size(264, 22);
            this.menuGCResetDefaults.Text = "Reset User Defaults";
            this.menuGCResetDefaults.DropDownClosed += new System.EventHandler(this.menuGCResetDefaults_DropDownClosed);
            this.menuGCResetDefaults.DropDownOpened += new System.EventHandler(this.menuGCResetDefaults_DropDownOpened);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(261, 6);
            // 
            // menuGCOverride
            // 
            this.menuGCOverride.Name = "menuGCOverride";
            this.menuGCOverride.Size = new System.Drawing.Size(264, 22);
            this.menuGCOverride.Text = "Override Stim";
            this.menuGCOverride.DropDownClosed += new System.EventHandler(this.menuGCOverride_DropDownClosed);
            this.menuGCOverride.DropDownOpened += new System.EventHandler(this.menuGCOverride_DropDownOpened);
            // 
            // menuGCAdd
            // 
            this.menuGCAdd.Name = "menuGCAdd";
            this.menuGCAdd.Size = new System.Drawing.Size(264, 22);
            this.menuGCAdd.Text = "Add to Stim";
            this.menuGCAdd.DropDownClosed += new System.EventHandler(this.menuGCAdd_DropDownClosed);
            this.menuGCAdd.DropDownOpened += new System.EventHandler(this.menuGCAdd_DropDownOpened);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Size = new System.Drawing.Size(261, 6);
            // 
            // menuGCResetHMD
            // 
            this.menuGCResetHMD.Name = "menuGCResetHMD";
            this.menuGCResetHMD.Size = new System.Drawing.Size(264, 22);
            this.menuGCResetHMD.Text = "Reset Head Position";
            this.menuGCResetHMD.DropDownClosed += new System.EventHandler(this.menuGCResetHMD_DropDownClosed);
            this.menuGCResetHMD.DropDownOpened += new System.EventHandler(this.menuGCResetHMD_DropDownOpened);
        }
        #endregion

    }
}
