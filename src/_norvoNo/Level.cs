namespace _norvoNo
{
    /// <summary>
    /// Severity of a line passed to PublicFunctions.AppendToLogger.
    /// </summary>
    public enum Level
    {
        Information
    }
}
