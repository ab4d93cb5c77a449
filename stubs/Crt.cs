// Stand-in for the C runtime, the C++ standard library's out-of-line parts, C++/CLI's module support,
// ATL's strings, MFC (exceptions, CArchive, CPlex, CSingleLock, the symbol list dialog) and the Win32
// calls the Module1 partials make. Only what they call, over the runtime stand-in's heap below 2 GB.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

// C++/CLI's module type (<Module>): its ModuleHandle resolves method tokens.
internal class ThisModule
{
}

internal unsafe partial class Module1
{
    // operator new / delete, calloc, _recalloc, free: the runtime's heap below 2 GB.
    internal static void* @new(uint size) => ELRuntime.Alloc(size);
    internal static void delete(void* p) => ELRuntime.Free(p);
    internal static void delete(int p) => ELRuntime.Free((void*)p);
    /// <summary>
    /// Unlike the C runtime's calloc, count * size is not checked for overflow here.
    /// </summary>
    internal static void* calloc(uint count, uint size) => ELRuntime.Alloc(count * size);
    internal static void free(void* p) => ELRuntime.Free(p);
    internal static void* _recalloc(uint p, uint count, uint size) => _recalloc((void*)p, count, size);
    internal static void* _recalloc(void* p, uint count, uint size)
    {
        void* grown = ELRuntime.Alloc(count * size);
        if (p != null)
        {
            uint keep = Math.Min(ELRuntime.SizeOf(p), count * size);
            Buffer.MemoryCopy(p, grown, keep, keep);
            ELRuntime.Free(p);
        }
        return grown;
    }

    internal static void* memmove(void* dst, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dst, count, count);
        return dst;
    }

    internal static int strcpy_s(sbyte* dst, uint size, sbyte* src)
    {
        uint length = (uint)lstrlenA(src) + 1;
        // A short buffer throws here; the C runtime's strcpy_s reports it through the
        // invalid-parameter handler instead.
        if (length > size) throw new ArgumentException("strcpy_s: buffer too small");
        Buffer.MemoryCopy(src, dst, size, length);
        return 0;
    }

    internal static int lstrlenA(sbyte* s) { int n = 0; while (s[n] != 0) n++; return n; }
    internal static int lstrlenW(char* s) { int n = 0; while (s[n] != 0) n++; return n; }

    // Win32's last error, as the conversions below set it.
    [ThreadStatic] private static uint s_lastError;
    internal static uint GetLastError() => s_lastError;

    // Code pages are taken as ANSI = Latin-1 (the EL strings' range); fails with 122 when dst is short.
    internal static int WideCharToMultiByte(uint codePage, uint flags, char* src, int count, int dst, int size, int defaultChar, int usedDefault)
    {
        // Code page, flags and default-character arguments are ignored, and a count of -1 is not
        // read as a null-terminated string as Win32 does.
        if (dst == 0) return count;
        if (size < count) { s_lastError = 122; return 0; }
        for (int i = 0; i < count; i++) ((sbyte*)dst)[i] = (sbyte)(src[i] < 256 ? src[i] : '?');
        return count;
    }

    internal static int MultiByteToWideChar(uint codePage, uint flags, sbyte* src, int count, char* dst, int size)
    {
        if (dst == null) return count;
        if (size < count) { s_lastError = 122; return 0; }
        for (int i = 0; i < count; i++) dst[i] = (char)(byte)src[i];
        return count;
    }

    /// <summary>
    /// Only 21 (SM_CXHSCROLL) gets a value here; Win32 answers other indexes too.
    /// </summary>
    internal static int GetSystemMetrics(int index) => index == 21 ? SystemInformation.HorizontalScrollBarArrowWidth : 0;

    // HWND_TOPMOST (-1) makes the window's form top-most.
    internal static int SetWindowPos(int hWnd, int insertAfter, int x, int y, int cx, int cy, uint flags)
    {
        if (Control.FromHandle((IntPtr)hWnd) is Form form)
        {
            form.Invoke((Action)(() => form.TopMost = insertAfter == -1));
            return 1;
        }
        return 0;
    }

    // Critical sections: a monitor per section address.
    private static readonly Dictionary<nint, object> s_sections = new Dictionary<nint, object>();
    private static object Section(_RTL_CRITICAL_SECTION* cs) { lock (s_sections) return s_sections[(nint)cs]; }
    internal static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* cs) { lock (s_sections) s_sections[(nint)cs] = new object(); }
    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Enter(Section(cs));
    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Exit(Section(cs));

    // std::_Lockit, the facet node destructor, iterator debugging (none in release).
    private static readonly object s_lockit = new object();
    /// <summary>
    /// Every lock kind shares one monitor, where std::_Lockit keeps a lock per kind.
    /// </summary>
    internal static void Lockit_Lock(int kind) => Monitor.Enter(s_lockit);
    internal static void Lockit_Unlock(int kind) => Monitor.Exit(s_lockit);
    internal static void FacetNodeDestructor(f._Fac_node* node) => delete(*(int*)((byte*)node + 4));
    internal static void OrphanAllIterators(std._Container_base0* container) { }

    // std::tr1::shared_ptr (pointer, then _Ref_count_base* with uses at +4): release, uninitialized move.
    internal static void SharedPtrDecref(std.tr1._Ptr_base* ptr)
    {
        int rep = *(int*)((byte*)ptr + 4);
        if (rep != 0 && Interlocked.Decrement(ref *(int*)(rep + 4)) == 0)
        {
            delete(*(int*)ptr);
            delete(rep);
        }
    }
    internal static std.tr1.shared_ptr* UninitializedMove(std.tr1.shared_ptr* first, std.tr1.shared_ptr* last, std.tr1.shared_ptr* dest, std.SharedPtrAllocator* alloc, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        uint count = (uint)((byte*)last - (byte*)first);
        memmove(dest, first, count);
        return (std.tr1.shared_ptr*)((byte*)dest + count);
    }

    // std::string::assign(const string&, pos, count) on the 28-byte layout (buffer or pointer, size, capacity).
    internal static void Assign(std.xstring* self, std.xstring* right, uint pos, uint count)
    {
        uint size = (uint)*(int*)((byte*)right + 16);
        sbyte* data = 16u <= (uint)*(int*)((byte*)right + 20) ? (sbyte*)*(int*)right : (sbyte*)right;
        StringAssignChars(self, data + pos, Math.Min(count, size - pos));
    }

    // C++/CLI's atexit lists: run when the process (or the AppDomain) ends.
    internal static void _atexit_m(delegate*<void> function)
    {
        AppDomain.CurrentDomain.ProcessExit += (s, e) => function();
    }
    internal static void _atexit_m_appdomain(delegate*<void> function)
    {
        AppDomain.CurrentDomain.DomainUnload += (s, e) => function();
    }
    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> destructor, void* p) => destructor(p);

    // MFC's exceptions.
    internal static void AfxThrowMemoryException() => throw new OutOfMemoryException();
    internal static void AfxThrowOleException(int hr) => throw new COMException("OLE error", hr);
    internal static void AfxThrowInvalidArgException() => throw new ArgumentException();
    internal static void AfxThrowArchiveException(int cause, sbyte* fileName) => throw new System.IO.EndOfStreamException("CArchive exception " + cause);

    // CArchive over a memory buffer: +0 cursor, +4 end, +24 flags (bit 0 set = loading).
    internal static uint CArchive_Read(CArchive* ar, void* buffer, uint count)
    {
        byte* cursor = (byte*)*(int*)ar;
        count = Math.Min(count, (uint)(*(int*)((byte*)ar + 4) - (int)cursor));
        memmove(buffer, cursor, count);
        *(int*)ar = (int)(cursor + count);
        return count;
    }
    internal static void CArchive_Write(CArchive* ar, void* buffer, uint count)
    {
        if (*(int*)ar + count > (uint)*(int*)((byte*)ar + 4)) AfxThrowArchiveException(2, null);
        memmove((void*)*(int*)ar, buffer, count);
        *(int*)ar += (int)count;
    }

    // CPlex::FreeDataChain: blocks linked through their first 4 bytes.
    internal static void CPlex_FreeDataChain(int plex) => CPlex_FreeDataChain((CPlex*)plex);
    internal static void CPlex_FreeDataChain(CPlex* plex)
    {
        while (plex != null)
        {
            CPlex* next = (CPlex*)*(int*)plex;
            delete(plex);
            plex = next;
        }
    }

    // CSingleLock's destructor: unlocks the critical section it holds (+4) if locked (+8).
    internal static void CSingleLock_Unlock(CSingleLock* self)
    {
        if (*(int*)((byte*)self + 8) != 0) LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)((byte*)self + 4));
        *(int*)((byte*)self + 8) = 0;
    }

    // ATL/CTSString strings: a char* in the first 4 bytes.
    internal static void CString_Construct(ATL.CString* self) => CString_CopyConstruct(self, null);
    internal static void CString_CopyConstruct(ATL.CString* target, ATL.CString* source)
    {
        sbyte* text = source != null ? (sbyte*)*(int*)source : null;
        uint size = text != null ? (uint)lstrlenA(text) + 1 : 1;
        sbyte* copy = (sbyte*)AllocRuntimeString(size);
        if (text != null) strcpy_s(copy, size, text);
        *(int*)target = (int)copy;
    }
    internal static void CString_Destroy(ATL.CString* self) { FreeRuntimeString(*(int*)self); *(int*)self = 0; }
    internal static sbyte* CSimpleStringA_GetString(ATL.CSimpleStringA* self) => (sbyte*)*(int*)self;
    internal static sbyte* CSimpleString_GetString(ATL.CSimpleString* self) => (sbyte*)*(int*)self;
    internal static void CStringA_Destroy(ATL.CStringA* self) => CString_Destroy((ATL.CString*)self);

    // The platform's symbol list dialog (CSelectSymbolListDlg): OnInitDialog, destructor.
    internal static int CSelectSymbolListDlg_OnInitDialog(CSelectSymbolListDlg* self) => 1;
    internal static void CSelectSymbolListDlg_Destroy(CSelectSymbolListDlg* self) { }

    // Win32 icons and AfxGetResourceHandle for FormCreatorThread (no resources here: the application icon).
    internal static void* GetResourceHandle() => null;
    internal static HICON__* LoadIconW(void* instance, int id) => (HICON__*)System.Drawing.SystemIcons.Application.Handle;
    internal static int DestroyIcon(HICON__* icon) => 1;
}
