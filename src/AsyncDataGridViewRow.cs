/*
 * A grid row that carries an unsigned handle, which stays zero until set, hands out its Cells, and
 * lets any thread set its height.
 */
using System;
using System.Windows.Forms;

public class AsyncDataGridViewRow : DataGridViewRow
{
    uint _elHandle = 0;
    public AsyncDataGridViewRow()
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
    public DataGridViewCellCollection GetCells()
    {
        return this.Cells;
    }
    public void AsyncSetHeigh(int Height)
    {
        // A row not yet in a grid has no DataGridView, so its Height is set at once on the calling
        // thread; otherwise the call is marshaled to the grid's UI thread.
        if (this.DataGridView != null && this.DataGridView.InvokeRequired)
        {
            AsyncSetHeightDelegate d = new AsyncSetHeightDelegate(AsyncSetHeigh);
            Object[] o = { Height };
            this.DataGridView.Invoke(d, o);
        }
        else
        {
            this.Height = Height;
        }
    }

    private delegate void AsyncSetHeightDelegate(int Height);

} // class AsyncDataGridViewRow
