using System.Windows.Forms;

public class AsyncContainerControl : ContainerControl
{
    // Adds the recreateable control behind the GlobalHandle dwControl to the parent control.
    public static unsafe void AddControl(Control parent, uint dwControl)
    {
        // The uint is used directly as the pointer value handed to GlobalHandle.get.
        AsyncControl.Add(parent, GlobalHandle.get((void*)dwControl));
    }
}

[System.ComponentModel.Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncContainerControl : AsyncContainerControl, IDesignerNotification
{
    public unsafe CView* m_pView;

    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }


}
