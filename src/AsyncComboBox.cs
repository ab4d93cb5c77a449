/*
 * Exposes a Windows Forms combo box through plain get and set methods that can be called from any
 * thread. Most of them check InvokeRequired and, off the UI thread, re-enter themselves through
 * Control.Invoke with a matching private delegate, so the property access happens on the thread
 * that owns the control. Enumerations cross as ints and booleans as one-byte values. Selection
 * changes are reported by passing the value stored with SetELHandle to
 * Module1.NotifySelectedIndexChanged. The designer subclass holds a view pointer and strips a
 * marker word from its text.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class AsyncComboBox : ComboBox
{


    /// <summary>
    /// Each delegate mirrors the signature of the method that builds it, so Invoke can call that
    /// method back with the same arguments.
    /// </summary>
    private delegate void AddItemDelegate(string value);

    [return: MarshalAs(UnmanagedType.U1)]
    private delegate bool GetSortedDelegate();
    private delegate void RemoveItemDelegate(int index);
    private delegate int GetSelectedIndexDelegate();
    private delegate void SetSelectedIndexDelegate(int index);

    private delegate int GetCountDelegate();

    private delegate void ClearDelegate();

    private delegate int GetFlatStyleDelegate();
    private delegate void SetFlatStyleDelegate(int value);

    private delegate string GetSelectedTextDelegate();
    private delegate void SetSelectedTextDelegate(string value);

    private delegate void SetSortedDelegate([MarshalAs(UnmanagedType.U1)] bool value);

    private delegate int FindStringDelegate(string value);

    private delegate int FindStringExactDelegate(string value);

    private delegate void SetDropDownWidthDelegate(int value);

    private delegate void SetDropDownHeightDelegate(int value);

    private delegate int GetDropDownStyleDelegate();
    private delegate void SetDropDownStyleDelegate(int value);

    private delegate int GetDropDownWidthDelegate();

    private delegate int GetDropDownHeightDelegate();

    /// <summary>
    /// Passed to Module1 on every selection change; zero until SetELHandle is called.
    /// </summary>
    private uint _elHandle;

    public AsyncComboBox()
    {
        try
        {
            this.SelectedIndexChanged += this.comboBox1_SelectedIndexChanged;
        }
        catch (Exception)
        {
            base.Dispose(true);
            throw;
        }

    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Also fires for programmatic changes such as SetSelectedIndex, not only for user picks.
        Module1.NotifySelectedIndexChanged(this.GetELHandle());
    }

    public void AddItem(string value)
    {
        // Invoke blocks until the UI thread has run the nested call, so the item is in the list
        // when AddItem returns; a null value makes Items.Add throw.
        if (this.InvokeRequired)
        {
            var d = new AddItemDelegate(this.AddItem);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            this.Items.Add(value);
        }
    }

    public void RemoveItem(int index)
    {
        if (this.InvokeRequired)
        {
            var d = new RemoveItemDelegate(this.RemoveItem);
            this.Invoke(d, new object[] { index });
        }
        else
        {
            // The index must be in 0..Count-1 or RemoveAt throws; on the marshalled path that
            // exception surfaces from Invoke.
            this.Items.RemoveAt(index);
        }
    }

    public int GetSelectedIndex()
    {
        if (this.InvokeRequired)
        {
            var d = new GetSelectedIndexDelegate(this.GetSelectedIndex);
            // The cast unboxes the int that Invoke returns as object.
            return (int)this.Invoke(d);
        }
        return this.SelectedIndex;
    }

    public void SetSelectedIndex(int index)
    {
        if (this.InvokeRequired)
        {
            var d = new SetSelectedIndexDelegate(this.SetSelectedIndex);
            this.Invoke(d, new object[] { index });
        }
        else
        {
            // -1 clears the selection; other values outside the item range make the setter throw.
            this.SelectedIndex = index;
        }
    }

    public int GetCount()
    {
        if (this.InvokeRequired)
        {
            var d = new GetCountDelegate(this.GetCount);
            return (int)this.Invoke(d);
        }
        return this.Items.Count;
    }

    public void Clear()
    {
        if (this.InvokeRequired)
        {
            var d = new ClearDelegate(this.Clear);
            this.Invoke(d);
        }
        else
        {
            // Empties the list by repeatedly removing the first item: with three items RemoveAt(0)
            // runs three times and Count goes 2, 1, 0. An empty list skips the loop.
            if (this.Items.Count > 0)
            {
                do
                {
                    this.Items.RemoveAt(0);
                }
                while (this.Items.Count > 0);
            }
        }
    }

    public int GetFlatStyle()
    {
        if (this.InvokeRequired)
        {
            var d = new GetFlatStyleDelegate(this.GetFlatStyle);
            return (int)this.Invoke(d);
        }
        return (int)this.FlatStyle;
    }

    public void SetFlatStyle(int value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetFlatStyleDelegate(this.SetFlatStyle);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            // The int is cast without a range check here, so 1 selects FlatStyle.Popup and the
            // property setter decides what happens to unknown values.
            this.FlatStyle = (FlatStyle)value;
        }
    }

    public string GetSelectedText()
    {
        if (this.InvokeRequired)
        {
            var d = new GetSelectedTextDelegate(this.GetSelectedText);
            return (string)this.Invoke(d);
        }
        // SelectedText is the highlighted part of the editable text, not the text of the selected
        // item.
        return SelectedText;
    }

    public void SetSelectedText(string value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetSelectedTextDelegate(this.SetSelectedText);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            this.SelectedText = value;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetSorted()
    {
        if (this.InvokeRequired)
        {
            var d = new GetSortedDelegate(this.GetSorted);
            return (bool)this.Invoke(d);
        }
        return this.Sorted;
    }

    public void SetSorted([MarshalAs(UnmanagedType.U1)] bool value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetSortedDelegate(this.SetSorted);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            // Setting true also sorts the items already in the list.
            this.Sorted = value;
        }
    }

    /// <summary>
    /// The E suffix keeps this apart from the inherited FindString, which it calls; the result is
    /// the index of the first item starting with value, ignoring case, or -1.
    /// </summary>
    public int FindStringE(string value)
    {
        if (this.InvokeRequired)
        {
            var d = new FindStringDelegate(this.FindStringE);
            return (int)this.Invoke(d, new object[] { value });
        }
        return this.FindString(value);
    }

    public int FindStringExactE(string value)
    {
        if (this.InvokeRequired)
        {
            var d = new FindStringExactDelegate(this.FindStringExactE);
            return (int)this.Invoke(d, new object[] { value });
        }
        // Whole-item match, also ignoring case, or -1 when nothing matches.
        return this.FindStringExact(value);
    }

    public void SetDropDownWidth(int value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetDropDownWidthDelegate(this.SetDropDownWidth);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            this.DropDownWidth = value;
        }
    }

    public void SetDropDownHeight(int value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetDropDownHeightDelegate(this.SetDropDownHeight);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            // The height takes effect only while IntegralHeight is false.
            this.DropDownHeight = value;
        }
    }

    public int GetDropDownStyle()
    {
        if (this.InvokeRequired)
        {
            var d = new GetDropDownStyleDelegate(this.GetDropDownStyle);
            return (int)this.Invoke(d);
        }
        return (int)this.DropDownStyle;
    }

    public void SetDropDownStyle(int value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetDropDownStyleDelegate(this.SetDropDownStyle);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            // Codes follow ComboBoxStyle: 0 Simple, 1 DropDown, 2 DropDownList; 2 makes the text
            // part non-editable.
            this.DropDownStyle = (ComboBoxStyle)value;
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

[System.ComponentModel.Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncComboBox : AsyncComboBox, IDesignerNotification
{
    public unsafe CView* m_pView;

    public unsafe DesignerAsyncComboBox()
    {
        try
        {
            m_pView = null;
        }
        catch (Exception)
        {
            base.Dispose(true);
            throw;
        }
    }

    protected override void OnTextChanged(EventArgs e)
    {
        try
        {
            // Same marker stripping as the check box designer: "Combodesigner" becomes "Combo",
            // and exceptions are ignored.
            string val = this.Text.Replace("designer", "");
            this.Text = val;
        }
        catch (Exception)
        {

        }

        base.OnTextChanged(e);
    }

    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }

}
