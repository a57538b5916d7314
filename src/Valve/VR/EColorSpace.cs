/*
 * Three colour-space choices, with Auto at zero as the default value.
 */
namespace Valve.VR;

public enum EColorSpace
{
    Auto = 0,
    Gamma = 1,
    Linear = 2,
}
