/*
 * Holds the state of a Windows Forms main window. It declares Win32 and Direct3D entry points for
 * loading native libraries, creating DXGI and Direct3D 11 devices, registering a global hot key
 * and requesting device-change notifications. Its fields cover profiles, input filters and
 * counters, a UDP client, Silk.NET OpenXR handles with a tracking thread, a simulator connection
 * thread, stimulation parameters, images and the controls themselves. Most of the fields store
 * control bounds and font sizes under several prefixes as fixed reference layouts. The volatile
 * flags, threads, tasks and cancellation sources mean that parts of this state are reached from
 * more than one thread.
 */
namespace _norvoNo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.Eventing.Reader;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Silk.NET.OpenXR;

    public partial class PeldeTorProgram : Form
    {
        // Declaration of constants

        const string PeldeTorDLL = "valtaLinCppDLL.dll";
        /// <summary>
        /// Windows device-broadcast type for a device interface. It goes in the header of the
        /// filter handed to RegisterDeviceNotification, and it appears in the header of
        /// WM_DEVICECHANGE payloads for interface events, where lParam points to a
        /// DEV_BROADCAST_DEVICEINTERFACE structure.
        /// </summary>
        private const int DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;
        /// <summary>
        /// Window message Windows sends on hardware changes. wParam carries the event code, such as
        /// the arrival and removal codes below. For those events lParam points to a structure that
        /// starts with a DEV_BROADCAST_HDR, whose type field tells which structure follows.
        /// Top-level windows get port and volume events without registering, while device-interface
        /// events arrive only after RegisterDeviceNotification.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// wParam value of WM_DEVICECHANGE when a device has been inserted and is ready to use. The
        /// header type still has to be checked, since a port, a volume or an interface can each
        /// arrive with this same code.
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// wParam value sent once a device is fully gone. Code reacting to a disconnection can key
        /// on this value rather than on the query-removal code, which comes earlier and can still
        /// be refused.
        /// </summary>
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        /// <summary>
        /// Header type for a serial or parallel port. When it matches, the payload is a
        /// DEV_BROADCAST_PORT whose name field holds a port name such as COM3, which is the form
        /// System.IO.Ports uses to open a port.
        /// </summary>
        private const int DBT_DEVTYP_PORT = 0x00000003;
        /// <summary>
        /// Identifier given to RegisterHotKey and UnregisterHotKey. Both calls must pass the same
        /// window handle and this same id, and WM_HOTKEY messages report it in wParam. Application
        /// ids must stay within 0x0000 to 0xBFFF, so 1 is valid, and a second hot key would need a
        /// different value.
        /// </summary>
        private const int MYACTION_HOTKEY_ID = 0x0001;

        /// <summary>
        /// Sets the extra directory that LoadLibrary searches for native modules, and
        /// CharSet.Unicode binds the wide-character export. Each call replaces the directory set
        /// earlier instead of adding another, and passing null restores the default search order.
        /// With SetLastError, a false return can be explained through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// Loads a native module by name or path and returns its handle. On failure it returns
        /// IntPtr.Zero, and Marshal.GetLastWin32Error gives the reason. Windows counts the loads of
        /// each module, and once a module is in the process, a later load of the same bare file
        /// name reuses that copy instead of searching again.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Creates a DXGI factory for the interface whose GUID is passed by reference. The int
        /// result is an HRESULT that is negative on failure, so no last-error marshaling is needed.
        /// On success ppFactory holds a COM pointer carrying one reference, which the caller must
        /// release, for example with Marshal.Release.
        /// </summary>
        [DllImport("dxgi.dll")]
        static extern int CreateDXGIFactory1(ref Guid riid, out IntPtr ppFactory);

        /// <summary>
        /// Creates a Direct3D 11 device. Every pointer argument is typed as IntPtr, so IntPtr.Zero
        /// can be passed for the adapter, the software module, the feature-level array, the chosen
        /// feature level and the immediate context. When an adapter pointer is given, driverType
        /// must be the unknown driver type. The result is an HRESULT, and a returned device pointer
        /// carries a COM reference that must be released.
        /// </summary>
        [DllImport("d3d11.dll")]
        static extern int D3D11CreateDevice(IntPtr pAdapter, int driverType, IntPtr software,
            uint flags, IntPtr pFeatureLevels, uint featureLevels, uint sdkVersion,
            out IntPtr ppDevice, IntPtr pFeatureLevel, IntPtr ppImmediateContext);

        /// <summary>
        /// Registers a system-wide key combination for the window handle; fsModifiers combines
        /// modifier flags and vlc is a virtual-key code. It returns false when any registration
        /// already holds that combination, including one made by another process. After a
        /// successful call, pressing the keys posts WM_HOTKEY to this window with the id in wParam.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vlc);

        /// <summary>
        /// Releases a registration made with the same handle and id. A registration belongs to one
        /// window handle, so if the form's handle is destroyed and recreated, the new handle
        /// receives no WM_HOTKEY until the key is registered again.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Asks Windows to send WM_DEVICECHANGE for the device classes described by an unmanaged
        /// filter structure, whose header type is one of the DBT_DEVTYP values above. Flags selects
        /// whether hRecipient is a window handle or a service handle. It returns a notification
        /// handle, or IntPtr.Zero with the error code available through SetLastError.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

        // Declaration of global variables
        public readonly PublicFunctions _publicFunctions;
        /// <summary>
        /// Public fields, so any code holding a reference to this form can read or replace the
        /// active input, user, hardware-mode, text-file, settings and data-log objects directly.
        /// The form gets no notification when that happens, because these are plain fields rather
        /// than properties.
        /// </summary>
        public Input currentInputProfile;
        public User currentUserProfile;
        public HardwareMode currentHardwareMode;
        public Txtfile currentTxtfile;
        public Settings currentSettings;
        public DataLog currentDataLog;
        /// <summary>
        /// Two fields of the same type, one for the plane view and one for the head view, so each
        /// view can hold its own ModelViewer and be updated on its own.
        /// </summary>
        public ModelViewer currentModelViewerPlane;
        public ModelViewer currentModelViewerHead;
        public Input.NoisePreset currentNoisePreset;
        private NoiseSettingsForm _noiseSettingsForm;
        /// <summary>
        /// Starts false. The noise settings window and this flag are separate fields, so holding a
        /// reference to the window does not by itself mean that generation is running.
        /// </summary>
        private bool noiseGeneratorActive = false;
        public int accessType;
        /// <summary>
        /// Starts false. Setting a ComboBox's selection from code raises SelectedIndexChanged just
        /// as a user's choice does, so a flag like this one, set around programmatic updates, lets
        /// the handler tell the two apart.
        /// </summary>
        private bool _isUpdatingSDKCombobox = false;
        /// <summary>
        /// A UdpClient owns one bound socket. Closing or disposing it releases the local port, and
        /// until then another bind to that port fails with a SocketException. A blocking receive on
        /// the client ends with an exception once the client is closed from another thread.
        /// </summary>
        private UdpClient udpClient;
        /// <summary>
        /// Declared double but set from a float literal; 0.0f converts exactly to 0.0, so the
        /// starting value is plain zero.
        /// </summary>
        private double previousTimeDouble = 0.0f; // Keeps track of the last time a quaternion was processed by the PeldeTor processes

        private int txtfileRowCount = 0;

        /// <summary>
        /// Both row fields are plain ints that start at zero, the total by default. Any integer
        /// division by txtfileRowTotal, for example to show progress, needs a non-zero total first,
        /// because dividing an int by zero throws DivideByZeroException.
        /// </summary>
        private int txtfileRowTotal;
        private bool highResolution = false; // This bool is not used yet, included for a priorities sake in possible future additions or versions of the PeldeTor software

        /// <summary>
        /// Stored as a long. If these are 100-nanosecond ticks, an int would overflow after
        /// 2,147,483,647 × 100 ns, about 214.7 seconds, so even a short file run would wrap.
        /// </summary>
        private long previousTicksTxtfile = 0;

        // Debug parameters
        private int skippedLines = 0;

        // Velocity initial conditions and digital filter infrastructures for input data from OpenXR 
        private movingAverage angAccelInput;
        /// <summary>
        /// Separate filter fields for head position and for the plane's orientation position and
        /// velocity. Each stream can therefore keep its own averaging history; feeding two streams
        /// into one instance would mix their samples.
        /// </summary>
        private movingAverage headPosInput;
        private movingAverage planeInputOrientationPos;
        private movingAverage planeInputOrientationVel;
        private bool planePos = false;
        private bool manualAngAccelChange = false;
        private bool manualHeadPosChange = false;

        /// <summary>
        /// One DynamicRollingAverage field per rotation axis, so yaw, pitch and roll can each be
        /// smoothed from their own samples.
        /// </summary>
        private DynamicRollingAverage chnlSmoothYaw;
        private DynamicRollingAverage chnlSmoothPitch;
        private DynamicRollingAverage chnlSmoothRoll;

        /// <summary>
        /// Nullable and initially null, which tells "no earlier body position or velocity yet"
        /// apart from a stored zero vector. Code reading these must handle the null case before
        /// using the value.
        /// </summary>
        private ThreeAxis? lastBodyPosition = null;
        private ThreeAxis? lastBodyVelocity = null;

        /// <summary>
        /// Counter starting at zero. In the default unchecked context it wraps to a negative number
        /// after 2,147,483,647 increments instead of throwing.
        /// </summary>
        private int identicalDataCount = 0;

        private bool isPaused = false;

        /// <summary>
        /// Conversion mode held as a plain int rather than an enum, so the field accepts any
        /// integer; 0 is its starting value.
        /// </summary>
        private int kinematicConversionType = 0;

        /// <summary>
        /// Initial velocities and the previous per-axis sample. They have no initializer, so they
        /// start at the default of ThreeAxis, and the flag after them starts false.
        /// </summary>
        private ThreeAxis initialVelocities;

        private ThreeAxis previousValues;

        private bool updateInitialVelocities = false;

        /// <summary>
        /// In the default unchecked context this int wraps to a negative number after
        /// 2,147,483,647. For example, a 115200-baud link with 8N1 framing delivers about 11,520
        /// bytes per second, so wrapping takes roughly 186,000 seconds, about 51.8 hours.
        /// </summary>
        private int serialDataBytesIn = 0;  // Keeps track of the amount of information sent over serial communication devices

        private int udpDataBytesIn = 0; // Keeps track of the amount of bytes sent over UDP connections

        /// <summary>
        /// Once Cancel is called, a CancellationTokenSource stays cancelled for good. A listener
        /// restarted after a stop therefore needs a new source, and each source holds resources
        /// that Dispose releases.
        /// </summary>
        private CancellationTokenSource udpCancellationTokenSource;
        /// <summary>
        /// Null means no listener task has been created. A Task that faults stores its exception
        /// until it is awaited or inspected, so failures inside the listener do not surface on
        /// their own.
        /// </summary>
        private Task? udpListenerTask = null;

        private bool udpListenerOn = false;

        private int numOfGameControllers = 0;

        private bool isSubMenuOpen = false;

        private bool initGCArrays = false;

        private ToolStripMenuItem openMenuItem;

        /// <summary>
        /// Start and stop values kept as float pairs, one pair for input and one for stimulation.
        /// Fields without an initializer start at 0f, so until they are set each start equals its
        /// stop.
        /// </summary>
        private float startInputVal;
        private float stopInputVal;

        private float startStimVal;
        private float stopStimVal;

        private ConvertRawText _convertRawTextForm;

        /// <summary>
        /// Null until assigned. List&lt;T&gt; is not safe for concurrent writes, so if cameras are
        /// added from more than one thread the list needs outside locking.
        /// </summary>
        private List<Camera> camerasList;

        /// <summary>
        /// Start and end markers kept as strings, so they need parsing before any arithmetic; all
        /// four are null until assigned.
        /// </summary>
        private string timeStart;
        private string timeEnd;
        private string angularStart;
        private string angularEnd;

        public GUI_Settings _guiSettingsForm;

        /// <summary>
        /// Silk.NET OpenXR API object and handles. OpenXR owns its handles in a chain: spaces
        /// belong to the session and the session belongs to the instance. Teardown therefore
        /// destroys both spaces, then the session, then the instance, because destroying a parent
        /// first invalidates its children.
        /// </summary>
        private XR xrApi;
        private Instance xrInstance;
        private Session xrSession;
        /// <summary>
        /// In OpenXR the VIEW reference space follows the headset, while the LOCAL space stays at a
        /// fixed origin. Locating a view space relative to a local space at a given time yields the
        /// head pose at that moment.
        /// </summary>
        private Space xrViewSpace;
        private Space xrLocalSpace;
        /// <summary>
        /// Session state as reported by the runtime, which announces changes through events read
        /// with xrPollEvent. xrBeginSession is valid only once the state is Ready, and xrEndSession
        /// only after it reaches Stopping, so the stored state has to follow those events.
        /// </summary>
        private SessionState xrSessionState;
        /// <summary>
        /// Starts false. An OpenXR session runs between a successful begin and its end, and frame
        /// calls made outside that window fail with a session-not-running error.
        /// </summary>
        private bool xrSessionRunning = false;
        /// <summary>
        /// System identifier that xrGetSystem returns for a form factor. Zero is OpenXR's null
        /// system id, so a zero here means no system has been obtained yet.
        /// </summary>
        private ulong xrSystemId;
        private int xrMonitorCounter = 0;

        /// <summary>
        /// OpenXR orientation with X, Y, Z and W components. Its default value is all zeros, which
        /// is not a valid rotation; the identity orientation is (0, 0, 0, 1). Comparing against a
        /// never-assigned value therefore treats every real pose as different.
        /// </summary>
        private Quaternionf previousOrientation;

        private int identicalMatrixCounter = 0;
        /// <summary>
        /// A Thread is a foreground thread unless IsBackground is set, and a foreground thread
        /// keeps the process alive after the main form closes until its method returns. The running
        /// flag after it starts false.
        /// </summary>
        private Thread openXRTrackingThread;
        private bool isTrackingThreadRunning;
        private bool isHMDConnected = false;
        private bool isHMDLinked = false;

        private bool showOpenXR = false;
        private bool autoConnectHeadset = false;
        private bool isHMDEnabled;

        private bool shouldResetHMD;
        /// <summary>
        /// Counts begin-frame failures in a row, with the limit of 50 declared next to it. The
        /// limit and the sleep interval are constants fixed at compile time, and OPENXRSLEEP_MS is
        /// 2000 milliseconds, which is two seconds.
        /// </summary>
        private int consecutiveBeginFrameFailures = 0;
        private const int MAX_BEGIN_FRAME_FAILURES = 50;
        private const int OPENXRSLEEP_MS = 2000;
        /// <summary>
        /// volatile makes each read of this flag see the latest write when one thread sets it and
        /// another polls it in a loop. It does not make compound updates atomic, so it suits a
        /// one-way shutdown signal.
        /// </summary>
        private volatile bool isShuttingDownVR = false;

        private ApplicationMonitor msfsMonitor;
        private ApplicationMonitor p3dMonitor;

        private SimConnectDynamic simConnectHandler;
        /// <summary>
        /// The managed and native paths are kept apart. A native DLL is found by the Win32 loader,
        /// whose search path SetDllDirectory changes and LoadLibrary uses, while a managed assembly
        /// is resolved by the .NET runtime.
        /// </summary>
        private string managedDllPath;
        private string nativeDllPath;
        /// <summary>
        /// Like the tracking thread, this is a foreground thread unless it is marked as background.
        /// The three flags after it start false.
        /// </summary>
        private Thread simThread;
        private bool isSDKConnected = false;
        private bool isSDKLinked = false;
        private bool autoConnectSDK = false;

        private int applicationMonitorCounter = 0;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject
        /// is set. A handler that touches WinForms controls must therefore go back to the UI thread
        /// with Invoke or BeginInvoke. With AutoReset on, a slow handler can overlap the next tick.
        /// </summary>
        private System.Timers.Timer openXREventTimer;

        private bool newConnection = false;

        private HardwareTestMode hardwareTestMode;
        /// <summary>
        /// Kept as an int rather than a bool, so it can hold more than two states; it starts at
        /// zero.
        /// </summary>
        private int updateHardwareReady = 0;

        private bool hardwareConnected = false;
        private bool multistimEnabled = false;

        private int hardwareDataBytesOut = 0; // Keeps track of the amount of bytes sent to the stimulation hardware

        private int showChannel;

        /// <summary>
        /// volatile, like isShuttingDownVR, for a flag set by one thread and read by another
        /// without a lock.
        /// </summary>
        private volatile bool isDisconnecting = false;

        /// <summary>
        /// Cancellation source for the port search. Like the UDP source it cannot be reset after
        /// Cancel, so each new search needs a fresh instance.
        /// </summary>
        private CancellationTokenSource commSearchCancellation;

        private bool inputsWerePaused = false;

        // valtaLinDLL Input Parameters
        private float chnlWeightYaw;
        private float chnlWeightPitch;
        private float chnlWeightRoll;
        /// <summary>
        /// The hop type and the phantom-yaw type are plain ints, so each selected mode is stored as
        /// a number rather than as an enum member.
        /// </summary>
        private int chnlHopType;
        private int phantomYawType;
        private float singleChnlCutoff;
        private float residualCutoff;
        /// <summary>
        /// sbyte is a signed 8-bit integer from -128 to 127, the .NET match for a C or C++ signed
        /// char passed by value through P/Invoke. Values outside that range must be clamped before
        /// a cast, since an unchecked cast keeps only the low 8 bits; for example, 200 becomes -56.
        /// </summary>
        private sbyte magElecOne;
        private sbyte magElecTwo;
        private sbyte magElecThree;
        private sbyte magElecFour;
        private sbyte electrodeConfig;

        /// <summary>
        /// Filters for perceived values and for the residual current. movingAverage and
        /// movingAverageSingle are different types, so the residual stream uses its own filter
        /// type.
        /// </summary>
        private movingAverage perceivedVals;
        private movingAverageSingle residualCurrentVals;

        /// <summary>
        /// Three ElectrodeGroup fields, primary, secondary and tertiary, declared next to the four
        /// int hardware electrode fields below. The two sets have different types, and these
        /// declarations do not tie them together.
        /// </summary>
        private ElectrodeGroup electrodesPrimary;
        private ElectrodeGroup electrodesSecondary;
        private ElectrodeGroup electrodesTertiary;

        private int hardwareE1;
        private int hardwareE2;
        private int hardwareE3;
        private int hardwareE4;

        private bool showErrors = false;

        /// <summary>
        /// Onset values for sensitivity and for hardware are separate floats. The ThreeAxis fields
        /// after them hold per-axis currents, sensitivities, smoothing values and user impedances,
        /// while the residual impedance has a single float.
        /// </summary>
        private float stimOnsetSens;
        private float stimOnsetHardware;
        private ThreeAxis stimCurrents;
        private ThreeAxis chnlSens;
        private ThreeAxis chnlSmooth;
        private bool channelSmoothing = false;
        private ThreeAxis userImpedance;
        private float residualImpedance;

        private bool disorientationEnabled = false;

        /// <summary>
        /// A long gives 64 bits. If it holds bit flags, masks must be built as 1L &lt;&lt; n,
        /// because 1 &lt;&lt; n is an int shift whose count is taken modulo 32, so 1 &lt;&lt; 32
        /// yields 1 rather than bit 32.
        /// </summary>
        private long pendingFlags = 0;

        /// <summary>
        /// Fonts added to a PrivateFontCollection stay available only while the collection lives.
        /// Font objects made from its families depend on it, so it must outlive them before Dispose
        /// is called.
        /// </summary>
        public PrivateFontCollection privateFontCollection;

        /// <summary>
        /// Images come in positive and negative pairs for each axis. Each System.Drawing.Image
        /// holds an unmanaged GDI+ resource, which Dispose releases at once, or the finalizer
        /// releases later.
        /// </summary>
        private System.Drawing.Image image_rotations_yaw_positive;
        private System.Drawing.Image image_rotations_yaw_negative;
        private System.Drawing.Image image_rotations_pitch_positive;
        private System.Drawing.Image image_rotations_pitch_negative;
        private System.Drawing.Image image_rotations_roll_positive;
        private System.Drawing.Image image_rotations_roll_negative;

        /// <summary>
        /// Fourteen electrode images. Yaw has one positive and one negative image, pitch and roll
        /// each have LS and RS variants for both signs, and the residual has horizontal and
        /// vertical pairs.
        /// </summary>
        private System.Drawing.Image image_electrodes_yaw_positive;
        private System.Drawing.Image image_electrodes_yaw_negative;
        private System.Drawing.Image image_electrodes_pitch_positive_LS;
        private System.Drawing.Image image_electrodes_pitch_positive_RS;
        private System.Drawing.Image image_electrodes_pitch_negative_LS;
        private System.Drawing.Image image_electrodes_pitch_negative_RS;
        private System.Drawing.Image image_electrodes_roll_positive_LS;
        private System.Drawing.Image image_electrodes_roll_positive_RS;
        private System.Drawing.Image image_electrodes_roll_negative_LS;
        private System.Drawing.Image image_electrodes_roll_negative_RS;
        private System.Drawing.Image image_electrodes_residual_horizontal_pos;
        private System.Drawing.Image image_electrodes_residual_horizontal_neg;
        private System.Drawing.Image image_electrodes_residual_vertical_pos;
        private System.Drawing.Image image_electrodes_residual_vertical_neg;

        /// <summary>
        /// Six image fields for GC states. A PictureBox shows whichever Image is assigned to it, so
        /// switching between these references changes the display without loading the files again.
        /// </summary>
        private System.Drawing.Image image_gc_inactive;
        private System.Drawing.Image image_gc_active;
        private System.Drawing.Image image_gc_override;
        private System.Drawing.Image image_gc_stimAdjust;
        private System.Drawing.Image image_gc_add;
        private System.Drawing.Image image_gc_standby;

        /// <summary>
        /// readonly and set to false at its declaration, so it can change only inside a
        /// constructor. The glow color, the red flag and the step counter beside it are ordinary
        /// mutable fields.
        /// </summary>
        private readonly bool glowActive = false;
        private bool glowRed = false;
        private Color glowColor;
        private int glowStep = 0; // Counter to track the number of steps taken by the glow effect

        /// <summary>
        /// A task that is never awaited keeps any exception it throws stored on itself, so failures
        /// in the sender surface only when the task is awaited or inspected.
        /// </summary>
        private Task senderTask;

        private int adminUnlock = 0;

        // Booleans to track the open/closed status of specific tabs which contain user input
        private bool isSDKTabOpen = false;   // Tracks if SDK tab is open
        private bool isComTabOpen = false;   // Tracks if Com Port tab is open
        private bool isUdpTabOpen = false;   // Tracks if UDP tab is open
        private bool isTxtfileTabOpen = false;   // Tracks if text file tab is open
        private bool isTxtfileCurrentTab = false;   // Tracks if text file tab is open in the current form
        private bool isHardwareSettingsTabOpen = false;  // Tracks if Hardware Settings tab is open
        private bool isTestingTabOpen = false;   // Tracks if Testing tab is open
        private bool isImpedanceTabOpen = false;   // Tracks if Impedance tab is open

        private bool isFormMinimized = false;   // Tracks if form is minimized

        /// <summary>
        /// Original bounds, one field per control. Rectangle is a struct, so storing a control's
        /// Bounds copies it, and later moves of the control leave the stored value unchanged. Until
        /// assigned, each field is Rectangle.Empty (0, 0, 0, 0), and scaling that gives a zero
        /// size.
        /// </summary>
        private Rectangle origRectForm;
        /// <summary>
        /// Rectangle coordinates are ints, so scaling them always rounds or truncates. Scaling from
        /// fixed originals rather than from current bounds avoids drift: width 101 scaled by 1.5
        /// and truncated gives 151, and 151 scaled back by 1/1.5 gives 100, not 101.
        /// </summary>
        private Rectangle origRectbtnNoiseStartStop;
        private Rectangle origRectbtnNoiseSettings;
        private Rectangle origRectbtnComClosePort;
        private Rectangle origRectbtnComOpenPort;
        private Rectangle origRectbtnHMDConnect;
        private Rectangle origRectbtnInputSDKEnable;
        private Rectangle origRectbtnInputSDKGuide;
        private Rectangle origRectbtnresetHMD;
        private Rectangle origRectbtnSetInitialVelocity;
        private Rectangle origRectbtnStimulationRunInputs;
        private Rectangle origRectbtnStimulationStart;
        private Rectangle origRectbtnTxtFileLoad;
        private Rectangle origRectbtnUdpCloseSocket;
        private Rectangle origRectbtnUdpOpenSocket;
        private Rectangle origRectbutton1;
        private Rectangle origRectbutton2;
        private Rectangle origRectbutton3;
        private Rectangle origRectckboxAdjustSliders;
        private Rectangle origRectckboxAutoRestart;
        private Rectangle origRectckboxChnlHop;
        private Rectangle origRectckboxChnlSensSync;
        private Rectangle origRectckboxComStartStop;
        private Rectangle origRectckboxDisorient;
        private Rectangle origRectckboxElectrodeCurrentsAutoswitch;
        private Rectangle origRectckboxEnableHeadset;
        private Rectangle origRectckboxEnableHotKey;
        private Rectangle origRectckboxHardwareMultiStim;
        private Rectangle origRectckboxHmdAutoConnect;
        private Rectangle origRectckboxInputSDKAutoConnect;
        private Rectangle origRectckboxLogDataToFile;
        /// <summary>
        /// Thirty-two noise entries: four rows (all, pitch, roll, yaw), each with the same eight
        /// wave and noise kinds. They match the checkbox grid declared further down.
        /// </summary>
        private Rectangle origRectckboxNoiseAllBrownian;
        private Rectangle origRectckboxNoiseAllGaussian;
        private Rectangle origRectckboxNoiseAllPerlin;
        private Rectangle origRectckboxNoiseAllPink;
        private Rectangle origRectckboxNoiseAllSawtooth;
        private Rectangle origRectckboxNoiseAllSine;
        private Rectangle origRectckboxNoiseAllSquare;
        private Rectangle origRectckboxNoiseAllTriangle;
        private Rectangle origRectckboxNoisePitchBrownian;
        private Rectangle origRectckboxNoisePitchGaussian;
        private Rectangle origRectckboxNoisePitchPerlin;
        private Rectangle origRectckboxNoisePitchPink;
        private Rectangle origRectckboxNoisePitchSawtooth;
        private Rectangle origRectckboxNoisePitchSine;
        private Rectangle origRectckboxNoisePitchSquare;
        private Rectangle origRectckboxNoisePitchTriangle;
        private Rectangle origRectckboxNoiseRollBrownian;
        private Rectangle origRectckboxNoiseRollGaussian;
        private Rectangle origRectckboxNoiseRollPerlin;
        private Rectangle origRectckboxNoiseRollPink;
        private Rectangle origRectckboxNoiseRollSawtooth;
        private Rectangle origRectckboxNoiseRollSine;
        private Rectangle origRectckboxNoiseRollSquare;
        private Rectangle origRectckboxNoiseRollTriangle;
        private Rectangle origRectckboxNoiseYawBrownian;
        private Rectangle origRectckboxNoiseYawGaussian;
        private Rectangle origRectckboxNoiseYawPerlin;
        private Rectangle origRectckboxNoiseYawPink;
        private Rectangle origRectckboxNoiseYawSawtooth;
        private Rectangle origRectckboxNoiseYawSine;
        private Rectangle origRectckboxNoiseYawSquare;
        private Rectangle origRectckboxNoiseYawTriangle;
        private Rectangle origRectckboxPathPitchLeft;
        private Rectangle origRectckboxPathPitchRight;
        private Rectangle origRectckboxPathRollLeft;
        private Rectangle origRectckboxPathRollRight;
        private Rectangle origRectckboxPhantomYaw;
        private Rectangle origRectckboxSettingsShowMessages;
        private Rectangle origRectckboxStimPeakSync;
        private Rectangle origRectckboxTxtfileEnableJoystic;
        private Rectangle origRectckboxUdpStartStop;
        private Rectangle origRectcmboxComBaudRate;
        private Rectangle origRectcmboxComPorts;
        private Rectangle origRectcmboxHardwareModeSelection;
        private Rectangle origRectcmboxHardwarePhases;
        private Rectangle origRectcmboxInputSDKSelection;
        private Rectangle origRectcmboxInputSelection;
        private Rectangle origRectcmboxTxtfileSelection;
        private Rectangle origRectcmboxUserSelection;
        private Rectangle origRectgraphTimeChart;
        private Rectangle origRectgpboxAngAccels;
        private Rectangle origRectgpboxChnlHop;
        private Rectangle origRectgpboxChnlSens;
        private Rectangle origRectgpboxChnlSensSmooth;
        private Rectangle origRectgpboxChnlWeights;
        private Rectangle origRectgpboxCutOffs;
        private Rectangle origRectgpboxGraphics;
        private Rectangle origRectgpboxHardwareSettings;
        private Rectangle origRectgpboxHeadPosAngles;
        private Rectangle origRectgpboxInputSettings;
        private Rectangle origRectgpboxInputUnits;
        private Rectangle origRectgpboxMovementInputs;
        private Rectangle origRectgpboxMovementUnits;
        private Rectangle origRectgpboxOpenXR;
        private Rectangle origRectgpboxPhantomYaw;
        private Rectangle origRectgpboxStimPeak;
        private Rectangle origRectgpboxTwoPath;
        private Rectangle origRectgpboxUserSettings;
        private Rectangle origRectscrlbrTxtfile;
        private Rectangle origRectlabel1;
        private Rectangle origRectlblAlpha;
        private Rectangle origRectlblAlphaLeft;
        private Rectangle origRectlblAlphaRight;
        private Rectangle origRectlblAlphaUnit;
        private Rectangle origRectlblAlphaVal;
        private Rectangle origRectlblBeta;
        private Rectangle origRectlblBetaDown;
        private Rectangle origRectlblBetaUnit;
        private Rectangle origRectlblBetaUp;
        private Rectangle origRectlblBetaVal;
        private Rectangle origRectlblBottom;
        private Rectangle origRectlblChnlSensPitch;
        private Rectangle origRectlblChnlSensPitchVal;
        private Rectangle origRectlblChnlSensRoll;
        private Rectangle origRectlblChnlSensRollVal;
        private Rectangle origRectlblChnlSensYaw;
        private Rectangle origRectlblChnlSensYawVal;
        private Rectangle origRectlblChnlWeightPitch;
        private Rectangle origRectlblChnlWeightPitchVal;
        private Rectangle origRectlblChnlWeightRoll;
        private Rectangle origRectlblChnlWeightRollVal;
        private Rectangle origRectlblChnlWeightYaw;
        private Rectangle origRectlblChnlWeightYawVal;
        private Rectangle origRectlblComBaudRate;
        private Rectangle origRectlblComDataBytesIn;
        private Rectangle origRectlblComPort;
        private Rectangle origRectlblComPortSettings;
        private Rectangle origRectlblElectrodeCurrents;
        private Rectangle origRectlblElectrodeFour;
        private Rectangle origRectlblElectrodeOne;
        private Rectangle origRectlblElectrodePitchLeft;
        private Rectangle origRectlblElectrodePitchRight;
        private Rectangle origRectlblElectrodeRollLeft;
        private Rectangle origRectlblElectrodeRollRight;
        private Rectangle origRectlblElectrodeThree;
        private Rectangle origRectlblElectrodeTwo;
        private Rectangle origRectlblElectrodeYaw;
        private Rectangle origRectlblGamma;
        private Rectangle origRectlblGammaLeft;
        private Rectangle origRectlblGammaRight;
        private Rectangle origRectlblGammaUnit;
        private Rectangle origRectlblGammaVal;
        private Rectangle origRectlblHardwareBytesOut;
        private Rectangle origRectlblHardwareImpedancePitch;
        private Rectangle origRectlblHardwareImpedanceResidual;
        private Rectangle origRectlblHardwareImpedanceRoll;
        private Rectangle origRectlblHardwareImpedanceUnitPitch;
        private Rectangle origRectlblHardwareImpedanceUnitRoll;
        private Rectangle origRectlblHardwareImpedanceUnitYaw;
        private Rectangle origRectlblHardwareImpedanceYaw;
        private Rectangle origRectlblHardwareMcSpeed;
        private Rectangle origRectlblHardwareMcSpeedUnit;
        private Rectangle origRectlblHardwareMode;
        private Rectangle origRectlblHardwarePhases;
        private Rectangle origRectlblHmdStatus;
        private Rectangle origRectlblInputProfile;
        private Rectangle origRectlblInputSDKSelection;
        private Rectangle origRectlblPerceivedAngAccels;
        private Rectangle origRectlblPhi;
        private Rectangle origRectlblPhiLeft;
        private Rectangle origRectlblPhiRight;
        private Rectangle origRectlblPhiUnit;
        private Rectangle origRectlblPhiVal;
        private Rectangle origRectlblPsi;
        private Rectangle origRectlblPsiLeft;
        private Rectangle origRectlblPsiRight;
        private Rectangle origRectlblPsiUnit;
        private Rectangle origRectlblPsiVal;
        private Rectangle origRectlblResidualCutoff;
        private Rectangle origRectlblResidualCutOffVal;
        private Rectangle origRectlblSingleChnlThresh;
        private Rectangle origRectlblSingleChnlThreshVal;
        private Rectangle origRectlblStimPeakPitch;
        private Rectangle origRectlblStimPeakPitchVal;
        private Rectangle origRectlblStimPeakRoll;
        private Rectangle origRectlblStimPeakRollVal;
        private Rectangle origRectlblStimPeakYaw;
        private Rectangle origRectlblStimPeakYawVal;
        private Rectangle origRectlblStimulationStatus;
        private Rectangle origRectlblStimulationStatuslbl;
        private Rectangle origRectlblTheta;
        private Rectangle origRectlblThetaDown;
        private Rectangle origRectlblThetaUnit;
        private Rectangle origRectlblThetaUp;
        private Rectangle origRectlblThetaVal;
        private Rectangle origRectlblTimeGraph;
        private Rectangle origRectlblTitle;
        private Rectangle origRectlblTransformedPitchUnit;
        private Rectangle origRectlblTransformedPitchVal;
        private Rectangle origRectlblNoiseColBrownian;
        private Rectangle origRectlblNoiseColGaussian;
        private Rectangle origRectlblNoiseColPerlin;
        private Rectangle origRectlblNoiseColPink;
        private Rectangle origRectlblNoiseColSawtooth;
        private Rectangle origRectlblNoiseColSine;
        private Rectangle origRectlblNoiseColSquare;
        private Rectangle origRectlblNoiseColTriangle;
        private Rectangle origRectlblNoiseGroupNoise;
        private Rectangle origRectlblNoiseGroupWaves;
        private Rectangle origRectlblNoiseRowAll;
        private Rectangle origRectlblNoiseRowPitch;
        private Rectangle origRectlblNoiseRowRoll;
        private Rectangle origRectlblNoiseRowYaw;
        private Rectangle origRectlblTransformedRollUnit;
        private Rectangle origRectlblTransformedRollVal;
        private Rectangle origRectlblTransformedYawUnit;
        private Rectangle origRectlblTransformedYawVal;
        private Rectangle origRectlblTxtfilePeriod;
        private Rectangle origRectlblTxtfilePeriodUnit;
        private Rectangle origRectlblTxtfileTime;
        private Rectangle origRectlblUdpAddress;
        private Rectangle origRectlblUdpDataBytesIn;
        private Rectangle origRectlblUdpListeningPort;
        private Rectangle origRectlblUserProfile;
        private Rectangle origRectpnlBorder;
        private Rectangle origRectpnlDisorientation;
        private Rectangle origRectpnlFront;
        private Rectangle origRectpnlHeadProfileGraphic;
        private Rectangle origRectpnlHeadTopGraphic;
        private Rectangle origRectpnlPhantomYaw;
        private Rectangle origRectpcboxChnlPitchMinus;
        private Rectangle origRectpcboxChnlPitchPlus;
        private Rectangle origRectpcboxChnlRollMinus;
        private Rectangle origRectpcboxChnlRollPlus;
        private Rectangle origRectpcboxChnlYawMinus;
        private Rectangle origRectpcboxChnlYawPlus;
        private Rectangle origRectpcboxComPortSettings;
        private Rectangle origRectpcboxComResetDataCount;
        private Rectangle origRectpcboxDataLogNew;
        private Rectangle origRectpcboxElectrodePitchLeft;
        private Rectangle origRectpcboxElectrodePitchRight;
        private Rectangle origRectpcboxElectrodeResidual;
        private Rectangle origRectpcboxElectrodeRollLeft;
        private Rectangle origRectpcboxElectrodeRollRight;
        private Rectangle origRectpcboxElectrodeYaw;
        private Rectangle origRectpcboxGC1;
        private Rectangle origRectpcboxGC2;
        private Rectangle origRectpcboxHardwareDeleteMode;
        private Rectangle origRectpcboxHardwarePortSettings;
        private Rectangle origRectpcboxHardwareResetDataCount;
        private Rectangle origRectpcboxHardwareSaveMode;
        private Rectangle origRectpcboxInputDataPlane;
        private Rectangle origRectpcboxInputDeleteProfile;
        private Rectangle origRectpcboxInputPathToSDK;
        private Rectangle origRectpcboxInputSaveProfile;
        private Rectangle origRectpcboxLunaLogo;
        private Rectangle origRectpcboxResetSDK;
        private Rectangle origRectpcboxRotationPitch;
        private Rectangle origRectpcboxRotationRoll;
        private Rectangle origRectpcboxRotationYaw;
        private Rectangle origRectpcboxStimPitchMinus;
        private Rectangle origRectpcboxStimPitchPlus;
        private Rectangle origRectpcboxStimRollMinus;
        private Rectangle origRectpcboxStimRollPlus;
        private Rectangle origRectpcboxStimYawMinus;
        private Rectangle origRectpcboxStimYawPlus;
        private Rectangle origRectpcboxTxtfileConvert;
        private Rectangle origRectpcboxTxtfileDeleteTextfile;
        private Rectangle origRectpcboxTxtfileNewTxtfile;
        private Rectangle origRectpcboxUdpResetDataCount;
        private Rectangle origRectpcboxUserDeleteProfile;
        private Rectangle origRectpcboxUserReset;
        private Rectangle origRectpcboxUserSaveProfile;
        private Rectangle origRectpgrsbarComPort;
        private Rectangle origRectpgrsbarFileRun;
        private Rectangle origRectpnlNoiseSeparator;
        private Rectangle origRectpgrsbarHardwarePort;
        private Rectangle origRectpgrsbarHMDEnable;
        private Rectangle origRectpgrsbarInputSDKEnable;
        private Rectangle origRectpgrsbarUdpSocket;
        private Rectangle origRectrdbtnChnlHopAbsVals;
        private Rectangle origRectrdbtnChnlHopSquares;
        private Rectangle origRectrdbtnChnlSens;
        private Rectangle origRectrdbtnChnlSmooth;
        private Rectangle origRectrdbtnElectrodeCurrentsPitchRoll;
        private Rectangle origRectrdbtnElectrodeCurrentsRoll;
        private Rectangle origRectrdbtnElectrodeCurrentsYaw;
        private Rectangle origRectrdbtnHardwareStatus;
        private Rectangle origRectrdbtnInputDeg;
        private Rectangle origRectrdbtnInputPer;
        private Rectangle origRectrdbtnInputRad;
        private Rectangle origRectrdbtnInputSDKStatus;
        private Rectangle origRectrdbtnMovementDeg;
        private Rectangle origRectrdbtnMovementPer;
        private Rectangle origRectrdbtnMovementRad;
        private Rectangle origRectrdbtnYawPhantomAvg;
        private Rectangle origRectrdbtnYawPhantomGreater;
        private Rectangle origRectrdbtnYawPhantomPlus;
        private Rectangle origRectrdbtnYawPhantomSwitch;
        private Rectangle origRectrdbtnYawPhantomYaw;
        private Rectangle origRecttbcntrInput;
        private Rectangle origRecttbcntrlHardware;
        private Rectangle origRecttbpageHardware2ChnlDC;
        private Rectangle origRecttbpageHardwareImpedance;
        private Rectangle origRecttbpageHardwareSerial;
        private Rectangle origRecttbpageInputComPort;
        private Rectangle origRecttbpageInputTxtFile;
        private Rectangle origRecttbpageInputUDP;
        private Rectangle origRecttbpageSDK;
        private Rectangle origRecttbpageTesting;
        private Rectangle origRecttextBox1;
        private Rectangle origRecttxtboxHardwareImpedancePitch;
        private Rectangle origRecttxtboxHardwareImpedanceResidual;
        private Rectangle origRecttxtboxHardwareImpedanceRoll;
        private Rectangle origRecttxtboxHardwareImpedanceYaw;
        private Rectangle origRecttxtboxHardwareMcSpeed;
        private Rectangle origRecttxtboxTxtfilePeriod;
        private Rectangle origRecttxtboxUdpAddress;
        private Rectangle origRecttxtboxUdpListeningPort;
        private Rectangle origRecttrkbarAlpha;
        private Rectangle origRecttrkbarBeta;
        private Rectangle origRecttrkbarChnlSensPitch;
        private Rectangle origRecttrkbarChnlSensRoll;
        private Rectangle origRecttrkbarChnlSensYaw;
        private Rectangle origRecttrkbarChnlWeightPitch;
        private Rectangle origRecttrkbarChnlWeightRoll;
        private Rectangle origRecttrkbarChnlWeightYaw;
        private Rectangle origRecttrkbarGamma;
        private Rectangle origRecttrkbarPhi;
        private Rectangle origRecttrkbarPsi;
        private Rectangle origRecttrkbarResidualCutoff;
        private Rectangle origRecttrkbarSingleChnlThresh;
        private Rectangle origRecttrkbarStimPeakPitch;
        private Rectangle origRecttrkbarStimPeakRoll;
        private Rectangle origRecttrkbarStimPeakYaw;
        private Rectangle origRecttrkbarTheta;

        /// <summary>
        /// Original font sizes in points, one per control, starting at 0f. Font objects are
        /// immutable, so a new size needs a new Font, and the Font constructor throws
        /// ArgumentException for a size of zero or less. These values must therefore be captured
        /// before any font is rebuilt from them.
        /// </summary>
        private float origFontSizeForm;
        /// <summary>
        /// Font sizes are floats, so unlike rectangles they need no rounding; for example, a
        /// 9-point original scaled by 1.25 gives exactly 11.25 points.
        /// </summary>
        private float origFontSizebtnNoiseStartStop;
        private float origFontSizebtnNoiseSettings;
        private float origFontSizebtnComClosePort;
        private float origFontSizebtnComOpenPort;
        private float origFontSizebtnHMDConnect;
        private float origFontSizebtnInputSDKEnable;
        private float origFontSizebtnInputSDKGuide;
        private float origFontSizebtnresetHMD;
        private float origFontSizebtnSetInitialVelocity;
        private float origFontSizebtnStimulationRunInputs;
        private float origFontSizebtnStimulationStart;
        private float origFontSizebtnTxtFileLoad;
        private float origFontSizebtnUdpCloseSocket;
        private float origFontSizebtnUdpOpenSocket;
        private float origFontSizebutton1;
        private float origFontSizebutton2;
        private float origFontSizebutton3;
        private float origFontSizeckboxAdjustSliders;
        private float origFontSizeckboxAutoRestart;
        private float origFontSizeckboxChnlHop;
        private float origFontSizeckboxChnlSensSync;
        private float origFontSizeckboxComStartStop;
        private float origFontSizeckboxDisorient;
        private float origFontSizeckboxElectrodeCurrentsAutoswitch;
        private float origFontSizeckboxEnableHeadset;
        private float origFontSizeckboxEnableHotKey;
        private float origFontSizeckboxHardwareMultiStim;
        private float origFontSizeckboxHmdAutoConnect;
        private float origFontSizeckboxInputSDKAutoConnect;
        private float origFontSizeckboxLogDataToFile;
        private float origFontSizeckboxPathPitchLeft;
        private float origFontSizeckboxPathPitchRight;
        private float origFontSizeckboxPathRollLeft;
        private float origFontSizeckboxPathRollRight;
        private float origFontSizeckboxPhantomYaw;
        private float origFontSizeckboxSettingsShowMessages;
        private float origFontSizeckboxStimPeakSync;
        private float origFontSizeckboxTxtfileEnableJoystic;
        private float origFontSizeckboxUdpStartStop;
        private float origFontSizecmboxComBaudRate;
        private float origFontSizecmboxComPorts;
        private float origFontSizecmboxHardwareModeSelection;
        private float origFontSizecmboxHardwarePhases;
        private float origFontSizecmboxInputSDKSelection;
        private float origFontSizecmboxInputSelection;
        private float origFontSizecmboxTxtfileSelection;
        private float origFontSizecmboxUserSelection;
        private float origFontSizegraphTimeChart;
        private float origFontSizegpboxAngAccels;
        private float origFontSizegpboxChnlHop;
        private float origFontSizegpboxChnlSens;
        private float origFontSizegpboxChnlSensSmooth;
        private float origFontSizegpboxChnlWeights;
        private float origFontSizegpboxCutOffs;
        private float origFontSizegpboxGraphics;
        private float origFontSizegpboxHardwareSettings;
        private float origFontSizegpboxHeadPosAngles;
        private float origFontSizegpboxInputSettings;
        private float origFontSizegpboxInputUnits;
        private float origFontSizegpboxMovementInputs;
        private float origFontSizegpboxMovementUnits;
        private float origFontSizegpboxOpenXR;
        private float origFontSizegpboxPhantomYaw;
        private float origFontSizegpboxStimPeak;
        private float origFontSizegpboxTwoPath;
        private float origFontSizegpboxUserSettings;
        private float origFontSizescrlbrTxtfile;
        private float origFontSizelabel1;
        private float origFontSizelblAlpha;
        private float origFontSizelblAlphaLeft;
        private float origFontSizelblAlphaRight;
        private float origFontSizelblAlphaUnit;
        private float origFontSizelblAlphaVal;
        private float origFontSizelblBeta;
        private float origFontSizelblBetaDown;
        private float origFontSizelblBetaUnit;
        private float origFontSizelblBetaUp;
        /// <summary>
        /// Font sizes for the thirty-two noise checkboxes, in the same four rows of eight as their
        /// rectangles.
        /// </summary>
        private float origFontSizeckboxNoiseAllBrownian;
        private float origFontSizeckboxNoiseAllGaussian;
        private float origFontSizeckboxNoiseAllPerlin;
        private float origFontSizeckboxNoiseAllPink;
        private float origFontSizeckboxNoiseAllSawtooth;
        private float origFontSizeckboxNoiseAllSine;
        private float origFontSizeckboxNoiseAllSquare;
        private float origFontSizeckboxNoiseAllTriangle;
        private float origFontSizeckboxNoisePitchBrownian;
        private float origFontSizeckboxNoisePitchGaussian;
        private float origFontSizeckboxNoisePitchPerlin;
        private float origFontSizeckboxNoisePitchPink;
        private float origFontSizeckboxNoisePitchSawtooth;
        private float origFontSizeckboxNoisePitchSine;
        private float origFontSizeckboxNoisePitchSquare;
        private float origFontSizeckboxNoisePitchTriangle;
        private float origFontSizeckboxNoiseRollBrownian;
        private float origFontSizeckboxNoiseRollGaussian;
        private float origFontSizeckboxNoiseRollPerlin;
        private float origFontSizeckboxNoiseRollPink;
        private float origFontSizeckboxNoiseRollSawtooth;
        private float origFontSizeckboxNoiseRollSine;
        private float origFontSizeckboxNoiseRollSquare;
        private float origFontSizeckboxNoiseRollTriangle;
        private float origFontSizeckboxNoiseYawBrownian;
        private float origFontSizeckboxNoiseYawGaussian;
        private float origFontSizeckboxNoiseYawPerlin;
        private float origFontSizeckboxNoiseYawPink;
        private float origFontSizeckboxNoiseYawSawtooth;
        private float origFontSizeckboxNoiseYawSine;
        private float origFontSizeckboxNoiseYawSquare;
        private float origFontSizeckboxNoiseYawTriangle;
        private float origFontSizelblBetaVal;
        private float origFontSizelblBottom;
        private float origFontSizelblChnlSensPitch;
        private float origFontSizelblChnlSensPitchVal;
        private float origFontSizelblChnlSensRoll;
        private float origFontSizelblChnlSensRollVal;
        private float origFontSizelblChnlSensYaw;
        private float origFontSizelblChnlSensYawVal;
        private float origFontSizelblChnlWeightPitch;
        private float origFontSizelblChnlWeightPitchVal;
        private float origFontSizelblChnlWeightRoll;
        private float origFontSizelblChnlWeightRollVal;
        private float origFontSizelblChnlWeightYaw;
        private float origFontSizelblChnlWeightYawVal;
        private float origFontSizelblComBaudRate;
        private float origFontSizelblComDataBytesIn;
        private float origFontSizelblComPort;
        private float origFontSizelblComPortSettings;
        private float origFontSizelblElectrodeCurrents;
        private float origFontSizelblElectrodeFour;
        private float origFontSizelblElectrodeOne;
        private float origFontSizelblElectrodePitchLeft;
        private float origFontSizelblElectrodePitchRight;
        private float origFontSizelblElectrodeRollLeft;
        private float origFontSizelblElectrodeRollRight;
        private float origFontSizelblElectrodeThree;
        private float origFontSizelblElectrodeTwo;
        private float origFontSizelblElectrodeYaw;
        private float origFontSizelblGamma;
        private float origFontSizelblGammaLeft;
        private float origFontSizelblGammaRight;
        private float origFontSizelblGammaUnit;
        private float origFontSizelblGammaVal;
        private float origFontSizelblHardwareBytesOut;
        private float origFontSizelblHardwareImpedancePitch;
        private float origFontSizelblHardwareImpedanceResidual;
        private float origFontSizelblHardwareImpedanceRoll;
        private float origFontSizelblHardwareImpedanceUnitPitch;
        private float origFontSizelblHardwareImpedanceUnitRoll;
        private float origFontSizelblHardwareImpedanceUnitYaw;
        private float origFontSizelblHardwareImpedanceYaw;
        private float origFontSizelblHardwareMcSpeed;
        private float origFontSizelblHardwareMcSpeedUnit;
        private float origFontSizelblHardwareMode;
        private float origFontSizelblHardwarePhases;
        private float origFontSizelblHmdStatus;
        private float origFontSizelblInputProfile;
        private float origFontSizelblInputSDKSelection;
        private float origFontSizelblPerceivedAngAccels;
        private float origFontSizelblPhi;
        private float origFontSizelblPhiLeft;
        private float origFontSizelblPhiRight;
        private float origFontSizelblPhiUnit;
        private float origFontSizelblPhiVal;
        private float origFontSizelblPsi;
        private float origFontSizelblPsiLeft;
        private float origFontSizelblPsiRight;
        private float origFontSizelblPsiUnit;
        private float origFontSizelblPsiVal;
        private float origFontSizelblResidualCutoff;
        private float origFontSizelblResidualCutOffVal;
        private float origFontSizelblSingleChnlThresh;
        private float origFontSizelblSingleChnlThreshVal;
        private float origFontSizelblStimPeakPitch;
        private float origFontSizelblStimPeakPitchVal;
        private float origFontSizelblStimPeakRoll;
        private float origFontSizelblStimPeakRollVal;
        private float origFontSizelblStimPeakYaw;
        private float origFontSizelblStimPeakYawVal;
        private float origFontSizelblStimulationStatus;
        private float origFontSizelblStimulationStatuslbl;
        private float origFontSizelblTheta;
        private float origFontSizelblThetaDown;
        private float origFontSizelblThetaUnit;
        private float origFontSizelblThetaUp;
        private float origFontSizelblThetaVal;
        private float origFontSizelblTimeGraph;
        private float origFontSizelblTitle;
        private float origFontSizelblTransformedPitchUnit;
        private float origFontSizelblTransformedPitchVal;
        private float origFontSizelblTransformedRollUnit;
        private float origFontSizelblTransformedRollVal;
        private float origFontSizelblTransformedYawUnit;
        private float origFontSizelblTransformedYawVal;
        private float origFontSizelblTxtfilePeriod;
        private float origFontSizelblTxtfilePeriodUnit;
        private float origFontSizelblTxtfileTime;
        private float origFontSizelblUdpAddress;
        private float origFontSizelblUdpDataBytesIn;
        private float origFontSizelblUdpListeningPort;
        private float origFontSizelblUserProfile;
        private float origFontSizepnlBorder;
        private float origFontSizepnlDisorientation;
        private float origFontSizepnlFront;
        private float origFontSizepnlHeadProfileGraphic;
        private float origFontSizepnlHeadTopGraphic;
        private float origFontSizepnlPhantomYaw;
        private float origFontSizepcboxChnlPitchMinus;
        private float origFontSizepcboxChnlPitchPlus;
        private float origFontSizepcboxChnlRollMinus;
        private float origFontSizepcboxChnlRollPlus;
        private float origFontSizepcboxChnlYawMinus;
        private float origFontSizepcboxChnlYawPlus;
        private float origFontSizepcboxComPortSettings;
        private float origFontSizepcboxComResetDataCount;
        private float origFontSizepcboxDataLogNew;
        private float origFontSizepcboxElectrodePitchLeft;
        private float origFontSizepcboxElectrodePitchRight;
        private float origFontSizepcboxElectrodeResidual;
        private float origFontSizepcboxElectrodeRollLeft;
        private float origFontSizepcboxElectrodeRollRight;
        private float origFontSizepcboxElectrodeYaw;
        private float origFontSizepcboxGC1;
        private float origFontSizepcboxGC2;
        private float origFontSizepcboxHardwareDeleteMode;
        private float origFontSizepcboxHardwarePortSettings;
        private float origFontSizepcboxHardwareResetDataCount;
        private float origFontSizepcboxHardwareSaveMode;
        private float origFontSizepcboxInputDataPlane;
        private float origFontSizepcboxInputDeleteProfile;
        private float origFontSizepcboxInputPathToSDK;
        private float origFontSizepcboxInputSaveProfile;
        private float origFontSizepcboxLunaLogo;
        private float origFontSizepcboxResetSDK;
        private float origFontSizepcboxRotationPitch;
        private float origFontSizepcboxRotationRoll;
        private float origFontSizepcboxRotationYaw;
        /// <summary>
        /// Fourteen noise label sizes: eight column labels, two group labels and four row labels,
        /// matching the fourteen noise label rectangles.
        /// </summary>
        private float origFontSizelblNoiseColBrownian;
        private float origFontSizelblNoiseColGaussian;
        private float origFontSizelblNoiseColPerlin;
        private float origFontSizelblNoiseColPink;
        private float origFontSizelblNoiseColSawtooth;
        private float origFontSizelblNoiseColSine;
        private float origFontSizelblNoiseColSquare;
        private float origFontSizelblNoiseColTriangle;
        private float origFontSizelblNoiseGroupNoise;
        private float origFontSizelblNoiseGroupWaves;
        private float origFontSizelblNoiseRowAll;
        private float origFontSizelblNoiseRowPitch;
        private float origFontSizelblNoiseRowRoll;
        private float origFontSizelblNoiseRowYaw;
        private float origFontSizepcboxStimPitchMinus;
        private float origFontSizepcboxStimPitchPlus;
        private float origFontSizepcboxStimRollMinus;
        private float origFontSizepcboxStimRollPlus;
        private float origFontSizepcboxStimYawMinus;
        private float origFontSizepcboxStimYawPlus;
        private float origFontSizepcboxTxtfileConvert;
        private float origFontSizepcboxTxtfileDeleteTextfile;
        private float origFontSizepcboxTxtfileNewTxtfile;
        private float origFontSizepcboxUdpResetDataCount;
        private float origFontSizepcboxUserDeleteProfile;
        private float origFontSizepcboxUserReset;
        private float origFontSizepcboxUserSaveProfile;
        private float origFontSizepgrsbarComPort;
        private float origFontSizepgrsbarFileRun;
        private float origFontSizepgrsbarHardwarePort;
        private float origFontSizepgrsbarHMDEnable;
        private float origFontSizepgrsbarInputSDKEnable;
        private float origFontSizepgrsbarUdpSocket;
        private float origFontSizerdbtnChnlHopAbsVals;
        private float origFontSizerdbtnChnlHopSquares;
        private float origFontSizerdbtnChnlSens;
        private float origFontSizerdbtnChnlSmooth;
        private float origFontSizerdbtnElectrodeCurrentsPitchRoll;
        private float origFontSizerdbtnElectrodeCurrentsRoll;
        private float origFontSizerdbtnElectrodeCurrentsYaw;
        private float origFontSizerdbtnHardwareStatus;
        private float origFontSizerdbtnInputDeg;
        private float origFontSizerdbtnInputPer;
        private float origFontSizerdbtnInputRad;
        private float origFontSizerdbtnInputSDKStatus;
        private float origFontSizerdbtnMovementDeg;
        private float origFontSizerdbtnMovementPer;
        private float origFontSizerdbtnMovementRad;
        private float origFontSizerdbtnYawPhantomAvg;
        private float origFontSizerdbtnYawPhantomGreater;
        private float origFontSizerdbtnYawPhantomPlus;
        private float origFontSizerdbtnYawPhantomSwitch;
        private float origFontSizerdbtnYawPhantomYaw;
        private float origFontSizetbcntrInput;
        private float origFontSizetbcntrlHardware;
        private float origFontSizetbpageHardware2ChnlDC;
        private float origFontSizetbpageHardwareImpedance;
        private float origFontSizetbpageHardwareSerial;
        private float origFontSizetbpageInputComPort;
        private float origFontSizetbpageInputTxtFile;
        private float origFontSizetbpageInputUDP;
        private float origFontSizetbpageSDK;
        private float origFontSizepnlNoiseSeparator;
        private float origFontSizetbpageTesting;
        private float origFontSizetextBox1;
        private float origFontSizetxtboxHardwareImpedancePitch;
        private float origFontSizetxtboxHardwareImpedanceResidual;
        private float origFontSizetxtboxHardwareImpedanceRoll;
        private float origFontSizetxtboxHardwareImpedanceYaw;
        private float origFontSizetxtboxHardwareMcSpeed;
        private float origFontSizetxtboxTxtfilePeriod;
        private float origFontSizetxtboxUdpAddress;
        private float origFontSizetxtboxUdpListeningPort;
        private float origFontSizetrkbarAlpha;
        private float origFontSizetrkbarBeta;
        private float origFontSizetrkbarChnlSensPitch;
        private float origFontSizetrkbarChnlSensRoll;
        private float origFontSizetrkbarChnlSensYaw;
        private float origFontSizetrkbarChnlWeightPitch;
        private float origFontSizetrkbarChnlWeightRoll;
        private float origFontSizetrkbarChnlWeightYaw;
        private float origFontSizetrkbarGamma;
        private float origFontSizetrkbarPhi;
        private float origFontSizetrkbarPsi;
        private float origFontSizetrkbarResidualCutoff;
        private float origFontSizetrkbarSingleChnlThresh;
        private float origFontSizetrkbarStimPeakPitch;
        private float origFontSizetrkbarStimPeakRoll;
        private float origFontSizetrkbarStimPeakYaw;
        private float origFontSizetrkbarTheta;

        /// <summary>
        /// A second set of rectangles for the rotation and electrode picture boxes only, nine
        /// fields. Because they are separate fields, a value written here leaves the captured
        /// original bounds intact.
        /// </summary>
        private Rectangle newRectpcboxRotationYaw;
        private Rectangle newRectpcboxRotationPitch;
        private Rectangle newRectpcboxRotationRoll;
        private Rectangle newRectpcboxElectrodePitchLeft;
        private Rectangle newRectpcboxElectrodePitchRight;
        private Rectangle newRectpcboxElectrodeRollLeft;
        private Rectangle newRectpcboxElectrodeRollRight;
        private Rectangle newRectpcboxElectrodeYaw;
        private Rectangle newRectpcboxElectrodeResidual;

        /// <summary>
        /// Updated bounds for the input, status, settings, graphics, transformed-value and
        /// electrode controls. As separate fields from the originals, assigning them leaves the
        /// original set unchanged, so both sets stay available.
        /// </summary>
        private Rectangle updatedRectbtnInputSDKEnable;
        private Rectangle updatedRectpgrsbarInputSDKEnable;
        private Rectangle updatedRectpcboxResetSDK;
        private Rectangle updatedRectbtnComOpenPort;
        private Rectangle updatedRectpgrsbarComPort;
        private Rectangle updatedRectbtnComClosePort;
        private Rectangle updatedRectbtnUdpOpenSocket;
        private Rectangle updatedRectpgrsbarUdpSocket;
        private Rectangle updatedRectbtnUdpCloseSocket;
        private Rectangle updatedRectbtnTxtFileLoad;
        private Rectangle updatedRectpgrsbarFileRun;
        private Rectangle updatedRectscrlbrTxtfile;
        private Rectangle updatedRectlblTxtfileTime;
        private Rectangle updatedRecttbcntrInput;
        private Rectangle updatedRectrdbtnHardwareStatus;
        private Rectangle updatedRectlblStimulationStatus;
        private Rectangle updatedRectlblStimulationStatuslbl;
        private Rectangle updatedRectgpboxInputSettings;
        private Rectangle updatedRectgpboxHardwareSettings;
        private Rectangle updatedRectgpboxUserSettings;
        private Rectangle updatedRectgpboxStimPeak;
        private Rectangle updatedRectgpboxChnlSens;
        private Rectangle updatedRectpgrsbarHardwarePort;
        private Rectangle updatedRectgpboxMovementInputs;
        private Rectangle updatedRectgpboxGraphics;
        private Rectangle updatedRectbtnresetHMD;
        private Rectangle updatedRectbtnStimulationRunInputs;
        private Rectangle updatedRectbtnStimulationStart;
        private Rectangle updatedRectbtnSetInitialVelocity;
        private Rectangle updatedRectlblPerceivedAngAccels;
        private Rectangle updatedRectlblElectrodeCurrents;
        private Rectangle updatedRectlblTimeGraph;
        private Rectangle updatedRectpnlHeadProfileGraphic;
        private Rectangle updatedRectpnlHeadTopGraphic;
        private Rectangle updatedRectgraphTimeChart;
        private Rectangle updatedRectpcboxRotationYaw;
        private Rectangle updatedRectpcboxRotationPitch;
        private Rectangle updatedRectpcboxRotationRoll;
        private Rectangle updatedRectlblTransformedYawVal;
        private Rectangle updatedRectlblTransformedYawUnit;
        private Rectangle updatedRectlblTransformedPitchVal;
        private Rectangle updatedRectlblTransformedPitchUnit;
        private Rectangle updatedRectlblTransformedRollVal;
        private Rectangle updatedRectlblTransformedRollUnit;
        private Rectangle updatedRectckboxElectrodeCurrentsAutoswitch;
        private Rectangle updatedRectrdbtnElectrodeCurrentsYaw;
        private Rectangle updatedRectrdbtnElectrodeCurrentsPitchRoll;
        private Rectangle updatedRectrdbtnElectrodeCurrentsRoll;
        private Rectangle updatedRectlblElectrodeOne;
        private Rectangle updatedRectlblElectrodeTwo;
        private Rectangle updatedRectlblElectrodeThree;
        private Rectangle updatedRectlblElectrodeFour;
        private Rectangle updatedRectlblElectrodePitchLeft;
        private Rectangle updatedRectlblElectrodePitchRight;
        private Rectangle updatedRectlblElectrodeYaw;
        private Rectangle updatedRectlblElectrodeRollLeft;
        private Rectangle updatedRectlblElectrodeRollRight;
        private Rectangle updatedRectpcboxElectrodePitchLeft;
        private Rectangle updatedRectpcboxElectrodePitchRight;
        private Rectangle updatedRectpcboxElectrodeYaw;
        private Rectangle updatedRectpcboxElectrodeRollLeft;
        private Rectangle updatedRectpcboxElectrodeRollRight;
        private Rectangle updatedRectpcboxElectrodeResidual;

        /// <summary>
        /// Updated font sizes exist only for the transformed-value labels and the electrode-current
        /// controls; every other control has an original size here but no updated one.
        /// </summary>
        private float updatedFontSizelblTransformedYawVal;
        private float updatedFontSizelblTransformedYawUnit;
        private float updatedFontSizelblTransformedPitchVal;
        private float updatedFontSizelblTransformedPitchUnit;
        private float updatedFontSizelblTransformedRollVal;
        private float updatedFontSizelblTransformedRollUnit;
        private float updatedFontSizeckboxElectrodeCurrentsAutoswitch;
        private float updatedFontSizerdbtnElectrodeCurrentsYaw;
        private float updatedFontSizerdbtnElectrodeCurrentsPitchRoll;
        private float updatedFontSizerdbtnElectrodeCurrentsRoll;
        private float updatedFontSizelblElectrodeOne;
        private float updatedFontSizelblElectrodeTwo;
        private float updatedFontSizelblElectrodeThree;
        private float updatedFontSizelblElectrodeFour;
        private float updatedFontSizelblElectrodePitchLeft;
        private float updatedFontSizelblElectrodePitchRight;
        private float updatedFontSizelblElectrodeYaw;
        private float updatedFontSizelblElectrodeRollLeft;
        private float updatedFontSizelblElectrodeRollRight;

        /// <summary>
        /// Bounds under the openXR prefix for the hardware tab pages, the McSpeed controls, the
        /// port and byte-count controls, the channel-weight and cut-off groups with their trackbars
        /// and value labels, the phantom-yaw panel and the HMD connect controls.
        /// </summary>
        private Rectangle openXRRecttbcntrlHardware;
        private Rectangle openXRRecttbpageHardwareSerial;
        private Rectangle openXRRecttbpageHardware2ChnlDC;
        private Rectangle openXRRecttbpageTesting;
        private Rectangle openXRRecttbpageHardwareImpedance;
        private Rectangle openXRRectlblHardwareMcSpeed;
        private Rectangle openXRRecttxtboxHardwareMcSpeed;
        private Rectangle openXRRectlblHardwareMcSpeedUnit;
        private Rectangle openXRRectpcboxHardwarePortSettings;
        private Rectangle openXRRectpgrsbarHardwarePort;
        private Rectangle openXRRectlblHardwareBytesOut;
        private Rectangle openXRRectpcboxHardwareResetDataCount;
        private Rectangle openXRRectgpboxChnlWeights;
        private Rectangle openXRRectgpboxChnlHop;
        private Rectangle openXRRectgpboxPhantomYaw;
        private Rectangle openXRRectgpboxCutOffs;
        private Rectangle openXRRectgpboxTwoPath;
        private Rectangle openXRRectlblChnlWeightYaw;
        private Rectangle openXRRectlblChnlWeightPitch;
        private Rectangle openXRRectlblChnlWeightRoll;
        private Rectangle openXRRecttrkbarChnlWeightYaw;
        private Rectangle openXRRecttrkbarChnlWeightPitch;
        private Rectangle openXRRecttrkbarChnlWeightRoll;
        private Rectangle openXRRectlblChnlWeightYawVal;
        private Rectangle openXRRectlblChnlWeightPitchVal;
        private Rectangle openXRRectlblChnlWeightRollVal;
        private Rectangle openXRRecttrkbarSingleChnlThresh;
        private Rectangle openXRRecttrkbarResidualCutoff;
        private Rectangle openXRRectlblSingleChnlThreshVal;
        private Rectangle openXRRectlblResidualCutOffVal;
        private Rectangle openXRRecttextbox1;
        private Rectangle openXRRectpnlPhantomYaw;
        private Rectangle openXRRectpgrsbarHMDEnable;
        private Rectangle openXRRectbtnHMDConnect;

        /// <summary>
        /// A second openXR-prefixed set of seven fields, covering the hardware settings group, the
        /// OpenXR group, the HMD controls and the stimulation status controls.
        /// </summary>
        private Rectangle openXRupdatedRectgpboxHardwareSettings;
        private Rectangle openXRupdatedRectgpboxOpenXR;
        private Rectangle openXRupdatedRectpgrsbarHMDEnable;
        private Rectangle openXRupdatedRectbtnHMDConnect;
        private Rectangle openXRupdatedRectrdbtnHardwareStatus;
        private Rectangle openXRupdatedRectlblStimulationStatus;
        private Rectangle openXRupdatedRectlblStimulationStatuslbl;

        /// <summary>
        /// Starts false. Setting CheckBox.Checked from code raises CheckedChanged just as a click
        /// does, so a flag like this one, set while many noise boxes change together, lets handlers
        /// skip reacting to each programmatic change.
        /// </summary>
        private bool suppressNoiseCheckEvents;

        // Form controls
        private IContainer components;
        /// <summary>
        /// Many separate ToolTip components, each with its own delays and settings. A single
        /// ToolTip can serve several controls through SetToolTip, so this count reflects separate
        /// components rather than a rule of one per control.
        /// </summary>
        private ToolTip tltpComResetDataBitsCount;
        private ToolTip tltpComSettings;
        private ToolTip tltpDataLogDeleteProfile;
        private ToolTip tltpDataLogSaveProfile;
        private ToolTip tltpHardwareDeleteMode;
        private ToolTip tltpHardwareResetDataCount;
        private ToolTip tltpHardwareSaveMode;
        private ToolTip tltpHardwareSettings;
        private ToolTip tltpInputDeleteProfile;
        private ToolTip tltpInputSaveProfile;
        private ToolTip tltpInputSettings;
        private ToolTip tltpNewDataLog;
        private ToolTip tltpSettingsDeleteProfile;
        private ToolTip tltpSettingsSaveProfile;
        private ToolTip tltpTextfileConvertFile;
        private ToolTip tltpTxtfileBrowse;
        private ToolTip tltpTxtfileDelete;
        private ToolTip tltpTxtfileStimFile;
        private ToolTip tltpTxtFileVrFile;
        private ToolTip tltpUdpResetDataBitsCount;
        private ToolTip tltpUserDeleteProfile;
        private ToolTip tltpUserReset;
        private ToolTip tltpUserSaveProfile;
        private ToolTip tltpHMDPath;
        private ToolTip tltpOnMsfsPath;
        private ToolTip tltpLaunchMsfs;
        private ToolTip toolTipGC;
        private ToolTip toolTipGC2;
        /// <summary>
        /// Chart control from System.Windows.Forms.DataVisualization, which draws each series from
        /// the points added to it. Adding points without removing old ones makes memory use and
        /// redraw cost grow with every sample.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart graphTimeChart;
        private Panel pnlHeadTopGraphic;
        private Panel pnlHeadProfileGraphic;
        private Button btnComClosePort;
        private Button btnComOpenPort;
        private Button btnHMDConnect;
        private Button btnInputSDKEnable;
        private Button btnInputSDKGuide;
        private Button btnresetHMD;
        private Button btnSetInitialVelocity;
        private Button btnStimulationRunInputs;
        private Button btnStimulationStart;
        private Button btnTxtFileLoad;
        private Button btnUdpCloseSocket;
        private Button btnUdpOpenSocket;
        private Button button1;
        private Button button2;
        private Button button3;
        private CheckBox ckboxAdjustSliders;
        private CheckBox ckboxAutoRestart;
        private CheckBox ckboxChnlHop;
        private CheckBox ckboxChnlSensSync;
        private CheckBox ckboxComStartStop;
        private CheckBox ckboxDisorient;
        private CheckBox ckboxElectrodeCurrentsAutoswitch;
        private CheckBox ckboxEnableHeadset;
        private CheckBox ckboxEnableHotKey;
        private CheckBox ckboxHardwareMultiStim;
        private CheckBox ckboxHmdAutoConnect;
        private CheckBox ckboxInputSDKAutoConnect;
        private CheckBox ckboxLogDataToFile;
        private CheckBox ckboxPathPitchLeft;
        private CheckBox ckboxPathPitchRight;
        private CheckBox ckboxPathRollLeft;
        private CheckBox ckboxPathRollRight;
        private CheckBox ckboxPhantomYaw;
        private CheckBox ckboxSettingsShowMessages;
        private CheckBox ckboxStimPeakSync;
        private CheckBox ckboxTxtfileEnableJoystic;
        private CheckBox ckboxUdpStartStop;
        /// <summary>
        /// A ComboBox raises SelectedIndexChanged whether the user or code changes the selection,
        /// which the SDK guard flag declared above can help tell apart.
        /// </summary>
        private ComboBox cmboxComBaudRate;
        private ComboBox cmboxComPorts;
        private ComboBox cmboxHardwareModeSelection;
        private ComboBox cmboxHardwarePhases;
        private ComboBox cmboxInputSDKSelection;
        private ComboBox cmboxInputSelection;
        private ComboBox cmboxTxtfileSelection;
        private ComboBox cmboxUserSelection;
        /// <summary>
        /// A GroupBox is the parent of the controls placed in it, so moving or resizing it moves
        /// those controls as well. Radio buttons inside one group box form one mutually exclusive
        /// set.
        /// </summary>
        private GroupBox gpboxAngAccels;
        private GroupBox gpboxChnlHop;
        private GroupBox gpboxChnlSens;
        private GroupBox gpboxChnlSensSmooth;
        private GroupBox gpboxChnlWeights;
        private GroupBox gpboxCutOffs;
        private GroupBox gpboxGraphics;
        private GroupBox gpboxHardwareSettings;
        private GroupBox gpboxHeadPosAngles;
        private GroupBox gpboxInputSettings;
        private GroupBox gpboxInputUnits;
        private GroupBox gpboxMovementInputs;
        private GroupBox gpboxMovementUnits;
        private GroupBox gpboxOpenXR;
        private GroupBox gpboxPhantomYaw;
        private GroupBox gpboxStimPeak;
        private GroupBox gpboxTwoPath;
        private GroupBox gpboxUserSettings;
        /// <summary>
        /// For an HScrollBar, the largest Value a user can reach by dragging is Maximum minus
        /// LargeChange plus one. With Maximum 100 and LargeChange 10 the thumb stops at 91, though
        /// code that sets Value directly can still reach 100.
        /// </summary>
        private HScrollBar scrlbrTxtfile;
        private Label label1;
        private Label lblAlpha;
        private Label lblAlphaLeft;
        private Label lblAlphaRight;
        private Label lblAlphaUnit;
        private Label lblAlphaVal;
        private Label lblBeta;
        private Label lblBetaDown;
        private Label lblBetaUnit;
        private Label lblBetaUp;
        private Label lblBetaVal;
        private Label lblBottom;
        private Label lblChnlSensPitch;
        private Label lblChnlSensPitchVal;
        private Label lblChnlSensRoll;
        private Label lblChnlSensRollVal;
        private Label lblChnlSensYaw;
        private Label lblChnlSensYawVal;
        private Label lblChnlWeightPitch;
        private Label lblChnlWeightPitchVal;
        private Label lblChnlWeightRoll;
        private Label lblChnlWeightRollVal;
        private Label lblChnlWeightYaw;
        private Label lblChnlWeightYawVal;
        private Label lblComBaudRate;
        private Label lblComDataBytesIn;
        private Label lblComPort;
        private Label lblComPortSettings;
        private Label lblElectrodeCurrents;
        private Label lblElectrodeFour;
        private Label lblElectrodeOne;
        private Label lblElectrodePitchLeft;
        private Label lblElectrodePitchRight;
        private Label lblElectrodeRollLeft;
        private Label lblElectrodeRollRight;
        private Label lblElectrodeThree;
        private Label lblElectrodeTwo;
        private Label lblElectrodeYaw;
        private Label lblGamma;
        private Label lblGammaLeft;
        private Label lblGammaRight;
        private Label lblGammaUnit;
        private Label lblGammaVal;
        private Label lblHardwareBytesOut;
        private Label lblHardwareImpedancePitch;
        private Label lblHardwareImpedanceResidual;
        private Label lblHardwareImpedanceRoll;
        private Label lblHardwareImpedanceUnitPitch;
        private Label lblHardwareImpedanceUnitRoll;
        private Label lblHardwareImpedanceUnitYaw;
        private Label lblHardwareImpedanceYaw;
        private Label lblHardwareMcSpeed;
        private Label lblHardwareMcSpeedUnit;
        private Label lblHardwareMode;
        private Label lblHardwarePhases;
        private Label lblHmdStatus;
        private Label lblInputProfile;
        private Label lblInputSDKSelection;
        private Label lblPerceivedAngAccels;
        private Label lblPhi;
        private Label lblPhiLeft;
        private Label lblPhiRight;
        private Label lblPhiUnit;
        private Label lblPhiVal;
        private Label lblPsi;
        private Label lblPsiLeft;
        private Label lblPsiRight;
        private Label lblPsiUnit;
        private Label lblPsiVal;
        private Label lblResidualCutoff;
        private Label lblResidualCutOffVal;
        private Label lblSingleChnlThresh;
        private Label lblSingleChnlThreshVal;
        private Label lblStimPeakPitch;
        private Label lblStimPeakPitchVal;
        private Label lblStimPeakRoll;
        private Label lblStimPeakRollVal;
        private Label lblStimPeakYaw;
        private Label lblStimPeakYawVal;
        private Label lblStimulationStatus;
        private Label lblStimulationStatuslbl;
        private Label lblTheta;
        private Label lblThetaDown;
        private Label lblThetaUnit;
        private Label lblThetaUp;
        private Label lblThetaVal;
        private Label lblTimeGraph;
        private Label lblTitle;
        private Label lblTransformedPitchUnit;
        private Label lblTransformedPitchVal;
        private Label lblTransformedRollUnit;
        private Label lblTransformedRollVal;
        private Label lblTransformedYawUnit;
        private Label lblTransformedYawVal;
        private Label lblTxtfilePeriod;
        private Label lblTxtfilePeriodUnit;
        private Label lblTxtfileTime;
        private Label lblUdpAddress;
        private Label lblUdpDataBytesIn;
        private Label lblUdpListeningPort;
        private Label lblUserProfile;
        private Panel pnlBorder;
        private Panel pnlDisorientation;
        private Panel pnlFront;
        private Panel pnlPhantomYaw;
        /// <summary>
        /// Setting a PictureBox's Image to another object does not dispose the previous image, so
        /// the shared image fields above can be swapped in and out without being destroyed.
        /// </summary>
        private PictureBox pcboxChnlPitchMinus;
        private PictureBox pcboxChnlPitchPlus;
        private PictureBox pcboxChnlRollMinus;
        private PictureBox pcboxChnlRollPlus;
        private PictureBox pcboxChnlYawMinus;
        private PictureBox pcboxChnlYawPlus;
        private PictureBox pcboxComPortSettings;
        private PictureBox pcboxComResetDataCount;
        private PictureBox pcboxDataLogNew;
        private PictureBox pcboxElectrodePitchLeft;
        private PictureBox pcboxElectrodePitchRight;
        private PictureBox pcboxElectrodeResidual;
        private PictureBox pcboxElectrodeRollLeft;
        private PictureBox pcboxElectrodeRollRight;
        private PictureBox pcboxElectrodeYaw;
        private PictureBox pcboxGC1;
        private PictureBox pcboxGC2;
        private PictureBox pcboxHardwareDeleteMode;
        private PictureBox pcboxHardwarePortSettings;
        private PictureBox pcboxHardwareResetDataCount;
        private PictureBox pcboxHardwareSaveMode;
        private PictureBox pcboxInputDataPlane;
        private PictureBox pcboxInputDeleteProfile;
        private PictureBox pcboxInputPathToSDK;
        private PictureBox pcboxInputSaveProfile;
        private PictureBox pcboxLunaLogo;
        private PictureBox pcboxResetSDK;
        private PictureBox pcboxRotationPitch;
        private PictureBox pcboxRotationRoll;
        private PictureBox pcboxRotationYaw;
        private PictureBox pcboxStimPitchMinus;
        private PictureBox pcboxStimPitchPlus;
        private PictureBox pcboxStimRollMinus;
        private PictureBox pcboxStimRollPlus;
        private PictureBox pcboxStimYawMinus;
        private PictureBox pcboxStimYawPlus;
        private PictureBox pcboxTxtfileConvert;
        private PictureBox pcboxTxtfileDeleteTextfile;
        private PictureBox pcboxTxtfileNewTxtfile;
        private PictureBox pcboxUdpResetDataCount;
        private PictureBox pcboxUserDeleteProfile;
        private PictureBox pcboxUserReset;
        private PictureBox pcboxUserSaveProfile;
        /// <summary>
        /// ProgressBar.Value must lie between Minimum and Maximum, and setting it outside that
        /// range throws ArgumentOutOfRangeException, so computed progress needs clamping first.
        /// </summary>
        private ProgressBar pgrsbarComPort;
        private ProgressBar pgrsbarFileRun;
        private ProgressBar pgrsbarHardwarePort;
        private ProgressBar pgrsbarHMDEnable;
        private ProgressBar pgrsbarInputSDKEnable;
        private ProgressBar pgrsbarUdpSocket;
        /// <summary>
        /// RadioButtons with AutoCheck on are mutually exclusive within their parent container.
        /// Each group of modes here must therefore sit in its own group box or panel to stay
        /// independent of the others.
        /// </summary>
        private RadioButton rdbtnChnlHopAbsVals;
        private RadioButton rdbtnChnlHopSquares;
        private RadioButton rdbtnChnlSens;
        private RadioButton rdbtnChnlSmooth;
        private RadioButton rdbtnElectrodeCurrentsPitchRoll;
        private RadioButton rdbtnElectrodeCurrentsRoll;
        private RadioButton rdbtnElectrodeCurrentsYaw;
        private RadioButton rdbtnHardwareStatus;
        private RadioButton rdbtnInputDeg;
        private RadioButton rdbtnInputPer;
        private RadioButton rdbtnInputRad;
        private RadioButton rdbtnInputSDKStatus;
        private RadioButton rdbtnMovementDeg;
        private RadioButton rdbtnMovementPer;
        private RadioButton rdbtnMovementRad;
        private RadioButton rdbtnYawPhantomAvg;
        private RadioButton rdbtnYawPhantomGreater;
        private RadioButton rdbtnYawPhantomPlus;
        private RadioButton rdbtnYawPhantomSwitch;
        private RadioButton rdbtnYawPhantomYaw;
        private TabControl tbcntrInput;
        private TabControl tbcntrlHardware;
        private TabPage tbpageHardware2ChnlDC;
        private TabPage tbpageHardwareImpedance;
        private TabPage tbpageHardwareSerial;
        private TabPage tbpageInputComPort;
        private TabPage tbpageInputTxtFile;
        private TabPage tbpageInputUDP;
        private TabPage tbpageSDK;
        private TabPage tbpageTesting;
        private TextBox textBox1;
        /// <summary>
        /// Text boxes for yaw, pitch, roll and residual impedance, named to line up with the
        /// three-axis userImpedance and the single residualImpedance declared above. Their content
        /// is text and needs parsing before it can fill those fields.
        /// </summary>
        private TextBox txtboxHardwareImpedancePitch;
        private TextBox txtboxHardwareImpedanceResidual;
        private TextBox txtboxHardwareImpedanceRoll;
        private TextBox txtboxHardwareImpedanceYaw;
        private TextBox txtboxHardwareMcSpeed;
        private TextBox txtboxTxtfilePeriod;
        private TextBox txtboxUdpAddress;
        /// <summary>
        /// Holds a port as text. A UDP port must lie between 0 and 65535, and UdpClient's port
        /// constructor throws ArgumentOutOfRangeException outside that range.
        /// </summary>
        private TextBox txtboxUdpListeningPort;
        /// <summary>
        /// A TrackBar holds only integer values between Minimum and Maximum, and setting Value
        /// outside that range throws ArgumentOutOfRangeException. Fractional settings such as the
        /// float channel weights can only be shown through a scale factor; for example, a Value of
        /// 75 reads as 0.75 with a factor of 100.
        /// </summary>
        private TrackBar trkbarAlpha;
        private TrackBar trkbarBeta;
        private TrackBar trkbarChnlSensPitch;
        private TrackBar trkbarChnlSensRoll;
        private TrackBar trkbarChnlSensYaw;
        private TrackBar trkbarChnlWeightPitch;
        private TrackBar trkbarChnlWeightRoll;
        private TrackBar trkbarChnlWeightYaw;
        private TrackBar trkbarGamma;
        private TrackBar trkbarPhi;
        private TrackBar trkbarPsi;
        private TrackBar trkbarResidualCutoff;
        private TrackBar trkbarSingleChnlThresh;
        private TrackBar trkbarStimPeakPitch;
        private TrackBar trkbarStimPeakRoll;
        private TrackBar trkbarStimPeakYaw;
        private TrackBar trkbarTheta;
        /// <summary>
        /// Noise tab page with start/stop and settings buttons, two group labels split by a
        /// separator panel, and the checkbox grid below.
        /// </summary>
        private TabPage tbpageNoise;
        private Button btnNoiseStartStop;
        private Button btnNoiseSettings;
        private Label lblNoiseGroupWaves;
        private Label lblNoiseGroupNoise;
        private Panel pnlNoiseSeparator;
        /// <summary>
        /// Thirty-two checkboxes in four rows (yaw, pitch, roll, all) of eight columns, with the
        /// same column order in every row: sine, square, triangle, sawtooth, Gaussian, pink,
        /// Brownian, Perlin.
        /// </summary>
        private CheckBox ckboxNoiseYawSine;
        private CheckBox ckboxNoiseYawSquare;
        private CheckBox ckboxNoiseYawTriangle;
        private CheckBox ckboxNoiseYawSawtooth;
        private CheckBox ckboxNoiseYawGaussian;
        private CheckBox ckboxNoiseYawPink;
        private CheckBox ckboxNoiseYawBrownian;
        private CheckBox ckboxNoiseYawPerlin;
        private CheckBox ckboxNoisePitchSine;
        private CheckBox ckboxNoisePitchSquare;
        private CheckBox ckboxNoisePitchTriangle;
        private CheckBox ckboxNoisePitchSawtooth;
        private CheckBox ckboxNoisePitchGaussian;
        private CheckBox ckboxNoisePitchPink;
        private CheckBox ckboxNoisePitchBrownian;
        private CheckBox ckboxNoisePitchPerlin;
        private CheckBox ckboxNoiseRollSine;
        private CheckBox ckboxNoiseRollSquare;
        private CheckBox ckboxNoiseRollTriangle;
        private CheckBox ckboxNoiseRollSawtooth;
        private CheckBox ckboxNoiseRollGaussian;
        private CheckBox ckboxNoiseRollPink;
        private CheckBox ckboxNoiseRollBrownian;
        private CheckBox ckboxNoiseRollPerlin;
        private CheckBox ckboxNoiseAllSine;
        private CheckBox ckboxNoiseAllSquare;
        private CheckBox ckboxNoiseAllTriangle;
        private CheckBox ckboxNoiseAllSawtooth;
        private CheckBox ckboxNoiseAllGaussian;
        private CheckBox ckboxNoiseAllPink;
        private CheckBox ckboxNoiseAllBrownian;
        private CheckBox ckboxNoiseAllPerlin;
        /// <summary>
        /// Eight column labels and four row labels name the columns and rows of the grid, in the
        /// same order as the checkbox fields above.
        /// </summary>
        private Label lblNoiseColSine;
        private Label lblNoiseColSquare;
        private Label lblNoiseColTriangle;
        private Label lblNoiseColSawtooth;
        private Label lblNoiseColGaussian;
        private Label lblNoiseColPink;
        private Label lblNoiseColBrownian;
        private Label lblNoiseColPerlin;
        private Label lblNoiseRowYaw;
        private Label lblNoiseRowPitch;
        private Label lblNoiseRowRoll;
        private Label lblNoiseRowAll;

    }
}
