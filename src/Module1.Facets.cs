/*
 * Keeps a singly linked list of locale facets so they can be destroyed at shutdown. Each node is
 * eight bytes: the next pointer at offset 0 and the facet pointer at offset 4, both stored as
 * 32-bit ints. RegisterFacet pushes onto FacetListHead, RegisterFacetCleanup arranges for
 * RunFacetCleanup to run through _atexit_m_appdomain, and DestroyFacets empties the list under a
 * lock.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security;
using f;
using std;

internal partial class Module1
{
    internal unsafe static void DestroyFacets()
    {
        _Fac_node* ptr;
        int num;
        bool flag = false;
        num = 0;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The lock is taken inside a finally block so a thread abort cannot land between
            // acquiring it and setting flag.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Lockit_Lock(num);
                flag = true;
            }
            while (FacetListHead != null)
            {
                ptr = FacetListHead;
                // Unlink the head before destroying it so the list never points at freed memory.
                FacetListHead = (_Fac_node*)*(int*)ptr;
                DestroyFacetNode(ptr, 1u);
            }
            return;
        }
        finally
        {
            if (flag)
            {
                Lockit_Unlock(num);
            }
        }
    }

    /// <summary>
    /// Bit 0 of flags frees the node after running its destructor; the pointer is returned either
    /// way.
    /// </summary>
    internal unsafe static void* DestroyFacetNode(_Fac_node* node, uint flags)
    {
        FacetNodeDestructor(node);
        if ((flags & 1u) != 0)
        {
            delete(node);
        }
        return node;
    }

    internal unsafe static void RegisterFacetCleanup()
    {
        _atexit_m_appdomain((delegate*<void>)(&RunFacetCleanup));
    }

    internal static void RunFacetCleanup()
    {
        DestroyFacets();
    }

    internal unsafe static void RegisterFacet(locale.facet* facet)
    {
        // Eight bytes matches the two 32-bit fields written below.
        _Fac_node* ptr = (_Fac_node*)@new(8u);
        bool flag = false;
        _Fac_node* created;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)FacetListHead;
                *(int*)((nint)ptr + 4) = (int)facet;
                created = ptr;
                flag = true;
            }
            else
            {
                created = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr);
            }
        }
        FacetListHead = created;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The pointer value is read as a metadata token, resolved against this module, and
        // replaced by that method's callable entry address.
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
    }
}
