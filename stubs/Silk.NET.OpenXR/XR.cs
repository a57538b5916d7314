// Stand-in for Silk.NET.OpenXR's XR class together with the OpenXR runtime behind it: one headset
// on one adapter. GetSystem finds the headset, a session goes Idle -> Ready on creation and
// Synchronized -> Visible -> Focused once its frame loop has ended a frame, each change queued
// for PollEvent. xrGetD3D11GraphicsRequirementsKHR is handed out by GetInstanceProcAddr.
//
// Head orientation: LocateSpace reads the text file named by the environment variable
// XR_STANDIN_POSE_FILE on every call. The file holds three numbers, yaw pitch roll in degrees
// (spaces, tabs, commas or new lines between them), e.g. "30 -10 5". Yaw turns about Y, pitch
// about X and roll about Z, applied in that order. No variable, no file or unreadable numbers:
// the identity orientation. Positions are always zero.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Silk.NET.Core;

namespace Silk.NET.OpenXR
{
    public unsafe class XR
    {
        public const string PoseFileVariable = "XR_STANDIN_POSE_FILE";

        const ulong HeadsetSystemId = 1;
        const ulong HeadsetAdapterLuid = 1;

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate Result GetD3D11GraphicsRequirementsKHR(Instance instance, ulong systemId, GraphicsRequirementsD3D11KHR* graphicsRequirements);

        /// <summary>
        /// Kept alive for the life of the process, so the pointer made from it stays callable.
        /// </summary>
        static readonly GetD3D11GraphicsRequirementsKHR getD3D11GraphicsRequirements = GetD3D11GraphicsRequirements;
        static readonly IntPtr getD3D11GraphicsRequirementsPtr = NativeEntry(Marshal.GetFunctionPointerForDelegate(getD3D11GraphicsRequirements));

        [DllImport("libc")]
        static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        /// <summary>
        /// Mono turns a pointer made from a delegate back into that same delegate, which the
        /// caller's own delegate type cannot be cast from. A runtime's function is native code,
        /// so the pointer handed out is a native jump to the delegate (x86-64: mov r11, target;
        /// jmp r11). Where no such page can be made, the delegate's pointer is handed out as is.
        /// </summary>
        static IntPtr NativeEntry(IntPtr target)
        {
            try
            {
                // PROT_READ | PROT_WRITE | PROT_EXEC, MAP_PRIVATE | MAP_ANONYMOUS
                IntPtr page = mmap(IntPtr.Zero, (UIntPtr)4096, 7, 0x22, -1, IntPtr.Zero);
                if (page == new IntPtr(-1) || IntPtr.Size != 8)
                    return target;

                byte[] jump = new byte[13];
                jump[0] = 0x49;
                jump[1] = 0xBB;
                BitConverter.GetBytes(target.ToInt64()).CopyTo(jump, 2);
                jump[10] = 0x41;
                jump[11] = 0xFF;
                jump[12] = 0xE3;
                Marshal.Copy(jump, 0, page, jump.Length);
                return page;
            }
            catch (Exception)
            {
                return target;
            }
        }

        static readonly object runtimeLock = new object();
        static ulong nextHandle = 1;
        static readonly HashSet<ulong> instances = new HashSet<ulong>();
        static readonly Queue<EventDataSessionStateChanged> events = new Queue<EventDataSessionStateChanged>();
        static readonly Dictionary<ulong, SessionData> sessions = new Dictionary<ulong, SessionData>();
        static readonly Dictionary<ulong, SpaceData> spaces = new Dictionary<ulong, SpaceData>();
        static readonly Stopwatch clock = Stopwatch.StartNew();

        class SessionData
        {
            public ulong Instance;
            public SessionState State;
            public bool Running;
            public bool FrameWaited;
            public bool FrameBegun;
        }

        class SpaceData
        {
            public ulong Session;
            public ReferenceSpaceType Type;
            public Quaternionf Offset;
        }

        /// <summary>
        /// No native OpenXR loader is loaded, unlike Silk.NET's GetApi, which binds to the loader
        /// library.
        /// </summary>
        public static XR GetApi()
        {
            return new XR();
        }

        /// <summary>
        /// Beyond the null test, createInfo is not read, so extensions, API layers and API version
        /// are never checked, where a runtime rejects ones it lacks.
        /// </summary>
        public Result CreateInstance(InstanceCreateInfo* createInfo, ref Instance instance)
        {
            if (createInfo == null)
                return Result.ErrorInitializationFailed;

            lock (runtimeLock)
            {
                instance = new Instance(nextHandle++);
                instances.Add(instance.Handle);
                return Result.Success;
            }
        }

        public Result DestroyInstance(Instance instance)
        {
            lock (runtimeLock)
            {
                if (!instances.Remove(instance.Handle))
                    return Result.ErrorHandleInvalid;

                foreach (var session in new List<ulong>(sessions.Keys))
                {
                    if (sessions[session].Instance == instance.Handle)
                        DestroySession(new Session(session));
                }
                return Result.Success;
            }
        }

        public Result GetInstanceProcAddr(Instance instance, byte* name, PfnVoidFunction* function)
        {
            lock (runtimeLock)
            {
                if (!instances.Contains(instance.Handle))
                    return Result.ErrorHandleInvalid;
            }

            // This name alone resolves, whether or not its extension was enabled; a runtime also
            // resolves core functions and answers ErrorFunctionUnsupported for extensions not
            // enabled.
            if (Marshal.PtrToStringAnsi((IntPtr)name) != "xrGetD3D11GraphicsRequirementsKHR")
            {
                *function = default;
                return Result.ErrorFunctionUnsupported;
            }

            *function = new PfnVoidFunction((void*)getD3D11GraphicsRequirementsPtr);
            return Result.Success;
        }

        static Result GetD3D11GraphicsRequirements(Instance instance, ulong systemId, GraphicsRequirementsD3D11KHR* graphicsRequirements)
        {
            lock (runtimeLock)
            {
                if (!instances.Contains(instance.Handle))
                    return Result.ErrorHandleInvalid;
            }
            if (systemId != HeadsetSystemId)
                return Result.ErrorSystemInvalid;

            graphicsRequirements->AdapterLuid = HeadsetAdapterLuid;
            return Result.Success;
        }

        public Result GetSystem(Instance instance, SystemGetInfo* getInfo, ref ulong systemId)
        {
            lock (runtimeLock)
            {
                if (!instances.Contains(instance.Handle))
                    return Result.ErrorHandleInvalid;
            }
            // The headset is always connected, so this error comes only for another form factor; a
            // runtime also returns it while the headset is unavailable.
            if (getInfo->FormFactor != FormFactor.HeadMountedDisplay)
                return Result.ErrorFormFactorUnavailable;

            systemId = HeadsetSystemId;
            return Result.Success;
        }

        /// <summary>
        /// Neither a prior xrGetD3D11GraphicsRequirementsKHR call nor the device's adapter is
        /// checked, where a runtime returns ErrorGraphicsRequirementsCallMissing or rejects the
        /// device.
        /// </summary>
        public Result CreateSession(Instance instance, SessionCreateInfo* createInfo, ref Session session)
        {
            if (createInfo->SystemId != HeadsetSystemId)
                return Result.ErrorSystemInvalid;

            // The D3D11 binding is found by its Type in the Next chain; it must carry a device.
            bool hasDevice = false;
            for (var next = createInfo->Next; next != null; next = ((GraphicsBindingD3D11KHR*)next)->Next)
            {
                var binding = (GraphicsBindingD3D11KHR*)next;
                if (binding->Type == StructureType.GraphicsBindingD3D11Khr && binding->Device != null)
                    hasDevice = true;
            }
            if (!hasDevice)
                return Result.ErrorGraphicsDeviceInvalid;

            lock (runtimeLock)
            {
                if (!instances.Contains(instance.Handle))
                    return Result.ErrorHandleInvalid;

                session = new Session(nextHandle++);
                sessions[session.Handle] = new SessionData { Instance = instance.Handle };
                ChangeState(session.Handle, SessionState.Idle);
                ChangeState(session.Handle, SessionState.Ready);
                return Result.Success;
            }
        }

        public Result DestroySession(Session session)
        {
            lock (runtimeLock)
            {
                if (!sessions.Remove(session.Handle))
                    return Result.ErrorHandleInvalid;

                foreach (var space in new List<ulong>(spaces.Keys))
                {
                    if (spaces[space].Session == session.Handle)
                        spaces.Remove(space);
                }
                return Result.Success;
            }
        }

        public Result BeginSession(Session session, SessionBeginInfo* beginInfo)
        {
            lock (runtimeLock)
            {
                if (!sessions.TryGetValue(session.Handle, out var data))
                    return Result.ErrorHandleInvalid;
                // The view configuration is ignored and a second call while running succeeds
                // again, where a runtime returns ErrorSessionRunning.
                if (data.State != SessionState.Ready)
                    return Result.ErrorSessionNotReady;

                data.Running = true;
                return Result.Success;
            }
        }

        public Result EndSession(Session session)
        {
            lock (runtimeLock)
            {
                if (!sessions.TryGetValue(session.Handle, out var data))
                    return Result.ErrorHandleInvalid;
                // Any running session ends here and goes straight to Idle; a runtime requires the
                // Stopping state, which this stub never enters, and otherwise returns
                // ErrorSessionNotStopping.
                if (!data.Running)
                    return Result.ErrorSessionNotRunning;

                data.Running = false;
                data.FrameWaited = false;
                data.FrameBegun = false;
                ChangeState(session.Handle, SessionState.Idle);
                return Result.Success;
            }
        }

        public Result PollEvent(Instance instance, EventDataBuffer* eventData)
        {
            lock (runtimeLock)
            {
                if (!instances.Contains(instance.Handle))
                    return Result.ErrorHandleInvalid;

                // Events of sessions that are gone are dropped.
                while (events.Count > 0)
                {
                    var evt = events.Dequeue();
                    if (!sessions.TryGetValue(evt.Session.Handle, out var data) || data.Instance != instance.Handle)
                        continue;

                    *(EventDataSessionStateChanged*)eventData = evt;
                    return Result.Success;
                }
                return Result.EventUnavailable;
            }
        }

        public Result CreateReferenceSpace(Session session, ReferenceSpaceCreateInfo* createInfo, ref Space space)
        {
            lock (runtimeLock)
            {
                if (!sessions.ContainsKey(session.Handle))
                    return Result.ErrorHandleInvalid;

                // Only the orientation of PoseInReferenceSpace is kept and any space type is
                // accepted; a runtime also applies the position and rejects unsupported types.
                space = new Space(nextHandle++);
                spaces[space.Handle] = new SpaceData
                {
                    Session = session.Handle,
                    Type = createInfo->ReferenceSpaceType,
                    Offset = createInfo->PoseInReferenceSpace.Orientation
                };
                return Result.Success;
            }
        }

        public Result DestroySpace(Space space)
        {
            lock (runtimeLock)
            {
                return spaces.Remove(space.Handle) ? Result.Success : Result.ErrorHandleInvalid;
            }
        }

        /// <summary>
        /// Returns at once instead of blocking to pace frames, and the predicted display time is
        /// simply the present time.
        /// </summary>
        public Result WaitFrame(Session session, FrameWaitInfo* frameWaitInfo, FrameState* frameState)
        {
            lock (runtimeLock)
            {
                if (!sessions.TryGetValue(session.Handle, out var data))
                    return Result.ErrorHandleInvalid;
                if (!data.Running)
                    return Result.ErrorSessionNotRunning;

                data.FrameWaited = true;
            }
            frameState->PredictedDisplayTime = Now();
            return Result.Success;
        }

        public Result BeginFrame(Session session, FrameBeginInfo* frameBeginInfo)
        {
            lock (runtimeLock)
            {
                if (!sessions.TryGetValue(session.Handle, out var data))
                    return Result.ErrorHandleInvalid;
                if (!data.Running)
                    return Result.ErrorSessionNotRunning;
                if (!data.FrameWaited)
                    return Result.ErrorCallOrderInvalid;

                data.FrameWaited = false;
                // A frame begun while the last one was never ended replaces it.
                if (data.FrameBegun)
                    return Result.FrameDiscarded;

                data.FrameBegun = true;
                return Result.Success;
            }
        }

        /// <summary>
        /// frameEndInfo is never read, so display time, blend mode and layers go unchecked and
        /// nothing is shown, where a runtime validates and composes them.
        /// </summary>
        public Result EndFrame(Session session, FrameEndInfo* frameEndInfo)
        {
            lock (runtimeLock)
            {
                if (!sessions.TryGetValue(session.Handle, out var data))
                    return Result.ErrorHandleInvalid;
                if (!data.Running)
                    return Result.ErrorSessionNotRunning;
                if (!data.FrameBegun)
                    return Result.ErrorCallOrderInvalid;

                data.FrameBegun = false;
                // The first ended frame synchronizes the session; the headset then shows it and
                // gives it input focus.
                if (data.State == SessionState.Ready)
                {
                    ChangeState(session.Handle, SessionState.Synchronized);
                    ChangeState(session.Handle, SessionState.Visible);
                    ChangeState(session.Handle, SessionState.Focused);
                }
                return Result.Success;
            }
        }

        /// <summary>
        /// time is ignored; poses carry only the orientation-valid flag and a zero position, where
        /// a runtime also reports position and tracking flags.
        /// </summary>
        public Result LocateSpace(Space space, Space baseSpace, long time, SpaceLocation* location)
        {
            Quaternionf head = ReadHeadOrientation();
            Quaternionf spaceOrientation, baseOrientation;
            lock (runtimeLock)
            {
                if (!spaces.TryGetValue(space.Handle, out var spaceData) || !spaces.TryGetValue(baseSpace.Handle, out var baseData))
                    return Result.ErrorHandleInvalid;

                spaceOrientation = Multiply(spaceData.Type == ReferenceSpaceType.View ? head : Identity, spaceData.Offset);
                baseOrientation = Multiply(baseData.Type == ReferenceSpaceType.View ? head : Identity, baseData.Offset);
            }

            // The space's orientation seen from the base space: inverse(base) * space.
            var inverseBase = new Quaternionf(-baseOrientation.X, -baseOrientation.Y, -baseOrientation.Z, baseOrientation.W);
            location->LocationFlags = SpaceLocationFlags.OrientationValidBit;
            location->Pose = new Posef { Orientation = Multiply(inverseBase, spaceOrientation) };
            return Result.Success;
        }

        /// <summary>
        /// Queues the change for PollEvent; the runtime lock is held by the caller.
        /// </summary>
        static void ChangeState(ulong session, SessionState state)
        {
            sessions[session].State = state;
            events.Enqueue(new EventDataSessionStateChanged
            {
                Type = StructureType.EventDataSessionStateChanged,
                Session = new Session(session),
                State = state,
                Time = Now()
            });
        }

        /// <summary>
        /// Runtime time in nanoseconds.
        /// </summary>
        static long Now()
        {
            return (long)(clock.ElapsedTicks * (1e9 / Stopwatch.Frequency));
        }

        static readonly Quaternionf Identity = new Quaternionf(0, 0, 0, 1);

        static Quaternionf ReadHeadOrientation()
        {
            string path = Environment.GetEnvironmentVariable(PoseFileVariable);
            if (string.IsNullOrEmpty(path))
                return Identity;

            double[] degrees = new double[3];
            try
            {
                string[] parts = File.ReadAllText(path).Split(new[] { ' ', '\t', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 3)
                    return Identity;
                for (int i = 0; i < 3; i++)
                {
                    if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out degrees[i]))
                        return Identity;
                }
            }
            catch (Exception)
            {
                return Identity;
            }

            double yaw = degrees[0] * Math.PI / 360d, pitch = degrees[1] * Math.PI / 360d, roll = degrees[2] * Math.PI / 360d;
            var yawQ = new Quaternionf(0, (float)Math.Sin(yaw), 0, (float)Math.Cos(yaw));
            var pitchQ = new Quaternionf((float)Math.Sin(pitch), 0, 0, (float)Math.Cos(pitch));
            var rollQ = new Quaternionf(0, 0, (float)Math.Sin(roll), (float)Math.Cos(roll));
            return Multiply(Multiply(yawQ, pitchQ), rollQ);
        }

        /// <summary>
        /// Hamilton product a * b.
        /// </summary>
        static Quaternionf Multiply(Quaternionf a, Quaternionf b)
        {
            return new Quaternionf(
                a.W * b.X + a.X * b.W + a.Y * b.Z - a.Z * b.Y,
                a.W * b.Y - a.X * b.Z + a.Y * b.W + a.Z * b.X,
                a.W * b.Z + a.X * b.Y - a.Y * b.X + a.Z * b.W,
                a.W * b.W - a.X * b.X - a.Y * b.Y - a.Z * b.Z);
        }
    }
}
