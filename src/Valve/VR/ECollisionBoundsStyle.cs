/*
 * Five boundary styles are numbered 0 to 4, and COUNT, at 5, marks the end of that range rather
 * than naming a style.
 */
namespace Valve.VR;

public enum ECollisionBoundsStyle
{
    COLLISION_BOUNDS_STYLE_BEGINNER = 0,
    COLLISION_BOUNDS_STYLE_INTERMEDIATE = 1,
    COLLISION_BOUNDS_STYLE_SQUARES = 2,
    COLLISION_BOUNDS_STYLE_ADVANCED = 3,
    COLLISION_BOUNDS_STYLE_NONE = 4,
    COLLISION_BOUNDS_STYLE_COUNT = 5,
}
