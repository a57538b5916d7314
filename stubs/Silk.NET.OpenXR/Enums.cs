// Stand-in for the Silk.NET.OpenXR enums the program uses, with the numeric values of the OpenXR
// headers (the program compares SessionState with < and >).
namespace Silk.NET.OpenXR
{
    /// <summary>
    /// Only the codes this program meets are named, while Silk.NET's Result names every OpenXR
    /// code, so another value ToStrings as a bare number here.
    /// </summary>
    public enum Result
    {
        Success = 0,
        EventUnavailable = 4,
        FrameDiscarded = 9,
        ErrorRuntimeFailure = -2,
        ErrorApiVersionUnsupported = -4,
        ErrorInitializationFailed = -6,
        ErrorFunctionUnsupported = -7,
        ErrorHandleInvalid = -12,
        ErrorInstanceLost = -13,
        ErrorSessionNotRunning = -16,
        ErrorSessionLost = -17,
        ErrorSystemInvalid = -18,
        ErrorSessionNotReady = -28,
        ErrorFormFactorUnavailable = -35,
        ErrorApiLayerNotPresent = -36,
        ErrorCallOrderInvalid = -37,
        ErrorGraphicsDeviceInvalid = -38,
    }

    public enum StructureType
    {
        InstanceCreateInfo = 3,
        SystemGetInfo = 4,
        SessionCreateInfo = 8,
        SessionBeginInfo = 10,
        FrameEndInfo = 12,
        EventDataBuffer = 16,
        EventDataInstanceLossPending = 17,
        EventDataSessionStateChanged = 18,
        ReferenceSpaceCreateInfo = 37,
        EventDataReferenceSpaceChangePending = 40,
        SpaceLocation = 42,
        FrameState = 44,
        EventDataInteractionProfileChanged = 52,
        GraphicsBindingD3D11Khr = 1000027000,
        GraphicsRequirementsD3D11Khr = 1000027002,
    }

    public enum SessionState
    {
        Unknown = 0,
        Idle = 1,
        Ready = 2,
        Synchronized = 3,
        Visible = 4,
        Focused = 5,
        Stopping = 6,
        LossPending = 7,
        Exiting = 8,
    }

    public enum FormFactor
    {
        HeadMountedDisplay = 1,
    }

    public enum ViewConfigurationType
    {
        PrimaryStereo = 2,
    }

    public enum ReferenceSpaceType
    {
        View = 1,
        Local = 2,
    }

    public enum EnvironmentBlendMode
    {
        Opaque = 1,
    }

    [System.Flags]
    public enum SpaceLocationFlags : ulong
    {
        OrientationValidBit = 1,
    }
}
