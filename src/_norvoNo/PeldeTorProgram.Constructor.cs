/*
 * Handles Windows device-change and hotkey messages for the main form, declares the form's shared
 * state, and builds the form. The constructor sets up the UI, helper, workers and timers. It then
 * creates one ApplicationMonitor per simulator and routes each monitor's lifecycle events, tagged
 * with an Input.SDKType, into one shared set of handlers. sdkConfigs holds per-simulator lookup
 * data, and currentSDKConfig selects an entry from it through currentSDKType.
 */
using Silk.NET.Core;
using Silk.NET.OpenXR;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using static _norvoNo.Txtfile;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Only device-change and hotkey messages get extra handling here; every message, handled
        /// or not, still reaches base.WndProc at the end.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                // For WM_DEVICECHANGE, WParam holds the event code (arrival, removal and others)
                // and LParam may point to a broadcast structure.
                int e = (int)m.WParam;
                // The pointer is checked for zero before marshalling, and the common header is
                // read first. Only broadcasts whose device type is a port are then reread as the
                // larger DEV_BROADCAST_PORT layout.
                if (m.LParam != IntPtr.Zero && Marshal.PtrToStructure<DEV_BROADCAST_HDR>(m.LParam).dbch_devicetype == 0x00000003) // DBT_DEVTYP_PORT
                {
                    
                    // Event codes other than arrival and remove-complete fall through with the
                    // name read but unused.
                    string portName = Marshal.PtrToStructure<DEV_BROADCAST_PORT>(m.LParam).dbcp_name;
                    
                    if (e == DBT_DEVICEARRIVAL)
                    {
                        OnDeviceAdded(portName);
                        
                    }
                    else if (e == DBT_DEVICEREMOVECOMPLETE)
                    {
                        OnDeviceRemoved(portName);
                        
                    }
                }
            }
            else if (m.Msg == 0x0312) // WM_HOTKEY
            {
                // Only hotkey id 1 acts, and only while ckboxEnableHotKey is checked; any other id
                // is passed to the base handler without action.
                if (m.WParam.ToInt32() == 1 && ckboxEnableHotKey.Checked) // Hotkey ID
                {
                    RequestStimulationAction(StimulationAction.Toggle);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Read from the executing assembly on every access rather than cached.
        /// </summary>
        private Version PeldeTorVersion => Assembly.GetExecutingAssembly().GetName().Version;
        private string PeldeTorVersionString
        {
            get
            {
                Version version = PeldeTorVersion;
                if (adminUnlock >= 2)
                {
                    return $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
                }
                else
                {
                    return $"{version.Major}.{version.Minor}.{version.Build}";
                }
            }
        }
        public bool updatedManually { get; set; }

        private unsafe sbyte* pArray = null;
        private bool pArrayMemoryFree = true;
        public List<User> usersList = new List<User>();
        public List<Input> inputsList = new List<Input>();
        public List<HardwareMode> hardwareModesList = new List<HardwareMode>();
        public List<Txtfile> txtfilesList = new List<Txtfile>();
        public List<GameController> gameControllersList = new List<GameController>();
        public List<Settings> settingsList = new List<Settings>();
        public List<DataLog> dataLogsList = new List<DataLog>();
        public List<ModelViewer> modelViewersList = new List<ModelViewer>();
        public List<string> availableSTLsList = new List<string>();
        public List<Input.NoisePreset> noisePresetsList = new List<Input.NoisePreset>();
        public NoiseGenerator noiseGenerator = new NoiseGenerator();
        private readonly Stopwatch noiseStopwatch = new Stopwatch();
        /// <summary>
        /// Resolves to the subkey path SOFTWARE\valtaLinGUI, which names no hive, so the hive comes
        /// from whichever registry root opens it.
        /// </summary>
        public string registryLocation = @"SOFTWARE\" + "valtaLinGUI";
        public Input.SDKType currentSDKType = Input.SDKType.None;
        private readonly SerialPort serialPortIn = new SerialPort();
        private readonly SerialPort serialPortHardware = new SerialPort();
        /// <summary>
        /// Holds the same list object as list, not a copy, so changes through either name are seen
        /// by both.
        /// </summary>
        private readonly List<string> unavailablePorts = list;
        /// <summary>
        /// The two states start differently: inputsState at Ready and txtfileState at Ended.
        /// </summary>
        InputState inputsState = InputState.Ready, txtfileState = InputState.Ended;
        private DateTime previousTime = DateTime.Now;
        private readonly Stopwatch stopwatchTxtfile = new Stopwatch();
        private readonly List<int> timeDifferentials = new List<int>();
        ThreeAxis lastTrackbarStateMovement = new ThreeAxis(0), lastTrackbarStateHead = new ThreeAxis(0);
        DynamicRollingAverage elapsedTimeAverage = new DynamicRollingAverage(20);
        /// <summary>
        /// Separate tolerances: 0.001 for positions and 0.00001 for velocities.
        /// </summary>
        float EPSILON_POSITION = 1e-3f, EPSILON_VELOCITY = 1e-5f;
        /// <summary>
        /// These three events start signalled, so a Wait on them returns at once until something
        /// calls Reset.
        /// </summary>
        private readonly ManualResetEventSlim serialPortReadyEvent = new ManualResetEventSlim(initialState: true);
        private readonly ManualResetEventSlim udpPortReadyEvent = new ManualResetEventSlim(initialState: true);
        private readonly ManualResetEventSlim formClosingEvent = new ManualResetEventSlim(initialState: true);
        readonly int[] baudRateArray = new int[] { 300, 1200, 2400, 4800, 9600, 14400, 19200, 38400, 57600, 115200, 128000, 256000, 460800, 921600 };
        readonly int[] dataBitsArray = new int[] { 5, 6, 7, 8 };
        /// <summary>
        /// Stop bits include 1.5, which is why this table is float rather than int.
        /// </summary>
        readonly float[] stopBitsArray = new float[] { 1f, 1.5f, 2f };
        readonly string[] parityBitsArray = new string[] { "None", "Even", "Odd" };
        GameController gc1 = new GameController(), gc2 = new GameController();
        string settingsGC = "";
        // GUI Definition Settings
        SettingsGUI settingsGUI = new SettingsGUI();
        // VR Tracking Data
        private IntPtr d3d11Device = IntPtr.Zero;
        /// <summary>
        /// Components are X, Y, Z, W, so (0, 0, 0, 1) is the identity rotation.
        /// </summary>
        Quaternionf initialOrientation = new Quaternionf(0, 0, 0, 1);
        readonly object vrSystemLock = new object();

        /// <summary>
        /// Only MSFS and Prepar3D have entries, so any other SDK type, including the initial None,
        /// has no config. Arrays are ordered lists of candidates: Prepar3D lists SDK and install
        /// folders from v6 down to v4. It also accepts two managed DLL names and two namespaces.
        /// InstallFolderNames is set only for Prepar3D. MSFS differs in requiring the native DLL
        /// and in using replay mode.
        /// </summary>
        readonly Dictionary<Input.SDKType, SDKConfig> sdkConfigs = new Dictionary<Input.SDKType, SDKConfig>
        {
            [Input.SDKType.MSFS] = new SDKConfig
            {
                ProcessName = "FlightSimulator",
                DisplayName = "MSFS",
                ManagedDllNames = new[] { "Microsoft.FlightSimulator.SimConnect.dll" },
                NativeDllName = "SimConnect.dll",
                ManagedRegistryKey = "MSFS_SDK_Managed",
                NativeRegistryKey = "MSFS_SDK_Native",
                SDKFolderNames = new[] { "MSFS SDK", "MSFS 2024 SDK" },
                NamespaceOptions = new[] { "Microsoft.FlightSimulator.SimConnect" },
                RelativePathsManaged = new[] { "SimConnect SDK\\lib\\managed", "lib\\managed" },
                RelativePathsNative = new[] { "SimConnect SDK\\lib", "lib" },
                UsesReplayMode = true,
                RequiresNativeDll = true
            },
            [Input.SDKType.Prepar3D] = new SDKConfig
            {
                ProcessName = "Prepar3D",
                DisplayName = "P3D",
                ManagedDllNames = new[] { "LockheedMartin.Prepar3D.SimConnect.dll", "Microsoft.FlightSimulator.SimConnect.dll" },
                NativeDllName = "SimConnect.dll",
                ManagedRegistryKey = "P3D_SDK_Managed",
                NativeRegistryKey = "P3D_SDK_Native",
                SDKFolderNames = new[] { "Prepar3D v6 SDK", "Prepar3D v5 SDK", "Prepar3D v4 SDK" },
                InstallFolderNames = new[] { "Prepar3D v6", "Prepar3D v5", "Prepar3D v4" },
                NamespaceOptions = new[] { "LockheedMartin.Prepar3D.SimConnect", "Microsoft.FlightSimulator.SimConnect" },
                RelativePathsManaged = new[] {
                    "lib\\SimConnect\\managed",
                    "redist\\Interface\\FSX-SP2-XPACK\\retail\\lib\\managed",
                    "redist\\Interface\\FSX-SP1\\retail\\lib\\managed"
                },
                RelativePathsNative = new[] {
                    "",
                    "lib\\SimConnect",
                    "redist\\Interface\\FSX-SP2-XPACK\\retail\\lib"
                },
                UsesReplayMode = false,
                RequiresNativeDll = false
            },
        };

        /// <summary>
        /// InitializeComponent must run first because every later step touches designer-created
        /// controls. Fonts are applied only after the controls exist.
        /// </summary>
        public unsafe PeldeTorProgram()
        {
            InitializeComponent();

            // settingsGUI is a field initializer, so it is already constructed when the
            // constructor body passes it here.
            _publicFunctions = new PublicFunctions(this, _guiSettingsForm, settingsGUI);
            _publicFunctions.ApplyCustomFonts(this);

            pcboxGC1.Visible = false;
            pcboxGC2.Visible = false;

            // The DataReceived handler is attached before the background workers are created.
            DataReceived += OnDataReceived;
            InitializeBackgroundWorkers();

            // Sets the priority class of the whole process, so it affects all of its threads, not
            // just the UI thread.
            Process currProc = Process.GetCurrentProcess();
            currProc.PriorityClass = ProcessPriorityClass.RealTime;

            InitializeTimers();

            // The process name matches the ProcessName in the MSFS sdkConfigs entry. The lambda
            // defers SDKCheck until the monitor invokes it.
            msfsMonitor = new ApplicationMonitor(
                "FlightSimulator",
                _publicFunctions,
                () => SDKCheck(Input.SDKType.MSFS),
                null
            );
            p3dMonitor = new ApplicationMonitor(
                "Prepar3D",
                _publicFunctions,
                () => SDKCheck(Input.SDKType.Prepar3D),
                null
            );

            // Each subscription wraps a shared handler with its SDK type, so one set of Monitor_
            // methods serves both simulators and branches on the type.
            msfsMonitor.ApplicationMonitoringStarted += () => Monitor_MonitoringStarted(Input.SDKType.MSFS);
            msfsMonitor.ApplicationMonitoringStopped += () => Monitor_MonitoringStopped(Input.SDKType.MSFS);
            msfsMonitor.ApplicationStarted += () => Monitor_ApplicationStarted(Input.SDKType.MSFS);
            msfsMonitor.ApplicationStopped += () => Monitor_ApplicationStopped(Input.SDKType.MSFS);
            msfsMonitor.ApplicationInitializationStarted += () => Monitor_InitializationStarted(Input.SDKType.MSFS);
            msfsMonitor.ApplicationInitialized += () => Monitor_ApplicationInitialized(Input.SDKType.MSFS);
            msfsMonitor.ApplicationTicked += () => Monitor_ApplicationTicked(Input.SDKType.MSFS);

            p3dMonitor.ApplicationMonitoringStarted += () => Monitor_MonitoringStarted(Input.SDKType.Prepar3D);
            p3dMonitor.ApplicationMonitoringStopped += () => Monitor_MonitoringStopped(Input.SDKType.Prepar3D);
            p3dMonitor.ApplicationStarted += () => Monitor_ApplicationStarted(Input.SDKType.Prepar3D);
            p3dMonitor.ApplicationStopped += () => Monitor_ApplicationStopped(Input.SDKType.Prepar3D);
            p3dMonitor.ApplicationInitializationStarted += () => Monitor_InitializationStarted(Input.SDKType.Prepar3D);
            p3dMonitor.ApplicationInitialized += () => Monitor_ApplicationInitialized(Input.SDKType.Prepar3D);
            p3dMonitor.ApplicationTicked += () => Monitor_ApplicationTicked(Input.SDKType.Prepar3D);

            // GlobalTimerTicked is static, so this handler is attached to the class as a whole,
            // not to either monitor instance.
            ApplicationMonitor.GlobalTimerTicked += GlobalTimer_Ticked;

            // The input tab control starts empty, and the hardware control is left with only the
            // serial page.
            tbcntrInput.TabPages.Clear();
            tbcntrlHardware.TabPages.Clear();
            tbcntrlHardware.TabPages.Add(tbpageHardwareSerial);
        }
        /// <summary>
        /// The ContainsKey guard returns null instead of throwing for types without an entry;
        /// callers must handle null while currentSDKType is None.
        /// </summary>
        private SDKConfig currentSDKConfig => sdkConfigs.ContainsKey(currentSDKType) ? sdkConfigs[currentSDKType] : null;

        /// <summary>
        /// Unlike the events above, this one starts unsignalled, so Wait blocks until Set is
        /// called.
        /// </summary>
        ManualResetEventSlim sdkReadyEvent = new ManualResetEventSlim(false);

        bool autoConnectHardware = true, autoSwitchElectrodes = true;

        /// <summary>
        /// ConcurrentQueue lets several threads enqueue and dequeue without extra locking.
        /// </summary>
        readonly ConcurrentQueue<string> outgoingMessages = new ConcurrentQueue<string>();
        readonly CancellationTokenSource commCancellation = new CancellationTokenSource();
        StimState stimState = StimState.Off;
        /// <summary>
        /// Marked volatile so a write on one thread is seen by reads on other threads.
        /// </summary>
        volatile bool electrodesAtZero = true;

        Unit movementUnit = Unit.Normalized;
        Unit previousMovementUnit = Unit.Normalized;
        bool adjustSliders = true;

        // Static UI data containers
        readonly string[,] unitLabels = {
            { "rad", "deg", "%" },
            { "", "/s", "/s²" },
            { "Orientation", "Velocity", "Acceleration" },
            { "Orientations", "Velocities", "Accelerations" }
        };
        readonly UIUpdateData updateData = new UIUpdateData();

        // Timers
        readonly System.Windows.Forms.Timer uiTimer = new System.Windows.Forms.Timer();
        readonly System.Windows.Forms.Timer graphicsTimer = new System.Windows.Forms.Timer();

        public Color backColor = Color.LightSlateGray;
        readonly Color colorWhite = Color.WhiteSmoke;
        readonly Color colorBlack = Color.Black;
        /// <summary>
        /// FromArgb with three arguments gives full alpha of 255.
        /// </summary>
        readonly Color colorGreen = Color.FromArgb(0, 255, 105);
        readonly Color colorBlue = Color.FromArgb(87, 255, 255);
        readonly Color colorGray = Color.FromArgb(100, 100, 100);
        readonly Color colorOrange = Color.FromArgb(255, 75, 0);
        readonly Color colorRed = Color.Red;
        bool glowIncreasing = true;
        readonly int backgroundOpacity = 100;
        readonly int borderOpacity = 150;
        readonly int borderWidth = 2;

        readonly float adjustFontScale = 1f;
        float fontDpiRatio = 1f;
        readonly float groundStimLimit = 1.4f;
    }
}
