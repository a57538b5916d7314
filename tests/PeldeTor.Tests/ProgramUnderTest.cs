using System.Diagnostics;
using _norvoNo;

namespace PeldeTor.Tests
{
    /// <summary>
    /// Starts the main form as Main does (shown, so its Load runs) on the test's thread, pumps its
    /// messages, and starts the stimulation hardware stand-in on a pseudo-terminal when a test wants
    /// the board there.
    /// </summary>
    public static class ProgramUnderTest
    {
        private const System.Reflection.BindingFlags AnyInstance = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProgramUnderTest).Assembly.Location), ".."));

        public static PeldeTorProgram Start()
        {
            var form = new PeldeTorProgram();
            Program.mainFormObject = form;
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>A field of the form (controls and state are private), read by name.</summary>
        public static T Get<T>(this object owner, string name)
        {
            var field = owner.GetType().GetField(name, AnyInstance);
            return (T)field.GetValue(owner);
        }

        /// <summary>Calls a private method of the form, e.g. a handler, by name.</summary>
        public static object Call(this object owner, string name, params object[] args)
        {
            var method = owner.GetType().GetMethod(name, AnyInstance);
            return method.Invoke(owner, args);
        }

        /// <summary>A click as the user makes it, also on a picture box or label (no PerformClick).</summary>
        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", AnyInstance).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Opens the Settings window from the input group's icon.</summary>
        public static GUI_Settings OpenSettings(PeldeTorProgram form)
        {
            Click(form.Get<PictureBox>("pcboxInputDataPlane"));
            Pump(300);
            var settings = form.Get<GUI_Settings>("_guiSettingsForm");
            Assert.True(settings.Visible);
            return settings;
        }

        /// <summary>
        /// While a modal loop runs, answers a file dialog with the path, OKs a message box, OKs the
        /// program's error box, keeping its message in errors, and overwrites a saved profile.
        /// </summary>
        public static IDisposable AnswerDialogs(string path, List<string> errors = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().GetField("owner", AnyInstance)?.GetValue(open) is FileDialog dialog)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", AnyInstance).GetValue(dialog)).Text = path;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", AnyInstance).GetValue(dialog)).PerformClick();
                    }
                    else if (open.GetType().Name == "MessageBoxForm")
                    {
                        open.DialogResult = DialogResult.OK;
                    }
                    else if (open.Text == "ERROR" && errors != null)
                    {
                        var controls = open.Controls[0].Controls;
                        errors.Add(controls[0].Text);
                        controls[2].Controls.Cast<Button>().First(b => b.Text == "OK").PerformClick();
                    }
                    else if (open.Text == "Already Exists")
                    {
                        open.Controls[0].Controls[2].Controls.Cast<Button>().First(b => b.Text == "Overwrite").PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static void Pump(int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(5); } while (clock.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>Pumps until the condition holds or the time is up; returns the condition.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > milliseconds) return false;
                Pump(20);
            }
            return true;
        }

        /// <summary>
        /// The hardware stand-in on the given link (a name Mono lists as a serial port); what it
        /// receives is read back through Received(). Dispose stops it and removes the link.
        /// </summary>
        public sealed class Hardware : IDisposable
        {
            private readonly Process process;
            private readonly string log = Path.GetTempFileName();
            public readonly string Link;

            public Hardware(string link = "/dev/ttyUSB9", params string[] board)
            {
                Link = link;
                if (File.Exists(link)) File.Delete(link);
                string args = string.Join(" ", board.Length > 0 ? board : new[] { Path.Combine(Root, "stubs/hardware/board.txt") });
                process = Process.Start(new ProcessStartInfo("bash", $"-c \"exec {Root}/stubs/hardware/run.sh {link} {args} 2> {log}\"") { UseShellExecute = false });
                var clock = Stopwatch.StartNew();
                while (!File.Exists(link) && clock.ElapsedMilliseconds < 5000) Thread.Sleep(20);
                Thread.Sleep(200);
            }

            public string Received()
            {
                using var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                return new StreamReader(stream).ReadToEnd();
            }

            public void Dispose()
            {
                // socat; the stand-in behind it ends on end of input.
                try { process.Kill(); } catch { }
                process.WaitForExit(2000);
                if (File.Exists(Link)) File.Delete(Link);
            }
        }
    }
}
