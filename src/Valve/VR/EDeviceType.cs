/*
 * Graphics device kinds; Invalid is -1, so a zeroed value means DirectX11.
 */
namespace Valve.VR;

public enum EDeviceType
{
    Invalid = -1,
    DirectX11 = 0,
    Vulkan = 1,
}
