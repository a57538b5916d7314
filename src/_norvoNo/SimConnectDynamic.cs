/*
 * Loads a SimConnect managed assembly at runtime from a given path and drives it entirely through
 * reflection, so no compile-time reference to the SDK is needed. The constructor checks the files,
 * loads the assembly, finds the SimConnect type under one of the supplied namespaces, creates an
 * instance, defines a six-value orientation record and requests it every sim frame. Each stage
 * records its outcome in InitializationResult. Afterwards the caller must poll
 * TryReceiveSimConnectMessage, which pumps messages into SimConnect_OnRecvSimobjectData; that
 * handler stores each sample and raises DataReceived when the attitude has moved. ConnectionLost
 * is raised when a receive throws or CloseConnection tears the instance down.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace _norvoNo
{
    public class SimConnectDynamic
    {
        /// <summary>
        /// Its member is the definition ID used both when adding fields and when requesting data,
        /// which ties the request to those six fields.
        /// </summary>
        private enum DEFINITIONS
        {
            AircraftOrientation
        }

        /// <summary>
        /// Request ID passed to RequestDataOnSimObject; the receive handler reads only dwData and
        /// never checks which request a message answers.
        /// </summary>
        private enum DATA_REQUESTS
        {
            REQUEST_ORIENTATION
        }

        /// <summary>
        /// Adds a folder to this process's native DLL search path, so the managed assembly's native
        /// dependency can be found next to it.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// The field order and Pack = 1 must match the six FLOAT64 entries added in
        /// AddAllDataDefinitions, because received data is marshalled into this struct by position:
        /// six doubles, 48 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AircraftOrientationData
        {
            public double Pitch;
            public double Roll;
            public double Yaw;
            /// <summary>
            /// The three rates are filled from body X, Z and Y rotation velocity respectively, in
            /// degrees per second.
            /// </summary>
            public double PitchRate;
            public double RollRate;
            public double YawRate;
        }

        private readonly PeldeTorProgram _peldeTorProgram;
        /// <summary>
        /// The SDK object created by reflection; every call on it goes through simconnectType. It
        /// is null before success and after close, disable or a failed receive.
        /// </summary>
        private object simconnectInstance;
        /// <summary>
        /// Becomes true only after the instance is fully set up, and is cleared whenever the
        /// instance reference is dropped.
        /// </summary>
        private bool isSimConnectAvailable;
        private Type simconnectType;
        private readonly System.Threading.ManualResetEventSlim _sdkReadyEvent;
        /// <summary>
        /// Candidate namespaces, tried in order; the first one that contains a SimConnect type is
        /// used.
        /// </summary>
        private readonly string[] _namespaceOptions;
        private readonly string _sdkDisplayName;
        public event Action ConnectionLost;
        
        // It passes (1) the aircraft attitude and (2) the angular velocity
        public event Action<PeldeTorProgram.ThreeAxis, PeldeTorProgram.ThreeAxis> DataReceived;

        public bool InitializationSuccessful { get; private set; } = false;
        public SimConnectInitResult InitializationResult { get; private set; }

        /// <summary>
        /// The last sample that actually raised DataReceived; it stays null until the first event
        /// fires.
        /// </summary>
        private AircraftOrientationData? lastReceivedData = null;

        public SimConnectDynamic(string managedDllPath, string nativeDllPath, PeldeTorProgram programInstance, System.Threading.ManualResetEventSlim sdkReadyEvent, string[] namespaceOptions, string sdkDisplayName, bool requiresNativeDll)
        {
            // These null checks run before the try block, so they throw to the caller instead of
            // becoming an InitializationResult.
            _peldeTorProgram = programInstance ?? throw new ArgumentNullException(nameof(programInstance));
            _sdkReadyEvent = sdkReadyEvent ?? throw new ArgumentNullException(nameof(sdkReadyEvent));
            _namespaceOptions = namespaceOptions ?? throw new ArgumentNullException(nameof(namespaceOptions));
            _sdkDisplayName = sdkDisplayName ?? throw new ArgumentNullException(nameof(sdkDisplayName));

            try
            {
                // Each helper sets InitializationResult itself before returning false, so these
                // early returns leave a specific status.
                if (!ValidateDllFiles(managedDllPath, nativeDllPath, requiresNativeDll))
                    return;

                if (!LoadSimConnectAssembly(managedDllPath, nativeDllPath, requiresNativeDll))
                    return;
            }
            catch (FileLoadException flex)
            {
                // FileLoadException is caught first, so its HResult can select a more specific
                // message than the general handler gives.
                HandleFileLoadException(flex);
            }
            catch (Exception ex)
            {
                HandleGeneralException(ex);
            }

            // Guarantees callers never read a null result, whatever path the constructor took.
            InitializationResult ??= new SimConnectInitResult(
                false,
                "Status: Unknown initialization error",
                PeldeTorProgram.StatusColor.Red
            );
        }

        private bool ValidateDllFiles(string managedDllPath, string nativeDllPath, bool requiresNativeDll)
        {
            // The managed DLL is checked first, so when both files are missing only the managed
            // one is reported.
            if (!File.Exists(managedDllPath))
            {
                _peldeTorProgram.SDKerror(managedDllPath, isNativeDll: false);
                InitializationResult = new SimConnectInitResult(
                    false,
                    "Status: Managed DLL file not found",
                    PeldeTorProgram.StatusColor.Red
                );
                return false;
            }

            // The native file is checked only when requiresNativeDll is set; otherwise
            // nativeDllPath is ignored here and in LoadSimConnectAssembly.
            if (requiresNativeDll && !File.Exists(nativeDllPath))
            {
                _peldeTorProgram.SDKerror(nativeDllPath, isNativeDll: true);
                InitializationResult = new SimConnectInitResult(
                    false,
                    "Status: Native DLL file not found",
                    PeldeTorProgram.StatusColor.Red
                );
                return false;
            }

            return true;
        }

        private bool LoadSimConnectAssembly(string managedDllPath, string nativeDllPath, bool requiresNativeDll)
        {
            if (requiresNativeDll)
            {
                // Must run before Assembly.LoadFrom, so the search path is already in place when
                // the managed assembly pulls in its native library.
                SetDllDirectory(Path.GetDirectoryName(nativeDllPath));
            }

            var assembly = Assembly.LoadFrom(managedDllPath);
            if (assembly == null)
            {
                InitializationResult = new SimConnectInitResult(false, "Status: Failed to load managed DLL", PeldeTorProgram.StatusColor.Red);
                return false;
            }

            // Try multiple namespace possibilities
            foreach (var namespaceOption in _namespaceOptions)
            {
                // The type is looked up by full name, so a namespace option must match exactly;
                // with an empty option list simconnectType stays null.
                var fullClassName = $"{namespaceOption}.SimConnect";
                simconnectType = assembly.GetType(fullClassName);
                if (simconnectType != null)
                {
                    break;
                }
            }

            if (simconnectType == null)
            {
                InitializationResult = new SimConnectInitResult(false, $"Status: Invalid managed DLL - SimConnect type missing", PeldeTorProgram.StatusColor.Red);
                return false;
            }

            return CreateSimConnectInstance();
        }

        private bool CreateSimConnectInstance()
        {
            // Looks for the five-argument constructor: client name, window handle, user event ID,
            // wait handle and config index. An SDK without this overload is reported as
            // incompatible.
            var ctor = simconnectType.GetConstructor(new Type[] { typeof(string), typeof(IntPtr), typeof(uint), typeof(System.Threading.WaitHandle), typeof(uint) });
            if (ctor == null)
            {
                InitializationResult = new SimConnectInitResult(false, "Status: SDK incompatible - wrong version?", PeldeTorProgram.StatusColor.Red);
                return false;
            }

            try
            {
                // With no window handle and no wait handle, messages are not pushed to the
                // program; they arrive only when TryReceiveSimConnectMessage calls ReceiveMessage.
                simconnectInstance = ctor.Invoke(new object[] { "Managed Data Request", IntPtr.Zero, 0u, null, 0u });
            }
            catch (TargetInvocationException tie)
            {
                // A COMException from the constructor is reported as "waiting for simulator" in
                // blue rather than as a red failure.
                if (tie.InnerException is COMException)
                {
                    InitializationResult = new SimConnectInitResult(false, "Status: SimConnect found, waiting for simulator to start", PeldeTorProgram.StatusColor.Blue);
                }
                else
                {
                    InitializationResult = new SimConnectInitResult(false, "Status: Failed to create SimConnect instance", PeldeTorProgram.StatusColor.Red);
                }
                return false;
            }

            // If SimConnect instance was created, only then call these methods
            AddAllDataDefinitions();
            // The definition must exist before the struct is registered for it and before the
            // request that names it.
            RegisterDataStructures();
            AttachSimObjectDataReceivedHandler();  // Attach handler AFTER defining data
            RequestAllData();

            // Set even if the preceding setup steps failed internally, because each of them
            // catches its own exceptions.
            InitializationSuccessful = true;
            isSimConnectAvailable = true;

            InitializationResult = new SimConnectInitResult(true, "Status: Connected, waiting for flight data...", PeldeTorProgram.StatusColor.Green, true);

            return true;
        }

        private void AddAllDataDefinitions()
        {
            try
            {
                var ns = simconnectType.Namespace;

                // Resolves the overload taking an Enum definition ID, a variable name, units, a
                // SIMCONNECT_DATATYPE, a float epsilon and a uint datum ID. The datatype enum is
                // taken from the loaded assembly's own namespace.
                var addToDataDef = simconnectType.GetMethod("AddToDataDefinition", new Type[]
                {
                typeof(Enum),
                typeof(string),
                typeof(string),
                simconnectType.Assembly.GetType($"{ns}.SIMCONNECT_DATATYPE"),
                typeof(float),
                typeof(uint)
                });

                if (addToDataDef == null)
                    return;

                // Every field is requested as FLOAT64 so that it lines up with a double in
                // AircraftOrientationData.
                var floatType = Enum.Parse(simconnectType.Assembly.GetType($"{ns}.SIMCONNECT_DATATYPE"), "FLOAT64");

                // Attitude
                addToDataDef.Invoke(simconnectInstance, new object[]
                {
                DEFINITIONS.AircraftOrientation,
                "PLANE PITCH DEGREES",
                "Degrees",
                floatType,
                0.0f,
                uint.MaxValue,
                });
                addToDataDef.Invoke(simconnectInstance, new object[]
                {
                DEFINITIONS.AircraftOrientation,
                "PLANE BANK DEGREES",
                "Degrees",
                floatType,
                0.0f,
                uint.MaxValue,
                });
                addToDataDef.Invoke(simconnectInstance, new object[]
                {
                DEFINITIONS.AircraftOrientation,
                "PLANE HEADING DEGREES TRUE",
                "Degrees",
                floatType,
                0.0f,
                uint.MaxValue,
                });

                // Angular velocity
                addToDataDef.Invoke(simconnectInstance, new object[]
                {
                DEFINITIONS.AircraftOrientation,
                "ROTATION VELOCITY BODY X",
                "Degrees per second",
                floatType,
                0.0f,
                uint.MaxValue,
                });
                // Body Z is added before body Y, so that the order matches RollRate then YawRate
                // in the struct; swapping these two entries would swap the two rates.
                addToDataDef.Invoke(simconnectInstance, new object[]
                {
                DEFINITIONS.AircraftOrientation,
                "ROTATION VELOCITY BODY Z",
                "Degrees per second",
                floatType,
                0.0f,
                uint.MaxValue,
                });
                addToDataDef.Invoke(simconnectInstance, new object[]
                {
                DEFINITIONS.AircraftOrientation,
                "ROTATION VELOCITY BODY Y",
                "Degrees per second",
                floatType,
                0.0f,
                uint.MaxValue,
                });


            }
            catch (Exception)
            {
            }
        }

        private void RegisterDataStructures()
        {
            try
            {
                // RegisterDataDefineStruct is generic; it is closed over AircraftOrientationData
                // so received dwData entries can be cast directly to that struct.
                var registerMethod = simconnectType.GetMethod("RegisterDataDefineStruct");
                if (registerMethod != null)
                {
                    registerMethod.MakeGenericMethod(typeof(AircraftOrientationData))
        .Invoke(simconnectInstance, new object[]
        {
            DEFINITIONS.AircraftOrientation
        });
                }
            }
            catch (Exception)
            {
            }
        }

        private void AttachSimObjectDataReceivedHandler()
        {
            try
            {
                // The handler is found by its string name, so renaming
                // SimConnect_OnRecvSimobjectData would silently leave no handler attached.
                var eventInfo = simconnectType.GetEvent("OnRecvSimobjectData");
                if (eventInfo != null)
                {
                    var handler = typeof(SimConnectDynamic).GetMethod("SimConnect_OnRecvSimobjectData", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (handler != null)
                    {
                        // Binding a method with object parameters to the SDK's typed handler
                        // relies on delegate parameter contravariance for reference types.
                        var del = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler);
                        eventInfo.AddEventHandler(simconnectInstance, del);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        

        private void RequestAllData()
        {
            try
            {
                var requestDataMethod = simconnectType.GetMethod("RequestDataOnSimObject");
                if (requestDataMethod == null)
                    return;

                var ns = simconnectType.Namespace;
                var periodType = simconnectType.Assembly.GetType($"{ns}.SIMCONNECT_PERIOD");
                // SIM_FRAME asks for a sample every simulation frame, so DataReceived can fire at
                // the frame rate.
                var simFramePeriod = Enum.Parse(periodType, "SIM_FRAME");

                var requestFlagType = simconnectType.Assembly.GetType($"{ns}.SIMCONNECT_DATA_REQUEST_FLAG");
                var requestFlagDefault = Enum.Parse(requestFlagType, "DEFAULT");

                // Get actual SIMCONNECT_OBJECT_ID_USER value from SimConnect class
                uint simconnectObjectIdUser = (uint)simconnectType.GetField("SIMCONNECT_OBJECT_ID_USER", BindingFlags.Public | BindingFlags.Static).GetValue(null);

                // Origin, interval and limit of zero mean no skipped frames and no limit on how
                // many samples are sent.
                requestDataMethod.Invoke(simconnectInstance, new object[]
                {
                DATA_REQUESTS.REQUEST_ORIENTATION,
                DEFINITIONS.AircraftOrientation,
                simconnectObjectIdUser,  // Use actual SDK-correct value
                simFramePeriod,
                requestFlagDefault,
                0u, // origin
                0u, // interval
                0u  // limit
                });
            }
            catch (Exception)
            {
            }
        }

        private void SimConnect_OnRecvSimobjectData(object sender, object data)
        {
            try
            {
                // dwData is read by reflection because the message type belongs to the dynamically
                // loaded assembly.
                var dataField = data.GetType().GetField("dwData")?.GetValue(data);

                if (dataField is object[] arr && arr.Length > 0)
                {
                    // This cast succeeds only because RegisterDataStructures registered this exact
                    // struct; an empty or missing array is simply ignored.
                    var parsed = (AircraftOrientationData)arr[0];
                    lastValidPosition = parsed; // Save always
                    CheckForStaticData(parsed);
                }
            }
            catch (Exception)
            {
            }
        }
        
        public AircraftOrientationData lastValidPosition { get; private set; }
        
        /// <summary>
        /// Stores the sample, then raises DataReceived only if pitch, roll or yaw differ from the
        /// last raised sample by at least 0.0001. Rate-only changes do not raise it.
        /// </summary>
        private void CheckForStaticData(AircraftOrientationData data)
        {
            // Update the field first
            lastValidPosition = data;


            // Skip the event if the attitude has not changed since the last data
            if (lastReceivedData.HasValue)
            {
                if (Math.Abs(data.Pitch - lastReceivedData.Value.Pitch) < 0.0001 &&
                    Math.Abs(data.Roll - lastReceivedData.Value.Roll) < 0.0001 &&
                    Math.Abs(data.Yaw - lastReceivedData.Value.Yaw) < 0.0001)
                {
                    // Same as before, ignore
                    return;
                }
            }

            // If different or first time, fire the event
            var attitude = new PeldeTorProgram.ThreeAxis((float)data.Yaw, (float)data.Pitch, (float)data.Roll);
            // Both triples are built in yaw, pitch, roll order and narrowed from double to float.
            var angularVelocity = new PeldeTorProgram.ThreeAxis((float)data.YawRate, (float)data.PitchRate, (float)data.RollRate);
            DataReceived?.Invoke(attitude, angularVelocity);

            // Updated only after firing, so the threshold is measured from the last raised sample,
            // not the last received one: pitch drifting 0.00006 per frame is skipped once, then
            // fires on the next frame at 0.00012.
            lastReceivedData = data; // Update last received
        }

        public bool HasReceivedDataThisCall()
        {
            // A sample whose attitude is exactly zero on all three axes, like the default before
            // any data arrives, reads as no data.
            return lastValidPosition.Pitch != 0 || lastValidPosition.Roll != 0 || lastValidPosition.Yaw != 0;
        }     

        
        /// <summary>
        /// Disposes the SDK instance, clears all connection state and raises ConnectionLost; it
        /// does nothing when no instance is available, so calling it twice raises the event once.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (simconnectInstance != null && isSimConnectAvailable)
                {
                    var disposeMethod = simconnectType?.GetMethod("Dispose");
                    disposeMethod?.Invoke(simconnectInstance, null);
                    simconnectInstance = null;
                    isSimConnectAvailable = false;
                    InitializationSuccessful = false;

                    ConnectionLost?.Invoke(); // Trigger event here
                }
            }
            catch (Exception ex)
            {
            }
        }




        public bool IsSimConnectAvailable()
        {
            return isSimConnectAvailable;
        }

        public bool TryReceiveSimConnectMessage()
        {
            // Polling before a successful setup, or after close or a failure, returns false
            // without touching the SDK.
            if (!isSimConnectAvailable || !InitializationSuccessful || simconnectInstance == null)
            {
                return false;
            }

            try
            {
                // ReceiveMessage dispatches pending messages, so SimConnect_OnRecvSimobjectData
                // and DataReceived run on the thread calling this method. If ReceiveMessage is not
                // found, the method still returns true.
                var receiveMethod = simconnectType.GetMethod("ReceiveMessage");
                receiveMethod?.Invoke(simconnectInstance, null);
                return true;
            }
            catch (Exception ex)
            {                
                // Any receive error is treated as a lost connection: the instance is dropped
                // without Dispose and ConnectionLost is raised.
                isSimConnectAvailable = false;
                InitializationSuccessful = false;
                simconnectInstance = null;

                ConnectionLost?.Invoke(); // Trigger event here
                return false;
            }
        }

        /// <summary>
        /// Drops the instance reference without disposing it and without raising ConnectionLost.
        /// </summary>
        public void DisableSimConnect()
        {
            isSimConnectAvailable = false;
            InitializationSuccessful = false;
            simconnectInstance = null;
        }

        /// <summary>
        /// Like CloseConnection, but it raises no event and leaves InitializationSuccessful
        /// unchanged.
        /// </summary>
        public void Dispose()
        {
            if (isSimConnectAvailable && simconnectInstance != null)
            {
                try
                {
                    var disposeMethod = simconnectType.GetMethod("Dispose");
                    disposeMethod?.Invoke(simconnectInstance, null);
                    isSimConnectAvailable = false;
                    simconnectInstance = null;
                }
                catch (Exception ex)
                {
                }
            }
        }

        // === EXCEPTION HANDLERS ===

        private void HandleFileLoadException(FileLoadException fle)
        {
            // The message is chosen by the exception's HResult, compared as unsigned; any other
            // code falls back to the exception's own text.
            if ((uint)fle.HResult == 0x8007007F)
            {
                InitializationResult = new SimConnectInitResult(false, "Status: Native DLL dependency error", PeldeTorProgram.StatusColor.Red);
            }
            else if ((uint)fle.HResult == 0x80131515)
            {
                InitializationResult = new SimConnectInitResult(false, "Status: DLL blocked by Windows security", PeldeTorProgram.StatusColor.Red);
            }
            else
            {
                InitializationResult = new SimConnectInitResult(false, "Status: Error loading SDK - " + fle.Message, PeldeTorProgram.StatusColor.Red);
            }
        }

        private void HandleGeneralException(Exception ex)
        {
            InitializationResult = new SimConnectInitResult(false, "Status: Error loading SDK - " + ex.Message, PeldeTorProgram.StatusColor.Red);
        }
    }
}
