using System.Windows.Forms;

public partial class AsyncContextMenu
{
    // Runs on its own thread: a CMForm at the position shows this menu when it is shown, closes when the
    // menu collapses or the form loses focus; then the next ShowContextMenu may show the menu again.
    private void ThreadShowMenu(object position)
    {
        CMForm form = new CMForm();
        form.StartPosition = FormStartPosition.Manual;
        form.Location = ((CMPosition)position).m_point;
        form.FormBorderStyle = FormBorderStyle.None;
        form.ShowInTaskbar = false;
        // A borderless 1×1 form kept out of the taskbar hosts the menu while showing almost
        // nothing itself.
        form.Size = new System.Drawing.Size(1, 1);
        ToolStrip toolStrip = new ToolStrip();
        toolStrip.ContextMenu = this;
        form.Controls.Add(toolStrip);
        this.Collapse += form.ContextMenuForm_Collapse;
        try
        {
            Application.Run(form);
        }
        finally
        {
            // Unsubscribed in finally so later collapses never reach a closed form; m_bShown is
            // cleared even if Run throws.
            this.Collapse -= form.ContextMenuForm_Collapse;
            m_bShown = false;
        }
    }
}
