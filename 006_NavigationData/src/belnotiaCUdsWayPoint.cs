/*
 * Gives managed code copy and destroy entry points for an 8-byte native value. Each one forwards
 * its pointers to Module1.CopyWayPoint or Module1.ReleaseWayPoint.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsWayPoint
{
  [SpecialName]
  public static unsafe void CopyFrom(belnotiaCUdsWayPoint* self, belnotiaCUdsWayPoint* from)
  {
    Module1.CopyWayPoint(self, from);
  }

  [SpecialName]
  public static unsafe void Destroy(belnotiaCUdsWayPoint* self)
  {
    Module1.ReleaseWayPoint(self);
  }
}
