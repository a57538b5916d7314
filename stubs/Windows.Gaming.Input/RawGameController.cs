// Stand-in for the WinRT class Windows.Gaming.Input.RawGameController: one game controller for
// each text file named in the environment variable GAMECONTROLLER_STANDIN_FILE (several names
// separated by ':'). No variable or no file: no controller. The files are looked at once a second;
// a controller that appears raises RawGameControllerAdded, one that goes (or changes name, ids or
// counts) raises RawGameControllerRemoved. GetCurrentReading reads its file again on every call,
// so editing it presses buttons and moves axes. Two controllers need different product or vendor
// ids: the program tells them apart by those.
//
// File format, one "key: value" (or "key = value") a line, '#' starts a comment:
//   name: Stand-in Gamepad         DisplayName (required)
//   product: 0x02FF                HardwareProductId (decimal, or hex with 0x)
//   vendor: 0x045E                 HardwareVendorId
//   buttons: 0 0 1 0 0 0           one 0/1 per button; their number is ButtonCount
//   switches: Center Up            one position name (or number) per switch; SwitchCount
//   axes: 0.5 0.5 0.5 0.5          one value 0..1 per axis (0.5 = centred); AxisCount
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace Windows.Gaming.Input
{
    public sealed class RawGameController
    {
        public const string FileVariable = "GAMECONTROLLER_STANDIN_FILE";

        static readonly object sync = new object();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Dictionary<string, RawGameController> connected = new Dictionary<string, RawGameController>();
        static readonly Timer watcher;

        public static event EventHandler<RawGameController> RawGameControllerAdded;
        public static event EventHandler<RawGameController> RawGameControllerRemoved;

        static RawGameController()
        {
            foreach (string path in Paths())
            {
                var found = FromFile(path);
                if (found != null) connected[path] = found;
            }
            watcher = new Timer(_ => Watch(), null, 1000, 1000);
        }

        public static IReadOnlyList<RawGameController> RawGameControllers
        {
            get
            {
                lock (sync)
                {
                    return Paths().Where(connected.ContainsKey).Select(path => connected[path]).ToArray();
                }
            }
        }

        public string DisplayName { get; private set; }
        public ushort HardwareProductId { get; private set; }
        public ushort HardwareVendorId { get; private set; }
        public int ButtonCount => buttons.Length;
        public int SwitchCount => switches.Length;
        public int AxisCount => axes.Length;

        string path;
        bool[] buttons = new bool[0];
        GameControllerSwitchPosition[] switches = new GameControllerSwitchPosition[0];
        double[] axes = new double[0];

        /// <summary>
        /// Fills the arrays from the file as it is now; a file that cannot be read leaves the last
        /// reading. Returns the time of the reading in microseconds.
        /// </summary>
        public ulong GetCurrentReading(bool[] buttonArray, GameControllerSwitchPosition[] switchArray, double[] axisArray)
        {
            var now = FromFile(path);
            lock (this)
            {
                if (now != null)
                {
                    Array.Copy(now.buttons, buttons, Math.Min(now.buttons.Length, buttons.Length));
                    Array.Copy(now.switches, switches, Math.Min(now.switches.Length, switches.Length));
                    Array.Copy(now.axes, axes, Math.Min(now.axes.Length, axes.Length));
                }
                Array.Copy(buttons, buttonArray, Math.Min(buttons.Length, buttonArray.Length));
                Array.Copy(switches, switchArray, Math.Min(switches.Length, switchArray.Length));
                Array.Copy(axes, axisArray, Math.Min(axes.Length, axisArray.Length));
            }
            return (ulong)(clock.ElapsedTicks * (1e6 / Stopwatch.Frequency));
        }

        static void Watch()
        {
            foreach (string path in Paths())
            {
                bool present = File.Exists(path);
                var found = present ? FromFile(path) : null;
                // A file that is there but cannot be read is most likely being written: look again
                // next time.
                if (present && found == null)
                    continue;

                RawGameController gone = null, come = null;
                lock (sync)
                {
                    connected.TryGetValue(path, out var before);
                    if (before != null && (found == null || !found.SameDevice(before)))
                    {
                        gone = before;
                        connected.Remove(path);
                    }
                    if (!connected.ContainsKey(path) && found != null)
                    {
                        come = found;
                        connected[path] = found;
                    }
                }
                if (gone != null)
                    RawGameControllerRemoved?.Invoke(null, gone);
                if (come != null)
                    RawGameControllerAdded?.Invoke(null, come);
            }
        }

        bool SameDevice(RawGameController other)
        {
            return DisplayName == other.DisplayName && HardwareProductId == other.HardwareProductId && HardwareVendorId == other.HardwareVendorId &&
                   ButtonCount == other.ButtonCount && SwitchCount == other.SwitchCount && AxisCount == other.AxisCount;
        }

        /// <summary>The files the variable names, in its order.</summary>
        static List<string> Paths()
        {
            string paths = Environment.GetEnvironmentVariable(FileVariable) ?? "";
            return paths.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
        }

        /// <summary>
        /// The controller the file describes, or null when there is no readable file with a name.
        /// </summary>
        static RawGameController FromFile(string path)
        {
            try
            {
                var controller = new RawGameController { path = path };
                foreach (string rawLine in File.ReadAllLines(path))
                {
                    string line = rawLine.Split('#')[0];
                    int colon = line.IndexOfAny(new[] { ':', '=' });
                    if (colon < 0)
                        continue;

                    string key = line.Substring(0, colon).Trim().ToLowerInvariant();
                    string value = line.Substring(colon + 1).Trim();
                    string[] items = value.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    switch (key)
                    {
                        case "name":
                            controller.DisplayName = value;
                            break;
                        case "product":
                            controller.HardwareProductId = ParseId(value);
                            break;
                        case "vendor":
                            controller.HardwareVendorId = ParseId(value);
                            break;
                        case "buttons":
                            controller.buttons = Array.ConvertAll(items, item => item == "1" || item.Equals("true", StringComparison.OrdinalIgnoreCase));
                            break;
                        case "switches":
                            controller.switches = Array.ConvertAll(items, item => (GameControllerSwitchPosition)Enum.Parse(typeof(GameControllerSwitchPosition), item, true));
                            break;
                        case "axes":
                            controller.axes = Array.ConvertAll(items, item => double.Parse(item, NumberStyles.Float, CultureInfo.InvariantCulture));
                            break;
                    }
                }
                return controller.DisplayName == null ? null : controller;
            }
            catch (Exception)
            {
                return null;
            }
        }

        static ushort ParseId(string value)
        {
            return value.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? ushort.Parse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                : ushort.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
