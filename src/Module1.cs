/*
 * Helper routines that build, read and tear down runtime objects whose fields sit at fixed byte
 * offsets: dialog and web-browser event-argument objects, event handlers created on first request,
 * file and symbol-list dialogs, two-field pairs, and narrow (ANSI) string buffers. Object types
 * get a Construct step that zeroes their own fields, a FinalConstruct step that hands off to the
 * base type, and a FinalRelease step that drops held references; FileDialog_RaiseFileOk shows all
 * three passed together to ELRuntime.Create. The dialog event getters create and store their
 * handler on first request, and the OnNotify routines later raise whichever stored handler matches
 * an incoming notification code. Win32 and allocation failures are turned into exceptions through
 * AtlThrow. A run of Init routines fills static fields with string resources and one system
 * metric.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using ELUI;

internal partial class Module1
{
    /// <summary>
    /// Turns a failure code into an exception: the single code tested here goes to
    /// AfxThrowMemoryException, and every other code goes to AfxThrowOleException with hr
    /// unchanged.
    /// </summary>
    internal static void AtlThrow(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Registers ModuleStaticString_Destroy with _atexit_m, so the static string is destroyed when
    /// the module shuts down rather than by the caller.
    /// </summary>
    internal static unsafe void ModuleStaticString_RegisterDestroy()
    {
        _atexit_m(&ModuleStaticString_Destroy);
    }

    // The module's static CTSString that ModuleStaticString_RegisterDestroy's atexit entry destroys.
    internal static CTSString ModuleStaticString;

    /// <summary>
    /// The fixed statement is needed to take the address of the static field so that
    /// CTSString_Destroy can be handed a pointer to it.
    /// </summary>
    internal static unsafe void ModuleStaticString_Destroy()
    {
        fixed (CTSString* self = &ModuleStaticString) CTSString_Destroy(self);
    }

    /// <summary>
    /// Reinterprets the CTSString as an ATL CString and lets CString_Destroy free it, which only
    /// works while CTSString keeps CString's layout at its start.
    /// </summary>
    internal static unsafe void CTSString_Destroy(CTSString* self)
    {
        CString_Destroy((ATL.CString*)self);
    }

    /// <summary>
    /// Splits a packed 32-bit ARGB value into four 0–255 channels. Alpha is shifted as unsigned so
    /// it never comes out negative. For example, 0x80FF4020 gives a=128, r=255, g=64, b=32. This is
    /// the same layout Color.ToArgb produces in the getters below.
    /// </summary>
    internal static unsafe void UnPack(int* a, int* r, int* g, int* b, int color)
    {
        *a = (int)((uint)color >> 24);
        *r = color >> 16 & 255;
        *g = color >> 8 & 255;
        *b = color & 255;
    }

    /// <summary>
    /// Source is a handle that GlobalHandle.@get turns back into a FlatButtonAppearance. A null
    /// handle returns 0, which cannot be told apart from a real fully transparent black border.
    /// </summary>
    internal static unsafe int FlatAppearance_GetBorderColor(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color borderColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).BorderColor;
            num = borderColor.ToArgb();
        }
        return num;
    }

    /// <summary>
    /// Returns the border size in pixels, or 0 when Source is null, so a zero result does not prove
    /// that a handle was given.
    /// </summary>
    internal static unsafe int FlatAppearance_GetBorderSize(void* Source)
    {
        int result = 0;
        if (Source != null)
        {
            result = ((FlatButtonAppearance)GlobalHandle.@get(Source)).BorderSize;
        }
        return result;
    }

    /// <summary>
    /// Like the other colour getters, this packs the colour with ToArgb so that callers can split
    /// it with UnPack.
    /// </summary>
    internal static unsafe int FlatAppearance_GetCheckedBackColor(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color checkedBackColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).CheckedBackColor;
            num = checkedBackColor.ToArgb();
        }
        return num;
    }

    internal static unsafe int FlatAppearance_GetMouseDownBackColor(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color mouseDownBackColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).MouseDownBackColor;
            num = mouseDownBackColor.ToArgb();
        }
        return num;
    }

    internal static unsafe int FlatAppearance_GetMouseOverBackColor(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color mouseOverBackColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).MouseOverBackColor;
            num = mouseOverBackColor.ToArgb();
        }
        return num;
    }

    /// <summary>
    /// Writes the size straight through the handle; whatever range checks BorderSize applies happen
    /// inside the setter.
    /// </summary>
    internal static unsafe void FlatAppearance_SetBorderSize(void* Source, int size)
    {
        ((FlatButtonAppearance)GlobalHandle.@get(Source)).BorderSize = size;
    }

    /// <summary>
    /// Placement form of new: it allocates nothing and returns the caller's buffer, so size is
    /// ignored.
    /// </summary>
    internal unsafe static void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Placement counterpart of delete. It does nothing, because the storage belongs to whoever
    /// supplied it.
    /// </summary>
    internal unsafe static void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Builds an empty CTSString by running the CString constructor on the same memory, and returns
    /// self so that calls can be chained.
    /// </summary>
    internal unsafe static CTSString* CTSString_Construct(CTSString* self)
    {
        CString_Construct((ATL.CString*)self);
        return self;
    }

    /// <summary>
    /// Allocates text.Length + 1 bytes from the runtime string allocator and stores that pointer in
    /// the first four bytes of the object. For example, "AB" gives a 3-byte block whose first two
    /// bytes are 0x41 and 0x42.
    /// </summary>
    internal unsafe static CTSString* CTSString_Construct(CTSString* self, string text)
    {
        sbyte* copy = (sbyte*)AllocRuntimeString((uint)text.Length + 1);
        // The cast keeps only the low byte of each UTF-16 character, so characters above 0xFF lose
        // their upper bits.
        for (int i = 0; i < text.Length; i++) copy[i] = (sbyte)text[i];
        *(int*)self = (int)copy;
        return self;
    }

    /// <summary>
    /// Nil holds no state, so construction only hands back the same pointer.
    /// </summary>
    internal unsafe static tslib.Nil* Nil_Construct(tslib.Nil* self)
    {
        return self;
    }

    /// <summary>
    /// The name is copied into a 32-byte field at offset 0 with strcpy_s bounded to 32 bytes, so at
    /// most 31 characters fit with the terminator. The position is stored as an int at offset 32.
    /// </summary>
    internal unsafe static ELMeta.ColumnInfo* ColumnInfo_Construct(ELMeta.ColumnInfo* self, sbyte* cszName, int nPos)
    {
        strcpy_s((sbyte*)self, 32u, cszName);
        *(int*)((byte*)self + 32) = nPos;
        return self;
    }

    /// <summary>
    /// Resets a narrow string to empty. The capacity sits at offset 20, the length at offset 16,
    /// and the characters start at offset 0, inline while the capacity is below 16.
    /// </summary>
    internal unsafe static void StringTidy(std.xstring* self)
    {
        // A capacity of 16 or more means offset 0 holds a pointer to a heap buffer, which must be
        // released before the inline buffer is reused. After this, capacity 15, length 0 and a
        // zero first byte mark the empty inline state.
        if (16u <= (uint)(*(int*)((byte*)self + 20)))
        {
            delete((void*)(*(int*)self));
        }
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// Copies the string pointer that _Val1 points at, not _Val1 itself, into offset 0, and the int
    /// into offset 4.
    /// </summary>
    internal unsafe static std.pair* StringIntPair_Construct(std.pair* self, sbyte** _Val1, int* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// Each SignatureTypePair overload stores the given object pointer itself at offset 0 and the
    /// 4-byte enum value at offset 4. The overloads differ only in the static type of the first
    /// pointer.
    /// </summary>
    internal unsafe static std.pair* SignatureTypePair_Construct(std.pair* self, d.ei* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureTypePair_Construct(std.pair* self, d.az* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureTypePair_Construct(std.pair* self, d.av* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureTypePair_Construct(std.pair* self, d.ay* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureTypePair_Construct(std.pair* self, d.em* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// Same two-slot layout as the other pair constructors: the pointer at offset 0 and the 4-byte
    /// eSignatureDataType value at offset 4.
    /// </summary>
    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.ei* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.az* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.el* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.eh* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.eg* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.em* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* SignatureDataTypePair_Construct(std.pair* self, d.ef* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// Stores the pointer at offset 0 and the 4-byte common-flags value at offset 4, following the
    /// same layout as the other pair constructors.
    /// </summary>
    internal unsafe static std.pair* CommonFlagsPair_Construct(std.pair* self, d.eg* _Val1, ELMeta.eMDCommonFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* CommonFlagsPair_Construct(std.pair* self, d.az* _Val1, ELMeta.eMDCommonFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* CommonFlagsPair_Construct(std.pair* self, d.ef* _Val1, ELMeta.eMDCommonFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// ParamFlags pairs use the same layout: the object pointer at offset 0 and the 4-byte flags
    /// value copied from _Val2 at offset 4.
    /// </summary>
    internal unsafe static std.pair* ParamFlagsPair_Construct(std.pair* self, d.ee* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* ParamFlagsPair_Construct(std.pair* self, d.el* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* ParamFlagsPair_Construct(std.pair* self, d.eg* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    internal unsafe static std.pair* ParamFlagsPair_Construct(std.pair* self, d.av* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// Forwards to the wide-character DispatchMessageW and returns whatever value the window
    /// procedure produced.
    /// </summary>
    internal unsafe static int DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageW(lpMsg);
    }

    /// <summary>
    /// The one-argument delete used as the release callback in CommonDialog_Construct's unwind
    /// path.
    /// </summary>
    internal unsafe static void OperatorDelete(void* p)
    {
        delete(p);
    }

    internal unsafe static void* OperatorNew(uint nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// CancelEventArgs adds no final-construction work of its own beyond what EventArgs does.
    /// </summary>
    internal unsafe static void CancelEventArgs_FinalConstruct(elsystem.windows.forms.CancelEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    /// <summary>
    /// Runs the base object constructor and then clears the Cancel byte at offset 28, so a new args
    /// object starts with Cancel false.
    /// </summary>
    internal unsafe static void CancelEventArgs_Construct(elsystem.windows.forms.CancelEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
        *(sbyte*)((byte*)self + 28) = 0;
    }

    internal unsafe static void CancelEventArgs_FinalRelease(elsystem.windows.forms.CancelEventArgs* self)
    {
        Object_FinalRelease((elsystem.Object*)self);
    }

    /// <summary>
    /// Any non-zero byte at offset 28 counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CancelEventArgs_GetCancel(elsystem.windows.forms.CancelEventArgs* self)
    {
        return *(byte*)((byte*)self + 28) != 0;
    }

    internal unsafe static void CancelEventArgs_SetCancel(elsystem.windows.forms.CancelEventArgs* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((byte*)self + 28) = value;
    }

    /// <summary>
    /// Each handler type adds nothing to ELEvent, so its constructor just runs the ELEvent
    /// constructor on the same memory.
    /// </summary>
    internal unsafe static void OnCancelEventHandler_Construct(elsystem.windows.forms.OnCancelEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    /// <summary>
    /// ELRuntime.CreateEvent is given this type's constructor and fills ppRetVal. Its return value
    /// is passed through, and the getters below treat 1 as success.
    /// </summary>
    internal unsafe static int OnCancelEventHandler_CreateInstance(elsystem.windows.forms.OnCancelEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnCancelEventHandler*, void>)&OnCancelEventHandler_Construct);
    }

    internal unsafe static void OnEventHandler_Construct(elsystem.windows.forms.OnEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static int OnEventHandler_CreateInstance(elsystem.windows.forms.OnEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnEventHandler*, void>)&OnEventHandler_Construct);
    }

    /// <summary>
    /// Creates the status-changed handler on first request and keeps it at offset 32, so later
    /// calls return the same handler. A failed creation returns its code unchanged. A null ppRetVal
    /// still creates and stores the handler but hands nothing back.
    /// </summary>
    internal unsafe static int CommonDialog_GetStatusChanged(elsystem.windows.forms.CommonDialog* self, elsystem.windows.forms.OnStatusChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnStatusChangedEventHandler** ptr = (elsystem.windows.forms.OnStatusChangedEventHandler**)((byte*)self + 32);
        if (0 == *(int*)ptr)
        {
            int num = OnStatusChangedEventHandler_CreateInstance(ptr);
            if (num != 1)
            {
                return num;
            }
        }
        if (null != ppRetVal)
        {
            AssignReference((elsystem.Object**)ppRetVal, *(int*)ptr);
        }
        return 1;
    }

    /// <summary>
    /// The status is a DialogResult value kept as an int at offset 40. It starts at 0 because of
    /// CommonDialog_Construct.
    /// </summary>
    internal unsafe static elsystem.windows.forms.DialogResult.values CommonDialog_GetStatus(elsystem.windows.forms.CommonDialog* self)
    {
        return (elsystem.windows.forms.DialogResult.values)(*(int*)((byte*)self + 40));
    }

    internal unsafe static void CommonDialog_SetStatus(elsystem.windows.forms.CommonDialog* self, elsystem.windows.forms.DialogResult.values eStatus)
    {
        *(int*)((byte*)self + 40) = (int)eStatus;
    }

    /// <summary>
    /// The help-request handler at offset 36 exists only after CommonDialog_GetHelpRequest has been
    /// called. Until then this raise does nothing, and otherwise it passes the dialog as sender
    /// with no event-args object.
    /// </summary>
    internal unsafe static void CommonDialog_RaiseHelpRequest(elsystem.windows.forms.CommonDialog* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 36));
        if (0u != num)
        {
            OnEventHandler_Raise(num, (elsystem.Object*)self, 0);
        }
    }

    /// <summary>
    /// The base notification router. Codes it does not recognise are ignored, and
    /// FileDialog_OnNotify forwards every code other than its own to this routine.
    /// </summary>
    internal unsafe static void CommonDialog_OnNotify(elsystem.windows.forms.CommonDialog* self, int lParam)
    {
        if (lParam == 23) // HelpRequest: code 23, posted by NotifyHelpRequest
        {
            CommonDialog_RaiseHelpRequest(self);
        }
    }

    internal unsafe static void CommonDialog_FinalConstruct(elsystem.windows.forms.CommonDialog* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// Clears the fields at offsets 72, 40 and 76 and then creates a 116-byte HiddenMsgWindow whose
    /// pointer goes to offset 68. If allocation returns null, offset 68 is set to 0.
    /// </summary>
    internal unsafe static void CommonDialog_Construct(elsystem.windows.forms.CommonDialog* self)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)self);
        *(int*)((byte*)self + 72) = 0;
        *(int*)((byte*)self + 40) = 0;
        *(sbyte*)((byte*)self + 76) = 0;
        HiddenMsgWindow* ptr = (HiddenMsgWindow*)@new(116u);
        bool flag = false;
        int num;
        try
        {
            if (ptr != null)
            {
                num = (int)HiddenMsgWindow_Construct(ptr);
            }
            else
            {
                num = 0;
            }
            flag = true;
        }
        finally
        {
            // flag only becomes true once the HiddenMsgWindow constructor has returned, so this
            // path runs only when that constructor threw. It frees the raw block through
            // OperatorDelete before the exception continues.
            if (!flag)
            {
                ___CxxCallUnwindDelDtor(&OperatorDelete, ptr);
            }
        }
        *(int*)((byte*)self + 68) = num;
    }

    /// <summary>
    /// The same create-on-first-request pattern as the status-changed getter, but using the
    /// help-request slot at offset 36, which CommonDialog_RaiseHelpRequest reads.
    /// </summary>
    internal unsafe static int CommonDialog_GetHelpRequest(elsystem.windows.forms.CommonDialog* self, elsystem.windows.forms.OnEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnEventHandler** ptr = (elsystem.windows.forms.OnEventHandler**)((byte*)self + 36);
        if (0 == *(int*)ptr)
        {
            int num = OnEventHandler_CreateInstance(ptr);
            if (num != 1)
            {
                return num;
            }
        }
        if (null != ppRetVal)
        {
            AssignReference((elsystem.Object**)ppRetVal, *(int*)ptr);
        }
        return 1;
    }

    /// <summary>
    /// Releases both handler slots by assigning 0 before the base release runs, so handlers created
    /// by the getters are not kept after the dialog goes away.
    /// </summary>
    internal unsafe static void CommonDialog_FinalRelease(elsystem.windows.forms.CommonDialog* self)
    {
        AssignReference((elsystem.Object**)((byte*)self + 32), 0);
        AssignReference((elsystem.Object**)((byte*)self + 36), 0);
        DotNetObject_FinalRelease((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// The FileOk handler lives at offset 80, after the CommonDialog fields. It is created on first
    /// request, and a failure code from creation is returned unchanged.
    /// </summary>
    internal unsafe static int FileDialog_GetFileOk(elsystem.windows.forms.FileDialog* self, elsystem.windows.forms.OnCancelEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnCancelEventHandler** ptr = (elsystem.windows.forms.OnCancelEventHandler**)((byte*)self + 80);
        if (0 == *(int*)ptr)
        {
            int num = OnCancelEventHandler_CreateInstance(ptr);
            if (num != 1)
            {
                return num;
            }
        }
        if (null != ppRetVal)
        {
            AssignReference((elsystem.Object**)ppRetVal, *(int*)ptr);
        }
        return 1;
    }

    /// <summary>
    /// Returns the success code 1 and leaves ppRetVal untouched.
    /// </summary>
    internal unsafe static int FileDialog_CreateInstance(elsystem.windows.forms.FileDialog** ppRetVal)
    {
        return 1;
    }

    internal unsafe static void FileDialog_FinalConstruct(elsystem.windows.forms.FileDialog* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// Code 22 is FileDialog's own. It clears the cancel flag at offset 76 before raising, so when
    /// no handler is attached the flag reads false rather than a value left over from an earlier
    /// round. Every other code goes to CommonDialog_OnNotify.
    /// </summary>
    internal unsafe static void FileDialog_OnNotify(elsystem.windows.forms.FileDialog* self, int lParam)
    {
        if (lParam != 22)
        {
            CommonDialog_OnNotify((elsystem.windows.forms.CommonDialog*)self, lParam);
            return;
        }
        *(sbyte*)((byte*)self + 76) = 0;
        FileDialog_RaiseFileOk(self);
    }

    /// <summary>
    /// Raises FileOk only if a handler was created through FileDialog_GetFileOk. The handler
    /// receives a fresh CancelEventArgs, and its Cancel result is copied back into the dialog.
    /// </summary>
    internal unsafe static void FileDialog_RaiseFileOk(elsystem.windows.forms.FileDialog* self)
    {
        uint handler = (uint)(*(int*)((byte*)self + 80));
        if (0u != handler)
        {
            elsystem.windows.forms.CancelEventArgs* e = null;
            // Allocates a 32-byte object, enough to hold the Cancel byte at offset 28, and passes
            // the three lifecycle callbacks so that the runtime can construct it and later release
            // it.
            ELRuntime.Create((elsystem.Object**)&e, 32u, (delegate*<elsystem.windows.forms.CancelEventArgs*, void>)&CancelEventArgs_Construct, (delegate*<elsystem.windows.forms.CancelEventArgs*, void>)&CancelEventArgs_FinalConstruct, (delegate*<elsystem.windows.forms.CancelEventArgs*, void>)&CancelEventArgs_FinalRelease);
            ELRuntime.Raise((void*)handler, self, e);
            *(bool*)((byte*)self + 76) = CancelEventArgs_GetCancel(e);
            Object_Release((elsystem.Object*)e);
        }
    }

    /// <summary>
    /// FileDialog adds no construction of its own, so the FileOk slot at offset 80 is not cleared
    /// here.
    /// </summary>
    internal unsafe static void FileDialog_Construct(elsystem.windows.forms.FileDialog* self)
    {
        CommonDialog_Construct((elsystem.windows.forms.CommonDialog*)self);
    }

    /// <summary>
    /// Repeats CommonDialog_FinalRelease's two handler releases and also drops the FileOk handler
    /// at offset 80, then goes directly to the DotNetObject release.
    /// </summary>
    internal unsafe static void FileDialog_FinalRelease(elsystem.windows.forms.FileDialog* self)
    {
        AssignReference((elsystem.Object**)((byte*)self + 80), 0);
        AssignReference((elsystem.Object**)((byte*)self + 32), 0);
        AssignReference((elsystem.Object**)((byte*)self + 36), 0);
        DotNetObject_FinalRelease((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// Open and Save dialogs reuse the shared steps: FinalConstruct goes to DotNetObject, and
    /// Construct goes to CommonDialog.
    /// </summary>
    internal unsafe static void OpenFileDialog_FinalConstruct(elsystem.windows.forms.OpenFileDialog* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    internal unsafe static void OpenFileDialog_Construct(elsystem.windows.forms.OpenFileDialog* self)
    {
        CommonDialog_Construct((elsystem.windows.forms.CommonDialog*)self);
    }

    internal unsafe static void SaveFileDialog_Construct(elsystem.windows.forms.SaveFileDialog* self)
    {
        CommonDialog_Construct((elsystem.windows.forms.CommonDialog*)self);
    }

    internal unsafe static void SaveFileDialog_FinalConstruct(elsystem.windows.forms.SaveFileDialog* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// Converts GetLastError into an HRESULT before throwing. Values that read as zero or negative
    /// when signed are passed through unchanged; any other value keeps its low 16 bits and is
    /// combined with 0x80070000. For example, error 5 becomes 0x80070005, which is -2147024891.
    /// </summary>
    internal static void AtlThrowLastWin32()
    {
        uint lastError = GetLastError();
        uint num;
        if ((int)lastError <= 0)
        {
            num = lastError;
        }
        else
        {
            num = (lastError & 65535U | 2147942400U);
        }
        AtlThrow((int)num);
    }

    /// <summary>
    /// Serialization is a no-op at this level, so archiving a plain CObject writes and reads
    /// nothing.
    /// </summary>
    internal unsafe static void CObject_Serialize(CObject* self, CArchive* ar)
    {
    }

    /// <summary>
    /// Narrows the template id to 16 bits and calls the ushort overload. Ids above 65535 lose their
    /// upper bits, so 65637 becomes 101.
    /// </summary>
    internal unsafe static int CDialog_ConstructFromTemplateId(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
    {
        return CDialog_ConstructFromTemplateId(self, (ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// Each InitResourceString routine loads one string resource by id into a static field of the
    /// same number. They do not depend on each other, so they can run in any order before the
    /// fields are read.
    /// </summary>
    internal static unsafe void InitResourceString15150()
    {
        ResourceString15150 = GetStrRes(15150);
    }

    internal static unsafe void InitResourceString15149()
    {
        ResourceString15149 = GetStrRes(15149);
    }

    internal static unsafe void InitResourceString108()
    {
        ResourceString108 = GetStrRes(108);
    }

    /// <summary>
    /// These two ids are loaded through GetStringResource rather than GetStrRes, and the result is
    /// stored the same way.
    /// </summary>
    internal static unsafe void InitResourceString36929()
    {
        ResourceString36929 = GetStringResource(36929);
    }

    internal static unsafe void InitResourceString36930()
    {
        ResourceString36930 = GetStringResource(36930);
    }

    /// <summary>
    /// Reads the system metric at index 21 and multiplies it by four through a left shift by 2. A
    /// metric of 17 stores 68.
    /// </summary>
    internal static void InitFourHScrollArrowWidths()
    {
        FourHScrollArrowWidths = GetSystemMetrics(21) << 2;
    }

    internal static unsafe void InitResourceString30984()
    {
        ResourceString30984 = GetStrRes(30984);
    }

    internal static unsafe void InitResourceString30985()
    {
        ResourceString30985 = GetStrRes(30985);
    }

    internal static unsafe void InitResourceString30986()
    {
        ResourceString30986 = GetStrRes(30986);
    }

    internal static unsafe void InitResourceString30987()
    {
        ResourceString30987 = GetStrRes(30987);
    }

    internal static unsafe void InitResourceString30988()
    {
        ResourceString30988 = GetStrRes(30988);
    }

    internal static unsafe void InitResourceString30989()
    {
        ResourceString30989 = GetStrRes(30989);
    }

    internal static unsafe void InitResourceString30990()
    {
        ResourceString30990 = GetStrRes(30990);
    }

    internal static unsafe void InitResourceString30991()
    {
        ResourceString30991 = GetStrRes(30991);
    }

    internal static unsafe void InitResourceString30992()
    {
        ResourceString30992 = GetStrRes(30992);
    }

    internal static unsafe void InitResourceString30993()
    {
        ResourceString30993 = GetStrRes(30993);
    }

    internal static unsafe void InitResourceString30994()
    {
        ResourceString30994 = GetStrRes(30994);
    }

    internal static unsafe void InitResourceString30995()
    {
        ResourceString30995 = GetStrRes(30995);
    }

    internal static unsafe void InitResourceString30971()
    {
        ResourceString30971 = GetStrRes(30971);
    }

    internal static unsafe void InitResourceString30972()
    {
        ResourceString30972 = GetStrRes(30972);
    }

    internal static unsafe void InitResourceString30973()
    {
        ResourceString30973 = GetStrRes(30973);
    }

    internal static unsafe void InitResourceString30974()
    {
        ResourceString30974 = GetStrRes(30974);
    }

    internal static unsafe void InitResourceString30975()
    {
        ResourceString30975 = GetStrRes(30975);
    }

    internal static unsafe void InitResourceString30976()
    {
        ResourceString30976 = GetStrRes(30976);
    }

    internal static unsafe void InitResourceString30977()
    {
        ResourceString30977 = GetStrRes(30977);
    }

    internal static unsafe void InitResourceString30978()
    {
        ResourceString30978 = GetStrRes(30978);
    }

    internal static unsafe void InitResourceString30979()
    {
        ResourceString30979 = GetStrRes(30979);
    }

    internal static unsafe void InitResourceString30980()
    {
        ResourceString30980 = GetStrRes(30980);
    }

    internal static unsafe void InitResourceString30981()
    {
        ResourceString30981 = GetStrRes(30981);
    }

    internal static unsafe void InitResourceString30982()
    {
        ResourceString30982 = GetStrRes(30982);
    }

    /// <summary>
    /// The 16390–16396 and 48148–48149 groups follow the same one-id-per-field pattern as the
    /// routines above.
    /// </summary>
    internal static unsafe void InitResourceString16390()
    {
        ResourceString16390 = GetStrRes(16390);
    }

    internal static unsafe void InitResourceString16391()
    {
        ResourceString16391 = GetStrRes(16391);
    }

    internal static unsafe void InitResourceString16392()
    {
        ResourceString16392 = GetStrRes(16392);
    }

    internal static unsafe void InitResourceString16393()
    {
        ResourceString16393 = GetStrRes(16393);
    }

    internal static unsafe void InitResourceString16394()
    {
        ResourceString16394 = GetStrRes(16394);
    }

    internal static unsafe void InitResourceString16395()
    {
        ResourceString16395 = GetStrRes(16395);
    }

    internal static unsafe void InitResourceString16396()
    {
        ResourceString16396 = GetStrRes(16396);
    }

    internal static unsafe void InitResourceString48148()
    {
        ResourceString48148 = GetStrRes(48148);
    }

    internal static unsafe void InitResourceString48149()
    {
        ResourceString48149 = GetStrRes(48149);
    }

    /// <summary>
    /// Runs the base dialog initialization first so that the window handle at offset 32 exists,
    /// then makes the dialog topmost. Returning 1 follows the MFC convention in which a non-zero
    /// OnInitDialog result lets the system choose the initial focus.
    /// </summary>
    internal static unsafe int ELCSelectSymbolListDlg_OnInitDialog(ELCSelectSymbolListDlg* self)
    {
        CSelectSymbolListDlg_OnInitDialog((CSelectSymbolListDlg*)self);
        int num;
        if (self == null)
        {
            num = 0;
        }
        else
        {
            num = *(int*)((byte*)self + 32);
        }
        // In Win32, insert-after -1 is HWND_TOPMOST, and flags 11 combine no-size, no-move and
        // no-redraw. The zero position and size are therefore ignored, and only the z-order
        // changes.
        SetWindowPos(num, -1, 0, 0, 0, 0, 11u);
        return 1;
    }

    /// <summary>
    /// Teardown is delegated entirely to the base symbol-list dialog.
    /// </summary>
    internal static unsafe void ELCSelectSymbolListDlg_Destroy(ELCSelectSymbolListDlg* self)
    {
        CSelectSymbolListDlg_Destroy((CSelectSymbolListDlg*)self);
    }

    internal static unsafe void DialogStatusChangedEventArgs_FinalConstruct(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    /// <summary>
    /// The status is a DialogResult value at offset 28, set to 0 by
    /// DialogStatusChangedEventArgs_Construct.
    /// </summary>
    internal unsafe static elsystem.windows.forms.DialogResult.values DialogStatusChangedEventArgs_GetStatus(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        return (elsystem.windows.forms.DialogResult.values)(*(int*)((byte*)self + 28));
    }

    internal unsafe static void DialogStatusChangedEventArgs_Construct(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
        *(int*)((byte*)self + 28) = 0;
    }

    internal unsafe static void DialogStatusChangedEventArgs_FinalRelease(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        Object_FinalRelease((elsystem.Object*)self);
    }

    internal unsafe static void OnStatusChangedEventHandler_Construct(elsystem.windows.forms.OnStatusChangedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    /// <summary>
    /// Used by CommonDialog_GetStatusChanged to fill its handler slot on first request.
    /// </summary>
    internal unsafe static int OnStatusChangedEventHandler_CreateInstance(elsystem.windows.forms.OnStatusChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnStatusChangedEventHandler*, void>)&OnStatusChangedEventHandler_Construct);
    }

    /// <summary>
    /// Goes through CommonDialog's FinalConstruct rather than calling DotNetObject directly,
    /// although both reach the same base step.
    /// </summary>
    internal unsafe static void SymbolListDialog_FinalConstruct(elsystem.windows.forms.SymbolListDialog* self)
    {
        CommonDialog_FinalConstruct((elsystem.windows.forms.CommonDialog*)self);
    }

    /// <summary>
    /// Reads the size of the vector whose pointer is stored at offset 80. This happens without
    /// entering the critical section that guards AddSymbol and ClearSymbols.
    /// </summary>
    internal unsafe static int SymbolListDialog_GetSymbolCount(elsystem.windows.forms.SymbolListDialog* self)
    {
        return (int)CTSStringVectorSize(*(int*)((byte*)self + 80));
    }

    /// <summary>
    /// Order matters: the CommonDialog fields are built first, then the critical section at offset
    /// 44 that guards the symbol vector, then a 16-byte vector whose pointer is stored at offset
    /// 80, and finally a CTSString at offset 84. AddSymbol and ClearSymbols both depend on the
    /// critical section and the vector existing.
    /// </summary>
    internal unsafe static void SymbolListDialog_Construct(elsystem.windows.forms.SymbolListDialog* self)
    {
        CommonDialog_Construct((elsystem.windows.forms.CommonDialog*)self);
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)self + 44));
        bool flag = false;
        std.CTSStringVector* ptr = (std.CTSStringVector*)@new(16u);
        int num;
        try
        {
            if (ptr != null)
            {
                num = (int)CTSStringVectorConstruct(ptr);
            }
            else
            {
                num = 0;
            }
            flag = true;
        }
        finally
        {
            // flag is still false only if the vector constructor threw, and in that case the raw
            // 16-byte block is freed before the exception continues.
            if (!flag)
            {
                delete(ptr);
            }
        }
        *(int*)((byte*)self + 80) = num;
        bool flag2 = false;
        try
        {
            // The string at offset 84 is built in place inside the dialog, with empty text.
            if ((CTSString*)((byte*)self + 84) != null)
            {
                CTSString_Construct((CTSString*)((byte*)self + 84), "");
            }
            flag2 = true;
        }
        finally
        {
            if (!flag2)
            {
                delete((CTSString*)((byte*)self + 84), (void*)((byte*)self + 84));
            }
        }
    }

    /// <summary>
    /// Appends the symbol to the vector while holding the dialog's critical section, so concurrent
    /// adds and clears do not interleave.
    /// </summary>
    internal unsafe static void SymbolListDialog_AddSymbol(elsystem.windows.forms.SymbolListDialog* self, CTSString* strSymbol)
    {
        _RTL_CRITICAL_SECTION* ptr = (_RTL_CRITICAL_SECTION*)((byte*)self + 44);
        EnterCriticalSection(ptr);
        CTSStringVectorPushBack(*(int*)((byte*)self + 80), strSymbol);
        LeaveCriticalSection(ptr);
    }

    /// <summary>
    /// Empties the vector under the same lock as AddSymbol. The vector object stays allocated at
    /// offset 80.
    /// </summary>
    internal unsafe static void SymbolListDialog_ClearSymbols(elsystem.windows.forms.SymbolListDialog* self)
    {
        _RTL_CRITICAL_SECTION* ptr = (_RTL_CRITICAL_SECTION*)((byte*)self + 44);
        EnterCriticalSection(ptr);
        CTSStringVectorClear(*(int*)((byte*)self + 80));
        LeaveCriticalSection(ptr);
    }

    /// <summary>
    /// Points the buffer pointer at the inline storage that begins at offset 4 before converting,
    /// so that AllocateAnsiBuffer first sees the fixed buffer. Code page 3 is CP_THREAD_ACP in
    /// Win32.
    /// </summary>
    internal unsafe static ATL.CW2A* AnsiStringBuffer_Construct(ATL.CW2A* self, char* psz)
    {
        *(int*)self = (int)((byte*)self + 4);
        AnsiStringBuffer_Initialize(self, psz, 3u);
        return self;
    }

    /// <summary>
    /// Frees only when the pointer has moved off the inline storage at offset 4. A pointer left at
    /// 0 by a null input also reaches free, which the C standard treats as a no-op.
    /// </summary>
    internal unsafe static void AnsiStringBuffer_Destroy(ATL.CW2A* self)
    {
        sbyte* ptr = (sbyte*)*(int*)self;
        if (ptr != (void*)((byte*)self + 4))
        {
            free((void*)ptr);
        }
    }

    /// <summary>
    /// Returns the current buffer, which is either the inline storage, a heap block, or 0 when the
    /// source string was null.
    /// </summary>
    internal unsafe static sbyte* AnsiStringBuffer_GetString(ATL.CW2A* self)
    {
        return (sbyte*)*(int*)self;
    }

    /// <summary>
    /// Converts a UTF-16 string to multibyte in the given code page. A null input leaves the buffer
    /// pointer at 0 instead of producing an empty string.
    /// </summary>
    internal unsafe static void AnsiStringBuffer_Initialize(ATL.CW2A* self, char* psz, uint nConvertCodePage)
    {
        if (psz == null)
        {
            *(int*)self = 0;
            return;
        }
        // The length includes the terminator, and the first guess allows four output bytes per
        // character. Twenty characters give 84 bytes, which fits the 128-byte inline buffer; forty
        // characters give 164 bytes, which needs a heap block.
        int num = lstrlenW(psz) + 1;
        int num2 = num << 2;
        AllocateAnsiBuffer((sbyte**)self, num2, (sbyte*)((byte*)self + 4), 128);
        // If the first conversion fails with last error 122, the routine asks WideCharToMultiByte
        // for the exact size by passing a zero output length, resizes to that, and converts again.
        // Any other failure, or a failed retry, throws the last Win32 error.
        if (0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, num, *(int*)self, num2, 0, 0))
        {
            if (GetLastError() == 122u)
            {
                num2 = WideCharToMultiByte(nConvertCodePage, 0u, psz, num, 0, 0, 0, 0);
                AllocateAnsiBuffer((sbyte**)self, num2, (sbyte*)((byte*)self + 4), 128);
                if (0 != WideCharToMultiByte(nConvertCodePage, 0u, psz, num, *(int*)self, num2, 0, 0))
                {
                    return;
                }
            }
            AtlThrowLastWin32();
        }
    }

    /// <summary>
    /// Makes *ppBuff hold at least nLength bytes. Lengths up to nFixedBufferLength use the caller's
    /// fixed buffer, and larger ones use the heap. A heap buffer that is no longer needed is freed
    /// and swapped back to the fixed buffer. A null pointer or a negative length throws.
    /// </summary>
    internal unsafe static void AllocateAnsiBuffer(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null)
        {
            AtlThrow(-2147024809);
        }
        if (nLength < 0)
        {
            AtlThrow(-2147024809);
        }
        if (pszFixedBuffer == null)
        {
            AtlThrow(-2147024809);
        }
        // The current pointer decides the path: if it is not the fixed buffer it is a heap block,
        // which _recalloc can grow in place or move.
        uint num = (uint)(*(int*)ppBuff);
        if (num != (uint)pszFixedBuffer)
        {
            if (nLength > nFixedBufferLength)
            {
                sbyte* ptr = (sbyte*)_recalloc(num, (uint)nLength, 1u);
                if (ptr == null)
                {
                    AtlThrow(-2147024882);
                }
                *(int*)ppBuff = (int)ptr;
            }
            else
            {
                free((void*)num);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
        {
            *(int*)ppBuff = (int)calloc((uint)nLength, 1u);
        }
        else
        {
            *(int*)ppBuff = (int)pszFixedBuffer;
        }
        // A final check catches a null result from calloc, which the branch above does not test.
        if (*(int*)ppBuff == 0)
        {
            AtlThrow(-2147024882);
        }
    }

    /// <summary>
    /// Compares up to _Count bytes as unsigned values and returns -1, 0 or 1. A count of 0 returns
    /// 0. For example, "abc" against "abd" with count 3 matches 'a' and 'b', then 'c' &lt; 'd'
    /// gives -1.
    /// </summary>
    internal unsafe static int CharTraitsCompare(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* ptr = _First2;
        int result = 0;
        if (_Count != 0u)
        {
            byte b2 = (byte)(*_First1);
            byte b = (byte)(*_First2);
            if ((uint)b2 < (uint)b)
            {
                return -1;
            }
            // num is the distance from _First2 to _First1, so reading at num + ptr walks the first
            // string in step with ptr through the second.
            int num = (int)((long)_First1 - (long)_First2);
            while ((uint)b2 == (uint)b)
            {
                if (_Count == 1u)
                {
                    return result;
                }
                _Count = _Count - 1u;
                ptr = ptr + 1;
                b2 = *(byte*)(num + ptr);
                b = (byte)(*ptr);
            }
            return (uint)b2 > (uint)b ? 1 : -1;
        }
        return result;
    }

    internal unsafe static void WebBrowserDocumentCompletedEventArgs_FinalConstruct(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    /// <summary>
    /// Frees the previous contents and sets the pointer to 0 first, so that text 0 leaves the
    /// string empty. Otherwise it copies lstrlenA(text) + 1 bytes, terminator included, into a new
    /// runtime string.
    /// </summary>
    internal unsafe static void TlsString_Assign(CTlsString* self, int text)
    {
        FreeRuntimeString(*(int*)self);
        *(int*)self = 0;
        if (text != 0)
        {
            uint size = (uint)lstrlenA((sbyte*)text) + 1;
            *(int*)self = (int)AllocRuntimeString(size);
            strcpy_s((sbyte*)*(int*)self, size, (sbyte*)text);
        }
    }

    /// <summary>
    /// Copies the URL at offset 28 into the string returned by GetTlsString and returns that copy.
    /// The copy is freed by the next TlsString_Assign on the same string, so the caller must not
    /// keep the pointer past that call.
    /// </summary>
    internal unsafe static sbyte* WebBrowserDocumentCompletedEventArgs_GetUrl(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        CTlsString* ptr = GetTlsString();
        TlsString_Assign(ptr, *(int*)((byte*)self + 28));
        return *(sbyte**)ptr;
    }

    internal unsafe static void WebBrowserDocumentCompletedEventArgs_Construct(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
        *(int*)((byte*)self + 28) = 0;
    }

    /// <summary>
    /// Frees the old URL, then measures value by scanning to its zero byte. "abc" stops at offset 3
    /// and allocates 4 bytes; an empty string allocates 1. The string is then copied with strcpy_s
    /// bounded to that size.
    /// </summary>
    internal unsafe static void WebBrowserDocumentCompletedEventArgs_SetUrl(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self, sbyte* value)
    {
        FreeRuntimeString(*(int*)((byte*)self + 28));
        sbyte* value2 = value;
        if (*value != 0)
        {
            do
            {
                value2 = value2 + 1;
            }
            while (*value2 != 0);
        }
        uint num = (uint)((long)value2 - (long)((ulong)value) + 1L);
        sbyte* ptr = (sbyte*)AllocRuntimeString(num);
        *(int*)((byte*)self + 28) = (int)((void*)ptr);
        strcpy_s(ptr, num, value);
    }

    /// <summary>
    /// Frees the URL and zeroes the slot before the base release, so the string is not freed twice.
    /// </summary>
    internal unsafe static void WebBrowserDocumentCompletedEventArgs_FinalRelease(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        FreeRuntimeString(*(int*)((byte*)self + 28));
        *(int*)((byte*)self + 28) = 0;
        Object_FinalRelease((elsystem.Object*)self);
    }

    internal unsafe static void WebBrowserNavigatedEventArgs_FinalConstruct(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    /// <summary>
    /// Same copy-into-GetTlsString pattern as the document-completed URL getter, with the same
    /// limit on how long the returned pointer stays valid.
    /// </summary>
    internal static unsafe sbyte* WebBrowserNavigatedEventArgs_GetUrl(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        CTlsString* ptr = GetTlsString();
        TlsString_Assign(ptr, *(int*)((byte*)self + 28));
        return *(sbyte**)ptr;
    }

    internal unsafe static void WebBrowserNavigatedEventArgs_Construct(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
        *(int*)((byte*)self + 28) = 0;
    }

    /// <summary>
    /// Measures and copies the new URL in the same way as
    /// WebBrowserDocumentCompletedEventArgs_SetUrl, freeing the old one first.
    /// </summary>
    internal unsafe static void WebBrowserNavigatedEventArgs_SetUrl(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self, sbyte* value)
    {
        FreeRuntimeString(*(int*)((byte*)self + 28));
        sbyte* value2 = value;
        if (*value != 0)
        {
            do
            {
                value2 = value2 + 1;
            }
            while (*value2 != 0);
        }
        uint num = (uint)((long)value2 - (long)((ulong)value) + 1L);
        sbyte* ptr = (sbyte*)AllocRuntimeString(num);
        *(int*)((byte*)self + 28) = (int)((void*)ptr);
        strcpy_s(ptr, num, value);
    }

    internal unsafe static void WebBrowserNavigatedEventArgs_FinalRelease(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        FreeRuntimeString(*(int*)((byte*)self + 28));
        *(int*)((byte*)self + 28) = 0;
        Object_FinalRelease((elsystem.Object*)self);
    }

    internal unsafe static void WebBrowserNavigatingEventArgs_FinalConstruct(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    internal static unsafe sbyte* WebBrowserNavigatingEventArgs_GetUrl(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        CTlsString* ptr = GetTlsString();
        TlsString_Assign(ptr, *(int*)((byte*)self + 28));
        return *(sbyte**)ptr;
    }

    /// <summary>
    /// Besides the URL slot, navigating args carry a Cancel byte at offset 32, which starts at 0.
    /// </summary>
    internal unsafe static void WebBrowserNavigatingEventArgs_Construct(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
        *(int*)((byte*)self + 28) = 0;
        *(sbyte*)((byte*)self + 32) = 0;
    }

    internal unsafe static void WebBrowserNavigatingEventArgs_SetUrl(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self, sbyte* value)
    {
        FreeRuntimeString(*(int*)((byte*)self + 28));
        sbyte* value2 = value;
        if (*value != 0)
        {
            do
            {
                value2 = value2 + 1;
            }
            while (*value2 != 0);
        }
        uint num = (uint)((long)value2 - (long)((ulong)value) + 1L);
        sbyte* ptr = (sbyte*)AllocRuntimeString(num);
        *(int*)((byte*)self + 28) = (int)((void*)ptr);
        strcpy_s(ptr, num, value);
    }

    internal unsafe static void WebBrowserNavigatingEventArgs_FinalRelease(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        FreeRuntimeString(*(int*)((byte*)self + 28));
        *(int*)((byte*)self + 28) = 0;
        Object_FinalRelease((elsystem.Object*)self);
    }

    /// <summary>
    /// The navigating Cancel flag is a byte at offset 32. Any non-zero value reads as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WebBrowserNavigatingEventArgs_GetCancel(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        return *(byte*)((byte*)self + 32) != 0;
    }

    internal unsafe static void WebBrowserNavigatingEventArgs_SetCancel(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((byte*)self + 32) = value;
    }

    internal unsafe static void WebBrowserProgressChangedEventArgs_FinalConstruct(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    /// <summary>
    /// Maximum progress at offset 40 and current progress at offset 32 are both 64-bit and start at
    /// zero.
    /// </summary>
    internal unsafe static void WebBrowserProgressChangedEventArgs_Construct(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
        *(long*)((byte*)self + 40) = 0L;
        *(long*)((byte*)self + 32) = 0L;
    }

    internal unsafe static void WebBrowserProgressChangedEventArgs_FinalRelease(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        Object_FinalRelease((elsystem.Object*)self);
    }

    /// <summary>
    /// Returns the 64-bit current progress at offset 32.
    /// </summary>
    internal unsafe static long WebBrowserProgressChangedEventArgs_GetCurrentProgress(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        return *(long*)((byte*)self + 32);
    }

    /// <summary>
    /// Returns the 64-bit maximum progress at offset 40. Together with the current value at offset
    /// 32, a caller can compute a completion fraction.
    /// </summary>
    internal unsafe static long WebBrowserProgressChangedEventArgs_GetMaximumProgress(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        return *(long*)((byte*)self + 40);
    }

    /// <summary>
    /// Each web-browser handler type adds nothing to ELEvent, so these constructors only run the
    /// ELEvent constructor on the same memory.
    /// </summary>
    internal unsafe static void OnCanGoBackChangedEventHandler_Construct(elsystem.windows.forms.OnCanGoBackChangedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnCanGoForwardChangedEventHandler_Construct(elsystem.windows.forms.OnCanGoForwardChangedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnDocumentCompletedEventHandler_Construct(elsystem.windows.forms.OnDocumentCompletedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnDocumentTitleChangedEventHandler_Construct(elsystem.windows.forms.OnDocumentTitleChangedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnNavigatedEventHandler_Construct(elsystem.windows.forms.OnNavigatedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnNavigatingEventHandler_Construct(elsystem.windows.forms.OnNavigatingEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnProgressChangedEventHandler_Construct(elsystem.windows.forms.OnProgressChangedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    internal unsafe static void OnStatusTextChangedEventHandler_Construct(elsystem.windows.forms.OnStatusTextChangedEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    /// <summary>
    /// Each CreateInstance gives ELRuntime.CreateEvent the matching constructor above and returns
    /// its result code unchanged.
    /// </summary>
    internal unsafe static int OnCanGoBackChangedEventHandler_CreateInstance(elsystem.windows.forms.OnCanGoBackChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnCanGoBackChangedEventHandler*, void>)&OnCanGoBackChangedEventHandler_Construct);
    }

    internal unsafe static int OnCanGoForwardChangedEventHandler_CreateInstance(elsystem.windows.forms.OnCanGoForwardChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnCanGoForwardChangedEventHandler*, void>)&OnCanGoForwardChangedEventHandler_Construct);
    }

    internal unsafe static int OnDocumentCompletedEventHandler_CreateInstance(elsystem.windows.forms.OnDocumentCompletedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnDocumentCompletedEventHandler*, void>)&OnDocumentCompletedEventHandler_Construct);
    }

    internal unsafe static int OnDocumentTitleChangedEventHandler_CreateInstance(elsystem.windows.forms.OnDocumentTitleChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnDocumentTitleChangedEventHandler*, void>)&OnDocumentTitleChangedEventHandler_Construct);
    }

    internal unsafe static int OnNavigatedEventHandler_CreateInstance(elsystem.windows.forms.OnNavigatedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnNavigatedEventHandler*, void>)&OnNavigatedEventHandler_Construct);
    }

    internal unsafe static int OnNavigatingEventHandler_CreateInstance(elsystem.windows.forms.OnNavigatingEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnNavigatingEventHandler*, void>)&OnNavigatingEventHandler_Construct);
    }

    internal unsafe static int OnProgressChangedEventHandler_CreateInstance(elsystem.windows.forms.OnProgressChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnProgressChangedEventHandler*, void>)&OnProgressChangedEventHandler_Construct);
    }

    internal unsafe static int OnStatusTextChangedEventHandler_CreateInstance(elsystem.windows.forms.OnStatusTextChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnStatusTextChangedEventHandler*, void>)&OnStatusTextChangedEventHandler_Construct);
    }
}
