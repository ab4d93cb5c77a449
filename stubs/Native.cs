// Stand-in for the native types of the host and its libraries that the Module1 partials name: the
// EasyLanguage runtime's elsystem base types, its metadata (ELMeta, d, tslib), the C++ standard library
// (std), ATL's string and conversion buffers, MFC (CObject, CArchive, CPlex, CWnd, CDialog, lists) and
// Win32. Plain structs: the code reads their fields by 32-bit offsets, so only sizes are given where a
// buffer lives inside them.
using System.Runtime.InteropServices;

namespace elsystem
{
    public struct Object { }
    public struct DotNetObject { }
    public struct EventArgs { }
    public struct ELEvent { }
    public struct ELComponent { }
    public struct AnalysisTechnique { }
    namespace collections { public struct Vector { } }
    namespace drawing { public struct Color { } public struct Font { } }
    namespace elcomponentmodel { public struct BaseTypeDescriptor { } public struct CollectionTypeDescriptor { } }
}

namespace tslib { public struct Nil { } }

namespace ELMeta
{
    [StructLayout(LayoutKind.Sequential, Size = 36)] public struct ColumnInfo { }
    public enum eMDCommonFlags { }
    public enum eMDParamFlags { }
    public enum eMDSignatureType { }
    public enum eSignatureDataType { }
}

namespace d
{
    public struct av { } public struct ay { } public struct az { } public struct ee { } public struct ef { }
    public struct eg { } public struct eh { } public struct ei { } public struct el { } public struct em { }
}

namespace f { public struct _Fac_node { } }

namespace std
{
    public struct pair { } public struct CTSStringVector { } public struct TreeValue { } public struct TreeIterator { }
    public struct ObjectVector { } public struct ObjectVectorConstIterator { } public struct ObjectVectorIterator { } public struct ObjectAllocator { } public struct SharedPtrVector { }
    public struct SharedPtrAllocator { } public struct _Container_base0 { } public struct _Nonscalar_ptr_iterator_tag { }
    public struct locale { public struct facet { } }
    namespace tr1 { public struct _Ref_count_base { } public struct shared_ptr { } public struct _Ptr_base { } }
}

namespace ATL
{
    public struct CString { } public struct CSimpleString { } public struct CSimpleStringA { } public struct CStringA { }
    [StructLayout(LayoutKind.Sequential, Size = 260)] public struct CA2W { } // pointer, 128 wide chars
    [StructLayout(LayoutKind.Sequential, Size = 132)] public struct CW2A { } // pointer, 128 chars
}

public struct CObject { }
public struct CArchive { }
public struct CPlex { }
public struct CWnd { }
public struct CDialog { }
public struct CSingleLock { }
public struct CSelectSymbolListDlg { }
public struct CTlsString { }
public struct HiddenMsgWindow { }
public struct __POSITION { }
public struct CPtrList { public struct CNode { } }
public struct CStringAList { public struct CNode { } }
public struct CTSStringList { public struct CNode { } }
public struct type_info { }
public struct _RTL_CRITICAL_SECTION { }
