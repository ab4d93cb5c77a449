// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting (the charting
// library, whose Mono copy is an empty shell), with only the members this library's files use. It
// paints a plain plot: the chart areas share the client area one above the other, every series is
// plotted in the first area (a series' default area) as markers, joined by lines for line and area
// types; HitTest answers from the same layout, so a point drawn at (x, y) is hit at (x, y).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        private const int AreaMargin = 10;
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public GradientStyle BackGradientStyle { get; set; }

        public Chart()
        {
            ChartAreas.Chart = Series.Chart = this;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < ChartAreas.Count; ++i)
            {
                using (var back = new SolidBrush(ChartAreas[i].BackColor))
                {
                    e.Graphics.FillRectangle(back, AreaBounds(i));
                }
                e.Graphics.DrawRectangle(Pens.Gray, AreaBounds(i));
            }
            (ChartArea Area, Series Series, int Index, PointF At) previous = default;
            foreach (var plotted in Plot())
            {
                Series series = plotted.Series;
                Color color = series.Points[plotted.Index].Color;
                if (color.IsEmpty)
                    color = Palette[Series.IndexOf(series) % Palette.Length];
                using (var pen = new Pen(color))
                using (var brush = new SolidBrush(color))
                {
                    if (previous.Series == series && (series.ChartType == SeriesChartType.Line || series.ChartType == SeriesChartType.StackedArea))
                        e.Graphics.DrawLine(pen, previous.At, plotted.At);
                    float size = series.MarkerSize;
                    var marker = new RectangleF(plotted.At.X - size / 2, plotted.At.Y - size / 2, size, size);
                    if (series.MarkerStyle == MarkerStyle.Circle)
                        e.Graphics.FillEllipse(brush, marker);
                    else
                        e.Graphics.FillRectangle(brush, marker);
                }
                previous = plotted;
            }
        }

        // The data point drawn at (x, y), within a few pixels of its centre; the last drawn is on top.
        public HitTestResult HitTest(int x, int y)
        {
            var result = new HitTestResult { ChartElementType = ChartElementType.Nothing, PointIndex = -1 };
            foreach (var plotted in Plot())
            {
                float reach = plotted.Series.MarkerSize / 2f + 2;
                if (Math.Abs(plotted.At.X - x) <= reach && Math.Abs(plotted.At.Y - y) <= reach)
                {
                    result = new HitTestResult { ChartElementType = ChartElementType.DataPoint, ChartArea = plotted.Area, Series = plotted.Series, PointIndex = plotted.Index };
                }
            }
            return result;
        }

        // Where an area is drawn: the areas split the client area into equal bands, one above the other.
        internal Rectangle AreaBounds(int index)
        {
            int height = ClientSize.Height / ChartAreas.Count;
            return Rectangle.Inflate(new Rectangle(0, index * height, ClientSize.Width, height), -AreaMargin, -AreaMargin);
        }

        // Where each visible point is drawn, series by series in order: its area, series, index and pixel.
        internal IEnumerable<(ChartArea Area, Series Series, int Index, PointF At)> Plot()
        {
            List<DataPoint> all = Series.SelectMany(series => series.Points).ToList();
            if (ChartAreas.Count == 0 || all.Count == 0)
                yield break;
            ChartArea area = ChartAreas[0];
            Rectangle bounds = AreaBounds(0);
            (double x0, double x1) = VisibleRange(area.AxisX, all.Select(point => point.XValue));
            (double y0, double y1) = VisibleRange(area.AxisY, all.Select(point => point.YValues[0]));
            foreach (Series series in Series)
            {
                for (int i = 0; i < series.Points.Count; ++i)
                {
                    DataPoint point = series.Points[i];
                    var at = new PointF(bounds.Left + (float)((point.XValue - x0) / (x1 - x0) * bounds.Width),
                                        bounds.Bottom - (float)((point.YValues[0] - y0) / (y1 - y0) * bounds.Height));
                    if (RectangleF.Inflate(bounds, 0.5f, 0.5f).Contains(at))
                        yield return (area, series, i, at);
                }
            }
        }

        // An axis's visible range: its bounds where set, else the data's; once scrolled, the same width
        // from the scroll position.
        private static (double, double) VisibleRange(Axis axis, IEnumerable<double> values)
        {
            double min = double.IsNaN(axis.Minimum) ? values.Min() : axis.Minimum;
            double max = double.IsNaN(axis.Maximum) ? values.Max() : axis.Maximum;
            if (max <= min)
                max = min + 1;
            double position = axis.ScaleView.Position;
            return double.IsNaN(position) ? (min, max) : (position, position + max - min);
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public ChartArea ChartArea { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
    }
}
