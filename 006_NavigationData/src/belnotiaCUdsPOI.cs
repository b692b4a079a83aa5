/*
 * Exposes copy and destroy operations for an 8-byte native value. Each one passes its pointers
 * straight to Module1.CopyPoi or Module1.ReleasePoi.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct belnotiaCUdsPOI
{
  [SpecialName]
  public static unsafe void CopyFrom(belnotiaCUdsPOI* self, belnotiaCUdsPOI* from)
  {
    Module1.CopyPoi(self, from);
  }

  [SpecialName]
  public static unsafe void Destroy(belnotiaCUdsPOI* self)
  {
    Module1.ReleasePoi(self);
  }
}
