/*
 * Chart area that stores an extra handle, starts with a white background, and offers static
 * integer access to the back gradient style of any ChartArea.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using ELUI;
using System.ComponentModel.Design;
using System.Drawing;

/// <summary>
/// 图表区类
/// </summary>
public class AsyncChartArea: ChartArea
{
    private uint _elHandle;

    /// <summary>
    /// 构造函数
    /// </summary>
    public AsyncChartArea()
        :base()
	{
        BackColor = Color.FromArgb(255, 255, 255);
	}

    public static int GetBackGradientStyle(object obj)
    {
        // A null obj yields 0, the value of GradientStyle.None.
        GradientStyle ret = GradientStyle.None;
        ChartArea p = (ChartArea)obj;
        if (p != null)
        {
            ret = p.BackGradientStyle;
        }
        return (int)ret;
    }

    public static void SetBackGradientStyle(object obj, int value)
    {
        ((ChartArea)obj).BackGradientStyle = (GradientStyle)value;
    }


	public uint GetELHandle()
    {
        return _elHandle;
    }
    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }

    /// <summary>
    /// Exposes the inherited Area3DStyle property through a method call.
    /// </summary>
    public ChartArea3DStyle GetArea3DStyle()
    {
        return base.Area3DStyle;
    }
}
