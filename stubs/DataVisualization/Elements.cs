// Stand-in for the chart elements of System.Windows.Forms.DataVisualization.Charting (the charting
// library, whose Mono copy is an empty shell): areas, axes, series, data points, legends, their
// collections and enums, with only the members this library's files use. Values are kept as set; the
// enum values are the library's, since the EL side passes them as ints. As in the library, a change to a
// chart's areas, series or a series' points redraws the chart, and an area or series name is used once.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle { None = 0 }

    public enum SeriesChartType { Line = 3, StackedArea = 15 }

    public enum MarkerStyle { None = 0, Circle = 2 }

    public enum ChartElementType { Nothing, DataPoint }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class ChartArea3DStyle
    {
        public int Inclination { get; set; } = 30;
        public int PointDepth { get; set; } = 100;
        public int Rotation { get; set; } = 30;
    }

    public class Axis
    {
        // NaN: the bound follows the data.
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class AxisScaleView
    {
        // Where the visible range starts once scrolled; NaN: not scrolled.
        internal double Position = double.NaN;

        public void Scroll(double newPosition)
        {
            Position = newPosition;
        }
    }

    public class Series : ChartNamedElement
    {
        public SeriesChartType ChartType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public DataPointCollection Points { get; } = new DataPointCollection();

        // A series holds nothing to release.
        protected void Dispose(bool disposing)
        {
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public Color Color { get; set; }
    }

    public class Legend
    {
        public string Title { get; set; }
    }

    // A collection of a chart's elements: each change invalidates the chart that owns it.
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Chart;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Chart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Chart?.Invalidate();
        }
    }

    // Refuses an element whose name the collection already holds.
    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        protected override void InsertItem(int index, T item)
        {
            if (this.Any(element => element.Name == item.Name))
                throw new ArgumentException("A chart element named '" + item.Name + "' already exists.");
            base.InsertItem(index, item);
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
    }

    // A series added to the chart redraws it when its points change.
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Chart = Chart;
        }
    }

    public class LegendCollection : Collection<Legend>
    {
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }
    }
}
