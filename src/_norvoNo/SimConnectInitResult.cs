/*
 * Carries the outcome of a SimConnect load attempt: whether it succeeded, the status text and
 * colour to show, and an enabled flag that is false unless set. SimConnectDynamic creates one per
 * outcome.
 */
namespace _norvoNo
{
    public class SimConnectInitResult
    {
        public bool Success { get; set; }
        public string StatusMessage { get; set; }
        public PeldeTorProgram.StatusColor StatusColor { get; set; }
        public bool StatusEnabled { get; set; } // Optional: for checkbox color update

        public SimConnectInitResult(bool success, string message, PeldeTorProgram.StatusColor color, bool enabled = false)
        {
            Success = success;
            StatusMessage = message;
            StatusColor = color;
            StatusEnabled = enabled;
        }
    }
}
