// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono assembly throws
// NotImplementedException: the members the project calls, drawn through ZedGraph.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        Column
    }

    public enum ChartValueType
    {
        Auto,
        Time
    }

    public enum ChartImageFormat
    {
        Png
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();

        // NaN leaves the limit to the data.
        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        internal void ApplyTo(ZedGraph.Axis axis)
        {
            if (LabelStyle.Format != null)
            {
                axis.Scale.Format = LabelStyle.Format;
            }
            if (!double.IsNaN(Minimum))
            {
                axis.Scale.Min = Minimum;
            }
            if (!double.IsNaN(Maximum))
            {
                axis.Scale.Max = Maximum;
            }
        }
    }

    public class ChartArea
    {
        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        internal DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; }

        public double[] YValues { get; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Chart Chart;

        /// <summary>
        /// The project passes elapsed times as DateTime; they are kept as days on ZedGraph's date
        /// scale, whose day zero is 1899-12-30. Anything else is kept as a number.
        /// </summary>
        public void AddXY(object xValue, double yValue)
        {
            // A DateTime x becomes days counted from DateTime's own zero (new TimeSpan(Ticks)):
            // DateTime.MinValue plus 30 minutes gives 0.0208. The Chart control instead stores
            // ToOADate days counted from 1899-12-30.
            Add(new DataPoint(xValue is DateTime time ? new TimeSpan(time.Ticks).TotalDays : Convert.ToDouble(xValue), yValue));
            Chart?.Invalidate();
        }

        public DataPoint FindMaxByValue()
        {
            return this.OrderBy(point => point.YValues[0]).LastOrDefault();
        }

        public DataPoint FindMinByValue()
        {
            return this.OrderBy(point => point.YValues[0]).FirstOrDefault();
        }
    }

    public class Series
    {
        public SeriesChartType ChartType { get; set; }

        public Color Color { get; set; }

        public ChartValueType XValueType { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart mChart;

        internal SeriesCollection(Chart chart)
        {
            mChart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Chart = mChart;
            base.InsertItem(index, item);
            mChart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            mChart.Invalidate();
        }
    }

    public class Chart : Control
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();

        public SeriesCollection Series { get; }

        /// <summary>
        /// The format argument is ignored and PNG is always written, unlike Chart.SaveImage, which
        /// writes the format it is given.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Draw(graphics, new Rectangle(Point.Empty, bitmap.Size));
                }
                bitmap.Save(imageStream, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics graphics, Rectangle rect)
        {
            var pane = new GraphPane(rect, string.Empty, string.Empty, string.Empty);
            pane.Title.IsVisible = false;
            pane.Legend.IsVisible = false;
            pane.XAxis.Title.IsVisible = false;
            pane.YAxis.Title.IsVisible = false;
            foreach (Series series in Series)
            {
                var points = new PointPairList();
                series.Points.ForEach(point => points.Add(point.XValue, point.YValues[0]));
                if (series.ChartType == SeriesChartType.Column)
                {
                    pane.AddBar(null, points, series.Color).Bar.Fill = new Fill(series.Color);
                }
                else
                {
                    pane.AddCurve(null, points, series.Color, SymbolType.None);
                }
                if (series.XValueType == ChartValueType.Time)
                {
                    pane.XAxis.Type = AxisType.Date;
                    pane.XAxis.Scale.MinGrace = 0;
                    pane.XAxis.Scale.MaxGrace = 0;
                }
            }
            foreach (ChartArea area in ChartAreas)
            {
                area.AxisX.ApplyTo(pane.XAxis);
                area.AxisY.ApplyTo(pane.YAxis);
            }
            pane.AxisChange(graphics);
            pane.Draw(graphics);
        }
    }
}
