namespace _norvoNo
{
    /// <summary>
    /// The curve the channel sensitivity follows. The order matches the settings menu items and
    /// is passed as an int to _CppDLL.ChnlSens, so new values go at the end.
    /// </summary>
    public enum SensitivityModel
    {
        Linear,
        Cubic,
        Logarithmic,
        Hill
    }
}
