// Stand-in for the EasyLanguage runtime (the host program that loads this library) and for the few
// Win32 calls its message path uses. Not the real runtime: it binds a handle to an EL object and its
// OnNotify function, queues the event codes that the controls' native entry points post for a handle
// (PostMessageW), and pumps them on the caller's thread (GetMessageW / DispatchMessageW), calling
// OnNotify(object, code) as the platform does on its EL thread. It also keeps the runtime's part of every EL
// object: memory below 2 GB (pointers live in 4-byte fields), the Object header (+0 release function
// index, +4 reference count), DotNetObject's managed handle (+28), strings, event objects with their
// subscribed handlers, and the few runtime classes (Color, Font, AnalysisTechnique, type descriptors).
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using elsystem;
using elsystem.windows.forms;

public struct tagMSG
{
    public unsafe void* hwnd;
    public uint message;
    public unsafe void* wParam;
    public unsafe void* lParam;
}

internal static unsafe class ELRuntime
{
    // The message an entry point posts to the handle's window: lParam is the event code.
    public const uint WM_ELNOTIFY = 0x401;

    private struct Binding
    {
        public void* Object;
        public nint OnNotify; // a function pointer (Mono can't keep delegate* fields in a generic's struct)
    }

    private static readonly Dictionary<uint, Binding> s_bindings = new Dictionary<uint, Binding>();
    internal static readonly Queue<tagMSG> s_queue = new Queue<tagMSG>();

    // The host binds the handle it gives a control (SetELHandle) to the EL object and its OnNotify.
    public static void Bind(uint handle, void* elObject, delegate*<void*, int, void> onNotify)
    {
        lock (s_bindings)
        {
            s_bindings[handle] = new Binding { Object = elObject, OnNotify = (nint)onNotify };
        }
    }

    internal static bool TryGetBinding(uint handle, out void* elObject, out delegate*<void*, int, void> onNotify)
    {
        lock (s_bindings)
        {
            bool found = s_bindings.TryGetValue(handle, out Binding binding);
            elObject = binding.Object;
            onNotify = (delegate*<void*, int, void>)binding.OnNotify;
            return found;
        }
    }

    [DllImport("libc")]
    private static extern void* mmap(void* addr, nuint length, int prot, int flags, int fd, nint offset);

    [DllImport("libc")]
    private static extern int munmap(void* addr, nuint length);

    private const uint HeapSize = 64u << 20;
    private static byte* s_heap, s_top;
    private static readonly Dictionary<uint, Stack<uint>> s_free = new Dictionary<uint, Stack<uint>>();
    private static readonly List<nint> s_releases = new List<nint> { 0 };
    private static readonly Dictionary<uint, List<nint>> s_handlers = new Dictionary<uint, List<nint>>();

    // Zeroed memory below 2 GB from one MAP_32BIT region: 8-byte blocks with their size in front.
    public static void* Alloc(uint size)
    {
        lock (s_free)
        {
            if (s_heap == null)
            {
                // MAP_PRIVATE | MAP_ANONYMOUS at a low hint (MAP_32BIT is x86-64 only); the hint is kept if free.
                for (ulong hint = 0x10000000; s_heap == null && hint < 0x70000000; hint += 0x10000000)
                {
                    byte* region = (byte*)mmap((void*)hint, HeapSize, 3, 0x22, -1, 0);
                    if ((nint)region != -1 && (ulong)region + HeapSize <= 0x7fffffffUL)
                    {
                        s_heap = s_top = region;
                    }
                    else if ((nint)region != -1)
                    {
                        munmap(region, HeapSize);
                    }
                }
                if (s_heap == null)
                {
                    throw new System.OutOfMemoryException("no memory below 2 GB");
                }
            }
            size = (size + 7u) & ~7u;
            byte* block;
            if (s_free.TryGetValue(size, out Stack<uint> list) && list.Count > 0)
            {
                block = (byte*)list.Pop();
            }
            else
            {
                if (s_top + size + 8 > s_heap + HeapSize)
                {
                    throw new System.OutOfMemoryException();
                }
                block = s_top + 8;
                s_top += size + 8;
                *(uint*)(block - 8) = size;
            }
            for (uint i = 0; i < size / 8; i++) ((ulong*)block)[i] = 0;
            return block;
        }
    }

    public static uint SizeOf(void* block) => *(uint*)((byte*)block - 8);

    public static void Free(void* block)
    {
        if (block == null)
        {
            return;
        }
        lock (s_free)
        {
            if (!s_free.TryGetValue(SizeOf(block), out Stack<uint> list))
            {
                s_free[SizeOf(block)] = list = new Stack<uint>();
            }
            list.Push((uint)block);
        }
    }

    // A new EL object of the size with no references yet; finalRelease runs when the last one goes.
    public static Object* New(uint size, void* finalRelease)
    {
        Object* obj = (Object*)Alloc(size);
        lock (s_releases)
        {
            int index = s_releases.IndexOf((nint)finalRelease);
            if (index < 0)
            {
                index = s_releases.Count;
                s_releases.Add((nint)finalRelease);
            }
            *(int*)obj = index;
        }
        return obj;
    }

    // The host's and the library's CreateInstance: allocate, construct, final-construct, add a reference.
    public static int Create(Object** ppRetVal, uint size, void* construct, void* finalConstruct, void* finalRelease)
    {
        Object* obj = New(size, finalRelease);
        if (construct != null) ((delegate*<void*, void>)construct)(obj);
        if (finalConstruct != null) ((delegate*<void*, void>)finalConstruct)(obj);
        Module1.AssignReference(ppRetVal, obj);
        return 1;
    }

    public static int RefCount(void* obj) => *(int*)((byte*)obj + 4);

    internal static void Release(Object* obj)
    {
        if (obj == null || Interlocked.Decrement(ref *(int*)((byte*)obj + 4)) != 0)
        {
            return;
        }
        nint finalRelease;
        lock (s_releases) finalRelease = s_releases[*(int*)obj];
        if (finalRelease != 0) ((delegate*<void*, void>)finalRelease)(obj);
        lock (s_handlers) s_handlers.Remove((uint)obj);
        Free(obj);
    }

    // An EL script's handler method subscribes to an EL event object (what `Click += OnClick` does).
    public static void Subscribe(void* elEvent, delegate*<void*, void*, void> handler)
    {
        lock (s_handlers)
        {
            if (!s_handlers.TryGetValue((uint)elEvent, out List<nint> list))
            {
                s_handlers[(uint)elEvent] = list = new List<nint>();
            }
            list.Add((nint)handler);
        }
    }

    // Raises an EL event object: every subscribed handler runs with the sender and the args.
    public static void Raise(void* elEvent, void* sender, void* args)
    {
        List<nint> list;
        lock (s_handlers)
        {
            if (elEvent == null || !s_handlers.TryGetValue((uint)elEvent, out list)) return;
            list = new List<nint>(list);
        }
        foreach (nint handler in list)
        {
            ((delegate*<void*, void*, void>)handler)(sender, args);
        }
    }

    // The event object an event getter creates (the On*EventHandler_CreateInstance functions).
    public static int CreateEvent(void* ppRetVal, void* construct)
    {
        return Create((Object**)ppRetVal, 32u, construct, null, null);
    }

    // The EL thread's loop: dispatches every message posted so far; returns how many.
    public static int Pump()
    {
        int count = 0;
        tagMSG msg;
        while (Pending() > 0 && Module1.GetMessage(&msg, null, 0, 0) > 0)
        {
            Module1.DispatchMessage(&msg);
            count++;
        }
        return count;
    }

    internal static int Pending()
    {
        lock (s_queue)
        {
            return s_queue.Count;
        }
    }
}

internal partial class Module1
{
    // Win32's message queue, as the runtime stand-in keeps it: one queue for the process.
    internal static unsafe int PostMessageW(void* hWnd, uint Msg, void* wParam, void* lParam)
    {
        // Always succeeds: hWnd is only a key and is never checked as a window, unlike Win32,
        // which fails for an invalid handle.
        lock (ELRuntime.s_queue)
        {
            ELRuntime.s_queue.Enqueue(new tagMSG { hwnd = hWnd, message = Msg, wParam = wParam, lParam = lParam });
            Monitor.PulseAll(ELRuntime.s_queue);
        }
        return 1;
    }

    // Waits for the next message; -1 (GetMessage's error) when none comes within five seconds.
    internal static unsafe int GetMessageW(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
        // Win32's GetMessage waits with no time limit and filters by window and message range;
        // here every argument but lpMsg is ignored.
        lock (ELRuntime.s_queue)
        {
            while (ELRuntime.s_queue.Count == 0)
            {
                if (!Monitor.Wait(ELRuntime.s_queue, 5000))
                {
                    return -1;
                }
            }
            *lpMsg = ELRuntime.s_queue.Dequeue();
            return lpMsg->message == 0x12 ? 0 : 1;
        }
    }

    // Calls the OnNotify of the EL object bound to the message's window with the posted event code.
    internal static unsafe int DispatchMessageW(tagMSG* lpMsg)
    {
        // Any other message, or one for an unbound handle, is dropped and 0 returned; Win32 would
        // hand it to the window's procedure and return its result.
        if (lpMsg->message == ELRuntime.WM_ELNOTIFY
            && ELRuntime.TryGetBinding((uint)lpMsg->hwnd, out void* elObject, out delegate*<void*, int, void> onNotify))
        {
            s_current = lpMsg;
            onNotify(elObject, (int)lpMsg->lParam);
        }
        return 0;
    }

    [System.ThreadStatic] internal static unsafe tagMSG* s_current;

    // MFC's AfxGetCurrentMessage: the message being dispatched (an OnNotify reads its wParam).
    internal static unsafe tagMSG* AfxGetCurrentMessage() => s_current;

    private static unsafe void Notify(uint handle, int code, int wParam = 0)
    {
        PostMessageW((void*)handle, ELRuntime.WM_ELNOTIFY, (void*)wParam, (void*)code);
    }

    // The native entry points the controls call with their EL handle; each posts its event code.
    internal static void NotifyClick(uint handle) => Notify(handle, 1);                           // click
    internal static void NotifySelectedIndexChanged(uint handle) => Notify(handle, 2);            // selected index changed
    internal static void NotifyValueChanged(uint handle) => Notify(handle, 3);                    // value changed
    internal static void NotifyScroll(uint handle) => Notify(handle, 4);                          // slider scroll
    internal static void NotifyResize(uint handle) => Notify(handle, 5);                          // form resize
    internal static void NotifyPageChanging(uint handle, int index) => Notify(handle, 14, index); // tab page deselected (changing)
    internal static void NotifyPageChanged(uint handle) => Notify(handle, 15);                    // tab page selected (changed)
    internal static void NotifyMouseHover(uint handle) => Notify(handle, 16);                     // chart mouse hover
    internal static void NotifyMouseMove(uint handle) => Notify(handle, 17);                      // chart mouse move
    internal static void NotifyMouseDown(uint handle) => Notify(handle, 18);                      // chart mouse down
    internal static void NotifyMouseUp(uint handle) => Notify(handle, 19);                        // chart mouse up
    internal static void NotifyClosing(uint handle) => Notify(handle, 20);                        // form closing
    internal static void NotifyActivated(uint handle) => Notify(handle, 21);                      // form activated
    internal static void NotifyFileOk(uint handle) => Notify(handle, 22);                         // file dialog FileOk
    internal static void NotifyHelpRequest(uint handle) => Notify(handle, 23);                    // file dialog HelpRequest
    internal static void OnCellClick(uint handle) => Notify(handle, 25);                          // DataGridView cell click
}

// The runtime's exports that Module1 calls: objects and references, strings, events, runtime classes.
internal unsafe partial class Module1
{
    internal static void* AllocRuntimeString(uint size) => ELRuntime.Alloc(size);
    internal static void FreeRuntimeString(long text) => ELRuntime.Free((void*)text);
    internal static void Object_Release(Object* obj) => ELRuntime.Release(obj);

    // Assigns a reference held in a 4-byte field: adds one to the new object, releases the old one.
    internal static void AssignReference(Object** target, Object* value)
    {
        if (value != null) Interlocked.Increment(ref *(int*)((byte*)value + 4));
        Object* old = (Object*)*(uint*)target;
        *(uint*)target = (uint)value;
        Object_Release(old);
    }

    internal static void AssignReference(Object** target, int value) => AssignReference(target, (Object*)(uint)value);

    // Object, EventArgs, ELEvent, ELComponent, DotNetObject: construct, final-construct, final-release.
    internal static void Object_Construct(Object* self) => *(int*)((byte*)self + 4) = 0;
    internal static void Object_FinalConstruct(Object* self) => Object_Construct(self);
    internal static void Object_FinalRelease(Object* self) { }
    internal static void EventArgs_FinalConstruct(elsystem.EventArgs* self) { }
    internal static void ELEvent_Construct(ELEvent* self) => Object_Construct((Object*)self);
    internal static void ELComponent_Construct(ELComponent* self) => Object_Construct((Object*)self);
    internal static void DotNetObject_Construct(DotNetObject* self) { Object_Construct((Object*)self); *(int*)((byte*)self + 28) = 0; }
    internal static void DotNetObject_FinalConstruct(DotNetObject* self) { }

    // Frees the managed object's GlobalHandle that the host put at +28.
    internal static void DotNetObject_FinalRelease(DotNetObject* self)
    {
        int handle = *(int*)((byte*)self + 28);
        if (handle != 0) GCHandle.FromIntPtr((System.IntPtr)handle).Free();
        *(int*)((byte*)self + 28) = 0;
    }

    // Event objects: create one in the field (the getters), raise one (OnNotify, Raise*).
    internal static int OnClickEventHandler_CreateInstance(OnClickEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnSelectedIndexChangedEventHandler_CreateInstance(OnSelectedIndexChangedEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnValueChangedEventHandler_CreateInstance(OnValueChangedEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnLinkClickedEventHandler_CreateInstance(OnLinkClickedEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnTabPageChangedEventHandler_CreateInstance(OnTabPageChangedEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnResizeEventHandler_CreateInstance(OnResizeEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnCellClickEventHandler_CreateInstance(OnCellClickEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnChartClickEventHandler_CreateInstance(OnChartClickEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnMouseDownEventHandler_CreateInstance(OnMouseDownEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnMouseMoveEventHandler_CreateInstance(OnMouseMoveEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnChartMouseHoverEventHandler_CreateInstance(OnChartMouseHoverEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static int OnMouseUpEventHandler_CreateInstance(OnMouseUpEventHandler** pp) => ELRuntime.CreateEvent(pp, (delegate*<ELEvent*, void>)&ELEvent_Construct);
    internal static void OnClickEventHandler_Raise(OnClickEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnClickEventHandler_Raise(uint h, Object* sender, int e) => ELRuntime.Raise((void*)h, sender, (void*)e);
    internal static void OnSelectedIndexChangedEventHandler_Raise(OnSelectedIndexChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnSelectedIndexChangedEventHandler_Raise(uint h, Object* sender, int e) => ELRuntime.Raise((void*)h, sender, (void*)e);
    internal static void OnValueChangedEventHandler_Raise(OnValueChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnValueChangedEventHandler_Raise(uint h, Object* sender, int e) => ELRuntime.Raise((void*)h, sender, (void*)e);
    internal static void OnLinkClickedEventHandler_Raise(uint h, Object* sender, int e) => ELRuntime.Raise((void*)h, sender, (void*)e);
    internal static void OnEventHandler_Raise(uint h, Object* sender, int e) => ELRuntime.Raise((void*)h, sender, (void*)e);
    internal static void OnResizeEventHandler_Raise(OnResizeEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnCanGoBackChangedEventHandler_Raise(OnCanGoBackChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnCanGoForwardChangedEventHandler_Raise(OnCanGoForwardChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnDocumentCompletedEventHandler_Raise(OnDocumentCompletedEventHandler* h, Object* sender, WebBrowserDocumentCompletedEventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnDocumentTitleChangedEventHandler_Raise(OnDocumentTitleChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnNavigatedEventHandler_Raise(OnNavigatedEventHandler* h, Object* sender, WebBrowserNavigatedEventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnNavigatingEventHandler_Raise(OnNavigatingEventHandler* h, Object* sender, WebBrowserNavigatingEventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnProgressChangedEventHandler_Raise(OnProgressChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);
    internal static void OnStatusTextChangedEventHandler_Raise(OnStatusTextChangedEventHandler* h, Object* sender, elsystem.EventArgs* e) => ELRuntime.Raise(h, sender, e);

    // Runtime classes the forms create: Color (ARGB at +28), Font, the running AnalysisTechnique.
    internal static void Color_CreateInstance(elsystem.drawing.Color** pp) => ELRuntime.Create((Object**)pp, 32u, (delegate*<Object*, void>)&Object_Construct, null, null);
    internal static void Color_SetArgb(elsystem.drawing.Color* color, int argb) => *(int*)((byte*)color + 28) = argb;
    internal static void Font_CreateInstance(elsystem.drawing.Font** pp) => ELRuntime.Create((Object**)pp, 32u, (delegate*<Object*, void>)&Object_Construct, null, null);
    internal static void AnalysisTechnique_GetRunning(AnalysisTechnique** pp) => ELRuntime.Create((Object**)pp, 32u, (delegate*<Object*, void>)&Object_Construct, null, null);

    // Collection type descriptors: the described instance at +28.
    internal static void CollectionTypeDescriptor_Construct(elsystem.elcomponentmodel.CollectionTypeDescriptor* self) => Object_Construct((Object*)self);
    internal static void CollectionTypeDescriptor_FinalConstruct(elsystem.elcomponentmodel.CollectionTypeDescriptor* self) { }
    internal static void CollectionTypeDescriptor_FinalRelease(elsystem.elcomponentmodel.CollectionTypeDescriptor* self) => CollectionTypeDescriptor_ReleaseInstance(self);
    internal static void CollectionTypeDescriptor_ReleaseInstance(elsystem.elcomponentmodel.CollectionTypeDescriptor* self) => AssignReference((Object**)((byte*)self + 28), null);
    internal static sbyte* CollectionTypeDescriptor_GetTypeName(elsystem.elcomponentmodel.CollectionTypeDescriptor* self, bool fullName) => GetStrRes(fullName ? 2 : 1);
    internal static int CollectionTypeDescriptor_GetCompletionNames(elsystem.elcomponentmodel.CollectionTypeDescriptor* self, elsystem.collections.Vector* vCompNames, elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal)
    {
        AssignReference((Object**)ppRetVal, (Object*)vCompNames);
        return 1;
    }
    internal static int BaseTypeDescriptor_GetInstance(elsystem.elcomponentmodel.BaseTypeDescriptor* self, Object** ppRetVal)
    {
        AssignReference(ppRetVal, *(int*)((byte*)self + 28));
        return 1;
    }

    // The runtime's string resources (no resource file here: the id's name, made once per id).
    private static readonly Dictionary<int, nint> s_resources = new Dictionary<int, nint>();
    internal static sbyte* GetStrRes(int id)
    {
        lock (s_resources)
        {
            if (!s_resources.TryGetValue(id, out nint text))
            {
                s_resources[id] = text = (nint)Marshal.StringToHGlobalAnsi("IDS_" + id);
            }
            return (sbyte*)text;
        }
    }
    internal static sbyte* GetStringResource(int id) => GetStrRes(id);

    // The thread's CTlsString (a char* in its first 4 bytes) that string getters return through.
    [System.ThreadStatic] private static CTlsString* s_tls;
    internal static CTlsString* GetTlsString() => s_tls != null ? s_tls : (s_tls = (CTlsString*)ELRuntime.Alloc(8));
    internal static void FreeTlsString()
    {
        if (s_tls != null) TlsStringDeletingDestructor(s_tls, 1u);
        s_tls = null;
    }

    // The hidden message window each EL control gets, and where the control keeps it (+32).
    private static int s_windows;
    internal static HiddenMsgWindow* HiddenMsgWindow_Construct(HiddenMsgWindow* self)
    {
        *(int*)self = Interlocked.Increment(ref s_windows);
        return self;
    }
    internal static void Control_SetHiddenMsgWindow(Control* control, HiddenMsgWindow* window) => *(int*)((byte*)control + 32) = (int)window;

    // The series index a collection hands out (+36 of the EL ChartSeries).
    internal static void ChartSeries_SetIndex(ChartSeries* series, int index) => *(int*)((byte*)series + 36) = index;

    // The symbol list of the SymbolListDialog: count, then a growing array of CTSString.
    internal static std.CTSStringVector* CTSStringVectorConstruct(std.CTSStringVector* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = (int)ELRuntime.Alloc(64);
        return self;
    }
    internal static uint CTSStringVectorSize(int list) => *(uint*)list;
    internal static void CTSStringVectorPushBack(int list, CTSString* symbol)
    {
        int count = *(int*)list;
        int* items = (int*)*(int*)(list + 4);
        if ((uint)(count + 1) * 4 > ELRuntime.SizeOf(items))
        {
            int* grown = (int*)ELRuntime.Alloc((uint)count * 8);
            System.Buffer.MemoryCopy(items, grown, count * 4, count * 4);
            ELRuntime.Free(items);
            *(int*)(list + 4) = (int)(items = grown);
        }
        CTSString.CopyConstruct((CTSString*)(items + count), symbol);
        *(int*)list = count + 1;
    }
    internal static void CTSStringVectorClear(int list)
    {
        int* items = (int*)*(int*)(list + 4);
        for (int i = 0; i < *(int*)list; i++) CString_Destroy((ATL.CString*)(items + i));
        *(int*)list = 0;
    }
}
