/*
 * Wraps a WinForms RadioButton so its Checked state can be read and set from any thread, and
 * reports each click to Module1.NotifyClick with the stored handle. The accessors re-invoke
 * themselves on the UI thread through Control.Invoke when needed. Their bool return value and
 * parameter are marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ELUI.Host.Metadata;
using System.ComponentModel;

public class AsyncRadioButton : RadioButton {
    UInt32 _elHandle;

    public AsyncRadioButton()
      : base()
    {
        // Click fires for user clicks. Setting Checked through SetChecked does not raise it, so
        // programmatic changes are not reported.
        this.Click += new System.EventHandler(RadioButton_Click);
    }

    private void RadioButton_Click(object sender, EventArgs e)
    {
        Module1.NotifyClick(GetELHandle());
    }

    /// <summary>
    /// Marshals the bool as one byte instead of the default four-byte Win32 BOOL, matching the
    /// attribute on GetChecked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private delegate Boolean GetCheckedDelegate();

    [return: MarshalAs(UnmanagedType.U1)]
    public Boolean GetChecked()
    {
        if (InvokeRequired)
        {
            GetCheckedDelegate deleg = new GetCheckedDelegate(GetChecked);
            return (Boolean)(this.Invoke(deleg));
        }
        else
        {
            return (this.Checked);
        }
    }

    private delegate void SetCheckedDelegate([MarshalAs(UnmanagedType.U1)] Boolean value);

    public void SetChecked([MarshalAs(UnmanagedType.U1)] Boolean value)
    {
        if (InvokeRequired)
        {
            SetCheckedDelegate deleg = new SetCheckedDelegate(SetChecked);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            // With AutoCheck on, checking this button unchecks the sibling radio buttons in the
            // same container.
            this.Checked = value;
        }
    }

    public UInt32 GetELHandle() {
        return (_elHandle);
    }
    
    public void SetELHandle(UInt32 elHandle) {
        _elHandle = elHandle;
    }
}

[Designer(typeof(ELControlDesigner))]
internal class DesignerAsyncRadioButton : AsyncRadioButton, IDesignerNotification {
    unsafe public CView* m_pView;

    public unsafe DesignerAsyncRadioButton() : base() {         
      m_pView = null;
    }

    override protected void OnTextChanged(EventArgs e) {
      try{
         // Swallowing exceptions keeps base.OnTextChanged running.
         string labelMessage=Text.Replace("designer","");  
         Text=labelMessage;
      }
      catch(Exception)
      {  
      }
      base.OnTextChanged(e);
    }

    unsafe public virtual void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }
}
