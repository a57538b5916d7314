// Stand-in for Charting.Chart: a plain Windows Forms control holding series and chart areas that
// paints each area's series (lines, spline areas, columns) scaled to the area's axes, with the
// axis lines, grid lines and labels the areas switch on.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class SeriesCollection : Collection<Series>
    {
        readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// A name that is not in the collection makes First throw InvalidOperationException in this
        /// stub, unlike the real collection, which throws ArgumentException.
        /// </summary>
        public Series this[string name] => this.First(s => s.Name == name);

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    /// <summary>
    /// This stub can only look an area up by its position in the list, unlike the real collection,
    /// which can also find one by name.
    /// </summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public SeriesCollection Series { get; }
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                // A series with no area named goes to the first one.
                List<Series> series = Series.Where(s => s.ChartArea == area.Name || (i == 0 && s.ChartArea.Length == 0)).ToList();
                PaintArea(e.Graphics, area, series);
            }
        }

        /// <summary>
        /// Painting here never reads minor grids, tick marks, Crossing, label auto-fit or a series'
        /// CustomProperties, so setting them changes nothing. The real chart applies all of these
        /// and draws major tick marks by default.
        /// </summary>
        void PaintArea(Graphics g, ChartArea area, List<Series> series)
        {
            ElementPosition p = area.Position;
            RectangleF bounds = p.Auto ? ClientRectangle
                : new RectangleF(Width * p.X / 100, Height * p.Y / 100, Width * p.Width / 100, Height * p.Height / 100);
            if (area.BackColor.A > 0)
            {
                using (Brush b = new SolidBrush(area.BackColor))
                    g.FillRectangle(b, bounds);
            }

            List<Series> primary = series.Where(s => s.YAxisType == AxisType.Primary).ToList();
            List<Series> secondary = series.Where(s => s.YAxisType == AxisType.Secondary).ToList();
            bool showY = area.AxisY.Enabled == AxisEnabled.True || (area.AxisY.Enabled == AxisEnabled.Auto && primary.Count > 0);
            bool showY2 = area.AxisY2.Enabled == AxisEnabled.True || (area.AxisY2.Enabled == AxisEnabled.Auto && secondary.Count > 0);

            double[] xRange = Range(area.AxisX, series.SelectMany(XValues));
            double[] yRange = Range(area.AxisY, primary.SelectMany(s => s.Points.Select(pt => pt.YValues[0])));
            double[] y2Range = Range(area.AxisY2, secondary.SelectMany(s => s.Points.Select(pt => pt.YValues[0])));

            // Room for the labels round the plot.
            Font font = area.AxisX.LabelStyle.Font ?? Font;
            float left = showY && area.AxisY.LabelStyle.Enabled ? LabelWidth(g, area.AxisY, yRange) : 0;
            float right = showY2 && area.AxisY2.LabelStyle.Enabled ? LabelWidth(g, area.AxisY2, y2Range) : 0;
            float bottom = area.AxisX.LabelStyle.Enabled ? font.GetHeight(g) : 0;
            RectangleF plot = RectangleF.FromLTRB(bounds.Left + left + 2, bounds.Top + 2, bounds.Right - right - 2, bounds.Bottom - bottom - 2);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;

            Func<double, float> toX = x => plot.Left + (float)((x - xRange[0]) / (xRange[1] - xRange[0]) * plot.Width);
            Func<double, float> toY = y => plot.Bottom - (float)((y - yRange[0]) / (yRange[1] - yRange[0]) * plot.Height);
            Func<double, float> toY2 = y => plot.Bottom - (float)((y - y2Range[0]) / (y2Range[1] - y2Range[0]) * plot.Height);

            // Grid lines.
            foreach (double x in Steps(area.AxisX, area.AxisX.MajorGrid, xRange))
                DrawGridLine(g, area.AxisX.MajorGrid, toX(x), plot.Top, toX(x), plot.Bottom);
            if (showY)
                foreach (double y in Steps(area.AxisY, area.AxisY.MajorGrid, yRange))
                    DrawGridLine(g, area.AxisY.MajorGrid, plot.Left, toY(y), plot.Right, toY(y));
            if (showY2)
                foreach (double y in Steps(area.AxisY2, area.AxisY2.MajorGrid, y2Range))
                    DrawGridLine(g, area.AxisY2.MajorGrid, plot.Left, toY2(y), plot.Right, toY2(y));

            // Series, kept inside the plot.
            GraphicsState state = g.Save();
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series s in series)
            {
                Func<double, float> y = s.YAxisType == AxisType.Secondary ? toY2 : toY;
                double[] range = s.YAxisType == AxisType.Secondary ? y2Range : yRange;
                PaintSeries(g, s, toX, y, y(Math.Max(range[0], Math.Min(range[1], 0))), plot.Width / (float)(xRange[1] - xRange[0]));
            }
            g.Restore(state);

            // Axis lines and labels.
            DrawAxisLine(g, area.AxisX, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (showY)
                DrawAxisLine(g, area.AxisY, plot.Left, plot.Top, plot.Left, plot.Bottom);
            if (showY2)
                DrawAxisLine(g, area.AxisY2, plot.Right, plot.Top, plot.Right, plot.Bottom);

            if (area.AxisX.LabelStyle.Enabled)
            {
                StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
                if (area.AxisX.CustomLabels.Count > 0)
                {
                    foreach (CustomLabel label in area.AxisX.CustomLabels)
                        DrawLabel(g, area.AxisX, label.Text, toX((label.FromPosition + label.ToPosition) / 2), plot.Bottom + 1, centre, xRange, (label.FromPosition + label.ToPosition) / 2);
                }
                else
                {
                    foreach (double x in Steps(area.AxisX, null, xRange))
                        DrawLabel(g, area.AxisX, x.ToString(area.AxisX.LabelStyle.Format), toX(x), plot.Bottom + 1, centre, xRange, x);
                }
            }
            if (showY && area.AxisY.LabelStyle.Enabled)
            {
                StringFormat toLeft = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                foreach (double y in Steps(area.AxisY, null, yRange))
                    DrawLabel(g, area.AxisY, y.ToString(area.AxisY.LabelStyle.Format), plot.Left - 1, toY(y), toLeft, yRange, y);
            }
            if (showY2 && area.AxisY2.LabelStyle.Enabled)
            {
                StringFormat toRight = new StringFormat { LineAlignment = StringAlignment.Center };
                foreach (double y in Steps(area.AxisY2, null, y2Range))
                    DrawLabel(g, area.AxisY2, y.ToString(area.AxisY2.LabelStyle.Format), plot.Right + 1, toY2(y), toRight, y2Range, y);
            }
        }

        /// <summary>
        /// Points set without an X value (all zero) stand at their index counted from 1.
        /// </summary>
        static double[] XValues(Series s)
        {
            bool indexed = s.Points.All(pt => pt.XValue == 0);
            return s.Points.Select((pt, i) => indexed ? i + 1 : pt.XValue).ToArray();
        }

        /// <summary>
        /// The axis's Minimum and Maximum, each taken from the values where it is NaN; a range
        /// with no width is widened by 1 either way.
        /// </summary>
        static double[] Range(Axis axis, IEnumerable<double> values)
        {
            List<double> list = values.ToList();
            if (axis.IsStartedFromZero)
                list.Add(0);
            // Automatic bounds here are the exact smallest and largest data values. The real chart
            // widens them to round values, so the plot can start and end at other numbers than on
            // the real chart.
            double min = double.IsNaN(axis.Minimum) ? (list.Count > 0 ? list.Min() : 0) : axis.Minimum;
            double max = double.IsNaN(axis.Maximum) ? (list.Count > 0 ? list.Max() : 1) : axis.Maximum;
            if (max <= min)
            {
                min -= 1;
                max += 1;
            }
            return new[] { min, max };
        }

        /// <summary>
        /// The axis values a grid (or, with no grid, the labels) marks: every interval from the
        /// axis's minimum plus its offset. An interval of 0 falls back to the axis's own; with
        /// neither there are none.
        /// </summary>
        static IEnumerable<double> Steps(Axis axis, Grid grid, double[] range)
        {
            if (grid != null && !grid.Enabled)
                yield break;
            double interval = grid != null ? grid.Interval : axis.LabelStyle.Interval;
            if (interval <= 0)
                interval = axis.Interval;
            // Grid lines and labels are left out here when no interval above 0 is set, unlike the
            // real chart, where 0 means it picks an interval itself. They are also left out when a
            // range would need more than 1000 steps.
            if (interval <= 0 || double.IsNaN(interval) || (range[1] - range[0]) / interval > 1000)
                yield break;
            double start = range[0] + (axis.IntervalOffset % interval + interval) % interval;
            for (double v = start; v <= range[1] + interval * 1e-9; v += interval)
                yield return v;
        }

        float LabelWidth(Graphics g, Axis axis, double[] range)
        {
            Font font = axis.LabelStyle.Font ?? Font;
            float width = 0;
            foreach (double v in Steps(axis, null, range))
                width = Math.Max(width, g.MeasureString(v.ToString(axis.LabelStyle.Format), font).Width);
            return width;
        }

        void DrawLabel(Graphics g, Axis axis, string text, float x, float y, StringFormat format, double[] range, double value)
        {
            if (value < range[0] || value > range[1])
                return;
            using (Brush b = new SolidBrush(axis.LabelStyle.ForeColor))
                g.DrawString(text, axis.LabelStyle.Font ?? Font, b, x, y, format);
        }

        static void DrawGridLine(Graphics g, Grid grid, float x1, float y1, float x2, float y2)
        {
            using (Pen pen = new Pen(grid.LineColor))
            {
                if (grid.LineDashStyle == ChartDashStyle.Dash)
                    pen.DashStyle = DashStyle.Dash;
                else if (grid.LineDashStyle == ChartDashStyle.Dot)
                    pen.DashStyle = DashStyle.Dot;
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        static void DrawAxisLine(Graphics g, Axis axis, float x1, float y1, float x2, float y2)
        {
            if (axis.LineWidth <= 0)
                return;
            using (Pen pen = new Pen(axis.LineColor, axis.LineWidth))
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Lines use the series colour at its border width; spline areas are filled in the series
        /// colour down to the zero line and edged in the border colour; columns stand on the zero
        /// line, most of a point's width wide.
        /// </summary>
        void PaintSeries(Graphics g, Series s, Func<double, float> toX, Func<double, float> toY, float zeroY, float unitWidth)
        {
            double[] xs = XValues(s);
            PointF[] points = s.Points.Select((pt, i) => new PointF(toX(xs[i]), toY(pt.YValues[0]))).ToArray();
            if (points.Length == 0)
                return;
            Color color = s.Color.IsEmpty ? ForeColor : s.Color;
            switch (s.ChartType)
            {
                case SeriesChartType.Line:
                    if (points.Length < 2)
                        break;
                    using (Pen pen = new Pen(color, s.BorderWidth))
                        g.DrawLines(pen, points);
                    break;
                case SeriesChartType.SplineArea:
                    if (points.Length < 2)
                        break;
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddCurve(points, 0.5f);
                        path.AddLine(points[points.Length - 1].X, zeroY, points[0].X, zeroY);
                        path.CloseFigure();
                        using (Brush b = new SolidBrush(color))
                            g.FillPath(b, path);
                    }
                    if (!s.BorderColor.IsEmpty && s.BorderWidth > 0)
                    {
                        using (Pen pen = new Pen(s.BorderColor, s.BorderWidth))
                            g.DrawCurve(pen, points, 0.5f);
                    }
                    break;
                default:
                    float width = Math.Max(1, unitWidth * 0.8f);
                    using (Brush b = new SolidBrush(color))
                    using (Pen pen = s.BorderColor.IsEmpty ? null : new Pen(s.BorderColor, s.BorderWidth))
                    {
                        foreach (PointF pt in points)
                        {
                            RectangleF bar = RectangleF.FromLTRB(pt.X - width / 2, Math.Min(pt.Y, zeroY), pt.X + width / 2, Math.Max(pt.Y, zeroY));
                            g.FillRectangle(b, bar);
                            if (pen != null)
                                g.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
                        }
                    }
                    break;
            }
        }
    }
}
