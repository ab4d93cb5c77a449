/*
 * 3D chart-area style with one added unsigned handle value, kept by SetELHandle and GetELHandle,
 * while every 3D setting comes from the base class.
 */
using ELUI;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// 3D图表区显示特性
/// </summary>
public class AsyncChartArea3DStyle : ChartArea3DStyle
{
    private uint _elHandle;

    /// <summary>
    /// 构造函数
    /// </summary>
    public AsyncChartArea3DStyle()
	{
	}

	public uint GetELHandle()
    {
        return _elHandle;
    }
    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }
}
