/*
 * Chooses single-line or multi-line text entry, numbered 0 and 1.
 */
namespace Valve.VR;

public enum EGamepadTextInputLineMode
{
    k_EGamepadTextInputLineModeSingleLine = 0,
    k_EGamepadTextInputLineModeMultipleLines = 1,
}
