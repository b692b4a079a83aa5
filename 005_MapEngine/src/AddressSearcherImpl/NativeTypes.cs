/*
 * Declares empty value types that stand for native address-search, place-search, collage and field
 * structures, so that managed signatures can take pointers to them. None of them has fields or
 * methods; the only member of any of them is a nested enum in AddressSearcherCmp.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

// Native structures of the map engine, C++ namespace AddressSearcherImpl. The code reaches them only through
// pointers and raw offsets, so they are opaque here.
namespace AddressSearcherImpl
{
    /// <summary>
    /// Size = 1 gives each empty struct a size, so sizeof is one byte and pointer arithmetic on
    /// these types steps one byte at a time, not by the native size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressGroupsVec
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressInfoVec
    {
    }

    /// <summary>
    /// The only managed content here is the nested Side enum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressSearcherCmp
    {
        /// <summary>
        /// The side of a comparison a comparator is bound to, once a first difference decided it.
        /// </summary>
        internal enum Side
        {
            /// <summary>
            /// Undefined has the value 0, so a default-initialized Side reads as undecided.
            /// </summary>
            Undefined,
            Left,
            Right
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressSearcherGroup
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressSearcherMain
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressSearcherManager
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressString
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressStringKeeper
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct Collage
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct Collages
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CollagesKeeper
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct Field
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct Fields
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PartialSearch
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlacesInfo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlacesInfoVec
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlacesInfoVecImpl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlacesSearcherMain
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct TokenRestriction
    {
    }
}
