/*
 * Same wiring as the open dialog but around a SaveFileDialog: FileOk and HelpRequest go to Module1
 * with the stored handle, and the extra methods expose the save-only prompt options.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class AsyncSaveFileDialog : AsyncFileDialog
{
    public AsyncSaveFileDialog()
    {
        FileDialog dialog = new SaveFileDialog();
        dialog.FileOk += new CancelEventHandler(saveFileDialog1_FileOk);
        dialog.HelpRequest += new EventHandler(Dialog_HelpRequest);
        m_ofd = dialog;
    }

    private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
    {
        Module1.NotifyFileOk(GetELHandle());
    }

    private void Dialog_HelpRequest(object sender, EventArgs e)
    {
        Module1.NotifyHelpRequest(GetELHandle());
    }

    /// <summary>
    /// Modal call; the returned int is the DialogResult, so 1 means OK.
    /// </summary>
    public override int ShowDialog()
    {
        return (int)m_ofd.ShowDialog();
    }

    /// <summary>
    /// CreatePrompt asks before creating a file that does not exist; OverwritePrompt asks before
    /// replacing an existing one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
     public bool GetCreatePrompt()
    {
        return ((SaveFileDialog)m_ofd).CreatePrompt;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetOverwritePrompt()
    {
        return ((SaveFileDialog)m_ofd).OverwritePrompt;
    }

     public void SetCreatePrompt([MarshalAs(UnmanagedType.U1)]
    bool value)
    {
        ((SaveFileDialog)m_ofd).CreatePrompt = value;
    }

    public void SetOverwritePrompt([MarshalAs(UnmanagedType.U1)]
    bool value)
    {
        ((SaveFileDialog)m_ofd).OverwritePrompt = value;
    }
}
