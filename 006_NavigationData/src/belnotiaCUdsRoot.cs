/*
 * Gives managed code copy and destroy entry points for an 8-byte native value. Each one forwards
 * its pointers to Module1.CopyUdsRoot or Module1.ReleaseUdsRoot.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
public struct belnotiaCUdsRoot
{
  [SpecialName]
  public static unsafe void CopyFrom(belnotiaCUdsRoot* self, belnotiaCUdsRoot* from)
  {
    Module1.CopyUdsRoot(self, from);
  }

  [SpecialName]
  public static unsafe void Destroy(belnotiaCUdsRoot* self)
  {
    Module1.ReleaseUdsRoot(self);
  }
}
