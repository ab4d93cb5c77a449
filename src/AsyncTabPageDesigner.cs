/*
 * Tab page used by the designer: once SetView stores a view pointer, each location change posts
 * message 1027 to that view's form window with the view's document pointer and the value
 * GlobalHandle.set returns for this page.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
internal unsafe class DesignerAsyncTabPage : AsyncTabPage, IDesignerNotification
{
    public unsafe CView* m_pView;

    public DesignerAsyncTabPage() : base()
    {
        m_pView = null;
    }

    protected override unsafe void OnLocationChanged(System.EventArgs e)
    {
        base.OnLocationChanged(e);
        if (m_pView != null)
        {
            void *pLocalReference = GlobalHandle.set(this);
            CDocument* pDoc = (CDocument*) m_pView->m_pDoc;
            Module1.PostMessageW((void*) (IntPtr)((UInt32) m_pView->m_hFormWindow), 1027u, pDoc, pLocalReference);
        }
    }

    protected override void OnTextChanged(System.EventArgs e)
    {
        try
        {
            // Removes each "designer" substring; any exception is ignored and the base handler
            // still runs.
            Text = Text.Replace("designer", "");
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
