// Stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono ships
// empty. It holds only the members KVStat uses, and draws the first series as a plain line:
// points left to right in order, scaled from 0 at the bottom to AxisY.Maximum at the top.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, FastLine }

    public enum AntiAliasingStyles { None }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }
        public AntiAliasingStyles AntiAliasing { get; set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series.Count == 0 || ChartAreas.Count == 0) return;
            ChartArea area = ChartAreas[0];
            RectangleF plot = ClientRectangle;
            if (!area.InnerPlotPosition.Auto)
            {
                plot = new RectangleF(Width * area.InnerPlotPosition.X / 100, Height * area.InnerPlotPosition.Y / 100,
                    Width * area.InnerPlotPosition.Width / 100, Height * area.InnerPlotPosition.Height / 100);
            }
            e.Graphics.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
            Collection<DataPoint> points = Series[0].Points;
            // An unset Maximum (NaN, its default) or one of zero or less scales the plot to 1
            // here, and every value is then clipped to the range 0 to that maximum; the library's
            // chart fits an unset axis to the data instead of clipping.
            double max = area.AxisY.Maximum > 0 ? area.AxisY.Maximum : 1;
            if (points.Count < 2) return;
            PointF[] line = new PointF[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                double y = Math.Max(0, Math.Min(max, points[i].YValues[0]));
                line[i] = new PointF(plot.X + plot.Width * i / (points.Count - 1), (float)(plot.Bottom - plot.Height * y / max));
            }
            using (Pen pen = new Pen(Series[0].Color.IsEmpty ? Color.Blue : Series[0].Color))
            {
                e.Graphics.DrawLines(pen, line);
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    /// <summary>The points of a series; every change repaints the chart that holds the series.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        internal Control Owner;

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner?.Invalidate();
        }
    }

    public class DataPoint
    {
        /// <summary>xValue is not kept: points are drawn in the order they were added.</summary>
        public DataPoint(double xValue, double yValue)
        {
            YValues = new[] { yValue };
        }

        public double[] YValues { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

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
        public int LabelAutoFitMaxFontSize { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public double Maximum { get; set; } = double.NaN;
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }
}
