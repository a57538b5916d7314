/*
 * Declares the managed side of a native library boundary together with shared data types. _CppDLL
 * binds static extern methods to exports of valtaLinCppDLL.dll, all with the Cdecl convention.
 * Callers pass plain values in and read results back from the return value or from out parameters
 * that the native code writes. Alongside it sit UI update descriptors (TrackbarUpdate,
 * TextboxUpdate and the UIUpdateFlags bit set) and small enums. A User class fills every setting
 * it is not given from Defaults.defaultUser. Only TxtFileToMemory hands back unmanaged memory as a
 * raw pointer, and FreeMemoryByte accepts that same pointer type.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Silk.NET.OpenXR;
using static _norvoNo.PeldeTorProgram;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;

namespace _norvoNo
{
    public unsafe partial class PeldeTorProgram
    {
        /// <summary>
        /// Holds no fields; every member is a P/Invoke entry point, so the DLL is located and
        /// loaded on the first call rather than at startup, and a missing file or export shows up
        /// only then, as DllNotFoundException or EntryPointNotFoundException.
        /// </summary>
        public static class _CppDLL
        {

            #region DLLImports

            /// <summary>
            /// Cdecl means the caller pops the arguments after the call, so it must match how the
            /// export was compiled or the stack is left unbalanced on 32-bit x86; on x64 Windows
            /// there is one calling convention and this setting has no effect.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MathFunction(int a, int b);

            //utility
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float ConvertToRad(float deg);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float ConvertToDeg(float rad);

            /// <summary>
            /// Bool parameters here and in the other imports carry no MarshalAs, so each crosses as
            /// a 4-byte Win32 BOOL (nonzero is true); the native parameter must be int-sized to
            /// read it correctly.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float GetLargest(float val1, float val2, float val3, bool absolutes);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float GetSmallest(float val1, float val2, float val3, bool absolutes);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CheckRangeInt(int val, int minVal, int maxVal, bool absoluteVals);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float CheckRangeFloat(float val, float minVal, float maxVal, bool absoluteVals);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int RoundTrackbarCpp(bool up, int val, int minVal, int maxVal, int n);

            /// <summary>
            /// Out parameters marshal as pointers to caller-owned ints, so the managed values after
            /// the call are whatever the native side wrote there.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void ReduceFraction(int numerator, int denominator, out int reducedNumerator, out int reducedDenominator);

            /// <summary>
            /// The return type is a signed byte, so any value the native side produces must fit in
            /// -128 to 127; ConvertByteToFloat takes the same sbyte type back.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern sbyte ConvertFloatToByte(float val, float min, float max);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float ConvertByteToFloat(sbyte val, float min, float max);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float GetPercent(float val, float min, float max);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void QuaternionsToEuler(float qx, float qy, float qz, float qw, out float psi, out float theta, out float phi);

            // utility, stim
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern float ChnlSens(int type, float chnlSens, float per, float cutoff);

            // utility, stim
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void RMatrix(out float yaw, out float pitch, out float roll,
                                              float psi, float theta, float phi,
                                              int order,
                                              bool yawHalfVal, bool pitchHalfVal, bool rollHalfVal);

            // utility, stim
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void SIFTS(float zPitch, float zRoll, float zResid, float iPitch, float iRoll,
                                            out float E1, out float E2, out float E3, out float E4,
                                            out bool stimLeftSide);

            // stim
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void StimCalculation(float yawIn, float pitchIn, float rollIn,
                                                      float stimYaw, float stimPitch, float stimRoll,
                                                      float zYaw, float zPitch, float zRoll, float zResidual,
                                                      sbyte electrodeConfig,
                                                      float yawWeight, float pitchWeight, float rollWeight,
                                                      int chnlHopType, int phantomYawType,
                                                      float singleThreshold, float residualThreshold,
                                                      float onsetRateSens, float onsetRateHardware,
                                                      int yaw_incl, int pitchLeft_incl, int pitchRight_incl, int rollLeft_incl, int rollRight_incl, int residual_incl,
                                                      out float yaw_val, out float pitchLeft_val, out float pitchRight_val, out float rollLeft_val, out float rollRight_val, out float residual_val,
                                                      out int e1_incl, out int e2_incl, out int e3_incl, out int e4_incl,
                                                      out float e1_val, out float e2_val, out float e3_val, out float e4_val);

            /// <summary>
            /// Arguments bind by position, not by name, so this long list must match the native
            /// signature exactly in order and type; every out bool here again crosses as a 4-byte
            /// BOOL.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void TwoChnlDC(float yawIn, float pitchIn, float rollIn,
                                                float stimPeakYaw, float stimPeakPitch, float stimPeakRoll,
                                                float zYaw, float zPitch, float zRoll, float zResidual,
                                                int leftSidePitch, int rightSidePitch, int leftSideRoll, int rightSideRoll,
                                                float yawWeight, float pitchWeight, float rollWeight,
                                                int chnlHopType, int phantomYawType,
                                                float singleThreshold, float residualThreshold,
                                                float stimOnsetSens, float stimOnsetHardware,
                                                out float outYaw, out float outPitch, out float outRoll, out float outResidual,
                                                out float E1, out float E2, out float E3, out float E4,
                                                out bool inclElecOne, out bool inclElecTwo, out bool inclElecThree, out bool inclElecFour,
                                                out bool stimLeftPitch, out bool stimRightPitch, out bool stimLeftRoll, out bool stimRightRoll);

            // other functions

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int StripInData(string dataString, int lineDelimIndex, int valDelimIndex,
                                                 bool inclHour, bool inclMin, bool inclSec, bool inclMilli,
                                                 out float yawOut, out float pitchOut, out float rollOut, out double timeOut);

            /// <summary>
            /// The int unit parameter here and in ApplySettingsHMD receives Radians as 0 through
            /// Percentage100 as 3 when callers pass a Unit value cast to int.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ApplyInputSettingsString(out float yaw, out float pitch, out float roll,
                                                               int axisOrderYaw, int axisOrderPitch, int axisOrderRoll,
                                                               int unit, float time, int kinematicType, bool global,
                                                               bool halfValYaw, bool halfValPitch, bool halfValRoll,
                                                               out float startingValYaw, out float startingValPitch, out float startingValRoll,
                                                               float yawMin, float yawMax, float pitchMin, float pitchMax, float rollMin, float rollMax);

            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ApplySettingsHMD(out float yaw, out float pitch, out float roll,
                                                      int axisOrderYaw, int axisOrderPitch, int axisOrderRoll,
                                                      bool yawRightPos, bool pitchUpPos, bool rollRightPos, int unit,
                                                      bool yawValLimPos, bool pitchValLimPos, bool rollValLimPos,
                                                      bool yawHalfVal, bool pitchHalfVal, bool rollHalfVal);

            /// <summary>
            /// The string crosses as a null-terminated ANSI copy that the marshaller frees after
            /// the call, so native code must not keep that pointer; the returned sbyte* is
            /// unmanaged memory outside the garbage collector and needs the unsafe context the
            /// enclosing class provides.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern sbyte* TxtFileToMemory(string filePath, int timecode, bool inclHours, bool inclMins, bool inclSecs, bool inclMillis,
                                                        out int numRows, out double avgTime, out int errorInt);

            /// <summary>
            /// Accepts the same sbyte* type TxtFileToMemory returns; the garbage collector never
            /// reclaims unmanaged memory, so this is the way back to the native side for such a
            /// block.
            /// </summary>
            [DllImport("valtaLinCppDLL.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int FreeMemoryByte(sbyte* pMemory);
            #endregion
        }

        #region typedefs
        /// <summary>
        /// This uses StdCall, unlike the Cdecl imports above, because it is bound to an OpenXR
        /// function pointer obtained at runtime rather than to valtaLinCppDLL.dll.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        unsafe delegate Result
            XrGetD3D11GraphicsRequirementsDelegate(
                Instance instance,
                ulong systemId,
                GraphicsRequirementsD3D11KHR* graphicsRequirements
            );
        #endregion

        /// <summary>
        /// Nullable members let a producer leave parts unset, so a consumer can tell a missing
        /// value from a real one; Type is not nullable, so a default instance reports
        /// AngularAcceleration, the enum's zero value.
        /// </summary>
        public struct TrackbarUpdate
        {
            public TrackbarType Type;
            public ThreeAxis? Values;
            public Axis? SingleAxis;
            /// <summary>
            /// These hold references to WinForms controls, so copies of the struct still point at
            /// the same controls, and those controls may only be touched on the thread that created
            /// them.
            /// </summary>
            public TrackBar Trackbar;
            public Label Label;
            /// <summary>
            /// Tri-state: null is a third state besides an explicit true or false.
            /// </summary>
            public bool? UpdatedManually;
        }

        //
        [Flags]
        public enum UIUpdateFlags : long
        {
            /// <summary>
            /// Because None is zero, HasFlag(None) is true for any value; test for it with equality
            /// instead.
            /// </summary>
            None                = 0,
            /// <summary>
            /// Each member is a single bit, so members combine with | and are tested with &amp;;
            /// they sit in bands at bits 0 to 4, 16 to 17, 24 to 34 and 48 to 59, and bit 2 and the
            /// bits between bands have no member.
            /// </summary>
            PortUpdates         = 1L << 0,
            UpdateGameController= 1L << 1,
            StartStopGC         = 1L << 3,
            StimulationAction   = 1L << 4,

            /// text boxes
            TxtStart            = 1L << 16,
            /// <summary>
            /// Example: TxtStart | TxtReset = 65536 + 131072 = 196608, which is 0x30000.
            /// </summary>
            TxtReset            = 1L << 17,

            TrackbarUpdates     = 1L << 24,
            CalibrationAction   = 1L << 25,
            StimAdjustment      = 1L << 26,
            ChannelSensitivity  = 1L << 27,
            ChannelSmoothing    = 1L << 28,
            /// <summary>
            /// The enum is backed by long because bits go past 31: ResetUser is 1L &lt;&lt; 32 =
            /// 4294967296, which an int-based enum could not hold.
            /// </summary>
            ResetUser           = 1L << 32,
            ResetHMD            = 1L << 33,
            UpdateInitVelocities = 1L <<34,

            /// catch-all flags to group different categories
            LabelStates         = 1L << 48,
            ComboboxStates      = 1L << 49,
            TextboxStates       = 1L << 50,
            PictureboxStates    = 1L << 51,
            CheckboxStates      = 1L << 52,
            ProgressBarStates   = 1L << 53,
            ScrollBarStates     = 1L << 54,
            RadioButtonStates   = 1L << 55,
            ButtonStates        = 1L << 56,
            PanelStates         = 1L << 57,
            StatusUpdate        = 1L << 58,
            /// <summary>
            /// The highest bit used is 59, leaving 60 to 63 in the long; a member at bit 63 would
            /// be a negative number.
            /// </summary>
            UpdateGCSubmenu     = 1L << 59,
        }

        /// <summary>
        /// Members take implicit values 0 to 4 in declaration order, so inserting one in the middle
        /// shifts every later value.
        /// </summary>
        public enum TrackbarType
        {
            AngularAcceleration,    //AngularAcc
            HeadPosition,           //HeadWeight
            Stimulation,            //Stimiz
            ChannelSensitivity,     //ChannelSens
            ChannelSmoothing,       //ChannelSmooth
        }

        /// <summary>
        /// Implicit values run from Load = 0 to Stop = 5, so any stored or compared number changes
        /// if the order changes.
        /// </summary>
        public enum TxtfileCommands
        {
            Load,
            Start,
            Pause,
            Reset,
            Release,
            Stop
        }

        /// <summary>
        /// Text may be null like any string, while Visible and UpdatedManually use null as a third
        /// state besides true and false.
        /// </summary>
        public struct TextboxUpdate
        {
            public TextBox Textbox;
            public string Text;
            public bool? Visible;
            public bool? UpdatedManually;
        }

        // for the settings hmd stuff
        public enum Unit
        {
            /// <summary>
            /// Radians = 0, Degrees = 1, Normalized = 2, Percentage100 = 3; these are the numbers
            /// native code receives when the enum is cast for an int unit argument.
            /// </summary>
            Radians,
            Degrees,
            Normalized,
            Percentage100
        }
    }

    public class User : IHasName, IRegistryItem
    {
        public string name { get; set; }

        private ThreeAxis _stimPeak;
        /// <summary>
        /// Returning by ref gives callers direct access to the backing field: assigning through
        /// stimPeak writes _stimPeak itself, and with no setter there is no place where checks on
        /// the new value could run.
        /// </summary>
        public ref ThreeAxis stimPeak => ref _stimPeak;

        private ThreeAxis _chnlSens;
        public ref ThreeAxis chnlSens => ref _chnlSens;

        private ThreeAxis _chnlSmooth;
        public ref ThreeAxis chnlSmooth => ref _chnlSmooth;

        public bool stimPeakSync { get; set; }
        public bool chnlSensSync { get; set; }

        /// <summary>
        /// Unlike the three-axis settings, the residual is a plain auto-property, so callers get
        /// and set a copy rather than a reference.
        /// </summary>
        public float impedanceResidual { get; set; }
        private ThreeAxis _impedance;
        public ref ThreeAxis impedance => ref _impedance;

        /// <summary>
        /// Each optional argument falls back to the matching member of Defaults.defaultUser on its
        /// own, so User("a", chnlSens: x) keeps x and takes the other six settings from the
        /// defaults; name has no fallback and is stored even if null.
        /// </summary>
        public User(string name,
            ThreeAxis? stimPeak = null, // will use defaults if null
            ThreeAxis? chnlSens = null,
            ThreeAxis? chnlSmooth = null,
            bool? stimPeakSync = null,
            bool? chnlSensSync = null,
            float? impedanceResidual = null,
            ThreeAxis? impedance = null)
        {
            this.name = name;
            // The ?? unwraps a non-null argument and reads the default only when the argument is
            // null; the result is stored through the ref property straight into _stimPeak.
            this.stimPeak = stimPeak ?? Defaults.defaultUser.stimPeak;
            this.chnlSens = chnlSens ?? Defaults.defaultUser.chnlSens;
            this.chnlSmooth = chnlSmooth ?? Defaults.defaultUser.chnlSmooth;
            this.stimPeakSync = stimPeakSync ?? Defaults.defaultUser.stimPeakSync;
            this.chnlSensSync = chnlSensSync ?? Defaults.defaultUser.chnlSensSync;
            this.impedanceResidual = impedanceResidual ?? Defaults.defaultUser.impedanceResidual;
            this.impedance = impedance ?? Defaults.defaultUser.impedance;
        }
    }
}
