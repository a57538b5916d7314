using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Text.Json;
using System.Resources;

// Required for OpenXR api
using System.Threading;
using Silk.NET.OpenXR;
using Silk.NET.Core.Native;
using Microsoft.VisualBasic.Logging;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Linq.Expressions;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;

namespace _norvoNo
{
    public partial class PeldeTorProgram
    {
        public HardwareMode currentHardwareMode = null;

        // Moving averages class
        private movingAverage headPosInput = new movingAverage();

        // Main OpenXR instance & session handles
        XR? xrApi = null;
        Instance xrInstance;
        Session xrSession;
        Space xrViewSpace;  // For view/HMD tracking
        Space xrLocalSpace; // For world-relative tracking

        // VR Session state tracking
        SessionState xrSessionState = SessionState.Unknown;
        bool xrSessionRunning = false;

        // Monitoring-related
        ulong xrSystemId = 0; // The system ID for the headset
        /// <summary>
        /// Only incremented; nothing here reads it.
        /// </summary>
        int xrMonitorCounter = 0; // Track monitor iterations for debugging

        // Dedicated tracking thread variables
        private Thread openXRTrackingThread = null;
        private bool isTrackingThreadRunning = false;
        /// <summary>
        /// The monitor timer runs every 2 seconds, so each setup step (instance, headset, events)
        /// happens at most once per tick.
        /// </summary>
        private const int OPENXRSLEEP_MS = 2000;

        // Additional VR states
        bool isHMDConnected = false;
        bool isHMDLinked = false;
        bool autoConnectHeadset = false;
        bool isHMDEnabled = false;
        bool shouldResetHMD = false;
        /// <summary>
        /// Allows a limited number of consecutive NotSynchronized failures; nothing in this file
        /// reads it.
        /// </summary>
        private const int MAX_BEGIN_FRAME_FAILURES = 50; // Allow limited consecutive NotSynchronized failures
        /// <summary>
        /// Volatile because the tracking thread, the timer thread and the thread-pool continuations
        /// all read and write it.
        /// </summary>
        private volatile bool isShuttingDownVR = false;
        private System.Timers.Timer openXREventTimer;

        // Hardware-related states
        bool hardwareConnected = false;
        /// <summary>
        /// Electrode codes: 0 disconnected, 1 connected, 2 grounded; any other value shows as
        /// unknown.
        /// </summary>
        int hardwareE1 = 0, hardwareE2 = 0, hardwareE3 = 0, hardwareE4 = 0;
        int adminUnlock = 0;

        // DllImports for various libraries used (D3D11 calls, DXGI)
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Used only in FindAdapterByLuid, with the IDXGIFactory1 interface GUID.
        /// </summary>
        [DllImport("dxgi.dll")]
        private static extern int CreateDXGIFactory1(ref Guid riid, out IntPtr ppFactory);

        /// <summary>
        /// With a null feature-level array, D3D11 picks its default feature levels; the context and
        /// chosen level are not returned.
        /// </summary>
        [DllImport("d3d11.dll")]
        private static extern int D3D11CreateDevice(
            IntPtr pAdapter,
            int DriverType,
            IntPtr Software,
            uint Flags,
            IntPtr pFeatureLevels,
            uint FeatureLevels,
            uint SDKVersion,
            out IntPtr ppDevice,
            IntPtr pFeatureLevel,
            IntPtr ppImmediateContext);

        // Input thread states
        private InputState inputsState;

        // The D3D11 device for OpenXR graphics binding
        private IntPtr d3d11Device = IntPtr.Zero;

        // A backup object to lock against
        private readonly object vrSystemLock = new();

        // Colors
        private readonly Color colorBlack = Color.FromArgb(0x16, 0x16, 0x16);
        private readonly Color colorGreen = Color.FromArgb(0x2b, 0xb6, 0x72);
        private readonly Color colorBlue = Color.FromArgb(0x2b, 0x72, 0xb6);
        private readonly Color colorOrange = Color.FromArgb(0xb6, 0x72, 0x2b);
        private readonly Color colorRed = Color.FromArgb(0xb6, 0x2b, 0x2b);
    }
}
