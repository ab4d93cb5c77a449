/*
 * A four-byte value type that is treated as a CString for copy and destruction, forwarding both
 * operations to Module1 through pointer casts.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CTSString
{
    /// <summary>
    /// Target must point at uninitialised storage; source stays unchanged.
    /// </summary>
    [SpecialName]
    public unsafe static void CopyConstruct(CTSString* target, CTSString* source)
    {
        Module1.CString_CopyConstruct((CString*)target, (CString*)source);
    }

    [SpecialName]
    public unsafe static void Destruct(CTSString* target)
    {
        Module1.CString_Destroy((CString*)target);
    }
}
