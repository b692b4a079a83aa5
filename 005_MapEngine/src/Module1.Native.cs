/*
 * Declares platform-invoke entry points into the MapEngineNative library plus a few kernel32 and
 * oleaut32 functions, as static externs on Module1, so the other parts of the partial class call
 * them like ordinary methods. Arguments are raw pointers, integers, blittable structs and enums,
 * so the runtime passes them without copying or conversion, and each native signature has to match
 * its C# declaration in width and order. The runtime looks up each export by the method name when
 * it is first called, so a missing library or export surfaces as DllNotFoundException or
 * EntryPointNotFoundException at that call rather than at load.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Functions of the native map engine that no job of this library reaches yet. The engine was the
/// native half of this library and is not here, so they are imports of that library, with no body;
/// the few Windows functions among them are imports of their system libraries.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// The library name has no extension; on Windows the loader appends .dll, and the library is
    /// loaded the first time any import naming it is called.
    /// </summary>
    internal const string NativeEngine = "MapEngineNative";

    /// <summary>
    /// SuppressUnmanagedCodeSecurity skips the runtime's stack walk for unmanaged-code permission
    /// on each call wherever code access security is enforced; every import here carries it. The
    /// char* result is the bare address the native side hands back, not a managed string.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* AllocBstrBytes(char* text, uint length);

    /// <summary>
    /// Without MarshalAs(U1), a bool return is read as a four-byte Win32 BOOL. U1 reads a single
    /// byte, matching a native one-byte bool whose upper register bytes may hold anything.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool AllocateAddressInfos(StandardLib.AddressInfoVec* vec, uint count);

    /// <summary>
    /// No import sets CallingConvention, so all use the platform default, which is stdcall on
    /// 32-bit Windows. An export built with a different convention would leave the stack unbalanced
    /// after the call.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AddressSearcherImpl.Field* AllocateAddresses(StandardLib.AddressAllocator* allocator, uint count);

    /// <summary>
    /// sbyte** gives the native side the address of the caller's pointer, so it can write a pointer
    /// back into that variable.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AllocateAnsiBuffer(sbyte** buffer, int size, sbyte* fixedBuffer, int fixedSize);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DownloadRequest* AllocateDownloadRequestStorage(StandardLib.TrivialCopyCell* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AddressGroup* AllocateGroups(StandardLib.Allocator* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe MapTree._Node* AllocateHeadNode(MapNative* map);

    /// <summary>
    /// IntPtr carries a pointer-sized address; FreeNativeMemory takes the same type, so the value
    /// passes between them without casts.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IntPtr AllocateNativeMemory(uint size);

    /// <summary>
    /// The RasterTile** result is an address only; the runtime attaches no length to it, so the
    /// caller must track how many entries it may read.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe RasterTile** AllocateRasterTileListNodes(StandardLib.TrivialCopyNode* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe RasterTile** AllocateRasterTiles(StandardLib.TrivialCopyItem* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FULLDESCR* AllocateStruct(StandardLib.TrivialCopyPayload* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint* AllocateUint(StandardLib.TrivialCopyRecord* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe tag_GPOINT* AllocateVectorStorage(StandardLib.Allocator2* allocator, uint count);

    /// <summary>
    /// sbyte* is a raw byte address, not a marshalled string. If it points into managed memory,
    /// that memory must stay fixed for the whole call, since the runtime does not pin it.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignCString(NativeString* target, sbyte* value);

    /// <summary>
    /// LinePointVector is the sequential struct laid out with the memory line records, so the
    /// native side sees the table, buffer, count and capacity in that order.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignLinePoints(LinePointVector* points, uint* values, uint count);

    /// <summary>
    /// Both AssignNative overloads bind to the one export of that name. The runtime does not choose
    /// between native overloads, so each passes its second argument as a plain pointer of the same
    /// size.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignNative(NativeBindings.NativeHandle* target, NativeBindings.NativeHandle* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignNative(NativeBindings.NativeHandle* target, sbyte* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignStringCopy(NativeString* target, NativeString* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ClearAddressInfos(StandardLib.AddressInfoVec* vec);

    /// <summary>
    /// ushort* points at 16-bit UTF-16 code units, the element type of a BSTR, and only the address
    /// crosses the boundary.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareBstr(NativeBindings.NativeHandle* left, ushort* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareNativeHandle(NativeBindings.NativeHandle* left, sbyte* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareNative(NativeBindings.NativeHandle* left, sbyte* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareText(NativeBindings.NativeHandle* left, sbyte* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AddressSearcherImpl.AddressInfoVec* ComputeTotalPerformableTasks(AddressSearcherImpl.AddressInfo* tasks, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ConstructFilled(StandardLib.AddressInfoVec* vec, uint count, AddressSearcherImpl.AddressInfo* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyAddressString(sbyte* address);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyCollagesVector(StandardLib.CollagesRawVector* target, StandardLib.CollagesRawVector* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyConstructAddressInfo(AddressSearcherImpl.AddressInfo* target, AddressSearcherImpl.AddressInfo* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyConstructInfoItem(void* target, void* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyConstructPlace(AddressSearcherImpl.PlacesInfo* target, AddressSearcherImpl.PlacesInfo* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyTileLayerRect(RasterTileInformation* tile, LAYERRECT* rect);

    /// <summary>
    /// The ushort* result has the same type that SysStringByteLen below accepts, so it can be
    /// passed there directly.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* CopyToBstr(NativeBindings.NativeHandle* value);

    /// <summary>
    /// The bool parameter is marshalled as one byte, 0 or 1; without U1 it would be passed as a
    /// four-byte BOOL.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AddressSearcherImpl.AddressSearcherGroup* CreateAddressGroup(AddressSearcherImpl.AddressSearcherGroup* group, CMapSession* map_session, CMapInfo* map_info, [MarshalAs(UnmanagedType.U1)] bool addresses);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateFields(sbyte* address);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateStringKeeper();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAddressInfo(AddressSearcherImpl.AddressInfo* info);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyHeapEntry(void* entry, uint flags);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyInfoItem(void* item, uint flags);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyMapNodeValue(StandardLib.MapNodeValue* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyScreenIcon(ScreenIcon* icon);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroySearchImpl(UnmanagedAddrSearchImpl* impl);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestructIntermediatePoint(CIntermediatePoint* point);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestructPathManager(CPathManager* manager);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestructPlace(AddressSearcherImpl.PlacesInfo* place);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DetachConstIterator(MapNative.const_iterator* iterator);

    /// <summary>
    /// Imports with no parameters and no result, such as this one, are plain calls. A native C++
    /// exception that escapes any import reaches managed code on Windows as an SEHException.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DownloadRequestLengthError();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool EraseFields(AddressSearcherImpl.Fields* fields, uint begin, uint end);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ExtractFields(AddressSearcherImpl.Fields* fields, uint begin, uint end, sbyte* text, sbyte* separators);

    /// <summary>
    /// Both the result and partial are one-byte bools, so each needs its own MarshalAs attribute.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool FindAddress(AddressSearcherImpl.AddressSearcherManager* manager, AddressSearcherImpl.AddressInfo* info, [MarshalAs(UnmanagedType.U1)] bool partial);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* FindLastCharacter(sbyte* str, int ch);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe MapTree._Node* FindNode(MapNative* map, NativeBindings.NativeHandle* key);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeAddressSearcherWithResults(AddressSearcherImpl.AddressSearcherMain* searcher);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMainAddressSearchWithResults(AddressSearcherImpl.AddressSearcherMain* searcher);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeNativeMemory(IntPtr memory);

    /// <summary>
    /// Arguments go in declaration order, here the int index before the pointer, and the export
    /// must take them in that order.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetAddressComponent(int index, ZC_INFO* info);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* GetBstrPointer(NativeBindings.FieldPointer* field);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetOleDateValue(NativeBindings.COleDateTime* time);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStdStringData(StandardLib.NativeStdString* str);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetText(NativeBindings.FieldPointer* field);

    /// <summary>
    /// IteratorBox and forward_iterator_tag go by value, so the runtime copies each struct into the
    /// argument list, and their C# layouts must match the native types byte for byte, including the
    /// empty tag struct.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InsertBmRangeTagged(StandardLib.InsertSink* sink, StandardLib.IteratorBox where, NativeBindings.NativeHandle* first, NativeBindings.NativeHandle* last, StandardLib.forward_iterator_tag tag);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InsertBoxedRangeForward(StandardLib.InsertSink* sink, StandardLib.IteratorBox where, StandardLib.IteratorBox first, StandardLib.IteratorBox last, StandardLib.forward_iterator_tag tag);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InsertRangeForward(StandardLib.AddressInfoVec* vec, StandardLib.AddressInfoConstIterator where, AddressSearcherImpl.AddressInfo* first, AddressSearcherImpl.AddressInfo* last, StandardLib.forward_iterator_tag tag);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsComparatorReady(AddressSearcherImpl.AddressSearcherCmp* comparator);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint KeeperGetCollageOrder(AddressSearcherImpl.CollagesKeeper* keeper, uint collage, uint index);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool KeeperHasCollage(AddressSearcherImpl.CollagesKeeper* keeper, uint collage);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe StandardLib.NativeBuffer* LookupAddressVector(AddressVectorRef* vectors, NativeBindings.NativeHandle* key);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MakeHeapPlaces(AddressSearcherImpl.PlacesInfo* first, AddressSearcherImpl.PlacesInfo* last, int* distance, AddressSearcherImpl.PlacesInfo* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool MatchesComponent(AddressSearcherImpl.AddressSearcherCmp* comparator, sbyte* value, NativeBindings.NativeHandle* field, uint index);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MedianOfThreePlaces(AddressSearcherImpl.PlacesInfo* first, AddressSearcherImpl.PlacesInfo* mid, AddressSearcherImpl.PlacesInfo* last);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* NodeData(NativeBindings.FieldPointer* node);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint NodeLength(NativeBindings.FieldPointer* node);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OrphanConstIterator(MapNative.const_iterator* iterator);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool PlaceLess(AddressSearcherImpl.PlacesInfo* left, AddressSearcherImpl.PlacesInfo* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PolylineBreakerImplClear(PolylineBreakerImpl* self);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe PolylineBreakerImpl* PolylineBreakerImplConstruct(PolylineBreakerImpl* self);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PolylineBreakerImplDelete(PolylineBreakerImpl* self, uint flags);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PopHeapPlaces(AddressSearcherImpl.PlacesInfo* first, AddressSearcherImpl.PlacesInfo* last, AddressSearcherImpl.PlacesInfo* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PushBackAddressInfo(StandardLib.AddressInfoVec* vec, AddressSearcherImpl.AddressInfo* item);

    /// <summary>
    /// searcher is passed as a 32-bit integer rather than a pointer; fqo, fqp and fqq take it the
    /// same way.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool QuerySearcherPoint(uint searcher, uint index, tag_GPOINT* point);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RasterTileBufferLengthError();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RasterTileListLengthError();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseDatasetEntryMembers(CMapDatasetEntry* entry);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseEkEntries(ItemArray* items);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseEmEntries(RecordArray* records);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseNativeHandle(NativeBindings.NativeHandle* handle);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetMapSession(UnmanagedAddrSearchImpl* impl);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetNativeHandle(NativeBindings.NativeHandle* handle);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RotateAddressInfoRange(AddressSearcherImpl.AddressInfo* first, AddressSearcherImpl.AddressInfo* mid, AddressSearcherImpl.AddressInfo* last, int* distance, AddressSearcherImpl.AddressInfo* value);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SearcherGetCandidateCount(AddressSearcher* searcher);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SearcherGetMatchCount(AddressSearcher* searcher);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AddressSearcher.PlacesInfo* SearcherGetPlacesInfo(AddressSearcher* searcher, uint index);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SearcherGetResultCount(AddressSearcher* searcher);

    /// <summary>
    /// Eight arguments go in declaration order: the searcher, mode, five NativeHandle pointers and
    /// max_results. Nothing is matched by name across the boundary, so the native parameter list
    /// must match position by position.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool SearcherSearchByAddressParts(AddressSearcher* searcher, int mode, NativeBindings.NativeHandle* house, NativeBindings.NativeHandle* street, NativeBindings.NativeHandle* city, NativeBindings.NativeHandle* state, NativeBindings.NativeHandle* zip, int max_results);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool SearcherSearchByString(AddressSearcher* searcher, int mode, NativeBindings.NativeHandle* text, [MarshalAs(UnmanagedType.U1)] bool partial, int max_results);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SortPlacesTagged(AddressSearcherImpl.PlacesInfo* first, AddressSearcherImpl.PlacesInfo* last, AddressSearcherImpl.PlacesInfo* tag);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SwapPlaces(AddressSearcherImpl.PlacesInfo* left, AddressSearcherImpl.PlacesInfo* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowAddressVectorTooLong();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowInvalidArgument();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowStructVectorLength();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowUintVectorLength();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowVectorTooLong();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UninitializedCopy(StandardLib.AddressInfoVec* vec, AddressSearcherImpl.AddressInfo* first, AddressSearcherImpl.AddressInfo* last, AddressSearcherImpl.AddressInfo* dest);

    /// <summary>
    /// Both custom_heap_free overloads bind to the one export; the uint form passes its argument as
    /// a 32-bit integer, the other as a pointer.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void custom_heap_free(void* memory);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void custom_heap_free(uint memory);

    /// <summary>
    /// dua through fbq take StandardLib pointer types, which cross as bare addresses; the struct
    /// types serve only C# type checking.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void dua(StandardLib.NativeBuffer* target, StandardLib.NativeBuffer* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint duc(StandardLib.NativeBuffer* buffer);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint duj(StandardLib.DescrVector* vec);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void dun(StandardLib.DescrVector* vec);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool dvj(StandardLib.NativeBuffer* buffer, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool dvs(StandardLib.DescrVector* vec, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void dzf(uint first, uint last, uint dest);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int eyf(SegmentList* list, CSegment* segment);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fbq(StandardLib.NativeBuffer* buffer);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool fcl(StandardLib.InsertSink* sink, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcm(StandardLib.InsertSink* sink);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fcw(StandardLib.AddressInfoVec* vec);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fei(uint first, uint last, uint dest);

    /// <summary>
    /// first is declared long and passed as 64 bits, while last and dest are 32-bit ints, so the
    /// export must take them in exactly these widths; fek follows the same pattern.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fej(StandardLib.NativeBuffer* buffer, long first, int last, int dest);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fek(StandardLib.DescrVector* vec, long first, int last, int dest);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fid(AddressSearcherImpl.PlacesSearcherMain* searcher);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fim(AddressSearcherImpl.PlacesInfo* target, AddressSearcherImpl.PlacesInfo* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fin(AddressSearcherImpl.PlacesInfo* place);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fiy(AddressSearcherImpl.PlacesSearcherMain* searcher);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fki();

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AddressSearcherImpl.PlacesInfo* fkk(StandardLib.PlaceAllocator* allocator, uint count);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void flm(AddressSearcherImpl.PlacesInfo* first, AddressSearcherImpl.PlacesInfo* last, int count);

    /// <summary>
    /// input_iterator_tag is passed by value, like the forward tags of the insert imports above.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void flo(StandardLib.InsertSink* sink, NativeBindings.NativeHandle* first, NativeBindings.NativeHandle* last, StandardLib.input_iterator_tag tag);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fmf(NearestObject* item);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fmj(StandardLib.InsertSink* sink);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* fne(StandardLib.InsertSink* sink, NativeBindings.NativeHandle* first, NativeBindings.NativeHandle* last, NativeBindings.NativeHandle* dest);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fqi(AddressSearcherImpl.AddressSearcherMain* searcher);

    /// <summary>
    /// FULLDESCR** lets the export store a pointer into the caller's variable, and the result comes
    /// back as an unsigned 32-bit value.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fqo(uint searcher, uint index, FULLDESCR** descr);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool fqp(uint searcher, uint index, tag_GPOINT* point);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool fqq(uint searcher, uint index, SConnectAddressInput* address);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ggw(NativeBindings.NativeHandle* target, NativeBindings.NativeHandle* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ghc(NativeBindings.NativeHandle* handle);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ghm(NativeBindings.NativeHandle* left, sbyte* right);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* ghq(NativeBindings.FieldPointer* field);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ghs(NativeBindings.NativeHandle* handle);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gob(WeakPointerBlock* block);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void goc(MapObjectIcon* target, MapObjectIcon* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void god(MapObjectIcon* icon);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void goe(MapObjectIcon* target, MapObjectIcon* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gpk(StandardLib.ka* target, StandardLib.ka* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTopoAccess* gpl(int index);

    /// <summary>
    /// gsq through hez each take two pointers of one record type, passed as addresses in target,
    /// source order.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gsq(StandardLib.ForwardingCopyRecord* target, StandardLib.ForwardingCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gze(StandardLib.RangeCopyRecord* target, StandardLib.RangeCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gzf(StandardLib.IteratorCopyRecord* target, StandardLib.IteratorCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gzg(StandardLib.MarkerCopyRecord* target, StandardLib.MarkerCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gzh(StandardLib.SliceCopyRecord* target, StandardLib.SliceCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gzi(StandardLib.SpanCopyRecord* target, StandardLib.SpanCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gzj(StandardLib.ViewCopyRecord* target, StandardLib.ViewCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void hez(StandardLib.DelegatingCopyRecord* target, StandardLib.DelegatingCopyRecord* source);

    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void hgz(PointDisplayObject* item);

    /// <summary>
    /// UserDisplayData is the record that UserDataDisplayContainer allocates with AllocHGlobal, so
    /// the pointer from GetNativeObject has this parameter's type.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void hhd(UserDisplayData* data);

    /// <summary>
    /// SearchCompMode is an enum and crosses as its underlying integer type, so the native side
    /// sees only the numeric value.
    /// </summary>
    [DllImport(NativeEngine), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hhp(CStringComparator* comparator, sbyte* text, sbyte* word, uint length, SearchCompMode mode);

    /// <summary>
    /// GetVersion packs the version into one value: the major version in the low byte, the minor in
    /// the next byte, and the build in the high word when its top bit is clear. On newer Windows
    /// the reported version depends on the application manifest.
    /// </summary>
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetVersion();

    /// <summary>
    /// Returns 0 when the object is signalled, 0x102 on timeout and 0xFFFFFFFF on failure; passing
    /// 0xFFFFFFFF as milliseconds waits without limit.
    /// </summary>
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObject(uint handle, uint milliseconds);

    /// <summary>
    /// Returns an HRESULT, 0 on success. VariantCopy clears the target's old contents before
    /// copying, so the target must already hold a valid variant.
    /// </summary>
    [DllImport("oleaut32.dll"), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* target, tagVARIANT* source);

    /// <summary>
    /// Allocates a BSTR holding len bytes copied from psz, with its byte-length prefix in front and
    /// a terminating zero after; when psz is null the bytes are left uninitialized. The result is
    /// released with SysFreeString.
    /// </summary>
    [DllImport("oleaut32.dll"), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* SysAllocStringByteLen(sbyte* psz, uint len);

    /// <summary>
    /// Reads the byte length from the BSTR's prefix, 0 for a null BSTR. Both overloads bind to the
    /// one export, and char and ushort are both 16-bit, so either pointer type views the same
    /// string.
    /// </summary>
    [DllImport("oleaut32.dll"), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringByteLen(ushort* bstr);

    [DllImport("oleaut32.dll"), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringByteLen(char* bstr);
}
