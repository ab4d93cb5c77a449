// Stand-in for the EasyLanguage runtime (the host program that loads this library) and for the few
// Win32 calls its message path uses. Not the real runtime: it binds a handle to an EL object and its
// OnNotify function, queues the event codes that the controls' native entry points post for a handle
// (PostMessageW), and pumps them on the caller's thread (GetMessageW / DispatchMessageW), calling
// OnNotify(object, code) as the platform does on its EL thread.
using System.Collections.Generic;
using System.Threading;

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
        public System.IntPtr OnNotify; // delegate*<void*, int, void>: Mono's generics don't take function pointer fields
    }

    private static readonly Dictionary<uint, Binding> s_bindings = new Dictionary<uint, Binding>();
    internal static readonly Queue<tagMSG> s_queue = new Queue<tagMSG>();

    // The host binds the handle it gives a control (SetELHandle) to the EL object and its OnNotify.
    public static void Bind(uint handle, void* elObject, delegate*<void*, int, void> onNotify)
    {
        lock (s_bindings)
        {
            s_bindings[handle] = new Binding { Object = elObject, OnNotify = (System.IntPtr)onNotify };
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

    // The EL thread's loop: dispatches every message posted so far; returns how many.
    public static int Pump()
    {
        int count = 0;
        tagMSG msg;
        while (Pending() > 0 && Module1.GetMessageW(&msg, null, 0, 0) > 0)
        {
            Module1.DispatchMessageW(&msg);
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
        if (lpMsg->message == ELRuntime.WM_ELNOTIFY
            && ELRuntime.TryGetBinding((uint)lpMsg->hwnd, out void* elObject, out delegate*<void*, int, void> onNotify))
        {
            onNotify(elObject, (int)lpMsg->lParam);
        }
        return 0;
    }

    private static unsafe void Notify(uint handle, int code, int wParam = 0)
    {
        PostMessageW((void*)handle, ELRuntime.WM_ELNOTIFY, (void*)wParam, (void*)code);
    }

    // The native entry points the controls call with their EL handle; each posts its event code.
    internal static void llk(uint handle) => Notify(handle, 1);         // click
    internal static void llp(uint handle) => Notify(handle, 2);         // selected index changed
    internal static void lls(uint handle) => Notify(handle, 3);         // value changed
    internal static void lmf(uint handle) => Notify(handle, 4);         // slider scroll
    internal static void llu(uint handle) => Notify(handle, 5);         // form resize
    internal static void lmh(uint handle, int index) => Notify(handle, 14, index); // tab page deselected (changing)
    internal static void lmg(uint handle) => Notify(handle, 15);        // tab page selected (changed)
    internal static void lll(uint handle) => Notify(handle, 16);        // chart mouse hover
    internal static void llm(uint handle) => Notify(handle, 17);        // chart mouse move
    internal static void lln(uint handle) => Notify(handle, 18);        // chart mouse down
    internal static void llo(uint handle) => Notify(handle, 19);        // chart mouse up
    internal static void llt(uint handle) => Notify(handle, 20);        // form closing
    internal static void llv(uint handle) => Notify(handle, 21);        // form activated
    internal static void lky(uint handle) => Notify(handle, 22);        // file dialog FileOk
    internal static void lkz(uint handle) => Notify(handle, 23);        // file dialog HelpRequest
    internal static void OnCellClick(uint handle) => Notify(handle, 25); // DataGridView cell click
}
