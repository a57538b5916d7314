using System.IO.Ports;

namespace _norvoNo
{
    /// <summary>
    /// The serial options are stored as list indices, not as raw values. They only map to baud
    /// rate, data bits, stop bits and parity through the list they index.
    /// </summary>
    public class ComPortSettings
    {
		public string port { get; set; }
        public int baudRateIndex { get; set; }
        public int dataBitsIndex { get; set; }
        public int stopBitsIndex { get; set; }
        public int parityBitsIndex { get; set; }
        public bool xOnXoff { get; set; }
        public bool dtrEnable { get; set; }
        public bool rtsEnable { get; set; }
        /// <summary>
        /// These control the line terminators appended to sent messages.
        /// </summary>
        public bool newLineEnding { get; set; }
        public bool carriageReturn { get; set; }
        /// <summary>
        /// When set, startMessage and stopMessage are sent on the port.
        /// </summary>
        public bool startstopSend { get; set; }
        public string startMessage { get; set; }
        public string stopMessage { get; set; }
    }
}
