using System.Collections.Generic;

// Binds handles in the runtime stand-in to a recording OnNotify: what a control's event posts reaches
// it through the runtime's pump as (handle, code).
internal static unsafe class Runtime
{
    private static readonly List<(uint Handle, int Code)> s_seen = new List<(uint, int)>();
    private static uint s_next = 1000;

    private static void Record(void* elObject, int code)
    {
        s_seen.Add(((uint)elObject, code));
    }

    // A new handle bound to the recorder; what earlier tests left posted is pumped away first.
    public static uint Handle()
    {
        ELRuntime.Pump();
        uint handle = ++s_next;
        // The handle doubles as the object pointer, so Record gets the handle back by casting the
        // pointer.
        ELRuntime.Bind(handle, (void*)handle, &Record);
        return handle;
    }

    // Pumps what was posted and returns what reached OnNotify, in order.
    public static List<(uint Handle, int Code)> Pump()
    {
        // Cleared first so the list holds only what this pump delivers.
        s_seen.Clear();
        ELRuntime.Pump();
        return new List<(uint, int)>(s_seen);
    }
}
