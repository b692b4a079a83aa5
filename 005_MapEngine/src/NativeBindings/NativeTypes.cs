/*
 * Declares fieldless placeholder structs under the NativeBindings namespaces so that managed code
 * can hold typed pointers to these native types. StructLayout Size 1 makes sizeof report 1, so T*
 * + n moves n bytes. Being fieldless, none of them can be read by member name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

// Native structures of the map engine, C++ namespace NativeBindings. The code reaches them only through
// pointers and raw offsets, so they are opaque here.
namespace NativeBindings
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AnsiBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CComBSTR
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CComVariant
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CFileTimeSpan
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct COleDateTime
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CTime
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct FieldPointer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct NativeHandle
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct StackBuffer
    {
    }
}

namespace NativeBindings._ATL_SAFE_ALLOCA_IMPL
{
    /// <summary>
    /// The inner struct is named SafeAllocaBuffer.CAtlSafeAllocBufferNode, in the
    /// NativeBindings._ATL_SAFE_ALLOCA_IMPL namespace. Nesting adds no fields, so the outer struct
    /// stays one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct SafeAllocaBuffer
    {
        [StructLayout(LayoutKind.Sequential, Size = 1)]
        [NativeCppClass]
        [MiscellaneousBits(64)]
        [DebugInfoInPDB]
        public struct CAtlSafeAllocBufferNode
        {
        }
    }
}
