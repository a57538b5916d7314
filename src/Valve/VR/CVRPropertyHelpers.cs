/*
 * Wraps one native pointer-sized value, held in m_pProperties, as a struct.
 */
namespace Valve.VR;

public struct CVRPropertyHelpers
{
    public nint m_pProperties;
}
