// Native types of the user-data store that the decompiled code handles only through pointers.
// The native half that works with them is written in managed code (UdsStore.cs); every block
// starts with a pointer-sized slot that holds the GCHandle of the managed object behind it.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Reserves exactly 8 bytes and declares no fields, so managed code can hold it by pointer or as a
/// blank value but can never read a member by name. Sequential layout with an explicit Size makes
/// sizeof(AddressBookData) and Marshal.SizeOf both return 8. Pointer arithmetic steps by that
/// amount: for an AddressBookData* p, p + 3 lands 24 bytes past p. NativeCppClass marks the value
/// type as a native C++ class for the runtime. DebugInfoInPDB and MiscellaneousBits come from
/// Microsoft.VisualC and are kept as given. All four attributes recur on every top-level struct
/// below.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AddressBookData
{
}

/// <summary>
/// Same 8-byte shape as AddressBookData, but a separate type. An AddressData* can therefore not be
/// passed where an AddressBookData* is expected without an explicit cast, and the compiler keeps
/// the two kinds of block apart.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AddressData
{
}

/// <summary>
/// 8 bytes, no fields. Like its neighbours, its size is fixed by the Size argument rather than by
/// any member, so adding a field here would not grow it past 8 unless the fields themselves need
/// more room.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AddressGroupData
{
}

/// <summary>
/// 8 bytes. It is distinct from AdventureChainList below, which is eight times larger, so a pointer
/// to one cannot be reinterpreted as the other without changing the element stride.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AdventureChainData
{
}

/// <summary>
/// 64 bytes, eight times the single-pointer records around it. An array of n of these spans 64·n
/// bytes, so two take 128. A local or stackalloc of this type reserves the whole 64 even though
/// nothing inside is declared.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AdventureChainList
{
}

/// <summary>
/// 8 bytes with no fields. AdventureChainData and AdventureDiaryData share the size, but each is
/// its own pointer type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AdventureData
{
}

/// <summary>
/// 8-byte block, used by pointer like the adventure records before it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AdventureDiaryData
{
}

/// <summary>
/// 8 bytes. Code that allocates one receives zeroed space of exactly that size when it is created
/// with default or new.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct AlertsData
{
}

/// <summary>
/// 16 bytes, twice the single-slot records. BoolVariantPtr, CurrencyVariantPtr, DateVariantPtr,
/// DispatchVariantPtr, DoubleVariantPtr, ErrorVariantPtr, FloatVariantPtr and VariantPtr share this
/// size, so a pointer to any of them advances 16 bytes per element. They remain distinct types, so
/// moving a pointer from one to another needs an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct BStrVariantPtr
{
}

/// <summary>
/// 16 bytes, the same stride as BStrVariantPtr. For a BoolVariantPtr* p, p + 2 is 32 bytes on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct BoolVariantPtr
{
}

/// <summary>
/// 8 bytes. No coordinate fields are declared here, so nothing in managed code can read the box's
/// contents through this type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct BoundingBoxData
{
}

/// <summary>
/// 8-byte block with no members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CategoryData
{
}

/// <summary>
/// Start of three pairs, ChainSlotA/ChainSlotAData through ChainSlotC/ChainSlotCData. All six are 8
/// bytes, and each is a separate type, so a slot pointer and its data pointer never convert into
/// each other implicitly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ChainSlotA
{
}

/// <summary>
/// 8 bytes, paired with ChainSlotA by name only. Nothing in the layout ties the two together.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ChainSlotAData
{
}

/// <summary>
/// 8 bytes. It is interchangeable in size with ChainSlotA but not in type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ChainSlotB
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ChainSlotBData
{
}

/// <summary>
/// Last pair of the chain slots, again 8 bytes each.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ChainSlotC
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ChainSlotCData
{
}

/// <summary>
/// First of twenty-eight 24-byte blocks, CollectionSlot01 through CollectionSlot28. All have the
/// identical layout but are distinct types. 24 bytes is three 8-byte slots, so for a
/// CollectionSlot01* p, p + 1 is 24 bytes on and p + 4 is 96 bytes on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot01
{
}

/// <summary>
/// 24 bytes, the same as CollectionSlot01. A CollectionSlot02* still needs a cast to become a
/// CollectionSlot01*.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot02
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot03
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot04
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot05
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot06
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot07
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot08
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot09
{
}

/// <summary>
/// 24 bytes, like the rest of the run. The numbering in the name carries no value inside the struct
/// itself.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot10
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot11
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot12
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot13
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot14
{
}

/// <summary>
/// 24 bytes. Reordering these declarations has no effect on layout, since each type's size comes
/// only from its own Size argument.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot15
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot16
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot17
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot18
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot19
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot20
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot21
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot22
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot23
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot24
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot25
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot26
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot27
{
}

/// <summary>
/// Last of the 24-byte collection run. ContactData after it returns to 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CollectionSlot28
{
}

/// <summary>
/// 8 bytes with no fields. It is distinct from belnotiaCUdsContact further down, which has the same
/// size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ContactData
{
}

/// <summary>
/// 16 bytes, in the same size group as the other variant pointer blocks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct CurrencyVariantPtr
{
}

/// <summary>
/// 16 bytes. No date fields are declared, so the value inside is reachable only by reading the raw
/// memory.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DateVariantPtr
{
}

/// <summary>
/// 8 bytes. It is separate from DestinationHistoryData, which is the same size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DestinationData
{
}

/// <summary>
/// 8-byte record. Its list counterpart, DestinationHistoryList, is eight times larger.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DestinationHistoryData
{
}

/// <summary>
/// 64 bytes, the same as AdventureChainList, ViaPointList, belnotiaBCUdsSingleList and la. Three of
/// these in an array span 192 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DestinationHistoryList
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DirectionsData
{
}

/// <summary>
/// 16 bytes, matching the other variant pointer blocks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DispatchVariantPtr
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct DoubleVariantPtr
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ErrorVariantPtr
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct FloatVariantPtr
{
}

/// <summary>
/// First of four 8-byte GeoCache records. GeoCacheAttributeData, GeoCacheData, GeoCacheLogData and
/// GeoCacheOwnerData are all separate pointer types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GeoCacheAttributeData
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GeoCacheData
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GeoCacheLogData
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GeoCacheOwnerData
{
}

/// <summary>
/// 8 bytes. Despite the name, C# structs cannot be inherited, so no other struct here derives from
/// it, and sharing its size does not make another type convertible to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GeoObjectBase
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GeoPointData
{
}

/// <summary>
/// 8-byte block with no declared fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct GpsFixData
{
}

/// <summary>
/// 8 bytes, room for one 64-bit pointer or handle value. Nothing in the type says which.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct HandlePtr
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct IconsData
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct JcHandle
{
}

/// <summary>
/// First of four 8-byte list-node types, ListNodePtrA, ListNodePtrB, ListNodeRefA and ListNodeRefB.
/// Each is separate, so a Ptr block and a Ref block never mix without a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ListNodePtrA
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ListNodePtrB
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ListNodeRefA
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ListNodeRefB
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct MultiMediaData
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NativeContext
{
}

/// <summary>
/// 8 bytes. It is distinct from belnotiaCUDSRecordFilter despite both being filter-related by name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NativeFilterHost
{
}

/// <summary>
/// First of four 8-byte node types, NodePtrA, NodePtrB, NodeRefA and NodeRefB. They are unrelated
/// in type to the ListNode set above, although their sizes match.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NodePtrA
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NodePtrB
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NodeRefA
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct NodeRefB
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ObjectHandleQ
{
}

/// <summary>
/// ObjectPtrA, ObjectPtrB and ObjectPtrC are each 8 bytes and mutually distinct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ObjectPtrA
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ObjectPtrB
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ObjectPtrC
{
}

/// <summary>
/// 8 bytes. It is separate from belnotiaCUdsPartnership, which has the same size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct PartnershipData
{
}

/// <summary>
/// 8-byte point-of-interest block with no fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct PoiData
{
}

/// <summary>
/// 8 bytes. QueryHolder below is the same size but a different type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct QueryHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct QueryHolder
{
}

/// <summary>
/// 16 bytes, two 8-byte slots. For a RangeData* p, p + 1 is 16 bytes on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RangeData
{
}

/// <summary>
/// 8 bytes. Its name suggests a base, but value types cannot be base types, so the RecordSlot
/// structs that follow are not derived from it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordBase
{
}

/// <summary>
/// First of twenty-three 8-byte blocks, RecordSlot01 through RecordSlot23. Unlike the 24-byte
/// CollectionSlot run, these step 8 bytes per element, so p + 5 is 40 bytes on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot01
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot02
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot03
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot04
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot05
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot06
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot07
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot08
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot09
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot10
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot11
{
}

/// <summary>
/// 8 bytes, same as every RecordSlot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot12
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot13
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot14
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot15
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot16
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot17
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot18
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot19
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot20
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot21
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot22
{
}

/// <summary>
/// Last of the RecordSlot run, still 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordSlot23
{
}

/// <summary>
/// 8 bytes, one pointer-sized slot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RecordValuePtr
{
}

/// <summary>
/// 8 bytes. It is distinct from SavedRouteData and RouteSegmentData, which have the same size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RouteData
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RouteSegmentData
{
}

/// <summary>
/// 24 bytes, three times the size of belnotiaCUDSRowset. The two cannot be retyped into each other
/// without changing the element stride from 8 to 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct RowsetHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct SavedRouteData
{
}

/// <summary>
/// 16 bytes. For an array of four SizeData the block spans 64 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct SizeData
{
}

/// <summary>
/// 24 bytes, the same width as belnotiaCUdsTextRW and the FieldRW and CollectionRW blocks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct StringField
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct SyncHandle
{
}

/// <summary>
/// 8 bytes. It is separate from belnotiaCUdsSynchLog despite the similar name and identical size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct SynchLogData
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct TagData
{
}

/// <summary>
/// TrackPointData and TrackSegmentData are both 8-byte blocks and distinct types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct TrackPointData
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct TrackSegmentData
{
}

/// <summary>
/// 8 bytes. It is unrelated by type to the 16-byte context structs further down.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct UdsContextHandle
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct UdsRootBase
{
}

/// <summary>
/// 24 bytes, unlike the 16-byte VariantPtr. A VariantPtr* cannot be reinterpreted as a
/// VariantHolderPtr* without the stride changing from 16 to 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct VariantHolderPtr
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct VariantPtr
{
}

/// <summary>
/// 64 bytes, the same size as the other list blocks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ViaPointList
{
}

/// <summary>
/// 16 bytes, two 8-byte slots.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct _CEBLOB
{
}

/// <summary>
/// 16 bytes, the same size as a GUID.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct _CEGUID
{
}

/// <summary>
/// 8 bytes, the size of a Win32 FILETIME, whose two halves are 32 bits each.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct _FILETIME
{
}

/// <summary>
/// Despite its name, it is not zero-sized. It reserves 8 bytes like the records above, and sizeof
/// returns 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct _Nothing
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCObject
{
}

/// <summary>
/// 24 bytes, matching belnotiaBCUdsFieldRW and belnotiaCUdsTextRW.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCUdsCollectionRW
{
}

/// <summary>
/// 16 bytes, like belnotiaCUDSContext and belnotiaCUdsContext. All three are distinct types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCUdsContext
{
}

/// <summary>
/// 8 bytes. It is a value type, not a delegate, so it cannot be invoked or subscribed to from
/// managed code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCUdsEventHandler
{
}

/// <summary>
/// 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCUdsFieldRW
{
}

/// <summary>
/// 8 bytes. It is separate from belnotiaCUDSQuery and belnotiaCUdsQuery, which share the size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCUdsQuery
{
}

/// <summary>
/// 64 bytes, in the same size group as the other list blocks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaBCUdsSingleList
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCConflictItem
{
}

/// <summary>
/// 16 bytes. It shares a size with the variant pointer blocks but not a type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCEdbVarData
{
}

/// <summary>
/// 8 bytes, the same as _FILETIME. The two are still separate types, so converting between them
/// needs a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCFileTime
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCListCheckpoint
{
}

/// <summary>
/// 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCMultimediaPair
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCRemoteAPI
{
}

/// <summary>
/// 16 bytes. C# names are case-sensitive, so this and belnotiaCUdsContext are two different types,
/// even though they differ only in letter case.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSContext
{
}

/// <summary>
/// 24 bytes. As a value type it cannot derive from System.Exception or from std.exception, so C#
/// throw and catch cannot use it directly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSException
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSFieldCalc
{
}

/// <summary>
/// 8 bytes. It differs only in case from belnotiaCUdsQuery, so the two are distinct types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSQuery
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSRecord
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSRecordFilter
{
}

/// <summary>
/// 8 bytes. It is a third of the size of RowsetHandle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUDSRowset
{
}

/// <summary>
/// From here through belnotiaCUdsViaPoint, every struct is 8 bytes, except belnotiaCUdsContext at
/// 16 and belnotiaCUdsTextRW at 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAddress
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAddressBook
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAddressGroup
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAdventure
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAdventureChain
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAdventureDiary
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsAlerts
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsBoundingBox
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsCategory
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsContact
{
}

/// <summary>
/// 16 bytes, unlike the 8-byte blocks on either side.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsContext
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsDestination
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsDestinationHistory
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsDirections
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGeoCacheAttribute
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGeoCacheLog
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGeoCacheOwner
{
}

/// <summary>
/// 8 bytes. It is unrelated by type to belnotiaCUdsGeoObject.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGeoGuidedObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGeoObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGeoPoint
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsGpsFix
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsIcons
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsMultiMedia
{
}

/// <summary>
/// 8 bytes. It is distinct from belnotiaCUdsSynchCtxt.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsNetSynchCtxt
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsPartnership
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsPivot
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsQuery
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsRouteSegment
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsSavedRoute
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsSynchCtxt
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsSynchLog
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsTag
{
}

/// <summary>
/// 24 bytes, the only non-8-byte struct in this stretch after belnotiaCUdsContext.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsTextRW
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsTrackPoint
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsTrackSegment
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsTravelBug
{
}

/// <summary>
/// 8 bytes. It is separate from ViaPointList, which is 64.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct belnotiaCUdsViaPoint
{
}

/// <summary>
/// 8 bytes with no declared fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct dv
{
}

/// <summary>
/// 24 bytes. It is the first of sixteen 24-byte blocks, dz through ga.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct dz
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ea
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct eb
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ec
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ed
{
}

/// <summary>
/// 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fo
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fp
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fr
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fs
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fu
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fv
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fw
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fx
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fy
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct fz
{
}

/// <summary>
/// 24 bytes, the last of that run.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ga
{
}

/// <summary>
/// 8 bytes. The blocks from here through je are all 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct h
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hg
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hh
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hi
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hj
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hk
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hl
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hm
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hn
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ho
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hp
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hq
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hr
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hs
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ht
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hu
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hv
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hw
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hx
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hy
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct hz
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ia
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ib
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ic
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ie
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ig
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ih
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ii
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ij
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ik
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct il
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct im
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct io
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ip
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ir
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct iu
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct iw
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct iy
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jb
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jd
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct je
{
}

/// <summary>
/// 24 bytes, the only 24-byte block among its neighbours.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jf
{
}

/// <summary>
/// 8 bytes. The blocks from here through kx are all 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jg
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jh
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jj
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jk
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jo
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct jt
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ka
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kb
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ke
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kg
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kl
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct km
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kp
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kr
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct ku
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kv
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kw
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct kx
{
}

/// <summary>
/// 64 bytes. For a pointer to it, p + 1 is 64 bytes on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct la
{
}

/// <summary>
/// 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct lb
{
}

/// <summary>
/// 8 bytes. No character data is declared inside, so managed code cannot read the text through this
/// type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct mgnstring_t
{
}

/// <summary>
/// 8 bytes. It is a struct, not a delegate.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct pelneRaEventHandler
{
}

/// <summary>
/// 8 bytes. As a value type it has no base exception class, so C# throw and catch cannot use it
/// directly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct tuple_access_exception
{
}

/// <summary>
/// 8 bytes, the same shape as tuple_access_exception but a separate type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct utf_exception
{
}

namespace std
{
  /// <summary>
  /// The std types are internal, so unlike the public top-level structs they are visible only
  /// inside this assembly. They carry only StructLayout and NativeCppClass. Being in namespace std,
  /// they do not clash with top-level names.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct PairAlias { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct PairBase { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct PairIterator { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct PairPtrA { }
  /// <summary>
  /// 24 bytes, three 8-byte slots. It is the only 24-byte block in std.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct StdContainerBase { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct StdIteratorA { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct StdIteratorB { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct StdIteratorBase { }
  /// <summary>
  /// 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct StdPgHandle { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ValueHolder { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct _Container_base { }
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct _Iterator_base { }
  /// <summary>
  /// 16 bytes. The C# name std.exception does not collide with System.Exception, because the
  /// namespaces differ.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct exception { }
  /// <summary>
  /// 40 bytes, five 8-byte slots. It is a struct and cannot derive from std.exception, so no C#
  /// conversion exists between the two.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 40)] [NativeCppClass] internal struct logic_error { }
  /// <summary>
  /// 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct nq { }
  /// <summary>
  /// 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct nt { }
}

// The C runtime's start-up types of a mixed-mode module.
namespace c
{
  /// <summary>
  /// 16 bytes, internal to the assembly.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct LanguageSupport { }
  /// <summary>
  /// 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct m { }
  /// <summary>
  /// An empty reference type, not a struct. It has no StructLayout and no fields.
  /// </summary>
  internal class ThisModule { }
  /// <summary>
  /// A class holding only the nested State enum. Its own body declares nothing else.
  /// </summary>
  internal class Progress
  {
    /// <summary>
    /// NotAttempted = 0, Started = 1 and Completed = 2 by implicit numbering. A zero-initialised
    /// State field therefore reads as NotAttempted, and inserting a member before Completed would
    /// change the numbers of the later members.
    /// </summary>
    internal enum State { NotAttempted, Started, Completed }
  }
}

/// <summary>Variant type tags of the CE database values (VARENUM).</summary>
public enum stdvt : ushort
{
}

/// <summary>
/// The members take implicit int values in declaration order. belnotiaSEEK_AllNoSort is 0,
/// belnotiaSEEK_Scan is 1, belnotiaSEEK_First is 2, belnotiaSEEK_Last is 3, belnotiaSEEK_Next is 4,
/// belnotiaSEEK_Prev is 5 and belnotiaSEEK_Alphabetical is 6. Any value passed on as a number keeps
/// that meaning only while this order is unchanged, and default(belnotiaSeekType) is
/// belnotiaSEEK_AllNoSort.
/// </summary>
public enum belnotiaSeekType
{
  belnotiaSEEK_AllNoSort,
  belnotiaSEEK_Scan,
  belnotiaSEEK_First,
  belnotiaSEEK_Last,
  belnotiaSEEK_Next,
  belnotiaSEEK_Prev,
  /// <summary>
  /// As the last member it has the highest value, 6. A new member appended after it would get 7 and
  /// leave the existing values intact.
  /// </summary>
  belnotiaSEEK_Alphabetical
}
