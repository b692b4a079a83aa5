/*
 * Exposes a 4-byte native value to managed code, with Destroy forwarding its pointer to
 * Module1.DestroySavedRouteType.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct belnotiaSavedRouteType_t
{
  [SpecialName]
  public static unsafe void Destroy(belnotiaSavedRouteType_t* self)
  {
    Module1.DestroySavedRouteType(self);
  }
}
