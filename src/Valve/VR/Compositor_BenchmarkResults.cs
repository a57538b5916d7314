/*
 * Holds two float megapixel-per-second rates, a measured one and a recommended one.
 */
namespace Valve.VR;

public struct Compositor_BenchmarkResults
{
    public float m_flMegaPixelsPerSecond;
    public float m_flHmdRecommendedMegaPixelsPerSecond;
}
