using System.Diagnostics;
using System.Reflection;
using _norvoNo;
using static PeldeTor.Tests.ProgramUnderTest;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The settings window opened from the main form's settings icon, its monitor and command box,
    /// settings export/import, and the user, input and hardware profiles of the main form.
    /// </summary>
    public class SettingsJobsTests
    {
        /// <summary>
        /// Menu choices reach the main form through the Pass* events, the monitor shows what comes
        /// in, and the command box reaches the board. One window: a main form started after another
        /// form's settings window was open misses the board here (test order, not a job).
        /// </summary>
        [Fact]
        public void SettingsWindowMenusMonitorAndCommandBox()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected"), 10000), form.Get<RadioButton>("rdbtnHardwareStatus").Text + " / " + hardware.Received());
                var settings = OpenSettings(form);
                settings.Get<ToolStripMenuItem>("menuSettingsSensitivityModelCubic").PerformClick();
                Assert.Equal(SensitivityModel.Cubic, form.Get<Settings>("currentSettings").sensitivityModel);
                settings.Get<ToolStripMenuItem>("menuInputTimecodesDelimTimeDash").PerformClick();
                Assert.Equal(Input.Delimiter.Hyphen, form.Get<Input>("currentInputProfile").dataPlane.timeDelim);

                // The default input port has DTR and RTS on; turning RTS off leaves DTR on.
                settings.Get<ToolStripMenuItem>("menuFlowRTS").PerformClick();
                var com = form.Get<Input>("currentInputProfile").com;
                Assert.False(com.rtsEnable);
                Assert.True(com.dtrEnable);

                var receive = settings.Get<ToolStripMenuItem>("menuMonitorDataReceive");
                if (!receive.Checked) receive.PerformClick();
                settings.Get<ToolStripMenuItem>("menuRunInputs").PerformClick();

                form.Get<TrackBar>("trkbarAlpha").Value += 10;
                var monitor = settings.Get<RichTextBox>("txtboxMonitor");
                Assert.True(ProgramUnderTest.WaitFor(() => monitor.Text.Contains("[I←]") && monitor.Text.Contains("yaw:")), monitor.Text);

                settings.Get<TextBox>("txtboxSerialHardware").Text = "<version>";
                settings.Get<Button>("btnHardwareSend").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("<version>")), hardware.Received());
            }
            finally { Close(form); }
        }

        [Fact]
        public void ImportedSettingsBringBackADeletedProfile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var form = ProgramUnderTest.Start();
            try
            {
                var users = form.Get<ComboBox>("cmboxUserSelection");
                users.Text = "Exported";
                Click(form.Get<PictureBox>("pcboxUserSaveProfile"));
                var settings = OpenSettings(form);
                using (AnswerDialogs(file))
                    settings.Get<ToolStripMenuItem>("menuSettingsExport").PerformClick();
                Assert.True(File.Exists(file));

                users.SelectedItem = "Exported";
                Click(form.Get<PictureBox>("pcboxUserDeleteProfile"));
                Assert.DoesNotContain("Exported", users.Items.Cast<string>());

                var shown = new List<string>();
                using (AnswerDialogs(file))
                using (Answer("Import", "OK", shown))
                    settings.Get<ToolStripMenuItem>("menuSettingsImport").PerformClick();
                Assert.Single(shown);
            }
            finally { Close(form); File.Delete(file); }

            // Imported settings apply at the next start.
            form = ProgramUnderTest.Start();
            try
            {
                var users = form.Get<ComboBox>("cmboxUserSelection");
                Assert.Contains("Exported", users.Items.Cast<string>());
                users.SelectedItem = "Exported";
                Click(form.Get<PictureBox>("pcboxUserDeleteProfile"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void UserProfileSavesLoadsAndDeletes()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                var users = form.Get<ComboBox>("cmboxUserSelection");
                var peak = form.Get<TrackBar>("trkbarStimPeakYaw");
                int defaultPeak = peak.Value;
                int alicePeak = defaultPeak + peak.Maximum / 10;
                peak.Value = alicePeak;
                // Sensitivity 1.3x on yaw, 0.8x on roll.
                form.Get<CheckBox>("ckboxChnlSensSync").Checked = false;
                var sens = new[] { "trkbarChnlSensYaw", "trkbarChnlSensRoll" }.Select(t => form.Get<TrackBar>(t)).ToArray();
                sens[0].Value = 3;
                sens[1].Value = -2;
                users.Text = "Alice";
                Click(form.Get<PictureBox>("pcboxUserSaveProfile"));
                Assert.Equal("Alice", users.SelectedItem);

                users.SelectedItem = "Default";
                Assert.InRange(peak.Value, defaultPeak - 1, defaultPeak);
                users.SelectedItem = "Alice";
                Assert.InRange(peak.Value, alicePeak - 1, alicePeak);
                Assert.Equal(new[] { 3, -2 }, sens.Select(t => t.Value));

                Click(form.Get<PictureBox>("pcboxUserDeleteProfile"));
                Assert.DoesNotContain("Alice", users.Items.Cast<string>());
                Assert.Equal("Default", users.SelectedItem);

                // In sync, the roll peak's top value carries over to yaw and pitch.
                var roll = form.Get<TrackBar>("trkbarStimPeakRoll");
                form.Get<CheckBox>("ckboxStimPeakSync").Checked = true;
                roll.Value = roll.Maximum;
                Assert.Equal(roll.Maximum, peak.Value);
            }
            finally { Close(form); }
        }

        [Fact]
        public void InputAndHardwareProfilesSaveLoadAndDelete()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                var inputs = form.Get<ComboBox>("cmboxInputSelection");
                inputs.Text = "Sim";
                Click(form.Get<PictureBox>("pcboxInputSaveProfile"));
                Assert.Equal("Sim", inputs.SelectedItem);
                inputs.SelectedItem = "Default";
                Assert.Equal("Default", form.Get<Input>("currentInputProfile").name);
                inputs.SelectedItem = "Sim";
                Assert.Equal("Sim", form.Get<Input>("currentInputProfile").name);
                Click(form.Get<PictureBox>("pcboxInputDeleteProfile"));
                Assert.DoesNotContain("Sim", inputs.Items.Cast<string>());

                // The hardware profile icons show from admin level 1, which a user name unlocks.
                var users = form.Get<ComboBox>("cmboxUserSelection");
                users.Text = "Admin";
                Click(form.Get<PictureBox>("pcboxUserSaveProfile"));
                var save = form.Get<PictureBox>("pcboxHardwareSaveMode");
                Assert.True(save.Visible);

                var modes = form.Get<ComboBox>("cmboxHardwareModeSelection");
                var rate = form.Get<TextBox>("txtboxHardwareMcSpeed");
                string first = (string)modes.Items[0];
                modes.Text = "Bench";
                Click(save);
                Assert.Equal("Bench", modes.SelectedItem);
                // Bench's rate; each mode then shows its own, and saving over Bench keeps 50.
                rate.Text = "50";
                modes.SelectedItem = first;
                Assert.Equal(first, form.Get<HardwareMode>("currentHardwareMode").name);
                Assert.True(ProgramUnderTest.WaitFor(() => rate.Text == "100"), rate.Text);
                modes.SelectedItem = "Bench";
                Assert.Equal("Bench", form.Get<HardwareMode>("currentHardwareMode").name);
                Assert.True(ProgramUnderTest.WaitFor(() => rate.Text == "50"), rate.Text);
                using (AnswerDialogs(null)) Click(save);
                Assert.Equal(50, form.Get<List<HardwareMode>>("hardwareModesList").Find(m => m.name == "Bench").mcSpeed);
                Click(form.Get<PictureBox>("pcboxHardwareDeleteMode"));
                Assert.DoesNotContain("Bench", modes.Items.Cast<string>());
                users.SelectedItem = "Admin";
                Click(form.Get<PictureBox>("pcboxUserDeleteProfile"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void SavingAProfileWithoutANameAsksForOne()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                var users = form.Get<ComboBox>("cmboxUserSelection");
                int count = users.Items.Count;
                users.Text = "";
                var shown = new List<string>();
                using (Answer("ERROR", "OK", shown))
                    Click(form.Get<PictureBox>("pcboxUserSaveProfile"));
                Assert.Contains("Please enter a name for the user profile.", Assert.Single(shown));
                Assert.Equal(count, users.Items.Count);
            }
            finally { Close(form); }
        }

        /// <summary>
        /// A Software Manager older than 2.0 stops the start; "CHECK FOR UPDATES" starts the one
        /// the registry names.
        /// </summary>
        [Fact]
        public void SoftwareManagerIsCheckedAtStartAndStartedForUpdates()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string manager = Path.Combine(folder, "norvoNoManager.exe"), started = Path.Combine(folder, "started");
            using var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\VALTALIN");
            try
            {
                // An assembly of version 1.0.0.0 stands for an old Software Manager.
                key.SetValue("SoftwareManagerPath", typeof(SettingsJobsTests).Assembly.Location);
                var shown = new List<string>();
                PeldeTorProgram refused;
                using (Answer("Software Manager Update Required", "OK", shown))
                    refused = ProgramUnderTest.Start();
                Assert.Single(shown);
                Assert.False(refused.Visible);

                File.WriteAllText(manager, $"#!/bin/sh\ntouch {started}\n");
                Process.Start("chmod", $"+x {manager}").WaitForExit();
                key.SetValue("SoftwareManagerPath", manager);
                var form = ProgramUnderTest.Start();
                try
                {
                    OpenSettings(form).Get<ToolStripMenuItem>("menuSettingsCheckForUpdate").PerformClick();
                    Assert.True(ProgramUnderTest.WaitFor(() => File.Exists(started)));
                }
                finally { Close(form); }
            }
            finally { key.DeleteValue("SoftwareManagerPath"); Directory.Delete(folder, true); }
        }

        /// <summary>
        /// "RESET REGISTRY", once confirmed, deletes the saved profiles and the preferences (none
        /// written back by the closing window) and ends the program to start it again.
        /// </summary>
        [Fact]
        public void ResetRegistryDeletesTheProfilesAndEndsTheProgram()
        {
            const string saved = @"SOFTWARE\valtaLinGUI\User\Reset";
            var form = ProgramUnderTest.Start();
            try
            {
                form.Get<ComboBox>("cmboxUserSelection").Text = "Reset";
                Click(form.Get<PictureBox>("pcboxUserSaveProfile"));
                Assert.NotNull(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(saved));
                var settings = OpenSettings(form);
                using (Answer("IMPORTANT", "Continue", new List<string>()))
                    settings.Get<ToolStripMenuItem>("menuSettingsResetRegistry").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => !form.Visible));
                Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(saved));
                Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\valtaLinGUI"));
            }
            finally { Close(form); }
        }

        /// <summary>
        /// Closing the main window closes the settings window with its menus, so none of their
        /// text boxes is left to be finalized at exit (a GDI+ error, or a process that stays).
        /// </summary>
        [Fact]
        public void ClosingTheMainWindowClosesTheSettingsWindowAndItsMenus()
        {
            var form = ProgramUnderTest.Start();
            var port = OpenSettings(form).Get<ToolStripTextBox>("menutxtboxUdpListenPort");
            form.Close();
            Assert.True(port.IsDisposed);
        }

        /// <summary>
        /// Keys typed into the main window's text file period box and into the settings menu's UDP
        /// listen port box all arrive: showing the changed value takes no keyboard.
        /// </summary>
        [Fact]
        public void TypedValuesArriveWholeWhileTheSettingsWindowIsOpen()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                var settings = OpenSettings(form);
                form.Get<TabControl>("tbcntrInput").SelectedTab = form.Get<TabPage>("tbpageInputTxtFile");
                Type(form.Get<TextBox>("txtboxTxtfilePeriod"), "40");
                Assert.Equal(40, form.Get<Input>("currentInputProfile").txt.intervalPeriod);

                var port = settings.Get<ToolStripTextBox>("menutxtboxUdpListenPort");
                settings.Get<ToolStripMenuItem>("menuInputControl").ShowDropDown();
                ((ToolStripMenuItem)port.OwnerItem).ShowDropDown();
                Type(port.Control, "47311");
                Assert.Equal(47311, form.Get<Input>("currentInputProfile").udp.listenPort);
            }
            finally { Close(form); }
        }

        /// <summary>Clicks the box and types over its text as a user does (xdotool on the test's display).</summary>
        private static void Type(Control box, string keys)
        {
            var at = box.PointToScreen(new System.Drawing.Point(box.Width / 2, box.Height / 2));
            var xdotool = Process.Start("xdotool", $"mousemove {at.X} {at.Y} click 1 sleep 0.3 key ctrl+a type --delay 150 {keys}");
            Assert.True(ProgramUnderTest.WaitFor(() => xdotool.HasExited, 10000));
            Pump(300);
        }

        private static void Close(PeldeTorProgram form)
        {
            var settings = form.Get<GUI_Settings>("_guiSettingsForm");
            if (settings != null && !settings.IsDisposed) settings.Close();
            form.Close();
        }

        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>
        /// Answers the modal box with this title (CustomMessageBox) by clicking the button, and
        /// records the text it showed. Disposing stops answering.
        /// </summary>
        private static IDisposable Answer(string title, string button, List<string> shown)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Text == title).ToList())
                {
                    shown.Add(string.Join("\n", Descendants(box).OfType<Label>().Select(l => l.Text)));
                    Descendants(box).OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
