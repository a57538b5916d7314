using System.IO.Ports;

namespace _norvoNo
{
    /// <summary>
    /// The serial options are stored as list indices, not as raw values. They only map to baud
    /// rate, data bits, stop bits and parity through the list they index.
    /// </summary>
    public class ComPortSettings
    {
        /// <summary>
        /// Input and hardware profiles both hold one of these, so an argument left out takes a
        /// fixed value rather than either profile's: no line endings, no start/stop messages. The
        /// hardware preset passes eight arguments, the hardware registry reader eleven and the
        /// input one thirteen.
        /// </summary>
        public ComPortSettings(string port = "", int baudRateIndex = 0, int dataBitsIndex = 0, int stopBitsIndex = 0, int parityBitsIndex = 0,
            bool xOnXoff = false, bool dtrEnable = false, bool rtsEnable = false, bool newLineEnding = false, bool carriageReturn = false,
            bool startstopSend = false, string startMessage = "", string stopMessage = "")
        {
            this.port = port;
            this.baudRateIndex = baudRateIndex;
            this.dataBitsIndex = dataBitsIndex;
            this.stopBitsIndex = stopBitsIndex;
            this.parityBitsIndex = parityBitsIndex;
            this.xOnXoff = xOnXoff;
            this.dtrEnable = dtrEnable;
            this.rtsEnable = rtsEnable;
            this.newLineEnding = newLineEnding;
            this.carriageReturn = carriageReturn;
            this.startstopSend = startstopSend;
            this.startMessage = startMessage;
            this.stopMessage = stopMessage;
        }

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
