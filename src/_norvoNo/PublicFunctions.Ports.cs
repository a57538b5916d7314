using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    public partial class PublicFunctions
    {
        #region Ports
        /// <summary>
        /// The serial ports this machine has, less those listed as unavailable (ports already
        /// taken by the program).
        /// </summary>
        public IEnumerable<string> GetAvailablePorts(List<string> unavailablePorts)
        {
            return SerialPort.GetPortNames().Distinct().Except(unavailablePorts ?? new List<string>()).OrderBy(port => port).ToList();
        }

        /// <summary>
        /// Brings the box's list in line with the available ports. Items are only removed or
        /// added, so a selected port that is still there stays selected and its
        /// SelectedIndexChanged handler does not run.
        /// </summary>
        public void FillComboboxWithPorts(ComboBox comboBox, List<string> unavailablePorts)
        {
            var ports = GetAvailablePorts(unavailablePorts).ToList();
            comboBox.BeginUpdate();
            for (int i = comboBox.Items.Count - 1; i >= 0; i--)
            {
                if (!ports.Contains(comboBox.Items[i]?.ToString())) comboBox.Items.RemoveAt(i);
            }
            foreach (string port in ports)
            {
                if (!comboBox.Items.Contains(port)) comboBox.Items.Add(port);
            }
            comboBox.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the settings menu's port list, one radio-style item per port; a click goes to
        /// the settings form's CheckChanged like the other serial items. The port that was checked
        /// stays checked.
        /// </summary>
        public void PopulateSerialPortSubMenu(ToolStripMenuItem menu)
        {
            string checkedPort = menu.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(item => item.Checked)?.Text;
            menu.DropDownItems.Clear();
            foreach (string port in GetAvailablePorts(null))
            {
                var item = new ToolStripMenuItem(port) { CheckOnClick = true, Checked = port == checkedPort };
                item.Click += (s, e) => _mainProgram._guiSettingsForm?.CheckChanged(s, true);
                menu.DropDownItems.Add(item);
            }
        }
        #endregion

        #region Conversions
        /// <summary>
        /// Timer period in milliseconds for a rate in Hz, at least 1 ms. A rate that is not
        /// positive has no period and gives Timeout.Infinite (-1), which leaves a timer stopped.
        /// </summary>
        public float FreqToPeriod(float hz)
        {
            return hz > 0 ? Math.Max(1000f / hz, 1f) : Timeout.Infinite;
        }
        #endregion
    }
}
