// Stand-in for Charting.ChartArea and its axes (Axis, LabelStyle, Grid, TickMark, CustomLabel,
// ElementPosition): the settings Chart's painting reads, kept as set.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; } = string.Empty;
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ElementPosition Position { get; } = new ElementPosition();
    }

    /// <summary>
    /// Where an element sits in its chart, in percent of the chart's size; Auto fills the chart.
    /// </summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }

        /// <summary>
        /// NaN lets the chart take the bound from the data.
        /// </summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;

        /// <summary>
        /// Distance between labels and grid lines; 0 leaves the axis without them unless the
        /// grid or labels give their own.
        /// </summary>
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public float MaximumAutoSize { get; set; } = 75;
        public double Crossing { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid(true);
        public Grid MinorGrid { get; } = new Grid(false);
        public TickMark MajorTickMark { get; } = new TickMark(true);
        public TickMark MinorTickMark { get; } = new TickMark(false);
        public Collection<CustomLabel> CustomLabels { get; } = new Collection<CustomLabel>();
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = string.Empty;
        public double Interval { get; set; }
    }

    public class Grid
    {
        internal Grid(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid
    {
        internal TickMark(bool enabled) : base(enabled)
        {
        }

        public float Size { get; set; } = 1;
        public TickMarkStyle TickMarkStyle { get; set; }
    }

    /// <summary>
    /// A text shown on its axis centred between two axis values.
    /// </summary>
    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; } = string.Empty;
    }
}
