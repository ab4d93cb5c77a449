/*
 * Wraps WinForms list view and menu controls so that code on any thread can drive them, and
 * reports their events under a numeric handle. Most public AsyncListView methods check
 * InvokeRequired. When called off the UI thread, such a method re-enters itself through
 * Control.Invoke with a matching private delegate, so the real work runs on the thread that owns
 * the control while the caller blocks for the result. The list view drops its oldest row to stay
 * within a row limit, and it can paint a linear or radial gradient instead of its default look.
 * Menu items and the list view pass their stored handle to Module1 on a click or a selection
 * change. CMForm pops up its ToolStrip's ContextMenu when shown and closes itself when it loses
 * focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

/// <summary>
/// Details-view ListView whose item, column and property operations can be called from worker
/// threads; rows are capped by _maxNumberOfRows, and painting switches between the base look and
/// one of two gradients.
/// </summary>
public class AsyncListView : System.Windows.Forms.ListView
{
    /// <summary>
    /// Each overload that marshals itself needs a delegate whose signature selects exactly that
    /// overload when Invoke re-enters it, so every arity of AddColumns and AddRow has its own
    /// delegate type.
    /// </summary>
    private delegate void AddColumns5Delegate(ColumnHeader col1, ColumnHeader col2, ColumnHeader col3, ColumnHeader col4, ColumnHeader col5);
    private delegate void AddColumns4Delegate(ColumnHeader col1, ColumnHeader col2, ColumnHeader col3, ColumnHeader col4);
    private delegate void AddColumns3Delegate(ColumnHeader col1, ColumnHeader col2, ColumnHeader col3);
    private delegate void AddColumns2Delegate(ColumnHeader col1, ColumnHeader col2);
    private delegate void AddColumns1Delegate(ColumnHeader col1);

    private delegate void AddColumnsString5Delegate(string col1, string col2, string col3, string col4, string col5);
    private delegate void AddColumnsString4Delegate(string col1, string col2, string col3, string col4);
    private delegate void AddColumnsString3Delegate(string col1, string col2, string col3);
    private delegate void AddColumnsString2Delegate(string col1, string col2);
    private delegate void AddColumnsString1Delegate(string col1);


    private delegate ListViewItem AddRow5Delegate(string col1, string col2, string col3, string col4, string col5);
    private delegate ListViewItem AddRow4Delegate(string col1, string col2, string col3, string col4);
    private delegate ListViewItem AddRow3Delegate(string col1, string col2, string col3);
    private delegate ListViewItem AddRow2Delegate(string col1, string col2);
    private delegate ListViewItem AddRow1Delegate(string col1);

    private delegate ListViewItem AddRowListDelegate(System.Collections.Generic.List<string> Items);
    private delegate ListViewItem InsertRowDelegate(int index, System.Collections.Generic.List<string> Items);

    private delegate ListViewItem AddRowDelegate(ListViewItem Row);
    private delegate void AddSubItemDelegate(ListViewItem Row, string col);

    private delegate int RowsCountDelegate();
    private delegate int ColumnsCountDelegate();

    private delegate void DeleteRowDelegate(int index);

    private delegate void ClearDelegate();

    private delegate void SetSortingDelegate(SortOrder SO);
    private delegate System.Windows.Forms.ListView.SelectedIndexCollection SelectedIndicesDelegate();
    private delegate System.Windows.Forms.ListView.SelectedListViewItemCollection SelectedItemsDelegate();
    private delegate System.Collections.IEnumerator EnumeratorDelegate(System.Windows.Forms.ListView.SelectedListViewItemCollection sic);
    private delegate System.Windows.Forms.ListView.ListViewItemCollection GetItemsDelegate();

    /// <summary>
    /// MarshalAs U1 makes the bool a one-byte value whenever this signature is marshalled to
    /// unmanaged code, matching the attribute on SetFullRowSelect and GetFullRowSelect.
    /// </summary>
    private delegate void SetFullRowSelectDelegate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    private delegate bool GetFullRowSelectDelegate();


    private delegate ListViewItem FindItemWithTextDelegate(string value);

    private delegate int GetBorderStyleDelegate();

    private delegate void SetBorderStyleDelegate(int value);

    /// <summary>
    /// Numeric handle, 0 until SetELHandle is called, passed to Module1 whenever the selection
    /// changes.
    /// </summary>
    private uint _elHandle = 0;

    /// <summary>
    /// Upper bound on Items.Count, enforced one row at a time by CheckNumberOfRows before every add
    /// or insert.
    /// </summary>
    private int _maxNumberOfRows;

    /// <summary>
    /// Colours shared by both gradient modes; in radial mode the start colour fills the centre and
    /// the end colour the rectangle's edge.
    /// </summary>
    private Color m_startColor, m_endColor;

    private LinearGradientMode m_linearGradientMode;

    /// <summary>
    /// Each gradient setter leaves at most one of these true; both false means OnPaint falls back
    /// to the base painting.
    /// </summary>
    private bool m_bLinearGradientMode, m_bRadialGradientMode;

    public AsyncListView():base()
    {
        // Details view is what makes the added columns and subitems visible as a table.
        View = System.Windows.Forms.View.Details;
        _maxNumberOfRows = 10000;
        SelectedIndexChanged += new EventHandler(AsyncListView_SelectedIndexChanged);
        
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
        // Double buffering reduces flicker, which matters most when OnPaint fills the whole
        // control with a gradient.
        DoubleBuffered = true;
    }

    private void AsyncListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The event is raised on the UI thread, so this notification reaches Module1 from that
        // thread.
        Module1.NotifySelectedIndexChanged(GetELHandle());
    }

    /// <summary>
    /// Adds the headers in argument order, so col1 becomes column 0; on the cross-thread path the
    /// caller blocks until the UI thread has added all of them. The other header overloads differ
    /// only in how many they take.
    /// </summary>
    public void AddColumns(ColumnHeader col1, ColumnHeader col2, ColumnHeader col3, ColumnHeader col4, ColumnHeader col5)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumns5Delegate(AddColumns), new object[] { col1, col2, col3, col4, col5 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
            this.Columns.Add(col3);
            this.Columns.Add(col4);
            this.Columns.Add(col5);
        }
    }

    public void AddColumns(ColumnHeader col1, ColumnHeader col2, ColumnHeader col3, ColumnHeader col4)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumns4Delegate(AddColumns), new object[] { col1, col2, col3, col4 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
            this.Columns.Add(col3);
            this.Columns.Add(col4);
        }
    }

    public void AddColumns(ColumnHeader col1, ColumnHeader col2, ColumnHeader col3)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumns3Delegate(AddColumns), new object[] { col1, col2, col3 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
            this.Columns.Add(col3);
        }
    }

    public void AddColumns(ColumnHeader col1, ColumnHeader col2)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumns2Delegate(AddColumns), new object[] { col1, col2 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
        }
    }


    public void AddColumns(ColumnHeader col1)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumns1Delegate(AddColumns), new object[] { col1 });
        }
        else
        {
            this.Columns.Add(col1);
        }
    }

    /// <summary>
    /// String overloads let Columns.Add create each header from the given text, again in argument
    /// order.
    /// </summary>
    public void AddColumns(string col1, string col2, string col3, string col4, string col5)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumnsString5Delegate(AddColumns), new object[] { col1, col2, col3, col4, col5 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
            this.Columns.Add(col3);
            this.Columns.Add(col4);
            this.Columns.Add(col5);
        }
    }

    public void AddColumns(string col1, string col2, string col3, string col4)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumnsString4Delegate(AddColumns), new object[] { col1, col2, col3, col4 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
            this.Columns.Add(col3);
            this.Columns.Add(col4);
        }
    }

    public void AddColumns(string col1, string col2, string col3)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumnsString3Delegate(AddColumns), new object[] { col1, col2, col3 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
            this.Columns.Add(col3);
        }
    }

    public void AddColumns(string col1, string col2)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumnsString2Delegate(AddColumns), new object[] { col1, col2 });
        }
        else
        {
            this.Columns.Add(col1);
            this.Columns.Add(col2);
        }
    }

    public void AddColumns(string col1)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddColumnsString1Delegate(AddColumns), new object[] { col1 });
        }
        else
        {
            this.Columns.Add(col1);
        }
    }

    /// <summary>
    /// Removes only one row per call, so the limit holds as long as each add is preceded by one
    /// check. With the default 10000 and 10000 rows, row 0 is removed and the add brings the count
    /// back to 10000. Lowering the limit later does not shrink a longer list: with 50 rows and a
    /// limit of 10, each add removes one row and adds one, and the count stays 50. With a limit of
    /// 0 on an empty list, 0 &gt;= 0 makes RemoveAt(0) throw.
    /// </summary>
    private void CheckNumberOfRows()
    {
        if (this.Items.Count >= _maxNumberOfRows)
        {
            this.Items.RemoveAt(0);
        }
    }

    /// <summary>
    /// The first string becomes the item text and the rest become subitems in order. An empty list
    /// returns null without adding a row, and a null list throws on Items.Count.
    /// </summary>
    public ListViewItem AddRow(System.Collections.Generic.List<string> Items)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new AddRowListDelegate(AddRow), new object[] { Items });
        }
        else
        {
            // Trimming runs before the new row is added, so the list never exceeds the limit, even
            // briefly.
            CheckNumberOfRows();

            int count = Items.Count;
            if (count > 0)
            {
                item = this.Items.Add(Items[0]);

                for (int i = 1; i < count; i++)
                {
                    item.SubItems.Add(Items[i]);
                }
            }
        }
        return item;
    }

    /// <summary>
    /// Returns Row itself on both paths; the marshalled call's result is discarded because it is
    /// the same object. A row that already belongs to a list view cannot be added again.
    /// </summary>
    public ListViewItem AddRow(ListViewItem Row)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddRowDelegate(AddRow), new object[] { Row });
        }
        else
        {
            CheckNumberOfRows();

            this.Items.Add(Row);
        }
        return Row;
    }

    /// <summary>
    /// The fixed-arity overloads follow the list overload: col1 is the item text and later strings
    /// are subitems. Each trims first and returns the new item, which the marshalled path passes
    /// back through Invoke's object result.
    /// </summary>
    public ListViewItem AddRow(string col1, string col2, string col3, string col4, string col5)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new AddRow5Delegate(AddRow), new object[] { col1, col2, col3, col4, col5 });
        }
        else
        {
            CheckNumberOfRows();

            item = this.Items.Add(col1);
            item.SubItems.Add(col2);
            item.SubItems.Add(col3);
            item.SubItems.Add(col4);
            item.SubItems.Add(col5);
        }
        return item;
    }

    public ListViewItem AddRow(string col1, string col2, string col3, string col4)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new AddRow4Delegate(AddRow), new object[] { col1, col2, col3, col4 });
        }
        else
        {
            CheckNumberOfRows();

            item = this.Items.Add(col1);
            item.SubItems.Add(col2);
            item.SubItems.Add(col3);
            item.SubItems.Add(col4);
        }
        return item;
    }

    public ListViewItem AddRow(string col1, string col2, string col3)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new AddRow3Delegate(AddRow), new object[] { col1, col2, col3 });
        }
        else
        {
            CheckNumberOfRows();

            item = this.Items.Add(col1);
            item.SubItems.Add(col2);
            item.SubItems.Add(col3);
        }
        return item;
    }

    public ListViewItem AddRow(string col1, string col2)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new AddRow2Delegate(AddRow), new object[] { col1, col2 });
        }
        else
        {
            CheckNumberOfRows();

            item = this.Items.Add(col1);
            item.SubItems.Add(col2);
        }
        return item;
    }

    public ListViewItem AddRow(string col1)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new AddRow1Delegate(AddRow), new object[] { col1 });
        }
        else
        {
            CheckNumberOfRows();

            item = this.Items.Add(col1);
        }
        return item;
    }

    /// <summary>
    /// Inserts a row built like AddRow's at index, after the oldest row has been dropped if the
    /// list is full. Returns null for an empty list.
    /// </summary>
    public ListViewItem InsertRow(int index, System.Collections.Generic.List<string> Items)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new InsertRowDelegate(InsertRow), new object[] { index, Items });
        }
        else
        {
            // At the end of a full list, the end moves up one with the oldest row dropped.
            if (index == this.Items.Count && index >= _maxNumberOfRows) index--;
            // Removing row 0 shifts every remaining row up by one before the insert. With a limit
            // of 10000, Count 10000 and index 10000, index becomes 9999. After the trim Count is
            // 9999, so 9999 is the new end. Left at 10000, the index would exceed Count and Insert
            // would throw.
            CheckNumberOfRows();

            int count = Items.Count;
            if (count > 0)
            {
                item = this.Items.Insert(index, Items[0]);

                for (int i = 1; i < count; i++)
                {
                    item.SubItems.Add(Items[i]);
                }
            }
        }
        return item;
    }

    /// <summary>
    /// Appends one subitem to an existing row on the UI thread; Row need not be taken from this
    /// list. A null Row throws there, and Invoke rethrows the exception to the caller.
    /// </summary>
    public void AddSubItem(ListViewItem Row, string col)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new AddSubItemDelegate(AddSubItem), new object[] { Row, col });
        }
        else
        {
            Row.SubItems.Add(col);
        }
    }

    /// <summary>
    /// Indices run from 0 to Count-1. Any other index makes RemoveAt throw, and Invoke passes the
    /// exception back to a cross-thread caller.
    /// </summary>
    public void DeleteRow(int index)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new DeleteRowDelegate(DeleteRow), new object[] { index });
        }
        else
        {
            this.Items.RemoveAt(index);
        }
    }

    /// <summary>
    /// The count is a snapshot; other threads can add or trim rows before the caller uses it.
    /// </summary>
    public int RowsCount()
    {
        int res;
        if (this.InvokeRequired == true)
        {
            res = (int)this.Invoke(new RowsCountDelegate(RowsCount));
        }
        else
        {
            res = this.Items.Count;
        }
        return res;
    }

    public int ColumnsCount()
    {
        int res;
        if (this.InvokeRequired == true)
        {
            res = (int)this.Invoke(new ColumnsCountDelegate(ColumnsCount));
        }
        else
        {
            res = this.Columns.Count;
        }
        return res;
    }

    /// <summary>
    /// Only the items are removed; the columns and their headers stay.
    /// </summary>
    public void Clear()
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new ClearDelegate(Clear));
        }
        else
        {
            this.Items.Clear();
        }
    }

    public void SetSorting(System.Windows.Forms.SortOrder SO)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new SetSortingDelegate(SetSorting), new object[] { SO });
        }
        else
        {
            this.Sorting = SO;
        }
    }

    /// <summary>
    /// Returns the control's live collection, not a copy. Reading it later from a worker thread no
    /// longer goes through Invoke.
    /// </summary>
    public System.Windows.Forms.ListView.SelectedIndexCollection GetSelectedIndices()
    {
        System.Windows.Forms.ListView.SelectedIndexCollection res;
        if (this.InvokeRequired == true)
        {
            res = (System.Windows.Forms.ListView.SelectedIndexCollection)this.Invoke(new SelectedIndicesDelegate(GetSelectedIndices));
        }
        else
        {
            res = this.SelectedIndices;
        }
        return res;
    }

    public System.Windows.Forms.ListView.SelectedListViewItemCollection GetSelectedItems()
    {
        System.Windows.Forms.ListView.SelectedListViewItemCollection res;
        if (this.InvokeRequired == true)
        {
            res = (System.Windows.Forms.ListView.SelectedListViewItemCollection)this.Invoke(new SelectedItemsDelegate(GetSelectedItems));
        }
        else
        {
            res = this.SelectedItems;
        }
        return res;
    }

    /// <summary>
    /// Only creating the enumerator is marshalled. MoveNext and Current then run on the caller's
    /// thread against the live selection.
    /// </summary>
    public System.Collections.IEnumerator GetSafeEnumerator(System.Windows.Forms.ListView.SelectedListViewItemCollection sic)
    {
        System.Collections.IEnumerator res;
        if (this.InvokeRequired == true)
        {
            res = (System.Collections.IEnumerator)this.Invoke(new EnumeratorDelegate(GetSafeEnumerator), new object[] { sic });
        }
        else
        {
            res = sic.GetEnumerator();
        }
        return res;
    }

    /// <summary>
    /// Returns the live item collection itself, so any later use from another thread bypasses the
    /// marshalling done here.
    /// </summary>
    public System.Windows.Forms.ListView.ListViewItemCollection GetItems()
    {
        System.Windows.Forms.ListView.ListViewItemCollection res;
        if (this.InvokeRequired == true)
        {
            res = (System.Windows.Forms.ListView.ListViewItemCollection)this.Invoke(new GetItemsDelegate(GetItems));
        }
        else
        {
            res = this.Items;
        }
        return res;
    }

    public void SetFullRowSelect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        if (this.InvokeRequired == true)
        {
            this.Invoke(new SetFullRowSelectDelegate(SetFullRowSelect), new object[] { value });
        }
        else
        {
            this.FullRowSelect = value;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool GetFullRowSelect()
    {
        bool res;
        if (this.InvokeRequired == true)
        {
            res = (bool)this.Invoke(new GetFullRowSelectDelegate(GetFullRowSelect));
        }
        else
        {
            res = this.FullRowSelect;
        }
        return res;
    }

    /// <summary>
    /// Uses the base FindItemWithText, which returns the first item whose text begins with value,
    /// or null when none does.
    /// </summary>
    public ListViewItem FindItemWithTextE(string value)
    {
        ListViewItem item = null;
        if (this.InvokeRequired == true)
        {
            item = (ListViewItem)this.Invoke(new FindItemWithTextDelegate(FindItemWithTextE), new object[] { value });
        }
        else
        {
            item = this.FindItemWithText(value);
        }
        return item;
    }

    /// <summary>
    /// Neither limit accessor is marshalled or validated. The value only takes effect at the next
    /// add or insert.
    /// </summary>
    public int GetMaxNumberOfRows()
    {
        return _maxNumberOfRows;
    }

    public void SetMaxNumberOfRows(int rows)
    {
        _maxNumberOfRows = rows;
    }

    /// <summary>
    /// The int is the numeric value of System.Windows.Forms.BorderStyle: 0 None, 1 FixedSingle, 2
    /// Fixed3D.
    /// </summary>
    public int GetBorderStyle()
    {
        if (InvokeRequired)
        {
            GetBorderStyleDelegate getBorderStyleDelegate = new GetBorderStyleDelegate(GetBorderStyle);
            return (int)Invoke(getBorderStyleDelegate);
        }
        else
        {
            return (int)this.BorderStyle;
        }
    }

    /// <summary>
    /// The value is cast to BorderStyle unchecked, so callers must pass one of the enum's numbers.
    /// </summary>
    public void SetBorderStyle(int value)
    {
        if (InvokeRequired)
        {
            SetBorderStyleDelegate setBorderStyleDelegate = new SetBorderStyleDelegate(SetBorderStyle);
            Invoke(setBorderStyleDelegate, value);
        }
        else
        {
            this.BorderStyle = (BorderStyle)value;
        }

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
    /// Selects linear mode and clears radial mode. The setters do not call Invalidate, so the
    /// change appears at the next repaint.
    /// </summary>
    public void SetLinearGradient(LinearGradientMode linearGradientMode, Color startColor, Color endColor)
    {
        m_linearGradientMode = linearGradientMode;
        m_startColor = startColor;
        m_endColor = endColor;
        m_bLinearGradientMode = true;
        m_bRadialGradientMode = false;
    }

    /// <summary>
    /// Selects radial mode and clears linear mode, reusing the same colour fields.
    /// </summary>
    public void SetRadialGradient(Color startColor, Color endColor)
    {
        m_startColor = startColor;
        m_endColor = endColor;
        m_bRadialGradientMode = true;
        m_bLinearGradientMode = false;

    }

    /// <summary>
    /// Clearing both flags returns painting to the base ListView at the next repaint.
    /// </summary>
    public void RemoveGradient()
    {
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
    }

    /// <summary>
    /// In either gradient mode the background, a border in BackColor and the centred Text are all
    /// drawn here, and base.OnPaint is not called. The Paint event is therefore raised only in the
    /// default mode.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        if (m_bLinearGradientMode)
        {
            Graphics g = e.Graphics;
            // A zero width or height gives an empty gradient rectangle, so nothing is painted in
            // that case.
            if (Width != 0 && Height != 0)
            {
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                RectangleF realRect = rect;
                LinearGradientBrush brush = new LinearGradientBrush(realRect, m_startColor, m_endColor, m_linearGradientMode);

                g.FillRectangle(brush, realRect);
                brush.Dispose();
                // Draws a one-pixel solid border around the client area in BackColor over the
                // gradient's edge.
                System.Drawing.Rectangle rect2 = this.ClientRectangle;
                System.Drawing.Color bkColor = this.BackColor;
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, rect2, bkColor, System.Windows.Forms.ButtonBorderStyle.Solid);
                System.Drawing.SolidBrush brush2 = new SolidBrush(this.ForeColor);
                System.Drawing.SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font);
                // Centres the measured text. With Width 200 and text 80 wide, x = (200 - 80) * 0.5
                // = 60, and y is found the same way from the heights.
                System.Drawing.PointF center = new System.Drawing.PointF((float)(((float)this.Width - stringSize.Width) * 0.5f), (float)(((float)this.Height - stringSize.Height) * 0.5f));
                e.Graphics.DrawString(this.Text, this.Font, brush2, center);
                brush2.Dispose();
            }
        }
        else if (m_bRadialGradientMode)
        {
            Graphics g = e.Graphics;
            if (Width != 0 && Height != 0)
            {
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                RectangleF realRect = rect;

                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddRectangle(rect);
                // A path gradient over the rectangle blends from CenterColor at its centre to the
                // single surround colour, which applies to every point of the boundary.
                System.Drawing.Drawing2D.PathGradientBrush brush = new System.Drawing.Drawing2D.PathGradientBrush(path);

                brush.CenterColor = m_startColor;
                brush.SurroundColors = new[] { m_endColor };

                g.FillRectangle(brush, realRect);
                brush.Dispose();
                path.Dispose();

                System.Drawing.Rectangle rect2 = this.ClientRectangle;
                System.Drawing.Color bkColor = this.BackColor;
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, rect2, bkColor, System.Windows.Forms.ButtonBorderStyle.Solid);
                System.Drawing.SolidBrush brush2 = new SolidBrush(this.ForeColor);
                System.Drawing.SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font);
                System.Drawing.PointF center = new System.Drawing.PointF((float)(((float)this.Width - stringSize.Width) * 0.5f), (float)(((float)this.Height - stringSize.Height) * 0.5f));
                e.Graphics.DrawString(this.Text, this.Font, brush2, center);
                brush2.Dispose();
            }
        }
        else
        {
            base.OnPaint(e);
        }
    }

}

/// <summary>
/// List view used under the designer attribute; it strips the word designer from its Text and holds
/// a CView pointer set through SetView.
/// </summary>
[System.ComponentModel.Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
internal class DesignerAsyncListView : AsyncListView, IDesignerNotification
{
    /// <summary>
    /// Starts null and stays so until SetView is called.
    /// </summary>
    public unsafe CView* m_pView;

    public unsafe DesignerAsyncListView():base()
    {
        m_pView = null;
    }

    protected override void OnTextChanged(EventArgs e)
    {
        try
        {
            // Replace is case-sensitive: "listdesigner1" becomes "list1", while "Designer" is
            // kept. Assigning Text raises this handler again, and that nested call finds nothing
            // left to strip. Any exception is swallowed so that base.OnTextChanged still runs.
            string text = this.Text.Replace("designer", "");
            this.Text = text;
        }
        catch (Exception)
        {
        }
        base.OnTextChanged(e);
    }
    /// <summary>
    /// The pointer is stored as given, with no check.
    /// </summary>
    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView *)pV;
    }
}

public partial class AsyncContextMenu:System.Windows.Forms.ContextMenu
{
   /// <summary>
   /// Numeric handle, 0 until SetELHandle is called.
   /// </summary>
   private uint _elHandle=0;

   /// <summary>
   /// Guards ShowContextMenu: while it is true, further calls start no thread.
   /// </summary>
   private bool m_bShown;

   public AsyncContextMenu():base()
   {
      m_bShown = false;
   }

   /// <summary>
   /// Returns the live collection without marshalling.
   /// </summary>
   public System.Windows.Forms.Menu.MenuItemCollection GetMenuItems()
   {
      return this.MenuItems;
   }

   /// <summary>
   /// Returns at once: the menu is shown by ThreadShowMenu on a new thread, which receives the
   /// position as its object argument.
   /// </summary>
   public void ShowContextMenu(int x, int y)
   {
      if(!m_bShown)
      {
         m_bShown = true;
      System.Threading.Thread t = new System.Threading.Thread (ThreadShowMenu);
      // The coordinates are wrapped in a class instance because the thread start passes one
      // object.
      CMPosition pos = new CMPosition();
      pos.m_point.X = x;
      pos.m_point.Y = y;
      t.Start(pos);            
      }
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

/// <summary>
/// Menu item that reports each click to Module1 under its stored handle, 0 until SetELHandle is
/// called.
/// </summary>
public class AsyncMenuItem: MenuItem
{
    private uint _elHandle = 0;

    public AsyncMenuItem()
        :base()
    {
        this.Click += new EventHandler(AsyncMenuItem_Click);
    }

   public System.Windows.Forms.Menu.MenuItemCollection GetMenuItems()
   {
      return this.MenuItems;
   }

    void AsyncMenuItem_Click(object sender, EventArgs e)
    {
        // Runs on the thread raising Click, with whatever handle is set at that moment.
        Module1.NotifyClick(GetELHandle());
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

/// <summary>
/// Carrier for the screen point handed to the menu thread.
/// </summary>
internal class CMPosition
{
   public System.Drawing.Point m_point;
}

class CMForm : Form
{
   /// <summary>
   /// Static, so one flag is shared by every CMForm. It is true only while cm.Show runs, so a Shown
   /// event raised during that call skips a second popup.
   /// </summary>
   public static bool bAlreadyShown = false;


   public CMForm()
        :base()
    {
        this.Shown += new EventHandler(ContextMenuForm_Shown);
        this.LostFocus += new EventHandler(ContextMenuForm_LostFocus);
    }
 
   public void ContextMenuForm_Shown(object sender, EventArgs e)
   {
      try
      {
         if (this.Visible)
         {
            ToolStrip ts;
            // Expects the ToolStrip as the first control. With no controls, or a different control
            // type, the indexer or cast throws, and the catch below ignores it.
            ts = (ToolStrip)this.Controls[0];

            if(ts!=null)
            {
               ContextMenu cm;
               Point p;

               cm = ts.ContextMenu;

               if (bAlreadyShown==false)
               {
                   bAlreadyShown = true;
                   p = ts.Location;
                   // The menu opens at the ToolStrip's own location, in its coordinates. The flag
                   // is cleared only after Show returns.
                   cm.Show(ts, p);
                   bAlreadyShown = false;
               }
            }
         }
      }
      catch(System.ArgumentException)
      {
      }
      catch(System.InvalidOperationException)
      {
      }
      catch(System.Exception)
      {
      }
   }

   /// <summary>
   /// Closes the form once focus moves away while it is visible; any exception is swallowed so the
   /// handler never throws.
   /// </summary>
   public void ContextMenuForm_LostFocus(object sender, EventArgs e)
   {
      try
      {
         if(this.Visible)
         {
           Close();
          }
      }
      catch(System.ArgumentException)
      {
      }
      catch(System.InvalidOperationException)
      {
      }
      catch(System.Exception)
      {
      }
   }
   
      /// <summary>
      /// Same closing logic as the lost-focus handler. Each path returns silently, including every
      /// caught exception.
      /// </summary>
      public void ContextMenuForm_Collapse(object sender, EventArgs e)
    {
        try
        {
            if (this.Visible)
            {
                Close();
            }
            return;
        }
        catch (System.ArgumentException)
        {
            return;
        }
        catch (System.InvalidOperationException)
        {
            return;
        }
        catch (System.Exception)
        {
            return;
        }
    }
}
