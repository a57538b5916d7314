using System;
using System.IO;
using System.Threading;

namespace _norvoNo
{
    /// <summary>
    /// Latency harness instrumentation (env-gated). When the PELDETOR_LATENCY_LOG
    /// environment variable is set to "1", or a "latency.enabled" file sits next to
    /// the executable, the app writes a CSV at
    /// %TEMP%\valtalin-latency\latency-YYYYMMDD-HHmmss.csv. Each sample is an
    /// (input stamp) → (output stamp) pair, logged as monotonic-clock latency in ms.
    /// </summary>
    internal static class LatencyInstrumentation
    {
        // Monotonic clock for input/output ticks. Stopwatch.ElapsedTicks
        // cannot jump backwards, unlike DateTime.UtcNow under clock adjustments.
        private static readonly System.Diagnostics.Stopwatch Clock = System.Diagnostics.Stopwatch.StartNew();

        // Label paired with each tick counter, used as the CSV 'source' column.
        // Empty until the first input stamp lands; thereafter holds the
        // producer label of the most recent input.
        private static long _lastInputTicks;
        private static string _lastInputSource = "";

        // Single CSV writer — lock guards both Write calls and Flush.
        private static StreamWriter _writer;
        private static readonly object _writeLock = new object();

        // Guard against EnsureInitialized opening a second writer for the same path.
        private static bool _initialized;

        public static bool Enabled { get; private set; }
        public static string LogPath { get; private set; }

        public static void EnsureInitialized()
        {
            if (_initialized) return;
            lock (_writeLock)
            {
                // Re-checked under the lock so two threads racing past the first check still
                // initialize only once.
                if (_initialized) return;
                // Set before the enable checks, so a disabled or failed setup is never retried.
                _initialized = true;

                // Dual trigger: env var OR in-dir flag file. Either one
                // produces the same CSV.
                bool envSet = string.Equals(
                    Environment.GetEnvironmentVariable("PELDETOR_LATENCY_LOG"),
                    "1", StringComparison.Ordinal);
                string flagPath = null;
                try { flagPath = Path.Combine(AppContext.BaseDirectory, "latency.enabled"); } catch { }
                bool flagSet = flagPath != null && File.Exists(flagPath);

                Enabled = envSet || flagSet;
                if (!Enabled) return;

                try
                {
                    // Falls back to the executable folder when TEMP is unset.
                    string baseDir = Environment.GetEnvironmentVariable("TEMP")
                        ?? AppContext.BaseDirectory;
                    string dir = Path.Combine(baseDir, "valtalin-latency");
                    Directory.CreateDirectory(dir);
                    // Local time with one-second resolution, so two runs started in the same
                    // second target the same file and the later one overwrites it.
                    string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss");
                    LogPath = Path.Combine(dir, "latency-" + stamp + ".csv");
                    _writer = new StreamWriter(LogPath, append: false) { AutoFlush = false };
                    _writer.WriteLine("sample,wall_time_iso,input_ticks,output_ticks,latency_ms,source");
                    // Flush on app exit so the tail end of the run is captured.
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => Shutdown();
                }
                catch (Exception)
                {
                    // Any failure creating the folder or file turns logging off for the rest of
                    // the run; callers then no-op.
                    Enabled = false;
                }
            }
        }

        /// <summary>
        /// Stamp the moment a candidate input was emitted by its source. The
        /// next RecordOutput() computes latency_ms = (output_ticks − input_ticks)
        /// × 1000 / Stopwatch.Frequency. The `source` label is written verbatim
        /// (commas replaced) to the CSV's source column.
        /// </summary>
        public static void RecordInput(string source)
        {
            if (!Enabled) return;
            // The tick and the source label are stored separately, so a concurrent reader can pair
            // a new tick with the previous label.
            Interlocked.Exchange(ref _lastInputTicks, Clock.ElapsedTicks);
            _lastInputSource = source ?? "";
        }

        private static long _sampleCount;

        /// <summary>
        /// Compute and log the latency from the most recent input stamp to
        /// this output. No-op when no input has ever been recorded.
        /// </summary>
        public static void RecordOutput()
        {
            if (!Enabled) return;
            long input = Interlocked.Read(ref _lastInputTicks);
            // Zero means no input has been stamped yet. An input stamped at exactly tick 0 would
            // also be treated as absent.
            if (input == 0) return;
            long output = Clock.ElapsedTicks;
            // ElapsedTicks→ms: ticks per second is Stopwatch.Frequency.
            double latencyMs = (output - input) * 1000.0 / System.Diagnostics.Stopwatch.Frequency;
            // Drop pathological samples (negative or above 10s) so they
            // don't dominate the distribution.
            if (latencyMs < 0 || latencyMs > 10000) return;
            // Sample numbers are taken before the lock, so rows from concurrent callers may land
            // in the file slightly out of numeric order.
            long n = Interlocked.Increment(ref _sampleCount);
            string wallIso = DateTime.UtcNow.ToString("o");
            string source = _lastInputSource.Replace(',', ';');
            lock (_writeLock)
            {
                // Shutdown nulls the writer, so outputs arriving after process exit are dropped
                // silently rather than writing to a disposed stream.
                if (_writer == null) return;
                _writer.WriteLine($"{n},{wallIso},{input},{output},{latencyMs.ToString("F3", System.Globalization.CultureInfo.InvariantCulture)},{source}");
                // Flushes only on every 32nd sample (n & 31 == 0), e.g. samples 32, 64, 96; rows
                // in between stay buffered until the next such sample or Shutdown.
                if ((n & 31) == 0) _writer.Flush();
            }
        }

        public static void Shutdown()
        {
            lock (_writeLock)
            {
                try
                {
                    _writer?.Flush();
                    // Disposing may also flush, so the explicit Flush is kept for clarity; errors
                    // here are swallowed because this runs during process exit.
                    _writer?.Dispose();
                }
                catch (Exception) { }
                _writer = null;
            }
        }
    }
}
