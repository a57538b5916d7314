/*
 * Tracking approaches, with Unknown at zero as the default value.
 */
namespace Valve.VR;

public enum EHmdTrackingStyle
{
    Unknown = 0,
    Lighthouse = 1,
    OutsideInCameras = 2,
    InsideOutCameras = 3,
}
