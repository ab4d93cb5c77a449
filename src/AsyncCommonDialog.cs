/*
 * Holds the wrapped CommonDialog and a uint handle that subclasses pass to Module1 notifications;
 * subclasses implement ShowDialog.
 */
using System;
using System.Windows.Forms;

public abstract class AsyncCommonDialog
{
    private UInt32 _elHandle;

    protected CommonDialog m_ofd;

    public UInt32 GetELHandle()
    {
        return _elHandle;
    }

     public void SetELHandle(UInt32 elHandle)
    {
        _elHandle = elHandle;
    }
    public abstract int ShowDialog();
}
