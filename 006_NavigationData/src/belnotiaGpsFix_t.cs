/*
 * Exposes a 4-byte native value to managed code, with Destroy passing its pointer to
 * Module1.DestroyGpsFix.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct belnotiaGpsFix_t
{
  [SpecialName]
  public static unsafe void Destroy(belnotiaGpsFix_t* self)
  {
    Module1.DestroyGpsFix(self);
  }
}
