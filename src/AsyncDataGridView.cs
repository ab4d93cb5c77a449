/*
 * A DataGridView subclass whose settings can be read and changed from any thread, plus a per-cell
 * handle holder and a designer variant. Each public accessor checks InvokeRequired. If the caller
 * is not on the control's owning thread, the accessor re-enters itself through Control.Invoke with
 * a matching private delegate, so the real property access happens on the owning thread. The
 * static accessors take the grid as an object and cast it. A cell click stores the clicked row and
 * column before it passes the stored handle to Module1.OnCellClick, so the indices can be read
 * back during that notification. Unselected data cells that have their own back color are painted
 * as a gradient toward white, in the stored gradient mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

/// <summary>
/// Grid whose property access is routed to the owning thread and whose cell backgrounds can be
/// gradient-filled; it also keeps the last clicked cell and a numeric handle that is passed to
/// Module1.
/// </summary>
[DefaultMemberAttribute("Item")]
public class AsyncDataGridView : DataGridView
{
  /// <summary>
  /// Starts in ForwardDiagonal gradient mode with no clicked cell (-1, -1), wires the click and
  /// mouse-move handlers and turns on double buffering; if any step throws, the partly built
  /// control is disposed and the exception rethrown.
  /// </summary>
  public AsyncDataGridView()
  {
    m_gradientMode = (int)LinearGradientMode.ForwardDiagonal;
    m_rowIndex = m_columnIndex = -1;

    try
    {
      this.CellClick += new DataGridViewCellEventHandler(Grid_CellClick);
      this.MouseMove += new MouseEventHandler(Grid_MouseMove);

      this.DoubleBuffered = true;
    }
    catch
    {
      this.Dispose(true);
      throw;
    }
  }

  /// <summary>
  /// Returns the handle set by SetELHandle, or 0 if it was never set; the click handler forwards
  /// this value.
  /// </summary>
  public uint GetELHandle()
  {
    return _elHandle;
  }

  public void SetELHandle(uint elHandle)
  {
    _elHandle = elHandle;
  }

  /// <summary>
  /// Replaces default background painting only for a data cell (both indices not -1) that is not
  /// selected, while the gradient mode is not 4 and the cell's own Style.BackColor is set; every
  /// other cell falls through to default painting.
  /// </summary>
  protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
  {
    this.SuspendLayout();
    if ((e.ColumnIndex != -1) && (e.RowIndex != -1) && ((e.State & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
        && !(e.RowIndex == this.Rows.Count) && (m_gradientMode != 4))
    {
      DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];

      // Only the cell's own style is checked, so a color inherited from the row, the column or the
      // grid default leaves the cell on default painting.
      if (cell.Style.BackColor != Color.Empty)
      {
        LinearGradientMode gradientMode = (LinearGradientMode)m_gradientMode;
        Color gradientColorTo = Color.White;
        Color gradientColorFrom = cell.Style.BackColor;
        // The brush runs from the cell's back color to white across the cell bounds; with the
        // default mode ForwardDiagonal (2), that is top-left to bottom-right.
        Brush gradientBrush = new LinearGradientBrush(e.CellBounds, gradientColorFrom, gradientColorTo, gradientMode);
        e.Graphics.FillRectangle(gradientBrush, e.CellBounds);
        gradientBrush.Dispose();
        // The background part is left out because the gradient already filled it; border and
        // content are drawn on top, and Handled stops the grid from painting the cell again over
        // the gradient.
        e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
        e.Handled = true;
      }
    }
    this.ResumeLayout();
  }

  // The grid's columns and rows are the thread-safe collections.
  protected override DataGridViewColumnCollection CreateColumnsInstance() { return new AsyncDataGridViewColumnCollection(this); }
  protected override DataGridViewRowCollection CreateRowsInstance() { return new AsyncDataGridViewRowCollection(this); }

  /// <summary>
  /// Stores the clicked indices before notifying, so GetRowIndex and GetColumnIndex return this
  /// click's cell during the callback; a header click stores -1 for the index it lacks.
  /// </summary>
  private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
  {
    m_rowIndex = e.RowIndex;
    m_columnIndex = e.ColumnIndex;
    Module1.OnCellClick(GetELHandle());
  }

  #region IMPORT

  /// <summary>
  /// Like every static accessor below, casts obj to DataGridView, which throws if it is not one.
  /// Off the owning thread it calls itself again through Invoke, which blocks until the owning
  /// thread returns the value. The enum is returned as its int value.
  /// </summary>
  public static int GetColumnHeadersHeightSizeMode(object obj)
  {
    DataGridView pV = (DataGridView)obj;

    DataGridViewColumnHeadersHeightSizeMode value;
    if (pV.InvokeRequired)
    {
      GetColumnHeadersHeightSizeModeDelegate method = new GetColumnHeadersHeightSizeModeDelegate(GetColumnHeadersHeightSizeMode);
      object[] args = new object[1] { obj };
      value = (DataGridViewColumnHeadersHeightSizeMode)pV.Invoke(method, args);
    }
    else
    {
      value = pV.ColumnHeadersHeightSizeMode;
    }

    return (int)value;
  }

  /// <summary>
  /// The int is cast straight to the enum, with no range check here, and applied on the owning
  /// thread.
  /// </summary>
  public static void SetColumnHeadersHeightSizeMode(object obj, int value)
  {
    DataGridView pV = (DataGridView)obj;

    if (pV.InvokeRequired)
    {
      SetColumnHeadersHeightSizeModeDelegate method = new SetColumnHeadersHeightSizeModeDelegate(SetColumnHeadersHeightSizeMode);
      object[] args = new object[2] { obj, value };
      pV.Invoke(method, args);
    }
    else
    {
      pV.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)value;
    }
  }

  /// <summary>
  /// Returns CellBorderStyle as its int value, marshalled to the owning thread when needed.
  /// </summary>
  public static int GetCellBorderStyle(object obj)
  {
    DataGridView pV = (DataGridView)obj;

    DataGridViewCellBorderStyle value;
    if (pV.InvokeRequired)
    {
      GetCellBorderStyleDelegate method = new GetCellBorderStyleDelegate(GetCellBorderStyle);
      object[] args = new object[1] { obj };
      value = (DataGridViewCellBorderStyle)pV.Invoke(method, args);
    }
    else
    {
      value = pV.CellBorderStyle;
    }

    return (int)value;
  }

  public static void SetCellBorderStyle(object obj, int value)
  {
    DataGridView pV = (DataGridView)obj;

    if (pV.InvokeRequired)
    {
      SetCellBorderStyleDelegate method = new SetCellBorderStyleDelegate(SetCellBorderStyle);
      object[] args = new object[2] { obj, value };
      pV.Invoke(method, args);
    }
    else
    {
      pV.CellBorderStyle = (DataGridViewCellBorderStyle)value;
    }
  }

  /// <summary>
  /// Instance form of the same pattern: off the owning thread, Refresh runs through a blocking
  /// Invoke.
  /// </summary>
  public void _Refresh()
  {
    if (this.InvokeRequired)
    {
      RefreshDelegate method = new RefreshDelegate(_Refresh);
      this.Invoke(method);
    }
    else
    {
      this.Refresh();
    }
  }

  /// <summary>
  /// Removes all rows on the owning thread; the rows collection is the one built by
  /// CreateRowsInstance.
  /// </summary>
  public void ClearRows()
  {
    if (this.InvokeRequired)
    {
      ClearRowsDelegate method = new ClearRowsDelegate(ClearRows);
      this.Invoke(method);
    }
    else
    {
      this.Rows.Clear();
    }
  }

  /// <summary>
  /// Takes effect on the next cell paint, because nothing is invalidated here. The value is cast to
  /// LinearGradientMode when painting, except 4, which turns gradient painting off.
  /// </summary>
  public void SetGradientMode(int gradientMode)
  {
    m_gradientMode = gradientMode;
  }

  public int GetGradientMode()
  {
    return m_gradientMode;
  }

  public static void SetColumnHeadersHeight(object obj, int height)
  {
    DataGridView pV = (DataGridView)obj;

    if (pV.InvokeRequired)
    {
      SetColumnHeadersHeightDelegate method = new SetColumnHeadersHeightDelegate(SetColumnHeadersHeight);
      object[] args = new object[2] { obj, height };
      pV.Invoke(method, args);
    }
    else
    {
      pV.ColumnHeadersHeight = height;
    }
  }

  /// <summary>
  /// Returns the header height in pixels; when marshalled, the boxed int result of Invoke is
  /// unboxed.
  /// </summary>
  public static int GetColumnHeadersHeight(object obj)
  {
    DataGridView pV = (DataGridView)obj;

    int value;
    if (pV.InvokeRequired)
    {
      GetColumnHeadersHeightDelegate method = new GetColumnHeadersHeightDelegate(GetColumnHeadersHeight);
      object[] args = new object[1] { obj };
      value = (int)pV.Invoke(method, args);
    }
    else
    {
      value = pV.ColumnHeadersHeight;
    }

    return value;
  }

  /// <summary>
  /// Sets RowHeadersWidth from the value passed as height.
  /// </summary>
  public static void SetRowHeadersWidth(object obj, int height)
  {
    DataGridView pV = (DataGridView)obj;

    if (pV.InvokeRequired)
    {
      SetRowHeadersWidthDelegate method = new SetRowHeadersWidthDelegate(SetRowHeadersWidth);
      object[] args = new object[2] { obj, height };
      pV.Invoke(method, args);
    }
    else
    {
      pV.RowHeadersWidth = height;
    }
  }

  public static int GetRowHeadersWidth(object obj)
  {
    DataGridView pV = (DataGridView)obj;

    int value;
    if (pV.InvokeRequired)
    {
      GetRowHeadersWidthtDelegate method = new GetRowHeadersWidthtDelegate(GetRowHeadersWidth);
      object[] args = new object[1] { obj };
      value = (int)pV.Invoke(method, args);
    }
    else
    {
      value = pV.RowHeadersWidth;
    }

    return value;
  }

  /// <summary>
  /// The bool is marshalled as one byte for native callers, and the delegate carries the same
  /// attribute so the Invoke path matches.
  /// </summary>
  public static void SetAllowUserToAddRows(object obj, [MarshalAs(UnmanagedType.U1)] bool bAllowUserToAddRows)
  {
    DataGridView pV = (DataGridView)obj;

    if (pV.InvokeRequired)
    {
      SetAllowUserToAddRowsDelegate method = new SetAllowUserToAddRowsDelegate(SetAllowUserToAddRows);
      object[] args = new object[2] { obj, bAllowUserToAddRows };
      pV.Invoke(method, args);
    }
    else
    {
      pV.AllowUserToAddRows = bAllowUserToAddRows;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public static bool GetAllowUserToAddRows(object obj)
  {
    DataGridView pV = (DataGridView)obj;

    bool value;
    if (pV.InvokeRequired)
    {
      GetAllowUserToAddRowsDelegate method = new GetAllowUserToAddRowsDelegate(GetAllowUserToAddRows);
      object[] args = new object[1] { obj };
      value = (bool)pV.Invoke(method, args);
    }
    else
    {
      value = pV.AllowUserToAddRows;
    }

    return value;
  }

  /// <summary>
  /// Returns BackgroundColor packed as a 32-bit ARGB int by Color.ToArgb.
  /// </summary>
  public static int GetBackgroundColor(object obj)
  {
    DataGridView pV = (DataGridView)obj;

    int color;
    if (pV.InvokeRequired)
    {
      GetBackgroundColorDelegate method = new GetBackgroundColorDelegate(GetBackgroundColor);
      object[] args = new object[1] { obj };
      color = (int)pV.Invoke(method, args);
    }
    else
    {
      color = pV.BackgroundColor.ToArgb();
    }

    return color;
  }

  /// <summary>
  /// Row of the last clicked cell: -1 before any click or after a column-header click.
  /// </summary>
  public int GetRowIndex()
  {
    return m_rowIndex;
  }

  /// <summary>
  /// Column of the last clicked cell: -1 before any click or after a row-header click.
  /// </summary>
  public int GetColumnIndex()
  {
    return m_columnIndex;
  }

  #endregion

  #region DELEGATES

  /// <summary>
  /// Each delegate below mirrors the signature of the accessor it re-invokes, so Invoke can call
  /// that method with the same arguments.
  /// </summary>
  private delegate void ClearRowsDelegate();

  [return: MarshalAs(UnmanagedType.U1)]
  private delegate bool GetAllowUserToAddRowsDelegate(object obj);

  private delegate int GetBackgroundColorDelegate(object obj);

  private delegate int GetCellBorderStyleDelegate(object obj);

  private delegate int GetColumnHeadersHeightDelegate(object obj);

  private delegate int GetColumnHeadersHeightSizeModeDelegate(object obj);

  private delegate int GetRowHeadersWidthtDelegate(object obj);

  private delegate void RefreshDelegate();

  private delegate void SetAllowUserToAddRowsDelegate(object obj, [MarshalAs(UnmanagedType.U1)] bool bAllowUserToAddRows);

  private delegate void SetBackgroundColorDelegate(object obj, int color);

  private delegate void SetCellBorderStyleDelegate(object obj, int value);

  private delegate void SetColumnHeadersHeightDelegate(object obj, int height);

  private delegate void SetColumnHeadersHeightSizeModeDelegate(object obj, int value);

  private delegate void SetRowHeadersWidthDelegate(object obj, int width);

  #endregion

  /// <summary>
  /// Handle stored for Module1 callbacks; the grid itself never interprets it.
  /// </summary>
  private uint _elHandle;

  /// <summary>
  /// Held as an int so it can be set through the int accessors; it is cast to LinearGradientMode
  /// when painting.
  /// </summary>
  private int m_gradientMode;
  private int m_mouseX;
  private int m_mouseY;
  /// <summary>
  /// Updated only by Grid_CellClick.
  /// </summary>
  private int m_rowIndex;
  private int m_columnIndex;

  /// <summary>
  /// Sets the hand cursor on every mouse move over the grid, whatever lies under the pointer.
  /// </summary>
  private void Grid_MouseMove(object sender, MouseEventArgs e)
  {
    this.Cursor = Cursors.Hand;
  }
}

/// <summary>
/// Cell type that only carries its own handle, set and read through the two methods, with no
/// painting or value behaviour of its own.
/// </summary>
public class AsyncDataGridViewCell : DataGridViewCell
{
  public uint GetELHandle()
  {
    return _elHandle;
  }

  public void SetELHandle(uint elHandle)
  {
    _elHandle = elHandle;
  }

  private uint _elHandle;
}

//Designer

[DefaultMemberAttribute("Item")]
[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncDataGridView : AsyncDataGridView, IDesignerNotification
{
  /// <summary>
  /// Starts with no view pointer; if construction throws, the control is disposed and the exception
  /// rethrown.
  /// </summary>
  public unsafe DesignerAsyncDataGridView()
  {
    try
    {
      m_pView = null;
    }
    catch
    {
      this.Dispose(true);
      throw;
    }
  }

  /// <summary>
  /// Removes every "designer" substring from the text, swallows any exception and then raises the
  /// base TextChanged event; assigning Text here can re-enter this handler, which then finds
  /// nothing left to remove.
  /// </summary>
  protected override void OnTextChanged(EventArgs e)
  {
    try
    {
      Text = Text.Replace("designer", "");
    }
    catch (Exception)
    {

    }

    base.OnTextChanged(e);
  }

  public unsafe CView* m_pView = null;
  /// <summary>
  /// Stores the raw native view pointer as given; this class does not free it.
  /// </summary>
  public virtual unsafe void SetView(void* pV)
  {
    m_pView = (CView*)pV;
  }
}
