// valtaLinCppDLL: the program's native computing core. PeldeTorProgram._CppDLL (valtaLinCppDLL.cs)
// and ConvertRawText.cs import these functions; every export is cdecl, a C# bool is a 4-byte int
// (Win32 BOOL) and every C# out parameter is a pointer to the caller's own variable, so values
// the caller filled in beforehand can be read before the result is written back.
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <string>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

static const float PI = 3.14159265358979f;

static float Clamp(float val, float min, float max)
{
    return val < min ? min : (val > max ? max : val);
}

// One step from prev toward target of at most rate; a rate that is not above zero means no limit,
// and the target itself (exactly) is returned once it is within reach.
static float Step(float prev, float target, float rate)
{
    if (!(rate > 0) || std::fabs(target - prev) <= rate)
        return target;
    return prev + (target > prev ? rate : -rate);
}

// ---- utility ----

EXPORT float ConvertToRad(float deg)
{
    return deg * PI / 180.0f;
}

EXPORT float ConvertToDeg(float rad)
{
    return rad * 180.0f / PI;
}

// The value (sign kept) with the largest magnitude when absolutes is set, else the plain largest.
EXPORT float GetLargest(float val1, float val2, float val3, int absolutes)
{
    float vals[3] = { val1, val2, val3 }, best = val1;
    for (float v : vals)
        if (absolutes ? std::fabs(v) > std::fabs(best) : v > best)
            best = v;
    return best;
}

EXPORT float GetSmallest(float val1, float val2, float val3, int absolutes)
{
    float vals[3] = { val1, val2, val3 }, best = val1;
    for (float v : vals)
        if (absolutes ? std::fabs(v) < std::fabs(best) : v < best)
            best = v;
    return best;
}

EXPORT int CheckRangeInt(int val, int minVal, int maxVal, int absoluteVals)
{
    return val < minVal ? minVal : (val > maxVal ? maxVal : val);
}

EXPORT float CheckRangeFloat(float val, float minVal, float maxVal, int absoluteVals)
{
    return Clamp(val, minVal, maxVal);
}

// The range is split into n equal steps; the result is the next step mark above (up) or below val.
EXPORT int RoundTrackbarCpp(int up, int val, int minVal, int maxVal, int n)
{
    if (n <= 0 || maxVal <= minVal)
        return CheckRangeInt(val, minVal, maxVal, 1);
    double step = (double)(maxVal - minVal) / n, pos = (val - minVal) / step;
    double mark = up ? std::floor(pos + 1e-9) + 1 : std::ceil(pos - 1e-9) - 1;
    return CheckRangeInt((int)std::lround(minVal + mark * step), minVal, maxVal, 1);
}

// min and max give the span: the larger of their magnitudes maps to 127, zero stays zero and the
// sign is kept, so a current or a motion fraction of either direction fits one signed byte.
static float Span(float min, float max)
{
    return std::fmax(std::fabs(min), std::fabs(max));
}

EXPORT signed char ConvertFloatToByte(float val, float min, float max)
{
    float span = Span(min, max);
    if (span <= 0)
        return 0;
    return (signed char)std::lround(Clamp(val / span, -1, 1) * 127);
}

EXPORT float ConvertByteToFloat(signed char val, float min, float max)
{
    return Clamp(val / 127.0f, -1, 1) * Span(min, max);
}

// Signed fraction of the span, e.g. 2 mA of a 0..8 mA range gives 0.25 and -2 mA gives -0.25.
EXPORT float GetPercent(float val, float min, float max)
{
    float span = Span(min, max);
    return span > 0 ? val / span : 0;
}


// ---- stimulation ----

// Sensitivity curve for SensitivityModel Linear 0, Cubic 1, Logarithmic 2, Hill 3. chnlSens is
// the 0-based sensitivity (-1..1, 0 = 1.0x = unchanged): above 0 small motions are felt more,
// below 0 less. Magnitudes under cutoff give 0; the result keeps the sign and stays within -1..1.
EXPORT float ChnlSens(int type, float chnlSens, float per, float cutoff)
{
    float x = Clamp(std::fabs(per), 0, 1), s = Clamp(chnlSens, -1, 1), a = std::fabs(s), y;
    if (x < cutoff || x == 0)
        return 0;
    switch (type)
    {
        case 1: // Cubic: blends toward 1-(1-x)^3 (s > 0) or x^3 (s < 0)
            y = (1 - a) * x + a * (s > 0 ? 1 - (1 - x) * (1 - x) * (1 - x) : x * x * x);
            break;
        case 2: // Logarithmic: log(1+kx)/log(1+k), or its inverse for s < 0
        {
            float k = std::pow(10.0f, 2 * a) - 1;
            if (k <= 0)
                y = x;
            else
                y = s > 0 ? std::log(1 + k * x) / std::log(1 + k) : (std::pow(1 + k, x) - 1) / k;
            break;
        }
        case 3: // Hill: blends toward x^n(1+K^n)/(x^n+K^n), K 0.5, n 1 (s > 0) or 4 (s < 0)
        {
            float n = s > 0 ? 1.0f : 4.0f, kn = std::pow(0.5f, n), xn = std::pow(x, n);
            y = (1 - a) * x + a * xn * (1 + kn) / (xn + kn);
            break;
        }
        default: // Linear: gain 1 + s (0x..2x)
            y = x * (1 + s);
            break;
    }
    return std::copysign(Clamp(y, 0, 1), per);
}

// Rotation by angle a (radians) about axis 0 = x (roll), 1 = y (pitch), 2 = z (yaw).
static void AxisMatrix(int axis, float a, float m[3][3])
{
    float c = std::cos(a), s = std::sin(a);
    int i = (axis + 1) % 3, j = (axis + 2) % 3;
    std::memset(m, 0, sizeof(float) * 9);
    m[axis][axis] = 1;
    m[i][i] = c; m[i][j] = -s;
    m[j][i] = s; m[j][j] = c;
}

// Rotates the motion (yaw, pitch, roll fractions, read from the out parameters) into the head
// frame. psi/theta/phi are head-position fractions of 180 degrees (90 for a half-value axis);
// order is Input.RotationOrder (XYX, XYZ, XZX, XZY, YXY, YXZ, YZX, YZY, ZXY, ZXZ, ZYX, ZYZ, X = roll,
// Y = pitch, Z = yaw). A repeated axis letter takes the angle of the axis the name leaves out.
EXPORT void RMatrix(float* yaw, float* pitch, float* roll, float psi, float theta, float phi,
                    int order, int yawHalfVal, int pitchHalfVal, int rollHalfVal)
{
    static const char* names[12] = { "XYX", "XYZ", "XZX", "XZY", "YXY", "YXZ", "YZX", "YZY", "ZXY", "ZXZ", "ZYX", "ZYZ" };
    float angles[3] = { ConvertToRad(phi * (rollHalfVal ? 90 : 180)), ConvertToRad(theta * (pitchHalfVal ? 90 : 180)),
                        ConvertToRad(psi * (yawHalfVal ? 90 : 180)) };
    const char* name = names[order >= 0 && order < 12 ? order : 10];
    float r[3][3] = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
    bool used[3] = { false, false, false };
    for (int k = 0; k < 3; k++)
    {
        int axis = name[k] - 'X';
        int angleAxis = used[axis] ? 3 - (name[0] - 'X') - (name[1] - 'X') : axis;
        used[axis] = true;
        float m[3][3], t[3][3];
        AxisMatrix(axis, angles[angleAxis], m);
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                t[i][j] = r[i][0] * m[0][j] + r[i][1] * m[1][j] + r[i][2] * m[2][j];
        std::memcpy(r, t, sizeof(t));
    }
    // The head frame sees the vehicle motion through the transpose of the head rotation.
    float v[3] = { *roll, *pitch, *yaw }, out[3];
    for (int i = 0; i < 3; i++)
        out[i] = r[0][i] * v[0] + r[1][i] * v[1] + r[2][i] * v[2];
    *roll = out[0];
    *pitch = out[1];
    *yaw = out[2];
}

// Electrode currents in mA for one phase. Electrodes (the head graphic's labels): e1 forehead,
// e2 left mastoid, e3 right mastoid, e4 neck; the ground limit of UpdateStimTrackbar ties yaw to
// e2/e3, pitch to e1/e2/e3 and roll to e2/e3/e4. Yaw runs e2 -> e3; pitch runs from e1 through a
// left path to e2 and a right path to e3 (half each); roll runs e2 -> e4 -> e3, its left path
// e2 -> e4 and its right path e4 -> e3 (half each). Channel values are written as the perceived
// halves (pitchLeft + pitchRight = pitch). A path carries current while its include (the path
// CheckState: 1 checked, 2 indeterminate, which a CheckBox also counts as checked) is not 0 and
// both of its electrodes are connected (included or grounded).
// Onset rates are limits per write: onsetRateSens on the channels, onsetRateHardware on the
// electrodes, each stepping from the value the out parameter holds, so zero input ramps to 0.
EXPORT void StimCalculation(float yawIn, float pitchIn, float rollIn,
                            float stimYaw, float stimPitch, float stimRoll,
                            float zYaw, float zPitch, float zRoll, float zResidual,
                            signed char electrodeConfig,
                            float yawWeight, float pitchWeight, float rollWeight,
                            int chnlHopType, int phantomYawType,
                            float singleThreshold, float residualThreshold,
                            float onsetRateSens, float onsetRateHardware,
                            int yaw_incl, int pitchLeft_incl, int pitchRight_incl, int rollLeft_incl, int rollRight_incl, int residual_incl,
                            float* yaw_val, float* pitchLeft_val, float* pitchRight_val, float* rollLeft_val, float* rollRight_val, float* residual_val,
                            int* e1_incl, int* e2_incl, int* e3_incl, int* e4_incl,
                            float* e1_val, float* e2_val, float* e3_val, float* e4_val)
{
    float y = Clamp(yawIn * yawWeight, -1, 1), p = Clamp(pitchIn * pitchWeight, -1, 1), r = Clamp(rollIn * rollWeight, -1, 1);

    // single channel threshold: axes below it are not stimulated
    if (std::fabs(y) < singleThreshold) y = 0;
    if (std::fabs(p) < singleThreshold) p = 0;
    if (std::fabs(r) < singleThreshold) r = 0;

    // phantom yaw (SelectPhantomYaw: 1 sum, 2 average, 3 greater, 4 only, 5 switch) moves yaw onto
    // the roll path; 6..10 are the same types the other way round, roll onto the yaw path (the
    // 3 Electrode mode, which has no e4 for the roll paths, uses 7)
    if (phantomYawType > 0 && phantomYawType <= 10)
    {
        float& from = phantomYawType > 5 ? r : y;
        float& to = phantomYawType > 5 ? y : r;
        float f = from, t = to;
        from = 0;
        switch ((phantomYawType - 1) % 5)
        {
            case 0: to = Clamp(f + t, -1, 1); break;
            case 1: to = (f + t) / 2; break;
            case 2: to = std::fabs(f) > std::fabs(t) ? f : t; break;
            case 3: to = f; break;
            case 4: to = f; from = t; break;
        }
    }

    // channel hop (1 absolute values, 2 squares): channels sharing electrodes are scaled together so their combined demand stays within 1
    float demand = chnlHopType == 1 ? std::fabs(y) + std::fabs(p) + std::fabs(r) : (chnlHopType == 2 ? std::sqrt(y * y + p * p + r * r) : 0);
    if (demand > 1)
    {
        y /= demand; p /= demand; r /= demand;
    }

    // a path is open only while it is included and both of its electrodes are connected
    bool on[4] = { *e1_incl != 0, *e2_incl != 0, *e3_incl != 0, *e4_incl != 0 };
    float yawT = yaw_incl && on[1] && on[2] ? y * stimYaw : 0;
    float pitchLT = pitchLeft_incl && on[0] && on[1] ? p * stimPitch / 2 : 0, pitchRT = pitchRight_incl && on[0] && on[2] ? p * stimPitch / 2 : 0;
    float rollLT = rollLeft_incl && on[1] && on[3] ? r * stimRoll / 2 : 0, rollRT = rollRight_incl && on[3] && on[2] ? r * stimRoll / 2 : 0;

    *yaw_val = Step(*yaw_val, yawT, onsetRateSens);
    *pitchLeft_val = Step(*pitchLeft_val, pitchLT, onsetRateSens);
    *pitchRight_val = Step(*pitchRight_val, pitchRT, onsetRateSens);
    *rollLeft_val = Step(*rollLeft_val, rollLT, onsetRateSens);
    *rollRight_val = Step(*rollRight_val, rollRT, onsetRateSens);

    float target[4] = { *pitchLeft_val + *pitchRight_val, *yaw_val - *pitchLeft_val + *rollLeft_val,
                        -*yaw_val - *pitchRight_val - *rollRight_val, *rollRight_val - *rollLeft_val };

    // residual: what the driven electrodes do not return among themselves flows through the
    // grounded ones, shared with the channel paths by impedance; residualThreshold caps it (mA)
    float net = 0, zChannel = (zYaw + zPitch + zRoll) / 3;
    int* incl[4] = { e1_incl, e2_incl, e3_incl, e4_incl };
    for (int i = 0; i < 4; i++)
        if (*incl[i] == 1)
            net += target[i];
    float residual = residual_incl ? -net * (zChannel > 0 && zResidual > 0 ? zChannel / (zChannel + zResidual) : 1) : 0;
    if (residualThreshold > 0 && std::fabs(residual) > residualThreshold)
    {
        float scale = residualThreshold / std::fabs(residual);
        for (float& t : target)
            t *= scale;
        residual *= scale;
    }
    *residual_val = residual;

    float* vals[4] = { e1_val, e2_val, e3_val, e4_val };
    for (int i = 0; i < 4; i++)
        *vals[i] = on[i] ? Step(*vals[i], target[i], onsetRateHardware) : 0;
}


// ---- input ----

static const char delimiters[] = { ' ', '\n', '\t', '_', ',', '.', ':', ';', '-', '|', '*', '=', '%', '$' };

static bool ParseFloat(const std::string& text, float* val)
{
    char* end;
    const char* s = text.c_str();
    *val = std::strtof(s, &end);
    return end != s && *end == '\0';
}

// Parses a timecode holding the included fields in the order hours, minutes, seconds, milliseconds
// (e.g. "14:05:09.123"); any non-digit separates fields. The result is in seconds, or in
// milliseconds when only milliseconds are included.
static bool ParseTime(const std::string& text, int inclHour, int inclMin, int inclSec, int inclMilli, double* time)
{
    std::vector<std::string> parts(1);
    for (char c : text)
    {
        if (c >= '0' && c <= '9')
            parts.back() += c;
        else if (!parts.back().empty())
            parts.emplace_back();
    }
    if (parts.back().empty())
        parts.pop_back();
    int incl[4] = { inclHour != 0, inclMin != 0, inclSec != 0, inclMilli != 0 };
    if ((int)parts.size() != incl[0] + incl[1] + incl[2] + incl[3])
        return false;
    double scale[3] = { 3600, 60, 1 }, seconds = 0;
    size_t k = 0;
    for (int i = 0; i < 3; i++)
        if (incl[i])
            seconds += std::atof(parts[k++].c_str()) * scale[i];
    if (incl[3])
        seconds += incl[0] || incl[1] || incl[2] ? std::atof(("0." + parts[k]).c_str()) : std::atof(parts[k].c_str()) / 1000;
    *time = incl[0] || incl[1] || incl[2] || !incl[3] ? seconds : seconds * 1000;
    return true;
}

// Parses the last complete line of received text: [timecode] value value value, split by the
// Input.Delimiter indexes. Values come out in the order they appear. Returns 0 OK, 1 generic
// (no data, bad delimiter index), 2 too few values, 3 too many, 4 timecode expected but missing,
// 5 a value that is not a number, 6 timecode format.
EXPORT int StripInData(const char* dataString, int lineDelimIndex, int valDelimIndex,
                       int inclHour, int inclMin, int inclSec, int inclMilli,
                       float* yawOut, float* pitchOut, float* rollOut, double* timeOut)
{
    *yawOut = *pitchOut = *rollOut = 0;
    *timeOut = 0;
    if (!dataString || lineDelimIndex < 0 || lineDelimIndex > 13 || valDelimIndex < 0 || valDelimIndex > 13)
        return 1;
    char lineDelim = delimiters[lineDelimIndex], valDelim = delimiters[valDelimIndex];
    std::string line, current;
    for (const char* c = dataString;; c++)
    {
        if (*c == lineDelim || *c == '\0')
        {
            if (current.find_first_not_of(" \t\r\n") != std::string::npos)
                line = current;
            current.clear();
            if (*c == '\0')
                break;
        }
        else if (*c != '\r' && !(*c == '\n' && lineDelim != '\n' && valDelim != '\n'))
            current += *c;
    }
    std::vector<std::string> fields;
    size_t start = 0;
    while (start <= line.size())
    {
        size_t end = line.find(valDelim, start);
        if (end == std::string::npos)
            end = line.size();
        std::string field = line.substr(start, end - start);
        field.erase(0, field.find_first_not_of(" \t"));
        field.erase(field.find_last_not_of(" \t") + 1);
        if (!field.empty())
            fields.push_back(field);
        start = end + 1;
    }
    if (fields.empty())
        return 1;
    size_t first = 0;
    if (inclHour || inclMin || inclSec || inclMilli)
    {
        if (fields[0].find_first_of("0123456789") == std::string::npos)
            return 4;
        if (!ParseTime(fields[0], inclHour, inclMin, inclSec, inclMilli, timeOut))
            return 6;
        first = 1;
    }
    if (fields.size() - first < 3)
        return 2;
    if (fields.size() - first > 3)
        return 3;
    float* outs[3] = { yawOut, pitchOut, rollOut };
    for (int i = 0; i < 3; i++)
        if (!ParseFloat(fields[first + i], outs[i]))
            return 5;
    return 0;
}

// Unit (PeldeTorProgram.Unit): Radians 0, Degrees 1, Normalized 2, Percentage100 3.
static void Reorder(float* yaw, float* pitch, float* roll, int orderYaw, int orderPitch, int orderRoll)
{
    float in[3] = { *yaw, *pitch, *roll };
    *yaw = orderYaw >= 1 && orderYaw <= 3 ? in[orderYaw - 1] : 0;
    *pitch = orderPitch >= 1 && orderPitch <= 3 ? in[orderPitch - 1] : 0;
    *roll = orderRoll >= 1 && orderRoll <= 3 ? in[orderRoll - 1] : 0;
}

// Body motion (read from the first three out parameters, slots in received order) to fractions:
// axes picked by Input.Order (First 1 .. Third 3, NotIncluded 0), radians/percent converted, then
// kinematicType > 0 differentiates over time (position -> velocity, velocity -> acceleration),
// < 0 integrates; with a global frame the difference of absolute angles is unwrapped over a turn
// (half a turn for a half axis). Degrees/radians then become a fraction of min..max (|value| under
// min gives 0). startingVal* receive the previous values the difference started from.
EXPORT int ApplyInputSettingsString(float* yaw, float* pitch, float* roll,
                                    int axisOrderYaw, int axisOrderPitch, int axisOrderRoll,
                                    int unit, float time, int kinematicType, int global,
                                    int halfValYaw, int halfValPitch, int halfValRoll,
                                    float* startingValYaw, float* startingValPitch, float* startingValRoll,
                                    float yawMin, float yawMax, float pitchMin, float pitchMax, float rollMin, float rollMax)
{
    static float previous[3], integral[3];
    static bool havePrevious = false;
    Reorder(yaw, pitch, roll, axisOrderYaw, axisOrderPitch, axisOrderRoll);
    float* vals[3] = { yaw, pitch, roll };
    float* starts[3] = { startingValYaw, startingValPitch, startingValRoll };
    float mins[3] = { yawMin, pitchMin, rollMin }, maxs[3] = { yawMax, pitchMax, rollMax };
    int halves[3] = { halfValYaw, halfValPitch, halfValRoll };
    bool fraction = unit == 2 || unit == 3;
    for (int i = 0; i < 3; i++)
    {
        float v = unit == 0 ? ConvertToDeg(*vals[i]) : (unit == 3 ? *vals[i] / 100 : *vals[i]);
        float out = v;
        if (kinematicType > 0)
        {
            float d = havePrevious ? v - previous[i] : 0, turn = (fraction ? 2.0f : 360.0f) / (halves[i] ? 2 : 1);
            if (global)
                d -= turn * std::round(d / turn);
            out = time > 0 ? d / time : 0;
        }
        else if (kinematicType < 0)
            out = integral[i] += v * time;
        *starts[i] = havePrevious ? previous[i] : v;
        previous[i] = v;
        if (!fraction && maxs[i] > mins[i])
            out = std::fabs(out) <= mins[i] ? 0 : std::copysign((std::fabs(out) - mins[i]) / (maxs[i] - mins[i]), out);
        *vals[i] = Clamp(out, -1, 1);
    }
    havePrevious = true;
    return 0;
}

// Head angles (read from the out parameters) to head-position fractions of 180 degrees: axes
// picked by Input.Order, sign by the *Pos flags, converted to degrees; a 0:360 axis (limit pos) is
// brought to -180:180, and a half-value axis runs over half of that (full scale at 90 degrees).
EXPORT int ApplySettingsHMD(float* yaw, float* pitch, float* roll,
                            int axisOrderYaw, int axisOrderPitch, int axisOrderRoll,
                            int yawRightPos, int pitchUpPos, int rollRightPos, int unit,
                            int yawValLimPos, int pitchValLimPos, int rollValLimPos,
                            int yawHalfVal, int pitchHalfVal, int rollHalfVal)
{
    Reorder(yaw, pitch, roll, axisOrderYaw, axisOrderPitch, axisOrderRoll);
    float* vals[3] = { yaw, pitch, roll };
    int positive[3] = { yawRightPos, pitchUpPos, rollRightPos }, limPos[3] = { yawValLimPos, pitchValLimPos, rollValLimPos };
    int halves[3] = { yawHalfVal, pitchHalfVal, rollHalfVal };
    for (int i = 0; i < 3; i++)
    {
        float full = halves[i] ? 90.0f : 180.0f, v = *vals[i];
        v = unit == 0 ? ConvertToDeg(v) : (unit == 2 ? v * 180 : (unit == 3 ? v * 1.8f : v));
        if (limPos[i] && v > full)
            v -= 2 * full;
        *vals[i] = Clamp((positive[i] ? v : -v) / full, -1, 1);
    }
    return 0;
}

static signed char* lastBlock = nullptr;

// Reads a motion text file into rows of three signed bytes (yaw, pitch, roll; fractions -1..1
// packed by ConvertFloatToByte(v, 0, 1)). A row is a line holding, after the timecode when any
// time field is included, three numbers; fields are split by tabs if the line has any, else by
// commas, semicolons or spaces; other lines (header, titles) are skipped, as are text fields of a
// tab-separated row. avgTime is the mean row period in ms (timecode 0 running clock: differences;
// 1 elapsed: each row's own time), 0 without timecodes. errorInt: 0 OK, -1 cannot open, -2 no
// rows, -3 allocation failed, -6 timecode error.
EXPORT signed char* TxtFileToMemory(const char* filePath, int timecode, int inclHours, int inclMins, int inclSecs, int inclMillis,
                                    int* numRows, double* avgTime, int* errorInt)
{
    *numRows = 0;
    *avgTime = 0;
    FILE* file = filePath ? std::fopen(filePath, "r") : nullptr;
    if (!file)
    {
        *errorInt = -1;
        return nullptr;
    }
    bool timed = inclHours || inclMins || inclSecs || inclMillis;
    double toMs = inclHours || inclMins || inclSecs || !inclMillis ? 1000 : 1, lastTime = 0, periodSum = 0;
    int periods = 0;
    std::vector<signed char> bytes;
    char buffer[4096];
    *errorInt = 0;
    while (std::fgets(buffer, sizeof(buffer), file))
    {
        std::string line = buffer;
        const char* seps = line.find('\t') != std::string::npos ? "\t\r\n" : ",; \r\n";
        std::vector<std::string> fields;
        for (char* tok = std::strtok(buffer, seps); tok; tok = std::strtok(nullptr, seps))
            fields.push_back(tok);
        std::vector<float> vals;
        for (size_t i = timed ? 1 : 0; i < fields.size() && vals.size() < 3; i++)
        {
            float v;
            if (ParseFloat(fields[i], &v))
                vals.push_back(v);
        }
        if (vals.size() < 3)
            continue;
        if (timed)
        {
            double t;
            if (!ParseTime(fields[0], inclHours, inclMins, inclSecs, inclMillis, &t))
            {
                *errorInt = -6;
                break;
            }
            t *= toMs;
            if (timecode == 1)
                periodSum += t, periods++;
            else if (!bytes.empty())
                periodSum += t - lastTime, periods++;
            lastTime = t;
        }
        for (float v : vals)
            bytes.push_back(ConvertFloatToByte(v, 0, 1));
    }
    std::fclose(file);
    if (*errorInt == 0 && bytes.empty())
        *errorInt = -2;
    if (*errorInt != 0)
        return nullptr;
    signed char* block = (signed char*)std::malloc(bytes.size());
    if (!block)
    {
        *errorInt = -3;
        return nullptr;
    }
    std::memcpy(block, bytes.data(), bytes.size());
    *numRows = (int)(bytes.size() / 3);
    *avgTime = periods > 0 ? periodSum / periods : 0;
    lastBlock = block;
    return block;
}

// 0 null pointer, 1 freed, 2 not a block this library handed out (left alone).
EXPORT int FreeMemoryByte(signed char* pMemory)
{
    if (!pMemory)
        return 0;
    if (pMemory != lastBlock)
        return 2;
    std::free(pMemory);
    lastBlock = nullptr;
    return 1;
}


// ---- conversion ----

// Converts a camera's raw text file to the program's motion text format. Each sample is the text
// between the time start and end markers followed by the text between the angular start and end
// markers (three numbers). Rows are written tab-separated, "[seconds since the first sample, as
// s.mmm]\tyaw\tpitch\troll", the angular values as fractions of the largest magnitude, after the
// header lines that tell the text-file reader whether the rows carry a running-clock time column.
// Returns a status line (kept by the library; the caller does not free it).
EXPORT const char* ConvertInsta360txt(const char* cInTxtPath, const char* cOutTxtPath, const char* cParseTimeStart, const char* cParseTimeEnd,
                                      const char* cParseVelocityStart, const char* cParseVelocityEnd, int includeTimecodes)
{
    static std::string status;
    FILE* in = cInTxtPath ? std::fopen(cInTxtPath, "rb") : nullptr;
    if (!in)
        return (status = "Error: unable to open the input file").c_str();
    std::string text;
    char buffer[65536];
    for (size_t n; (n = std::fread(buffer, 1, sizeof(buffer), in)) > 0;)
        text.append(buffer, n);
    std::fclose(in);

    std::string markers[4] = { cParseTimeStart ? cParseTimeStart : "", cParseTimeEnd ? cParseTimeEnd : "",
                               cParseVelocityStart ? cParseVelocityStart : "", cParseVelocityEnd ? cParseVelocityEnd : "" };
    for (const std::string& m : markers)
        if (m.empty())
            return (status = "Error: a delimiter is empty").c_str();

    std::vector<double> times;
    std::vector<float> vals;
    float peak = 0;
    size_t pos = 0, skipped = 0;
    while (true)
    {
        size_t ts = text.find(markers[0], pos);
        size_t te = ts == std::string::npos ? ts : text.find(markers[1], ts + markers[0].size());
        size_t vs = te == std::string::npos ? te : text.find(markers[2], te + markers[1].size());
        size_t ve = vs == std::string::npos ? vs : text.find(markers[3], vs + markers[2].size());
        if (ve == std::string::npos)
            break;
        pos = ve + markers[3].size();
        std::string timeText = text.substr(ts + markers[0].size(), te - ts - markers[0].size());
        std::string velText = text.substr(vs + markers[2].size(), ve - vs - markers[2].size());
        float v[3];
        char* end;
        double t = std::strtod(timeText.c_str(), &end);
        bool ok = end != timeText.c_str();
        const char* c = velText.c_str();
        for (int i = 0; ok && i < 3; i++)
        {
            c += std::strspn(c, " \t\r\n,;[]");
            v[i] = std::strtof(c, &end);
            ok = end != c;
            c = end;
        }
        if (!ok)
        {
            skipped++;
            continue;
        }
        times.push_back(t);
        for (float x : v)
        {
            vals.push_back(x);
            peak = std::fmax(peak, std::fabs(x));
        }
    }
    if (times.empty())
        return (status = "Error: no samples found between the delimiters").c_str();

    FILE* out = cOutTxtPath ? std::fopen(cOutTxtPath, "w") : nullptr;
    if (!out)
        return (status = "Error: unable to create the output file").c_str();
    const char* timed = includeTimecodes ? "True" : "False";
    std::fprintf(out, "Aircraft Value Include Time Hours: False\nAircraft Value Include Time Minutes: False\nAircraft Value Include Time Seconds: %s\n"
                      "Aircraft Value Include Time Milliseconds: %s\nAircraft Value Timecode Type: 0\n", timed, timed);
    for (size_t i = 0; i < times.size(); i++)
    {
        if (includeTimecodes)
            std::fprintf(out, "%.3f\t", times[i] - times[0]);
        for (int k = 0; k < 3; k++)
            std::fprintf(out, k < 2 ? "%.3f\t" : "%.3f\n", peak > 0 ? vals[i * 3 + k] / peak : 0.0f);
    }
    std::fclose(out);
    char line[160];
    std::snprintf(line, sizeof(line), "Converted %zu samples (%zu skipped), peak %g", times.size(), skipped, peak);
    return (status = line).c_str();
}

