/*
 * Wraps one native pointer-sized value, held in m_pSettings, as a struct.
 */
namespace Valve.VR;

public struct CVRSettingHelper
{
    public nint m_pSettings;
}
