/*
 * Adds Async forms of insert, add, remove-at, replace and clear to the grid's row collection, so
 * threads other than the UI thread can call them. Each method checks the owning grid's
 * InvokeRequired. If it is set, the method wraps itself in a matching private delegate and hands
 * it to the grid's Invoke, which runs it again on the UI thread. On that pass the check is false,
 * so the base collection method runs. Invoke blocks the caller until the work is done, so a result
 * or exception reaches the calling thread.
 */
using System;
using System.Collections;
using System.Windows.Forms;

[System.Reflection.DefaultMemberAttribute("Item")]
public class AsyncDataGridViewRowCollection: DataGridViewRowCollection
{
    public AsyncDataGridViewRowCollection(DataGridView dataGridView): base (dataGridView) 
    { 
    }

    private delegate void InsertDelegate(int index, DataGridViewRow row);

    public void AsyncInsert(int index, DataGridViewRow row)
    {
        if (this.DataGridView.InvokeRequired)
        {
            InsertDelegate d = new InsertDelegate(AsyncInsert);
            Object[] o = { index, row };
            this.DataGridView.Invoke(d, o);
        }
        else
        {
            this.Insert(index, row);
        }
    }

    private delegate int AddDelegate(DataGridViewRow row);

    public int AsyncAdd(DataGridViewRow row)
    {
        int retVal = 0;

        if (this.DataGridView.InvokeRequired)
        {
            AddDelegate d = new AddDelegate(AsyncAdd);
            Object[] o = { row };
            // Invoke returns the re-entered call's result, the index Add gave the new row, boxed
            // as an object, so it is cast back to int.
            retVal = (int)this.DataGridView.Invoke(d, o);
        }
        else
        {
            retVal = this.Add(row);
        }
        return retVal;
    }

    private delegate void AsyncRemoveAtDelegate(int index);

    public void AsyncRemoveAt(int index)
    {
        if (this.DataGridView.InvokeRequired)
        {
            AsyncRemoveAtDelegate d = new AsyncRemoveAtDelegate(AsyncRemoveAt);
            Object[] o = { index };
            this.DataGridView.Invoke(d, o);
        }
        else
        {
            this.RemoveAt(index);
        }
    }

    private delegate void AsyncSetValueDelegate(int index, DataGridViewRow row);

    public void AsyncSetValue(int index, DataGridViewRow row)
    {
        if (this.DataGridView.InvokeRequired)
        {
            AsyncSetValueDelegate d = new AsyncSetValueDelegate(AsyncSetValue);
            Object[] o = { index, row };
            this.DataGridView.Invoke(d, o);
        }
        else
        {
            // Replacing is done as a remove then an insert at the same index, so index must name
            // an existing row; with rows 0 to 4 and index 2, the old row 2 leaves, rows 3 and 4
            // shift down, then shift back up as row goes in at 2.
            this.RemoveAt(index);
            this.Insert(index, row);
        }
    }

    private delegate void AsyncClearDelegate();

    public void AsyncClear()
    {
        if (this.DataGridView.InvokeRequired)
        {
            AsyncClearDelegate d = new AsyncClearDelegate(AsyncClear);
            // AsyncClearDelegate has no parameters, so no argument array is passed.
            this.DataGridView.Invoke(d, null);
        }
        else
        {
            this.Clear();
        }
    }
} // class AsyncDataGridViewRowCollection
