/*
 * Pairs two native pointer-sized handles, one for a key and one for its value.
 */
namespace Valve.VR;

public struct AppOverrideKeys_t
{
    public nint pchKey;
    public nint pchValue;
}
