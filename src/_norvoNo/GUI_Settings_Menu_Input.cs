/*
 * Keeps the GUI_Settings input menu in step with _currentInputProfile for two data sources,
 * dataPlane and dataHMD (head orientation). Event handlers write a menu choice into the profile
 * and call UpdateInputProfile. They then redraw the affected section with UpdateAxisOrderMenu or
 * UpdateHeadOrientOrderMenu and pass the changed item to OpenMenuSpot. The redraw methods read the
 * profile back and set visibility: binary data formats show start-byte and data-type controls
 * instead of per-axis order combos, and an axis whose order is NotIncluded hides its direction and
 * range items. CheckOrderInput and CheckOrderHeadOrient stop two axes of one source from holding
 * the same order, while UpdateDataPlaneVals and UpdateHeadOrientVals fill range boxes and labels,
 * clearing manualUpdateText around text written by code.
 */
using System;
using System.Windows.Forms;
using static _norvoNo.Input;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    public partial class GUI_Settings : Form
    {
        #region HeadOrient

        /// <summary>
        /// Yaw right and yaw left are two check items over one bool, axisOrientYawRightPos. This
        /// handler stores its own check state, and the left handler stores the inverse of its
        /// check, so both items edit the same field.
        /// </summary>
        private void menuInputHeadOrientOrientYawRightPos_Click(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.axisOrientYawRightPos = menuInputHeadOrientOrientYawRightPos.Checked;
            // The profile is updated before UpdateHeadOrientOrientMenu runs, so the redraw reads
            // the value just stored.
            UpdateInputProfile();

            UpdateHeadOrientOrientMenu();

            OpenMenuSpot(menuInputHeadOrientOrientYawRightPos);
        }
        private void menuInputHeadOrientOrientYawLeftPos_Click(object sender, EventArgs e)
        {
            // Inverted mapping: a checked left item stores false. Example: left checked gives
            // false, the same as right unchecked.
            _currentInputProfile.dataHMD.axisOrientYawRightPos = !menuInputHeadOrientOrientYawLeftPos.Checked;
            UpdateInputProfile();

            UpdateHeadOrientOrientMenu();

            OpenMenuSpot(menuInputHeadOrientOrientYawLeftPos);
        }
        /// <summary>
        /// Pitch follows the yaw pattern: the up item stores its check state directly into
        /// axisOrientPitchUpPos.
        /// </summary>
        private void menuInputHeadOrientOrientPitchUpPos_Click(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.axisOrientPitchUpPos = menuInputHeadOrientOrientPitchUpPos.Checked;
            UpdateInputProfile();

            UpdateHeadOrientOrientMenu();

            OpenMenuSpot(menuInputHeadOrientOrientPitchUpPos);
        }
        private void menuInputHeadOrientOrientPitchDownPos_Click(object sender, EventArgs e)
        {
            // Inverted like the yaw left item: a checked down item stores axisOrientPitchUpPos as
            // false.
            _currentInputProfile.dataHMD.axisOrientPitchUpPos = !menuInputHeadOrientOrientPitchDownPos.Checked;
            UpdateInputProfile();

            UpdateHeadOrientOrientMenu();

            OpenMenuSpot(menuInputHeadOrientOrientPitchDownPos);
        }
        /// <summary>
        /// Roll follows the same pattern: the right item stores its check state directly into
        /// axisOrientRollRightPos.
        /// </summary>
        private void menuInputHeadOrientOrientRollRightPos_Click(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.axisOrientRollRightPos = menuInputHeadOrientOrientRollRightPos.Checked;
            UpdateInputProfile();

            UpdateHeadOrientOrientMenu();

            OpenMenuSpot(menuInputHeadOrientOrientRollRightPos);
        }
        private void menuInputHeadOrientOrientRollLeftPos_Click(object sender, EventArgs e)
        {
            // Inverted: a checked roll left item stores axisOrientRollRightPos as false.
            _currentInputProfile.dataHMD.axisOrientRollRightPos = !menuInputHeadOrientOrientRollLeftPos.Checked;
            UpdateInputProfile();

            UpdateHeadOrientOrientMenu();

            OpenMenuSpot(menuInputHeadOrientOrientRollLeftPos);
        }
        #endregion

        #region InputText
        /// <summary>
        /// Redraws the dataPlane input section from the profile. Enum values are cast straight to
        /// SelectedIndex, so each combo's item order must match the numeric values of Order and
        /// DataType. Assigning SelectedIndex can raise the combos' SelectedIndexChanged handlers,
        /// which call back into this method when the index actually changes.
        /// </summary>
        private void UpdateAxisOrderMenu()
        {
            menucmboxInputAxisOrientYaw.SelectedIndex = (int)_currentInputProfile.dataPlane.axisOrderYaw;
            menucmboxInputAxisOrientPitch.SelectedIndex = (int)_currentInputProfile.dataPlane.axisOrderPitch;
            menucmboxInputAxisOrientRoll.SelectedIndex = (int)_currentInputProfile.dataPlane.axisOrderRoll;

            // Binary format swaps the three per-axis order combos for one data-type combo and the
            // start-byte boxes. Text formats show the opposite set.
            bool isHex = _currentInputProfile.dataPlane.dataFormat == DataFormat.Binary;
            menucmboxInputAxisOrientYaw.Visible = !isHex;
            menucmboxInputAxisOrientPitch.Visible = !isHex;
            menucmboxInputAxisOrientRoll.Visible = !isHex;

            menuInputAxisOrientYawEndByteHeader.Visible = isHex;
            menucmboxInputAxisOrder.Visible = isHex;
            tlstrpAxisOrderType.Visible = isHex;

            // Only yawPos.type is shown, because menucmboxInputAxisOrder_SelectedIndexChanged
            // writes the same type to yaw, pitch and roll.
            menucmboxInputAxisOrder.SelectedIndex = (int)_currentInputProfile.dataPlane.yawPos.type;
            // Start offsets are written whether or not the boxes are visible, so switching to
            // binary shows current values.
            menutxtboxInputAxisOrientYawStartByte.Text = _currentInputProfile.dataPlane.yawPos.start.ToString();
            menutxtboxInputAxisOrientPitchStartByte.Text = _currentInputProfile.dataPlane.pitchPos.start.ToString();
            menutxtboxInputAxisOrientRollStartByte.Text = _currentInputProfile.dataPlane.rollPos.start.ToString();

            menuInputAxisOrientYawStartByteHeader.Visible = isHex;
            menuInputAxisOrientYawEndByteHeader.Visible = isHex;

            menutxtboxInputAxisOrientYawStartByte.Visible = isHex;

            menuInputAxisOrientPitchStartByteHeader.Visible = isHex;
            menutxtboxInputAxisOrientPitchStartByte.Visible = isHex;

            menuInputAxisOrientRollStartByteHeader.Visible = isHex;
            menutxtboxInputAxisOrientRollStartByte.Visible = isHex;

            // An axis counts as present unless its order is NotIncluded. An absent axis hides its
            // direction items, separators and min/max boxes.
            bool yawPosition = _currentInputProfile.dataPlane.axisOrderYaw != Order.NotIncluded;
            bool pitchPosition = _currentInputProfile.dataPlane.axisOrderPitch != Order.NotIncluded;
            bool rollPosition = _currentInputProfile.dataPlane.axisOrderRoll != Order.NotIncluded;

            menuInputAxisOrientYawLeftPos.Visible = yawPosition;
            menuInputAxisOrientYawRightPos.Visible = yawPosition;
            tlstrpAxisOrientYaw.Visible = yawPosition;

            menuInputAxisOrientPitchUpPos.Visible = pitchPosition;
            menuInputAxisOrientPitchDownPos.Visible = pitchPosition;

            menuInputAxisOrientRollLeftPos.Visible = rollPosition;
            menuInputAxisOrientRollRightPos.Visible = rollPosition;
            tlstrpAxisOrientRoll.Visible = rollPosition;

            menuValMinYaw.Visible = yawPosition;
            menutxtboxValMinYaw.Visible = yawPosition;
            tlstrpMinYaw.Visible = yawPosition;
            menuValMaxYaw.Visible = yawPosition;
            menutxtboxValMaxYaw.Visible = yawPosition;
            tlstrpMaxYaw.Visible = yawPosition;

            menuValMinPitch.Visible = pitchPosition;
            menutxtboxValMinPitch.Visible = pitchPosition;
            menuValMaxPitch.Visible = pitchPosition;
            menutxtboxValMaxPitch.Visible = pitchPosition;

            menuValMinRoll.Visible = rollPosition;
            menutxtboxValMinRoll.Visible = rollPosition;
            tlstrpMinRoll.Visible = rollPosition;
            menuValMaxRoll.Visible = rollPosition;
            menutxtboxValMaxRoll.Visible = rollPosition;
            tlstrpMaxRoll.Visible = rollPosition;
        }
        #endregion

        #region HeadOrientText
        /// <summary>
        /// Same redraw as UpdateAxisOrderMenu but for dataHMD, with head-orientation limit and
        /// half-range items in place of the min/max boxes.
        /// </summary>
        private void UpdateHeadOrientOrderMenu()
        {
            menucmboxInputHeadOrientOrderYaw.SelectedIndex = (int)_currentInputProfile.dataHMD.axisOrderYaw;
            menucmboxInputHeadOrientOrderPitch.SelectedIndex = (int)_currentInputProfile.dataHMD.axisOrderPitch;
            menucmboxInputHeadOrientOrderRoll.SelectedIndex = (int)_currentInputProfile.dataHMD.axisOrderRoll;

            // Binary format shows the single data-type combo and start-byte boxes, and hides the
            // three order combos.
            bool isHex = _currentInputProfile.dataHMD.dataFormat == DataFormat.Binary;

            menucmboxInputHeadOrientOrderYaw.Visible = !isHex;
            menucmboxInputHeadOrientOrderPitch.Visible = !isHex;
            menucmboxInputHeadOrientOrderRoll.Visible = !isHex;

            menuInputHeadOrientOrderYawEndByteHeader.Visible = isHex;
            menucmboxInputHeadOrientOrder.Visible = isHex;
            tlstrpInputHeadOrientOrder.Visible = isHex;

            // Only the yaw type is shown, because
            // menucmboxInputHeadOrientOrder_SelectedIndexChanged gives all three axes the same
            // type.
            menucmboxInputHeadOrientOrder.SelectedIndex = (int)_currentInputProfile.dataHMD.yawPos.type;
            menutxtboxInputHeadOrientOrderYawStartByte.Text = _currentInputProfile.dataHMD.yawPos.start.ToString();
            menutxtboxInputHeadOrientOrderPitchStartByte.Text = _currentInputProfile.dataHMD.pitchPos.start.ToString();
            menutxtboxInputHeadOrientOrderRollStartByte.Text = _currentInputProfile.dataHMD.rollPos.start.ToString();

            menuInputHeadOrientOrderYawStartByteHeader.Visible = isHex;
            menuInputHeadOrientOrderYawEndByteHeader.Visible = isHex;

            menutxtboxInputHeadOrientOrderYawStartByte.Visible = isHex;

            menuInputHeadOrientOrderPitchStartByteHeader.Visible = isHex;
            menutxtboxInputHeadOrientOrderPitchStartByte.Visible = isHex;

            menuInputHeadOrientOrderRollStartByteHeader.Visible = isHex;
            menutxtboxInputHeadOrientOrderRollStartByte.Visible = isHex;

            // Same presence rule as the dataPlane section: any order other than NotIncluded keeps
            // the axis's items visible.
            bool yawPosition = _currentInputProfile.dataHMD.axisOrderYaw != Order.NotIncluded;
            bool pitchPosition = _currentInputProfile.dataHMD.axisOrderPitch != Order.NotIncluded;
            bool rollPosition = _currentInputProfile.dataHMD.axisOrderRoll != Order.NotIncluded;

            menuInputHeadOrientOrientYawRightPos.Visible = yawPosition;
            menuInputHeadOrientOrientYawLeftPos.Visible = yawPosition;
            tlstrpHeadOrientYaw.Visible = yawPosition;

            menuInputHeadOrientOrientPitchUpPos.Visible = pitchPosition;
            menuInputHeadOrientOrientPitchDownPos.Visible = pitchPosition;

            menuInputHeadOrientOrientRollLeftPos.Visible = rollPosition;
            menuInputHeadOrientOrientRollRightPos.Visible = rollPosition;
            tlstrpHeadOrientRoll.Visible = rollPosition;

            // Limit-mode and half-range items follow the per-axis presence rule as well.
            menuInputHeadOrientLimitYawHeader.Visible = yawPosition;
            menuInputHeadOrientLimitYawPos.Visible = yawPosition;
            menuInputHeadOrientLimitYawBalance.Visible = yawPosition;

            menuInputHeadOrientLimitPitchHeader.Visible = pitchPosition;
            menuInputHeadOrientLimitPitchPos.Visible = pitchPosition;
            menuInputHeadOrientLimitPitchBalance.Visible = pitchPosition;

            menuInputHeadOrientLimitRollHeader.Visible = rollPosition;
            menuInputHeadOrientLimitRollPos.Visible = rollPosition;
            menuInputHeadOrientLimitRollBalance.Visible = rollPosition;

            menuInputHeadOrientLimitYawHalf.Visible = yawPosition;
            menuInputHeadOrientLimitPitchHalf.Visible = pitchPosition;
            menuInputHeadOrientLimitRollHalf.Visible = rollPosition;
        }
        #endregion

        #region InputDataFunc
        /// <summary>
        /// Returns the order chosen in the sender combo and resolves clashes with the other two
        /// dataPlane order combos. sender must be a ToolStripComboBox, because the as-cast yields
        /// null otherwise and reading SelectedIndex would then throw.
        /// </summary>
        private Order CheckOrderInput(object sender)
        {
            ToolStripComboBox tool = sender as ToolStripComboBox;
            Order order = (Order)tool.SelectedIndex;

            // NotIncluded may be shared by any number of axes, so it returns before any clash
            // check.
            if (order == Order.NotIncluded)
                return Order.NotIncluded;

            //Check Yaw
            Order yawOrder = (Order)menucmboxInputAxisOrientYaw.SelectedIndex;

            //Check Pitch
            Order pitchOrder = (Order)menucmboxInputAxisOrientPitch.SelectedIndex;

            //Check Roll
            Order rollOrder = (Order)menucmboxInputAxisOrientRoll.SelectedIndex;

            // Any other combo holding the same order is reset to index 0. The sender is skipped,
            // since it always matches itself. Example: yaw at 1 and pitch at 2, and the user picks
            // 1 for pitch, so yaw is set to 0 while pitch keeps 1. The reset raises that combo's
            // own SelectedIndexChanged, which stores its new order and redraws before this method
            // returns.
            if (order == yawOrder && tool != menucmboxInputAxisOrientYaw)
            {
                menucmboxInputAxisOrientYaw.SelectedIndex = 0;
            }
            if (order == pitchOrder && tool != menucmboxInputAxisOrientPitch)
            {
                menucmboxInputAxisOrientPitch.SelectedIndex = 0;
            }
            if (order == rollOrder && tool != menucmboxInputAxisOrientRoll)
            {
                menucmboxInputAxisOrientRoll.SelectedIndex = 0;
            }

            return order;
        }
        /// <summary>
        /// Head-orientation twin of CheckOrderInput, checking clashes among the three dataHMD order
        /// combos.
        /// </summary>
        private Order CheckOrderHeadOrient(object sender)
        {
            ToolStripComboBox tool = sender as ToolStripComboBox;
            Order order = (Order)tool.SelectedIndex;

            if (order == Order.NotIncluded)
                return Order.NotIncluded;

            //Check Yaw
            Order yawOrder = (Order)menucmboxInputHeadOrientOrderYaw.SelectedIndex;

            //Check Pitch
            Order pitchOrder = (Order)menucmboxInputHeadOrientOrderPitch.SelectedIndex;

            //Check Roll
            Order rollOrder = (Order)menucmboxInputHeadOrientOrderRoll.SelectedIndex;

            // Resetting another combo to index 0 runs that combo's handler, which writes its
            // dataHMD order before the sender's value is stored by the caller.
            if (order == yawOrder && tool != menucmboxInputHeadOrientOrderYaw)
            {
                menucmboxInputHeadOrientOrderYaw.SelectedIndex = 0;
            }
            if (order == pitchOrder && tool != menucmboxInputHeadOrientOrderPitch)
            {
                menucmboxInputHeadOrientOrderPitch.SelectedIndex = 0;
            }
            if (order == rollOrder && tool != menucmboxInputHeadOrientOrderRoll)
            {
                menucmboxInputHeadOrientOrderRoll.SelectedIndex = 0;
            }

            return order;
        }
        #endregion
        #region InputMenuFunc
        /// <summary>
        /// One data type applies to all three HMD axes, so the single combo's index is copied into
        /// the yaw, pitch and roll positions. This handler does not redraw.
        /// UpdateHeadOrientOrderMenu sets this combo's index itself and re-enters here when the
        /// index changes, writing the same values back.
        /// </summary>
        private void menucmboxInputHeadOrientOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.yawPos.type = (DataType)menucmboxInputHeadOrientOrder.SelectedIndex;
            _currentInputProfile.dataHMD.pitchPos.type = (DataType)menucmboxInputHeadOrientOrder.SelectedIndex;
            _currentInputProfile.dataHMD.rollPos.type = (DataType)menucmboxInputHeadOrientOrder.SelectedIndex;

            UpdateInputProfile();
        }
        /// <summary>
        /// dataPlane counterpart: one data-type choice is copied to all three axis positions, then
        /// the profile is updated.
        /// </summary>
        private void menucmboxInputAxisOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataPlane.yawPos.type = (DataType)menucmboxInputAxisOrder.SelectedIndex;
            _currentInputProfile.dataPlane.pitchPos.type = (DataType)menucmboxInputAxisOrder.SelectedIndex;
            _currentInputProfile.dataPlane.rollPos.type = (DataType)menucmboxInputAxisOrder.SelectedIndex;

            UpdateInputProfile();
        }
        /// <summary>
        /// Stores the checked order, updates the profile, then redraws. The redraw has to follow
        /// the store, because UpdateAxisOrderMenu derives visibility from the profile rather than
        /// from the combos.
        /// </summary>
        private void menucmboxInputAxisOrientYaw_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataPlane.axisOrderYaw = CheckOrderInput(sender);
            UpdateInputProfile();

            UpdateAxisOrderMenu();

            OpenMenuSpot(menucmboxInputAxisOrientYaw);
        }
        /// <summary>
        /// Same store, update and redraw sequence for the pitch order.
        /// </summary>
        private void menucmboxInputAxisOrientPitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataPlane.axisOrderPitch = CheckOrderInput(sender);
            UpdateInputProfile();

            UpdateAxisOrderMenu();

            OpenMenuSpot(menucmboxInputAxisOrientPitch);
        }
        /// <summary>
        /// Same sequence for the roll order.
        /// </summary>
        private void menucmboxInputAxisOrientRoll_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataPlane.axisOrderRoll = CheckOrderInput(sender);
            UpdateInputProfile();

            UpdateAxisOrderMenu();

            OpenMenuSpot(menucmboxInputAxisOrientRoll);
        }
        /// <summary>
        /// Head-orientation yaw order goes through CheckOrderHeadOrient, so a clashing HMD axis is
        /// reset before this value is stored.
        /// </summary>
        private void menucmboxInputHeadOrientOrderYaw_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.axisOrderYaw = CheckOrderHeadOrient(sender);
            UpdateInputProfile();

            UpdateHeadOrientOrderMenu();

            OpenMenuSpot(menucmboxInputHeadOrientOrderYaw);
        }
        /// <summary>
        /// Same sequence for the HMD pitch order.
        /// </summary>
        private void menucmboxInputHeadOrientOrderPitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.axisOrderPitch = CheckOrderHeadOrient(sender);
            UpdateInputProfile();

            UpdateHeadOrientOrderMenu();

            OpenMenuSpot(menucmboxInputHeadOrientOrderPitch);
        }
        /// <summary>
        /// Same sequence for the HMD roll order.
        /// </summary>
        private void menucmboxInputHeadOrientOrderRoll_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentInputProfile.dataHMD.axisOrderRoll = CheckOrderHeadOrient(sender);
            UpdateInputProfile();

            UpdateHeadOrientOrderMenu();

            OpenMenuSpot(menucmboxInputHeadOrientOrderRoll);
        }
        /// <summary>
        /// All six start-byte boxes share menuTextboxChange for text edits and
        /// _publicFunctions.MenuTextBoxKeyDown for key presses, passing the box as sender.
        /// </summary>
        private void menutxtboxInputAxisOrientYawStartByte_TextChanged(object sender, EventArgs e)
        {
            menuTextboxChange(sender);
        }
        private void menutxtboxInputAxisOrientPitchStartByte_TextChanged(object sender, EventArgs e)
        {
            menuTextboxChange(sender);
        }
        private void menutxtboxInputAxisOrientRollStartByte_TextChanged(object sender, EventArgs e)
        {
            menuTextboxChange(sender);
        }
        /// <summary>
        /// Key presses in the dataPlane start-byte boxes go to the shared key handler along with
        /// their event args.
        /// </summary>
        private void menutxtboxInputAxisOrientYawStartByte_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        private void menutxtboxInputAxisOrientPitchStartByte_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        private void menutxtboxInputAxisOrientRollStartByte_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        /// <summary>
        /// The HMD start-byte boxes use the same shared paths as the dataPlane ones.
        /// </summary>
        private void menutxtboxInputHeadOrientOrderYawStartByte_TextChanged(object sender, EventArgs e)
        {
            menuTextboxChange(sender);
        }
        private void menutxtboxInputHeadOrientOrderPitchStartByte_TextChanged(object sender, EventArgs e)
        {
            menuTextboxChange(sender);
        }
        private void menutxtboxInputHeadOrientOrderRollStartByte_TextChanged(object sender, EventArgs e)
        {
            menuTextboxChange(sender);
        }
        private void menutxtboxInputHeadOrientOrderYawStartByte_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        private void menutxtboxInputHeadOrientOrderPitchStartByte_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        private void menutxtboxInputHeadOrientOrderRollStartByte_KeyDown(object sender, KeyEventArgs e)
        {
            _publicFunctions.MenuTextBoxKeyDown(sender, e);
        }
        #endregion

        //Vals
        private void UpdateDataPlaneVals()
        {
            // Copies the six dataPlane range limits into locals, so only the displayed copies are
            // converted and the profile keeps its stored values.
            float valMinYaw = _currentInputProfile.dataPlane.valuesMin.yaw;
            float valMaxYaw = _currentInputProfile.dataPlane.valuesMax.yaw;
            float valMinPitch = _currentInputProfile.dataPlane.valuesMin.pitch;
            float valMaxPitch = _currentInputProfile.dataPlane.valuesMax.pitch;
            float valMinRoll = _currentInputProfile.dataPlane.valuesMin.roll;
            float valMaxRoll = _currentInputProfile.dataPlane.valuesMax.roll;

            // Only Radians triggers conversion through _CppDLL.ConvertToRad. Every other unit
            // shows the stored numbers unchanged, and the converted double is narrowed back to
            // float.
            if (_currentInputProfile.dataPlane.unit == Unit.Radians)
            {
                valMinYaw = (float)_CppDLL.ConvertToRad(valMinYaw);
                valMaxYaw = (float)_CppDLL.ConvertToRad(valMaxYaw);
                valMinPitch = (float)_CppDLL.ConvertToRad(valMinPitch);
                valMaxPitch = (float)_CppDLL.ConvertToRad(valMaxPitch);
                valMinRoll = (float)_CppDLL.ConvertToRad(valMinRoll);
                valMaxRoll = (float)_CppDLL.ConvertToRad(valMaxRoll);
            }

            // manualUpdateText is cleared before each of the six writes, not just once. Each
            // TextChanged raised here therefore starts with the flag false, whatever an earlier
            // handler run left in it. The text comes from float.ToString, which follows the
            // current culture.
            manualUpdateText = false;
            menutxtboxValMinYaw.Text = valMinYaw.ToString();
            manualUpdateText = false;
            menutxtboxValMinPitch.Text = valMinPitch.ToString();
            manualUpdateText = false;
            menutxtboxValMinRoll.Text = valMinRoll.ToString();
            manualUpdateText = false;
            menutxtboxValMaxYaw.Text = valMaxYaw.ToString();
            manualUpdateText = false;
            menutxtboxValMaxPitch.Text = valMaxPitch.ToString();
            manualUpdateText = false;
            menutxtboxValMaxRoll.Text = valMaxRoll.ToString();

            // The combined min and max boxes are decided only after all six per-axis texts are
            // written, because they compare those texts.
            CheckMinSame();
            CheckMaxSame();
        }
        /// <summary>
        /// Shows each axis's limit mode as a pair of check items driven by one bool. When
        /// valueLimitPos is true the positive-range item is checked, and when false the balanced
        /// item is checked. valueHalf sets the half check and halves the ranges shown in the
        /// labels.
        /// </summary>
        private void UpdateHeadOrientVals()
        {
            menuInputHeadOrientLimitYawPos.Checked = _currentInputProfile.dataHMD.valueLimitPos.yaw;
            menuInputHeadOrientLimitYawBalance.Checked = !_currentInputProfile.dataHMD.valueLimitPos.yaw;
            menuInputHeadOrientLimitPitchPos.Checked = _currentInputProfile.dataHMD.valueLimitPos.pitch;
            menuInputHeadOrientLimitPitchBalance.Checked = !_currentInputProfile.dataHMD.valueLimitPos.pitch;
            menuInputHeadOrientLimitRollPos.Checked = _currentInputProfile.dataHMD.valueLimitPos.roll;
            menuInputHeadOrientLimitRollBalance.Checked = !_currentInputProfile.dataHMD.valueLimitPos.roll;

            menuInputHeadOrientLimitYawHalf.Checked = _currentInputProfile.dataHMD.valueHalf.yaw;
            menuInputHeadOrientLimitPitchHalf.Checked = _currentInputProfile.dataHMD.valueHalf.pitch;
            menuInputHeadOrientLimitRollHalf.Checked = _currentInputProfile.dataHMD.valueHalf.roll;

            // Label text depends on the unit and the half setting. Example: Degrees with
            // valueHalf.yaw true gives the yaw items 0 : 180 and -90 : 90, and false gives 0 : 360
            // and -180 : 180. A unit outside these four branches leaves the labels with their
            // previous text.
            if (_currentInputProfile.dataHMD.unit == Unit.Radians)
            {
                menuInputHeadOrientLimitYawPos.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "0 : 1π" : "0 : 2π";
                menuInputHeadOrientLimitPitchPos.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "0 : 1π" : "0 : 2π";
                menuInputHeadOrientLimitRollPos.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "0 : 1π" : "0 : 2π";
                menuInputHeadOrientLimitYawBalance.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "-π/2 : π/2" : "-π : π";
                menuInputHeadOrientLimitPitchBalance.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "-π/2 : π/2" : "-π : π";
                menuInputHeadOrientLimitRollBalance.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "-π/2 : π/2" : "-π : π";
            }
            else if (_currentInputProfile.dataHMD.unit == Unit.Degrees)
            {
                menuInputHeadOrientLimitYawPos.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "0 : 180" : "0 : 360";
                menuInputHeadOrientLimitPitchPos.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "0 : 180" : "0 : 360";
                menuInputHeadOrientLimitRollPos.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "0 : 180" : "0 : 360";
                menuInputHeadOrientLimitYawBalance.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "-90 : 90" : "-180 : 180";
                menuInputHeadOrientLimitPitchBalance.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "-90 : 90" : "-180 : 180";
                menuInputHeadOrientLimitRollBalance.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "-90 : 90" : "-180 : 180";
            }
            else if (_currentInputProfile.dataHMD.unit == Unit.Normalized)
            {
                menuInputHeadOrientLimitYawPos.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "0 : 0.5" : "0 : 1";
                menuInputHeadOrientLimitPitchPos.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "0 : 0.5" : "0 : 1";
                menuInputHeadOrientLimitRollPos.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "0 : 0.5" : "0 : 1";
                menuInputHeadOrientLimitYawBalance.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "-0.5 : 0.5" : "-1 : 1";
                menuInputHeadOrientLimitPitchBalance.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "-0.5 : 0.5" : "-1 : 1";
                menuInputHeadOrientLimitRollBalance.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "-0.5 : 0.5" : "-1 : 1";
            }
            else if (_currentInputProfile.dataHMD.unit == Unit.Percentage100)
            {
                menuInputHeadOrientLimitYawPos.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "0 : 50" : "0 : 100";
                menuInputHeadOrientLimitPitchPos.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "0 : 50" : "0 : 100";
                menuInputHeadOrientLimitRollPos.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "0 : 50" : "0 : 100";
                menuInputHeadOrientLimitYawBalance.Text = _currentInputProfile.dataHMD.valueHalf.yaw ? "-50 : 50" : "-100 : 100";
                menuInputHeadOrientLimitPitchBalance.Text = _currentInputProfile.dataHMD.valueHalf.pitch ? "-50 : 50" : "-100 : 100";
                menuInputHeadOrientLimitRollBalance.Text = _currentInputProfile.dataHMD.valueHalf.roll ? "-50 : 50" : "-100 : 100";
            }

            // Redrawing the order menu last refreshes which limit and half items are visible for
            // the axes that are present.
            UpdateHeadOrientOrderMenu();
        }
        /// <summary>
        /// Shows the combined min box only when the yaw, pitch and roll min texts are identical
        /// strings, and seeds it with that text. The comparison is textual, so 0 and 0.0 count as
        /// different and the box stays hidden.
        /// </summary>
        private void CheckMinSame()
        {
            if (menutxtboxValMinYaw.Text == menutxtboxValMinPitch.Text && menutxtboxValMinYaw.Text == menutxtboxValMinRoll.Text)
            {
                // The flag is cleared before the write, so the resulting TextChanged sees false,
                // and set true afterwards. The else branch leaves it as it was.
                manualUpdateText = false;
                menutxtboxValMin.Text = menutxtboxValMinYaw.Text;
                menutxtboxValMin.Visible = true;

                manualUpdateText = true;
            }
            else
            {
                menutxtboxValMin.Visible = false;
            }
        }
        /// <summary>
        /// Max counterpart of CheckMinSame, with the same string comparison and flag handling.
        /// </summary>
        private void CheckMaxSame()
        {
            if (menutxtboxValMaxYaw.Text == menutxtboxValMaxPitch.Text && menutxtboxValMaxYaw.Text == menutxtboxValMaxRoll.Text)
            {
                manualUpdateText = false;
                menutxtboxValMax.Text = menutxtboxValMaxYaw.Text;
                menutxtboxValMax.Visible = true;

                manualUpdateText = true;
            }
            else
            {
                menutxtboxValMax.Visible = false;
            }
        }
        //Menu
        private void menutxtboxValMin_TextChanged(object sender, EventArgs e)
        {
            // The combined min box and the per-axis boxes all route through MenuTextboxValChange,
            // each passing itself as sender.
            MenuTextboxValChange(sender);
        }
        private void menutxtboxValMinYaw_TextChanged(object sender, EventArgs e)
        {
            MenuTextboxValChange(sender);
        }
        private void menutxtboxValMinPitch_TextChanged(object sender, EventArgs e)
        {
            MenuTextboxValChange(sender);
        }
        private void menutxtboxValMinRoll_TextChanged(object sender, EventArgs e)
        {
            MenuTextboxValChange(sender);
        }
        private void menutxtboxValMax_TextChanged(object sender, EventArgs e)
        {
            MenuTextboxValChange(sender);
        }
        /// <summary>
        /// The combined max box and the per-axis max boxes use the same shared value handler as the
        /// min boxes.
        /// </summary>
        private void menutxtboxValMaxYaw_TextChanged(object sender, EventArgs e)
        {
            MenuTextboxValChange(sender);
        }
        private void menutxtboxValMaxPitch_TextChanged(object sender, EventArgs e)
        {
            MenuTextboxValChange(sender);
        }
    }
}
