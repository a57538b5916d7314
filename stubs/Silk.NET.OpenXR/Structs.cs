// Stand-in for the Silk.NET.OpenXR handle and struct types the program uses: the fields it touches
// plus those this runtime stand-in fills in, laid out like the OpenXR headers (Type first, so
// chained structs and events can be told apart by it).
namespace Silk.NET.OpenXR
{
    public struct Instance
    {
        public ulong Handle;

        public Instance(ulong handle)
        {
            Handle = handle;
        }
    }

    public struct Session
    {
        public ulong Handle;

        public Session(ulong handle)
        {
            Handle = handle;
        }
    }

    public struct Space
    {
        public ulong Handle;

        public Space(ulong handle)
        {
            Handle = handle;
        }
    }

    public struct Vector3f
    {
        public float X;
        public float Y;
        public float Z;
    }

    public struct Quaternionf
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public Quaternionf(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
    }

    public struct Posef
    {
        public Quaternionf Orientation;
        public Vector3f Position;
    }

    public unsafe struct ApplicationInfo
    {
        public fixed byte ApplicationName[128];
        public uint ApplicationVersion;
        public fixed byte EngineName[128];
        public uint EngineVersion;
        public ulong ApiVersion;
    }

    public unsafe struct InstanceCreateInfo
    {
        public StructureType Type;
        public void* Next;
        public ulong CreateFlags;
        public ApplicationInfo ApplicationInfo;
        public uint EnabledApiLayerCount;
        public byte** EnabledApiLayerNames;
        public uint EnabledExtensionCount;
        public byte** EnabledExtensionNames;
    }

    public unsafe struct EventDataBuffer
    {
        public StructureType Type;
        public void* Next;
        public fixed byte Varying[4000];
    }

    public unsafe struct EventDataSessionStateChanged
    {
        public StructureType Type;
        public void* Next;
        public Session Session;
        public SessionState State;
        public long Time;
    }

    public unsafe struct SystemGetInfo
    {
        public StructureType Type;
        public void* Next;
        public FormFactor FormFactor;
    }

    public unsafe struct GraphicsBindingD3D11KHR
    {
        public StructureType Type;
        public void* Next;
        public void* Device;
    }

    /// <summary>
    /// OpenXR's struct holds the adapter LUID and then minFeatureLevel; this stub has only the
    /// LUID, as a ulong, so no minimum Direct3D feature level is given.
    /// </summary>
    public unsafe struct GraphicsRequirementsD3D11KHR
    {
        public StructureType Type;
        public void* Next;
        public ulong AdapterLuid;
    }

    public unsafe struct SessionCreateInfo
    {
        public StructureType Type;
        public void* Next;
        public ulong CreateFlags;
        public ulong SystemId;
    }

    public unsafe struct SessionBeginInfo
    {
        public StructureType Type;
        public void* Next;
        public ViewConfigurationType PrimaryViewConfigurationType;
    }

    public unsafe struct ReferenceSpaceCreateInfo
    {
        public StructureType Type;
        public void* Next;
        public ReferenceSpaceType ReferenceSpaceType;
        public Posef PoseInReferenceSpace;
    }

    public unsafe struct FrameWaitInfo
    {
        public StructureType Type;
        public void* Next;
    }

    /// <summary>
    /// OpenXR's XrFrameState also holds predictedDisplayPeriod and shouldRender after
    /// predictedDisplayTime; this stub has neither.
    /// </summary>
    public unsafe struct FrameState
    {
        public StructureType Type;
        public void* Next;
        public long PredictedDisplayTime;
    }

    public unsafe struct FrameBeginInfo
    {
        public StructureType Type;
        public void* Next;
    }

    public unsafe struct SpaceLocation
    {
        public StructureType Type;
        public void* Next;
        public SpaceLocationFlags LocationFlags;
        public Posef Pose;
    }

    public unsafe struct FrameEndInfo
    {
        public StructureType Type;
        public void* Next;
        public long DisplayTime;
        public EnvironmentBlendMode EnvironmentBlendMode;
        public uint LayerCount;
        public void** Layers;
    }
}
