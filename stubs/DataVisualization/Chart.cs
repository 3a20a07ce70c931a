// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build throws
// NotImplementedException as soon as a chart area or a series is added. It holds only the members
// that Portfolio calls and paints each series scaled into the client area: Spline as a line through
// its points, Area as the filled region under them.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Spline,
        Area
    }

    public class ChartArea
    {
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; }
        public double[] YValues { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Control Owner;

        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }
    }

    public class Series
    {
        /// <summary>
        /// Left unset, ChartType here is Spline, the enum's first value, whereas the library's
        /// Series defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Owner = chart;
            chart.Invalidate();
        }
    }

    public class Chart : Control
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = ClientSize.Width - 1, height = ClientSize.Height - 1;
            // Each series is scaled to its own minimum and maximum, with no axes or labels drawn.
            // In the library, the series of one chart area share its axes.
            foreach (Series series in Series.Where(s => s.Points.Count > 1))
            {
                double minX = series.Points.Min(p => p.XValue), maxX = series.Points.Max(p => p.XValue);
                double minY = series.Points.Min(p => p.YValues[0]), maxY = series.Points.Max(p => p.YValues[0]);
                PointF[] points = series.Points.Select(p => new PointF(
                    Scale(p.XValue, minX, maxX, width), height - Scale(p.YValues[0], minY, maxY, height))).ToArray();
                if (series.ChartType == SeriesChartType.Area)
                {
                    e.Graphics.FillPolygon(Brushes.SteelBlue, points.Concat(new[]
                        { new PointF(points[points.Length - 1].X, height), new PointF(points[0].X, height) }).ToArray());
                }
                else
                {
                    e.Graphics.DrawCurve(Pens.Blue, points);
                }
            }
        }

        private static float Scale(double value, double min, double max, int size)
        {
            return max == min ? size / 2f : (float)((value - min) / (max - min) * size);
        }
    }
}
