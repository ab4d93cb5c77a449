/*
 * Static helpers that work on a raw 28-byte value laid out in sequence. CopyConstruct resets the
 * target's fields at offsets 0, 16 and 20, then copies from the source through Module1.Assign.
 * Destroy frees the pointer stored at offset 0 only when the int at offset 20 is 16 or more, then
 * resets the same fields.
 */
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
    public static unsafe void CopyConstruct(xstring* self, xstring* source)
    {
      *(int*)((byte*)self + 20) = 15;
      *(int*)((byte*)self + 16) = 0;
      *(sbyte*)self = 0;
      Module1.Assign(self, source, 0, uint.MaxValue);
    }

    [SpecialName]
    public static unsafe void Destroy(xstring* self)
    {
      if (16u <= (uint)*(int*)((byte*)self + 20))
      {
        Module1.delete(*(int*)self);
      }
      *(int*)((byte*)self + 16) = 0;
      *(int*)((byte*)self + 20) = 15;
      *(sbyte*)self = 0;
    }
  }

  [MiscellaneousBits(64)]
  [NativeCppClass]
  [DebugInfoInPDB]
  internal struct yvalue_type
  {
    /// <summary>
    /// Copying this type does nothing.
    /// </summary>
    [SpecialName]
    public static unsafe void CopyConstruct(yvalue_type* self, yvalue_type* source)
    {
    }
  }
}
