using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    public partial class PublicFunctions
    {
        #region Message box
        /// <summary>
        /// The program's own modal message box. It shows text under title with the given buttons
        /// (and a text box when input is set) and returns the clicked button's Text, or the typed
        /// text when input is set and the first button is clicked (also by Enter). Closing the box
        /// returns "Closed". Error boxes are only shown while ShowErrors is on; otherwise the
        /// message goes to the monitor log and "Closed" is returned at once.
        /// </summary>
        public string CustomMessageBox(bool isError, string title, string text, bool input, params Button[] buttons)
        {
            if (isError && !ShowErrors)
            {
                _mainProgram?.LogErrorMonitor(title, text);
                return "Closed";
            }
            // The box is always built on the main form's thread, which owns the windows.
            if (_mainProgram != null && _mainProgram.IsHandleCreated && _mainProgram.InvokeRequired)
            {
                return (string)_mainProgram.Invoke(new Func<string>(() => CustomMessageBox(isError, title, text, input, buttons)));
            }

            string result = "Closed";
            using Form box = new Form
            {
                Text = title,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                KeyPreview = true,
                Padding = new Padding(12),
            };
            if (_mainProgram != null)
            {
                box.BackColor = _mainProgram.BackColor;
                box.ForeColor = _mainProgram.ForeColor;
                box.Icon = _mainProgram.Icon;
            }
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            // A fixed wrap width: Mono lays the box out at one width and wraps at another, clipping the buttons.
            var message = new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), MinimumSize = new Size(420, 0), Margin = new Padding(3, 3, 3, 12) };
            if (isError) message.ForeColor = Color.Red;
            layout.Controls.Add(message);
            var textBox = new TextBox { Width = 300, Visible = input };
            layout.Controls.Add(textBox);
            var buttonRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Anchor = AnchorStyles.Right };
            foreach (Button button in buttons)
            {
                button.AutoSize = true;
                button.BackColor = SystemColors.Window;
                button.ForeColor = SystemColors.ControlText;
                button.Click += (s, e) =>
                {
                    result = (input && button == buttons[0]) ? textBox.Text : button.Text;
                    box.Close();
                };
                buttonRow.Controls.Add(button);
            }
            layout.Controls.Add(buttonRow);
            box.Controls.Add(layout);
            if (buttons.Length > 0) box.AcceptButton = buttons[0];
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) box.Close(); };
            box.Shown += (s, e) => { if (input) textBox.Focus(); };
            box.ShowDialog();
            return result;
        }
        #endregion

        #region Fonts
        /// <summary>
        /// Loads the font resources into the form's privateFontCollection and gives every control
        /// whose Tag names one of them that font, at its designer size and style (Regular where the
        /// font lacks that style). A resource that is empty or not a font is skipped, and its
        /// controls keep their designer font.
        /// </summary>
        public void ApplyCustomFonts(PeldeTorProgram form)
        {
            form.privateFontCollection ??= new PrivateFontCollection();
            var fontsByTag = new Dictionary<string, FontFamily>();
            foreach (var (tag, fontData) in new[]
            {
                ("MavenProMed", Properties.Resources.MavenPro_Medium),
                ("MavenProBlk", Properties.Resources.MavenPro_Black),
                ("JetBrainsReg", Properties.Resources.JetBrainsMonoNL_Regular),
                ("Furore", Properties.Resources.Furore),
            })
            {
                FontFamily family = AddFontToCollection(form.privateFontCollection, fontData);
                if (family != null) fontsByTag[tag] = family;
            }
            ApplyFontsByTag(form, fontsByTag);
        }

        /// <summary>
        /// Adds one font file to the collection and returns its family, or null when the data is
        /// not a font. The family name is first read from a collection of its own, since several
        /// weights of one font may share a family name. The font memory is not freed, since a
        /// collection keeps using it; this runs once per font at start-up.
        /// </summary>
        private static FontFamily AddFontToCollection(PrivateFontCollection collection, byte[] fontData)
        {
            if (fontData == null || fontData.Length == 0) return null;
            string familyName;
            try
            {
                using (var probe = new PrivateFontCollection())
                {
                    probe.AddMemoryFont(CopyToMemory(fontData), fontData.Length);
                    familyName = probe.Families.FirstOrDefault()?.Name;
                }
                if (familyName == null) return null;
                collection.AddMemoryFont(CopyToMemory(fontData), fontData.Length);
            }
            catch (Exception)
            {
                return null;
            }
            return collection.Families.FirstOrDefault(f => f.Name == familyName);
        }

        private static IntPtr CopyToMemory(byte[] data)
        {
            IntPtr pointer = Marshal.AllocCoTaskMem(data.Length);
            Marshal.Copy(data, 0, pointer, data.Length);
            return pointer;
        }

        private static void ApplyFontsByTag(Control parent, Dictionary<string, FontFamily> fontsByTag)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Tag is string tag && fontsByTag.TryGetValue(tag, out FontFamily family))
                {
                    FontStyle style = family.IsStyleAvailable(control.Font.Style) ? control.Font.Style : FontStyle.Regular;
                    if (family.IsStyleAvailable(style))
                    {
                        Font font = new Font(family, control.Font.Size, style, control.Font.Unit);
                        // libgdiplus (Mono) cannot measure a font of a private collection; there the
                        // same family is taken by name from the fonts the system knows.
                        try { _ = font.Height; }
                        catch (ArgumentException) { font = new Font(family.Name, control.Font.Size, style, control.Font.Unit); }
                        control.Font = font;
                    }
                }
                ApplyFontsByTag(control, fontsByTag);
            }
        }
        #endregion

        #region Controls
        public void EnableButton(Button button, bool enable)
        {
            button.Enabled = enable;
        }

        /// <summary>
        /// A disabled picture box also drops its hover highlight, since it gets no MouseLeave.
        /// </summary>
        public void EnablePicBox(PictureBox pictureBox, bool enable)
        {
            pictureBox.Enabled = enable;
            if (!enable) DisengagePcbox(pictureBox);
        }

        /// <summary>
        /// Hover highlight for the picture boxes used as icon buttons: a light backing and a hand
        /// cursor while the mouse is over one; DisengagePcbox returns it to transparent.
        /// </summary>
        public void EngagePcbox(object sender)
        {
            if (sender is PictureBox pictureBox && pictureBox.Enabled)
            {
                pictureBox.BackColor = Color.FromArgb(60, Color.White);
                pictureBox.Cursor = Cursors.Hand;
            }
        }

        public void DisengagePcbox(object sender)
        {
            if (sender is PictureBox pictureBox)
            {
                pictureBox.BackColor = Color.Transparent;
                pictureBox.Cursor = Cursors.Default;
            }
        }

        public void EnableToolStripItem(ToolStripMenuItem item)
        {
            item.Enabled = true;
        }

        public void DisableToolStripItem(ToolStripMenuItem item)
        {
            item.Enabled = false;
        }

        /// <summary>
        /// Selects the item at index, or nothing when index is outside the list.
        /// </summary>
        public void ComboBoxSelectionInt(ComboBox comboBox, int index)
        {
            comboBox.SelectedIndex = (index >= 0 && index < comboBox.Items.Count) ? index : -1;
        }

        /// <summary>
        /// Selects the item with this text, or nothing when the list does not hold it.
        /// </summary>
        public void ComboBoxSelectionString(ComboBox comboBox, string text)
        {
            comboBox.SelectedIndex = comboBox.Items.IndexOf(text);
        }

        /// <summary>
        /// Shows a file path in the box scrolled to its end, so the file name stays in view; it is
        /// run again after a resize. A null path leaves the box as it is.
        /// </summary>
        public void ControlFormatting(TextBox textBox, string text)
        {
            if (text == null) return;
            textBox.Text = text;
            textBox.SelectionStart = text.Length;
            textBox.SelectionLength = 0;
            textBox.ScrollToCaret();
        }

        /// <summary>
        /// The settings checkboxes are updated through the main form's queued checkbox update.
        /// </summary>
        public void RequestCheckboxUpdate(CheckBox checkbox, CheckState? checkState, bool? visible, bool? enabled, bool? updatedManually)
        {
            _mainProgram.RequestCheckboxUpdateCheckState(checkbox, checkState, visible, enabled, updatedManually);
        }
        #endregion

        #region Text entry
        /// <summary>
        /// Enter in a main-form text box ends the entry: no beep, the focus leaves the box and the
        /// value is noted in the monitor log under what it sets.
        /// </summary>
        public void TextBoxKeyDown(TextBox textBox, KeyEventArgs e, string what, PeldeTorProgram form)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            form.ActiveControl = null;
            form.LogMessageMonitor(what, $"{what} set to {textBox.Text}");
        }

        /// <summary>
        /// Enter in a menu text box ends the entry: no beep and its drop-down closes. The value
        /// itself is taken by the box's TextChanged handler.
        /// </summary>
        public void MenuTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (sender is ToolStripTextBox textBox && textBox.Owner is ToolStripDropDown dropDown)
            {
                dropDown.Close(ToolStripDropDownCloseReason.Keyboard);
            }
        }

        /// <summary>
        /// Reads the box as a float. Text that does not parse is cut down to its digits, sign and
        /// decimal separator first (written back to the box); 0 if nothing usable is left.
        /// </summary>
        public float CheckTextBoxforNumFloat(TextBox textBox)
        {
            if (float.TryParse(textBox.Text, out float value)) return value;
            string separator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            string cleaned = new string(textBox.Text.Where(c => char.IsDigit(c) || c == '-' || separator.Contains(c)).ToArray());
            if (cleaned != textBox.Text) KeepNumberText(textBox, cleaned);
            return float.TryParse(cleaned, out value) ? value : 0f;
        }

        /// <summary>
        /// As CheckTextBoxforNumFloat, for a whole number.
        /// </summary>
        public int CheckTextBoxforNumInt(TextBox textBox)
        {
            if (int.TryParse(textBox.Text, out int value)) return value;
            string cleaned = new string(textBox.Text.Where(c => char.IsDigit(c) || c == '-').ToArray());
            if (cleaned != textBox.Text) KeepNumberText(textBox, cleaned);
            return int.TryParse(cleaned, out value) ? value : 0;
        }

        public float CheckMenuTextBoxForNumFloat(ToolStripTextBox textBox)
        {
            return CheckTextBoxforNumFloat(textBox.TextBox);
        }

        public int CheckMenuTextBoxforNumInt(ToolStripTextBox textBox)
        {
            return CheckTextBoxforNumInt(textBox.TextBox);
        }

        private static void KeepNumberText(TextBox textBox, string text)
        {
            textBox.Text = text;
            textBox.SelectionStart = text.Length;
        }

        /// <summary>
        /// True when the box holds text; otherwise an error names what is missing and false is
        /// returned.
        /// </summary>
        public bool CheckTextBoxforNull(TextBox textBox, string what)
        {
            if (!string.IsNullOrWhiteSpace(textBox.Text)) return true;
            CustomMessageBox(true, "ERROR", $"Please enter a {what}.", false, new Button { Text = "OK" });
            return false;
        }

        /// <summary>
        /// Accepts a full IPv4 address of four parts (or an IPv6 address), so a partly typed one
        /// such as "192.168" is not taken as an address.
        /// </summary>
        public bool TryConvertToIpAddress(string text, out IPAddress address)
        {
            if (IPAddress.TryParse(text, out address)
                && (address.AddressFamily == AddressFamily.InterNetworkV6 || text.Split('.').Length == 4))
            {
                return true;
            }
            address = null;
            return false;
        }
        #endregion

        #region Formatting
        /// <summary>
        /// Two decimals, with a space in place of the minus sign for values that are not
        /// negative, so signed columns line up.
        /// </summary>
        public string FormatForNegatives(float value)
        {
            return (value < 0 ? "" : " ") + value.ToString("F2");
        }

        /// <summary>
        /// A count with a metric prefix (k, M, G, T) and one decimal once it reaches 1000, for
        /// example 15320 gives "15.3k"; smaller counts are shown whole.
        /// </summary>
        public string ApplyPrefixes(int value)
        {
            return ApplyPrefixes(value, 1);
        }

        public string ApplyPrefixes(int value, int decimals)
        {
            return Math.Abs(value) < 1000 ? value.ToString() : ApplyPrefixes((float)value, decimals);
        }

        /// <summary>
        /// value with a metric prefix and the given number of decimals, for example 2500 with 1
        /// gives "2.5k" and 850 gives "850.0".
        /// </summary>
        public string ApplyPrefixes(float value, int decimals)
        {
            string[] prefixes = { "", "k", "M", "G", "T" };
            int prefix = 0;
            while (Math.Abs(value) >= 1000 && prefix < prefixes.Length - 1)
            {
                value /= 1000;
                prefix++;
            }
            return value.ToString("F" + Math.Max(decimals, 0)) + prefixes[prefix];
        }
        #endregion

        #region Bits
        /// <summary>
        /// The axis an axis binding points at. Axis i takes bit i, as the axis menus set it, so the
        /// lowest set bit gives the axis.
        /// </summary>
        public int GetIndexFromIncl(int incl)
        {
            int bit = 0;
            while (bit < 31 && ((incl >> bit) & 1) == 0) bit++;
            return bit;
        }

        /// <summary>
        /// value with the bit at index set or cleared.
        /// </summary>
        public int GetInt(int value, int index, bool bit)
        {
            return bit ? value | (1 << index) : value & ~(1 << index);
        }

        /// <summary>
        /// Whether the bit at bitIndex of value is set.
        /// </summary>
        public bool GetState(int value, int bitIndex)
        {
            return ((value >> bitIndex) & 1) == 1;
        }
        #endregion

        #region Logging
        /// <summary>
        /// Hands the message on to the main form's monitor log, under the level's name.
        /// </summary>
        public void AppendToLogger(Level level, string message)
        {
            System.Diagnostics.Debug.WriteLine($"{level}: {message}");
            _mainProgram?.LogMessageMonitor(level.ToString(), message);
        }
        #endregion
    }
}
