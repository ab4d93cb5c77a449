/*
 * Exposes the common FileDialog properties as flat get and set methods for interop callers. Each
 * method casts m_ofd to FileDialog, so a subclass constructor must first store a FileDialog there;
 * a null m_ofd makes every call throw NullReferenceException. Booleans cross the boundary as
 * single bytes through the U1 marshaling attributes. Only the CheckFileExists pair is virtual, so
 * a subclass can route it through its own dialog type.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public abstract class AsyncFileDialog : AsyncCommonDialog
{
    /// <summary>
    /// U1 marshals the bool as one byte holding 0 or 1 rather than a four-byte value, so native
    /// callers must read a byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetAddExtension()
    {
        return ((FileDialog)m_ofd).AddExtension;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetAutoUpgradeEnabled()
    {
        return ((FileDialog)m_ofd).AutoUpgradeEnabled;
    }

    /// <summary>
    /// Virtual because AsyncOpenFileDialog overrides it to read through an OpenFileDialog cast.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetCheckFileExists()
    {
        return ((FileDialog)m_ofd).CheckFileExists;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetCheckPathExists()
    {
        return ((FileDialog)m_ofd).CheckPathExists;
    }

    public String GetDefaultExt()
    {
        return ((FileDialog)m_ofd).DefaultExt;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetDereferenceLinks()
    {
        return ((FileDialog)m_ofd).DereferenceLinks;
    }

    public String GetFileName()
    {
        return ((FileDialog)m_ofd).FileName;
    }

    /// <summary>
    /// Returns every selected path when multiselect is on; with a single selection the array has
    /// one entry.
    /// </summary>
    public String[] GetFileNames()
    {
        return ((FileDialog)m_ofd).FileNames;
    }

    public String GetFilter()
    {
        return ((FileDialog)m_ofd).Filter;
    }

    /// <summary>
    /// WinForms numbers filters from 1, so with the filter "Text|*.txt|All|*.*" an index of 2
    /// selects All.
    /// </summary>
    public int GetFilterIndex()
    {
        return ((FileDialog)m_ofd).FilterIndex;
    }

    public String GetInitialDirectory()
    {
        return ((FileDialog)m_ofd).InitialDirectory;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetRestoreDirectory()
    {
        return ((FileDialog)m_ofd).RestoreDirectory;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetShowHelp()
    {
        return ((FileDialog)m_ofd).ShowHelp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetSupportMultiDottedExtensions()
    {
        return ((FileDialog)m_ofd).SupportMultiDottedExtensions;
    }

    public String GetTitle()
    {
        return ((FileDialog)m_ofd).Title;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetValidateNames()
    {
        return ((FileDialog)m_ofd).ValidateNames;
    }

    /// <summary>
    /// With AddExtension on, DefaultExt is appended to a typed name that has no extension.
    /// </summary>
    public void SetAddExtension([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).AddExtension = value;
    }

    public void SetAutoUpgradeEnabled([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).AutoUpgradeEnabled = value;
    }

    public virtual void SetCheckFileExists([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).CheckFileExists = value;
    }

    public void SetCheckPathExists([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).CheckPathExists = value;
    }

    /// <summary>
    /// Passed straight through; the dialog drops a leading dot in the extension itself.
    /// </summary>
    public void SetDefaultExt(String value)
    {
        ((FileDialog)m_ofd).DefaultExt = value;
    }

    public void SetDereferenceLinks([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).DereferenceLinks = value;
    }

    public void SetFileName(String value)
    {
        ((FileDialog)m_ofd).FileName = value;
    }

    /// <summary>
    /// The string must alternate description and pattern separated by '|', for example "Text|*.txt"
    /// for one filter; WinForms throws ArgumentException on a malformed string.
    /// </summary>
    public void SetFilter(String value)
    {
        ((FileDialog)m_ofd).Filter = value;
    }

    /// <summary>
    /// Takes effect when the dialog is next shown, so set it after the filter string.
    /// </summary>
    public void SetFilterIndex(int value)
    {
        ((FileDialog)m_ofd).FilterIndex = value;
    }

    public void SetInitialDirectory(String value)
    {
        ((FileDialog)m_ofd).InitialDirectory = value;
    }

    public void SetRestoreDirectory([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).RestoreDirectory = value;
    }
    
    public void SetShowHelp([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).ShowHelp = value;
    }

    public void SetSupportMultiDottedExtensions([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).SupportMultiDottedExtensions = value;
    }

    public void SetTitle(String value)
    {
        ((FileDialog)m_ofd).Title = value;
    }

    /// <summary>
    /// When false, names typed in the dialog are not checked for invalid characters.
    /// </summary>
    public void SetValidateNames([MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((FileDialog)m_ofd).ValidateNames = value;
    }
}
