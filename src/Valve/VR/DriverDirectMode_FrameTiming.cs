/*
 * Five unsigned 32-bit fields: a size, three frame counts, then reprojection flags.
 */
namespace Valve.VR;

public struct DriverDirectMode_FrameTiming
{
    public uint m_nSize;
    public uint m_nNumFramePresents;
    public uint m_nNumMisPresented;
    public uint m_nNumDroppedFrames;
    public uint m_nReprojectionFlags;
}
