/*
 * Three write actions, set, erase or set an error, numbered 0 to 2.
 */
namespace Valve.VR;

public enum EPropertyWriteType
{
    PropertyWrite_Set = 0,
    PropertyWrite_Erase = 1,
    PropertyWrite_SetError = 2,
}
