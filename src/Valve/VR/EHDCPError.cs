/*
 * Error states with None at zero and Unknown as the last value, 4.
 */
namespace Valve.VR;

public enum EHDCPError
{
    None = 0,
    LinkLost = 1,
    Tampered = 2,
    DeviceRevoked = 3,
    Unknown = 4,
}
