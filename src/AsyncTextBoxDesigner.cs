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
            String sAux;
            sAux = ((TextBox)this).Text.Replace("designer", "");
            ((TextBox)this).Text = sAux;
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
