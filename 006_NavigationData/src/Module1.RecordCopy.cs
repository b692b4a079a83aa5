/*
 * Gives typed wrappers that copy, compare, search, resize and check native navigation structures
 * by reinterpreting their pointers as shared base layouts. The copy wrappers pass both pointers
 * down a chain of casts. A record type is cast to its data type, whose Assign routine casts it
 * again to belnotiaBCObject and calls AssignBaseObject. Collection slots go to AssignCollection
 * instead. The list wrappers for adventure chains, destination histories and via points turn each
 * entry object into its UDS pointer with belnotiaGetUDSPtr and forward it to the single-list
 * routines. No state is kept here, so each method works only on the pointers it receives, and
 * callers own that memory and its lifetime.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Every CopyCollectionSlotNN method reinterprets both slots as belnotiaBCUdsCollectionRW and
    /// delegates to AssignCollection. This only holds while each slot type starts with that
    /// collection layout. The destination is returned so that calls can be chained like an
    /// assignment operator.
    /// </summary>
    internal unsafe static CollectionSlot01* CopyCollectionSlot01(CollectionSlot01* ObjL, CollectionSlot01* srcObjL)
    {
        // Both casts only reinterpret the addresses, and nothing checks at run time that either
        // slot really holds a collection. Both pointers must therefore point at fully formed slots
        // of this type.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        // As a worked chain, CopyCollectionSlot01(a, CopyCollectionSlot01(b, c)) first copies c
        // into b. It then gets b back and copies b into a.
        return ObjL;
    }

    /// <summary>
    /// Only the declared pointer types differ from slot 01. They let the compiler refuse a
    /// CollectionSlot03* here, although the body erases that distinction again with its casts.
    /// </summary>
    internal unsafe static CollectionSlot02* CopyCollectionSlot02(CollectionSlot02* ObjL, CollectionSlot02* srcObjL)
    {
        // The first pointer is the one returned, so it is the destination. The arguments reach
        // AssignCollection in the order they were received.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot03* CopyCollectionSlot03(CollectionSlot03* ObjL, CollectionSlot03* srcObjL)
    {
        // A null in either argument is not caught here and reaches AssignCollection as it is.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot04* CopyCollectionSlot04(CollectionSlot04* ObjL, CollectionSlot04* srcObjL)
    {
        // Casting a pointer does not move it, so AssignCollection receives exactly the addresses
        // the caller passed.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot05* CopyCollectionSlot05(CollectionSlot05* ObjL, CollectionSlot05* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    /// <summary>
    /// As in every slot copy, the return value is the same address as ObjL and never a new object.
    /// </summary>
    internal unsafe static CollectionSlot06* CopyCollectionSlot06(CollectionSlot06* ObjL, CollectionSlot06* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot07* CopyCollectionSlot07(CollectionSlot07* ObjL, CollectionSlot07* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot08* CopyCollectionSlot08(CollectionSlot08* ObjL, CollectionSlot08* srcObjL)
    {
        // The slot number in the method name carries no value into the call, and every slot type
        // reaches the same AssignCollection.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot09* CopyCollectionSlot09(CollectionSlot09* ObjL, CollectionSlot09* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot10* CopyCollectionSlot10(CollectionSlot10* ObjL, CollectionSlot10* srcObjL)
    {
        // Passing the same pointer as both arguments is not prevented here. What happens then is
        // decided entirely inside AssignCollection.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot11* CopyCollectionSlot11(CollectionSlot11* ObjL, CollectionSlot11* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot12* CopyCollectionSlot12(CollectionSlot12* ObjL, CollectionSlot12* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot13* CopyCollectionSlot13(CollectionSlot13* ObjL, CollectionSlot13* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot14* CopyCollectionSlot14(CollectionSlot14* ObjL, CollectionSlot14* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot15* CopyCollectionSlot15(CollectionSlot15* ObjL, CollectionSlot15* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    /// <summary>
    /// Slots 01 to 28 all use this body unchanged. A change to how collections are copied therefore
    /// belongs in AssignCollection, not in these wrappers.
    /// </summary>
    internal unsafe static CollectionSlot16* CopyCollectionSlot16(CollectionSlot16* ObjL, CollectionSlot16* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot17* CopyCollectionSlot17(CollectionSlot17* ObjL, CollectionSlot17* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot18* CopyCollectionSlot18(CollectionSlot18* ObjL, CollectionSlot18* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot19* CopyCollectionSlot19(CollectionSlot19* ObjL, CollectionSlot19* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot20* CopyCollectionSlot20(CollectionSlot20* ObjL, CollectionSlot20* srcObjL)
    {
        // The strong parameter types are the only thing these wrappers add. They keep slot kinds
        // from being mixed at a call site, even though the copy itself cannot tell them apart.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot21* CopyCollectionSlot21(CollectionSlot21* ObjL, CollectionSlot21* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot22* CopyCollectionSlot22(CollectionSlot22* ObjL, CollectionSlot22* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot23* CopyCollectionSlot23(CollectionSlot23* ObjL, CollectionSlot23* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot24* CopyCollectionSlot24(CollectionSlot24* ObjL, CollectionSlot24* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot25* CopyCollectionSlot25(CollectionSlot25* ObjL, CollectionSlot25* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot26* CopyCollectionSlot26(CollectionSlot26* ObjL, CollectionSlot26* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot27* CopyCollectionSlot27(CollectionSlot27* ObjL, CollectionSlot27* srcObjL)
    {
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    internal unsafe static CollectionSlot28* CopyCollectionSlot28(CollectionSlot28* ObjL, CollectionSlot28* srcObjL)
    {
        // Slot 28 behaves like the others and returns ObjL unchanged after delegating.
        AssignCollection((belnotiaBCUdsCollectionRW*)ObjL, (belnotiaBCUdsCollectionRW*)srcObjL);
        return ObjL;
    }

    /// <summary>
    /// The chain list wrappers cast AdventureChainList to belnotiaBCUdsSingleList. They are valid
    /// only while the list type shares that single-list layout. The destination-history and
    /// via-point wrappers below rely on the same assumption.
    /// </summary>
    internal unsafe static int CompareChainListNode(AdventureChainList* ptr, AdventureChainList* pNext)
    {
        // Both arguments are list pointers, so no UDS pointer is looked up, unlike in the entry
        // wrappers. The int result is whatever CompareSingleListNode returns.
        return CompareSingleListNode((belnotiaBCUdsSingleList*)ptr, (belnotiaBCUdsSingleList*)pNext);
    }

    internal unsafe static int FindChainListEntry(AdventureChainList* ptr, belnotiaCUdsAdventureChain* _ref)
    {
        // The entry is first widened to belnotiaBCObject and turned into its UDS pointer. The
        // single list is then searched by that pointer, not by the address of the adventure-chain
        // object itself.
        return FindSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref));
    }

    internal unsafe static int RemoveChainListEntry(AdventureChainList* ptr, belnotiaCUdsAdventureChain* _ref)
    {
        // Removal identifies the entry by the same UDS pointer as the search above. An entry that
        // FindChainListEntry matches is therefore the one this call targets.
        return RemoveSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref));
    }

    /// <summary>
    /// The MarshalAs attribute fixes bWriteERId as a one-byte value when the method is used across
    /// interop. Inside this call the flag is passed unchanged to InsertSingleListEntry.
    /// </summary>
    internal unsafe static int InsertChainListEntry(AdventureChainList* ptr, belnotiaCUdsAdventureChain* _ref, [MarshalAs(UnmanagedType.U1)] bool bWriteERId)
    {
        return InsertSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref), bWriteERId);
    }

    /// <summary>
    /// Counting and length use two separate routines: CountSingleListEntries here and
    /// GetSingleListLength in GetChainListLength. This wrapper does not relate one to the other.
    /// </summary>
    internal unsafe static int CountChainListEntries(AdventureChainList* ptr)
    {
        return CountSingleListEntries((belnotiaBCUdsSingleList*)ptr);
    }

    /// <summary>
    /// N is forwarded without any range check. Zero, negative or very large sizes reach
    /// ResizeSingleList exactly as given.
    /// </summary>
    internal unsafe static int ResizeChainList(AdventureChainList* ptr, int N)
    {
        return ResizeSingleList((belnotiaBCUdsSingleList*)ptr, N);
    }

    internal unsafe static int TrimChainList(AdventureChainList* ptr, int N)
    {
        // Trim also takes N unchecked, and how trimming differs from resizing is decided inside
        // TrimSingleList.
        return TrimSingleList((belnotiaBCUdsSingleList*)ptr, N);
    }

    internal unsafe static int ClearChainList(AdventureChainList* ptr)
    {
        // Clearing needs only the list pointer, so no entry object or UDS lookup is involved.
        return ClearSingleList((belnotiaBCUdsSingleList*)ptr);
    }

    internal unsafe static int GetChainListLength(AdventureChainList* ptr)
    {
        // The result comes straight from GetSingleListLength with no adjustment.
        return GetSingleListLength((belnotiaBCUdsSingleList*)ptr);
    }

    /// <summary>
    /// The destination-history wrappers mirror the chain-list set one for one and differ only in
    /// their pointer types.
    /// </summary>
    internal unsafe static int CompareDestinationHistoryNode(DestinationHistoryList* ptr, DestinationHistoryList* pNext)
    {
        return CompareSingleListNode((belnotiaBCUdsSingleList*)ptr, (belnotiaBCUdsSingleList*)pNext);
    }

    internal unsafe static int FindDestinationHistoryEntry(DestinationHistoryList* ptr, belnotiaCUdsDestinationHistory* _ref)
    {
        // As with chains, belnotiaGetUDSPtr is applied to the history entry before the search. The
        // entry must have the belnotiaBCObject layout for that lookup to find the right pointer.
        return FindSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref));
    }

    internal unsafe static int RemoveDestinationHistoryEntry(DestinationHistoryList* ptr, belnotiaCUdsDestinationHistory* _ref)
    {
        // The entry to remove is again identified by its UDS pointer, not by the history object's
        // own address.
        return RemoveSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref));
    }

    internal unsafe static int InsertDestinationHistoryEntry(DestinationHistoryList* ptr, belnotiaCUdsDestinationHistory* _ref, [MarshalAs(UnmanagedType.U1)] bool bWriteERId)
    {
        // The write flag reaches InsertSingleListEntry unchanged, and this wrapper supplies no
        // default for it.
        return InsertSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref), bWriteERId);
    }

    internal unsafe static int CountDestinationHistoryEntries(DestinationHistoryList* ptr)
    {
        // The count is whatever CountSingleListEntries reports for the history list.
        return CountSingleListEntries((belnotiaBCUdsSingleList*)ptr);
    }

    internal unsafe static int ResizeDestinationHistory(DestinationHistoryList* ptr, int N)
    {
        // The new size N is passed through unchecked, as in ResizeChainList.
        return ResizeSingleList((belnotiaBCUdsSingleList*)ptr, N);
    }

    internal unsafe static int TrimDestinationHistory(DestinationHistoryList* ptr, int N)
    {
        // The trim count N is passed through unchecked, as in TrimChainList.
        return TrimSingleList((belnotiaBCUdsSingleList*)ptr, N);
    }

    internal unsafe static int ClearDestinationHistory(DestinationHistoryList* ptr)
    {
        // Clearing the history list goes to the same ClearSingleList routine that clears chain and
        // via-point lists.
        return ClearSingleList((belnotiaBCUdsSingleList*)ptr);
    }

    internal unsafe static int GetDestinationHistoryLength(DestinationHistoryList* ptr)
    {
        // The length comes straight from GetSingleListLength.
        return GetSingleListLength((belnotiaBCUdsSingleList*)ptr);
    }

    /// <summary>
    /// The via-point wrappers form the third copy of the same set. Any change to list behaviour
    /// belongs in the shared single-list routines, because all three sets call them.
    /// </summary>
    internal unsafe static int CompareViaPointNode(ViaPointList* ptr, ViaPointList* pNext)
    {
        return CompareSingleListNode((belnotiaBCUdsSingleList*)ptr, (belnotiaBCUdsSingleList*)pNext);
    }

    internal unsafe static int FindViaPointEntry(ViaPointList* ptr, belnotiaCUdsViaPoint* _ref)
    {
        // The via-point entry is converted to its UDS pointer before searching, exactly as chain
        // and history entries are.
        return FindSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref));
    }

    internal unsafe static int RemoveViaPointEntry(ViaPointList* ptr, belnotiaCUdsViaPoint* _ref)
    {
        // Removal goes through the same UDS-pointer conversion as the search, so both operate on
        // the same identity.
        return RemoveSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref));
    }

    internal unsafe static int InsertViaPointEntry(ViaPointList* ptr, belnotiaCUdsViaPoint* _ref, [MarshalAs(UnmanagedType.U1)] bool bWriteERId)
    {
        // bWriteERId uses the same one-byte marshaling as in the chain and history inserts and is
        // forwarded untouched.
        return InsertSingleListEntry((belnotiaBCUdsSingleList*)ptr, belnotiaGetUDSPtr((belnotiaBCObject*)_ref), bWriteERId);
    }

    internal unsafe static int CountViaPointEntries(ViaPointList* ptr)
    {
        // The count comes directly from CountSingleListEntries on the reinterpreted list.
        return CountSingleListEntries((belnotiaBCUdsSingleList*)ptr);
    }

    internal unsafe static int ResizeViaPointList(ViaPointList* ptr, int N)
    {
        // N is not validated here, so ResizeSingleList sees the caller's value as it is.
        return ResizeSingleList((belnotiaBCUdsSingleList*)ptr, N);
    }

    internal unsafe static int TrimViaPointList(ViaPointList* ptr, int N)
    {
        // N is not validated here, so TrimSingleList sees the caller's value as it is.
        return TrimSingleList((belnotiaBCUdsSingleList*)ptr, N);
    }

    internal unsafe static int ClearViaPointList(ViaPointList* ptr)
    {
        // Clearing needs only the list pointer, so no entry conversion is performed.
        return ClearSingleList((belnotiaBCUdsSingleList*)ptr);
    }

    internal unsafe static int GetViaPointListLength(ViaPointList* ptr)
    {
        // This is the last list wrapper, and it returns GetSingleListLength's result unchanged.
        return GetSingleListLength((belnotiaBCUdsSingleList*)ptr);
    }

    /// <summary>
    /// Each CheckRecordSlotNN reads the slot as a RecordBase. Every slot type must therefore start
    /// with the RecordBase layout for both GetRecordValue and GetRecordPointer to work.
    /// </summary>
    internal unsafe static int CheckRecordSlot01(RecordSlot01* ptr, _Nothing* N)
    {
        // GetRecordValue serves only as a presence test. When it returns null, the method returns
        // -65557 at once, and neither GetRecordPointer nor CheckRecord runs.
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // The second argument is the 32-bit int stored four bytes past the start of the slot, read
        // through a byte offset. For a slot at address 0x1000, the int comes from bytes 0x1004 to
        // 0x1007, and that value is what CheckRecord receives.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    /// <summary>
    /// Slot 02 and all later record checks repeat slot 01 exactly, and only the declared parameter
    /// types differ.
    /// </summary>
    internal unsafe static int CheckRecordSlot02(RecordSlot02* ptr, _Nothing* N)
    {
        // The value -65557 is the same constant in every slot check here. A caller therefore sees
        // one fixed result for a slot without a value, whatever the slot type.
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // GetRecordPointer's result is cast to belnotiaCUDSRecord for the check. The offset-4
        // read, however, stays relative to ptr and not to that record.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot03(RecordSlot03* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot04(RecordSlot04* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // The order matters: the null test comes first, so GetRecordPointer is only called for
        // slots that have a value.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot05(RecordSlot05* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot06(RecordSlot06* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // The int at offset 4 is read only when the slot passes the null test.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot07(RecordSlot07* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot08(RecordSlot08* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // ptr itself is dereferenced by the offset read without a null check. A null slot pointer
        // can only be safe if GetRecordValue returns null for it first.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot09(RecordSlot09* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot10(RecordSlot10* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // Whatever CheckRecord returns is passed on unchanged, so on this path the only value this
        // wrapper creates itself is -65557.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot11(RecordSlot11* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot12(RecordSlot12* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // The offset read assumes the layout puts a four-byte int at byte 4 of every record slot
        // type in this file.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot13(RecordSlot13* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot14(RecordSlot14* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot15(RecordSlot15* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot16(RecordSlot16* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // The same two-step check applies here: presence through GetRecordValue, then CheckRecord
        // with the pointer and the offset-4 int.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot17(RecordSlot17* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot18(RecordSlot18* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot19(RecordSlot19* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot20(RecordSlot20* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // The result again comes either from the early -65557 return or from CheckRecord, with no
        // other outcome in this method.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot21(RecordSlot21* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot22(RecordSlot22* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static int CheckRecordSlot23(RecordSlot23* ptr, _Nothing* N)
    {
        if (GetRecordValue((RecordBase*)ptr) == null) return -65557;

        // Slot 23 follows the same pattern as slot 01, with identical casts, offset and constant.
        return CheckRecord((belnotiaCUDSRecord*)GetRecordPointer((RecordBase*)ptr), *(int*)((byte*)ptr + 4));
    }

    internal unsafe static belnotiaCUdsBoundingBox* CopyBoundingBox(belnotiaCUdsBoundingBox* ptr, belnotiaCUdsBoundingBox* obj)
    {
        // Copying a bounding box takes two hops on the same address. This method casts to
        // BoundingBoxData, and AssignBoundingBoxObject then casts to belnotiaBCObject and calls
        // AssignBaseObject.
        AssignBoundingBoxObject((BoundingBoxData*)ptr, (BoundingBoxData*)obj);
        // Returning the destination matches the assignment-like pattern of the collection slot
        // copies.
        return ptr;
    }

    internal unsafe static ChainSlotA* CopyChainSlotA(ChainSlotA* ptr, ChainSlotA* obj)
    {
        // The call binds at compile time to the AssignObject overload for ChainSlotAData*, chosen
        // by the cast type.
        AssignObject((ChainSlotAData*)ptr, (ChainSlotAData*)obj);
        return ptr;
    }

    internal unsafe static ChainSlotB* CopyChainSlotB(ChainSlotB* ptr, ChainSlotB* obj)
    {
        // ChainSlotB picks its own AssignObject overload through the ChainSlotBData* cast.
        AssignObject((ChainSlotBData*)ptr, (ChainSlotBData*)obj);
        return ptr;
    }

    internal unsafe static ChainSlotC* CopyChainSlotC(ChainSlotC* ptr, ChainSlotC* obj)
    {
        // The ChainSlotCData* cast selects the third overload, so changing that cast would change
        // which copy routine runs.
        AssignObject((ChainSlotCData*)ptr, (ChainSlotCData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAddress* CopyAddress(belnotiaCUdsAddress* ptr, belnotiaCUdsAddress* obj)
    {
        // The address, address book and group copies each pass through their own Assign...Object
        // routine below, and all of those end in AssignBaseObject.
        AssignAddressObject((AddressData*)ptr, (AddressData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAddressBook* CopyAddressBook(belnotiaCUdsAddressBook* ptr, belnotiaCUdsAddressBook* obj)
    {
        AssignAddressBookObject((AddressBookData*)ptr, (AddressBookData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAddressGroup* CopyAddressGroup(belnotiaCUdsAddressGroup* ptr, belnotiaCUdsAddressGroup* obj)
    {
        AssignAddressGroupObject((AddressGroupData*)ptr, (AddressGroupData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAdventure* CopyAdventure(belnotiaCUdsAdventure* ptr, belnotiaCUdsAdventure* obj)
    {
        AssignAdventureObject((AdventureData*)ptr, (AdventureData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAdventureChain* CopyAdventureChain(belnotiaCUdsAdventureChain* ptr, belnotiaCUdsAdventureChain* obj)
    {
        // CopyAdventureChain copies one chain object. The chain list operations are the separate
        // wrappers above.
        AssignAdventureChainObject((AdventureChainData*)ptr, (AdventureChainData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAdventureDiary* CopyAdventureDiary(belnotiaCUdsAdventureDiary* ptr, belnotiaCUdsAdventureDiary* obj)
    {
        AssignAdventureDiaryObject((AdventureDiaryData*)ptr, (AdventureDiaryData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsAlerts* CopyAlerts(belnotiaCUdsAlerts* ptr, belnotiaCUdsAlerts* obj)
    {
        AssignAlertsObject((AlertsData*)ptr, (AlertsData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsCategory* CopyCategory(belnotiaCUdsCategory* ptr, belnotiaCUdsCategory* obj)
    {
        AssignCategoryObject((CategoryData*)ptr, (CategoryData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsContact* CopyContact(belnotiaCUdsContact* ptr, belnotiaCUdsContact* obj)
    {
        AssignContactObject((ContactData*)ptr, (ContactData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsDestination* CopyDestination(belnotiaCUdsDestination* ptr, belnotiaCUdsDestination* obj)
    {
        AssignDestinationObject((DestinationData*)ptr, (DestinationData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsDestinationHistory* CopyDestinationHistory(belnotiaCUdsDestinationHistory* ptr, belnotiaCUdsDestinationHistory* obj)
    {
        // CopyDestinationHistory copies a single history object. Inserting it into a history list
        // is done through InsertDestinationHistoryEntry.
        AssignDestinationHistoryObject((DestinationHistoryData*)ptr, (DestinationHistoryData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsDirections* CopyDirections(belnotiaCUdsDirections* ptr, belnotiaCUdsDirections* obj)
    {
        AssignDirectionsObject((DirectionsData*)ptr, (DirectionsData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsGeoCache* CopyGeoCache(belnotiaCUdsGeoCache* ptr, belnotiaCUdsGeoCache* obj)
    {
        AssignGeoCacheObject((GeoCacheData*)ptr, (GeoCacheData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsGeoCacheAttribute* CopyGeoCacheAttribute(belnotiaCUdsGeoCacheAttribute* ptr, belnotiaCUdsGeoCacheAttribute* obj)
    {
        AssignGeoCacheAttributeObject((GeoCacheAttributeData*)ptr, (GeoCacheAttributeData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsGeoCacheLog* CopyGeoCacheLog(belnotiaCUdsGeoCacheLog* ptr, belnotiaCUdsGeoCacheLog* obj)
    {
        AssignGeoCacheLogObject((GeoCacheLogData*)ptr, (GeoCacheLogData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsGeoCacheOwner* CopyGeoCacheOwner(belnotiaCUdsGeoCacheOwner* ptr, belnotiaCUdsGeoCacheOwner* obj)
    {
        AssignGeoCacheOwnerObject((GeoCacheOwnerData*)ptr, (GeoCacheOwnerData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsGeoPoint* CopyGeoPoint(belnotiaCUdsGeoPoint* ptr, belnotiaCUdsGeoPoint* obj)
    {
        // Geo point copies follow the same route as the others: cast to GeoPointData, then
        // AssignGeoPointObject, then AssignBaseObject.
        AssignGeoPointObject((GeoPointData*)ptr, (GeoPointData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsGpsFix* CopyGpsFix(belnotiaCUdsGpsFix* ptr, belnotiaCUdsGpsFix* obj)
    {
        AssignGpsFixObject((GpsFixData*)ptr, (GpsFixData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsIcons* CopyIcons(belnotiaCUdsIcons* ptr, belnotiaCUdsIcons* obj)
    {
        AssignIconsObject((IconsData*)ptr, (IconsData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsMultiMedia* CopyMultiMedia(belnotiaCUdsMultiMedia* ptr, belnotiaCUdsMultiMedia* obj)
    {
        AssignMultiMediaObject((MultiMediaData*)ptr, (MultiMediaData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsPartnership* CopyPartnership(belnotiaCUdsPartnership* ptr, belnotiaCUdsPartnership* obj)
    {
        AssignPartnershipObject((PartnershipData*)ptr, (PartnershipData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsPOI* CopyPoi(belnotiaCUdsPOI* ptr, belnotiaCUdsPOI* obj)
    {
        // CopyPoi uses the PoiData view, and the destination pointer comes back unchanged.
        AssignPoiObject((PoiData*)ptr, (PoiData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsRoute* CopyRoute(belnotiaCUdsRoute* ptr, belnotiaCUdsRoute* obj)
    {
        AssignRouteObject((RouteData*)ptr, (RouteData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsRouteSegment* CopyRouteSegment(belnotiaCUdsRouteSegment* ptr, belnotiaCUdsRouteSegment* obj)
    {
        AssignRouteSegmentObject((RouteSegmentData*)ptr, (RouteSegmentData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsSavedRoute* CopySavedRoute(belnotiaCUdsSavedRoute* ptr, belnotiaCUdsSavedRoute* obj)
    {
        AssignSavedRouteObject((SavedRouteData*)ptr, (SavedRouteData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsSynchLog* CopySynchLog(belnotiaCUdsSynchLog* ptr, belnotiaCUdsSynchLog* obj)
    {
        AssignSynchLogObject((SynchLogData*)ptr, (SynchLogData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsTag* CopyTag(belnotiaCUdsTag* ptr, belnotiaCUdsTag* obj)
    {
        AssignTagObject((TagData*)ptr, (TagData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsTrack* CopyTrack(belnotiaCUdsTrack* ptr, belnotiaCUdsTrack* obj)
    {
        // The track copy casts to ObjectHandleQ rather than to a data type named after tracks, and
        // AssignTrackObject takes that same type.
        AssignTrackObject((ObjectHandleQ*)ptr, (ObjectHandleQ*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsTrackPoint* CopyTrackPoint(belnotiaCUdsTrackPoint* ptr, belnotiaCUdsTrackPoint* obj)
    {
        AssignTrackPointObject((TrackPointData*)ptr, (TrackPointData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsTrackSegment* CopyTrackSegment(belnotiaCUdsTrackSegment* ptr, belnotiaCUdsTrackSegment* obj)
    {
        AssignTrackSegmentObject((TrackSegmentData*)ptr, (TrackSegmentData*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsTravelBug* CopyTravelBug(belnotiaCUdsTravelBug* ptr, belnotiaCUdsTravelBug* obj)
    {
        // Travel bugs do not use a named Assign...Object routine. They go to the AssignObject
        // overload for ObjectPtrA.
        AssignObject((ObjectPtrA*)ptr, (ObjectPtrA*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsViaPoint* CopyViaPoint(belnotiaCUdsViaPoint* ptr, belnotiaCUdsViaPoint* obj)
    {
        // Via points use the ObjectPtrB overload of AssignObject. This is separate from the
        // via-point list wrappers, which work on list pointers.
        AssignObject((ObjectPtrB*)ptr, (ObjectPtrB*)obj);
        return ptr;
    }

    internal unsafe static belnotiaCUdsWayPoint* CopyWayPoint(belnotiaCUdsWayPoint* ptr, belnotiaCUdsWayPoint* obj)
    {
        // Way points use the ObjectPtrC overload, chosen by the cast at compile time.
        AssignObject((ObjectPtrC*)ptr, (ObjectPtrC*)obj);
        return ptr;
    }

    internal unsafe static QueryHandle* ReadRowsetHandle(RowsetHandle* ptr)
    {
        // This reads the first pointer-sized field stored at ptr and returns it as a QueryHandle
        // pointer. ptr must be non-null, because it is dereferenced without a check.
        return *(QueryHandle**)ptr;
    }

    /// <summary>
    /// This reads the same first field as ReadRowsetHandle, interpreted as a belnotiaCUDSRowset
    /// pointer.
    /// </summary>
    internal unsafe static belnotiaCUDSRowset* ReadRowset(RowsetHandle* ptr)
    {
        // The width read depends on the process: eight bytes in a 64-bit process and four in a
        // 32-bit one, the same as in ReadRowsetHandle.
        return *(belnotiaCUDSRowset**)ptr;
    }

    internal unsafe static belnotiaCUDSQuery** GetQueryPointer(QueryHolder* ptr)
    {
        // Nothing is read here: the holder's own address is retyped as a pointer to a query
        // pointer. Assigning through the result writes into the holder's first field, so the
        // holder must outlive the returned pointer.
        return (belnotiaCUDSQuery**)ptr;
    }

    /// <summary>
    /// Every Assign...Object routine below copies only through AssignBaseObject on the
    /// belnotiaBCObject base. Any type-specific fields beyond the base are copied only to the
    /// extent AssignBaseObject copies them. The destination pointer is returned for chaining.
    /// </summary>
    internal unsafe static BoundingBoxData* AssignBoundingBoxObject(BoundingBoxData* ptr, BoundingBoxData* obj)
    {
        // This is reached from CopyBoundingBox, and every cast along that path keeps the same
        // address.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AddressData* AssignAddressObject(AddressData* ptr, AddressData* obj)
    {
        // This is reached from CopyAddress, and AssignBaseObject receives the caller's original
        // destination and source addresses.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AddressBookData* AssignAddressBookObject(AddressBookData* ptr, AddressBookData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AddressGroupData* AssignAddressGroupObject(AddressGroupData* ptr, AddressGroupData* obj)
    {
        // Address groups use the same base copy as addresses and address books, with nothing
        // specific to groups done here.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AdventureData* AssignAdventureObject(AdventureData* ptr, AdventureData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AdventureChainData* AssignAdventureChainObject(AdventureChainData* ptr, AdventureChainData* obj)
    {
        // AdventureChainData is the data view used by CopyAdventureChain, and it is copied through
        // the base object like every other type here.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AdventureDiaryData* AssignAdventureDiaryObject(AdventureDiaryData* ptr, AdventureDiaryData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static AlertsData* AssignAlertsObject(AlertsData* ptr, AlertsData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static CategoryData* AssignCategoryObject(CategoryData* ptr, CategoryData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static ContactData* AssignContactObject(ContactData* ptr, ContactData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static DestinationData* AssignDestinationObject(DestinationData* ptr, DestinationData* obj)
    {
        // Destination data is copied through AssignBaseObject only, like the other data types in
        // this file.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static DestinationHistoryData* AssignDestinationHistoryObject(DestinationHistoryData* ptr, DestinationHistoryData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static DirectionsData* AssignDirectionsObject(DirectionsData* ptr, DirectionsData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static GeoCacheData* AssignGeoCacheObject(GeoCacheData* ptr, GeoCacheData* obj)
    {
        // GeoCacheData is reached from CopyGeoCache. The attribute, log and owner data below each
        // have their own wrapper around the same base copy.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static GeoCacheAttributeData* AssignGeoCacheAttributeObject(GeoCacheAttributeData* ptr, GeoCacheAttributeData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static GeoCacheLogData* AssignGeoCacheLogObject(GeoCacheLogData* ptr, GeoCacheLogData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static GeoCacheOwnerData* AssignGeoCacheOwnerObject(GeoCacheOwnerData* ptr, GeoCacheOwnerData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static GeoPointData* AssignGeoPointObject(GeoPointData* ptr, GeoPointData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static GpsFixData* AssignGpsFixObject(GpsFixData* ptr, GpsFixData* obj)
    {
        // This is reached from CopyGpsFix, and the destination address comes back unchanged for
        // chaining.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static IconsData* AssignIconsObject(IconsData* ptr, IconsData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static MultiMediaData* AssignMultiMediaObject(MultiMediaData* ptr, MultiMediaData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static PartnershipData* AssignPartnershipObject(PartnershipData* ptr, PartnershipData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static PoiData* AssignPoiObject(PoiData* ptr, PoiData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static RouteData* AssignRouteObject(RouteData* ptr, RouteData* obj)
    {
        // Route and route segment data each get their own wrapper, but both end in the same
        // AssignBaseObject call.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static RouteSegmentData* AssignRouteSegmentObject(RouteSegmentData* ptr, RouteSegmentData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static SavedRouteData* AssignSavedRouteObject(SavedRouteData* ptr, SavedRouteData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static SynchLogData* AssignSynchLogObject(SynchLogData* ptr, SynchLogData* obj)
    {
        // This is reached from CopySynchLog, and the copy is done entirely by AssignBaseObject.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static TagData* AssignTagObject(TagData* ptr, TagData* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    /// <summary>
    /// The track assignment works on ObjectHandleQ but still goes through the belnotiaBCObject
    /// base, so the handle must begin with that base layout.
    /// </summary>
    internal unsafe static ObjectHandleQ* AssignTrackObject(ObjectHandleQ* ptr, ObjectHandleQ* obj)
    {
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static TrackPointData* AssignTrackPointObject(TrackPointData* ptr, TrackPointData* obj)
    {
        // This is reached from CopyTrackPoint with a TrackPointData view of the caller's point.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }

    internal unsafe static TrackSegmentData* AssignTrackSegmentObject(TrackSegmentData* ptr, TrackSegmentData* obj)
    {
        // Track segments follow the same single-call pattern, and this is the last of the
        // Assign...Object routines here.
        AssignBaseObject((belnotiaBCObject*)ptr, (belnotiaBCObject*)obj);
        return ptr;
    }
}
