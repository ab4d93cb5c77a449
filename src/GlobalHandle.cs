using System;
using System.Runtime.InteropServices;

// A managed object handed to native code as a void*: a GCHandle that keeps the object alive.
internal static unsafe class GlobalHandle
{
    public static void* set(object obj)
    {
        return (void*)GCHandle.ToIntPtr(GCHandle.Alloc(obj));
    }

    public static object get(void* handle)
    {
        return GCHandle.FromIntPtr((IntPtr)handle).Target;
    }
}
