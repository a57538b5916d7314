/*
 * Holds one game controller profile: identity fields, an optional Windows.Gaming.Input
 * RawGameController, and bindings that each pair an input bit pattern, incl, with a debounce flag
 * in a GcVal. A caller passes the current input state to a binding's CheckSwitch, which reports
 * true once per match and rearms when the state changes. It can instead pass the state to
 * CheckMomentarySwitch, which returns 2 on a matching press and 1 on the return to zero.
 * ResetDebounce sets the debounce flags as a group, and CleanDisregardedBits clears the disregard
 * mask's bits, plus one bit at twice the axis count, from the button bindings.
 */
using Windows.Gaming.Input;


namespace _norvoNo
{
    public class GameController : IHasName, IRegistryItem
    {
        public string name { get; set; } = "";
        /// <summary>
        /// Every binding property starts with its own GcVal (incl 0, debounce false), so no two
        /// bindings share state and an unassigned binding never matches a nonzero input.
        /// </summary>
        public GcVal yawAxis { get; set; } = new GcVal();
        public GcVal pitchAxis { get; set; } = new GcVal();
        public GcVal rollAxis { get; set; } = new GcVal();
        /// <summary>
        /// disregard is not checked as a switch: CleanDisregardedBits uses its incl as the mask to
        /// clear from other bindings and, with no RawGameController, to estimate the axis count.
        /// </summary>
        public GcVal disregard { get; set; } = new GcVal();
        public GcVal enable { get; set; } = new GcVal();
        public GcVal start { get; set; } = new GcVal();
        public GcVal calibrationStart { get; set; } = new GcVal();
        public GcVal calibrationSelect { get; set; } = new GcVal();
        public GcVal calibrationBack { get; set; } = new GcVal();
        public GcVal adjustStimYawPos { get; set; } = new GcVal();
        public GcVal adjustStimYawNeg { get; set; } = new GcVal();
        public GcVal adjustStimPitchPos { get; set; } = new GcVal();
        public GcVal adjustStimPitchNeg { get; set; } = new GcVal();
        public GcVal adjustStimRollPos { get; set; } = new GcVal();
        public GcVal adjustStimRollNeg { get; set; } = new GcVal();
        public GcVal syncStim { get; set; } = new GcVal();
        public GcVal adjustSensYawPos { get; set; } = new GcVal();
        public GcVal adjustSensYawNeg { get; set; } = new GcVal();
        public GcVal adjustSensPitchPos { get; set; } = new GcVal();
        public GcVal adjustSensPitchNeg { get; set; } = new GcVal();
        public GcVal adjustSensRollPos { get; set; } = new GcVal();
        public GcVal adjustSensRollNeg { get; set; } = new GcVal();
        public GcVal syncSens { get; set; } = new GcVal();
        public GcVal adjustSmoothYawPos { get; set; } = new GcVal();
        public GcVal adjustSmoothYawNeg { get; set; } = new GcVal();
        public GcVal adjustSmoothPitchPos { get; set; } = new GcVal();
        public GcVal adjustSmoothPitchNeg { get; set; } = new GcVal();
        public GcVal adjustSmoothRollPos { get; set; } = new GcVal();
        public GcVal adjustSmoothRollNeg { get; set; } = new GcVal();
        public GcVal syncSmooth { get; set; } = new GcVal();
        public GcVal resetUser { get; set; } = new GcVal();
        public GcVal overrideInput { get; set; } = new GcVal();
        public GcVal addInput { get; set; } = new GcVal();
        public GcVal resetHMD { get; set; } = new GcVal();
        public GcVal setInitVel { get; set; } = new GcVal();
        public GcVal disorient { get; set; } = new GcVal();
        public GcVal dataLog { get; set; } = new GcVal();
        public GcVal sdkEnable { get; set; } = new GcVal();
        public GcVal vrEnable { get; set; } = new GcVal();
        public GcVal comOpen { get; set; } = new GcVal();
        public GcVal udpOpen { get; set; } = new GcVal();
        public GcVal txtStart { get; set; } = new GcVal();
        public GcVal resetTxt { get; set; } = new GcVal();
        public ushort productID { get; set; }
        public ushort vendorID { get; set; }
        public bool available { get; set; }
        public bool enabled { get; set; }
        public int use { get; set; }
        public bool init { get; set; }
        /// <summary>
        /// When set, CleanDisregardedBits takes the axis count from its AxisCount instead of from
        /// the disregard mask.
        /// </summary>
        public RawGameController rawGameController { get; set; }

        /// <summary>
        /// C# picks this constructor for new GameController() because it needs no default
        /// arguments, so the property initializers supply the values, which match what the other
        /// constructor gives.
        /// </summary>
        public GameController() { }
        /// <summary>
        /// Every fallback is a fixed literal or a fresh GcVal, not a Defaults member, so each
        /// profile built here owns its GcVal objects unless the caller passes shared ones in.
        /// </summary>
        public GameController(string name = null, ushort? productID = null, ushort? vendorID = null, bool? available = null,
            bool? enabled = null, int? use = null, bool? init = null, RawGameController rawGameController = null,
            GcVal yawAxis = null, GcVal pitchAxis = null, GcVal rollAxis = null, GcVal disregard = null,
            GcVal enable = null, GcVal start = null, GcVal calibrationStart = null, GcVal calibrationSelect = null, GcVal calibrationBack = null,
            GcVal adjustStimYawPos = null,
            GcVal adjustStimYawNeg = null,
            GcVal adjustStimPitchPos = null,
            GcVal adjustStimPitchNeg = null,
            GcVal adjustStimRollPos = null,
            GcVal adjustStimRollNeg = null,
            GcVal syncStim = null,
            GcVal adjustSensYawPos = null,
            GcVal adjustSensYawNeg = null,
            GcVal adjustSensPitchPos = null,
            GcVal adjustSensPitchNeg = null,
            GcVal adjustSensRollPos = null,
            GcVal adjustSensRollNeg = null,
            GcVal syncSens = null,
            GcVal adjustSmoothYawPos = null,
            GcVal adjustSmoothYawNeg = null,
            GcVal adjustSmoothPitchPos = null,
            GcVal adjustSmoothPitchNeg = null,
            GcVal adjustSmoothRollPos = null,
            GcVal adjustSmoothRollNeg = null,
            GcVal syncSmooth = null,
            GcVal resetUser = null,
            GcVal overrideInput = null,
            GcVal addInput = null,
            GcVal resetHMD = null,
            GcVal setInitVel = null,
            GcVal disorient = null,
            GcVal dataLog = null,
            GcVal sdkEnable = null,
            GcVal vrEnable = null,
            GcVal comOpen = null,
            GcVal udpOpen = null,
            GcVal txtStart = null,
            GcVal resetTxt = null
            )
        {
            this.name = name ?? "";
            this.productID = productID ?? 0;
            this.vendorID = vendorID ?? 0;
            this.available = available ?? false;
            this.enabled = enabled ?? false;
            this.use = use ?? 0;
            this.init = init ?? false;
            // No fallback: null is kept, and CleanDisregardedBits then estimates the axis count
            // from the disregard mask.
            this.rawGameController = rawGameController;
            this.yawAxis = yawAxis ?? new GcVal();
            this.pitchAxis = pitchAxis ?? new GcVal();
            this.rollAxis = rollAxis ?? new GcVal();
            this.disregard = disregard ?? new GcVal();
            this.enable = enable ?? new GcVal();
            this.start = start ?? new GcVal();
            this.calibrationStart = calibrationStart ?? new GcVal();
            this.calibrationSelect = calibrationSelect ?? new GcVal();
            this.calibrationBack = calibrationBack ?? new GcVal();
            this.adjustStimYawPos = adjustStimYawPos ?? new GcVal();
            this.adjustStimYawNeg = adjustStimYawNeg ?? new GcVal();
            this.adjustStimPitchPos = adjustStimPitchPos ?? new GcVal();
            this.adjustStimPitchNeg = adjustStimPitchNeg ?? new GcVal();
            this.adjustStimRollPos = adjustStimRollPos ?? new GcVal();
            this.adjustStimRollNeg = adjustStimRollNeg ?? new GcVal();
            this.syncStim = syncStim ?? new GcVal();
            this.adjustSensYawPos = adjustSensYawPos ?? new GcVal();
            this.adjustSensYawNeg = adjustSensYawNeg ?? new GcVal();
            this.adjustSensPitchPos = adjustSensPitchPos ?? new GcVal();
            this.adjustSensPitchNeg = adjustSensPitchNeg ?? new GcVal();
            this.adjustSensRollPos = adjustSensRollPos ?? new GcVal();
            this.adjustSensRollNeg = adjustSensRollNeg ?? new GcVal();
            this.syncSens = syncSens ?? new GcVal();
            this.adjustSmoothYawPos = adjustSmoothYawPos ?? new GcVal();
            this.adjustSmoothYawNeg = adjustSmoothYawNeg ?? new GcVal();
            this.adjustSmoothPitchPos = adjustSmoothPitchPos ?? new GcVal();
            this.adjustSmoothPitchNeg = adjustSmoothPitchNeg ?? new GcVal();
            this.adjustSmoothRollPos = adjustSmoothRollPos ?? new GcVal();
            this.adjustSmoothRollNeg = adjustSmoothRollNeg ?? new GcVal();
            this.syncSmooth = syncSmooth ?? new GcVal();
            this.resetUser = resetUser ?? new GcVal();
            this.overrideInput = overrideInput ?? new GcVal();
            this.addInput = addInput ?? new GcVal();
            this.resetHMD = resetHMD ?? new GcVal();
            this.setInitVel = setInitVel ?? new GcVal();
            this.disorient = disorient ?? new GcVal();
            this.dataLog = dataLog ?? new GcVal();
            this.sdkEnable = sdkEnable ?? new GcVal();
            this.vrEnable = vrEnable ?? new GcVal();
            this.comOpen = comOpen ?? new GcVal();
            this.udpOpen = udpOpen ?? new GcVal();
            this.txtStart = txtStart ?? new GcVal();
            this.resetTxt = resetTxt ?? new GcVal();
        }

        /// <summary>
        /// Pairs a binding's bit pattern, incl, with debounce, which acts as an armed flag: a match
        /// fires only while it is true, and both check methods clear and set it as the input
        /// changes.
        /// </summary>
        public class GcVal
        {
            public GcVal(int? incl = null, bool? debounce = null)
            {
                this.incl = incl ?? 0;
                this.debounce = debounce ?? false;
            }
            public int incl { get; set; }
            public bool debounce { get; set; }

            /// <summary>
            /// Returns true once per exact match, then false until the state differs from incl.
            /// With incl 4 and debounce false, states 0, 4, 4, 0, 4 run as follows: 0 arms, 4 fires
            /// and disarms, 4 returns false, 0 rearms and 4 fires again. Matching is by equality,
            /// so state 6 (4 plus another bit) does not fire and instead arms.
            /// </summary>
            public bool CheckSwitch(int state)
            {
                // Because state must be nonzero, a binding whose incl is 0 never fires, whatever
                // its debounce.
                if ((state != 0) && (state == incl) && debounce)
                {
                    debounce = false;
                    return true;
                }
                else if (state != incl)
                {
                    debounce = true;
                }
                return false;
            }

            /// <summary>
            /// Returns 2 on an exact nonzero match while armed, 1 when the state returns to zero
            /// while disarmed, and 0 otherwise, and it rearms only on a zero state. With incl 8 and
            /// debounce true, states 8, 8, 12, 0, 0 give 2, 0, 0, 1, 0.
            /// </summary>
            public int CheckMomentarySwitch(int state)
            {
                if (state != 0)
                {
                    // A nonzero state that does not equal incl returns 0 without rearming, so
                    // going from the pattern straight to another combination and back gives no new
                    // 2 until the state passes through zero.
                    if ((state == incl) && debounce)
                    {
                        debounce = false; return 2;
                    }
                }
                else if ((state != incl) && !debounce)
                {
                    // Here state is 0, so state != incl just means incl is nonzero. A new GcVal
                    // starts disarmed, so its first zero reading after construction, or after
                    // ResetDebounce(false), also returns 1.
                    debounce = true; return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Sets the debounce flag of each binding listed below to value. With true, an input
        /// already equal to a nonzero incl fires on the next check. With false, CheckSwitch needs a
        /// differing state first, and CheckMomentarySwitch returns 1 on the next zero reading.
        /// </summary>
        public void ResetDebounce(bool value)
        {
            yawAxis.debounce = value;
            pitchAxis.debounce = value;
            rollAxis.debounce = value;
            enable.debounce = value;
            start.debounce = value;
            calibrationStart.debounce = value;
            calibrationSelect.debounce = value;
            calibrationBack.debounce = value;
            adjustStimYawPos.debounce = value;
            adjustStimYawNeg.debounce = value;
            adjustStimPitchPos.debounce = value;
            adjustStimPitchNeg.debounce = value;
            adjustStimRollPos.debounce = value;
            adjustStimRollNeg.debounce = value;
            syncStim.debounce = value;
            adjustSensYawPos.debounce = value;
            adjustSensYawNeg.debounce = value;
            adjustSensPitchPos.debounce = value;
            adjustSensPitchNeg.debounce = value;
            adjustSensRollPos.debounce = value;
            adjustSensRollNeg.debounce = value;
            syncSens.debounce = value;
            adjustSmoothYawPos.debounce = value;
            adjustSmoothYawNeg.debounce = value;
            adjustSmoothPitchPos.debounce = value;
            adjustSmoothPitchNeg.debounce = value;
            adjustSmoothRollPos.debounce = value;
            adjustSmoothRollNeg.debounce = value;
            syncSmooth.debounce = value;
            resetUser.debounce = value;
            overrideInput.debounce = value;
            addInput.debounce = value;
            resetHMD.debounce = value;
            disorient.debounce = value;
            dataLog.debounce = value;
            sdkEnable.debounce = value;
            vrEnable.debounce = value;
            comOpen.debounce = value;
            udpOpen.debounce = value;
            txtStart.debounce = value;
            resetTxt.debounce = value;
        }

        /// <summary>
        /// Clears, in place, the bits of disregard.incl and one extra bit from the incl of the
        /// button bindings, leaving the three axis bindings and disregard itself as they are. The
        /// extra bit sits at position twice the axis count, which comes from the RawGameController
        /// when one is set and is otherwise estimated from the width of the disregard mask. With no
        /// controller and a zero mask, no extra bit is cleared.
        /// </summary>
        public void CleanDisregardedBits()
        {
            int numOfAxes = 0;
            int zeroAxes;
            int disregardBits;
            if (rawGameController != null)
            {
                numOfAxes = rawGameController.AxisCount;
            }
            else if (this.disregard.incl != 0)
            {
                int numToCompute = this.disregard.incl;
                int highestSetBitPlace = 0;
                // Counts the bit length of the mask: 10 (binary 1010) shifts to 5, 2, 1, 0 in four
                // steps, giving 4 and then (4 + 1) / 2 = 2 axes. A negative mask skips the loop
                // and gives no axes.
                for (; numToCompute > 0; numToCompute >>= 1)
                {
                    highestSetBitPlace++;
                }
                numOfAxes = (highestSetBitPlace + 1) / 2;
            }
            if (numOfAxes > 0)
            {
                // Multiplication binds tighter than <<, so this is 1 << (2 * numOfAxes), and 2
                // axes give 16. C# uses only the low five bits of an int shift count, so 16 or
                // more axes wrap, with 16 giving 1 << 0 = 1.
                zeroAxes = 1 << numOfAxes * 2;
            }
            else
            {
                zeroAxes = 0;
            }
            disregardBits = ~(disregard.incl | zeroAxes); //this is a number with a 1 for every bit value we want to save and a 0 for where disregard is 1, and filter out potential zero axes (too small to be a controller)
            // Continuing the example, disregard 10 and extra bit 16 give ~26, so each binding
            // loses bits 1, 3 and 4. A second call with the same mask and axis count changes
            // nothing more.
            enable.incl &= disregardBits;
            start.incl &= disregardBits;
            calibrationStart.incl &= disregardBits;
            calibrationSelect.incl &= disregardBits;
            calibrationBack.incl &= disregardBits;
            adjustStimYawPos.incl &= disregardBits;
            adjustStimYawNeg.incl &= disregardBits;
            adjustStimPitchPos.incl &= disregardBits;
            adjustStimPitchNeg.incl &= disregardBits;
            adjustStimRollPos.incl &= disregardBits;
            adjustStimRollNeg.incl &= disregardBits;
            syncStim.incl &= disregardBits;
            adjustSensYawPos.incl &= disregardBits;
            adjustSensYawNeg.incl &= disregardBits;
            adjustSensPitchPos.incl &= disregardBits;
            adjustSensPitchNeg.incl &= disregardBits;
            adjustSensRollPos.incl &= disregardBits;
            adjustSensRollNeg.incl &= disregardBits;
            syncSens.incl &= disregardBits;
            adjustSmoothYawPos.incl &= disregardBits;
            adjustSmoothYawNeg.incl &= disregardBits;
            adjustSmoothPitchPos.incl &= disregardBits;
            adjustSmoothPitchNeg.incl &= disregardBits;
            adjustSmoothRollPos.incl &= disregardBits;
            adjustSmoothRollNeg.incl &= disregardBits;
            syncSmooth.incl &= disregardBits;
            resetUser.incl &= disregardBits;
            overrideInput.incl &= disregardBits;
            addInput.incl &= disregardBits;
            resetHMD.incl &= disregardBits;
            setInitVel.incl &= disregardBits;
            disorient.incl &= disregardBits;
            dataLog.incl &= disregardBits;
            sdkEnable.incl &= disregardBits;
            vrEnable.incl &= disregardBits;
            comOpen.incl &= disregardBits;
            udpOpen.incl &= disregardBits;
            txtStart.incl &= disregardBits;
            resetTxt.incl &= disregardBits;
        }
    }
}
