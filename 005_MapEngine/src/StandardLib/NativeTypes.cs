/*
 * Declares the native structures as field-less value types so that pointers to them can be typed
 * in managed code. Each uses sequential layout with an explicit size of one byte and carries the
 * same Microsoft.VisualC attributes, with NativeCppClass flagging it as a native C++ type. Because
 * sizeof is 1 for every one of them, pointer arithmetic and value copies act on a single byte, so
 * a typed pointer marks only where a native object starts. The types share no state and impose no
 * call order; MapNodeList is the only one that nests another type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

// Native structures of the map engine, C++ namespace StandardLib. The code reaches them only through
// pointers and raw offsets, so they are opaque here.
namespace StandardLib
{
    /// <summary>
    /// With no fields, managed code can read nothing through this type; it can only hold pointers
    /// to it and pass them on, and sizeof(AddressAllocator) is 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressAllocator
    {
    }

    /// <summary>
    /// This is a separate type from AddressAllocator, so an AddressAllocator* does not convert to
    /// an AddressAllocatorHolder* without an explicit cast, which keeps the two pointer kinds apart
    /// at compile time.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressAllocatorHolder
    {
    }

    /// <summary>
    /// AddressConstIterator and AddressIterator are distinct structs, and C# allows no implicit
    /// conversion between their pointer types, so code that mixes the const and non-const forms
    /// needs an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressInfoConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressInfoIterator
    {
    }

    /// <summary>
    /// sizeof(AddressInfoPtrPair) is 1, so p + 1 on an AddressInfoPtrPair* moves one byte; walking
    /// an array of native pairs needs the native element size, which this declaration does not
    /// carry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressInfoPtrPair
    {
    }

    /// <summary>
    /// A default AddressInfoVec value is its single byte set to zero, and as a value type it has no
    /// null, so an absent vector has to be shown by a null AddressInfoVec* instead.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressInfoVec
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressIteratorHolder
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AddressRawVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct Allocator
    {
    }

    /// <summary>
    /// Allocator2 has exactly the same layout as Allocator but is a different type, so a method
    /// that takes an Allocator* cannot be handed an Allocator2* without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct Allocator2
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AllocatorHolder
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AllocatorRebind
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AllocatorRef
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct AllocatorTag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CheckedIteratorBase
    {
    }

    /// <summary>
    /// Assigning one CollageIterator value to another copies only the declared byte, so duplicating
    /// a native iterator that way gives one byte and not a working copy; it has to stay behind a
    /// pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CollageIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct CollagesRawVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ConstPlaceIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ConstVectorIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ConstVectorIterator2
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DescrIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DescrVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DownloadRequestBuffer
    {
    }

    /// <summary>
    /// Having its own struct rather than reusing DownloadRequestBuffer keeps DownloadRequestBuffer*
    /// and DownloadRequestBufferRef* distinct, and each needs an explicit cast to become the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DownloadRequestBufferRef
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DownloadRequestConstIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DownloadRequestIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct DownloadRequestRangePair
    {
    }

    /// <summary>
    /// A local of this type, or stackalloc InsertSink[1], reserves just one byte, so a native
    /// object of this kind cannot be built in managed storage and has to be reached through a
    /// pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct InsertSink
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct IteratorBase
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct IteratorBox
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct IteratorHolder
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct IteratorPair
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct MapNodeAllocator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct MapNodeLinkAllocator
    {
    }

    /// <summary>
    /// Nesting _Node gives it the full name MapNodeList._Node, so it cannot clash with any other
    /// _Node declared in StandardLib.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct MapNodeList
    {
        /// <summary>
        /// Has the same one-byte layout as its enclosing type; the nesting affects only naming and
        /// access, not memory, since MapNodeList has no field holding a _Node.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 1)]
        [NativeCppClass]
        [MiscellaneousBits(64)]
        [DebugInfoInPDB]
        public struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct MapNodeValue
    {
    }

    /// <summary>
    /// sizeof(NativeStdString) is 1, so it cannot be used to size a buffer that is meant to hold a
    /// native string object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct NativeStdString
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct NativeVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PairIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlaceAllocator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlaceIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PlaceVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct PointerCursor
    {
    }

    /// <summary>
    /// Because it is public, pointers to ProxyHandle can appear in public member signatures, unlike
    /// pointers to the internal structs declared in CopyRecords.cs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ProxyHandle
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct RasterTileBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct RasterTileBufferRef
    {
    }

    /// <summary>
    /// Having no fields at all, it meets the unmanaged constraint, so it can fill a generic
    /// parameter declared where T : unmanaged as well as serve as the element type of a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct RasterTileList
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct RasterTileListRef
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct RawVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct RecordVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ScreenFrameVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct VectorIterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct VectorIterator2
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Container_base
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Different_checked_iterator_base_type_tag
    {
    }

    /// <summary>
    /// _Nonscalar_ptr_iterator_tag and _Scalar_ptr_iterator_tag are unrelated structs with
    /// identical layout, so only their type identity tells them apart; their values are
    /// indistinguishable single bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Nonscalar_ptr_iterator_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Outit
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Range_checked_iterator_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Scalar_ptr_iterator_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Unchanged_checked_iterator_base_type_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct _Undefined_move_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct adr
    {
    }

    /// <summary>
    /// Named like the C++ standard iterator tag; if the native class is empty, as C++ tag classes
    /// are, its native size is also one byte, so the declared Size = 1 matches it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct forward_iterator_tag
    {
    }

    /// <summary>
    /// fx, fy and fz are three distinct types with identical layout, so pointers to them cannot be
    /// mixed without explicit casts, even though each describes the same one declared byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct fx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct fy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct fz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct hf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct hh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct hj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct hl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct hn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct hz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct im
    {
    }

    /// <summary>
    /// The input, forward and random access tag types are unrelated structs, and C# structs cannot
    /// inherit, so code cannot treat a random_access_iterator_tag* as an input_iterator_tag*
    /// without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct input_iterator_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct io
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ip
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ka
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct random_access_iterator_tag
    {
    }

    /// <summary>
    /// This is a struct, not a System.Exception, so it cannot be thrown or caught in managed code;
    /// a native error of this type shows up here only as memory behind a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct runtime_error
    {
    }
}
