/*
 * Calls the native core's exported functions through the program's import declarations and checks
 * the results against hand-worked values. Each test builds its own input (numbers, text lines,
 * temporary files or an electrode group), passes it in, and compares return codes, out parameters
 * or the contents of native buffers. The file tests work in a fresh temporary folder that each
 * test deletes at its end. The buffer from TxtFileToMemory goes back through FreeMemoryByte. The
 * stimulation test depends on the out parameters keeping their values from one call to the next.
 */
using System.IO;
using System.Runtime.InteropServices;
using _norvoNo;
using static _norvoNo.PeldeTorProgram;

namespace PeldeTor.Tests
{
    /// <summary>
    /// The native core (libvaltaLinCppDLL.so beside the program) through the program's own
    /// imports: the clamping and packing the trackbars and electrode bytes rest on, the text-line
    /// and text-file readers, the stimulation ramp and the raw camera text conversion.
    /// </summary>
    public unsafe class NativeCoreTests
    {
        [Fact]
        public void RangeChecksClampAndTrackbarsRoundToTheNextMark()
        {
            // Values outside the range are pulled to the nearer bound: 130 in -100..100 gives 100
            // and -130 gives -100. The float form does the same within 0..1.
            Assert.Equal(100, _CppDLL.CheckRangeInt(130, -100, 100, true));
            Assert.Equal(-100, _CppDLL.CheckRangeInt(-130, -100, 100, true));
            Assert.Equal(1f, _CppDLL.CheckRangeFloat(1.3f, 0f, 1f, true));
            Assert.Equal(0f, _CppDLL.CheckRangeFloat(-0.2f, 0f, 1f, true));

            // The span -20..20 with 4 marks puts the marks 10 apart, so 3 moves up to 10 when the
            // first flag is true and to 0 when it is false. A value on the top bound stays at 20.
            // With 0..70 and 7 marks the marks are again 10 apart, so 33 moves up to 40.
            Assert.Equal(10, _CppDLL.RoundTrackbarCpp(true, 3, -20, 20, 4));
            Assert.Equal(0, _CppDLL.RoundTrackbarCpp(false, 3, -20, 20, 4));
            Assert.Equal(20, _CppDLL.RoundTrackbarCpp(true, 20, -20, 20, 4));
            Assert.Equal(40, _CppDLL.RoundTrackbarCpp(true, 33, 0, 70, 7));
        }

        [Fact]
        public void FloatToByteScalesByTheSpanAndRoundTrips()
        {
            // The min..max span maps onto ±127: 1 and -1 over 0..1 give ±127, and 2.5 over 0..5 is
            // 63.5, which rounds to 64. A value of 0 with a minimum of 0.5 gives 0.
            Assert.Equal(127, _CppDLL.ConvertFloatToByte(1f, 0f, 1f));
            Assert.Equal(-127, _CppDLL.ConvertFloatToByte(-1f, 0f, 1f));
            Assert.Equal(0, _CppDLL.ConvertFloatToByte(0f, 0.5f, 8f));
            Assert.Equal(64, _CppDLL.ConvertFloatToByte(2.5f, 0f, 5f));
            // Every signed value from -127 to 127 must survive the trip byte→float→byte over span
            // 0..5, so the two conversions have to round the same way.
            for (int b = -127; b <= 127; b++)
                Assert.Equal(b, _CppDLL.ConvertFloatToByte(_CppDLL.ConvertByteToFloat((sbyte)b, 0f, 5f), 0f, 5f));
        }

        [Fact]
        public void StripInDataReadsAGoodLineAndCodesMalformedOnes()
        {
            // Helper for the error cases: only the delimiter code and the four timed flags vary,
            // and all outputs are discarded.
            int Strip(string line, int valDelim = 4, bool timed = false) =>
                _CppDLL.StripInData(line, 1, valDelim, timed, timed, timed, timed, out _, out _, out _, out _);

            // A well-formed line with a trailing newline returns 0 and fills yaw, pitch and roll.
            // The time stays 0 when no time column is read.
            Assert.Equal(0, _CppDLL.StripInData("1.5,-2,3\n", 1, 4, false, false, false, false, out float y, out float p, out float r, out double t));
            Assert.Equal((1.5f, -2f, 3f, 0d), (y, p, r, t));
            // Each kind of malformed line has its own non-zero code: 2 for too few values, 3 for
            // too many, 5 for a non-number, 1 for an empty line or delimiter code 99, 4 for a time
            // field that is not a time, and 6 for a time with too few parts.
            Assert.Equal(2, Strip("1,2"));
            Assert.Equal(3, Strip("1,2,3,4"));
            Assert.Equal(5, Strip("1,x,3"));
            Assert.Equal(1, Strip(""));
            Assert.Equal(1, Strip("1,2,3", valDelim: 99));
            Assert.Equal(4, Strip("abc,1,2,3", timed: true));
            Assert.Equal(6, Strip("12:30,1,2,3", timed: true));

            // The parts add up as 1×3600 + 2×60 + 3.25 = 3723.25 seconds.
            Assert.Equal(0, _CppDLL.StripInData("01:02:03.250 1 2 3", 1, 0, true, true, true, true, out _, out _, out _, out t));
            Assert.Equal(3723.25, t, 6);
        }

        [Fact]
        public void TxtFileToMemoryPacksRowsAndReportsErrors()
        {
            // A unique folder name keeps repeated or parallel runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "PeldeTorTxt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string good = Path.Combine(dir, "good.txt"), header = Path.Combine(dir, "header.txt"), badTime = Path.Combine(dir, "badtime.txt");
            // The good file has a profile line and a column header before three rows timed 1.000,
            // 1.020 and 1.050 s.
            File.WriteAllText(good, "Input Profile\tDefault\nTime\tYaw\tPitch\tRoll\n00:00:01.000\t0.5\t-1\t0\n00:00:01.020\t0.25\t0.1\t1\n00:00:01.050\t0\t0\t-0.5\n");
            File.WriteAllText(header, "Time\tYaw\tPitch\tRoll\n");
            File.WriteAllText(badTime, "1:2\t0.1\t0.2\t0.3\n");

            // Both header lines are skipped, which leaves 3 rows, and the gaps of 20 and 30 ms
            // average to 25. Each row packs as three bytes (yaw, pitch, roll), so index 5 is the
            // second row's roll (1 → 127), and 0.5 becomes 64.
            sbyte* pArray = _CppDLL.TxtFileToMemory(good, 0, true, true, true, true, out int rows, out double avg, out int err);
            Assert.Equal((0, 3, 25.0), (err, rows, Math.Round(avg, 6)));
            Assert.Equal(((sbyte)64, (sbyte)-127, (sbyte)127), (pArray[0], pArray[1], pArray[5]));
            // FreeMemoryByte returns 1 when it releases a buffer and 0 for null.
            Assert.Equal(1, _CppDLL.FreeMemoryByte(pArray));
            Assert.Equal(0, _CppDLL.FreeMemoryByte(null));

            // On failure the call returns null and codes the cause in err: -1 for a missing file,
            // -2 for a header with no rows, and -6 for the time "1:2".
            Assert.True(_CppDLL.TxtFileToMemory(Path.Combine(dir, "missing.txt"), 0, true, true, true, true, out _, out _, out err) == null);
            Assert.Equal(-1, err);
            Assert.True(_CppDLL.TxtFileToMemory(header, 0, true, true, true, true, out _, out _, out err) == null);
            Assert.Equal(-2, err);
            Assert.True(_CppDLL.TxtFileToMemory(badTime, 0, true, true, true, true, out _, out _, out err) == null);
            Assert.Equal(-6, err);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StimCalculationRampsElectrodesToExactlyZeroWithZeroInput()
        {
            // Every electrode and path include is switched on, so each output can carry current.
            var g = new ElectrodeGroup();
            g.e1.incl = g.e2.incl = g.e3.incl = g.e4.incl = 1;
            g.yaw.incl = g.pitchLeft.incl = g.pitchRight.incl = g.rollLeft.incl = g.rollRight.incl = g.residual.incl = 1;
            // Every tick passes the same fixed settings, and only yaw varies. The outputs are
            // written back into the group, so the next call starts from them.
            void Tick(float yaw) => _CppDLL.StimCalculation(yaw, 0, 0, 2, 2, 2, 1000, 1000, 1000, 1000, 0, 1, 1, 1, 1, 0, 0.02f, 0, 0.05f, 0.1f,
                g.yaw.incl, g.pitchLeft.incl, g.pitchRight.incl, g.rollLeft.incl, g.rollRight.incl, g.residual.incl,
                out g.yaw.val, out g.pitchLeft.val, out g.pitchRight.val, out g.rollLeft.val, out g.rollRight.val, out g.residual.val,
                out g.e1.incl, out g.e2.incl, out g.e3.incl, out g.e4.incl,
                out g.e1.val, out g.e2.val, out g.e3.val, out g.e4.val);

            // The onset rate limits each step from the value the out parameter already holds.
            Tick(1);
            // One step from 0 at the onset rate of 0.05 gives 0.05.
            Assert.Equal(0.05f, g.yaw.val, 5);
            // After 101 ticks at full yaw, the ramp has reached 2 on e2 and -2 on e3.
            for (int i = 0; i < 100; i++) Tick(1);
            Assert.Equal((2f, -2f), (g.e2.val, g.e3.val));

            int ticks = 0;
            // The 200-tick cap ends the loop if the ramp never lands exactly on zero, and the
            // checks after the loop then fail.
            while (ticks < 200 && (g.e1.val != 0 || g.e2.val != 0 || g.e3.val != 0 || g.e4.val != 0))
            {
                Tick(0);
                ticks++;
            }
            Assert.Equal((0f, 0f, 0f, 0f), (g.e1.val, g.e2.val, g.e3.val, g.e4.val));
            // Needing at least 2 ticks shows that the current falls along the ramp rather than
            // dropping at once.
            Assert.InRange(ticks, 2, 199);
            g.yaw.incl = 0; // a path whose include is 0 carries no current
            Tick(1);
            Assert.Equal((0f, 0f, 0f), (g.yaw.val, g.e2.val, g.e3.val));
        }

        [Fact]
        public void ConvertInsta360txtWritesNormalisedRowsFromRawText()
        {
            // A unique folder name keeps repeated or parallel runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "PeldeTorRaw" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string raw = Path.Combine(dir, "raw.txt"), converted = Path.Combine(dir, "converted.txt");
            // The raw text holds a header, two samples between the markers, and one sample whose
            // values do not parse.
            File.WriteAllText(raw, "header\nt=100;v=[1, -2, 0.5]\nt=110;v=[2,0,-1]\nt=120;v=[bad]\n");

            // The strings are the time start and end markers and the value start and end markers.
            // The status comes back as a pointer to an ANSI string.
            IntPtr status = ConvertRawText.ConvertInsta360txt(raw, converted, "t=", ";", "v=[", "]", true);
            Assert.Equal("Converted 2 samples (1 skipped), peak 2", Marshal.PtrToStringAnsi(status));
            // Times become relative to the first sample (100→0, 110→10), and values are divided by
            // the peak 2, so 1, -2, 0.5 become 0.5, -1, 0.25.
            Assert.EndsWith("0.000\t0.500\t-1.000\t0.250\n10.000\t1.000\t0.000\t-0.500\n", File.ReadAllText(converted));
            // An empty time marker makes the status start with "Error".
            Assert.StartsWith("Error", Marshal.PtrToStringAnsi(ConvertRawText.ConvertInsta360txt(raw, converted, "", ";", "v=[", "]", true)));
            Directory.Delete(dir, true);
        }
    }
}
