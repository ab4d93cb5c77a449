[System.ComponentModel.Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncContainerControl : AsyncContainerControl, IDesignerNotification
{
    public unsafe CView* m_pView;

    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }


}
