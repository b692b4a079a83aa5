/*
 * Exposes a 4-byte native value to managed code, with Destroy forwarding its pointer to
 * Module1.DestroyViaPointType.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct belnotiaViaPointType_t
{
  [SpecialName]
  public static unsafe void Destroy(belnotiaViaPointType_t* self)
  {
    Module1.DestroyViaPointType(self);
  }
}
