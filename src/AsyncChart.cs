/*
 * A Windows Forms chart that other threads can drive, and that reports mouse activity through a
 * numeric handle. Most public members check InvokeRequired and, off the UI thread, re-run
 * themselves on that thread through Control.Invoke with a matching private delegate. Mouse
 * handlers hit-test the pointer and store the chart area, series and point under it, along with
 * the position and button, in fields. They then pass the handle to Module1, and the host can read
 * those fields through the getters at the end. Stacked area charts are not painted until all
 * series hold equal point counts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ELUI.Host.Metadata;

public partial class AsyncChart : Chart
{

    public AsyncChart()
    {
        // The flag turns true only after every setup step succeeds, so the finally block disposes
        // a half-built control when a step throws, and the exception still propagates.
        bool complete = false;

        try
        {

            this.MouseClick += new MouseEventHandler(AsyncChart_MouseClick);
            this.MouseMove += new MouseEventHandler(AsyncChart_MouseMove);
            this.MouseUp += new MouseEventHandler(AsyncChart_MouseUp);
            this.MouseDown += new MouseEventHandler(AsyncChart_MouseDown);

            // -1 means nothing is under the pointer. ProcessMessage writes the same value when the
            // pointer leaves a data point.
            m_chartAreaIndex = -1;
            m_seriesIndex = -1;
            m_dataPointIndex = -1;
            m_mouseX = -1;
            m_mouseY = -1;
            // Button codes come from SetMouseButton: 0 for left, 1 for right, 2 for none or any
            // other button.
            m_mouseButton = 2; // None

            this.DoubleBuffered = true;


            complete = true;

        }
        finally
        {
            if (complete == false)
                this.Dispose(true);
        }

    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Painting is skipped only when the first series is a stacked area and the point counts
        // differ. For example, with counts 5, 5 and 4 nothing is drawn until the third series
        // reaches 5. Other chart types always paint.
        if (!IsStackedArea() || IsChartAligned())
            base.OnPaint(e);
    }

    protected bool IsChartAligned()
    {
        // Comparing neighbours is enough, because equal adjacent counts make all counts equal.
        // With zero or one series the loop does not run and the result is true.
        for (int i = 0; i < Series.Count - 1; ++i)
        {
            if (Series[i].Points.Count != Series[i + 1].Points.Count)
                return false;
        }
        return true;
    }

    protected bool IsStackedArea()
    {
        // Only the first series decides the chart type here. A stacked area in a later series does
        // not count.
        return (Series.Count > 0 && Series[0] != null && Series[0].ChartType == SeriesChartType.StackedArea);
    }

    private void AsyncChart_MouseClick(object sender, MouseEventArgs e)
    {
        // No hit test runs on click, so the chart area, series and point indices the host reads
        // are those left by the preceding MouseDown, MouseUp or MouseMove.
        SetMouseButton(e.Button);
        Module1.NotifyClick(GetELHandle());
    }

    private void AsyncChart_MouseMove(object sender, MouseEventArgs e)
    {
        // The cursor is set to a hand on every move, whether or not a data point is under the
        // pointer.
        this.Cursor = Cursors.Hand;

        // The indices are saved before ProcessMessage overwrites them, so a hover notice fires
        // only when the pointer reaches a different point. Moving within point 3 of series 0 fires
        // it once, not on every move.
        int previousChartAreaIndex = m_chartAreaIndex;
        int previousSeriesIndex = m_seriesIndex;
        int previousPointIndex = m_dataPointIndex;

        if (ProcessMessage(e.X, e.Y))
        {
            if (previousChartAreaIndex != m_chartAreaIndex ||
               previousSeriesIndex != m_seriesIndex ||
               previousPointIndex != m_dataPointIndex)
            {
                Module1.NotifyMouseHover(GetELHandle());
            }
        }
        else
        {
            // This also runs on every move over empty space. When HitTest returns null the stored
            // indices are left unchanged.
            Module1.NotifyMouseMove(GetELHandle());
        }
    }

    private void AsyncChart_MouseDown(object sender, MouseEventArgs e)
    {
        // The button and position are stored before the host is notified, so its getters already
        // reflect this press.
        SetMouseButton(e.Button);
        ProcessMessage(e.X, e.Y);
        Module1.NotifyMouseDown(GetELHandle());
    }

    private void AsyncChart_MouseUp(object sender, MouseEventArgs e)
    {
        SetMouseButton(e.Button);
        ProcessMessage(e.X, e.Y);
        Module1.NotifyMouseUp(GetELHandle());
    }

    /// <summary>
    /// An opaque number set by the host. It is passed unchanged with every Module1 notification.
    /// </summary>
    private uint _elHandle;

    public uint GetELHandle()
    {
        return _elHandle;
    }

    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }

    private delegate int GetBackGradientStyleDelegate(object obj);
    /// <summary>
    /// Returns the GradientStyle enum value as an int. Off the UI thread, Invoke runs this same
    /// method on the owning thread and returns its boxed result, which the cast unboxes.
    /// </summary>
    public static int GetBackGradientStyle(object obj)
    {
        Chart chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            AsyncChart.GetBackGradientStyleDelegate instance = new AsyncChart.GetBackGradientStyleDelegate(AsyncChart.GetBackGradientStyle);
            object[] ae = new object[] { obj };
            return (int)chart.Invoke(instance, ae);
        }
        return (int)chart.BackGradientStyle;
    }

    private delegate void SetBackGradientStyleDelegate(object obj, int value);
    public static void SetBackGradientStyle(object obj, int value)
    {
        Chart chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetBackGradientStyleDelegate instance = new AsyncChart.SetBackGradientStyleDelegate(AsyncChart.SetBackGradientStyle);
            object[] ae = new object[] { obj, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            // The int is cast to GradientStyle without a range check.
            chart.BackGradientStyle = (GradientStyle)value;
        }
    }

    private delegate ChartAreaCollection GetChartAreasDelegate();
    /// <summary>
    /// Returns the live collection, not a copy. Only this call is marshalled, and later use of the
    /// collection from a worker thread is not.
    /// </summary>
    public ChartAreaCollection GetChartAreas()
    {
        if (this.InvokeRequired == true)
        {
            AsyncChart.GetChartAreasDelegate instance = new AsyncChart.GetChartAreasDelegate(GetChartAreas);
            return (ChartAreaCollection)this.Invoke(instance);
        }
        return ChartAreas;
    }

    private delegate SeriesCollection GetSeriesDelegate();
    public SeriesCollection GetSeries()
    {
        if (this.InvokeRequired == true)
        {
            AsyncChart.GetSeriesDelegate instance = new AsyncChart.GetSeriesDelegate(GetSeries);
            return (SeriesCollection)this.Invoke(instance);
        }
        return Series;
    }

    private delegate void AddXYDelegate(object obj, int iSeriesIndex, double x, double y);
    /// <summary>
    /// Works on any Chart passed as object, not only AsyncChart. iSeriesIndex selects the series by
    /// position in the Series collection.
    /// </summary>
    public static void AddXY(object obj, int iSeriesIndex, double x, double y)
    {
        Chart chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            AsyncChart.AddXYDelegate instance = new AsyncChart.AddXYDelegate(AsyncChart.AddXY);
            object[] ae = new object[] { obj, iSeriesIndex, x, y };
            chart.Invoke(instance, ae);
        }
        else
        {
            chart.Series[iSeriesIndex].Points.AddXY(x, y);
        }
    }

    private delegate void AddDelegate(object obj, object dataPoint, int iSeriesIndex);
    /// <summary>
    /// Does nothing when obj is not a Chart. dataPoint must be a DataPoint, otherwise null is
    /// passed on to Points.Add.
    /// </summary>
    public static void Add(object obj, object dataPoint, int iSeriesIndex)
    {
        Chart chart = obj as Chart;
        if (chart != null)
        {
            if (chart.InvokeRequired == true)
            {
                AsyncChart.AddDelegate instance = new AsyncChart.AddDelegate(AsyncChart.Add);
                object[] ae = new object[] { obj, dataPoint, iSeriesIndex };
                chart.Invoke(instance, ae);
            }
            else
            {
                chart.Series[iSeriesIndex].Points.Add(dataPoint as DataPoint);
            }
        }
    }

    // Axis

    private delegate void SetAxisMinimumDelegate(object obj, object axis, double value);
    /// <summary>
    /// The axis object must be an Axis belonging to this chart. It is only used after the call has
    /// been moved onto the chart's thread.
    /// </summary>
    public static void SetAxisMinimum(object obj, object axis, double value)
    {
        Chart chart = obj as Chart;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetAxisMinimumDelegate instance = new AsyncChart.SetAxisMinimumDelegate(AsyncChart.SetAxisMinimum);
            object[] ae = new object[] { obj, axis, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            Axis _axis;
            _axis = axis as Axis;
            _axis.Minimum = value;
        }
    }

    private delegate void SetAxisMaximumDelegate(object obj, object axis, double value);
    public static void SetAxisMaximum(object obj, object axis, double value)
    {
        Chart chart = obj as Chart;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetAxisMaximumDelegate instance = new AsyncChart.SetAxisMaximumDelegate(AsyncChart.SetAxisMaximum);
            object[] ae = new object[] { obj, axis, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            Axis _axis;
            _axis = axis as Axis;
            _axis.Maximum = value;
        }
    }

    // Series

    private delegate void SetChartTypeDelegate(object obj, object series, int value);
    /// <summary>
    /// The int is cast to SeriesChartType as it stands. The cast to Series happens before
    /// marshalling, but the series is only changed on the UI thread.
    /// </summary>
    public static void SetChartType(object obj, object series, int value)
    {
        Chart chart;
        Series _series;

        chart = obj as Chart;
        _series = series as Series;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetChartTypeDelegate instance = new AsyncChart.SetChartTypeDelegate(AsyncChart.SetChartType);
            object[] ae = new object[] { obj, series, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            _series.ChartType = (SeriesChartType)value;
        }
    }

    private delegate void SetColorDelegate(object obj, object dataPoint, int color);

    // Chart Area

    private delegate void SetInclinationDelegate(object obj, object chartArea3D, int value);
    /// <summary>
    /// Sets the 3D inclination of the given ChartArea3DStyle on the chart's thread. SetPointDepth
    /// and SetRotation below follow the same pattern for their own properties.
    /// </summary>
    public static void SetInclination(object obj, object chartArea3D, int value)
    {
        Chart chart;
        ChartArea3DStyle _chartArea3D;

        chart = obj as Chart;
        _chartArea3D = chartArea3D as ChartArea3DStyle;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetInclinationDelegate instance = new AsyncChart.SetInclinationDelegate(AsyncChart.SetInclination);
            object[] ae = new object[] { obj, chartArea3D, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            _chartArea3D.Inclination = value;
        }
    }

    private delegate void SetPointDepthDelegate(object obj, object chartArea3D, int value);
    public static void SetPointDepth(object obj, object chartArea3D, int value)
    {
        Chart chart;
        ChartArea3DStyle _chartArea3D;

        chart = obj as Chart;
        _chartArea3D = chartArea3D as ChartArea3DStyle;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetPointDepthDelegate instance = new AsyncChart.SetPointDepthDelegate(AsyncChart.SetPointDepth);
            object[] ae = new object[] { obj, chartArea3D, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            _chartArea3D.PointDepth = value;
        }
    }

    private delegate void SetRotationDelegate(object obj, object chartArea3D, int value);
    public static void SetRotation(object obj, object chartArea3D, int value)
    {
        Chart chart;
        ChartArea3DStyle _chartArea3D;

        chart = obj as Chart;
        _chartArea3D = chartArea3D as ChartArea3DStyle;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetRotationDelegate instance = new AsyncChart.SetRotationDelegate(AsyncChart.SetRotation);
            object[] ae = new object[] { obj, chartArea3D, value };
            chart.Invoke(instance, ae);
        }
        else
        {
            _chartArea3D.Rotation = value;
        }
    }

    private delegate void RemovePointDelegate(object obj, int iSeriesIndex, int Indx);
    /// <summary>
    /// Removes the point at position Indx and shifts later points down by one, so removing index 0
    /// three times removes the first three points.
    /// </summary>
    public static void RemovePoint(object obj, int iSeriesIndex, int Indx)
    {
        Chart chart;
        chart = obj as Chart;

        if (chart != null)
        {
            if (chart.InvokeRequired == true)
            {
                AsyncChart.RemovePointDelegate instance = new AsyncChart.RemovePointDelegate(AsyncChart.RemovePoint);
                object[] ae = new object[] { obj, iSeriesIndex, Indx };
                chart.Invoke(instance, ae);
            }
            else
            {
                chart.Series[iSeriesIndex].Points.RemoveAt(Indx);
            }
        }
    }

    private delegate int TotalPointsDelegate(object obj, int iSeriesIndex);
    /// <summary>
    /// Returns 0 when obj is not a Chart. Otherwise it returns the point count of the series at
    /// iSeriesIndex, read on the UI thread.
    /// </summary>
    public static int TotalPoints(object obj, int iSeriesIndex)
    {
        Chart chart = obj as Chart;
        if (chart == null) return 0;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.TotalPointsDelegate instance = new AsyncChart.TotalPointsDelegate(AsyncChart.TotalPoints);
            object[] ae = new object[] { obj, iSeriesIndex };
            return (int)chart.Invoke(instance, ae);
        }
        else
        {
            return chart.Series[iSeriesIndex].Points.Count;
        }
    }

    private delegate void SetDelegate(object obj, object dataPoint, int iSeriesIndex, int index);
    /// <summary>
    /// Replaces the point at index with a new DataPoint object, instead of editing the values of
    /// the existing one.
    /// </summary>
    public static void Set(object obj, object dataPoint, int iSeriesIndex, int index)
    {
        Chart chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            AsyncChart.SetDelegate instance = new AsyncChart.SetDelegate(AsyncChart.Set);
            object[] ae = new object[] { obj, dataPoint, iSeriesIndex, index };
            chart.Invoke(instance, ae);
        }
        else
        {
            chart.Series[iSeriesIndex].Points[index] = dataPoint as DataPoint;
        }
    }

    private delegate void RefreshDelegate();
    /// <summary>
    /// Refresh repaints synchronously. Invoke also blocks the caller until the repaint has finished
    /// on the UI thread.
    /// </summary>
    public void _Refresh()
    {
        if (this.InvokeRequired == true)
        {
            AsyncChart.RefreshDelegate instance = new AsyncChart.RefreshDelegate(_Refresh);
            this.Invoke(instance);
        }
        else
        {
            this.Refresh();
        }
    }

    private delegate void ScrollXDelegate(object obj, int iChartArea, double position);
    /// <summary>
    /// Scrolls the X axis scale view of the chart area at iChartArea to position, in axis units.
    /// ScrollY below does the same for the Y axis.
    /// </summary>
    public static void ScrollX(object obj, int iChartArea, double position)
    {
        Chart chart = obj as Chart;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.ScrollXDelegate instance = new AsyncChart.ScrollXDelegate(AsyncChart.ScrollX);
            object[] ae = new object[] { obj, iChartArea, position };
            chart.Invoke(instance, ae);
        }
        else
        {
            chart.ChartAreas[iChartArea].AxisX.ScaleView.Scroll(position);
        }
    }

    private delegate void AddLegendDelegate(object obj, string sTitle);
    /// <summary>
    /// Each call adds a new Legend with the given title. Calling it twice gives two legends.
    /// </summary>
    public static void AddLegend(object obj, string sTitle)
    {
        Chart chart = obj as Chart;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.AddLegendDelegate instance = new AsyncChart.AddLegendDelegate(AsyncChart.AddLegend);
            object[] ae = new object[] { obj, sTitle };
            chart.Invoke(instance, ae);
        }
        else
        {
            Legend _legend = new Legend();
            _legend.Title = sTitle;
            chart.Legends.Add(_legend);
        }
    }

    private delegate void ScrollYDelegate(object obj, int iChartArea, double position);
    public static void ScrollY(object obj, int iChartArea, double position)
    {
        Chart chart = obj as Chart;

        if (chart.InvokeRequired == true)
        {
            AsyncChart.ScrollYDelegate instance = new AsyncChart.ScrollYDelegate(AsyncChart.ScrollY);
            object[] ae = new object[] { obj, iChartArea, position };
            chart.Invoke(instance, ae);
        }
        else
        {
            chart.ChartAreas[iChartArea].AxisY.ScaleView.Scroll(position);
        }
    }

    private unsafe delegate void* InitializeDesignerChartAreaDelegate(object obj, string chartAreaName);
    /// <summary>
    /// Invoke boxes the pointer the marshalled call returns as System.Reflection.Pointer, so it is
    /// unboxed back to void*.
    /// </summary>
    public static unsafe void* InitializeDesignerChartArea(object obj, string chartAreaName)
    {
        Chart chart;
        void* result = null;

        chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            InitializeDesignerChartAreaDelegate instance = new InitializeDesignerChartAreaDelegate(InitializeDesignerChartArea);
            object[] ae = new object[] { obj, chartAreaName };
            result = System.Reflection.Pointer.Unbox(chart.Invoke(instance, ae));
        }
        else
        {
            try
            {
                // Creates and names an AsyncChartArea, adds it to the chart and returns the
                // pointer that GlobalHandle.set gives for it. If any step throws, the exception is
                // swallowed and null is returned.
                AsyncChartArea chartArea = new AsyncChartArea();
                chartArea.Name = chartAreaName;
                chart.ChartAreas.Add(chartArea);
                result = GlobalHandle.set(chartArea);
            }
            catch (Exception)
            {

            }
        }

        return result;
    }

    private unsafe delegate void* InitializeDesignerSeriesDelegate(object obj, string seriesName);
    /// <summary>
    /// Does the same as InitializeDesignerChartArea, but for an AsyncChartSeries added to Series.
    /// It returns null if any step throws.
    /// </summary>
    public static unsafe void* InitializeDesignerSeries(object obj, string seriesName)
    {
        Chart chart;
        void* result = null;

        chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            InitializeDesignerSeriesDelegate instance = new InitializeDesignerSeriesDelegate(InitializeDesignerSeries);
            object[] ae = new object[] { obj, seriesName };
            result = System.Reflection.Pointer.Unbox(chart.Invoke(instance, ae));
        }
        else
        {
            try
            {
                AsyncChartSeries series = new AsyncChartSeries();
                series.Name = seriesName;
                chart.Series.Add(series);
                result = GlobalHandle.set(series);
            }
            catch (Exception)
            {

            }
        }

        return result;
    }

    private delegate void ClearDelegate(object obj, int iSeriesIndex);
    public static void Clear(object obj, int iSeriesIndex)
    {
        Chart chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            AsyncChart.ClearDelegate instance = new AsyncChart.ClearDelegate(AsyncChart.Clear);
            object[] ae = new object[] { obj, iSeriesIndex };
            chart.Invoke(instance, ae);
        }
        else
        {
            // Removes only the points of one series and keeps the series itself, unlike
            // ClearSeries, which removes every series.
            chart.Series[iSeriesIndex].Points.Clear();
        }
    }

    private delegate void ClearSeriesDelegate(object obj);
    public static void ClearSeries(object obj)
    {
        Chart chart = obj as Chart;
        if (chart.InvokeRequired == true)
        {
            AsyncChart.ClearSeriesDelegate instance = new AsyncChart.ClearSeriesDelegate(AsyncChart.ClearSeries);
            object[] ae = new object[] { obj };
            chart.Invoke(instance, ae);
        }
        else
        {
            chart.Series.Clear();
        }
    }

    /// <summary>
    /// These six fields hold the state of the last mouse event. ProcessMessage and SetMouseButton
    /// write them, and the getters at the end read them without marshalling.
    /// </summary>
    private int m_chartAreaIndex;
    private int m_seriesIndex;
    private int m_dataPointIndex;
    private int m_mouseX;
    private int m_mouseY;
    private int m_mouseButton;

    /// <summary>
    /// Stores the position, then hit-tests it. On a data point it records the point, chart area and
    /// series indices and returns true. On any other element it resets the indices to -1 and
    /// returns false. A null hit result leaves the indices as they were.
    /// </summary>
    private bool ProcessMessage(int x, int y)
    {
        bool result = false;

        m_mouseX = x;
        m_mouseY = y;

        HitTestResult hitResult = HitTest(x, y);
        if (hitResult != null)
        {
            if (hitResult.ChartElementType == ChartElementType.DataPoint)
            {
                result = true;
                m_dataPointIndex = hitResult.PointIndex;

                ChartArea hitChartArea = hitResult.ChartArea;
                // The chart area and series are found by reference in their collections. If no
                // match is found, the old index stays.
                for (int i = 0; i < ChartAreas.Count; ++i)
                {

                    if (ChartAreas[i] == hitChartArea)
                    {
                        m_chartAreaIndex = i; break;
                    }

                }

                Series hitSeries = hitResult.Series;
                // Series[i] is compared by reference with the series that HitTest reported.
                for (int i = 0; i < Series.Count; ++i)
                {
                    if (Series[i] == hitSeries)
                    {
                        m_seriesIndex = i; break;
                    }
                }
            }
            else
            {
                m_chartAreaIndex = -1;
                m_seriesIndex = -1;
                m_dataPointIndex = -1;
            }
        }

        return result;
    }

    private void SetMouseButton(MouseButtons mb)
    {
        // Only an exact Left or Right value maps to 0 or 1. Middle, the extra buttons and combined
        // flags all fall to 2.
        switch (mb)
        {
            case MouseButtons.None: m_mouseButton = 2; break;
            case MouseButtons.Left: m_mouseButton = 0; break;
            case MouseButtons.Right: m_mouseButton = 1; break;
            default: m_mouseButton = 2; break;
        }
    }

    private delegate void SetXDelegate(object obj, object dataPoint, double x);
    /// <summary>
    /// Does nothing when obj is not a Chart. The chart is only used to pick the thread, and the
    /// change is made on the dataPoint object.
    /// </summary>
    public static void SetX(object obj, object dataPoint, double x)
    {
        Chart chart;
        DataPoint _dataPoint;

        chart = obj as Chart;
        _dataPoint = dataPoint as DataPoint;

        if (chart != null)
        {
            if (chart.InvokeRequired == true)
            {
                AsyncChart.SetXDelegate instance = new AsyncChart.SetXDelegate(AsyncChart.SetX);
                object[] ae = new object[] { obj, dataPoint, x };
                chart.Invoke(instance, ae);
            }
            else
            {
                _dataPoint.XValue = x;
            }
        }
    }

    private delegate double GetXDelegate(object obj, object dataPoint);
    /// <summary>
    /// Returns 0 when obj is not a Chart. Otherwise it returns the point's X value, read on the UI
    /// thread.
    /// </summary>
    public static double GetX(object obj, object dataPoint)
    {
        Chart chart;
        DataPoint _dataPoint;

        chart = obj as Chart;
        _dataPoint = dataPoint as DataPoint;

        if (chart == null)
        {
            return 0;
        }
        else if (chart.InvokeRequired == true)
        {
            AsyncChart.GetXDelegate instance = new AsyncChart.GetXDelegate(AsyncChart.GetX);
            object[] ae = new object[] { obj, dataPoint };
            return (double)chart.Invoke(instance, ae);
        }
        else
        {
            return _dataPoint.XValue;
        }
    }

    private delegate void set_valueDelegate(object obj, object dataPoint, double y, int Indx);
    /// <summary>
    /// Writes y into slot Indx of the point's Y value array. Slot 0 is the first Y value.
    /// </summary>
    public static void set_value(object obj, object dataPoint, double y, int Indx)
    {
        Chart chart;
        DataPoint _dataPoint;

        chart = obj as Chart;
        _dataPoint = dataPoint as DataPoint;

        if (chart != null)
        {
            if (chart.InvokeRequired == true)
            {
                AsyncChart.set_valueDelegate instance = new AsyncChart.set_valueDelegate(AsyncChart.set_value);
                object[] ae = new object[] { obj, dataPoint, y, Indx };
                chart.Invoke(instance, ae);
            }
            else
            {
                _dataPoint.YValues[Indx] = y;
            }
        }
    }

    private delegate double atDelegate(object obj, object dataPoint, int Indx);
    /// <summary>
    /// Reads slot Indx of the point's Y value array on the UI thread. It returns 0 when obj is not
    /// a Chart.
    /// </summary>
    public static double at(object obj, object dataPoint, int Indx)
    {
        Chart chart;
        DataPoint _dataPoint;

        chart = obj as Chart;
        _dataPoint = dataPoint as DataPoint;

        if (chart == null)
        {
            return 0;
        }
        else if (chart.InvokeRequired == true)
        {
            AsyncChart.atDelegate instance = new AsyncChart.atDelegate(AsyncChart.at);
            object[] ae = new object[] { obj, dataPoint, Indx };
            return (double)chart.Invoke(instance, ae);
        }
        else
        {
            return _dataPoint.YValues[Indx];
        }
    }

    /// <summary>
    /// These read the fields directly on the caller's thread. The values are those of the most
    /// recent mouse event.
    /// </summary>
    public int GetChartAreaIndex() { return m_chartAreaIndex; }
    public int GetSeriesIndex() { return m_seriesIndex; }
    public int GetPointIndex() { return m_dataPointIndex; }
    public int GetMouseX() { return m_mouseX; }
    public int GetMouseY() { return m_mouseY; }
    public int GetMouseButton() { return m_mouseButton; }


}
