/*
 * Table layout panel whose methods can be called from any thread: each checks InvokeRequired and,
 * when the caller is not on the panel's UI thread, re-invokes itself synchronously through Invoke
 * with a matching private delegate, so the real work always runs on the owning thread. Getters
 * return the value Invoke hands back, cast to the expected type. Layout enums such as SizeType and
 * TableLayoutPanelGrowStyle cross the API as plain ints and floats. The unsigned handle field is
 * stored and returned without any thread marshalling.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

public class AsyncTableLayoutPanel : TableLayoutPanel
{
    /// <summary>
    /// Delegate shapes mirror the public methods so each method can be passed to Invoke as itself;
    /// the MarshalAs U1 attributes marshal the bools as single bytes.
    /// </summary>
    private delegate void AddColumnRowDelegate(Control control, int column, int row);
    private delegate void AddDelegate(Control control);
    private delegate void AddRowColumnStyle(int st, float value);
    [return: MarshalAs(UnmanagedType.U1)]
    private delegate Boolean GetBoolDelegate();
    private delegate int GetIntDelegate();
    private delegate void SetBoolDelegate([MarshalAs(UnmanagedType.U1)] Boolean value);
    private delegate void SetIntDelegate(int value);
    
    /// <summary>
    /// Read and written directly, without Invoke, unlike the layout members.
    /// </summary>
    private UInt32 _elHandle;
    
    public AsyncTableLayoutPanel() : base()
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
    
    public void AddControl(Control control, int column, int row)
    {
        if (InvokeRequired)
        {
            AddColumnRowDelegate dd = new AddColumnRowDelegate(this.AddControl);
            // Invoke blocks until the UI thread has run this same overload, so the control is
            // added before this call returns.
            this.Invoke(dd, new object [] {control, column, row});
        }
        else
        {
            Controls.Add(control, column, row);
        }
    }
    
    public void AddControl(Control control)
    {
        if (InvokeRequired)
        {
            AddDelegate dd = new AddDelegate(this.AddControl);
            this.Invoke(dd, new object [] {control});
        }
        else
        {
            Controls.Add(control);
        }   
    }

    public void AddRowStyle(int st, float value)
    {
        if (InvokeRequired)
        {
            AddRowColumnStyle dd = new AddRowColumnStyle(this.AddRowStyle);
            this.Invoke(dd, new object [] {st, value});
        }
        else
        {
            // st is cast straight to SizeType, so it must be one of that enum's values, e.g. 2 for
            // Percent, with value then read as the percentage.
            RowStyles.Add(new RowStyle((SizeType)st, value));
        }
    }
    
    public void AddColumnStyle(int st, float value)
    {
        if (InvokeRequired)
        {
            AddRowColumnStyle dd = new AddRowColumnStyle(this.AddColumnStyle);
            this.Invoke(dd, new object [] {st, value});
        }
        else
        {
            ColumnStyles.Add(new ColumnStyle((SizeType)st, value));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public Boolean GetAutoScroll()
    {
        if (InvokeRequired)
        {
            GetBoolDelegate dd = new GetBoolDelegate(this.GetAutoScroll);
            // Invoke returns object, so the boxed bool from the UI-thread call is unboxed here.
            return (Boolean)this.Invoke(dd, new object [] {});
        }
        else
        {
            return AutoScroll;
        }
    }

    public void SetAutoScroll([MarshalAs(UnmanagedType.U1)] Boolean value)
    {
        if (InvokeRequired)
        {
            SetBoolDelegate dd = new SetBoolDelegate(this.SetAutoScroll);
            this.Invoke(dd, new object [] {value});
        }
        else
        {
            this.AutoScroll = value;
        }
    }

    public int GetRowCount()
    {
        if (InvokeRequired)
        {
            GetIntDelegate dd = new GetIntDelegate(this.GetRowCount);
            // Same pattern for ints: the UI-thread result is unboxed from Invoke's object return.
            return (int)this.Invoke(dd, new object [] {});
        }
        else
        {
            return RowCount;
        }
    }

    public void SetRowCount(int value)
    {
        if (InvokeRequired)
        {
            SetIntDelegate dd = new SetIntDelegate(this.SetRowCount);
            this.Invoke(dd, new object [] {value});
        }
        else
        {
            RowCount = value;
        }
    }

    public int GetColumnCount()
    {
        if (InvokeRequired)
        {
            GetIntDelegate dd = new GetIntDelegate(this.GetColumnCount);
            return (int)this.Invoke(dd, new object [] {});
        }
        else
        {
            return ColumnCount;
        }
    }

    public void SetColumnCount(int value)
    {
        if (InvokeRequired)
        {
            SetIntDelegate dd = new SetIntDelegate(this.SetColumnCount);
            this.Invoke(dd, new object [] {value});
        }
        else
        {
            ColumnCount = value;
        }
    }

    public int GetGrowStyle()
    {
        if (InvokeRequired)
        {
            GetIntDelegate dd = new GetIntDelegate(this.GetGrowStyle);
            return (int)this.Invoke(dd, new object [] {});
        }
        else
        {
            return (int)GrowStyle;
        }
    }

    public void SetGrowStyle(int value)
    {
        if (InvokeRequired)
        {
            SetIntDelegate dd = new SetIntDelegate(this.SetGrowStyle);
            this.Invoke(dd, new object [] {value});
        }
        else
        {
            // value is cast unchecked to TableLayoutPanelGrowStyle, e.g. 1 for AddRows;
            // GetGrowStyle performs the reverse cast.
            GrowStyle = (TableLayoutPanelGrowStyle)value;
        }
    }
}
