/*
 * Drives an AsyncChart from the test thread through AsyncChart's static calls, then checks the
 * data, axis, style and legend values it reports, the pixels it paints, and the events the runtime
 * receives when simulated mouse messages land on a plotted point. TestChart feeds raw window
 * messages straight into WndProc, and it either renders OnPaint into a bitmap or samples the
 * screen. At looks up a point's plotted position on the UI thread. SetELHandle binds the chart to
 * a handle from Runtime.Handle, and Runtime.Pump returns the (handle, code) pairs compared against
 * each interaction.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ChartTests
{
    // AsyncChart that receives the window messages a user's mouse sends, and paints onto a bitmap.
    internal class TestChart : AsyncChart
    {
        public void Send(int message, MouseButtons button, PointF at)
        {
            // The button goes in wParam as the Win32 key-state flags MK_LBUTTON (1) or MK_RBUTTON
            // (2), and 0 for any other button.
            int wParam = button == MouseButtons.Left ? 1 : button == MouseButtons.Right ? 2 : 0;
            // Shift binds tighter than |, so y fills the high 16 bits and x the low 16. For
            // example, (120.4, 35.6) rounds to 36 << 16 | 120 = 2359416.
            int lParam = (int)Math.Round(at.Y) << 16 | (int)Math.Round(at.X);
            Message m = Message.Create(Handle, message, (IntPtr)wParam, (IntPtr)lParam);
            // Calling WndProc directly runs the chart's handling on the calling thread, so callers
            // wrap Send in UiThread.Run.
            WndProc(ref m);
        }

        public Color Painted(PointF at)
        {
            // A new Bitmap starts fully transparent, so any pixel the paint leaves untouched reads
            // with alpha 0.
            using (var bitmap = new Bitmap(Width, Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    OnPaint(new PaintEventArgs(graphics, ClientRectangle));
                // The casts truncate the coordinates rather than round them, and GetPixel throws
                // if the point falls outside the client size.
                return bitmap.GetPixel((int)at.X, (int)at.Y);
            }
        }

        // Whether the screen shows the colour at the point within a second, as the chart's own paints leave it.
        public bool Shows(PointF at, Color color)
        {
            // Polls for up to 1000 ms, copying one screen pixel on the UI thread at each poll. It
            // compares ToArgb values because Color equality also compares whether a colour is
            // named.
            return System.Threading.SpinWait.SpinUntil(() => UiThread.Run(() =>
            {
                using (var bitmap = new Bitmap(1, 1))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                        graphics.CopyFromScreen(PointToScreen(Point.Round(at)), Point.Empty, bitmap.Size);
                    return bitmap.GetPixel(0, 0).ToArgb() == color.ToArgb();
                }
            }), 1000);
        }
    }

    internal const int WM_MOUSEMOVE = 0x200, WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205;

    internal static PointF At(TestChart chart, int series, int index)
    {
        // Single throws unless exactly one plotted entry matches the series and index, so the
        // point must be plotted.
        return UiThread.Run(() => chart.Plot().Single(p => p.Series == chart.Series[series] && p.Index == index).At);
    }

    [Fact]
    public unsafe void ChartKeepsItsDataAndReportsTheMouseOverAPoint()
    {
        var chart = UiThread.Create(() => new TestChart { Size = new Size(300, 200) });
        uint handle = Runtime.Handle();
        chart.SetELHandle(handle);

        // Each designer call returns a global handle that GetGlobalHandle resolves to the new
        // object. The order of creation makes "bid" series 0 and "ask" series 1.
        var area = (AsyncChartArea)GlobalHandle.get(AsyncChart.InitializeDesignerChartArea(chart, "prices"));
        var first = (AsyncChartSeries)GlobalHandle.get(AsyncChart.InitializeDesignerSeries(chart, "bid"));
        var second = (AsyncChartSeries)GlobalHandle.get(AsyncChart.InitializeDesignerSeries(chart, "ask"));
        Assert.Same(area, chart.GetChartAreas()[0]);
        Assert.Equal(new[] { "bid", "ask" }, chart.GetSeries().Select(s => s.Name));

        AsyncChart.AddXY(chart, 0, 1, 10);
        AsyncChart.AddXY(chart, 0, 2, 30);
        AsyncChart.AddXY(chart, 0, 3, 99);
        // Series 0 received three points, and removing one leaves it with two.
        AsyncChart.RemovePoint(chart, 0, 2);
        var point = new AsyncDataPoint();
        AsyncChart.SetX(chart, point, 2);
        AsyncChart.set_value(chart, point, 20, 0);
        // Series 1 gets a point, is emptied by Clear, is refilled with one point by Add, and then
        // has that point replaced by point through Set. This is why the totals are (2, 1) and
        // point is series 1's first.
        AsyncChart.AddXY(chart, 1, 1, 5);
        AsyncChart.Clear(chart, 1);
        AsyncChart.Add(chart, new AsyncDataPoint(), 1);
        AsyncChart.Set(chart, point, 1, 0);
        Assert.Equal((2, 1), (AsyncChart.TotalPoints(chart, 0), AsyncChart.TotalPoints(chart, 1)));
        Assert.Same(point, chart.GetSeries()[1].Points[0]);
        Assert.Equal(2, AsyncChart.GetX(chart, point));
        Assert.Equal(20, AsyncChart.at(chart, point, 0));
        // Once the chart has painted, a point added is drawn with no other call.
        Assert.True(chart.Shows(At(chart, 0, 1), Color.SteelBlue));
        // Series 0 holds two points, so this new one gets index 2.
        AsyncChart.AddXY(chart, 0, 3, 25);
        Assert.True(chart.Shows(At(chart, 0, 2), Color.SteelBlue));

        AsyncChart.SetAxisMinimum(chart, area.AxisX, 0);
        AsyncChart.SetAxisMaximum(chart, area.AxisX, 4);
        AsyncChart.SetChartType(chart, first, 3);
        AsyncChartSeries.SetMarkerStyle(second, 2);
        AsyncChartSeries.SetMarkerSize(second, 9);
        AsyncChart.SetInclination(chart, area.GetArea3DStyle(), 10);
        AsyncChart.SetPointDepth(chart, area.GetArea3DStyle(), 20);
        AsyncChart.SetRotation(chart, area.GetArea3DStyle(), 40);
        AsyncChart.SetBackGradientStyle(chart, 2);
        AsyncChartArea.SetBackGradientStyle(area, 3);
        AsyncChart.AddLegend(chart, "Quotes");
        AsyncChart.ScrollX(chart, 0, 1);
        AsyncChart.ScrollY(chart, 0, 10);
        // The scroll positions 1 and 10 come from ScrollX and ScrollY, within the 0 to 4 X range
        // set just above.
        Assert.Equal((0, 4, 1, 10), (area.AxisX.Minimum, area.AxisX.Maximum, area.AxisX.ScaleView.Position, area.AxisY.ScaleView.Position));
        Assert.Equal((3, 2, 9), (AsyncChartSeries.GetChartType(first), AsyncChartSeries.GetMarkerStyle(second), AsyncChartSeries.GetMarkerSize(second)));
        Assert.Equal((10, 20, 40), (area.Area3DStyle.Inclination, area.Area3DStyle.PointDepth, area.Area3DStyle.Rotation));
        Assert.Equal((2, 3), (AsyncChart.GetBackGradientStyle(chart), AsyncChartArea.GetBackGradientStyle(area)));
        Assert.Equal("Quotes", chart.Legends.Single().Title);

        PointF ask = At(chart, 1, 0);
        // Both messages go in one UI-thread call. The lambda returns 0 only because Run needs a
        // result.
        UiThread.Run(() =>
        {
            chart.Send(WM_RBUTTONDOWN, MouseButtons.Right, ask);
            chart.Send(WM_RBUTTONUP, MouseButtons.Right, ask);
            return 0;
        });
        Assert.Equal((0, 1, 0, 1), (chart.GetChartAreaIndex(), chart.GetSeriesIndex(), chart.GetPointIndex(), chart.GetMouseButton()));
        // Each event is posted with the chart's bound handle, in the order compared here.
        Assert.Equal(new[] { (handle, 18), (handle, 1), (handle, 19) }, Runtime.Pump());

        PointF bid = At(chart, 0, 1);
        UiThread.Run(() => { chart.Send(WM_MOUSEMOVE, MouseButtons.None, bid); return 0; });
        Assert.Equal((0, 0, 1), (chart.GetChartAreaIndex(), chart.GetSeriesIndex(), chart.GetPointIndex()));
        // Moving 20 pixels below the bid point, after hovering it, adds a second event to the one
        // from the hover.
        UiThread.Run(() => { chart.Send(WM_MOUSEMOVE, MouseButtons.None, new PointF(bid.X, bid.Y + 20)); return 0; });
        Assert.Equal(new[] { (handle, 16), (handle, 17) }, Runtime.Pump());

        // A name already used is refused.
        Assert.True(AsyncChart.InitializeDesignerChartArea(chart, "prices") == null && AsyncChart.InitializeDesignerSeries(chart, "bid") == null
            && chart.ChartAreas.Count == 1 && chart.Series.Count(s => s.Name == "bid") == 1);
    }

    [Fact]
    public unsafe void StackedAreaWhoseSeriesDifferInLengthIsNotPainted()
    {
        var chart = UiThread.Create(() => new TestChart { Size = new Size(300, 200) });
        AsyncChart.InitializeDesignerChartArea(chart, "prices");
        for (int i = 0; i < 2; ++i)
        {
            // Every series gets chart type 15 when it is created. Series i then gets points at x 1
            // and 2 with y 1+i and 3+i.
            AsyncChartSeries.SetChartType(GlobalHandle.get(AsyncChart.InitializeDesignerSeries(chart, "s" + i)), 15);
            AsyncChart.AddXY(chart, i, 1, 1 + i);
            AsyncChart.AddXY(chart, i, 2, 3 + i);
        }
        PointF at = At(chart, 1, 1);
        // Alpha 255 shows that something was drawn at series 1's second point.
        Assert.Equal(255, UiThread.Run(() => chart.Painted(at)).A);

        AsyncChart.AddXY(chart, 0, 3, 5);
        // The position is looked up again because adding a point can change the plot.
        at = At(chart, 1, 1);
        // With three points in series 0 and two in series 1, nothing is drawn at that spot.
        Assert.Equal(0, UiThread.Run(() => chart.Painted(at)).A);
    }
}
