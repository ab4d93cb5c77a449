/*
 * Wraps a WinForms TabControl so its tab count and selected index can be read, and the index set,
 * from any thread via Control.Invoke. It also reports page switches to Module1. When the selection
 * moves, Deselected fires before Selected, so NotifyPageChanging with the index of the page being
 * left arrives before NotifyPageChanged. The designer subclass posts a message to its host form
 * window whenever it moves, and strips "designer" from its text.
 */
using System;
using System.Windows.Forms;
using ELUI.Host.Metadata;
using System.ComponentModel;

public class AsyncTabControl : TabControl {
    UInt32 _elHandle;

    public AsyncTabControl() : base() {
        this.Selected += new TabControlEventHandler(TabPageSelected);
        this.Deselected += new TabControlEventHandler(TabPageDeselected);
    }

    public UInt32 GetELHandle() {
        return (_elHandle);
    }
    
    public void SetELHandle(UInt32 elHandle) {
        _elHandle = elHandle;
    }

    /// <summary>
    /// Shared by GetTabCount and GetSelectedIndex, which have the same signature.
    /// </summary>
    private delegate Int32 GetIntDelegate();
    public Int32 GetTabCount()
    {
        if (InvokeRequired)
        {
            GetIntDelegate deleg = new GetIntDelegate(GetTabCount);
            return (Int32)(this.Invoke(deleg));
        }
        else
        {
            return (TabCount);
        }
    }

    public Int32 GetSelectedIndex()
    {
        if (InvokeRequired)
        {
            GetIntDelegate deleg = new GetIntDelegate(GetSelectedIndex);
            return (Int32)(this.Invoke(deleg));
        }
        else
        {
            // Returns -1 when no tab is selected, for example when the control has no pages.
            return (SelectedIndex);
        }
    }

    private delegate void SetIntDelegate(Int32 value);

    public void SetSelectedIndex(Int32 value)
    {
        if (InvokeRequired)
        {
            SetIntDelegate deleg = new SetIntDelegate(SetSelectedIndex);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            // Changing the index here also raises Deselected and Selected, so programmatic
            // switches are reported too.
            SelectedIndex = value;
        }
    }

    private void TabPageSelected(object sender, TabControlEventArgs e)
    {
        Module1.NotifyPageChanged(GetELHandle());
    }

    private void TabPageDeselected(object sender, TabControlEventArgs e)
    {
        // e.TabPageIndex is the index of the page losing selection.
        Module1.NotifyPageChanging(GetELHandle(), e.TabPageIndex);
    }
}

[Designer(typeof(ELControlDesigner))]
internal class DesignerAsyncTabControl : AsyncTabControl, IDesignerNotification {
    unsafe public CView* m_pView;
    public unsafe DesignerAsyncTabControl() : base() {         
      m_pView = null;
    }

    unsafe override protected void OnLocationChanged(EventArgs e) {
      base.OnLocationChanged(e);        
      // Nothing is posted until SetView supplies a view pointer.
      if (m_pView!=null) 
      {
        CDocument* pDoc=(CDocument*)m_pView->m_pDoc;
        void* pLong = GlobalHandle.set(this);
        Module1.PostMessageW((void*)m_pView->m_hFormWindow, 0x403, pDoc, (void *)pLong);
      }
    }

    unsafe override protected void OnTextChanged(EventArgs e) {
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
