/*
 * Gives managed code copy and destroy entry points for an 8-byte native value. Each one forwards
 * its pointers to Module1.CopyRoute or Module1.ReleaseRoute.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct belnotiaCUdsRoute
{
  [SpecialName]
  public static unsafe void CopyFrom(belnotiaCUdsRoute* self, belnotiaCUdsRoute* from)
  {
    Module1.CopyRoute(self, from);
  }

  [SpecialName]
  public static unsafe void Destroy(belnotiaCUdsRoute* self)
  {
    Module1.ReleaseRoute(self);
  }
}
