/*
 * Drives the program's device inputs end to end. Each test sets an environment variable, a
 * registry value or a temp file that a device layer reads, starts the main form through
 * ProgramUnderTest, and reads form fields and controls by name until the expected state shows.
 * Game controllers come from text files that RawGameController checks once a second for presence
 * and rereads on every GetCurrentReading, so the tests press buttons and move axes just by
 * rewriting those files. Each test undoes its variables, files and registry keys in a finally
 * block, because they are shared by the whole process or user and would reach later tests.
 */
using System.Diagnostics;
using _norvoNo;
using Microsoft.Win32;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The device inputs through their stand-ins (simulator SDK, headset, game controller) and the
    /// 3D model viewer, each from the main form as Main starts it.
    /// </summary>
    public class DeviceJobsTests
    {
        [Fact]
        public void ChoosingPrepar3DConnectsAndTheAttitudeReachesTheMotionInputs()
        {
            // The aircraft file holds pitch 5, bank -10 and heading 90, and the pitch check below
            // waits for exactly that 5, which ties the reading to this file.
            string aircraft = Path.GetTempFileName();
            File.WriteAllText(aircraft, "PLANE PITCH DEGREES = 5\nPLANE BANK DEGREES = -10\nPLANE HEADING DEGREES TRUE = 90\n");
            Environment.SetEnvironmentVariable("SIMCONNECT_STANDIN_FILE", aircraft);
            // CreateSubKey opens the key when it already exists, so repeated runs just overwrite
            // the path to the managed SDK assembly under the built tree.
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\valtaLinGUI\String"))
                key.SetValue("P3D_SDK_Managed", Path.Combine(ProgramUnderTest.Root, "bin/SimConnect/Microsoft.FlightSimulator.SimConnect.dll"));
            // A copy of /bin/sleep under the simulator's process name gives a running process of
            // that name for 60 seconds; the finally block kills it.
            string simulator = Path.Combine(Path.GetTempPath(), "Prepar3D");
            File.Copy("/bin/sleep", simulator, true);
            var process = Process.Start(simulator, "60");
            // The form starts only after the variable, the registry value and the process exist,
            // so each is there whenever the program looks for it.
            var form = ProgramUnderTest.Start();
            try
            {
                form.Call("GuiSettings");
                // Clicking the input-source item in the Settings window picks the simulator SDK as
                // the motion source, as a user would.
                form.Get<GUI_Settings>("_guiSettingsForm").Get<ToolStripMenuItem>("menuInputSourcePrepar3D").PerformClick();

                var status = form.Get<RadioButton>("rdbtnInputSDKStatus");
                // Connecting gets 8000 ms; the status text is passed as the failure message, so a
                // failed run shows what the tab said.
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text.Contains("SDK Connected"), 8000), status.Text);
                // Exact float equality holds here: 5 is exact in float, and PlanePitch's
                // total/counter of equal fives stays exact, e.g. 15 / 3 = 5.
                Assert.True(ProgramUnderTest.WaitFor(() => PlanePitch(form) == 5f), PlanePitch(form).ToString());

                // The SDK tab tells whether the aircraft's values have stopped or flow again.
                Assert.True(ProgramUnderTest.WaitFor(() => status.Text.Contains("Paused")), status.Text);
                int heading = 90;
                // Each look writes a heading one higher (91, 92, ...), so the values keep changing
                // between looks; a repeated value would leave the tab on Paused.
                Assert.True(ProgramUnderTest.WaitFor(() => { File.WriteAllText(aircraft, $"PLANE HEADING DEGREES TRUE = {++heading}\n"); return status.Text.Contains("Receiving Data"); }), status.Text);
            }
            finally
            {
                form.Close();
                process.Kill();
                // Clearing the variable means later starts in this process find no aircraft file.
                Environment.SetEnvironmentVariable("SIMCONNECT_STANDIN_FILE", null);
            }
        }

        // The plane attitude the SDK hands on, before or after the graphics tick averages it.
        static float PlanePitch(PeldeTorProgram form)
        {
            // The field keeps a running total and a counter of samples added since the last
            // average: with samples pending the mean is total / counter (pitch totals of 10 over a
            // counter of 2 give 5), with none it is the stored average.
            var position = form.Get<object>("planeInputOrientationPos");
            int counter = position.Get<int>("counter");
            var axes = position.Get<PeldeTorProgram.ThreeAxis>(counter > 0 ? "total" : "average");
            return counter > 0 ? axes.pitch / counter : axes.pitch;
        }

        [Fact]
        public void EnablingTheHeadsetMovesTheHeadPosition()
        {
            string pose = Path.GetTempFileName();
            // All three pose values start at zero, so the yaw slider has nothing to show until the
            // loop below writes a turn.
            File.WriteAllText(pose, "0 0 0");
            Environment.SetEnvironmentVariable("XR_STANDIN_POSE_FILE", pose);
            var form = ProgramUnderTest.Start();
            try
            {
                // Setting Checked in code raises the same CheckedChanged handlers a click would,
                // so both boxes act as if the user ticked them.
                form.Get<CheckBox>("ckboxHmdAutoConnect").Checked = true;
                form.Get<CheckBox>("ckboxEnableHeadset").Checked = true;
                Assert.True(form.Get<GroupBox>("gpboxOpenXR").Visible);
                // Linking gets 15000 ms; the headset status label's text becomes the failure
                // message.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<bool>("isHMDLinked"), 15000), form.Get<Label>("lblHmdStatus").Text);

                // The head turns a little further on every look, as a worn headset never holds still.
                var yaw = form.Get<TrackBar>("trkbarPsi");
                int step = 0;
                // step++ % 5 cycles the written yaw through 20, 21, 22, 23, 24 and back to 20, so
                // consecutive poses always differ while staying near 20.
                Assert.True(ProgramUnderTest.WaitFor(() => { File.WriteAllText(pose, $"{20 + step++ % 5} 0 0"); return yaw.Value != 0; }));
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("XR_STANDIN_POSE_FILE", null);
            }
        }

        [Fact]
        public void AControllerFromTheFileShowsUpAndItsBoundButtonRaisesTheYawPeak()
        {
            // Button 0 of a controller with two axes is bit 5; the saved profile binds it to
            // "stim yaw +", yaw to Axis 1 and roll to Axis 0 (bit i), and has the controller enabled.
            string name = "Stand-in Pad (258 | 1118)";
            // The key name is the file's display name followed by its product and vendor ids in
            // parentheses, 258 and 1118 here, so the saved profile matches the controller the file
            // describes.
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\valtaLinGUI\GameController\" + name))
            {
                key.SetValue("Game_Controller_Name", name);
                key.SetValue("Game_Controller_Product_ID", 258);
                key.SetValue("Game_Controller_Vendor_ID", 1118);
                // Enabled is stored as the string True, not as a number.
                key.SetValue("Game_Controller_Enabled", "True");
                // 32 is 1 << 5, the bit the comment above gives for button 0.
                key.SetValue("Game_Controller_Adjust_Stim_Pos_Yaw", 32);
                // 2 is bit 1, Axis 1, and the roll value 1 below is bit 0, Axis 0.
                key.SetValue("Game_Controller_Axis_Yaw", 2);
                key.SetValue("Game_Controller_Axis_Roll", 1);
            }
            string pad = Path.GetTempFileName();
            // Both axes at 0.5 are centred and no button is down, so the pad can be picked up
            // before anything moves.
            File.WriteAllText(pad, "name: Stand-in Pad\nproduct: 258\nvendor: 1118\nbuttons: 0 0\naxes: 0.5 0.5\n");
            // Paths rereads this variable on every call, and RawGameController's static
            // constructor lists the files present on first use, so setting it before Start makes
            // the pad present from the first query.
            Environment.SetEnvironmentVariable("GAMECONTROLLER_STANDIN_FILE", pad);
            var form = ProgramUnderTest.Start();
            try
            {
                var icon = form.Get<PictureBox>("pcboxGC1");
                // use == 1 shows that the saved Enabled value took effect, beyond the icon showing
                // the pad is there.
                Assert.True(ProgramUnderTest.WaitFor(() => icon.Visible && form.Get<GameController>("gc1").use == 1), "controller not in use");
                // With yaw on Axis 1 and roll on Axis 0, axis values 0.2 and 1 put yaw full right
                // and roll left of centre, which the next check expects.
                File.WriteAllText(pad, "name: Stand-in Pad\nproduct: 258\nvendor: 1118\nbuttons: 0 0\naxes: 0.2 1\n");
                var yaw = form.Get<TrackBar>("trkbarAlpha");
                var roll = form.Get<TrackBar>("trkbarGamma");
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value > 0 && roll.Value < 0), $"{yaw.Value} {roll.Value}");

                var peak = form.Get<TrackBar>("trkbarStimPeakYaw");
                int before = peak.Value;
                // The axes return to centre while button 0 goes down, and the peak's earlier value
                // is kept, so only a rise caused by the button passes.
                File.WriteAllText(pad, "name: Stand-in Pad\nproduct: 258\nvendor: 1118\nbuttons: 1 0\naxes: 0.5 0.5\n");
                Assert.True(ProgramUnderTest.WaitFor(() => peak.Value > before), peak.Value.ToString());
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("GAMECONTROLLER_STANDIN_FILE", null);
                File.Delete(pad);
                // Passing false lets DeleteSubKeyTree return quietly when the key is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\valtaLinGUI\GameController\" + name, false);
            }
        }

        [Fact]
        public void TwoControllersAverageTheirYawOverrideAndAdd()
        {
            // Two controllers from two files. Axis 0 is yaw, axis 1 a trigger: pulled past 0.8 it
            // sets bit 3, gc2's "override input" and gc1's "add input". Axis 0's bits are
            // disregarded, so a moved yaw does not hide the trigger.
            string[] names = { "Pad One (258 | 1118)", "Pad Two (259 | 1118)" };
            // Product ids 258 and 259 keep the two pads apart, and the registry names follow the
            // same name (product | vendor) pattern as the files the pad action writes.
            string[] pads = { Path.GetTempFileName(), Path.GetTempFileName() };
            for (int i = 0; i < 2; i++)
            {
                using var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\valtaLinGUI\GameController\" + names[i]);
                key.SetValue("Game_Controller_Name", names[i]);
                key.SetValue("Game_Controller_Product_ID", 258 + i);
                key.SetValue("Game_Controller_Vendor_ID", 1118);
                key.SetValue("Game_Controller_Enabled", "True");
                // 1 is bit 0, Axis 0, on both controllers, so both feed yaw.
                key.SetValue("Game_Controller_Axis_Yaw", 1);
                // 3 sets bits 0 and 1, the bits the comment above gives to axis 0.
                key.SetValue("Game_Controller_Disregards", 3);
                // 8 is 1 << 3, the trigger bit: gc1 gets it as add, gc2 as override.
                key.SetValue(i == 0 ? "Game_Controller_Add" : "Game_Controller_Override", 8);
            }
            // Each write rewrites a whole pad file with the same name, ids and counts; Watch
            // compares exactly those through SameDevice, so only the axes change and the pad is
            // not unplugged and plugged again.
            Action<int, double, double> pad = (i, yaw, trigger) =>
                File.WriteAllText(pads[i], $"name: Pad {(i == 0 ? "One" : "Two")}\nproduct: {258 + i}\nvendor: 1118\nbuttons: 0\naxes: {yaw} {trigger}\n");
            pad(0, 0.6, 0.5);
            pad(1, 0.9, 0.5);
            // Joined with ':' because Paths splits on that character; RawGameControllers returns
            // the pads in this order, pads[0] first.
            Environment.SetEnvironmentVariable("GAMECONTROLLER_STANDIN_FILE", string.Join(":", pads));
            var form = ProgramUnderTest.Start();
            try
            {
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<GameController>("gc1").use == 1 && form.Get<GameController>("gc2").use == 1), "controllers not in use");
                // Yaw 0.6 and 0.9 average to 0.75: half right (10 of 20).
                var yaw = form.Get<TrackBar>("trkbarAlpha");
                // 0.75 is 0.25 right of centre, half of the 0.5 range, and half of the slider's 20
                // is 10.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 10), yaw.Value.ToString());
                // Controller Channels as the settings window opens: "use controller" ticks the
                // controller that the combo preselects, gc1, untouched.
                form.Call("GuiSettings");
                var settings = form.Get<GUI_Settings>("_guiSettingsForm");
                var use = settings.Get<ToolStripMenuItem>("menuGCUse");
                // The combo shows the slot number and gc1's registry name, which is the controller
                // that gets ticked.
                Assert.Equal("1. Pad One (258 | 1118)", settings.Get<ToolStripComboBox>("menucmbxGC").Text);
                use.PerformClick();
                Assert.True(use.Checked);
                // The settings window's controller field must be the same object as the form's
                // gc1.
                Assert.Same(form.Get<GameController>("gc1"), settings.Get<GameController>("_gc"));
                settings.Close();
                // gc2 alone (0.9) for as long as its override is held, then the average again.
                pad(1, 0.9, 0.9);
                // 0.9 alone is 0.4 right of centre, 0.8 of the range, 16 of 20.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 16), yaw.Value.ToString());
                ProgramUnderTest.Pump(500);
                // Checking again after 500 ms shows the override lasts as long as the trigger
                // stays past 0.8, not just for one reading.
                Assert.Equal(16, yaw.Value);
                pad(1, 0.9, 0.5);
                // With the trigger back at 0.5 the average of 0.6 and 0.9 returns: 10.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 10), yaw.Value.ToString());
                // Yaw bound on gc1 only: gc1 alone drives it (0.6 is 20 % right).
                form.Get<GameController>("gc2").yawAxis.incl = 0;
                // With gc2 not counted, 0.6 is 0.1 right of centre, 0.2 of the range, 4 of 20.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 4), yaw.Value.ToString());
                form.Get<GameController>("gc2").yawAxis.incl = 1;
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 10), yaw.Value.ToString());
                // The sum, 1.5, clamped to 1 while gc1's add is held.
                pad(0, 0.6, 0.9);
                // Raw yaws 0.6 and 0.9 add to 1.5, clamped to 1, full right: 20.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 20), yaw.Value.ToString());
                // gc2 unplugged: gc1 alone drives yaw (0.2 is 60 % left); plugged back, the average.
                pad(0, 0.6, 0.5);
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 10), yaw.Value.ToString());
                File.Delete(pads[1]);
                // Watch notices the deleted file on its next one-second tick and raises the
                // removed event; 3000 ms leaves room for a tick or two.
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<int>("numOfGameControllers") == 1, 3000));
                pad(0, 0.2, 0.5);
                // 0.2 is 0.3 left of centre, 0.6 of the range, -12 of 20.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == -12), yaw.Value.ToString());
                pad(1, 0.9, 0.5);
                // Writing the file again lets Watch find it and raise the added event; (0.2 + 0.9)
                // / 2 = 0.55 is 0.05 right, 0.1 of the range, 2 of 20.
                Assert.True(ProgramUnderTest.WaitFor(() => yaw.Value == 2, 3000), yaw.Value.ToString());
                // Unplugged one at a time (gc2 moves into slot 1), the last one stops the polling.
                File.Delete(pads[0]);
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<int>("numOfGameControllers") == 1, 3000));
                File.Delete(pads[1]);
                Assert.True(ProgramUnderTest.WaitFor(() => form.Get<int>("numOfGameControllers") == 0, 3000));
                // controller_timer is a private static field, so it is read by reflection; with no
                // controller left it must be stopped.
                var timer = typeof(PeldeTorProgram).GetField("controller_timer", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                Assert.False(((PeldeTorProgram.ThreadingTimer)timer.GetValue(null)).IsStarted());
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("GAMECONTROLLER_STANDIN_FILE", null);
                foreach (string file in pads) File.Delete(file);
                // Passing false lets DeleteSubKeyTree return quietly when a key is already gone.
                foreach (string name in names) Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\valtaLinGUI\GameController\" + name, false);
            }
        }

        [Fact]
        public void ThreeDGraphicsShowTheViewersAndModelAdjustReachesTheirMatrices()
        {
            var form = ProgramUnderTest.Start();
            try
            {
                form.Call("GuiSettings");
                var settings = form.Get<GUI_Settings>("_guiSettingsForm");
                // This pair of clicks switches the head graphics from flat to 3D viewers; the same
                // pair at the end switches back.
                settings.Get<ToolStripMenuItem>("menuSettings3Dmodels").PerformClick();
                settings.Get<ToolStripMenuItem>("menuSettings2DModels").PerformClick();
                // Pumping 200 ms lets the form build and show the viewers before the panels'
                // controls are inspected.
                ProgramUnderTest.Pump(200);
                // Each head panel must hold a visible control whose type is named GLControl,
                // matched by the type's name.
                Assert.Contains(form.Get<Panel>("pnlHeadTopGraphic").Controls.Cast<Control>(), c => c.GetType().Name == "GLControl" && c.Visible);
                Assert.Contains(form.Get<Panel>("pnlHeadProfileGraphic").Controls.Cast<Control>(), c => c.GetType().Name == "GLControl" && c.Visible);

                var viewer = form.Get<ModelViewer>("currentModelViewerHead");
                viewer.Adjust(form.Get<List<ModelViewer>>("modelViewersList"), form.Get<List<string>>("availableSTLsList"), form.Get<PublicFunctions>("_publicFunctions"));
                // Single also requires that exactly one ModelAdjust window is open.
                var adjust = Application.OpenForms.OfType<ModelAdjust>().Single();
                object baseRotation = viewer.Get<object>("baseRotationMatrix");
                adjust.Get<NumericUpDown>("numYaw").Value = 45;
                // Setting yaw to 45 in the adjust window must change the viewer's base rotation
                // matrix read before it.
                Assert.NotEqual(baseRotation, viewer.Get<object>("baseRotationMatrix"));

                // The scale is forced to 0.01 first, so the fit button must change it: afterwards
                // it equals what FitToView computes and is no longer 0.01.
                viewer.SetScale(0.01f);
                adjust.Get<Button>("btnFitToView").PerformClick();
                Assert.Equal(viewer.FitToView().scale, viewer.scale);
                Assert.NotEqual(0.01f, viewer.scale);
                adjust.Close();
                // Back to the flat graphics, which the next start reads.
                settings.Get<ToolStripMenuItem>("menuSettings3Dmodels").PerformClick();
                settings.Get<ToolStripMenuItem>("menuSettings2DModels").PerformClick();
            }
            finally { form.Close(); }
        }
    }
}
