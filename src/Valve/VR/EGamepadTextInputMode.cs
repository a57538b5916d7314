/*
 * Three text entry modes, where zero, the default, selects normal input.
 */
namespace Valve.VR;

public enum EGamepadTextInputMode
{
    k_EGamepadTextInputModeNormal = 0,
    k_EGamepadTextInputModePassword = 1,
    k_EGamepadTextInputModeSubmit = 2,
}
