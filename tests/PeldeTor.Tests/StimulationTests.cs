/*
 * Starts the main form against a ProgramUnderTest.Hardware on a serial device path and checks the
 * form's state against the text Hardware.Received() returns, where the board's messages appear as
 * "received <start>", "received <stop>" and stim lines. StimLevels pulls the four levels out of
 * each stim line in order, and After cuts that text at a command, so a test can ask what was sent
 * after a start or just before a stop. Each test starts its own form and closes it in finally.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using _norvoNo;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The stimulation chain against the hardware stand-in: connection and board info, inputs and
    /// stimulation driven by the manual sliders, the data log, the hot key and the admin levels.
    /// </summary>
    public class StimulationTests
    {
        // The e1..e4 levels of each stim command the stand-in printed ("levels a b c d").
        private static List<int[]> StimLevels(string received) =>
            Regex.Matches(received, @"stim \d phase\(s\): incl \S+ levels\s+(-?\d+)\s+(-?\d+)\s+(-?\d+)\s+(-?\d+)")
                .Cast<Match>().Select(m => Enumerable.Range(1, 4).Select(i => int.Parse(m.Groups[i].Value)).ToArray()).ToList();

        /// <summary>
        /// Returns the text from the first occurrence of command to the end, or an empty string
        /// when command hasn't appeared, so StimLevels finds no levels and a WaitFor around it
        /// keeps polling until the command arrives.
        /// </summary>
        private static string After(string received, string command) =>
            received.Contains(command) ? received.Substring(received.IndexOf(command)) : "";

        [Fact]
        public void StimulationFollowsTheSliderAndStopRampsToZero()
        {
            // With a using declaration the device is released even when an assert throws; the
            // finally below closes the form before that happens.
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                var runInputs = form.Get<Button>("btnStimulationRunInputs");
                // The caption switching to "Pause Inputs" is the sign that the click took effect.
                runInputs.PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => runInputs.Text == "Pause Inputs"));
                // Inputs alone drive nothing on the board.
                ProgramUnderTest.Pump(300);
                // 300 ms of pumping gives any frame time to be sent; none may be, since
                // stimulation hasn't been started.
                Assert.Empty(StimLevels(hardware.Received()));

                form.Get<Button>("btnStimulationStart").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Label>("lblStimulationStatus").Text == "RUNNING"));
                form.Get<TrackBar>("trkbarAlpha").Value = form.Get<TrackBar>("trkbarAlpha").Maximum;
                // Only levels after "received <start>" count, so earlier output can't pass this;
                // one frame with any nonzero level is enough.
                Assert.True(ProgramUnderTest.WaitFor(() => StimLevels(After(hardware.Received(), "received <start>")).Any(l => l.Any(v => v != 0))));

                // The same button toggles, so a second click stops stimulation.
                form.Get<Button>("btnStimulationStart").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("received <stop>")));
                var received = hardware.Received();
                // Of the levels sent before the stop message, the last must be all zeros: the
                // output was brought down to zero before the board was told to stop.
                var beforeStop = StimLevels(received.Substring(0, received.IndexOf("received <stop>")));
                Assert.All(beforeStop.Last(), v => Assert.Equal(0, v));
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Label>("lblStimulationStatus").Text == "READY"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ClosingWhileStimulatingRampsToZeroAndStopsTheBoard()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
            form.Get<TrackBar>("trkbarAlpha").Value = form.Get<TrackBar>("trkbarAlpha").Maximum;
            form.Get<Button>("btnStimulationStart").PerformClick();
            Assert.True(ProgramUnderTest.WaitFor(() => StimLevels(hardware.Received()).Any(l => l.Any(v => v != 0))));

            // Closing the form is the only stop here; the stop button is never clicked.
            form.Close();
            Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("received <stop>")));
            var received = hardware.Received();
            // As with the stop button, the frame just before "received <stop>" carries zero on all
            // four levels.
            Assert.All(StimLevels(received.Substring(0, received.IndexOf("received <stop>"))).Last(), v => Assert.Equal(0, v));
            // The send loop ends with the program.
            Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Task>("senderTask").IsCompleted));
        }

        [Fact]
        public void StatusByteBoardGetsBinaryFrames()
        {
            // A board that answers only the binary probe is driven with five-byte frames.
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9", Path.Combine(ProgramUnderTest.Root, "stubs/hardware/board.txt"), "pong=none");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                form.Get<Button>("btnStimulationStart").PerformClick();
                form.Get<TrackBar>("trkbarAlpha").Value = form.Get<TrackBar>("trkbarAlpha").Maximum;
                // The pattern wants "frame" and five two-character tokens, then a levels list with
                // a nonzero digit; for example "frame 01 02 03 04 05 on 1 incl x levels 0 12"
                // matches.
                Assert.True(ProgramUnderTest.WaitFor(() => Regex.IsMatch(hardware.Received(), @"frame \S\S( \S\S){4} on 1 incl \S+ levels.*[1-9]")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ManualReconnectClosesAndFindsTheBoardAgain()
        {
            // The board file is copied to a temporary file because this test appends to it, so the
            // shared file under Root stays as it is for other tests.
            var board = Path.GetTempFileName();
            File.Copy(Path.Combine(ProgramUnderTest.Root, "stubs/hardware/board.txt"), board, true);
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9", board);
            var form = ProgramUnderTest.Start();
            try
            {
                var status = form.Get<RadioButton>("rdbtnHardwareStatus");
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Status: Hardware connected on /dev/ttyUSB9"), status.Text);
                // Closing the port while stimulating stops the board first.
                form.Get<TrackBar>("trkbarAlpha").Value = form.Get<TrackBar>("trkbarAlpha").Maximum;
                form.Get<Button>("btnStimulationStart").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => StimLevels(hardware.Received()).Any(l => l.Any(v => v != 0))));
                // Call invokes the form's click handler directly with a null sender; on a
                // connected port it closes the port.
                form.Call("pgrsbarHardwarePort_Click", null, EventArgs.Empty);
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Status: Port Closed"));
                // Closing while stimulating must still send the stop, and the progress bar then
                // drops to 0.
                Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("received <stop>")));
                Assert.Equal(0, form.Get<ProgressBar>("pgrsbarHardwarePort").Value);
                // A second click on the closed port searches again; the bar reaching 100 marks the
                // board found.
                form.Call("pgrsbarHardwarePort_Click", null, EventArgs.Empty);
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected") && form.Get<ProgressBar>("pgrsbarHardwarePort").Value == 100));
                // Start being enabled again is part of a full reconnect.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Button>("btnStimulationStart").Enabled));

                // A reply that reaches the port in two reads, as over a slow link, still finds the board.
                File.AppendAllText(board, "reply gap: 100\n");
                // The port is closed and opened again so the connect runs with the line just
                // appended to the board file.
                form.Call("pgrsbarHardwarePort_Click", null, EventArgs.Empty);
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Status: Port Closed"));
                form.Call("pgrsbarHardwarePort_Click", null, EventArgs.Empty);
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")), status.Text);
            }
            finally { form.Close(); }
        }

        /// <summary>The mc update rate of the hardware mode sets how many frames a second the board gets.</summary>
        [Fact]
        public void McUpdateRateSetsTheFrameRate()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                // The default hardware mode shows 100 before the edit.
                Assert.Equal("100", form.Get<TextBox>("txtboxHardwareMcSpeed").Text);
                form.Get<TextBox>("txtboxHardwareMcSpeed").Text = "50";
                form.Get<Button>("btnStimulationStart").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => StimLevels(hardware.Received()).Count > 0));
                // Counting starts after the first frame, so the delay before stimulation begins
                // doesn't shorten the measured window.
                int before = StimLevels(hardware.Received()).Count;
                ProgramUnderTest.Pump(2000);
                // At 50 frames a second, 2000 ms should give 100 frames; 75 to 125 leaves 25
                // either way for timer and pumping jitter.
                Assert.InRange(StimLevels(hardware.Received()).Count - before, 75, 125);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void BoardInfoShownOnStatusClick()
        {
            // The "pno=PX-7" option sets the product number the board reports, which the status
            // text must then show.
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9", Path.Combine(ProgramUnderTest.Root, "stubs/hardware/board.txt"), "pno=PX-7");
            var form = ProgramUnderTest.Start();
            try
            {
                var status = form.Get<RadioButton>("rdbtnHardwareStatus");
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                // Clicking the status radio button swaps the connection text for the board's
                // identity.
                status.PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Board Info: PNO: PX-7, SEQ: 01001"), status.Text);
            }
            finally { form.Close(); }
        }

        /// <summary>While stimulating, the live display shows the yaw electrode's current and the time graph its trace.</summary>
        [Fact]
        public void LiveDisplayShowsTheElectrodeCurrentAndTheTimeGraph()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                form.Get<TrackBar>("trkbarAlpha").Value = form.Get<TrackBar>("trkbarAlpha").Maximum;
                form.Get<Button>("btnStimulationStart").PerformClick();
                var yaw = form.Get<Label>("lblElectrodeYaw");
                // The label must end in " mA" and the electrode picture be visible, which needs
                // stimulation running with the slider at maximum.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Text.EndsWith(" mA") && form.Get<PictureBox>("pcboxElectrodeYaw").Visible), yaw.Text);
                var graph = form.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("graphTimeChart");
                // At least one point of the Yaw series must be nonzero, so the graph holds a trace
                // and not only zeros.
                Assert.True(ProgramUnderTest.WaitFor(() => graph.Series["Yaw"].Points.Any(p => p.YValues[0] != 0)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void DataLogGetsHeaderAndRowsWhileStimulating()
        {
            // A new empty folder, so the log file is the only file in it and can be found by
            // listing.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                // The write location is a folder dialog's choice in the settings window.
                form.Get<DataLog>("currentDataLog").filePath = folder;
                form.Get<CheckBox>("ckboxLogDataToFile").Checked = true;
                form.Get<TrackBar>("trkbarAlpha").Value = form.Get<TrackBar>("trkbarAlpha").Maximum;
                form.Get<Button>("btnStimulationStart").PerformClick();
                // Rows follow the column headings.
                Assert.True(ProgramUnderTest.WaitFor(() => Directory.GetFiles(folder).Length == 1 && File.ReadAllLines(Directory.GetFiles(folder)[0]).SkipWhile(l => !l.StartsWith("Time\t")).Count() > 2));

                string file = Directory.GetFiles(folder)[0];
                Assert.StartsWith("valtaLin Test ", Path.GetFileName(file));
                var lines = File.ReadAllLines(file);
                Assert.Contains("Input Profile:\tDefault", lines);
                int headings = Array.FindIndex(lines, l => l.StartsWith("Time\t"));
                // The headings line follows the header block, separated from it by one empty line.
                Assert.True(headings > 0 && lines[headings - 1] == "");
                var columns = lines[headings].Split('\t').ToList();
                var row = lines.Last().Split('\t');
                // The last row has as many tab-separated fields as there are headings.
                Assert.Equal(columns.Count, row.Length);
                // Columns are found by heading, not position; the sliders are the input here, so
                // Input Source reads "Manual_Trackbars".
                Assert.Equal("Manual_Trackbars", row[columns.IndexOf("Input Source")]);
                // The first Angular heading that names Yaw must hold something other than "0" with
                // the alpha slider at maximum.
                Assert.NotEqual("0", row[columns.FindIndex(c => c.StartsWith("Angular") && c.Contains("Yaw"))]);
            }
            finally { form.Close(); Directory.Delete(folder, true); }
        }

        [Fact]
        public void HotKeyTogglesStimulationWhenEnabled()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                // Pause pressed on the display (xvfb-run's DISPLAY).
                void PressPause() => Process.Start("xdotool", "key Pause").WaitForExit();
                // Pause before the hot key is enabled must not start stimulation.
                PressPause();
                ProgramUnderTest.Pump(300);
                Assert.DoesNotContain("received <start>", hardware.Received());

                // Once enabled, Pause toggles: the first press starts stimulation and the board
                // gets <start>, the second stops it.
                form.Get<CheckBox>("ckboxEnableHotKey").Checked = true;
                PressPause();
                Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("received <start>")));
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Label>("lblStimulationStatus").Text == "RUNNING"));
                PressPause();
                Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("received <stop>")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PulledOutBoardShowsGoneAndConnectsWhenPluggedInAgain()
        {
            // Not a using declaration: this instance is disposed and replaced partway through, and
            // the finally disposes whichever one is current.
            var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                var status = form.Get<RadioButton>("rdbtnHardwareStatus");
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                // The link gone (the stand-in behind it still answering) is the board pulled out.
                File.Delete(hardware.Link);
                // The lost link must be noticed without a click and shown as a closed port.
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Status: Port Closed"), status.Text);
                Assert.False(form.Get<bool>("hardwareConnected"));
                hardware.Dispose();
                // A new Hardware on the same path must be found again with no click, the bar back
                // at 100.
                hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected") && form.Get<ProgressBar>("pgrsbarHardwarePort").Value == 100));
            }
            finally { form.Close(); hardware.Dispose(); }
        }

        [Fact]
        public void AdminUserNameRevealsTheHardwareTabs()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                var tabs = form.Get<TabControl>("tbcntrlHardware").TabPages;
                // The Testing tab starts outside the TabPages collection, not merely hidden.
                Assert.DoesNotContain(form.Get<TabPage>("tbpageTesting"), tabs.Cast<TabPage>());
                var user = form.Get<ComboBox>("cmboxUserSelection");
                user.Text = "Admin Harrow";
                // Saving a user profile under this name raises the admin level; the pump lets the
                // tabs and icons update.
                form.Call("pcboxUserSaveProfile_Click", null, EventArgs.Empty);
                ProgramUnderTest.Pump(200);
                Assert.Contains(form.Get<TabPage>("tbpageHardware2ChnlDC"), tabs.Cast<TabPage>());
                Assert.Contains(form.Get<TabPage>("tbpageTesting"), tabs.Cast<TabPage>());
                Assert.True(form.Get<PictureBox>("pcboxHardwarePortSettings").Visible);

                // The Testing tab's first button puts the unconnected hardware in test mode; a
                // click on the port bar then stands for a connected board.
                var status = form.Get<RadioButton>("rdbtnHardwareStatus");
                var bar = form.Get<ProgressBar>("pgrsbarHardwarePort");
                // No Hardware object exists in this test, so the search ends with no hardware
                // found.
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Status: No hardware found"));
                form.Get<TabControl>("tbcntrlHardware").SelectedTab = form.Get<TabPage>("tbpageTesting");
                form.Get<Button>("button1").PerformClick();
                // Test mode shows the bar at 25, and after the bar click below, at 75.
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text == "Status: Test Mode" && bar.Value == 25), status.Text);
                // Here the bar itself is passed as sender, unlike the other port-bar calls in this
                // file, which pass null.
                form.Call("pgrsbarHardwarePort_Click", bar, EventArgs.Empty);
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text.StartsWith("Status: Test Port") && bar.Value == 75), status.Text);
                // The profile saved above is deleted so no admin user stays in the registry for
                // later tests.
                form.Call("pcboxUserDeleteProfile_Click", null, EventArgs.Empty);
            }
            finally { form.Close(); }
        }

        /// <summary>With more than one phase, an edited stim rate goes to the board from the port settings icon (admin level 2).</summary>
        [Fact]
        public void EditedStimRateIsSentByThePortSettingsIcon()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                // The wait also covers multistimEnabled, so the board's multistim state is known
                // before phases are chosen.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected") && form.Get<bool>("multistimEnabled")));
                form.Get<ComboBox>("cmboxUserSelection").Text = "Admin Harrow";
                form.Call("pcboxUserSaveProfile_Click", null, EventArgs.Empty);
                // With index 2 chosen, the speed label reads "stim rate" instead of naming the mc
                // speed.
                form.Get<ComboBox>("cmboxHardwarePhases").SelectedIndex = 2;
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Label>("lblHardwareMcSpeed").Text == "stim rate"));
                form.Get<TextBox>("txtboxHardwareMcSpeed").Text = "2.5";
                var icon = form.Get<PictureBox>("pcboxHardwarePortSettings");
                Assert.True(icon.Visible);
                form.Call("pcboxHardwarePortSettings_Click", icon, EventArgs.Empty);
                // The rate goes out in thousandths: 2.5 becomes "<rate 2500>", 2.5 × 1000.
                Assert.True(ProgramUnderTest.WaitFor(() => hardware.Received().Contains("received <rate 2500>")), hardware.Received());
                form.Call("pcboxUserDeleteProfile_Click", null, EventArgs.Empty);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SilentBoardIsNotFound()
        {
            // A device on a listed port that never answers the ping or the probe.
            var silent = Process.Start(new ProcessStartInfo("socat", "PTY,link=/dev/ttyUSB7,raw,echo=0 SYSTEM:\"cat >/dev/null\"") { UseShellExecute = false });
            // Waits up to 5 seconds for socat to create the link, so the form's port search sees
            // the device.
            var clock = Stopwatch.StartNew();
            while (!File.Exists("/dev/ttyUSB7") && clock.ElapsedMilliseconds < 5000) Thread.Sleep(20);
            var form = ProgramUnderTest.Start();
            try
            {
                // Neither the ping nor the probe gets an answer, so the search ends with no
                // hardware found and Start stays disabled.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<RadioButton>("rdbtnHardwareStatus").Text == "Status: No hardware found"));
                Assert.False(form.Get<bool>("hardwareConnected"));
                Assert.False(form.Get<Button>("btnStimulationStart").Enabled);
            }
            finally { form.Close(); try { silent.Kill(); } catch { } silent.WaitForExit(2000); File.Delete("/dev/ttyUSB7"); }
        }
    }
}
