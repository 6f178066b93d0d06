// Stand-in for System.Windows.Forms.DataVisualization.Charting (the Chart control). Mono's copy of
// that assembly throws NotImplementedException as soon as a chart area or series is added, so the
// program uses this one: only the members WeldForm uses, drawing each series as a polyline with its
// point labels over the X and Y axis ranges of its chart area.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Adding a series or changing a point's X value or label makes the chart repaint. Painting
    /// puts the plot box 50 pixels from the left and 10 from the top, and prints the axis ends as
    /// plain text with no grid lines or tick marks, unlike the library chart, which draws grid
    /// lines by default. An axis limit left unset is taken from the smallest or largest value
    /// across all series together, and an empty range is widened to 1.
    /// </summary>
    public enum SeriesChartType
    {
        Line,
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public string Title { get; set; } = "";
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        private double xValue;
        private string label = "";
        internal Series Series;

        public DataPoint(double xValue, double yValue)
        {
            this.xValue = xValue;
            YValues = new double[] { yValue };
        }

        public double[] YValues { get; }

        public double XValue
        {
            get { return xValue; }
            set { xValue = value; Series?.Chart?.Invalidate(); }
        }

        public string Label
        {
            get { return label; }
            set { label = value; Series?.Chart?.Invalidate(); }
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = series;
            base.InsertItem(index, item);
        }
    }

    public class Series
    {
        internal Chart Chart;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Blue;
        public DataPointCollection Points { get; }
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
            item.Chart = chart;
            base.InsertItem(index, item);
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
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public SeriesCollection Series { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart area is drawn, and every series goes into it because
            // Series.ChartArea is never read, whereas the library chart places each series in the
            // area it names.
            ChartArea area = ChartAreas.FirstOrDefault();
            var points = Series.SelectMany(s => s.Points).ToList();
            if (area == null || points.Count == 0)
            {
                return;
            }
            // Axis ranges: the set minimum and maximum, else the data's range.
            double xMin = double.IsNaN(area.AxisX.Minimum) ? points.Min(p => p.XValue) : area.AxisX.Minimum;
            double xMax = double.IsNaN(area.AxisX.Maximum) ? points.Max(p => p.XValue) : area.AxisX.Maximum;
            double yMin = double.IsNaN(area.AxisY.Minimum) ? points.Min(p => p.YValues[0]) : area.AxisY.Minimum;
            double yMax = double.IsNaN(area.AxisY.Maximum) ? points.Max(p => p.YValues[0]) : area.AxisY.Maximum;
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;
            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 70), Math.Max(1, Height - 50));
            Func<double, double, PointF> map = (x, y) => new PointF(
                (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width),
                (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height));
            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(xMin.ToString(), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
            g.DrawString(xMax.ToString(), Font, Brushes.Black, plot.Right - 20, plot.Bottom + 2);
            g.DrawString(yMax.ToString("0.#"), Font, Brushes.Black, 2, plot.Top);
            g.DrawString(yMin.ToString("0.#"), Font, Brushes.Black, 2, plot.Bottom - 12);
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2 - 30, plot.Bottom + 20);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 2, plot.Top + plot.Height / 2);
            foreach (Series s in Series)
            {
                PointF[] line = s.Points.Select(p => map(p.XValue, p.YValues[0])).ToArray();
                using (Pen pen = new Pen(s.Color, 2))
                {
                    if (line.Length > 1)
                    {
                        g.DrawLines(pen, line);
                    }
                }
                for (int i = 0; i < line.Length; i++)
                {
                    if (!string.IsNullOrEmpty(s.Points[i].Label))
                    {
                        g.DrawString(s.Points[i].Label, Font, Brushes.Black, line[i].X, line[i].Y - 28);
                    }
                }
            }
        }
    }
}
