/*
 * Gives managed code copy and destroy entry points for an 8-byte native value. Each one forwards
 * its pointers to Module1.CopyTrack or Module1.ReleaseTrack.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct belnotiaCUdsTrack
{
  [SpecialName]
  public static unsafe void CopyFrom(belnotiaCUdsTrack* self, belnotiaCUdsTrack* from)
  {
    Module1.CopyTrack(self, from);
  }

  [SpecialName]
  public static unsafe void Destroy(belnotiaCUdsTrack* self)
  {
    Module1.ReleaseTrack(self);
  }
}
