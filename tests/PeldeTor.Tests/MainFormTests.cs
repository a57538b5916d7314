using _norvoNo;
using static PeldeTor.Tests.ProgramUnderTest;

namespace PeldeTor.Tests
{
    /// <summary>The main form as Main starts it: its layout, its input tabs and the board it finds.</summary>
    public class MainFormTests
    {
        [Fact]
        public void StartFindsTheHardwareAndShowsTheProfilesInputTabs()
        {
            using var hardware = new ProgramUnderTest.Hardware("/dev/ttyUSB9");
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.Contains("<ping>", hardware.Received());
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("hardwareConnected")));
                var tabs = form.Get<TabControl>("tbcntrInput").TabPages.Cast<TabPage>().ToList();
                Assert.Contains(form.Get<TabPage>("tbpageInputTxtFile"), tabs);
                Assert.Same(form.Get<TabPage>("tbpageInputTxtFile"), form.Get<Button>("btnTxtFileLoad").Parent);
                Assert.Same(form.Get<TabPage>("tbpageInputUDP"), form.Get<Button>("btnUdpOpenSocket").Parent);

                // A hardware mode without the neck electrode (E4) leaves roll no path.
                var mode = form.Get<HardwareMode>("currentHardwareMode");
                int e4 = mode.e4_incl;
                // E4 is put back right after the check, so the shared mode object is left
                // unchanged; the checkboxes keep the check's result and are read after pumping.
                mode.e4_incl = 0;
                form.Call("CheckPotentialElectrodes");
                mode.e4_incl = e4;
                ProgramUnderTest.Pump(100);
                Assert.False(form.Get<CheckBox>("ckboxPathRollLeft").Enabled);
                Assert.True(form.Get<CheckBox>("ckboxPathPitchLeft").Enabled);
                var electrodes = form.Get<PeldeTorProgram.ElectrodeGroup>("electrodesPrimary");
                // Both roll sides are excluded, while yaw keeps its electrode.
                Assert.Equal(0, electrodes.rollLeft.incl + electrodes.rollRight.incl);
                Assert.Equal(1, electrodes.yaw.incl);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// A click on the title switches to the compact layout, the controls follow the window's
        /// size, and the next start comes up in the layout the last one closed in.
        /// </summary>
        [Fact]
        public void TitleClickSwitchesToTheCompactLayoutKeptForTheNextStart()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                Click(form.Get<Label>("lblTitle"));
                Assert.Same(form.Get<GroupBox>("gpboxGraphics"), form.Get<Control>("graphTimeChart").Parent);
                Assert.False(form.Get<TabControl>("tbcntrlHardware").Visible);
                Assert.Equal("All", form.Get<Label>("lblStimPeakYaw").Text);

                var start = form.Get<Button>("btnStimulationStart");
                int width = start.Width;
                form.Width /= 2;
                ProgramUnderTest.Pump(100);
                // Halving the window should shrink the button proportionally, e.g. a width of 120
                // must end between 40 and 80.
                Assert.InRange(start.Width, width / 3, width * 2 / 3);
            }
            finally { form.Close(); }

            form = ProgramUnderTest.Start();
            try
            {
                // A fresh form is expected to open in the compact layout; the click switches it
                // back to the full one.
                Assert.Same(form.Get<GroupBox>("gpboxGraphics"), form.Get<Control>("graphTimeChart").Parent);
                Click(form.Get<Label>("lblTitle"));
                Assert.Same(form.Get<Panel>("pnlFront"), form.Get<Control>("graphTimeChart").Parent);
                Assert.Equal("Yaw", form.Get<Label>("lblStimPeakYaw").Text);
            }
            finally { form.Close(); }
        }
    }
}
