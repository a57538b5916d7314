/*
 * Holds a yaw, pitch and roll triple and converts it between orientation values, display fractions
 * and currents. The limits for the conversions come from _CppDLL getters, which are called anew on
 * each conversion. The arithmetic operators work per axis and return new values. Clamp and Add
 * change the instance itself.
 */
using System;

namespace _norvoNo
{
    public partial class PeldeTorProgram
    {
        /// <summary>
        /// As a struct, a ThreeAxis is copied on assignment, so calling Clamp or Add on a copy
        /// leaves the original unchanged.
        /// </summary>
        public struct ThreeAxis
        {
            public float yaw;
            public float pitch;
            public float roll;

            public ThreeAxis(float yaw = 0.0f, float pitch = 0.0f, float roll = 0.0f)
            {
                this.yaw = yaw;
                this.pitch = pitch;
                this.roll = roll;
            }

            public ThreeAxis(ThreeAxis other)
            {
                yaw = other.yaw;
                pitch = other.pitch;
                roll = other.roll;
            }

            // Arithmetic operators
            public static ThreeAxis operator +(ThreeAxis a, ThreeAxis b)
            {
                return new ThreeAxis(a.yaw + b.yaw, a.pitch + b.pitch, a.roll + b.roll);
            }

            public static ThreeAxis operator +(ThreeAxis a, float value)
            {
                return new ThreeAxis(a.yaw + value, a.pitch + value, a.roll + value);
            }

            public static ThreeAxis operator +(float value, ThreeAxis a)
            {
                return new ThreeAxis(a.yaw + value, a.pitch + value, a.roll + value);
            }

            /// <summary>
            /// Integer division of float components keeps fractions: a yaw of 3 divided by 2 gives
            /// 1.5.
            /// </summary>
            public static ThreeAxis operator /(ThreeAxis a, int divisor)
            {
                return new ThreeAxis(a.yaw / divisor, a.pitch / divisor, a.roll / divisor);
            }

            // in-place function
            public ThreeAxis Clamp()
            {
                if (yaw > MAXYAW)
                    yaw = MAXYAW;
                else if (yaw < MINYAW)
                    yaw = MINYAW;

                if (pitch > MAXPITCH)
                    pitch = MAXPITCH;
                else if (pitch < MINPITCH)
                    pitch = MINPITCH;

                if (roll > MAXROLL)
                    roll = MAXROLL;
                else if (roll < MINROLL)
                    roll = MINROLL;

                return this;
            }

            public void Add(float value)
            {
                yaw += value;
                pitch += value;
                roll += value;
            }

            // Used as % of max and min values in order to better display on 3D model and bars
            public static ThreeAxis ConvertToPer(ThreeAxis totalCur, float? _min = null, float? _max = null)
            {
                float minCurrent = _min ?? _CppDLL.GetMinIValSetting();
                float maxCurrent = (_max ?? _CppDLL.GetMaxIValSetting()) * 4; // 4 + electrodes (* 2) * 2 for safety

                float minYaw = _CppDLL.GetMinYawVal();
                float maxYaw = _CppDLL.GetMaxYawVal();
                float minPitch = _CppDLL.GetMinPitchVal();
                float maxPitch = _CppDLL.GetMaxPitchVal();
                float minRoll = minYaw;
                float maxRoll = maxYaw;

                return new ThreeAxis(
                    CalculatePercentage(totalCur.yaw, minCurrent, maxCurrent, minYaw, maxYaw),
                    CalculatePercentage(totalCur.pitch, minCurrent, maxCurrent, minPitch, maxPitch),
                    CalculatePercentage(totalCur.roll, minCurrent, maxCurrent, minRoll, maxRoll)
                );
            }

            private static float CalculatePercentage(
                float value,
                float currentMin, float currentMax,
                float axisMin, float axisMax)
            {
                float per;
                // Zero and negative values take the else branch, which divides by currentMin and
                // multiplies by axisMin.
                if (value > 0)
                {
                    per = Math.Abs((value - 0) / (currentMax - 0)); // value / currentMax
                    per *= axisMax;
                }
                else
                {
                    per = Math.Abs((value - 0) / (currentMin - 0)); // value / currentMin
                    per *= axisMin;
                }
                return per;
            }

            /// <summary>
            /// Multiplies by the maximum limits only, whatever the sign; roll uses the maximum yaw
            /// value.
            /// </summary>
            public static ThreeAxis ConvertPerToCurrent(ThreeAxis per)
            {
                return new ThreeAxis(
                    per.yaw * _CppDLL.GetMaxYawVal(),
                    per.pitch * _CppDLL.GetMaxPitchVal(),
                    per.roll * _CppDLL.GetMaxYawVal()
                );
            }

            // Used to calculate values when sending to valtaLin and to NIDAQ
            public static ThreeAxis ConvertOrientationsToCurrents(ThreeAxis totalCur)
            {
                // The saturated results apply only when all three axes are past the same bound
                // together. Otherwise, each axis is scaled on its own and is not clamped.
                if (
                    totalCur.yaw >= _CppDLL.GetMaxYawVal()
                    && totalCur.pitch >= _CppDLL.GetMaxPitchVal()
                    && totalCur.roll >= _CppDLL.GetMaxRollVal()
                )
                {
                    return new ThreeAxis(
                        _CppDLL.GetMaxIValSetting(),
                        _CppDLL.GetMaxIValSetting(),
                        _CppDLL.GetMaxIValSetting()
                    );
                }
                else if (
                    totalCur.yaw <= _CppDLL.GetMinYawVal()
                    && totalCur.pitch <= _CppDLL.GetMinPitchVal()
                    && totalCur.roll <= _CppDLL.GetMinRollVal()
                )
                {
                    return new ThreeAxis(
                        _CppDLL.GetMinIValSetting(),
                        _CppDLL.GetMinIValSetting(),
                        _CppDLL.GetMinIValSetting()
                    );
                }
                else
                {
                    return new ThreeAxis(
                        ConvertYawToCurrent(totalCur.yaw),
                        ConvertPitchToCurrent(totalCur.pitch),
                        ConvertRollToCurrent(totalCur.roll)
                    );
                }
            }

            /// <summary>
            /// Positive values scale against the maximum pair and others against the minimum pair.
            /// For example, a yaw of half the maximum yaw value gives half the maximum current
            /// setting.
            /// </summary>
            private static float ConvertYawToCurrent(float yaw)
            {
                if (yaw > 0)
                    return yaw / _CppDLL.GetMaxYawVal() * _CppDLL.GetMaxIValSetting();
                return yaw / _CppDLL.GetMinYawVal() * _CppDLL.GetMinIValSetting();
            }

            private static float ConvertPitchToCurrent(float pitch)
            {
                if (pitch > 0)
                    return pitch / _CppDLL.GetMaxPitchVal() * _CppDLL.GetMaxIValSetting();
                return pitch / _CppDLL.GetMinPitchVal() * _CppDLL.GetMinIValSetting();
            }

            private static float ConvertRollToCurrent(float roll)
            {
                if (roll > 0)
                    return roll / _CppDLL.GetMaxRollVal() * _CppDLL.GetMaxIValSetting();
                return roll / _CppDLL.GetMinRollVal() * _CppDLL.GetMinIValSetting();
            }
        }
    }
}
