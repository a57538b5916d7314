using System;
using System.Net;
using System.Net.Sockets;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    /// <summary>
    /// The profile values used where nothing else is given: the registry readers fall back to
    /// them field by field, and constructor arguments left null take them. Each object here is
    /// built with every argument given, so building one never reads Defaults while Defaults is
    /// still being set up. The built-in presets live in the PublicFunctions constructor, which
    /// needs a running instance, so they cannot be read from here; the model viewer default is the
    /// parameterless ModelViewer, which already holds its values.
    /// </summary>
    public static class Defaults
    {
        public static ThreeAxis defaultThreeAxis = new ThreeAxis(0f);
        public static ThreeAxisBool defaultThreeAxisBool = new ThreeAxisBool(false);
        public static Version defaultVersion = new Version(0, 0, 0, 0);

        public static Input defaultInput = new Input(
            "Default",
            0,
            new Input.StartStopSignal(0, 0, "", "", new Input.BytePos()),
            new Input.StartStopSignal(0, 0, "", "", new Input.BytePos()),
            new ComPortSettings("", 4, 3, 0, 0, false, true, true, false, false, false, "", ""),
            new Input.TxtSettings("", 10f, false, false),
            new Input.UdpSocket(11000, GetLocalIPAddress(), false, "", "", Input.UdpFormat.Raw, 0),
            new Input.DataPlane(
                new Input.SourceIncludes(false, false, true, true, true, false, true, false),
                Input.SDKType.None, Input.DataFormat.String, Input.Delimiter.NewLine, Input.Delimiter.Comma,
                false, false, false, false, Input.Delimiter.Colon, Input.Delimiter.Period,
                Input.TimeType.Elapsed, new Input.BytePos(),
                Input.FrameAddition.None, Input.Delimiter.Period, new Input.BytePos(),
                Input.ResponseType.None, Input.DataType.NotIncl, "", "<", ">",
                Unit.Degrees,
                true, true, true,
                Input.Order.First, new Input.BytePos(),
                Input.Order.Second, new Input.BytePos(),
                Input.Order.Third, new Input.BytePos(),
                new ThreeAxis(0.1f), new ThreeAxis(1f),
                Input.KinematicState.Velocity, new ThreeAxisBool(false),
                true, Input.RotationOrder.ZYX, false),
            new Input.DataHeadset(
                false,
                new Input.SourceIncludes(false, false, false, false, false, true, false, false),
                Input.DataFormat.String, Input.Delimiter.NewLine, Input.Delimiter.Comma,
                Unit.Degrees,
                false, true, false,
                Input.Order.First, new Input.BytePos(),
                Input.Order.Second, new Input.BytePos(),
                Input.Order.Third, new Input.BytePos(),
                new ThreeAxisBool(false), new ThreeAxisBool(false),
                Input.RotationOrder.ZYX, true),
            new Input.DataCheck(true, 10),
            null);

        public static HardwareMode defaultHardwareMode = new HardwareMode(
            "Default", "", 0, "", "", 0, new Version(0, 0, 0), false, true,
            10, 10, 10, 1, 7, 4, 4,
            1, 1, 1, 0,
            1, 2, 2, 1,
            1, 100, 10,
            new ComPortSettings("", 9, 3, 0, 0, false, true, true, false, false, false, "", ""));

        public static ModelViewer defaultModelViewer = new ModelViewer();

        public static DataLog defaultDataLog = new DataLog(
            "Default", false, "", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "", "", "", "",
            false, true,
            true, true, true, true, true, true, false,
            new ThreeAxisBool(true), new ThreeAxisBool(true), new ThreeAxisBool(true), new ThreeAxisBool(true),
            true, true, true, true, true);

        public static Settings defaultSettings = new Settings(
            "Default", true, "",
            new Settings.GraphicsSettings(100, 100, 10, false, false, true, true, true, true),
            new Settings.StimSettings(100, 1f, 1, 0f, 4f),
            new Settings.TrackbarDivisions(10, 10, 10, 10),
            Input.KinematicState.Velocity,
            new ThreeAxisBool(false),
            SensitivityModel.Linear);

        public static User defaultUser = new User("Default",
            new ThreeAxis(1f), new ThreeAxis(1f), new ThreeAxis(50f),
            true, true,
            1000f, new ThreeAxis(1000f));

        public static Camera defaultCamera = new Camera("Default", "", "", "", "");

        public static Txtfile defaultTxtfile = new Txtfile("", DateTime.MinValue);

        public static Input.NoisePreset defaultNoisePreset = new Input.NoisePreset("Default");

        public static GameController defaultGC = new GameController("Game Controller");

        /// <summary>
        /// The first IPv4 address of this machine, or loopback when it has none. It is looked up
        /// on each call, so a profile built later gets the address of that moment.
        /// </summary>
        public static IPAddress GetLocalIPAddress()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork) return address;
                }
            }
            catch (SocketException) { }
            return IPAddress.Loopback;
        }
    }
}
