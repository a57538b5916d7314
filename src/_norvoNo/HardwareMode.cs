/*
 * Stores one hardware profile as plain properties in groups: identification, including a
 * System.Version firmware version, stim calibration integers, and electrode include values with
 * left and right paths for pitch and roll. It also holds a stim bank phase count and two float
 * speeds, plus a ComPortSettings for its serial port. The nested ElectrodePO class carries one
 * electrode's active flag, pulse width and offset. Nothing here validates or converts values; they
 * are stored as passed.
 */
using System;

namespace _norvoNo
{
    public class HardwareMode : IHasName, IRegistryItem
    {
        /// <summary>
        /// Any argument left null takes its value from Defaults.defaultHardwareMode. The path and
        /// phase arguments are named as the new-profile caller names them (pathPitchLeft for
        /// pitchPathLeft, phaseIndex for numOfPhases).
        /// </summary>
        public HardwareMode(string name = null, string PNO = null, int? serialNumber = null, string hardwareVersion = null,
            string boardName = null, int? boardNumber = null, Version firmwareVersion = null,
            bool? multistimCapable = null, bool? americanProduced = null, int? chnlWeightYaw = null,
            int? chnlWeightPitch = null, int? chnlWeightRoll = null, int? chnlHopType = null,
            int? phantomYawType = null, int? singleChnlThreshold = null, int? residualThreshold = null,
            int? e1_incl = null, int? e2_incl = null, int? e3_incl = null, int? e4_incl = null,
            int? pathPitchLeft = null, int? pathPitchRight = null, int? pathRollLeft = null,
            int? pathRollRight = null, int? phaseIndex = null, float? mcSpeed = null,
            float? multiStimSpeed = null, ComPortSettings com = null)
        {
            // Every argument is nullable, so only null falls back; an explicit 0 or false, such as
            // serialNumber: 0, is kept even when the default profile differs.
            this.name = name ?? Defaults.defaultHardwareMode.name;
            this.PNO = PNO ?? Defaults.defaultHardwareMode.PNO;
            this.serialNumber = serialNumber ?? Defaults.defaultHardwareMode.serialNumber;
            this.hardwareVersion = hardwareVersion ?? Defaults.defaultHardwareMode.hardwareVersion;
            this.boardName = boardName ?? Defaults.defaultHardwareMode.boardName;
            this.boardNumber = boardNumber ?? Defaults.defaultHardwareMode.boardNumber;
            // firmwareVersion gets whichever Version object is passed or returned by the default
            // profile, and since System.Version is immutable, sharing one instance between
            // profiles cannot pass edits along.
            this.firmwareVersion = firmwareVersion ?? Defaults.defaultHardwareMode.firmwareVersion;
            this.multistimCapable = multistimCapable ?? Defaults.defaultHardwareMode.multistimCapable;
            this.americanProduced = americanProduced ?? Defaults.defaultHardwareMode.americanProduced;
            this.chnlWeightYaw = chnlWeightYaw ?? Defaults.defaultHardwareMode.chnlWeightYaw;
            this.chnlWeightPitch = chnlWeightPitch ?? Defaults.defaultHardwareMode.chnlWeightPitch;
            this.chnlWeightRoll = chnlWeightRoll ?? Defaults.defaultHardwareMode.chnlWeightRoll;
            this.chnlHopType = chnlHopType ?? Defaults.defaultHardwareMode.chnlHopType;
            this.phantomYawType = phantomYawType ?? Defaults.defaultHardwareMode.phantomYawType;
            this.singleChnlThreshold = singleChnlThreshold ?? Defaults.defaultHardwareMode.singleChnlThreshold;
            this.residualThreshold = residualThreshold ?? Defaults.defaultHardwareMode.residualThreshold;
            this.e1_incl = e1_incl ?? Defaults.defaultHardwareMode.e1_incl;
            this.e2_incl = e2_incl ?? Defaults.defaultHardwareMode.e2_incl;
            this.e3_incl = e3_incl ?? Defaults.defaultHardwareMode.e3_incl;
            this.e4_incl = e4_incl ?? Defaults.defaultHardwareMode.e4_incl;
            this.pitchPathLeft = pathPitchLeft ?? Defaults.defaultHardwareMode.pitchPathLeft;
            this.pitchPathRight = pathPitchRight ?? Defaults.defaultHardwareMode.pitchPathRight;
            this.rollPathLeft = pathRollLeft ?? Defaults.defaultHardwareMode.rollPathLeft;
            this.rollPathRight = pathRollRight ?? Defaults.defaultHardwareMode.rollPathRight;
            this.numOfPhases = phaseIndex ?? Defaults.defaultHardwareMode.numOfPhases;
            this.mcSpeed = mcSpeed ?? Defaults.defaultHardwareMode.mcSpeed;
            this.multiStimSpeed = multiStimSpeed ?? Defaults.defaultHardwareMode.multiStimSpeed;
            // com takes the ComPortSettings reference itself, with no copy made here, so after a
            // fallback, changing a port property through this profile changes the object that
            // Defaults.defaultHardwareMode.com returned.
            this.com = com ?? Defaults.defaultHardwareMode.com;
        }

        //basic
        public string name { get; set; }
        public string PNO { get; set; }
        public int serialNumber { get; set; }
        public string hardwareVersion { get; set; }
        public string boardName { get; set; }
        public int boardNumber { get; set; }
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
        /// Has only auto-properties and the implicit parameterless constructor, so new
        /// ElectrodePO() starts inactive with pulseWidth and offset 0.
        /// </summary>
        public class ElectrodePO
        {
            public bool active { get; set; }
            /// <summary>
            /// pulseWidth and offset are bytes, so each holds 0 to 255 and an int variable needs an
            /// explicit cast to be assigned.
            /// </summary>
            public byte pulseWidth { get; set; }
            public byte offset { get; set; }
        }
    }
}
