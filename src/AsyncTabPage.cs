/*
 * A tab page that stores one unsigned integer handle, read and written through a plain getter and
 * setter.
 */
using System;
using System.Windows.Forms;

public class AsyncTabPage : TabPage
{
    private UInt32 _elHandle;
    
    public AsyncTabPage() : base()
    {
    }

    public UInt32 GetELHandle()
    {
        return _elHandle;
    }

    public void SetELHandle(UInt32 elHandle)
    {
        _elHandle = elHandle;
    }
}
