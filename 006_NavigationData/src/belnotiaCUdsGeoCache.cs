/*
 * Gives managed code copy and destroy entry points for an 8-byte native value. Each one forwards
 * its pointers to Module1.CopyGeoCache or Module1.ReleaseGeoCache.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct belnotiaCUdsGeoCache
{
  [SpecialName]
  public static unsafe void CopyFrom(belnotiaCUdsGeoCache* self, belnotiaCUdsGeoCache* from)
  {
    Module1.CopyGeoCache(self, from);
  }

  [SpecialName]
  public static unsafe void Destroy(belnotiaCUdsGeoCache* self)
  {
    Module1.ReleaseGeoCache(self);
  }
}
