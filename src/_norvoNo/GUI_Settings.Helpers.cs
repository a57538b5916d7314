/*
 * Settings-form helpers that turn values into display units for the current input profile and read
 * a checked min/max pair from two menu text boxes, plus small types for monitor messages and
 * three-float callbacks.
 */
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ButtonBorderStyle = System.Windows.Forms.ButtonBorderStyle;

namespace _norvoNo;

public partial class GUI_Settings : Form
{
    private readonly PublicFunctions _publicFunctions;
    private Input                    _currentInputProfile;
    /// <summary>
    /// Returns val unchanged when the profile's unit is anything but the default; only the default
    /// unit goes through ConvertToDeg.
    /// </summary>
    private float              ConvertForDisplay(float       val)                                                                                    => _currentInputProfile.dataPlane.unit != default(PeldeTorProgram.Unit) ? val : PeldeTorProgram._CppDLL.ConvertToDeg(val);
    /// <summary>
    /// Returns true only when min &lt;= max. For min 5 and max 2, the user is prompted: closing
    /// yields false, otherwise the answer replaces holder's text and the call still returns false.
    /// With max 0, no prompt appears.
    /// </summary>
    private bool               TryGetMenuRangeValue(ToolStripTextBox min, ToolStripTextBox max, bool maximum, out float value, ref MenuItemHolder holder) { bool isValid = false; float minValue = _publicFunctions.CheckMenuTextBoxForNumFloat(min); float maxValue = _publicFunctions.CheckMenuTextBoxForNumFloat(max); if (minValue <= maxValue) isValid = true; else if (maxValue != 0) { string answer = _publicFunctions.CustomMessageBox(false, "ERROR", $"Min value {minValue} is greater than max value {maxValue}. Please enter a new min value: ", true, [new Button{Text = "Update"}]); if (answer == "Closed") { value = 0; return false; } holder.menuItem.Text = answer; } if (isValid) { value = maximum ? maxValue : minValue; return true; } value = 0; return false; }

    public struct MonitorQueueItem
    {
        public string Message { get; set; }
        public bool ClearFirst { get; set; }
    };

    /// <summary>
    /// Holds the text box that TryGetMenuRangeValue overwrites with the prompt answer.
    /// </summary>
    [StructLayout(LayoutKind.Auto)] private struct MenuItemHolder { public ToolStripTextBox menuItem; }

    public delegate void ThreeFloatHandler(float a, float b, float c);
}
