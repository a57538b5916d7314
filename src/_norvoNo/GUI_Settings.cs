/*
 * Keeps the input-profile menus (timecodes, frames, response, units and axis orientation) in step
 * with the fields of _currentInputProfile, which is the state every method here reads or writes.
 * Each click or change handler first writes the new choice into dataPlane. It then calls
 * UpdateInputProfile and, where layout depends on the choice, an Update*Menu method that rebuilds
 * Checked, Visible and Text from the profile; finally OpenMenuSpot is called on an item.
 * UpdateTimecodesMenu can also change the profile: when the chosen response no longer has the data
 * it needs, it resets responseType to None and calls UpdateResponseMenu. Delimiter and unit items
 * all go through CheckChanged(sender, true), and text boxes through menuTextboxChange, so those
 * handlers tell items apart only by sender.
 */
using OpenTK.GLControl;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo;

public partial class GUI_Settings : Form {

    ///////////////////////////////////////////////////////////////////////////////////////
    /// SETTINGS UPDATING
    ///////////////////////////////////////////////////////////////////////////////////////

    private void UpdateTimecodesMenu() {

        // Both time-type items are derived from the single timeType value, so at most one of them
        // ends up checked.
        menuInputTimecodesRunTime.Checked = _currentInputProfile.dataPlane.timeType == Input.TimeType.Running;
        menuInputTimecodesElapsedTime.Checked = _currentInputProfile.dataPlane.timeType == Input.TimeType.Elapsed;

        menuInputTimecodesHour.Checked = _currentInputProfile.dataPlane.timeInclHours;
        menuInputTimecodesMinute.Checked = _currentInputProfile.dataPlane.timeInclMinutes;
        menuInputTimecodesSeconds.Checked = _currentInputProfile.dataPlane.timeInclSeconds;
        menuInputTimecodesMilliseconds.Checked = _currentInputProfile.dataPlane.timeInclMilliseconds;

        // Each frame item compares against one FrameAddition value, so at most one of the three is
        // checked after this block.
        menuInputFramesNone.Checked = _currentInputProfile.dataPlane.frameAddition == Input.FrameAddition.None;
        menuInputFramesWithTimecode.Checked = _currentInputProfile.dataPlane.frameAddition == Input.FrameAddition.WithTimecode;
        menuInputFramesOwn.Checked = _currentInputProfile.dataPlane.frameAddition == Input.FrameAddition.Solo;

        // Milliseconds are deliberately left out of this count; they only decide the milliseconds
        // delimiter and the "mmm" part of the format.
        bool[] includes = new bool[] {
            menuInputTimecodesHour.Checked,
            menuInputTimecodesMinute.Checked,
            menuInputTimecodesSeconds.Checked
        };
        // numOfIncl is how many of hours, minutes and seconds are selected, from 0 to 3.
        int numOfIncl = includes.Count(x => x);
        // A timecode exists when any of hours, minutes or seconds is on, or when frames are
        // appended to the timecode; milliseconds alone leave showDelimBox false.
        bool showDelimBox = numOfIncl > 0 || menuInputFramesWithTimecode.Checked;
        // A time delimiter only separates two or more of hours, minutes and seconds: seconds alone
        // gives 1 and hides it, while minutes plus seconds gives 2 and shows it.
        menuInputTimecodesTimeDelim.Visible = numOfIncl > 1;
        menuInputTimecodesMillisDelim.Visible = showDelimBox && menuInputTimecodesMilliseconds.Checked;
        // The separator above the delimiter items is shown when either delimiter item below it is
        // visible, using the same two conditions as the lines above.
        tlstrpTimeSeparator.Visible = numOfIncl > 1 || (showDelimBox && menuInputTimecodesMilliseconds.Checked);
        tlstrpFormatSeparator.Visible = showDelimBox;
        menuInputTimecodesFormatHeader.Visible = showDelimBox;
        menutxtboxInputTimecodesFormat.Visible = showDelimBox;
        // The frame delimiter only applies when frames are written after the timecode, not when
        // they are their own field.
        tlstrpTimecodeSeparator.Visible = menuInputFramesWithTimecode.Checked;
        menuInputFramesTimeDelim.Visible = menuInputFramesWithTimecode.Checked;


        // The delimiter enum value is used as an index into arrayAxisDelimiter, so the enum order
        // must match the array order.
        char delim = arrayAxisDelimiter[(int)_currentInputProfile.dataPlane.timeDelim];
        string strFormat = "";
        // first records whether a field has already been written, so a delimiter is added only
        // between fields and never at the start.
        bool first = false;
        // The format is built left to right: with hours off, minutes, seconds, milliseconds and
        // frames-with-timecode on, the result is "MM", t, "SS", m, "mmm", f, "FF", where t, m and
        // f are the characters for timeDelim, millisecondsDelim and frameDelim.
        if (menuInputTimecodesHour.Checked) {
            strFormat += "HH";
            first = true;
        }
        if (menuInputTimecodesMinute.Checked) {
            if (first) strFormat += delim;
            strFormat += "MM";
            first = true;
        }
        if (menuInputTimecodesSeconds.Checked) {
            if (first) strFormat += delim;
            strFormat += "SS";
            first = true;
        }
        // Milliseconds use their own delimiter rather than timeDelim. They do not set first, so
        // with only milliseconds and frames-with-timecode selected the text comes out as "mmmFF".
        if (menuInputTimecodesMilliseconds.Checked) {
            if (first) strFormat += arrayAxisDelimiter[(int)_currentInputProfile.dataPlane.millisecondsDelim];
            strFormat += "mmm";
        }
        if (menuInputFramesWithTimecode.Checked) {
            if (first) strFormat += arrayAxisDelimiter[(int)_currentInputProfile.dataPlane.frameDelim];
            strFormat += "FF";
        }

        // The text box shows the pattern; it is empty when no field is selected.
        menutxtboxInputTimecodesFormat.Text = strFormat;

        // Byte positions and data types only apply to binary input, so these controls are hidden
        // for any other data format.
        bool isBinary = _currentInputProfile.dataPlane.dataFormat == Input.DataFormat.Binary;
        // The timecode start byte and type are shown only when a timecode exists and the input is
        // binary.
        tlstrpInputTimecodes.Visible = showDelimBox && isBinary;
        menuInputTimecodesStartByteHeader.Visible = showDelimBox && isBinary;
        menuInputTimecodesEndByteHeader.Visible = showDelimBox && isBinary;
        menutxtboxInputTimecodesStartByte.Visible = showDelimBox && isBinary;
        menucmboxInputTimecodeType.Visible = showDelimBox && isBinary;

        // Values are filled even while hidden, so the controls are current once they appear.
        // Assigning Text and SelectedIndex can raise the TextChanged and SelectedIndexChanged
        // handlers below.
        menutxtboxInputTimecodesStartByte.Text = _currentInputProfile.dataPlane.timecodePos.start.ToString();
        // The combo index is the DataType enum value cast to int, so the combo's item order must
        // match the enum order.
        menucmboxInputTimecodeType.SelectedIndex = (int)_currentInputProfile.dataPlane.timecodePos.type;

        // Frame position fields appear only when frames are a separate field (Solo) in binary
        // input; frames appended to the timecode share its position.
        tlstrpFramePos.Visible = isBinary && menuInputFramesOwn.Checked;
        menuInputFramesStartByteHeader.Visible = isBinary && menuInputFramesOwn.Checked;
        menuInputFramesEndByteHeader.Visible = isBinary && menuInputFramesOwn.Checked;
        menutxtboxInputFramesStartByte.Visible = isBinary && menuInputFramesOwn.Checked;
        menucmboxInputFramesType.Visible = isBinary && menuInputFramesOwn.Checked;

        menutxtboxInputFramesStartByte.Text = _currentInputProfile.dataPlane.framePos.start.ToString();
        menucmboxInputFramesType.SelectedIndex = (int)_currentInputProfile.dataPlane.framePos.type;

        // A timestamp response needs a timecode. When there is none, the timestamp item is
        // disabled, and if it was the current response the profile falls back to None and the
        // response menu is rebuilt so it does not show a choice that can no longer be made.
        if (!showDelimBox) {
            _publicFunctions.DisableToolStripItem(menuInputResponseTimestamp);
            if (menuInputResponseTimestamp.Checked) {
                _currentInputProfile.dataPlane.responseType = Input.ResponseType.None;
                UpdateResponseMenu();
            }
        } else {
            _publicFunctions.EnableToolStripItem(menuInputResponseTimestamp);
        }

        // Likewise, a frame-number response needs frames; with FrameAddition.None it is disabled
        // and reset to None if it was selected.
        if (menuInputFramesNone.Checked) {
            _publicFunctions.DisableToolStripItem(menuInputResponseFrames);
            if (menuInputResponseFrames.Checked) {
                _currentInputProfile.dataPlane.responseType = Input.ResponseType.None;
                UpdateResponseMenu();
            }
        } else
            _publicFunctions.EnableToolStripItem(menuInputResponseFrames);
    }

    ///////////////////////////////////////////////////////////////////////////////////////
    /// INPUT TIMECODE MENU CONTROL
    ///////////////////////////////////////////////////////////////////////////////////////

    private void menuInputTimecodesRunTime_Click(object sender, EventArgs e) {
        // The time-type handlers do not rebuild the timecode section; they only uncheck the
        // opposite item by inverting this item's Checked state, since the time type affects no
        // visibility or format text.
        _currentInputProfile.dataPlane.timeType = Input.TimeType.Running;
        menuInputTimecodesElapsedTime.Checked = !menuInputTimecodesRunTime.Checked;
        UpdateInputProfile();
        OpenMenuSpot(menuInputTimecodesRunTime);
    }

    private void menuInputTimecodesElapsedTime_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.timeType = Input.TimeType.Elapsed;
        menuInputTimecodesRunTime.Checked = !menuInputTimecodesElapsedTime.Checked;
        UpdateInputProfile();
        OpenMenuSpot(menuInputTimecodesElapsedTime);
    }

    /// <summary>
    /// The hour handler copies the item's current Checked state into the profile before calling
    /// UpdateTimecodesMenu, which reads the profile. Running them in the other order would rebuild
    /// the menu from the old value.
    /// </summary>
    private void menuInputTimecodesHour_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.timeInclHours = menuInputTimecodesHour.Checked;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputTimecodesHour);
    }

    private void menuInputTimecodesMinute_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.timeInclMinutes = menuInputTimecodesMinute.Checked;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputTimecodesMinute);
    }

    /// <summary>
    /// Toggling seconds can change numOfIncl and therefore whether the time delimiter, the format
    /// box and the timestamp response are available.
    /// </summary>
    private void menuInputTimecodesSeconds_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.timeInclSeconds = menuInputTimecodesSeconds.Checked;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputTimecodesSeconds);
    }

    /// <summary>
    /// Milliseconds change only the milliseconds delimiter and the format text, because they are
    /// not counted toward showDelimBox.
    /// </summary>
    private void menuInputTimecodesMilliseconds_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.timeInclMilliseconds = menuInputTimecodesMilliseconds.Checked;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputTimecodesMilliseconds);
    }

    /// <summary>
    /// Frame handlers assign a fixed FrameAddition value instead of reading Checked, so clicking an
    /// item that is already selected keeps it selected, and the rebuild unchecks the other two.
    /// </summary>
    private void menuInputFramesNone_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.frameAddition = Input.FrameAddition.None;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputFramesNone);
    }
    /// <summary>
    /// WithTimecode on its own is enough to make showDelimBox true, adding "FF" to the format and
    /// enabling the frame delimiter and the timestamp response.
    /// </summary>
    private void menuInputFramesWithTimecode_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.frameAddition = Input.FrameAddition.WithTimecode;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputFramesWithTimecode);
    }
    /// <summary>
    /// Solo shows the frame byte-position controls for binary input and drops "FF" from the
    /// timecode format.
    /// </summary>
    private void menuInputFramesOwn_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.frameAddition = Input.FrameAddition.Solo;
        UpdateInputProfile();
        UpdateTimecodesMenu();
        OpenMenuSpot(menuInputFramesOwn);
    }

    /// <summary>
    /// The selected combo index is stored directly as the timecode's DataType, relying on the same
    /// item order as the enum.
    /// </summary>
    private void menucmboxInputTimecodeType_SelectedIndexChanged(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.timecodePos.type = (Input.DataType)menucmboxInputTimecodeType.SelectedIndex;
        UpdateInputProfile();
    }
    private void menucmboxInputFramesType_SelectedIndexChanged(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.framePos.type = (Input.DataType)menucmboxInputFramesType.SelectedIndex;
        UpdateInputProfile();
    }

    /// <summary>
    /// Every menu text box forwards itself as sender to menuTextboxChange, which tells the boxes
    /// apart.
    /// </summary>
    private void menutxtboxInputTimecodesStartByte_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
    private void menutxtboxInputTimecodesEndByte_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

    private void menutxtboxInputFramesStartByte_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
    private void menutxtboxInputFramesEndByte_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

    /// <summary>
    /// Key handling for all menu text boxes is delegated to the shared helper with the original
    /// event arguments.
    /// </summary>
    private void menutxtboxInputTimecodesStartByte_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
    private void menutxtboxInputTimecodesEndByte_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
    private void menutxtboxInputFramesStartByte_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
    private void menutxtboxInputFramesEndByte_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }

    /// <summary>
    /// All time-delimiter items share CheckChanged(sender, true); the clicked item alone identifies
    /// which delimiter was chosen.
    /// </summary>
    private void menuInputTimecodesDelimTimeSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeNewLine_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputTimecodesDelimTimeUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimePeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputTimecodesDelimTimeColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeSemiColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimePipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputTimecodesDelimTimeStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimePercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimTimeMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    /// <summary>
    /// Milliseconds-delimiter items use the same shared path, distinguished only by sender.
    /// </summary>
    private void menuInputTimecodesDelimMillisSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisNewLine_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputTimecodesDelimMillisComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisPeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputTimecodesDelimMillisSemiColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisPipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputTimecodesDelimMillisStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisPercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputTimecodesDelimMillisMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    /// <summary>
    /// Frame-delimiter items follow the same pattern as the time and milliseconds delimiters above.
    /// </summary>
    private void menuDelimFrameSpace_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameNewLine_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameTab_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuDelimFrameUnderscore_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameComma_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFramePeriod_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuDelimFrameColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameSemiColon_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameDash_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFramePipe_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuDelimFrameStar_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameEquals_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFramePercent_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuDelimFrameMoney_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    ///////////////////////////////////////////////////////////////////////////////////////
    /// INPUT RESPONSE MENU CONTROL
    ///////////////////////////////////////////////////////////////////////////////////////

    private void UpdateResponseMenu() {

        // Each response item compares against one ResponseType value, so at most one is checked.
        menuInputResponseNone.Checked = _currentInputProfile.dataPlane.responseType == Input.ResponseType.None;
        menuInputResponseTimestamp.Checked = _currentInputProfile.dataPlane.responseType == Input.ResponseType.Timestamp;
        menuInputResponseFrames.Checked = _currentInputProfile.dataPlane.responseType == Input.ResponseType.FrameNumber;
        menuInputResponseMessage.Checked = _currentInputProfile.dataPlane.responseType == Input.ResponseType.Message;
        // The message is shown as stored, while SOM and EOM are converted with ToString before
        // display.
        menutxtboxInputResponseMessage.Text = _currentInputProfile.dataPlane.responseMsg;
        menutxtboxInputResponseSOM.Text = _currentInputProfile.dataPlane.responseSOM.ToString();
        menutxtboxInputResponseEOM.Text = _currentInputProfile.dataPlane.responseEOM.ToString();

        // The message text box is needed only for a Message response; the SOM, EOM and data-type
        // controls are needed for any response except None.
        tlstrpResponseMessage.Visible = menuInputResponseMessage.Checked;
        menuInputResponseMessageHeader.Visible = menuInputResponseMessage.Checked;
        menutxtboxInputResponseMessage.Visible = menuInputResponseMessage.Checked;
        tlstrpResponseSOM.Visible = !menuInputResponseNone.Checked;
        menuInputResponseSOMHeader.Visible = !menuInputResponseNone.Checked;
        menutxtboxInputResponseSOM.Visible = !menuInputResponseNone.Checked;
        menuInputResponseEOMHeader.Visible = !menuInputResponseNone.Checked;
        menutxtboxInputResponseEOM.Visible = !menuInputResponseNone.Checked;
        tlstrpResponsePos.Visible = !menuInputResponseNone.Checked;
        menuInputResponseType.Visible = !menuInputResponseNone.Checked;
        menucmboxInputResponseType.Visible = !menuInputResponseNone.Checked;
        // As with the timecode combo, the index is the enum value, and assigning it can raise the
        // SelectedIndexChanged handler, which stores the same value back.
        menucmboxInputResponseType.SelectedIndex = (int)_currentInputProfile.dataPlane.responseDataType;
    }

    /// <summary>
    /// Response handlers assign a fixed value and then rebuild from the profile, so repeated clicks
    /// keep the same selection.
    /// </summary>
    private void menuInputResponseNone_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.responseType = Input.ResponseType.None;
        UpdateInputProfile();
        UpdateResponseMenu();
        OpenMenuSpot(menuInputResponseNone);
    }
    /// <summary>
    /// This item may already be disabled by UpdateTimecodesMenu when no timecode is configured.
    /// </summary>
    private void menuInputResponseTimestamp_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.responseType = Input.ResponseType.Timestamp;
        UpdateInputProfile();
        UpdateResponseMenu();
        OpenMenuSpot(menuInputResponseTimestamp);
    }
    private void menuInputResponseFrames_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.responseType = Input.ResponseType.FrameNumber;
        UpdateInputProfile();
        UpdateResponseMenu();
        OpenMenuSpot(menuInputResponseFrames);
    }
    private void menuInputResponseMessage_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.responseType = Input.ResponseType.Message;
        UpdateInputProfile();
        UpdateResponseMenu();
        OpenMenuSpot(menuInputResponseMessage);
    }
    /// <summary>
    /// The response data type is taken from the combo index in the same way as the timecode and
    /// frame types.
    /// </summary>
    private void menucmboxInputResponseType_SelectedIndexChanged(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.responseDataType = (Input.DataType)menucmboxInputResponseType.SelectedIndex;
        UpdateInputProfile();
    }

    /// <summary>
    /// The response message, SOM and EOM boxes use the same shared text and key handlers as the
    /// byte-position boxes.
    /// </summary>
    private void menutxtboxInputResponseMessage_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

    private void menutxtboxInputResponseSOM_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }
    private void menutxtboxInputResponseEOM_TextChanged(object sender, EventArgs e) { menuTextboxChange(sender); }

    private void menutxtboxInputResponseMessage_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
    private void menutxtboxInputResponseSOM_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
    private void menutxtboxInputResponseEOM_KeyDown(object sender, KeyEventArgs e) { _publicFunctions.MenuTextBoxKeyDown(sender, e); }
    ///////////////////////////////////////////////////////////////////////////////////////
    /// UNITS MENU CONTROLS
    ///////////////////////////////////////////////////////////////////////////////////////

    public void UpdateDataPlaneUnits(PeldeTorProgram.Unit unit) {
        // Public entry for changing the plane unit. The unit's enum value is used as the item
        // index inside menuInputUnits, so their orders must match; labels are refreshed before
        // UpdateInputProfile, and the menu reopens at the degrees item whichever unit was chosen.
        _currentInputProfile.dataPlane.unit = unit;
        CheckMenuItemByIndex(menuInputUnits, (int)unit);
        UpdateDataPlaneUnitsStrings();
        UpdateInputProfile();
        OpenMenuSpot(menuInputUnitDegrees);
    }

    private void UpdateDataPlaneUnitsStrings() {

        // strUnits stays empty for any unit not tested below, giving labels such as "Min Angular
        // Orientation ()".
        string strUnits = "";
        string strVal = "Angular";
        if (_currentInputProfile.dataPlane.unit == PeldeTorProgram.Unit.Radians) {
            strUnits = "rad";
        }
        else if (_currentInputProfile.dataPlane.unit == PeldeTorProgram.Unit.Degrees) {
            strUnits = "deg";
        }
        else if (_currentInputProfile.dataPlane.unit == PeldeTorProgram.Unit.Normalized || _currentInputProfile.dataPlane.unit == PeldeTorProgram.Unit.Percentage100) {
            strUnits = "%";
            strVal = "Value";
        }

        string valMinMax;
        string appliedMinMaxUnit = "";
        // The kinematic-state check decides the noun and the per-time suffix; anything other than
        // position or velocity is treated as acceleration.
        if (menuAppliedKinStatePos.Checked) {
            valMinMax = "Orientation";
        }
        else if (menuAppliedKinStateVel.Checked) {
            valMinMax = "Velocity";
            appliedMinMaxUnit = "/s";
        }
        else {
            valMinMax = "Acceleration";
            appliedMinMaxUnit = "/s²";
        }

        // Example: degrees with velocity checked gives "Min Angular Velocity (deg/s)" here and
        // "Min yaw (deg/s)" for the yaw label.
        menuValMin.Text = $"Min {strVal} {valMinMax} ({strUnits}{appliedMinMaxUnit})";
        menuValMinYaw.Text = $"Min yaw ({strUnits}{appliedMinMaxUnit})";
        menuValMinPitch.Text = $"Min pitch ({strUnits}{appliedMinMaxUnit})";
        menuValMinRoll.Text = $"Min roll ({strUnits}{appliedMinMaxUnit})";

        menuValMax.Text = $"Max {strVal} {valMinMax} ({strUnits}{appliedMinMaxUnit})";
        menuValMaxYaw.Text = $"Max yaw ({strUnits}{appliedMinMaxUnit})";
        menuValMaxPitch.Text = $"Max pitch ({strUnits}{appliedMinMaxUnit})";
        menuValMaxRoll.Text = $"Max roll ({strUnits}{appliedMinMaxUnit})";
    }

    /// <summary>
    /// Each unit case returns after setting all three headers; a unit matching none of the cases
    /// leaves the existing header texts unchanged.
    /// </summary>
    private void UpdateHeadOrientUnitsStrings() {
        if (_currentInputProfile.dataHMD.unit == PeldeTorProgram.Unit.Radians) {
            menuInputHeadOrientLimitYawHeader.Text = "Yaw Range (rad)";
            menuInputHeadOrientLimitPitchHeader.Text = "Pitch Range (rad)";
            menuInputHeadOrientLimitRollHeader.Text = "Roll Range (rad)";
            return;
        }

        if (_currentInputProfile.dataHMD.unit == PeldeTorProgram.Unit.Degrees) {
            menuInputHeadOrientLimitYawHeader.Text = "Yaw Range (deg)";
            menuInputHeadOrientLimitPitchHeader.Text = "Pitch Range (deg)";
            menuInputHeadOrientLimitRollHeader.Text = "Roll Range (deg)";
            return;
        }

        if ((_currentInputProfile.dataHMD.unit == PeldeTorProgram.Unit.Normalized) || (_currentInputProfile.dataHMD.unit == PeldeTorProgram.Unit.Percentage100)) {
            menuInputHeadOrientLimitYawHeader.Text = "Yaw Range (%)";
            menuInputHeadOrientLimitPitchHeader.Text = "Pitch Range (%)";
            menuInputHeadOrientLimitRollHeader.Text = "Roll Range (%)";
            return;
        }
    }

    ///////////////////////////////////////////////////////////////////////////////////////
    /// UNITS MENU
    ///////////////////////////////////////////////////////////////////////////////////////

    private void menuInputUnitDegrees_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputUnitRad_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputUnitPer_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputPerHun_Click(object sender, EventArgs e) { CheckChanged(sender, true); }

    private void menuInputHeadOrientUnitsRad_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputHeadOrientUnitsDeg_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputHeadOrientUnitsPer_Click(object sender, EventArgs e) { CheckChanged(sender, true); }
    private void menuInputHeadOrientUnitsPerHun_Click(object sender, EventArgs e) { CheckChanged(sender, true); }


    ///////////////////////////////////////////////////////////////////////////////////////
    /// AXIS ORIENTATION CONTROLS
    ///////////////////////////////////////////////////////////////////////////////////////

    private void UpdatePlaneOrientMenu() {
        // In each direction pair the second item is the negation of the same bool, so exactly one
        // item of each pair is checked.
        menuInputAxisOrientYawRightPos.Checked = _currentInputProfile.dataPlane.axisOrientYawRightPos;
        menuInputAxisOrientYawLeftPos.Checked = !_currentInputProfile.dataPlane.axisOrientYawRightPos;

        menuInputAxisOrientPitchUpPos.Checked = _currentInputProfile.dataPlane.axisOrientPitchUpPos;
        menuInputAxisOrientPitchDownPos.Checked = !_currentInputProfile.dataPlane.axisOrientPitchUpPos;

        menuInputAxisOrientRollRightPos.Checked = _currentInputProfile.dataPlane.axisOrientRollRightPos;
        menuInputAxisOrientRollLeftPos.Checked = !_currentInputProfile.dataPlane.axisOrientRollRightPos;

        menuInputAxisGlobalOrientation.Checked = _currentInputProfile.dataPlane.globalReference;

        // The preview images follow the same bools, so the pictures always agree with the checked
        // items.
        pcboxAxisOrientYaw.Image = _currentInputProfile.dataPlane.axisOrientYawRightPos ? image_yaw_right : image_yaw_left;
        pcboxAxisOrientPitch.Image = _currentInputProfile.dataPlane.axisOrientPitchUpPos ? image_pitch_up : image_pitch_down;
        pcboxAxisOrientRoll.Image = _currentInputProfile.dataPlane.axisOrientRollRightPos ? image_roll_right : image_roll_left;
    }

    /// <summary>
    /// Same pairing as the plane menu but for dataHMD, with no preview images and no
    /// global-reference item.
    /// </summary>
    private void UpdateHeadOrientOrientMenu() {
        menuInputHeadOrientOrientYawRightPos.Checked = _currentInputProfile.dataHMD.axisOrientYawRightPos;
        menuInputHeadOrientOrientYawLeftPos.Checked = !_currentInputProfile.dataHMD.axisOrientYawRightPos;

        menuInputHeadOrientOrientPitchUpPos.Checked = _currentInputProfile.dataHMD.axisOrientPitchUpPos;
        menuInputHeadOrientOrientPitchDownPos.Checked = !_currentInputProfile.dataHMD.axisOrientPitchUpPos;

        menuInputHeadOrientOrientRollRightPos.Checked = _currentInputProfile.dataHMD.axisOrientRollRightPos;
        menuInputHeadOrientOrientRollLeftPos.Checked = !_currentInputProfile.dataHMD.axisOrientRollRightPos;
    }

    /// <summary>
    /// The right-positive item stores its own Checked state; the left-positive handler below stores
    /// the negation of its own, so both write the one shared bool.
    /// </summary>
    private void menuInputAxisOrientYawRightPos_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.axisOrientYawRightPos = menuInputAxisOrientYawRightPos.Checked;
        UpdateInputProfile();
        UpdatePlaneOrientMenu();
        OpenMenuSpot(menuInputAxisOrientYawRightPos);
    }
    private void menuInputAxisOrientYawLeftPos_Click(object sender, EventArgs e) {
        // Example: if the left-positive item reads checked, axisOrientYawRightPos becomes false,
        // and the rebuild then unchecks the right-positive item and shows image_yaw_left.
        _currentInputProfile.dataPlane.axisOrientYawRightPos = !menuInputAxisOrientYawLeftPos.Checked;
        UpdateInputProfile();
        UpdatePlaneOrientMenu();
        OpenMenuSpot(menuInputAxisOrientYawLeftPos);
    }

    private void menuInputAxisOrientPitchUpPos_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.axisOrientPitchUpPos = menuInputAxisOrientPitchUpPos.Checked;
        UpdateInputProfile();
        UpdatePlaneOrientMenu();
        OpenMenuSpot(menuInputAxisOrientPitchUpPos);
    }
    private void menuInputAxisOrientPitchDownPos_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.axisOrientPitchUpPos = !menuInputAxisOrientPitchDownPos.Checked;
        UpdateInputProfile();
        UpdatePlaneOrientMenu();
        OpenMenuSpot(menuInputAxisOrientPitchDownPos);
    }

    private void menuInputAxisOrientRollRightPos_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.axisOrientRollRightPos = menuInputAxisOrientRollRightPos.Checked;
        UpdateInputProfile();
        UpdatePlaneOrientMenu();
        OpenMenuSpot(menuInputAxisOrientRollRightPos);
    }
    private void menuInputAxisOrientRollLeftPos_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.axisOrientRollRightPos = !menuInputAxisOrientRollLeftPos.Checked;
        UpdateInputProfile();
        UpdatePlaneOrientMenu();
        OpenMenuSpot(menuInputAxisOrientRollLeftPos);
    }

    /// <summary>
    /// Global reference touches no other item or image, so the menu is not rebuilt after the
    /// profile update.
    /// </summary>
    private void menuInputAxisGlobalOrientation_Click(object sender, EventArgs e) {
        _currentInputProfile.dataPlane.globalReference = menuInputAxisGlobalOrientation.Checked;
        UpdateInputProfile();
        OpenMenuSpot(menuInputAxisGlobalOrientation);
    }

}
