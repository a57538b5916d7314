/*
 * Reads a text file line by line, splits each line into a key and value, and passes each pair to
 * ApplySetting, which fills the three ref profiles. The current section is carried from line to
 * line, so ApplySetting can read a key according to the section it appears under.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Text.Json;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        private void ReadHeaderData(string filePath, ref Input inputProfile, ref User userProfile, ref HardwareMode hardwareMode)
        {
            try
            {
                // Starts at None and is passed by ref, so a section change applied on one line
                // still holds for the lines after it.
                DatalogSection currentSection = DatalogSection.None;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    string? line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        var (key, value) = ParseKeyValuePair(line);
                        // Lines with no tab or colon, such as blank lines, are skipped.
                        if (key == null || value == null) continue;

                        ApplySetting(key, value, ref inputProfile, ref userProfile, ref hardwareMode, ref currentSection);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the loop, and settings already applied stay in the profiles.
                _publicFunctions.CustomMessageBox(true, "ERROR", $"Failed to read header data: {ex.Message}", false, new Button[] { new Button { Text = "OK" } });
            }
        }

        private (string?, string?) ParseKeyValuePair(string line)
        {
            // Example: "\tRate: 50" splits into "Rate" and " 50". The limit of two parts keeps any
            // later colons inside the value.
            var parts = line.TrimStart('\t').Split(new[] { '\t', ':' }, 2, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 2 ? (parts[0].Trim(), parts[1].Trim()) : (null, null);
        }
    }
}
