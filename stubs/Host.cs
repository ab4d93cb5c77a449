// Stand-in for the host program's types (the EasyLanguage platform's designer and Win32 handles):
// only what this library's files use. Not the real host; it lets the library's code run.
using System.Runtime.InteropServices;

namespace ELUI.Host.Metadata
{
    // The host's designer for the Designer* controls.
    public class ELControlDesigner : System.Windows.Forms.Design.ControlDesigner
    {
    }
}

// The host's designer view: the designer controls read the form window at 0x20 and the document at 0x74.
[StructLayout(LayoutKind.Explicit, Size = 0x78)]
public struct CView
{
    [FieldOffset(0x20)] public int m_hFormWindow;
    [FieldOffset(0x74)] public int m_pDoc;
}

public struct CDocument
{
}

public struct HWND__
{
}

public struct HICON__
{
}
