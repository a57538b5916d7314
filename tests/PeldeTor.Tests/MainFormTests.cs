using _norvoNo;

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
            }
            finally { form.Close(); }
        }
    }
}
