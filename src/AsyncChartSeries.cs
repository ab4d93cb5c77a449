/*
 * A Series that starts with no markers and carries a host handle and an integer index. Its static
 * helpers convert chart type, marker style and marker size between ints and enums on the calling
 * thread, without any Invoke.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

[System.Reflection.DefaultMember("Item")]
public class AsyncChartSeries : Series
{
    public AsyncChartSeries()
    {
        bool complete = false;

        try
        {
            // Only SetIndex changes this value after construction. It is not tied to the series'
            // position in a collection.
            _index = 0;

            this.MarkerStyle = MarkerStyle.None;

            complete = true;

        }
        finally
        {
            if (complete == false)
                this.Dispose(true);
        }

    }

    private uint _elHandle;

    public uint GetELHandle()
    {
        return _elHandle;
    }

    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }

    private int _index;

    public static int GetChartType(object obj)
    {
        // obj must be a Series, or the direct cast throws InvalidCastException.
        return (int)((Series)obj).ChartType;
    }

    public static int GetMarkerStyle(object obj)
    {
        return (int)((Series)obj).MarkerStyle;
    }

    public static int GetMarkerSize(object obj)
    {
        return ((Series)obj).MarkerSize;
    }

    public static void SetChartType(object obj, int value)
    {
        ((Series)obj).ChartType = (SeriesChartType)value;
    }

    public static void SetMarkerStyle(object obj, int value)
    {
        ((Series)obj).MarkerStyle = (MarkerStyle)value;
    }

    public static void SetMarkerSize(object obj, int value)
    {
        ((Series)obj).MarkerSize = value;
    }

    public DataPointCollection GetPoints()
    {
        return Points;
    }

    public int GetIndex()
    {
        return _index;
    }

    public void SetIndex(int index)
    {
        _index = index;
    }

}
