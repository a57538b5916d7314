// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting, with only the
// values the program sets.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        /// <summary>
        /// Column is 0 here, so it is the default value of the type. The numbers differ from the
        /// real enum's, where Column is not the first value, so casts to and from int do not match
        /// the real enum.
        /// </summary>
        Column,
        Line,
        SplineArea,
    }

    public enum AxisType
    {
        Primary,
        Secondary,
    }

    public enum AxisEnabled
    {
        Auto,
        True,
        False,
    }

    public enum ChartDashStyle
    {
        Solid,
        Dash,
        Dot,
    }

    public enum TickMarkStyle
    {
        OutsideArea,
        AcrossAxis,
    }

    public enum IntervalAutoMode
    {
        FixedCount,
    }

    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0,
    }
}
