/*
 * Adds Async forms of add, remove-at, replace and clear to the grid's column collection, so other
 * threads can call them. Each checks the owning grid's InvokeRequired. If it is set, the method
 * wraps itself in a matching private delegate and passes it to the grid's Invoke. That runs the
 * method again on the UI thread, where the check is false and the base collection method runs.
 * Invoke blocks the caller until the pass ends.
 */
using System;
using System.Collections;
using System.Windows.Forms;

[System.Reflection.DefaultMemberAttribute("Item")]
public class AsyncDataGridViewColumnCollection : DataGridViewColumnCollection
{
    public AsyncDataGridViewColumnCollection(DataGridView dataGridView)
        : base(dataGridView)
    {
    }

    private delegate int AddDelegate(DataGridViewColumn col);

    public int AsyncAdd(DataGridViewColumn col)
    {
        int retVal = 0;

        if (this.DataGridView.InvokeRequired)
        {
            AddDelegate d = new AddDelegate(AsyncAdd);
            Object[] o = { col };
            // Invoke returns the re-entered call's result as an object, the index Add gave the
            // column, so it is unboxed back to int.
            retVal = (int)this.DataGridView.Invoke(d, o);
        }
        else
        {
            retVal = this.Add(col);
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

    private delegate void AsyncSetValueDelegate(int index, DataGridViewColumn col);

    public void AsyncSetValue(int index, DataGridViewColumn col)
    {
        if (this.DataGridView.InvokeRequired)
        {
            AsyncSetValueDelegate d = new AsyncSetValueDelegate(AsyncSetValue);
            Object[] o = { index, col };
            this.DataGridView.Invoke(d, o);
        }
        else
        {
            // Replacement is a remove followed by an insert at the same index, so index must name
            // an existing column; with three columns and index 1, the old one leaves and col takes
            // position 1.
            this.RemoveAt(index);
            this.Insert(index, col);
        }
    }

    private delegate void AsyncClearDelegate();

    public void AsyncClear()
    {
        if (this.DataGridView.InvokeRequired)
        {
            AsyncClearDelegate d = new AsyncClearDelegate(AsyncClear);
            // The delegate takes no parameters, so no argument array is passed.
            this.DataGridView.Invoke(d, null);
        }
        else
        {
            this.Clear();
        }
    }
} // class AsyncDataGridViewColumnCollection
