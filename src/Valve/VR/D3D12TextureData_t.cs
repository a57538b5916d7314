/*
 * Groups two native pointer-sized handles with an unsigned node mask for one texture.
 */
namespace Valve.VR;

public struct D3D12TextureData_t
{
    public nint m_pResource;
    public nint m_pCommandQueue;
    public uint m_nNodeMask;
}
