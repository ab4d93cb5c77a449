/*
 * Wraps a WinForms ProgressBar with static setters for Maximum, Minimum and Value that any thread
 * can call. Each setter takes the target as an Object and casts it. When that control's
 * InvokeRequired is true, the setter re-invokes itself with the same arguments through
 * Control.Invoke, so the property is written on the UI thread. The designer subclass holds a
 * native view pointer and strips "designer" from its text.
 */
using System;
using System.Windows.Forms;
using ELUI.Host.Metadata;
using System.ComponentModel;

public class AsyncProgressBar : ProgressBar {
    UInt32 _elHandle;

    public AsyncProgressBar() : base() {
    }

    public UInt32 GetELHandle() {
        return (_elHandle);
    }
    
    public void SetELHandle(UInt32 elHandle) {
        _elHandle = elHandle;
    }

    private delegate void SetMaximumDelegate(Object obj, Int32 maximum);

    public static void SetMaximum(Object obj, Int32 maximum)
    {
        // The cast throws InvalidCastException for anything that is not a ProgressBar, and a null
        // obj fails at the InvokeRequired check.
        ProgressBar p = ((ProgressBar)obj);
        if (p.InvokeRequired)
        {
            SetMaximumDelegate deleg = new SetMaximumDelegate(SetMaximum);
            // The target itself is passed on so the nested call updates the same control.
            p.Invoke(deleg, new object[] { obj, maximum });
        }
        else
        {
            p.Maximum = maximum;
        }
    }

    private delegate void SetMinimumDelegate(Object obj, Int32 minimum);

    public static void SetMinimum(Object obj, Int32 minimum)
    {
        ProgressBar p = ((ProgressBar)obj);
        if (p.InvokeRequired)
        {
            SetMinimumDelegate deleg = new SetMinimumDelegate(SetMinimum);
            p.Invoke(deleg, new object[] { obj, minimum });
        }
        else
        {
            p.Minimum = minimum;
        }
    }

    private delegate void SetValueDelegate(Object obj, Int32 value);

    public static void SetValue(Object obj, Int32 value)
    {
        ProgressBar p = ((ProgressBar)obj);
        if (p.InvokeRequired)
        {
            SetValueDelegate deleg = new SetValueDelegate(SetValue);
            p.Invoke(deleg, new object[] { obj, value });
        }
        else
        {
            // ProgressBar throws an ArgumentException when the value lies outside
            // Minimum..Maximum, so the range must be set first.
            p.Value = value;
        }
    }
}

[Designer(typeof(ELControlDesigner))]
internal class DesignerAsyncProgressBar : AsyncProgressBar, IDesignerNotification {
    unsafe public CView* m_pView;

    public unsafe DesignerAsyncProgressBar() : base() {         
      m_pView = null;
    }

    override protected void OnTextChanged(EventArgs e) {
      try{
         // Exceptions are swallowed so base.OnTextChanged always runs.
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
