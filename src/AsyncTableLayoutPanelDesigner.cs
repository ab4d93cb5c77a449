/*
 * Table layout panel used by the designer: it keeps a view pointer set through SetView and strips
 * every "designer" substring from assigned text, ignoring any exception before the base handler
 * runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
internal unsafe class DesignerAsyncTableLayoutPanel : AsyncTableLayoutPanel, IDesignerNotification
{
    public unsafe CView* m_pView;

    public DesignerAsyncTableLayoutPanel() : base()
    {
        m_pView = null;

    }

    protected override unsafe void OnTextChanged(System.EventArgs e)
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

    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }
}
