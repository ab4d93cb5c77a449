/*
 * Text box used by the designer: holds a view pointer set through SetView, and removes each
 * "designer" substring from its text before the base TextChanged handling runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
internal unsafe class DesignerAsyncTextBox : AsyncTextBox, IDesignerNotification
{
    public unsafe CView* m_pView;

    public DesignerAsyncTextBox() : base()
    {
        m_pView = null;

    }

    protected override void OnTextChanged(System.EventArgs e)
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
