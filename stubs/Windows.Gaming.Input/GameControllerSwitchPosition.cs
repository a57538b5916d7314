// Stand-in for the WinRT enum Windows.Gaming.Input.GameControllerSwitchPosition, with its values.
namespace Windows.Gaming.Input
{
    public enum GameControllerSwitchPosition
    {
        Center = 0,
        Up = 1,
        UpRight = 2,
        Right = 3,
        DownRight = 4,
        Down = 5,
        DownLeft = 6,
        Left = 7,
        UpLeft = 8,
    }
}
