using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
namespace std
{
  [StructLayout(LayoutKind.Sequential, Size = 28)]
  [NativeCppClass]
  [UnsafeValueType]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct xstring
  {
    [SpecialName]
    public static unsafe void CopyConstruct(xstring* Format, xstring* a2)
    {
      *(int*)((ulong)Format + 20uL) = 15;
      *(int*)((ulong)Format + 16uL) = 0;
      *(sbyte*)Format = 0;
      Module1.Assign(Format, a2, 0, uint.MaxValue);
    }

    [SpecialName]
    public static unsafe void Destroy(xstring* a1)
    {
      if (16u <= (uint)*(int*)((ulong)a1 + 20uL))
      {
        Module1.delete(*(int*)a1);
      }
      *(int*)((ulong)a1 + 16uL) = 0;
      *(int*)((ulong)a1 + 20uL) = 15;
      *(sbyte*)a1 = 0;
    }
  }

  [MiscellaneousBits(64)]
  [NativeCppClass]
  [DebugInfoInPDB]
  internal struct yvalue_type
  {
    [SpecialName]
    public static unsafe void CopyConstruct(yvalue_type* a, yvalue_type* a2)
    {
    }
  }
}
