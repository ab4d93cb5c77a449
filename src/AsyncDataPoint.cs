/*
 * Chart data point with an extra unsigned handle; its color starts as opaque (0, 128, 255) because
 * the three-argument FromArgb sets alpha to 255.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using ELUI;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;

[DefaultMember("Item")]
public class AsyncDataPoint : DataPoint
{
    private uint _elHandle;

    public AsyncDataPoint()
	{
        Color = Color.FromArgb(0, 128, 0xff);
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
