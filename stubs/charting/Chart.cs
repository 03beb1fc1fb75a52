// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's implementation throws
// NotImplementedException when a ChartArea or Series is added, and no package serves it under Mono.
// Only the members Calibration uses: a Chart control that draws its series as lines, series by
// name and index, Points.Add/AddXY/Clear, DataPoint, and ChartAreas[0].AxisX.Minimum/Maximum.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint
    {
        public double XValue;
        /// <summary>
        /// The library's DataPoint keeps its Y values in a YValues array; this stub holds a single
        /// YValue field instead.
        /// </summary>
        public double YValue;

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Chart owner;

        public new void Add(DataPoint point)
        {
            base.Add(point);
            owner?.Invalidate();
        }

        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }

        public new void Clear()
        {
            base.Clear();
            owner?.Invalidate();
        }
    }

    public class Series
    {
        public string Name;
        public readonly DataPointCollection Points = new DataPointCollection();

        public Series(string name)
        {
            Name = name;
        }
    }

    public class SeriesCollection : List<Series>
    {
        internal Chart owner;

        public Series this[string name]
        {
            // A name that no series has gives null here, whereas the library's collection throws
            // an ArgumentException.
            get { return Find(s => s.Name == name); }
        }

        public new void Add(Series series)
        {
            series.Points.owner = owner;
            base.Add(series);
        }
    }

    public class Axis
    {
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
    }

    public class ChartArea
    {
        public readonly Axis AxisX = new Axis();
    }

    public class Chart : Control
    {
        public readonly SeriesCollection Series = new SeriesCollection();
        public readonly List<ChartArea> ChartAreas = new List<ChartArea>();
        static readonly Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange };

        public Chart()
        {
            Series.owner = this;
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 60), Math.Max(1, Height - 40));
            g.DrawRectangle(Pens.Gray, plot);
            double xmin = double.MaxValue, xmax = double.MinValue, ymin = 0, ymax = double.MinValue;
            foreach (Series s in Series)
                foreach (DataPoint p in s.Points)
                {
                    xmin = Math.Min(xmin, p.XValue); xmax = Math.Max(xmax, p.XValue);
                    ymin = Math.Min(ymin, p.YValue); ymax = Math.Max(ymax, p.YValue);
                }
            if (ChartAreas.Count > 0 && !double.IsNaN(ChartAreas[0].AxisX.Minimum)) xmin = ChartAreas[0].AxisX.Minimum;
            if (ChartAreas.Count > 0 && !double.IsNaN(ChartAreas[0].AxisX.Maximum)) xmax = ChartAreas[0].AxisX.Maximum;
            if (xmax <= xmin || ymax <= ymin)
                return;
            g.DrawString(ymax.ToString("0.##"), Font, Brushes.Black, 0, plot.Top);
            g.DrawString(ymin.ToString("0.##"), Font, Brushes.Black, 0, plot.Bottom - Font.Height);
            g.DrawString(xmin.ToString("0.##"), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
            g.DrawString(xmax.ToString("0.##"), Font, Brushes.Black, plot.Right - 40, plot.Bottom + 2);
            // Every series is drawn as a line with small squares at its points, whatever kind it
            // is; the library's series are drawn as columns unless a chart type is set.
            for (int i = 0; i < Series.Count; i++)
            {
                List<PointF> pts = new List<PointF>();
                foreach (DataPoint p in Series[i].Points)
                    pts.Add(new PointF((float)(plot.Left + (p.XValue - xmin) * plot.Width / (xmax - xmin)),
                                       (float)(plot.Bottom - (p.YValue - ymin) * plot.Height / (ymax - ymin))));
                using (Pen pen = new Pen(colors[i % colors.Length], 2))
                {
                    if (pts.Count > 1) g.DrawLines(pen, pts.ToArray());
                    if (pts.Count <= 50) foreach (PointF q in pts) g.DrawRectangle(pen, q.X - 2, q.Y - 2, 4, 4);
                }
                g.DrawString(Series[i].Name, Font, new SolidBrush(colors[i % colors.Length]), plot.Left + 5 + 100 * i, plot.Top + 2);
            }
        }
    }
}
