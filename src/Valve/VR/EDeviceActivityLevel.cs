/*
 * Activity levels run from 0 to 4, plus Unknown at -1, so a zeroed value reads as Idle rather than
 * Unknown.
 */
namespace Valve.VR;

public enum EDeviceActivityLevel
{
    k_EDeviceActivityLevel_Unknown = -1,
    k_EDeviceActivityLevel_Idle = 0,
    k_EDeviceActivityLevel_UserInteraction = 1,
    k_EDeviceActivityLevel_UserInteraction_Timeout = 2,
    k_EDeviceActivityLevel_Standby = 3,
    k_EDeviceActivityLevel_Idle_Timeout = 4,
}
