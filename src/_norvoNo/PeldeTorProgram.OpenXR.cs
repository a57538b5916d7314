/*
 * Finds and runs an OpenXR headset connection in stages driven by a repeating timer, and streams
 * head pose from a background thread while the headset is linked. Each timer tick does at most one
 * stage: create the instance, then find a head-mounted system and create a D3D11-backed session,
 * then drain runtime events on later ticks. Session state events create reference spaces, begin or
 * end the session, and may auto-link, which starts the tracking thread that feeds the moving
 * average and the UI. StopOpenXR stops the thread and zeroes every handle under vrSystemLock, so
 * the next tick rebuilds everything from the instance up. Helpers locate and load the OpenXR
 * loader, pack version numbers, and report the electrode hardware status.
 */
using Silk.NET.OpenXR;
using Silk.NET.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using static _norvoNo.PeldeTorProgram;

namespace _norvoNo
{
    public partial class PeldeTorProgram
    {
        /// <summary>
        /// Start OpenXR monitoring
        /// </summary>
        private void StartOpenXRMonitoring()
        {
            // The status label and button are set before the timer starts, because the first tick
            // only fires after one full interval (OPENXRSLEEP_MS, two seconds), not immediately.
            RequestLabelUpdate(lblHmdStatus, "Status: Looking for OpenXR Instance", foreColor: colorBlack);
            RequestButtonStateUpdate(btnHMDConnect, "Help", true, true);

            // Start the OpenXR monitoring timer
            openXREventTimer = new System.Timers.Timer(OPENXRSLEEP_MS);
            // System.Timers.Timer raises Elapsed on a thread-pool thread when no
            // SynchronizingObject is set, so every UI change made from the tick goes through the
            // Request* helpers instead of touching controls directly.
            openXREventTimer.Elapsed += OpenXREventTimer_Tick;
            // AutoReset keeps the timer firing every interval until StopOpenXRMonitoring stops it;
            // a tick that overlaps a running one is dropped by the guard in OpenXREventTimer_Tick.
            openXREventTimer.AutoReset = true;
            openXREventTimer.Start();
        }

        /// <summary>
        /// Stop OpenXR monitoring
        /// </summary>
        private void StopOpenXRMonitoring()
        {
            // Calling this twice is harmless: the null check skips the timer, and
            // StopTrackingThread returns early once the thread flag is already false.
            if (openXREventTimer != null)
            {
                openXREventTimer.Stop();
                openXREventTimer.Dispose();
                openXREventTimer = null;
            }

            // Only the timer and tracking thread stop here; the session, spaces, device and
            // instance stay alive until StopOpenXR or CleanupOpenXR runs.
            StopTrackingThread();
        }

        /// <summary>
        /// Restart OpenXR session
        /// </summary>
        private void RestartOpenXRSession()
        {
            // StopOpenXR already schedules its own 50 ms reset of isShuttingDownVR; this second
            // 100 ms reset clears the flag again, after which the still-running timer rebuilds the
            // instance on its next tick.
            StopOpenXR();
            // Small delay to allow cleanup to complete
            Task.Delay(100).ContinueWith(_ =>
            {
                // Reset shutdown flag to allow new session
                isShuttingDownVR = false;
            });
        }

        /// <summary>
        /// Start the dedicated tracking thread
        /// </summary>
        private void StartTrackingThread()
        {
            // isTrackingThreadRunning is the only guard, so a second link request while the thread
            // is alive does not start a second loop.
            if (isTrackingThreadRunning)
                return;

            // The flag is set before Start so the new thread's loop condition already sees true on
            // its first check.
            isTrackingThreadRunning = true;
            // A background thread does not keep the process alive at exit; AboveNormal priority
            // keeps the 16 ms sampling cadence steady under UI load.
            openXRTrackingThread = new Thread(OpenXRTrackingThreadLoop)
            {
                Name = "OpenXR Tracking Thread",
                IsBackground = true,
                Priority = ThreadPriority.AboveNormal
            };
            openXRTrackingThread.Start();
        }

        /// <summary>
        /// Stop the tracking thread
        /// </summary>
        private void StopTrackingThread()
        {
            if (!isTrackingThreadRunning)
                return;

            // Clearing the flag first is what makes the loop exit; Join then waits for that exit.
            isTrackingThreadRunning = false;

            if (openXRTrackingThread != null && openXRTrackingThread.IsAlive)
            {
                // Join waits at most one second, roughly sixty loop iterations at 16 ms each, so
                // it returns well before that unless a pose read blocks.
                openXRTrackingThread.Join(1000);
                openXRTrackingThread = null;
            }
        }

        /// <summary>
        /// Main tracking thread loop - runs in background continuously
        /// </summary>
        private void OpenXRTrackingThreadLoop()
        {
            // The loop also exits when isShuttingDownVR is set, which StopOpenXR does before
            // destroying the session and spaces the loop reads from.
            while (isTrackingThreadRunning && !isShuttingDownVR)
            {
                try
                {
                    // GetOpenXRHMDPos runs first on every iteration, so the pose is read even
                    // while unlinked or disabled; the result is used only when connected, enabled
                    // and linked are all true.
                    if (GetOpenXRHMDPos(out ThreeAxis headPos) && isHMDConnected && isHMDEnabled && isHMDLinked)
                    {
                        // Update moving average
                        headPosInput.UpdateTotals(headPos);

                        // Update UI only when not running an output
                        if (!inputsState.IsRunning())
                        {
                            // Trackbars follow the head only while no output is running; the
                            // moving average is updated either way, so outputs still see fresh
                            // data.
                            RequestHeadPosTrackbarsUpdate(headPos);
                        }
                    }

                    // High frequency for smooth tracking (~60 Hz)
                    Thread.Sleep(16);
                }
                catch (Exception)
                {
                    // Prevent thread from dying on exceptions
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// OpenXR event monitoring timer
        /// </summary>
        private void OpenXREventTimer_Tick(object sender, ElapsedEventArgs e)
        {
            // A tick that starts while the previous one is still running is skipped.
            if (Interlocked.CompareExchange(ref openXRTickActive, 1, 0) != 0)
                return;
            try
            {
                // The work sits in try/finally so the busy flag is always cleared, even if the
                // tick throws; otherwise every later tick would be skipped forever.
                OnXREVentTimerTick();
            }
            finally
            {
                Interlocked.Exchange(ref openXRTickActive, 0);
            }
        }

        /// <summary>
        /// Zero means idle and one means a tick is running; it is only touched through Interlocked
        /// so two pool threads cannot both claim it.
        /// </summary>
        private int openXRTickActive;

        /// <summary>
        /// OpenXR monitoring timer
        /// </summary>
        unsafe private void OnXREVentTimerTick()
        {
            // Counts every tick that passes the overlap guard, whichever stage it reaches.
            xrMonitorCounter++;

            // Check if we have an instance, if not try to create one
            if (xrInstance.Handle == 0)
            {
                // Returns after the attempt, so even a successful instance creation waits one more
                // interval (two seconds) before the HMD check runs.
                InitializeOpenXRInstance();
                return;
            }

            // If we have an instance and no HMD is connected, check for one
            if (!isHMDConnected)
            {
                // The result is ignored; a false return leaves isHMDConnected false and the next
                // tick tries again. Event polling starts only on the tick after a session exists.
                CheckForHMD();
                return;
            }

            try
            {
                // Monitor OpenXR events
                EventDataBuffer evt = new EventDataBuffer
                {
                    Type = StructureType.EventDataBuffer
                };

                // PollEvent returns Success once per queued event and a different result once the
                // queue is empty, so this drains every pending event in one tick.
                while (xrApi.PollEvent(xrInstance, &evt) == Result.Success)
                {
                    switch (evt.Type)
                    {
                        case StructureType.EventDataSessionStateChanged:
                            // The buffer struct is large enough for any OpenXR event, so once Type
                            // names the concrete event its memory is reinterpreted as that struct.
                            var stateEvent = *(EventDataSessionStateChanged*)(&evt);
                            HandleSessionStateChange(stateEvent.State);
                            break;

                        // The runtime is about to go away, so everything is torn down now and
                        // rebuilt by the timer once a runtime answers again.
                        case StructureType.EventDataInstanceLossPending:
                            RequestLabelUpdate(lblHmdStatus, "Status: VR Runtime shutting down", foreColor: colorOrange);
                            StopOpenXR();
                            break;

                        // Reference-space and interaction-profile changes are read from the queue
                        // and then ignored.
                        case StructureType.EventDataReferenceSpaceChangePending:
                            break;

                        case StructureType.EventDataInteractionProfileChanged:
                            break;
                    }
                    // The runtime overwrites Type with the event's own type, and OpenXR requires
                    // the input buffer to be typed EventDataBuffer before every poll.
                    evt.Type = StructureType.EventDataBuffer;
                }
            }
            catch (Exception)
            {

            }

            // Runs after the drain on every tick that reaches polling, including ticks where
            // polling threw and the exception was swallowed.
            RequestLabelUpdate(lblHmdStatus, null, null, null, null, null, true);
        }

        /// <summary>
        /// Checks for HMD
        /// </summary>
        unsafe private bool CheckForHMD()
        {
            try
            {
                // First get the system ID for the HMD
                SystemGetInfo systemInfo = new SystemGetInfo
                {
                    Type = StructureType.SystemGetInfo,
                    FormFactor = FormFactor.HeadMountedDisplay
                };

                // Fails while no head-mounted display is attached or the runtime is not ready;
                // xrSystemId is written only on success and is needed by
                // CheckGraphicsRequirements.
                Result result = xrApi.GetSystem(xrInstance, &systemInfo, ref xrSystemId);
                if (result != Result.Success)
                {
                    RequestLabelUpdate(lblHmdStatus, "Status: Waiting for headset...", foreColor: colorBlue);
                    // Returning false here is the normal waiting path; the next tick repeats this
                    // whole check.
                    return false;
                }

                // Check graphics requirements to get adapter LUID
                ulong adapterLuid = CheckGraphicsRequirements();

                // Create D3D11 device
                d3d11Device = CreateD3D11DeviceForAdapter(adapterLuid);
                // A zero device means neither the requested adapter nor the default hardware path
                // produced a D3D11 device, and a session cannot be created without one.
                if (d3d11Device == IntPtr.Zero)
                {
                    HandleOpenXRInitError(Result.ErrorGraphicsDeviceInvalid, "CreateD3D11Device");
                    return false;
                }

                // Graphics binding for the session
                var graphicsBinding = new GraphicsBindingD3D11KHR
                {
                    Type = StructureType.GraphicsBindingD3D11Khr,
                    Device = (void*)d3d11Device
                };

                // Session creation
                var sessionInfo = new SessionCreateInfo
                {
                    Type = StructureType.SessionCreateInfo,
                    Next = &graphicsBinding,
                    SystemId = xrSystemId,
                };

                // The D3D11 binding is chained through Next, which is how OpenXR learns which
                // graphics API and device the session renders with.
                result = xrApi.CreateSession(xrInstance, &sessionInfo, ref xrSession);

                if (result != Result.Success)
                {
                    HandleOpenXRInitError(result, "CreateSession");

                    // Clean up D3D11 device on failure
                    if (d3d11Device != IntPtr.Zero)
                    {
                        // This method owns the device until the session exists, so on failure it
                        // drops its reference and clears the field so CleanupOpenXR does not
                        // release it again.
                        Marshal.Release(d3d11Device);
                        d3d11Device = IntPtr.Zero;
                    }
                    return false;
                }

                // Set only after the session exists, so the next tick moves on to event polling;
                // the session itself starts later in the Ready state handler.
                isHMDConnected = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Begin OpenXR session
        /// </summary>
        unsafe private bool BeginOpenXRSession()
        {
            // A zero handle means no session exists yet or it was destroyed by CleanupOpenXR.
            if (xrSession.Handle == 0)
                return false;

            try
            {
                // PrimaryStereo is the two-view configuration the session declares when it begins.
                var beginInfo = new SessionBeginInfo
                {
                    Type = StructureType.SessionBeginInfo,
                    PrimaryViewConfigurationType = ViewConfigurationType.PrimaryStereo
                };

                Result result = xrApi.BeginSession(xrSession, &beginInfo);
                if (result != Result.Success)
                {
                    return false;
                }

                // This flag gates EndSession in the Stopping handler and in CleanupOpenXR, so a
                // session is ended at most once per begin.
                xrSessionRunning = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Create OpenXR tracking spaces
        /// </summary>
        unsafe private bool CreateOpenXRSpaces()
        {
            // Spaces belong to a session, so without one there is nothing to create them in.
            if (xrSession.Handle == 0)
                return false;

            // Both spaces use the identity pose (W = 1, zero offset), so each coincides exactly
            // with its reference origin.
            try
            {
                // Create local space
                var localSpaceInfo = new ReferenceSpaceCreateInfo
                {
                    Type = StructureType.ReferenceSpaceCreateInfo,
                    ReferenceSpaceType = ReferenceSpaceType.Local,
                    PoseInReferenceSpace = new Posef
                    {
                        Orientation = new Quaternionf { X = 0.0f, Y = 0.0f, Z = 0.0f, W = 1.0f },
                        Position = new Vector3f { X = 0.0f, Y = 0.0f, Z = 0.0f }
                    }
                };
                Result result = xrApi.CreateReferenceSpace(xrSession, &localSpaceInfo, ref xrLocalSpace);
                // On failure neither space is assigned a new handle here; a partial success (local
                // created, view failed) leaves the local handle for CleanupOpenXR to destroy.
                if (result != Result.Success)
                {
                    return false;
                }

                // Create view space
                var viewSpaceInfo = new ReferenceSpaceCreateInfo
                {
                    Type = StructureType.ReferenceSpaceCreateInfo,
                    ReferenceSpaceType = ReferenceSpaceType.View,
                    PoseInReferenceSpace = new Posef
                    {
                        Orientation = new Quaternionf { X = 0.0f, Y = 0.0f, Z = 0.0f, W = 1.0f },
                        Position = new Vector3f { X = 0.0f, Y = 0.0f, Z = 0.0f }
                    }
                };
                result = xrApi.CreateReferenceSpace(xrSession, &viewSpaceInfo, ref xrViewSpace);
                if (result != Result.Success)
                {
                    return false;
                }

                // True means both xrLocalSpace and xrViewSpace hold valid handles, which is the
                // precondition for beginning the session in the Ready handler.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps an OpenXR failure code to a user-facing status line; the operation name is accepted
        /// but not used in the text.
        /// </summary>
        private void HandleOpenXRInitError(Result result, string operation)
        {
            switch (result)
            {
                case Result.ErrorSessionNotRunning:
                    RequestLabelUpdate(lblHmdStatus, "Status: Session not running", foreColor: colorOrange);
                    break;
                case Result.ErrorFormFactorUnavailable:
                case Result.ErrorApiLayerNotPresent:
                    RequestLabelUpdate(lblHmdStatus, "Status: No HMD detected", foreColor: colorOrange);
                    break;
                case Result.ErrorInstanceLost:
                    RequestLabelUpdate(lblHmdStatus, "Status: Connection lost", foreColor: colorRed);
                    break;
                case Result.ErrorRuntimeFailure:
                    RequestLabelUpdate(lblHmdStatus, "Status: VR Runtime not responding", foreColor: colorRed);
                    break;
                case Result.ErrorInitializationFailed:
                    RequestLabelUpdate(lblHmdStatus, "Status: Initialization failed", foreColor: colorRed);
                    break;
                case Result.ErrorApiVersionUnsupported:
                    RequestLabelUpdate(lblHmdStatus, "Status: API version unsupported", foreColor: colorRed);
                    break;
                // Any other code is shown with its enum name, for example "Status: OpenXR error
                // (ErrorGraphicsDeviceInvalid)" for the device-creation failure in CheckForHMD.
                default:
                    RequestLabelUpdate(lblHmdStatus, $"Status: OpenXR error ({result})", foreColor: colorRed);
                    break;
            }
        }

        unsafe private void HandleSessionStateChange(SessionState newState)
        {
            SessionState oldState = xrSessionState;
            // The new state is stored before acting on it, because ConnectHMD and HMDResetPos
            // compare xrSessionState and must see the state this event reports.
            xrSessionState = newState;

            switch (newState)
            {
                case SessionState.Idle:
                    RequestLabelUpdate(lblHmdStatus, "Status: OpenXR ready - Waiting for headset focus", foreColor: colorBlue);
                    break;
                // Ready is the only state in which the runtime expects BeginSession, so linking,
                // space creation and session start all happen here.
                case SessionState.Ready:
                    RequestLabelUpdate(lblHmdStatus, "Status: Headset ready", foreColor: colorGreen);
                    RequestButtonStateUpdate(btnHMDConnect, enabled: true);
                    // Auto-linking passes ConnectHMD's gate because the state is now Ready and the
                    // session exists; it starts the tracking thread before the spaces exist.
                    if (autoConnectHeadset)
                        ConnectHMD(true);

                    // The session begins only if both spaces were created; the result of
                    // BeginOpenXRSession is not checked.
                    if (CreateOpenXRSpaces())
                    {
                        BeginOpenXRSession();
                    }
                    break;

                case SessionState.Synchronized:
                    RequestLabelUpdate(lblHmdStatus, "Status: Session synchronized", foreColor: colorGreen);
                    break;

                case SessionState.Visible:
                    RequestLabelUpdate(lblHmdStatus, "Status: Headset visible", foreColor: colorGreen);
                    break;

                // Focused is the first state where a position reset passes HMDResetPos's
                // Synchronized threshold and the headset is in use.
                case SessionState.Focused:
                    RequestLabelUpdate(lblHmdStatus, "Status: Headset focused - Ready for tracking", foreColor: colorGreen);
                    HMDResetPos();
                    break;

                case SessionState.Stopping:
                    RequestLabelUpdate(lblHmdStatus, "Status: Session stopping", foreColor: colorOrange);
                    // EndSession is called only if this code began the session, and the flag is
                    // cleared so CleanupOpenXR does not end it a second time.
                    if (xrSessionRunning)
                    {
                        xrApi.EndSession(xrSession);
                        xrSessionRunning = false;
                    }
                    break;

                case SessionState.Exiting:
                    // Unlinks, stops tracking and tears down session and instance so the monitor
                    // rebuilds them on a later tick.
                    ConnectHMD(false);
                    StopOpenXR();
                    break;

                // StopOpenXR clears the link flags and stops the thread itself, so no separate
                // unlink call is needed here.
                case SessionState.LossPending:
                    RequestLabelUpdate(lblHmdStatus, "Status: Session ending", foreColor: colorOrange);
                    StopOpenXR();
                    break;

                // Idle and any state without its own case only update the status text with the
                // state name.
                default:
                    RequestLabelUpdate(lblHmdStatus, $"Status: Session state - {newState}", foreColor: colorBlue);
                    break;
            }
        }

        /// <summary>
        /// Attempts to ensure the OpenXR loader is available, locally copying a bundled DLL if required.
        /// </summary>
        private bool EnsureOpenXRLoaderAvailable()
        {
            // Candidates are tried in order and the first one that loads wins, so the registered
            // runtime's directory takes priority over the fixed install paths.
            List<string> candidatePaths = new List<string>();

            try
            {
                using (var hklm = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Khronos\\OpenXR\\1"))
                {
                    // ActiveRuntime holds the path of the active runtime's manifest file; only its
                    // directory is used, to look for a loader beside it.
                    if (hklm?.GetValue("ActiveRuntime") is string runtimePath &&
                        !string.IsNullOrEmpty(runtimePath))
                    {
                        string runtimeDir = Path.GetDirectoryName(runtimePath);
                        if (!string.IsNullOrEmpty(runtimeDir))
                        {
                            candidatePaths.Add(Path.Combine(runtimeDir, "openxr_loader.dll"));
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Registry lookup failures are non-fatal
            }

            // Fixed install directories are appended after the registry candidate; a missing file
            // is skipped by the File.Exists check, not treated as an error.
            candidatePaths.AddRange(new[]
            {
                @"C:\Windows\System32\openxr_loader.dll",
                Path.Combine("C:\\Program Files (x86)", "Steam", "steamapps", "common", "SteamVR", "bin", "win64", "openxr_loader.dll"),
                @"C:\Program Files\Meta Horizon\Support\oculus-runtime\openxr_loader.dll",
                @"C:\Program Files\Oculus\Support\oculus-runtime\openxr_loader.dll",
                @"C:\Program Files\Varjo\varjo-openxr\openxr_loader.dll"
            });

            foreach (string candidatePath in candidatePaths)
            {
                if (File.Exists(candidatePath) && TryLoadOpenXRLoader(candidatePath))
                {
                    return true;
                }
            }

            try
            {
                // The bundled loader is the last resort, used only when no candidate path loaded.
                byte[] loaderBytes = _norvoNo.Properties.Resources.openxr_loader;
                if (loaderBytes != null && loaderBytes.Length > 0)
                {
                    string localLoaderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "openxr_loader.dll");
                    // WriteAllBytes overwrites any existing loader in the application directory; a
                    // write failure lands in the catch and the method returns false.
                    File.WriteAllBytes(localLoaderPath, loaderBytes);
                    if (TryLoadOpenXRLoader(localLoaderPath))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // Ignore resource extraction failures and fall back to existing library search order.
            }

            // False means no loader could be loaded; the caller then has only the normal library
            // search order.
            return false;
        }

        /// <summary>
        /// Attempts to load the OpenXR loader from an explicit path and adjusts PATH if successful.
        /// </summary>
        private static bool TryLoadOpenXRLoader(string path)
        {
            try
            {
                // The returned module handle is never freed, so a loaded loader stays mapped for
                // the life of the process.
                IntPtr handle = LoadLibrary(path);
                if (handle == IntPtr.Zero)
                {
                    return false;
                }

                string directory = Path.GetDirectoryName(path);
                string currentPath = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
                // The check is a case-insensitive substring test on the whole PATH string, so a
                // directory already listed, or contained within a longer entry, is not appended
                // again.
                if (!string.IsNullOrEmpty(directory) &&
                    currentPath.IndexOf(directory, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    // SetEnvironmentVariable without a target changes only this process's PATH, so
                    // later native loads can resolve the loader's directory.
                    Environment.SetEnvironmentVariable("PATH", currentPath + ";" + directory);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Packs a version into a 32-bit version number
        /// </summary>
        private static uint MakeVersion(System.Version version)
        {
            // Major occupies bits 22 and up, minor bits 12–21 and build bits 0–11; for 1.2.3 the
            // result is 4194304 + 8192 + 3 = 4202499.
            return (uint)(version.Major << 22 | version.Minor << 12 | version.Build);
        }

        /// <summary>
        /// Packs major, minor and patch into a 64-bit version number
        /// </summary>
        private static ulong MakeVersion64(uint major, uint minor, uint patch)
        {
            // Major takes the top 16 bits, minor the next 16 and patch the low 32; for 1.0.25 the
            // result is 0x0001000000000019.
            return (ulong)major << 48 | (ulong)minor << 32 | patch;
        }

        /// <summary>
        /// Creates a D3D11 device for the specified adapter
        /// </summary>
        private IntPtr CreateD3D11DeviceForAdapter(ulong adapterLuid)
        {
            try
            {
                IntPtr adapter = IntPtr.Zero;
                // Hardware is used with a null adapter, letting D3D11 choose the default GPU.
                int driverType = 1; // D3D_DRIVER_TYPE_HARDWARE

                if (adapterLuid != 0)
                {
                    adapter = FindAdapterByLuid();
                    if (adapter != IntPtr.Zero)
                    {
                        // D3D11 requires the driver type to be unknown whenever an explicit
                        // adapter is passed; hardware with a non-null adapter is rejected.
                        driverType = 0; // Unknown driver type when using specific adapter
                    }
                }

                // Create D3D11 device
                int hr = D3D11CreateDevice(
                    adapter,
                    driverType,
                    IntPtr.Zero,
                    0,
                    IntPtr.Zero,
                    0,
                    7, // D3D11_SDK_VERSION
                    out IntPtr device,
                    IntPtr.Zero,
                    IntPtr.Zero);

                // The local adapter reference is released once the call returns, whether creation
                // succeeded or not.
                if (adapter != IntPtr.Zero)
                {
                    Marshal.Release(adapter);
                }

                // A non-negative HRESULT is success; the caller owns the returned device and must
                // release it, as CheckForHMD and CleanupOpenXR do.
                if (hr >= 0 && device != IntPtr.Zero)
                {
                    return device;
                }

                return IntPtr.Zero;
            }
            catch (Exception)
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Check OpenXR graphics requirements to get required adapter LUID
        /// </summary>
        unsafe private ulong CheckGraphicsRequirements()
        {
            try
            {
                var requirements = new GraphicsRequirementsD3D11KHR
                {
                    Type = StructureType.GraphicsRequirementsD3D11Khr
                };

                // The explicit terminating zero makes the bytes a C string, which
                // GetInstanceProcAddr expects.
                byte[] funcName = Encoding.UTF8.GetBytes("xrGetD3D11GraphicsRequirementsKHR\0");
                PfnVoidFunction function = default;

                // fixed pins the byte array so the pointer stays valid while the native call reads
                // the name.
                fixed (byte* pFuncName = funcName)
                {
                    // The D3D11 requirements call is an extension function reached through
                    // GetInstanceProcAddr, so it must be looked up at run time for this instance.
                    Result res = xrApi.GetInstanceProcAddr(xrInstance, (byte*)pFuncName, &function);
                    if (res == Result.Success)
                    {
                        IntPtr functionPtr = (IntPtr)function.Handle;
                        if (functionPtr != IntPtr.Zero)
                        {
                            var func = Marshal.GetDelegateForFunctionPointer<XrGetD3D11GraphicsRequirementsDelegate>(functionPtr);
                            // Uses xrSystemId, so this must run after GetSystem has succeeded in
                            // CheckForHMD.
                            res = func(xrInstance, xrSystemId, &requirements);
                            if (res == Result.Success)
                            {
                                return requirements.AdapterLuid;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Ignore and fall back to default adapter
            }

            // Zero is returned on every failure path, and CreateD3D11DeviceForAdapter treats zero
            // as "use the default adapter".
            return 0;
        }

        /// <summary>
        /// Find DXGI adapter by LUID
        /// </summary>
        private IntPtr FindAdapterByLuid()
        {
            try
            {
                // Create DXGI Factory
                Guid factoryIID = new Guid("770aae78-f26f-4dba-a829-253c83d1b387"); // IDXGIFactory1
                IntPtr factoryPtr;
                // A negative HRESULT means the factory could not be created, so the default
                // adapter is used.
                int hr = CreateDXGIFactory1(ref factoryIID, out factoryPtr);
                if (hr < 0)
                {
                    return IntPtr.Zero;
                }

                // Return the first adapter that can be enumerated
                for (uint adapterIndex = 0; adapterIndex < 10; adapterIndex++) // Support up to 10 adapters
                {
                    Type dxgiFactoryType = Type.GetTypeFromCLSID(new Guid("770aae78-f26f-4dba-a829-253c83d1b387"));
                    if (dxgiFactoryType != null)
                    {
                        // The raw factory pointer is wrapped as a COM object so EnumAdapters can
                        // be called late-bound through dynamic.
                        dynamic factory = Marshal.GetObjectForIUnknown(factoryPtr);
                        try
                        {
                            dynamic adapter;
                            factory.EnumAdapters(adapterIndex, out adapter);
                            if (adapter != null)
                            {
                                // The first non-null adapter is returned as a raw IUnknown
                                // pointer, which the caller releases after creating the device.
                                return Marshal.GetIUnknownForObject(adapter);
                            }
                        }
                        catch
                        {
                            // A throwing EnumAdapters call ends the search, and the factory is
                            // then released below.
                            break; // No more adapters
                        }
                    }
                }

                Marshal.Release(factoryPtr);
            }
            catch (Exception)
            {
                // Failed to enumerate adapters, return null
            }

            // Zero tells CreateD3D11DeviceForAdapter to keep the hardware driver type with the
            // default adapter.
            return IntPtr.Zero; // Use default adapter
        }

        /// <summary>
        /// Reset HMD position
        /// </summary>
        unsafe private void HMDResetPos()
        {
            // SessionState values are ordered, so this rejects Unknown, Idle and Ready and accepts
            // Synchronized and every later state.
            if (xrSession.Handle == 0 || !isHMDLinked || xrSessionState < SessionState.Synchronized)
            {
                RequestLabelUpdate(lblHmdStatus, "Status: Cannot reset HMD - Not ready", foreColor: colorRed);
                return;
            }

            // Signal the tracking thread to perform the reset on its thread
            // This will be handled in the next tracking iteration
            shouldResetHMD = true;
        }

        /// <summary>
        /// Tears down in child-to-parent order (end session, spaces, session, device, instance),
        /// each step in its own try so one failure does not skip the rest.
        /// </summary>
        unsafe private void CleanupOpenXR()
        {
            if (xrSessionRunning && xrSession.Handle != 0)
            {
                try { xrApi.EndSession(xrSession); } catch (Exception) { }
                xrSessionRunning = false;
            }

            if (xrViewSpace.Handle != 0)
            {
                try { xrApi.DestroySpace(xrViewSpace); } catch (Exception) { }
                // Each handle is reset to default after destruction, so the Handle checks here and
                // elsewhere read zero and nothing is destroyed twice.
                xrViewSpace = default;
            }
            if (xrLocalSpace.Handle != 0)
            {
                try { xrApi.DestroySpace(xrLocalSpace); } catch (Exception) { }
                xrLocalSpace = default;
            }

            if (xrSession.Handle != 0)
            {
                try { xrApi.DestroySession(xrSession); } catch (Exception) { }
                xrSession = default;
            }

            // Clean up D3D11 device
            if (d3d11Device != IntPtr.Zero)
            {
                try { Marshal.Release(d3d11Device); } catch (Exception) { }
                d3d11Device = IntPtr.Zero;
            }

            // Clearing the instance last is what makes the next timer tick start over with
            // InitializeOpenXRInstance.
            if (xrInstance.Handle != 0)
            {
                try { xrApi.DestroyInstance(xrInstance); } catch (Exception) { }
                xrInstance = default;
            }
        }

        /// <summary>
        /// Stops tracking and destroys every OpenXR object but leaves the monitoring timer running,
        /// so the whole chain is rebuilt automatically.
        /// </summary>
        private void StopOpenXR()
        {
            // Set first so the tracking loop's condition fails even before StopTrackingThread
            // clears its own flag.
            isShuttingDownVR = true;

            // Stop tracking thread first
            StopTrackingThread();

            // The lock keeps the flag changes and handle destruction together as one step against
            // other code taking vrSystemLock.
            lock (vrSystemLock)
            {
                isHMDConnected = false;
                isHMDLinked = false;

                CleanupOpenXR();

                RequestProgressBarUpdate(pgrsbarHMDEnable, 0);
                RequestButtonStateUpdate(btnHMDConnect, text: "Link", enabled: false);
            }
            RequestLabelUpdate(lblHmdStatus, "Status: Disconnected - Will retry initialization", foreColor: colorBlack);

            // Will rebuild instance in the monitor on next timer tick
            Task.Delay(50).ContinueWith(_ => isShuttingDownVR = false);
        }

        /// <summary>
        /// Links or unlinks head tracking; linking starts the tracking thread and unlinking stops
        /// it, and the UI reflects the final link state.
        /// </summary>
        private void ConnectHMD(bool connect, bool? toggle = null)
        {
            // Handle toggle logic
            if (toggle == true)
            {
                connect = !isHMDLinked;
            }

            // Only linking is gated; the cast compares state order, so Ready and every later state
            // pass, and unlinking always proceeds.
            if (connect && (xrSession.Handle == 0 || (int)xrSessionState < (int)SessionState.Ready || !isHMDConnected))
            {
                return; // Cannot link without proper OpenXR setup
            }

            // The previous state decides whether a linked or unlinked message is shown; repeating
            // the current state changes no status text.
            bool wasLinked = isHMDLinked;
            isHMDLinked = connect;

            // Start or stop the tracking thread based on link state
            if (connect)
            {
                StartTrackingThread();
            }
            else
            {
                StopTrackingThread();
            }

            // Update UI
            RequestProgressBarUpdate(pgrsbarHMDEnable, isHMDLinked ? 100 : 0);
            // The button offers the opposite action: "Unlink" while linked and "Link" while not.
            RequestButtonStateUpdate(btnHMDConnect, text: (isHMDLinked ? "Unlink" : "Link"));

            // Show status change
            if (isHMDLinked && !wasLinked)
            {
                RequestLabelUpdate(lblHmdStatus, "Status: HMD Linked - Streaming data", foreColor: colorGreen);
            }
            else if (!isHMDLinked && wasLinked)
            {
                RequestLabelUpdate(lblHmdStatus, "Status: HMD Unlinked - Data paused", foreColor: colorBlue);
            }
        }

        private void GetHardwareStatus()
        {
            // The field is read once into a local, so the null check and every property read below
            // use the same object.
            HardwareMode hardwareMode = currentHardwareMode;

            if (hardwareConnected && hardwareMode != null)
            {
                // D5 pads the sequence number to five digits (42 becomes 00042) and D3 pads the
                // board number to three (7 becomes 007).
                string statusReport =
                    $"Hardware Status:\n" +
                    $"--------------------------\n" +
                    $"PNO: {hardwareMode.PNO}\n" +
                    $"Sequence Number: {hardwareMode.serialNumber:D5}\n" +
                    $"Hardware Version: {hardwareMode.hardwareVersion}\n" +
                    $"Board Name: {hardwareMode.boardName}\n" +
                    $"Board Number: {hardwareMode.boardNumber:D3}\n" +
                    $"Firmware Version: {hardwareMode.firmwareVersion}\n" +
                    $"Multistim Capable: {(hardwareMode.multistimCapable ? "Yes" : "No")}\n" +
                    $"American Produced: {(hardwareMode.americanProduced ? "Yes" : "No")}\n" +
                    $"Electrode Configurations:\n" +
                    $"   - E1: {GetElectrodeStatus(hardwareE1)}\n" +
                    $"   - E2: {GetElectrodeStatus(hardwareE2)}\n" +
                    $"   - E3: {GetElectrodeStatus(hardwareE3)}\n" +
                    $"   - E4: {GetElectrodeStatus(hardwareE4)}";

                // The report goes to the text box only when adminUnlock is above 1; it is logged
                // whenever hardware is connected.
                if (adminUnlock > 1)
                {
                    textBox1.Text = statusReport;
                }
                LogMessageMonitor("valtaLin Hardware", statusReport, true);
            }
        }

        /// <summary>
        /// Maps an electrode configuration code to text; any code other than 0, 1 or 2, such as -1
        /// or 3, reads "Unknown".
        /// </summary>
        private string GetElectrodeStatus(int config)
        {
            return config switch
            {
                0 => "Disconnected",
                1 => "Connected",
                2 => "Grounded",
                _ => "Unknown"
            };
        }
    }
}
