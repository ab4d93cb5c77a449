/*
 * Builds a WinForms OpenFileDialog and forwards its FileOk and HelpRequest events to Module1,
 * passing the handle stored through SetELHandle. The handlers read the handle when an event fires,
 * so SetELHandle must be called before ShowDialog for callbacks to identify this dialog. The
 * remaining methods expose the open-dialog-only properties, casting m_ofd to OpenFileDialog.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class AsyncOpenFileDialog : AsyncFileDialog
{
    public AsyncOpenFileDialog()
    {
        FileDialog dialog = new OpenFileDialog();
        // The handler leaves e.Cancel unchanged, so the dialog still closes after the
        // notification.
        dialog.FileOk += new CancelEventHandler(openFileDialog1_FileOk);
        dialog.HelpRequest += new EventHandler(Dialog_HelpRequest);
        m_ofd = dialog;
    }

    private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
    {
        Module1.NotifyFileOk(GetELHandle());
    }

    private void Dialog_HelpRequest(object sender, EventArgs e)
    {
        Module1.NotifyHelpRequest(GetELHandle());
    }
    
    /// <summary>
    /// Blocks until the dialog closes and returns the DialogResult as an int, 1 for OK and 2 for
    /// Cancel.
    /// </summary>
    public override int ShowDialog()
    {
        return(int)m_ofd.ShowDialog();
    }

    /// <summary>
    /// Casts to OpenFileDialog, which the constructor guarantees is stored in m_ofd.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GetCheckFileExists()
    {
        return ((OpenFileDialog)m_ofd).CheckFileExists;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetMultiselect()
    {
        return ((OpenFileDialog)m_ofd).Multiselect;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetReadOnlyChecked()
    {
        return ((OpenFileDialog)m_ofd).ReadOnlyChecked;
    }

    /// <summary>
    /// Returns only the file name without its directory, for example "a.txt" for "C:\\x\\a.txt".
    /// </summary>
    public String GetSafeFileName()
    {
        return ((OpenFileDialog)m_ofd).SafeFileName;
    }

    /// <summary>
    /// Same as GetSafeFileName but for every selected file, in the same order as GetFileNames.
    /// </summary>
    public String[] GetSafeFileNames()
    {
        return ((OpenFileDialog)m_ofd).SafeFileNames;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetShowReadOnly()
    {
        return ((OpenFileDialog)m_ofd).ShowReadOnly;
    }

     public override void SetCheckFileExists([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((OpenFileDialog)m_ofd).CheckFileExists = value;
    }

    public void SetMultiselect([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((OpenFileDialog)m_ofd).Multiselect = value;
    }

    public void SetReadOnlyChecked([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((OpenFileDialog)m_ofd).ReadOnlyChecked = value;
    }

    public void SetShowReadOnly([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((OpenFileDialog)m_ofd).ShowReadOnly = value;
    }
}
