/*
 * Chart axis that also holds one unsigned handle value, set with SetELHandle and read with
 * GetELHandle, while axis behavior stays as inherited.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using ELUI;
using System.ComponentModel.Design;

public class AsyncAxis:Axis
{
    private uint _elHandle;

    public AsyncAxis()
        : base()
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
