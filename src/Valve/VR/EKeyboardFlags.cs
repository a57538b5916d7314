namespace Valve.VR;

/// <summary>
/// Keyboard options on separate bits 1 to 8, which combine with bitwise OR.
/// </summary>
public enum EKeyboardFlags
{
    KeyboardFlag_Minimal = 1,
    KeyboardFlag_Modal = 2,
    KeyboardFlag_ShowArrowKeys = 4,
    KeyboardFlag_HideDoneKey = 8,
}
