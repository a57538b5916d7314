/*
 * Exercises each motion input source through the form as a user would. A source is ticked in the
 * Settings window and its tab selected, its file, port or socket is opened, then data comes from
 * outside the program: a generated text file, UDP datagrams from a loopback socket, or lines
 * written into a pseudo-terminal by shell commands. Most tests send yaw right, pitch down and roll
 * right so that MotionShown covers all three sliders at once. Several feed identical data past the
 * pause threshold and watch the status label switch to Paused and back.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using _norvoNo;
using static PeldeTor.Tests.ProgramUnderTest;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The motion inputs as the user drives them: a text file played back, UDP (raw and CIGI, with
    /// a reply), a serial port on a pseudo-terminal, the noise generator, and the raw-file
    /// converter; each source is included through the Settings window's Input Control menu, which
    /// brings its input tab.
    /// </summary>
    public class InputJobsTests
    {
        /// <summary>
        /// These flags reach protected and private instance members, as ComboBox.OnDropDown in the
        /// serial test.
        /// </summary>
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void TextFilePlaysBackFromTheTextFileTab()
        {
            // The first timecode, 0.020, matches the 20 ms spacing of the later rows; 300 rows
            // give about 6 s of playback.
            string file = NewTextFile("0.020", 300);
            var form = ProgramUnderTest.Start();
            try
            {
                // The Text File tab is present from the start, without including it through
                // Settings.
                Assert.Contains(form.Get<TabPage>("tbpageInputTxtFile"), InputTabs(form));
                // The time label's text is kept so a change proves the playback clock moved.
                string time = form.Get<Label>("lblTxtfileTime").Text;
                AddTextFile(form, file);
                form.Get<Button>("btnTxtFileLoad").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Button>("btnTxtFileLoad").Text == "Release"));
                // The header's timecodes (20 ms apart) set the playback period; the tab stays shown.
                Assert.Equal("20", form.Get<TextBox>("txtboxTxtfilePeriod").Text);
                Assert.Same(form.Get<TabPage>("tbpageInputTxtFile"), form.Get<TabControl>("tbcntrInput").SelectedTab);

                form.Get<Button>("btnStimulationRunInputs").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Label>("lblTxtfileTime").Text != time && MotionShown(form)));
                // The rows play at their own period: 100 rows in 2 s.
                int row = form.Get<int>("txtfileRowCount");
                ProgramUnderTest.Pump(2000);
                // 50 rows a second for 2 s is 100 rows; 85 to 115 allows 15 % for timer and UI
                // jitter.
                Assert.InRange(form.Get<int>("txtfileRowCount") - row, 85, 115);
                // The 150 identical rows in the middle show Paused, the ramp after them clears it.
                Label period = form.Get<Label>("lblTxtfilePeriod");
                // Rows 100 to 250 all give yaw 0.600 (row 250 gives max(100, 250 - 150) = 100) and
                // row 251 gives 0.601, so Paused must clear after row 250 and before the file ends
                // at row 299, which the range check below expects.
                Assert.True(ProgramUnderTest.WaitFor(() => period.Text == "Paused", 5000), period.Text);
                Assert.True(ProgramUnderTest.WaitFor(() => period.Text == "Timing Interval", 5000), period.Text);
                Assert.InRange(form.Get<int>("txtfileRowCount"), 250, 299);
                // Restart replaces Release once playback reaches the end of the file.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Button>("btnTxtFileLoad").Text == "Restart", 10000));
            }
            finally { form.Close(); File.Delete(file); }
        }

        [Fact]
        public void TextFileWithABadTimecodeIsNotLoaded()
        {
            // 0:00:01 uses colons where the header asks for seconds and milliseconds; five rows
            // suffice because the file must fail at load.
            string file = NewTextFile("0:00:01", 5);
            var form = ProgramUnderTest.Start();
            try
            {
                AddTextFile(form, file);
                form.Get<Button>("btnTxtFileLoad").PerformClick();
                // After 200 ms the button still reads Load and the progress bar is at 0, so
                // nothing was loaded.
                ProgramUnderTest.Pump(200);
                Assert.Equal("Load", form.Get<Button>("btnTxtFileLoad").Text);
                Assert.Equal(0, form.Get<ProgressBar>("pgrsbarFileRun").Value);
            }
            finally { form.Close(); File.Delete(file); }
        }

        [Fact]
        public void UdpRawMotionMovesTheInputsAndIsAnswered()
        {
            var form = ProgramUnderTest.Start();
            // Binding to port 0 lets the system pick a free loopback port, which the program's
            // reply comes back to.
            using var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            try
            {
                var settings = IncludeSource(form, "menuInputSourceUDP", "tbpageInputUDP");
                // The response message is turned on and set to ack before the socket opens, so
                // each datagram received is answered with those bytes.
                settings.Get<ToolStripMenuItem>("menuInputResponseMessage").PerformClick();
                settings.Get<ToolStripTextBox>("menutxtboxInputResponseMessage").Text = "ack";
                int port = OpenUdpSocket(form);

                // Receive throws a SocketException after 3 s instead of blocking forever when no
                // reply comes.
                sender.Client.ReceiveTimeout = 3000;
                var reply = new IPEndPoint(IPAddress.Any, 0);
                float yaw = 0.5f;
                Assert.True(ProgramUnderTest.WaitFor(() =>
                {
                    // yaw grows by 0.01 on every try, so no two datagrams match and the pause
                    // check cannot fire while waiting.
                    byte[] line = Encoding.UTF8.GetBytes($"{yaw += 0.01f},-0.3,0.2\n");
                    sender.Send(line, line.Length, new IPEndPoint(IPAddress.Loopback, port));
                    return MotionShown(form);
                }));
                // The first datagram's reply waits in the socket; Receive reads it.
                Assert.Equal("ack", Encoding.UTF8.GetString(sender.Receive(ref reply)));
                var bytesIn = form.Get<Label>("lblUdpDataBytesIn");
                Assert.NotEqual("Data Bytes In: 0", bytesIn.Text);

                // 25 identical packets (the pause threshold is 10) show Paused; a changed one clears it.
                Action<string> send = text =>
                {
                    // text.Length serves as the byte count because the texts are ASCII, one UTF-8
                    // byte a character.
                    sender.Send(Encoding.UTF8.GetBytes(text), text.Length, new IPEndPoint(IPAddress.Loopback, port));
                    // Reading every reply paces the sends to the program's answers and keeps
                    // replies from piling up for the later Receive calls.
                    sender.Receive(ref reply);
                };
                // 25 copies of one packet pass the threshold of 10 with margin; 0.2 in the next
                // packet is a change.
                for (int i = 0; i < 25; i++) send("0.7,-0.3,0.2\n");
                Assert.True(ProgramUnderTest.WaitFor(() => bytesIn.Text.StartsWith("Paused")), bytesIn.Text);
                send("0.2,-0.3,0.2\n");
                Assert.True(ProgramUnderTest.WaitFor(() => bytesIn.Text.StartsWith("Data Bytes In")), bytesIn.Text);
            }
            finally { form.Close(); }
        }

        /// <summary>With PELDETOR_LATENCY_LOG=1 the stimulation frames are logged with their latency from the last UDP sample.</summary>
        [Fact]
        public void LatencyLogTimesTheFramesFromTheLastUdpSample()
        {
            // A fresh folder becomes TEMP, so the log folder inside it holds only this run's
            // files.
            string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("PELDETOR_LATENCY_LOG", "1");
            Environment.SetEnvironmentVariable("TEMP", temp);
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            using var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            try
            {
                // The hardware on /dev/ttyUSB9 must be connected before stimulation starts, as
                // frames are logged only while stimulating.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                IncludeSource(form, "menuInputSourceUDP", "tbpageInputUDP");
                int port = OpenUdpSocket(form);
                form.Get<Button>("btnStimulationStart").PerformClick();
                byte[] line = Encoding.UTF8.GetBytes("0.5,-0.3,0.2\n");
                sender.Send(line, line.Length, new IPEndPoint(IPAddress.Loopback, port));
                string folder = Path.Combine(temp, "valtalin-latency");
                // Rows reach the file 32 at a time.
                Func<string[]> rows = () => Directory.GetFiles(folder).SelectMany(f => new StreamReader(new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)).ReadToEnd().Split('\n')).ToArray();
                // More than 32 lines needs the header plus at least one batch of 32 rows.
                Assert.True(ProgramUnderTest.WaitFor(() => rows().Length > 32, 10000));
                Assert.Equal("sample,wall_time_iso,input_ticks,output_ticks,latency_ms,source", rows()[0]);
                // The sixth column, source, names the UDP sender by its loopback address and port.
                Assert.StartsWith("UDP:127.0.0.1:", rows()[1].Split(',')[5]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void UdpCigiEntityStateMovesTheInputs()
        {
            var form = ProgramUnderTest.Start();
            using var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            try
            {
                var settings = IncludeSource(form, "menuInputSourceUDP", "tbpageInputUDP");
                settings.Get<ToolStripMenuItem>("menuUdpFormat").PerformClick();
                // One click on the format item switches the profile from raw text to CIGI.
                Assert.Equal(Input.UdpFormat.CIGI, form.Get<Input>("currentInputProfile").udp.format);
                int port = OpenUdpSocket(form);

                // A 16-byte leading section, then an Entity State packet (type 2, 24 bytes) of
                // entity 0, the ownship by default: roll, pitch, yaw as float32 at 12, 16, 20.
                byte[] packet = new byte[16 + 24];
                // The Entity State packet starts at byte 16: its type, 2, then its size, 24.
                packet[16] = 2;
                packet[17] = 24;
                float yaw = -0.6f;
                Assert.True(ProgramUnderTest.WaitFor(() =>
                {
                    // Roll 0.4 and pitch 0.3 are written each try while yaw drops 0.01 from -0.6,
                    // so the packets always differ; BitConverter writes in the machine's byte
                    // order.
                    BitConverter.GetBytes(0.4f).CopyTo(packet, 16 + 12);
                    BitConverter.GetBytes(0.3f).CopyTo(packet, 16 + 16);
                    BitConverter.GetBytes(yaw -= 0.01f).CopyTo(packet, 16 + 20);
                    sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                    // Negative yaw must move the yaw slider left and positive roll the roll slider
                    // right.
                    return form.Get<TrackBar>("trkbarAlpha").Value < 0 && form.Get<TrackBar>("trkbarGamma").Value > 0;
                }));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MalformedUdpPacketsAreReportedAndMoveNothing()
        {
            var form = ProgramUnderTest.Start();
            using var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            // The texts of the message dialogs raised by the bad packets collect here.
            var errors = new List<string>();
            try
            {
                IncludeSource(form, "menuInputSourceUDP", "tbpageInputUDP");
                // Messages are turned on, so a parse error raises a dialog that AnswerDialogs can
                // capture.
                form.Get<CheckBox>("ckboxSettingsShowMessages").Checked = true;
                int port = OpenUdpSocket(form);

                // Two values where the profile wants three, then a value that is no number.
                using (AnswerDialogs(null, errors))
                {
                    foreach (string bad in new[] { "0.5,0.2\n", "0.5,x,0.2\n" })
                    {
                        byte[] line = Encoding.UTF8.GetBytes(bad);
                        sender.Send(line, line.Length, new IPEndPoint(IPAddress.Loopback, port));
                        // Each bad line waits for its own dialog before the next is sent, so
                        // errors[0] and errors[1] follow the order of the lines.
                        Assert.True(ProgramUnderTest.WaitFor(() => errors.Count > 0));
                        ProgramUnderTest.Pump(100);
                    }
                    Assert.True(ProgramUnderTest.WaitFor(() => errors.Count == 2));
                }
                Assert.StartsWith("Too few arguments", errors[0]);
                Assert.StartsWith("Error with axis order", errors[1]);
                ProgramUnderTest.Pump(300);
                // After 300 ms all three sliders are still 0, so neither bad line moved anything.
                Assert.Equal(new[] { 0, 0, 0 }, new[] { "trkbarAlpha", "trkbarBeta", "trkbarGamma" }.Select(t => form.Get<TrackBar>(t).Value));
                // The listener stays on after the errors, ready for the next packet.
                Assert.True(form.Get<bool>("udpListenerOn"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SerialPortMotionMovesTheInputs()
        {
            // The program opens link; the test writes into far, the other end of the same
            // pseudo-terminal pair.
            const string link = "/dev/ttyUSB8", far = "/tmp/InputJobsTests.motion";
            var form = ProgramUnderTest.Start();
            // Made after the start, so the start's hardware scan does not probe it.
            var socat = Process.Start(new ProcessStartInfo("socat", $"PTY,link={link},raw,echo=0 PTY,link={far},raw,echo=0") { UseShellExecute = false });
            try
            {
                // Both links exist only once the pseudo-terminal process has made them.
                Assert.True(ProgramUnderTest.WaitFor(() => File.Exists(link) && File.Exists(far)));
                IncludeSource(form, "menuInputSourceCOM", "tbpageInputComPort");
                var ports = form.Get<ComboBox>("cmboxComPorts");
                // OnDropDown is protected, so it is invoked by reflection to make the combo
                // refresh its port list, which then includes link.
                typeof(ComboBox).GetMethod("OnDropDown", AnyInstance).Invoke(ports, new object[] { EventArgs.Empty });
                ports.SelectedItem = link;
                form.Get<Button>("btnComOpenPort").PerformClick();
                Assert.True(form.Get<System.IO.Ports.SerialPort>("serialPortIn").IsOpen);
                form.Get<Button>("btnStimulationRunInputs").PerformClick();

                float yaw = 0.5f;
                Assert.True(ProgramUnderTest.WaitFor(() =>
                {
                    // Each try writes one line through a shell printf into far with yaw 0.01
                    // higher, so no two lines match.
                    Process.Start("sh", $"-c \"printf '{yaw += 0.01f},-0.3,0.2\\n' > {far}\"").WaitForExit();
                    // Pumping 50 ms gives the form time to read the line before the check.
                    ProgramUnderTest.Pump(50);
                    return MotionShown(form);
                }));
                var bytesIn = form.Get<Label>("lblComDataBytesIn");
                Assert.NotEqual("Data Bytes In: 0", bytesIn.Text);

                // 25 identical lines (the pause threshold is 10) show Paused; a changed line clears it.
                Action<string> write = text =>
                {
                    Process.Start("sh", $"-c \"printf '{text}\\n' > {far}\"").WaitForExit();
                    ProgramUnderTest.Pump(50);
                };
                // 25 identical lines pass the threshold of 10 with margin; 0.2 in the next line is
                // a change.
                for (int i = 0; i < 25; i++) write("0.7,-0.3,0.2");
                Assert.True(ProgramUnderTest.WaitFor(() => bytesIn.Text.StartsWith("Paused")), bytesIn.Text);
                write("0.2,-0.3,0.2");
                Assert.True(ProgramUnderTest.WaitFor(() => bytesIn.Text.StartsWith("Data Bytes In")), bytesIn.Text);

                // A malformed line is reported, and the lines after it are still read.
                var errors = new List<string>();
                form.Get<CheckBox>("ckboxSettingsShowMessages").Checked = true;
                using (AnswerDialogs(null, errors))
                {
                    // Two values where three are wanted must raise the Too few arguments message.
                    Process.Start("sh", $"-c \"printf '0.5,0.2\\n' > {far}\"").WaitForExit();
                    Assert.True(ProgramUnderTest.WaitFor(() => errors.Count > 0));
                }
                Assert.StartsWith("Too few arguments", errors[0]);
                string bytesBefore = bytesIn.Text;
                int alpha = form.Get<TrackBar>("trkbarAlpha").Value;
                // 100 lines at 50 a second, yaw rising to 1.
                var lines = Process.Start("sh", $"-c \"for y in $(seq 0.01 0.01 1); do printf '%s,-0.3,0.2\\n' $y; sleep 0.02; done > {far}\"");
                Assert.True(ProgramUnderTest.WaitFor(() => lines.HasExited, 10000));
                // Yaw ends at 1, above the value taken before, and the byte counter moved, so the
                // lines after the bad one were read.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<TrackBar>("trkbarAlpha").Value > alpha && bytesIn.Text != bytesBefore));
            }
            finally
            {
                form.Close();
                // Kill throws when the process has already exited, hence the empty catch; the wait
                // gives it up to 2 s to end before its links are deleted.
                try { socat.Kill(); } catch { }
                socat.WaitForExit(2000);
                File.Delete(link);
                File.Delete(far);
            }
        }

        [Fact]
        public void NoiseGeneratorMovesTheInputs()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                // The noise source is offered to the highest admin level only.
                form.Get<ComboBox>("cmboxUserSelection").Text = "Admin Harrow";
                // Saving the profile with the admin user selected gives the level the noise source
                // needs.
                form.Call("pcboxUserSaveProfile_Click", null, EventArgs.Empty);
                Assert.True(IncludeSource(form, "menuInputSourceNoise", "tbpageNoise").Get<ToolStripMenuItem>("menuInputSourceNoise").Available);
                form.Get<CheckBox>("ckboxNoiseYawSine").Checked = true;
                form.Get<Button>("btnNoiseStartStop").PerformClick();
                Assert.Equal("Stop", form.Get<Button>("btnNoiseStartStop").Text);
                form.Get<Button>("btnStimulationRunInputs").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<TrackBar>("trkbarAlpha").Value != 0));
                // The admin profile saved above is deleted again so later starts do not inherit
                // it.
                form.Call("pcboxUserDeleteProfile_Click", null, EventArgs.Empty);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ConverterFromTheSettingsMenuWritesTheMotionFile()
        {
            string raw = Path.Combine(Path.GetTempPath(), "InputJobsTests.raw.txt");
            string converted = Path.Combine(Path.GetTempPath(), "InputJobsTests.converted.txt");
            // Two raw samples: the time follows t= up to the semicolon, the three values sit
            // between v=[ and ].
            File.WriteAllText(raw, "t=0.0;v=[1,-2,4]\nt=0.5;v=[2,-1,2]\n");
            // Deleting the output first means the file read below comes only from this run;
            // File.Delete does not throw when the file is missing.
            File.Delete(converted);
            var form = ProgramUnderTest.Start();
            try
            {
                var settings = OpenSettings(form);
                settings.Get<ToolStripMenuItem>("menuTxtfileConvertSelect").PerformClick();
                var converter = form.Get<ConvertRawText>("_convertRawTextForm");
                Assert.True(converter?.Visible);

                // Each AnswerDialogs scope answers the file dialog its button opens, first with
                // the raw file, then with the output path.
                using (AnswerDialogs(raw)) converter.Get<Button>("btnSelectOgFile").PerformClick();
                using (AnswerDialogs(converted)) converter.Get<Button>("btnSaveFileLocation").PerformClick();
                converter.Get<TextBox>("txtboxTimeStart").Text = "t=";
                converter.Get<TextBox>("txtboxTimeEnd").Text = ";";
                converter.Get<TextBox>("txtboxAngularStart").Text = "v=[";
                converter.Get<TextBox>("txtboxAngularEnd").Text = "]";
                converter.Get<CheckBox>("ckboxTimecodes").Checked = true;
                converter.Get<Button>("btnConvertTxt").PerformClick();

                // The values come out divided by 4, the largest magnitude in either sample: 1, -2,
                // 4 give 0.250, -0.500, 1.000 and 2, -1, 2 give 0.500, -0.250, 0.500, each row led
                // by its time.
                Assert.EndsWith("0.000\t0.250\t-0.500\t1.000\n0.500\t0.500\t-0.250\t0.500\n", File.ReadAllText(converted));
                Assert.StartsWith("Converted 2 samples", converter.Get<TextBox>("txtboxHardware").Text);
                // The converted file also joins the Text File tab's list, ready to be loaded.
                Assert.Contains(converted, form.Get<ComboBox>("cmboxTxtfileSelection").Items.Cast<string>());

                // Played from the Text File tab, the time column is read as time: rows 500 ms apart.
                form.Get<TabControl>("tbcntrInput").SelectedTab = form.Get<TabPage>("tbpageInputTxtFile");
                Click(form.Get<Button>("btnTxtFileLoad"));
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Button>("btnTxtFileLoad").Text == "Release"));
                // Samples 0.5 s apart give a period of 500 ms.
                Assert.Equal("500", form.Get<TextBox>("txtboxTxtfilePeriod").Text);
                form.Get<Button>("btnStimulationRunInputs").PerformClick();
                Assert.True(ProgramUnderTest.WaitFor(() => MotionShown(form)));
            }
            finally { form.Close(); File.Delete(raw); File.Delete(converted); }
        }

        /// <summary>
        /// A motion text file: a header that turns on the seconds and milliseconds timecode
        /// fields, then count rows, each timed 20 ms after the one before (the profile's time type
        /// is Elapsed), but the first, which takes the timecode given. Yaw ramps up but for rows
        /// 100 to 249, which repeat row 100.
        /// </summary>
        private static string NewTextFile(string firstTimecode, int count)
        {
            // A GUID in the name keeps files from separate runs or tests apart.
            string file = Path.Combine(Path.GetTempPath(), $"InputJobsTests.{Guid.NewGuid():N}.txt");
            // The four header lines turn only seconds and milliseconds on, matching timecodes such
            // as 0.020.
            var text = new StringBuilder("Aircraft Value Include Time Hours: False\nAircraft Value Include Time Minutes: False\n" +
                "Aircraft Value Include Time Seconds: True\nAircraft Value Include Time Milliseconds: True\n");
            for (int row = 0; row < count; row++)
                text.Append($"{(row == 0 ? firstTimecode : "0.020")}\t{0.5 + (row < 100 ? row : Math.Max(100, row - 150)) / 1000.0:0.000}\t-0.3\t0.2\n");
            File.WriteAllText(file, text.ToString());
            return file;
        }

        /// <summary>Adds the file to the Text File tab's list through its "new file" icon.</summary>
        private static void AddTextFile(PeldeTorProgram form, string file)
        {
            form.Get<TabControl>("tbcntrInput").SelectedTab = form.Get<TabPage>("tbpageInputTxtFile");
            // The file dialog opened by the new-file icon is answered with this file's path.
            using (AnswerDialogs(file)) Click(form.Get<PictureBox>("pcboxTxtfileNewTxtfile"));
            Assert.Equal(file, form.Get<ComboBox>("cmboxTxtfileSelection").Text);
            // The Load button must become enabled, the sign that the chosen file can be loaded.
            Assert.True(ProgramUnderTest.WaitFor(() => form.Get<Button>("btnTxtFileLoad").Enabled));
        }

        private static int OpenUdpSocket(PeldeTorProgram form)
        {
            int port;
            // A probe bound to port 0 yields a free port number and is disposed so the program can
            // bind the same port.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            form.Get<TextBox>("txtboxUdpListeningPort").Text = port.ToString();
            form.Get<Button>("btnUdpOpenSocket").PerformClick();
            // The listener must report on before Run Inputs is pressed; callers get the port to
            // send to.
            Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("udpListenerOn")));
            form.Get<Button>("btnStimulationRunInputs").PerformClick();
            return port;
        }

        /// <summary>Ticks a source in the Settings window's Input Control menu; its tab must appear.</summary>
        private static GUI_Settings IncludeSource(PeldeTorProgram form, string menuItem, string tab)
        {
            var settings = OpenSettings(form);
            // The Settings window stays open and is returned, so callers can click more of its
            // menu items.
            settings.Get<ToolStripMenuItem>(menuItem).PerformClick();
            var page = form.Get<TabPage>(tab);
            Assert.Contains(page, InputTabs(form));
            form.Get<TabControl>("tbcntrInput").SelectedTab = page;
            return settings;
        }

        /// <summary>
        /// The tab pages are copied to a list when called, so later changes to the tab control do
        /// not alter it.
        /// </summary>
        private static List<TabPage> InputTabs(PeldeTorProgram form) => form.Get<TabControl>("tbcntrInput").TabPages.Cast<TabPage>().ToList();

        /// <summary>The motion sliders show yaw right, pitch down and roll right.</summary>
        private static bool MotionShown(PeldeTorProgram form) =>
            form.Get<TrackBar>("trkbarAlpha").Value > 0 && form.Get<TrackBar>("trkbarBeta").Value < 0 && form.Get<TrackBar>("trkbarGamma").Value > 0;
    }
}
