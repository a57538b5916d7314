/*
 * Nested types and shared static state for the partial form PeldeTorProgram. Three static
 * ThreadingTimer instances exist before any form is created. Each has no callback until Initialize
 * is called, so Start must come after Initialize. ThreeAxis carries yaw, pitch and roll floats and
 * has helpers for scaling to and from fractions. Two block averagers and a resizable rolling
 * average accumulate samples. The remaining classes and structs describe UI changes, mostly with
 * nullable fields that can be left unset, and Win32 device-broadcast layouts are declared for
 * device notifications.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Windows.Gaming.Input;


namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        /// <summary>
        /// Static readonly, so this Guid is built once and shared by every form instance.
        /// </summary>
        private static readonly Guid GUID_DEVINTERFACE_HID =new Guid("4D1E55B2-F16F-11CF-88CB-001111000030");

        /// <summary>
        /// Static, so one list is shared by all instances of the form for the life of the process.
        /// </summary>
        private static readonly List<string> list = new List<string>();

        #region STIM-TIMER-THREAD
        /// <summary>
        /// The timer exists from type initialization but does nothing until Initialize and then
        /// Start are called; calling Start first throws InvalidOperationException.
        /// </summary>
        private static readonly ThreadingTimer stim_timer = new();
        #endregion

        #region CONTROLLER-TIMER-THREAD
        private static readonly ThreadingTimer controller_timer = new();
        #endregion

        #region TXTFILE-TIMER-THREAD
        private static readonly ThreadingTimer txtfile_timer = new();
        #endregion

        /// <summary>
        /// Static, so this flag is shared by every form instance.
        /// </summary>
        private static bool isRunning = false;

        #region UIUpdateFlags
        /// <summary>
        /// Holds 25 entries. The action-style flags come first, trackbar and submenu updates next,
        /// and per-control state flags last, so any loop over this array meets them in that order.
        /// </summary>
        private static readonly UIUpdateFlags[] ProcessingOrder = new[]
        {
            UIUpdateFlags.PortUpdates,
            UIUpdateFlags.UpdateGameController,
            UIUpdateFlags.StartStopGC,
            UIUpdateFlags.StimulationAction,
            UIUpdateFlags.ResetUser,
            UIUpdateFlags.ResetHMD,
            UIUpdateFlags.UpdateInitVelocities,
            UIUpdateFlags.TxtStart,
            UIUpdateFlags.TxtReset,
            UIUpdateFlags.CalibrationAction,
            UIUpdateFlags.StimAdjustment,
            UIUpdateFlags.ChannelSensitivity,
            UIUpdateFlags.ChannelSmoothing,

            UIUpdateFlags.TrackbarUpdates,
            UIUpdateFlags.UpdateGCSubmenu,

            UIUpdateFlags.StatusUpdate,
            UIUpdateFlags.ButtonStates,
            UIUpdateFlags.CheckboxStates,
            UIUpdateFlags.ComboboxStates,
            UIUpdateFlags.ProgressBarStates,
            UIUpdateFlags.ScrollBarStates,
            UIUpdateFlags.LabelStates,
            UIUpdateFlags.TextboxStates,
            UIUpdateFlags.PictureboxStates,
            UIUpdateFlags.PanelStates
        };
        #endregion

        /// <summary>
        /// Indexes 0 to 2 follow the same Yaw, Pitch, Roll order as the Axis enum, and "All" sits
        /// at index 3.
        /// </summary>
        private static readonly string[] noiseAxisNames = new string[4] { "Yaw", "Pitch", "Roll", "All" };

        /// <summary>
        /// Filled once during type initialization from Input.NoiseType, using the enum's declared
        /// names.
        /// </summary>
        private static readonly string[] noiseTypeNames = Enum.GetNames(typeof(Input.NoiseType));

        /// <summary>
        /// Immutable wrapper around a single State value. The default(InputState) value holds
        /// State.Ready, because Ready is the enum's zero value.
        /// </summary>
        public readonly struct InputState
        {
            public enum State
            {
                Ready,
                Running,
                Paused,
                Ended
            }

            private readonly State _state;

            /// <summary>
            /// Shared preset values; callers can read these instead of constructing their own.
            /// </summary>
            public static readonly InputState Ready = new(State.Ready);

            public static readonly InputState Running = new(State.Running);

            public static readonly InputState Paused = new(State.Paused);

            public static readonly InputState Ended = new(State.Ended);

            public InputState(State state)
            {
                _state = state;
            }

            public State CurrentState => _state;

            public bool IsRunning() => _state == State.Running;

            public bool IsPaused() => _state == State.Paused;

            public bool IsReady() => _state == State.Ready;

            public bool IsEnded() => _state == State.Ended;

            /// <summary>
            /// A Running state returns false, so this cannot be used to restart an input that is
            /// already running.
            /// </summary>
            public bool CanStart() => _state == State.Paused || _state == State.Ready;

            /// <summary>
            /// Ended is the only state that returns false.
            /// </summary>
            public bool IsActive() => _state == State.Ready || _state == State.Paused || _state == State.Running;
        }

        /// <summary>
        /// Wraps System.Threading.Timer so that callbacks never overlap. A tick that arrives while
        /// the previous callback is still executing is dropped rather than queued. The expected
        /// order is Initialize, then Start, with Stop, ChangeInterval and Dispose available
        /// afterwards.
        /// </summary>
        public class ThreadingTimer : IDisposable
        {
            /// <summary>
            /// Guards only the check-and-set of _isRunning in TimerWrapper.
            /// </summary>
            private readonly object _lock = new();
            
            private System.Threading.Timer _timer;

            private TimerCallback _callback;

            private int _dueTime;

            private int _interval;

            private bool _isRunning;

            private bool _isStarted;


            /// <summary>
            /// Stores the settings without creating a timer, so a timer that is already running
            /// keeps its old callback until Start is called again. A null callback throws before
            /// any field is assigned.
            /// </summary>
            public void Initialize(TimerCallback callback, int dueTime, int interval)
            {
                _callback = callback ?? throw new ArgumentNullException(nameof(callback));
                _dueTime = dueTime;
                _interval = interval;
            }

            public void Start()
            {
                if (_callback == null)
                {
                    throw new InvalidOperationException("Timer callback must be initialized before starting.");
                }

                // Halts any earlier timer first, so only the new timer drives the callback after a
                // restart.
                Stop();
                // Due time and interval are in milliseconds. An interval of 0 or Timeout.Infinite
                // makes the callback fire only once.
                _timer = new System.Threading.Timer(TimerWrapper, null, _dueTime, _interval);
                _isStarted = true;
            }

            public void Stop()
            {
                // Halts future ticks but does not wait for a callback already in progress, so
                // IsRunning can still be true after Stop returns.
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
                _isStarted = false;
            }

            /// <summary>
            /// Keeps the new due time and interval for GetInterval and the next Start, and changes
            /// the running timer if Start has created it.
            /// </summary>
            public void ChangeInterval(int dueTime, int interval)
            {
                _dueTime = dueTime;
                _interval = interval;
                _timer?.Change(dueTime, interval);
            }

            public int GetInterval() => _interval;

            /// <summary>
            /// True only while a callback is executing. IsStarted, by contrast, is true between
            /// Start and the next Stop or Dispose.
            /// </summary>
            public bool IsRunning() => _isRunning;

            public bool IsStarted() => _isStarted;

            public void Dispose()
            {   
                _timer?.Dispose();
                _isStarted = false;
            }

            /// <summary>
            /// Uses a double-checked guard. The unlocked read returns quickly in the common busy
            /// case, and the locked read ensures only one thread sets the flag. Example: with an
            /// interval of 10 ms and a 25 ms callback started at t=0, the ticks at 10 and 20 return
            /// at once and the tick at 30 runs the callback again.
            /// </summary>
            private void TimerWrapper(object state)
            {
                if (_isRunning)
                {
                    return;
                }

                lock (_lock)
                {
                    if (_isRunning)
                    {
                        return;
                    }

                    _isRunning = true;
                }

                try
                {
                    _callback?.Invoke(state);
                }
                finally
                {
                    // Runs in finally so that an exception thrown by the callback does not leave
                    // the flag set and block every later tick. The exception still propagates out
                    // of the wrapper.
                    _isRunning = false;
                }
            }
        }

        /// <summary>
        /// A mutable struct. Instance methods change the value they are called on, so calling them
        /// on a copy, such as one returned by a property, changes only that copy. The static
        /// overloads return a modified copy instead.
        /// </summary>
        public struct ThreeAxis{
            public float yaw;
            public float pitch;
            public float roll;

            public static ThreeAxis operator +(ThreeAxis a, ThreeAxis b)
            {
                ThreeAxis result;
                result.yaw = a.yaw + b.yaw;
                result.pitch = a.pitch + b.pitch;
                result.roll = a.roll + b.roll;
                return result;
            }

            /// <summary>
            /// Maps fractions to each axis's own range. Example: yaw 0.25 with min.yaw -10 and
            /// max.yaw 30 gives 0.25*40 - 10 = 0.
            /// </summary>
            public void ConvertFromPer(ThreeAxis min, ThreeAxis max)
            {
                yaw = (yaw * (max.yaw - min.yaw)) + min.yaw;
                pitch = (pitch * (max.pitch - min.pitch)) + min.pitch;
                roll = (roll * (max.roll - min.roll)) + min.roll;
            }

            /// <summary>
            /// Same mapping as above, with one range for all axes. Example: 0.5 with min 0 and max
            /// 200 gives 100.
            /// </summary>
            public void ConvertFromPer(float min, float max)
            {
                yaw = (yaw * (max - min)) + min;
                pitch = (pitch * (max - min)) + min;
                roll = (roll * (max - min)) + min;
            }

            /// <summary>
            /// Divides by the span only; min is not subtracted. Example: og.yaw 10 with min.yaw -10
            /// and max.yaw 30 gives 0.25. A zero span produces infinity or NaN, because float
            /// division does not throw.
            /// </summary>
            public static ThreeAxis ConvertToPer(ThreeAxis og, ThreeAxis min, ThreeAxis max)
            {
                og.yaw /= max.yaw - min.yaw;
                og.pitch /= max.pitch - min.pitch;
                og.roll /= max.roll - min.roll;
                return og;
            }

            /// <summary>
            /// Scalar-range version of the span-only division above. Example: 20 with min 0 and max
            /// 80 gives 0.25.
            /// </summary>
            public static ThreeAxis ConvertToPer(ThreeAxis og, float min, float max)
            {
                og.yaw /= max - min;
                og.pitch /= max - min;
                og.roll /= max - min;
                return og;
            }

            /// <summary>
            /// Maps 0..1 onto -1..1. For example, 0 becomes -1, 0.5 becomes 0, and 1 becomes 1.
            /// </summary>
            public void ConvertToPerGC()
            {
                yaw = (yaw * 2f) - 1f;
                pitch = (pitch * 2f) - 1f;
                roll = (roll * 2f) - 1f;
            }

            /// <summary>
            /// Inverse of ConvertFromPer(float, float). Example: 0 with min -10 and max 30 gives
            /// 10/40 = 0.25, and converting back gives 0 again.
            /// </summary>
            public void ConvertToPer(float min, float max)
            {
                yaw = (yaw - min) / (max - min);
                pitch = (pitch - min) / (max - min);
                roll = (roll - min) / (max - min);
            }

            public void MultiplyBy(ThreeAxis other)
            {
                yaw *= other.yaw;
                pitch *= other.pitch;
                roll *= other.roll;
            }

            public void MultiplyBy(float yawVal, float pitchVal, float rollVal)
            {
                yaw *= yawVal;
                pitch *= pitchVal;
                roll *= rollVal;
            }

            public void MultiplyBy(float other)
            {
                yaw *= other;
                pitch *= other;
                roll *= other;
            }

            /// <summary>
            /// Divides axis by axis; a zero divisor axis yields infinity or NaN for that axis
            /// instead of an exception.
            /// </summary>
            public static ThreeAxis DivideBy(ThreeAxis og, ThreeAxis divisor)
            {
                og.yaw /= divisor.yaw;
                og.pitch /= divisor.pitch;
                og.roll /= divisor.roll;
                return og;
            }

            public void DivideBy(float other)
            {
                yaw /= other;
                pitch /= other;
                roll /= other;
            }

            // Division by scalar
            public static ThreeAxis operator /(ThreeAxis a, int b)
            {
                // The int divisor is converted to float, so b = 0 gives infinity or NaN rather
                // than DivideByZeroException.
                ThreeAxis result;
                result.yaw = a.yaw / b;
                result.pitch = a.pitch / b;
                result.roll = a.roll / b;
                return result;
            }

            // Check if the absolute value of each axis is less than a threshold, and set it to zero if true
            public void CheckThresholdMin(float threshold)
            {
                // Uses a strict comparison, so a value exactly equal to the threshold is kept.
                // Example: threshold 0.05 applied to (0.03, -0.05, 0.2) gives (0, -0.05, 0.2).
                if (Math.Abs(yaw) < threshold)
                {
                    yaw = 0;
                }
                if (Math.Abs(pitch) < threshold)
                {
                    pitch = 0;
                }
                if (Math.Abs(roll) < threshold)
                {
                    roll = 0;
                }
            }

            public readonly bool AllAboveThreshold(float threshold = 0.001f)
            {
                // Returns false if any single axis is at or below the threshold, because each
                // comparison is strict.
                return Math.Abs(yaw) > threshold && Math.Abs(pitch) > threshold && Math.Abs(roll) > threshold;
            }

            /// <summary>
            /// Compares floats exactly, so values that differ by rounding are unequal. An axis
            /// holding NaN makes a value unequal even to itself.
            /// </summary>
            public static bool operator ==(ThreeAxis a, ThreeAxis b) => a.yaw == b.yaw && a.pitch == b.pitch && a.roll == b.roll;

            public static bool operator !=(ThreeAxis a, ThreeAxis b) => !(a == b);

            public override readonly bool Equals(object? obj) => obj is ThreeAxis ThreeAxis && this == ThreeAxis;

            public override int GetHashCode()
            {
                // Built only from the three axis hashes, so values that compare equal by their
                // bits produce the same hash.
                return yaw.GetHashCode() ^ (pitch.GetHashCode() << 2) ^ (roll.GetHashCode() >> 2);
            }

            /// <summary>
            /// Uses the F2 format, so each axis shows two decimals in the current culture, for
            /// example "yaw: 1.50".
            /// </summary>
            public override readonly string ToString() => $"yaw: {yaw:F2}, pitch: {pitch:F2}, roll: {roll:F2}";

            /// <summary>
            /// Any axis that is not supplied takes its value from Defaults.defaultThreeAxis.
            /// Writing new ThreeAxis() with no arguments still produces all zeros, because an
            /// argumentless struct creation uses the implicit zeroing constructor.
            /// </summary>
            public ThreeAxis(float? yaw = null, float? pitch = null, float? roll = null)
            {
                this.yaw = yaw ?? Defaults.defaultThreeAxis.yaw;
                this.pitch = pitch ?? Defaults.defaultThreeAxis.pitch;
                this.roll = roll ?? Defaults.defaultThreeAxis.roll;
            }

            /// <summary>
            /// Sets all three axes to one value; new ThreeAxis(1f) gives (1, 1, 1).
            /// </summary>
            public ThreeAxis(float value) : this(yaw: value, pitch: value, roll: value) { }

            /// <summary>
            /// Copies field by field; a plain assignment of this struct copies it the same way.
            /// </summary>
            public ThreeAxis(ThreeAxis val) : this(yaw: val.yaw, pitch: val.pitch, roll: val.roll) { }
        }

        /// <summary>
        /// A block average rather than a sliding one. UpdateTotals accumulates samples, then
        /// GetAverage stores their mean and clears the totals. Example: yaw samples 1, 2 and 6 give
        /// an average yaw of 3.
        /// </summary>
        public struct movingAverage
        {
            public ThreeAxis average;
            public ThreeAxis total;

            public int counter;

            public void UpdateTotals(ThreeAxis newVals)
            {
                total.yaw += newVals.yaw;
                total.pitch += newVals.pitch;
                total.roll += newVals.roll;
                counter++;
            }

            /// <summary>
            /// With counter at 0, the float division yields NaN or infinity instead of throwing.
            /// The previous average is overwritten in either case.
            /// </summary>
            public void GetAverage()
            {
                average.yaw = total.yaw / counter;
                average.pitch = total.pitch / counter;
                average.roll = total.roll / counter;
                
                // Clears the totals and counter so the next call averages only samples added after
                // this one.
                total.yaw = total.pitch = total.roll = 0;

                counter = 0;
            }
        }

        /// <summary>
        /// Single-float version of the block average: UpdateTotal adds, and GetAverage sets average
        /// to total/counter and then clears both.
        /// </summary>
        public struct movingAverageSingle
        {
            public float average;
            public float total;

            public int counter;

            public void UpdateTotal(float newVal)
            {
                total += newVal;
                counter++;
            }

            public void GetAverage()
            {
                average = total / counter;
                total = 0;

                counter = 0;
            }
        }

        /// <summary>
        /// A circular buffer holding the last Size values. A default(DynamicRollingAverage) has no
        /// array and a size of 0, so it needs the constructor or a Size assignment before AddValue
        /// is called.
        /// </summary>
        public struct DynamicRollingAverage
        {
            private float[] values;

            private int size;
            private int count;
            private int currentIndex;

            public DynamicRollingAverage(int initialSize)
            {
                // Sizes of zero or less become 1, so the modulo in AddValue never divides by zero.
                if (initialSize <= 0) initialSize = 1;

                size = initialSize;
                values = new float[size];
                count = 0;
                currentIndex = 0;
            }

            public int Size
            {
                readonly get
                {
                    return size;
                }
                set
                {
                    // Sizes of zero or less become 1 here too, before ResizeArray runs.
                    if (value <= 0) value = 1;
                    ResizeArray(value);
                }
            }

            /// <summary>
            /// Averages only the first count slots. Those hold every stored value while the buffer
            /// fills from index 0, and all slots once count reaches size. Example: with size 3,
            /// adding 1, 2, 3 and 4 leaves [4, 2, 3] with an average of 3.
            /// </summary>
            public readonly float Average
            {
                get
                {
                    if (count == 0) return 0.0f;
                    return values.Take(count).Average();
                }
            }

            public void AddValue(float newValue)
            {
                // Once the buffer is full, this overwrites the oldest value.
                values[currentIndex] = newValue;

                if (count < size)
                {
                    count++;
                }

                // Wraps the write position; with size 3 it moves through 0, 1, 2, 0.
                currentIndex = (currentIndex + 1) % size;
            }

            /// <summary>
            /// Rebuilds the array at the new size. Shrinking keeps newSize slots taken by array
            /// position, and growing copies the stored slots and fills the new ones with the
            /// current Average.
            /// </summary>
            private void ResizeArray(int newSize)
            {
                if (values == null) // Initialize values if it's null
                {
                    values = new float[newSize];
                    size = newSize;
                    count = 0;
                    currentIndex = 0;
                    return;
                }

                float[] newValues = new float[newSize];

                if (newSize < count)
                {
                    // Example: size 5, count 5 and newSize 3 give a start of (5-3)%5 = 2, so slots
                    // 2 to 4 are kept and count becomes 3.
                    Array.Copy(values, (count - newSize) % size, newValues, 0, newSize);
                    count = newSize;
                }
                else if (newSize >= count)
                {
                    // Example: size 3, count 3, average 2 and newSize 5 give [v0, v1, v2, 2, 2],
                    // while count stays 3.
                    Array.Copy(values, newValues, count);
                    for (int i = count; i < newSize; i++)
                    {
                        newValues[i] = this.Average;
                    }
                }

                values = newValues;
                size = newSize;
                // After growing from a full buffer this equals the old count, so the next AddValue
                // writes into the first new slot. After shrinking, it wraps to the slot given by
                // count modulo the new size.
                currentIndex = count % size;
            }
        }

        /// <summary>
        /// Ten named Num entries. All fields are value types, so copying an ElectrodeGroup gives a
        /// fully independent copy.
        /// </summary>
        public struct ElectrodeGroup
        {
            public struct Num
            {
                public int incl; //0=exclude,1=include
                public float val; //[0,1]
            }
            public Num e1;
            public Num e2;
            public Num e3;
            public Num e4;
            public Num yaw;
            public Num pitchLeft;
            public Num pitchRight;
            public Num rollLeft;
            public Num rollRight;
            public Num residual;
        }

        /// <summary>
        /// Derives display decisions from four settings. DataDisplay and Mode start at Stripped and
        /// Input, because those are their enums' zero values. Example: Open, Input and Send give
        /// ShouldMonitorInput false, because Send is not a receive direction.
        /// </summary>
        public class SettingsGUI
        {
            public GUIState State { get; set; } = GUIState.Closed;
            public MonitorDirection MonitorDirection { get; set; } = MonitorDirection.Both;
            public DataDisplayMode DataDisplay { get; set; }
            public GUIMode Mode { get; set; }

            public bool IsOpen => State == GUIState.Open;

            public bool ShowFullData => DataDisplay == DataDisplayMode.Full;

            /// <summary>
            /// Both counts as receiving, so Both makes ShowReceive and ShowSend true together; None
            /// and Bypass make both false.
            /// </summary>
            public bool ShowReceive => MonitorDirection == MonitorDirection.Receive || MonitorDirection == MonitorDirection.Both;

            public bool ShowSend => MonitorDirection == MonitorDirection.Send || MonitorDirection == MonitorDirection.Both;

            public bool IsInputMode => Mode == GUIMode.Input;

            public bool IsHardwareMode => Mode == GUIMode.Hardware;

            public bool ShouldMonitorInput => IsOpen && IsInputMode && ShowReceive;

            public bool ShouldMonitorOutput => IsOpen && IsHardwareMode && ShowSend;
        }

        /// <summary>
        /// A plain property bag with no defaults, so every string and array stays null until it is
        /// set.
        /// </summary>
        private class SDKConfig
        {
            public string ProcessName { get; set; }
            public string DisplayName { get; set; }
            public string[] ManagedDllNames { get; set; }
            public string NativeDllName { get; set; }
            public string ManagedRegistryKey { get; set; }
            public string NativeRegistryKey { get; set; }
            public string[] SDKFolderNames { get; set; }
            public string[] InstallFolderNames { get; set; }
            public string[] NamespaceOptions { get; set; }
            public string[] RelativePathsManaged { get; set; }
            public string[] RelativePathsNative { get; set; }
            public bool UsesReplayMode { get; set; }
            public bool RequiresNativeDll { get; set; }
        }

        /// <summary>
        /// Most fields are nullable so that an update can carry only the values it sets. The three
        /// Update flags start false, and PortType and Action start at their first enum values.
        /// </summary>
        public class PortUpdate
        {
            public PortType PortType { get; set; }
            public PortAction Action { get; set; }
            public bool? IsOpen { get; set; }
            public bool? EnableOpenButton { get; set; }
            public bool? EnableCloseButton { get; set; }
            public int? ProgressBarValue { get; set; }
            public long? DataBytesIn { get; set; }
            public long? DataBytesOut { get; set; }
            public string? PortName { get; set; }
            public string? LabelPrefix { get; set; }
            public Color? LabelColor { get; set; }
            public bool UpdateStatus { get; set; } = false;
            public bool UpdateDataBytes { get; set; } = false;
            public bool UpdateToggle { get; set; } = false;
            public bool? UpdatedManually { get; set; } = null;
        }

        /// <summary>
        /// Its Update flags are nullable and start as null, unlike those in ButtonStateUpdate and
        /// PanelUpdate, which start as false.
        /// </summary>
        public class LabelUpdate
        {
            public Label Label;
            public string Text;
            public bool? Visible;
            public Color? ForeColor;
            public Color? BackColor;

            public bool? UpdateText = null;
            public bool? UpdateVisible = null;
            public bool? UpdateForeColor = null;
            public bool? UpdateBackColor = null;

            public bool? UpdatedManually = null;

            public bool? UseEllipsis;
        }

        /// <summary>
        /// Pairs each optional value with a plain bool Update flag that starts false.
        /// </summary>
        public class ButtonStateUpdate
        {
            public Button Button;
            public string Text;
            public bool? Visible;
            public bool? Enabled;
            public Color? BackColor;
            
            public bool UpdateText = false;
            public bool UpdateVisible = false;
            public bool UpdateEnabled = false;
            public bool UpdateBackColor = false;

            public bool? UpdatedManually = null;
        }

        /// <summary>
        /// Glow settings are split into StartGlow, GlowIncreasing and GlowStep, with UpdateGlow
        /// alongside them.
        /// </summary>
        public class PanelUpdate
        {
            public Panel Panel;
            public Color? BackColor;
            public bool? Visible;
            public bool? StartGlow;
            public bool? GlowIncreasing;
            public int? GlowStep;
            
            public bool UpdateBackColor = false;
            public bool UpdateVisible = false;
            public bool UpdateGlow = false;

            public bool? UpdatedManually = null;
        }

        /// <summary>
        /// The three AxisAdjustment lists and the GC list are created with each instance. Every
        /// dictionary starts as null, so code that adds to one must create it first.
        /// </summary>
        public class UIUpdateData
        {
            public Dictionary<PortType, PortUpdate> PortUpdates;
            public List<GameControllerStatusUpdate> GC = new();
            public GCStart GCStart;
            public StimulationAction stimAction;
            public List<AxisAdjustment> StimAdjustments = new();
            public List<AxisAdjustment> ChannelSensitivityAdjustments = new();
            public List<AxisAdjustment> ChannelSmoothingAdjustments = new();
            public Dictionary<object, TrackbarUpdate> TrackbarUpdates;
            public CalibrationData CalibrationData;
            public Dictionary<System.Windows.Forms.Label, LabelUpdate> LabelUpdates;
            public Dictionary<System.Windows.Forms.ComboBox, ComboboxUpdate> ComboboxUpdates;
            public Dictionary<System.Windows.Forms.TextBox, TextboxUpdate> TextboxUpdates;
            public Dictionary<System.Windows.Forms.PictureBox, PictureboxUpdate> PictureboxUpdates;
            public Dictionary<System.Windows.Forms.CheckBox, CheckboxUpdate> CheckboxUpdates;
            public Dictionary<System.Windows.Forms.ProgressBar, ProgressBarUpdate> ProgressBarUpdates;
            public Dictionary<System.Windows.Forms.ScrollBar, ScrollBarUpdate> ScrollBarUpdates;
            public Dictionary<System.Windows.Forms.RadioButton, RadioButtonUpdate> RadioButtonUpdates;
            public Dictionary<Control, ButtonStateUpdate> ButtonStateUpdates;
            public Dictionary<System.Windows.Forms.Panel, PanelUpdate> PanelUpdates;
            public Dictionary<System.Windows.Forms.RadioButton, StatusUpdate> StatusUpdates;
            public GCArray GCArrayData;
        }

        /// <summary>
        /// Being a struct, this copies on assignment; changing a copy stored in a dictionary does
        /// not affect the stored entry.
        /// </summary>
        public struct PictureboxUpdate
        {
            public PictureBox Picturebox;
            public Image Image;
            public bool? Visible; 
            public bool? Enabled;
            public string ToolTip;
            public bool? UpdatedManually;
        }

        /// <summary>
        /// Value is not nullable and defaults to 0 when left unset.
        /// </summary>
        public struct ProgressBarUpdate
        {
            public ProgressBar ProgressBar;
            public int Value;
            public bool? Visible;
            public bool? UpdatedManually;
        }

        public struct ScrollBarUpdate
        {
            public ScrollBar ScrollBar;
            public int Value;
            public bool? Visible;
            public bool? Enabled;
            public bool? UpdatedManually;
        }

        public struct RadioButtonUpdate
        {
            public RadioButton RadioButton;
            public bool Checked;
            public bool? Visible;
            public bool? Enabled;
            public bool UpdateVisible;
            public bool UpdateEnabled;
            public bool? UpdatedManually;
        }

        public struct ComboboxUpdate
        {
            public ComboBox Combobox;
            public bool? Visible;
            public int? SelectedIndex;
            public bool? UpdatedManually;
        }

        /// <summary>
        /// Checked, CheckState and Toggle are separate nullable fields, so one update can carry any
        /// combination of them.
        /// </summary>
        public struct CheckboxUpdate
        {
            public CheckBox Checkbox;
            public bool? Checked;
            public CheckState? CheckState;
            public bool? Toggle;
            public bool? Visible;
            public bool? Enabled;
            public bool? UpdatedManually;
        }

        /// <summary>
        /// Bundles start and standby flags with a count, plus a flag for continued monitoring.
        /// </summary>
        public struct GCStart{

            public bool start;
            public bool standby;
            public int num;

            public bool continueMonitoring;
            public bool? UpdatedManually;
        }

        /// <summary>
        /// The message defaults to an empty string and the color to Green whenever they are not
        /// passed to the constructor.
        /// </summary>
        private class DllValidationResult
        {
            public bool Success { get; set; }
            public string ErrorMessage { get; set; }
            public StatusColor StatusColor { get; set; }

            public DllValidationResult(bool success, string errorMessage = "", StatusColor color = StatusColor.Green)
            {
                Success = success;
                ErrorMessage = errorMessage;
                StatusColor = color;
            }
        }
        /// <summary>
        /// The constructor does not take BodyVelocity; it stays null unless the property is set
        /// afterwards.
        /// </summary>
        public class DataReceivedEventArgs : EventArgs
        {
            public ThreeAxis? Body { get; set; }
            public ThreeAxis? BodyVelocity { get; set; }
            public ThreeAxis? Head { get; set; }
            public double? Time { get; set; }
            public int? Frame { get; set; }
            public string? Source { get; set; }
            public string? Data { get; set; }
            
            public DateTime? Timestamp { get; set; }

            public DataReceivedEventArgs(ThreeAxis? body, ThreeAxis? head, double? time, int? frame, string? source, string? data, DateTime? timestamp)
            {
                Body = body;
                Head = head;
                Time = time;
                Frame = frame;
                Source = source;
                Data = data;
                Timestamp = timestamp;
            }

            /// <summary>
            /// The default "o" format is the round-trip ISO 8601 pattern; a null Timestamp yields
            /// "N/A".
            /// </summary>
            public string GetFormattedTimestamp( string format = "o" ) => Timestamp?.ToString(format) ?? "N/A";

            /// <summary>
            /// Includes the BodyVelocity part only when it is set. Other null nullable values
            /// interpolate as empty text.
            /// </summary>
            public string GetFullData()
            {
                if (BodyVelocity == null)
                {
                    return $"Body: {Body}, Head: {Head}, Time: {Time}, Frame: {Frame}, Source: {Source}, Data: {Data}, Timestamp: {GetFormattedTimestamp()}";
                }
                return $"Body: {Body}, BodyVelocity: {BodyVelocity}, Head: {Head}, Time: {Time}, Frame: {Frame}, Source: {Source}, Data: {Data}, Timestamp: {GetFormattedTimestamp()}";
            }
        }

        public enum GUIMode
        {
            Input,
            Hardware,
            Error,
            Message
        }

        public enum DataDisplayMode
        {
            Stripped,
            Full
        }

        public enum MonitorDirection
        {
            None,
            Receive,
            Send,
            Both,
            Bypass
        }

        public enum GUIState
        {
            Open,
            Closed
        }

        public enum StatusColor
        {
            Black,
            Green,
            Red,
            Blue,
            Orange,
            Gray
        }

        /// <summary>
        /// The explicit values fix each member's underlying integer, from On = 0 to Pending = 3.
        /// </summary>
        private enum StimState
        {
            On = 0,
            ShuttingDown = 1,
            Off = 2,
            Pending = 3
        }

        private enum DatalogSection
        {
            None,
            InputProfile,
            HardwareProfile,
            UserProfile
        }

        public enum PortAction
        {
            UpdateStatus, // Change text, color
            Toggle, // Enable/Disable buttons
            UpdateDataBytes, // Update data bytes
            UpdateAll // Update everything
        }

        public enum PortType
        {
            ComPort,
            UdpPort,
            HardwarePort
        }

        /// <summary>
        /// Layout of the Win32 device-interface broadcast. It has no attribute, but C# structs lay
        /// out sequentially by default. dbcc_name as a short covers only the first character of the
        /// variable-length name that follows it.
        /// </summary>
        private struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;

            public int dbcc_devicetype;

            public int dbcc_reserved;

            public Guid dbcc_classguid;

            public short dbcc_name;
        }

        /// <summary>
        /// Holds the three fields that begin every device-broadcast layout, so a broadcast can be
        /// read as this header first to learn its device type.
        /// </summary>
        public struct DEV_BROADCAST_HDR
        {
            public int dbch_size;

            public int dbch_devicetype;

            public int dbch_reserved;
        }

        /// <summary>
        /// CharSet.Auto marshals as Unicode on Windows, and ByValTStr with SizeConst 255 embeds a
        /// fixed buffer of 255 characters inline.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DEV_BROADCAST_PORT
        {
            public int dbcp_size;

            public int dbcp_devicetype;

            public int dbcp_reserved;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public string dbcp_name;
        }

        public enum Axis
        {
            Yaw,
            Pitch,
            Roll
        }

        public enum CalibrationActionType
        {
            Start,
            Select,
            Back
        }

        /// <summary>
        /// Says which adjustment applies to which axis, with a direction and an amount;
        /// Direction.Sync is one of the directions it can carry.
        /// </summary>
        public struct AxisAdjustment
        {
            public AdjustmentType Type;
            public Axis Axis;
            public Direction Direction;
            public float Amount;
            public bool? UpdatedManually;
        }

        /// <summary>
        /// ProfileData is dynamic, so its members are resolved at run time, and a missing member
        /// shows up as a runtime exception rather than a compile error.
        /// </summary>
        public struct CalibrationData
        {
            public CalibrationActionType Action;
            public dynamic ProfileData;
            public bool? UpdatedManually;
        }
        public enum AdjustmentType
        {
            Stimulation,
            ChannelSensitivity,
            ChannelSmoothing
        }

        public enum StimulationAction
        {
            Toggle,
            Start,
            Stop,
            RunInputs,
            StopInputs
        }

        /// <summary>
        /// The explicit values fix each member's integer: Plus = 0, Minus = 1, Sync = 2.
        /// </summary>
        public enum Direction
        {
            Plus = 0,
            Minus = 1,
            Sync = 2,
        }

        /// <summary>
        /// Passing by ref lets a callback modify a struct element in place, such as a ThreeAxis,
        /// instead of working on a copy.
        /// </summary>
        public delegate void RefAction<T>(ref T item);

        /// <summary>
        /// Pairs a radio button with a message and an optional color. Every other field is
        /// nullable, so an update can leave any of them unset.
        /// </summary>
        public struct StatusUpdate
        {
            public RadioButton RadioButton;
            public string Message;
            public bool? ButtonChecked;
            public StatusColor? Color;
            public bool? ShouldRefresh;
            public bool? UpdateText;
            public bool? UpdatedManually;
            public bool? UseEllipsis;
        }

        /// <summary>
        /// Copying this struct copies only the array references, so copies share the same button,
        /// switch and axis arrays.
        /// </summary>
        public struct GCArray
        {
            public ToolStripMenuItem MenuItem;
            public bool[] ButtonArray;
            public GameControllerSwitchPosition[] SwitchArray;
            public double[] AxisArray;
            public bool? UpdatedManually;
        }

        /// <summary>
        /// Holds a Windows.Gaming.Input GameController together with a flag named add.
        /// </summary>
        public struct GameControllerStatusUpdate{
            public bool add;
            public GameController data;
            public bool? UpdatedManually;
        };

        /// <summary>
        /// Null is the zero value, so an unassigned HardwareTestMode holds Null.
        /// </summary>
        private enum HardwareTestMode { Null, ActivePassive, ActiveConnected };
    }
}
