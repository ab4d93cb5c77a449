/*
 * A text box grid column that also carries one unsigned handle, which stays zero until SetELHandle
 * stores one.
 */
using System.Windows.Forms;

public class AsyncDataGridViewColumn : DataGridViewTextBoxColumn
{
    uint _elHandle = 0;
    public AsyncDataGridViewColumn()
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
} // class AsyncDataGridViewColumn
