using System;

namespace _norvoNo
{
    /// <summary>
    /// Stored hardware profile, covering identity, stimulation calibration, electrode assignment
    /// and serial settings.
    /// </summary>
    public class HardwareMode : IHasName, IRegistryItem
    {
        //basic
        public string name { get; set; }
        public string PNO { get; set; }
        public int serialNumber { get; set; }
        public string hardwareVersion { get; set; }
        public string boardName { get; set; }
        public int boardNumber { get; set; }
        /// <summary>
        /// System.Version, so comparisons go by major, minor, build and revision rather than as
        /// text.
        /// </summary>
        public Version firmwareVersion { get; set; }
        public bool multistimCapable { get; set; }
        public bool americanProduced { get; set; }

        //stim calibration settings
        public int chnlWeightYaw { get; set; }
        public int chnlWeightPitch { get; set; }
        public int chnlWeightRoll { get; set; }
        public int chnlHopType { get; set; }
        public int phantomYawType { get; set; }
        public int singleChnlThreshold { get; set; }
        public int residualThreshold { get; set; }
        //perceived to electrode assignments
        public int e1_incl { get; set; }
        public int e2_incl { get; set; }
        public int e3_incl { get; set; }
        public int e4_incl { get; set; }
        public int pitchPathLeft { get; set; }
        public int pitchPathRight { get; set; }
        public int rollPathLeft { get; set; }
        public int rollPathRight { get; set; }
        //stim bank parameters
        public int numOfPhases { get; set; }
        public float mcSpeed { get; set; }
        public float multiStimSpeed { get; set; }
        //com port settings
        public ComPortSettings com { get; set; }

        /// <summary>
        /// Per-electrode on and off state with byte-sized pulse width and offset, so each value is
        /// limited to 0 to 255.
        /// </summary>
        public class ElectrodePO
        {
            public bool active { get; set; }
            public byte pulseWidth { get; set; }
            public byte offset { get; set; }
        }
    }
}
