/*
 * Wraps a Windows Forms check box so its checked state can be read and set from any thread. Each
 * click is reported by passing the value last stored with SetELHandle to Module1.NotifyClick, or
 * zero if that setter was never called. A designer subclass holds a view pointer and strips a
 * marker word from its text.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class AsyncCheckBox : CheckBox
{
     [return: MarshalAs(UnmanagedType.U1)]
    private delegate bool GetCheckedDelegate();
    private delegate void SetCheckedDelegate([MarshalAs(UnmanagedType.U1)] bool value);
    private uint _elHandle;

    public AsyncCheckBox()
    {
        try
        {
            this.Click += CheckBox_Click;
        }
        catch (Exception)
        {
            // If subscribing to Click fails, the half-built control is disposed before the
            // exception is rethrown.
            base.Dispose(true);
            throw;
        }

    }

    private void CheckBox_Click(object sender, EventArgs e)
    {
        Module1.NotifyClick(this.GetELHandle());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetChecked()
    {
        // Off the creating thread, Invoke runs this same method synchronously on the UI thread,
        // where the check is false and Checked comes back as the boxed result.
        if (this.InvokeRequired)
        {
            var d = new GetCheckedDelegate(this.GetChecked);
            return (bool)this.Invoke(d);
        }
        return this.Checked;
    }

    public void SetChecked([MarshalAs(UnmanagedType.U1)] bool value)
    {
        if (this.InvokeRequired)
        {
            var d = new SetCheckedDelegate(this.SetChecked);
            this.Invoke(d, new object[] { value });
        }
        else
        {
            this.Checked = value;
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
class DesignerAsyncCheckBox : AsyncCheckBox, IDesignerNotification
{
    public unsafe CView* m_pView;

    public unsafe DesignerAsyncCheckBox()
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
            // Removes every "designer" substring, so "Boxdesigner1" becomes "Box1"; any exception
            // is ignored so base.OnTextChanged still runs.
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
