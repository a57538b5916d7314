/*
 * Drives the program's noise generator, process monitor and registry preset reading and writing
 * directly, without building the main form. The noise tests fill one axis of one noise type in a
 * fresh preset, load it into a generator and step it by fixed time increments, then check peak
 * values, period or statistics. The monitor test starts and kills a real process under a unique
 * name and waits on events the monitor raises. The registry test clears the presets key and reads
 * it to get the default, then writes a second preset and reads both back.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using _norvoNo;
using static _norvoNo.PeldeTorProgram;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The program's own types the jobs rest on: the noise generator fed from a preset, the
    /// simulator process monitor, and the defaults that fill a profile saved to and read back
    /// from the registry.
    /// </summary>
    public class OwnTypesTests
    {
        [Fact]
        public void SineNoiseKeepsItsPeriodAndAmplitudeOnTheEnabledAxisOnly()
        {
            // In the new preset, the enabled sine on yaw is the only non-default setting.
            var preset = new Input.NoisePreset("Test");
            var sine = preset.types[(int)Input.NoiseType.Sine].yaw;
            sine.enabled = true;
            sine.amplitude = 2f;
            sine.frequency = 0.5f;
            var generator = new NoiseGenerator();
            generator.LoadSettings(preset);

            // Generate advances by the seconds given. At 0.5 Hz the period is 2 s, so after 0.5 s
            // (a quarter period) yaw is at the amplitude 2. It is 0 at 1.0 s and -2 at 1.5 s, and
            // another 2.0 s is a full period, so it is back at -2. Pitch and roll stay 0 because
            // only yaw is enabled.
            ThreeAxis quarter = generator.Generate(0.5);
            Assert.Equal(2f, quarter.yaw, 4);
            Assert.Equal((0f, 0f), (quarter.pitch, quarter.roll));
            Assert.Equal(0f, generator.Generate(0.5).yaw, 4);
            Assert.Equal(-2f, generator.Generate(0.5).yaw, 4);
            Assert.Equal(-2f, generator.Generate(2.0).yaw, 4);
        }

        [Fact]
        public void GaussianNoiseSpreadsByItsAmplitudeAndRepeatsAfterReset()
        {
            var preset = new Input.NoisePreset("Test");
            var gauss = preset.types[(int)Input.NoiseType.Gaussian].roll;
            gauss.enabled = true;
            gauss.amplitude = 0.5f;
            gauss.bandwidth = 5f;
            var generator = new NoiseGenerator();
            generator.LoadSettings(preset);

            // This takes 20000 samples at 0.01 s steps. The mean must lie within 0.05 of 0, and
            // the population standard deviation within 0.05 of the amplitude 0.5.
            var samples = new double[20000];
            for (int i = 0; i < samples.Length; i++) samples[i] = generator.Generate(0.01).roll;
            double mean = samples.Average();
            double spread = Math.Sqrt(samples.Sum(x => (x - mean) * (x - mean)) / samples.Length);
            Assert.InRange(mean, -0.05, 0.05);
            Assert.InRange(spread, 0.45, 0.55);

            // After Reset the first sample equals the first sample of the earlier run, so the
            // random sequence restarts.
            generator.Reset();
            Assert.Equal(samples[0], generator.Generate(0.01).roll);
        }

        [Fact]
        public void MonitorReportsTheNamedProcessStartingAndStopping()
        {
            // The copy of sleep gets a random name, so the monitor can only match this process.
            string name = "ptsim" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string dir = Path.Combine(Path.GetTempPath(), name);
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, name);
            File.Copy("/bin/sleep", exe);
            Process.Start("chmod", "+x " + exe).WaitForExit();

            var started = new ManualResetEventSlim();
            var initialized = new ManualResetEventSlim();
            var stopped = new ManualResetEventSlim();
            // The events are hooked before Start, so none can be missed.
            var monitor = new ApplicationMonitor(name, null, () => true);
            monitor.ApplicationStarted += started.Set;
            monitor.ApplicationInitialized += initialized.Set;
            monitor.ApplicationStopped += stopped.Set;
            monitor.Start();
            try
            {
                // While no process has that name, no start event may arrive within 1.2 s.
                Assert.False(started.Wait(1200));
                using (Process sim = Process.Start(exe, "30"))
                {
                    // The start must be seen within 4 s and initialization within 1 s after it.
                    // The argument 30 keeps the process alive well past these waits.
                    Assert.True(started.Wait(4000) && initialized.Wait(1000) && monitor.IsRunning);
                    sim.Kill();
                    sim.WaitForExit();
                }
                // Killing the process must raise the stopped event within 4 s and clear IsRunning.
                Assert.True(stopped.Wait(4000));
                Assert.False(monitor.IsRunning);
            }
            finally
            {
                // Runs even when an assertion fails, so the monitor stops and the copied
                // executable is removed.
                monitor.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DefaultNoisePresetIsSavedFirstAndASavedPresetReadsBack()
        {
            // The main form's constructor fails under Mono (FontFamilyNotFound in ApplyCustomFonts),
            // so the form is left unbuilt with only the registryLocation the registry calls read.
            var form = (PeldeTorProgram)FormatterServices.GetUninitializedObject(typeof(PeldeTorProgram));
            form.registryLocation = @"SOFTWARE\valtaLinGUI";
            string presetsKey = form.registryLocation + @"\NoisePreset";
            // With false, no exception is thrown when the key is absent, so each run starts with
            // no saved presets.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(presetsKey, false);
            var functions = new PublicFunctions(form, null, null);
            var presets = new List<Input.NoisePreset>();

            // With nothing saved, reading yields one preset, Default, with sine yaw off at
            // amplitude 1. It is a copy, not the defaults object itself.
            functions.ReadAllFromRegistry(presets, Defaults.defaultNoisePreset);
            Input.NoiseAxisConfig sineYaw = presets.Single().types[(int)Input.NoiseType.Sine].yaw;
            Assert.Equal(("Default", false, 1f), (presets[0].name, sineYaw.enabled, sineYaw.amplitude));
            Assert.NotSame(Defaults.defaultNoisePreset, presets[0]);

            var waves = new Input.NoisePreset("Waves");
            // All eight fields get distinct values, so a swapped or dropped field shows up when
            // read back.
            waves.types[(int)Input.NoiseType.Square].pitch = new Input.NoiseAxisConfig(true, 0.75f, 3f, 0.1f, 90f, 25f, 2f, 0.2f);
            functions.WriteToRegistry(waves, waves.name);
            // The second read leaves exactly Default then Waves, so the list is refilled rather
            // than appended to.
            functions.ReadAllFromRegistry(presets, Defaults.defaultNoisePreset);
            Assert.Equal(new[] { "Default", "Waves" }, presets.Select(p => p.name));
            Input.NoiseAxisConfig square = presets[1].types[(int)Input.NoiseType.Square].pitch;
            Assert.Equal((true, 0.75f, 3f, 0.1f, 90f, 25f, 2f, 0.2f),
                (square.enabled, square.amplitude, square.frequency, square.offset, square.phase, square.dutyCycle, square.bandwidth, square.smoothness));
            // Without false the deletion throws if the key is missing, so cleanup also shows that
            // the key was written.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(presetsKey);
        }
    }
}
