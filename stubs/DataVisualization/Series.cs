// Stand-in for Charting.Series, DataPoint and DataPointCollection: a named list of points that
// tells its chart to repaint whenever the points change.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint
    {
        public DataPoint()
        {
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// A point with no X value; the chart places it by its index.
        /// </summary>
        public int AddY(double yValue)
        {
            Add(new DataPoint(0, yValue));
            return Count - 1;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    public class Series
    {
        /// <summary>
        /// This stub has only the parameterless constructor; the real Series also has one that
        /// takes a name.
        /// </summary>
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        internal Chart Chart { get; set; }

        public string Name { get; set; } = string.Empty;
        public string ChartArea { get; set; } = string.Empty;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        /// <summary>
        /// CustomProperties is kept as set but never read by this stub's Chart, unlike the real
        /// chart, which applies properties set here.
        /// </summary>
        public string CustomProperties { get; set; } = string.Empty;
        public DataPointCollection Points { get; }
    }
}
