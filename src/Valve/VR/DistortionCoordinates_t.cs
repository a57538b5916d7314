/*
 * Holds six floats, two each for the red, green and blue channels.
 */
namespace Valve.VR;

public struct DistortionCoordinates_t
{
    public float rfRed0;
    public float rfRed1;
    public float rfGreen0;
    public float rfGreen1;
    public float rfBlue0;
    public float rfBlue1;
}
