/*
 * Exposes a 4-byte native value to managed code, with Destroy forwarding its pointer to
 * Module1.DestroyCategoryType.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct belnotiaCategoryType_t
{
  [SpecialName]
  public static unsafe void Destroy(belnotiaCategoryType_t* self)
  {
    Module1.DestroyCategoryType(self);
  }
}
