/*
 * Chooses between two config files, numbered from 1, so 0 matches neither.
 */
namespace Valve.VR;

public enum EChaperoneConfigFile
{
    Live = 1,
    Temp = 2,
}
