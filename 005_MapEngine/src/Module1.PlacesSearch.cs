internal partial class Module1 {
/// <summary>
/// Returns the place after index i in the vector embedded 4 bytes into a, wrapping to 0 after the
/// last one. Elements are 64 bytes, so the count is (end - begin) &gt;&gt; 6. With begin 0x1000 and
/// end 0x10C0 the count is 3, and i = 0, 1, 2 yields 1, 2, 0.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* NextPlaceIndex(AddressSearcherImpl.PlacesInfoVecImpl* a, uint i) {
StandardLib.PlaceVector* b; uint c; int e; uint g; StandardLib.PlaceVector* j;
AddressSearcherImpl.PlacesInfoVecImpl* l = (AddressSearcherImpl.PlacesInfoVecImpl*)((int)(void*)a + 4);
j = (StandardLib.PlaceVector*)l;
g = (uint)*(int*)((int)(void*)j + 4);
// A null begin pointer means there is no storage, so the count is taken as zero instead of
// subtracting.
if ((uint)g == 0u) {
e = 0;
} else {
e = *(int*)((int)(void*)j + 8) - (int)g >> 6;
}
// With a count of zero, e - 1 wraps as unsigned, so i is incremented and the range check below
// then reaches _invalid_parameter_noinfo.
if ((uint)i < (uint)e - 1) {
i = i + 1u;
} else {
i = 0u;
}
b = (StandardLib.PlaceVector*)l;
c = (uint)*(int*)((int)(void*)b + 4);
bool d = false;
// Same rule as GetPlaceAt: the index must be below the recomputed count, and a null begin fails
// the check.
if ((uint)c != 0) {
int m = *(int*)((int)(void*)b + 8) - (int)c >> 6;
d = (uint)i < (uint)m;
}
if (!d) {
_invalid_parameter_noinfo();
}
return (AddressSearcherImpl.PlacesInfo*)((int)(i * 64u) + *(int*)((int)(void*)b + 4));
}
/// <summary>
/// Hands the begin pointer, the end pointer and the element count of the embedded place vector to
/// flm. The checks first require begin not to lie above end.
/// </summary>
internal static unsafe void DestroyPlaces(AddressSearcherImpl.PlacesInfoVecImpl* a) {
AddressSearcherImpl.PlacesInfo* b; StandardLib.PlaceVector* c, e; AddressSearcherImpl.PlacesInfo* g;
AddressSearcherImpl.PlacesInfoVecImpl* i = (AddressSearcherImpl.PlacesInfoVecImpl*)((int)(void*)a + 4);
e = (StandardLib.PlaceVector*)i;
g = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)e + 8);
if ((uint)*(int*)((int)(void*)e + 4) > (uint)(int)g) {
_invalid_parameter_noinfo();
}
c = (StandardLib.PlaceVector*)i;
b = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)c + 4);
if ((uint)(int)b > (uint)*(int*)((int)(void*)c + 8)) {
_invalid_parameter_noinfo();
}
if ((int)(void*)e != (int)(void*)c) {
_invalid_parameter_noinfo();
}
// The count is the byte span divided by the 64-byte element size.
flm(b, g, ((int)(void*)g - (int)(void*)b >> 6));
}
/// <summary>
/// Indexes an array of 64-byte LayersGroup entries whose base pointer is stored at offset 16 of a.
/// grp_ind is not checked against any count.
/// </summary>
internal static unsafe LayersGroup* GetLayerGroup(CMapInfo* a, ushort grp_ind) {
return (LayersGroup*)((int)grp_ind * 64 + *(int*)((int)(void*)a + 16));
}
/// <summary>
/// The description lives inline at offset 48, so this returns an address inside a rather than a
/// pointer loaded from it.
/// </summary>
internal static unsafe FULLDESCR* GetFullDescr(CGeomObj* a) {
return (FULLDESCR*)((int)(void*)a + 48);
}
/// <summary>
/// Reads the 32-bit word at offset 20. GetAttrFlagsB below reads the word at 24.
/// </summary>
internal static unsafe uint GetAttrFlagsA(CAttrObjInfo* a) {
return (uint)*(int*)((int)(void*)a + 20);
}
internal static unsafe uint GetAttrFlagsB(CAttrObjInfo* a) {
return (uint)*(int*)((int)(void*)a + 24);
}
/// <summary>
/// Zeroes both 32-bit words. GetSlotValue later reads the first of them.
/// </summary>
internal static unsafe CSlotAddr* InitSlotAddress(CSlotAddr* a) {
*(int*)((int)(void*)a + 0) = 0;
*(int*)((int)(void*)a + 4) = 0;
return (CSlotAddr*)a;
}
internal static unsafe void ResetSlotAddress(CSlotAddr* a) {
}
internal static unsafe uint GetSlotValue(CSlotAddr* a) {
return (uint)*(int*)((int)(void*)a + 0);
}
internal static unsafe ushort GetMainRecId(CMainRecInfo* a) {
return *(ushort*)((int)(void*)a + 16);
}
/// <summary>
/// Ignores its arguments and returns 1, as the other notifier and notificator callbacks in this
/// class do.
/// </summary>
internal static unsafe int NotifyPreSearch(CNearestSearchNotifier* a, CNearestSearchTool* searcher) {
return 1;
}
internal static unsafe int NotifyPostSearch(CNearestSearchNotifier* a, CNearestSearchTool* searcher) {
return 1;
}
internal static unsafe int NotifyObjectFound(CNearestSearchNotifier* a, CGeomObj* obj) {
return 1;
}
internal static unsafe int NotifySearchEnd(CNearestSearchNotifier* a, CNearestSearchTool* searcher) {
return 1;
}
/// <summary>
/// Writes fixed defaults field by field. The two leading bytes and the short at offset 2 are set to
/// all ones. Bytes 32 through 55 are not written here, so they keep whatever the caller's storage
/// held.
/// </summary>
internal static unsafe SearchParams* SetDefaultParams(SearchParams* a) {
*(sbyte*)((int)(void*)a + 0) = -1;
*(sbyte*)((int)(void*)a + 1) = -1;
*(short*)((int)(void*)a + 2) = -1;
*(int*)((int)(void*)a + 4) = 20;
*(ushort*)((int)(void*)a + 8) = 1000;
*(int*)((int)(void*)a + 12) = 0;
*(int*)((int)(void*)a + 16) = 1;
*(int*)((int)(void*)a + 20) = 0;
*(int*)((int)(void*)a + 24) = 1;
*(int*)((int)(void*)a + 28) = 0;
*(double*)((int)(void*)a + 56) = 0;
return a;
}
/// <summary>
/// The nearest list is stored inline at offset 8 of the tool, the same address GetNearestList
/// returns. This releases the tool's result entries and leaves the list empty.
/// </summary>
internal static unsafe void ClearNearestObjects(CNearestSearchTool* a) {
DestroyNearestObjects((NearestList*)((int)(void*)a + 8));
}
internal static unsafe NearestList* GetNearestList(CNearestSearchTool* a) {
return (NearestList*)((int)(void*)a + 8);
}
/// <summary>
/// Passes the handle to ghc and returns the same pointer, so calls can be chained.
/// </summary>
internal static unsafe NativeBindings.NativeHandle* ReleaseName(NativeBindings.NativeHandle* name) {
ghc(name);
return name;
}
/// <summary>
/// A null searcher is skipped, and the result is 0 in both cases.
/// </summary>
internal static unsafe uint DisposeSearcher(AddressSearcherImpl.PlacesSearcherMain* searcher) {
if ((int)searcher != 0) {
fiy(searcher);
}
return 0u;
}
/// <summary>
/// Tests whether word occurs at the start of any token in str; tokens are separated by space,
/// comma, semicolon or period. The flag c marks a word start and begins true, so the first
/// character counts. For "ab, cd" with word "cd", hhp is tried only at 'a' and at 'c'. An empty str
/// returns false without calling hhp.
/// </summary>
internal static unsafe bool ContainsWord(sbyte* word, sbyte* str, int word_length, CStringComparator* strCmp) {
sbyte* a; sbyte b;
bool c = true;
if ((int)*str != 0) {
a = str;
do {
b = *(sbyte*)((int)(void*)a + 0);
switch ((int)b) {
case 32: case 44: case 59: case 46:
c = true;
break;
default:
// Only a zero result from hhp counts as a match. After a failed try, c becomes false, so the rest
// of that token is skipped.
if (c && hhp((CStringComparator*)strCmp, a, word, (uint)word_length, (SearchCompMode)1) == 0) {
return true;
}
c = false;
break;
}
a = (sbyte*)((int)(void*)a + 1);
} while ((int)*(sbyte*)a != 0);
}
return false;
}
internal static unsafe int OnNotificationStart(SearchNotificator* a, CNearestSearchTool* searcher) {
return 1;
}
/// <summary>
/// Unlike the inline lists, the places vector is reached through a pointer stored at offset 36 of
/// the searcher.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfoVec* GetPlacesVector(AddressSearcherImpl.PlacesSearcherMain* a) {
return (AddressSearcherImpl.PlacesInfoVec*)*(int*)((int)(void*)a + 36);
}
/// <summary>
/// Returns false at once when the word at offset 16 is already nonzero. Otherwise, if the words at
/// 32 and 28 are both nonzero, it atomically increments the word at 12 and polls every 10 ms until
/// offset 16 becomes nonzero, then returns true. There is no timeout. In every other case it
/// returns false without waiting.
/// </summary>
internal static unsafe bool WaitForReady(AddressSearcherImpl.PlacesSearcherMain* a) {
if ((int)*(int*)((int)(void*)a + 16) != 0) {
return false;
}
if ((int)*(int*)((int)(void*)a + 32) != 0 && (int)*(int*)((int)(void*)a + 28) != 0) {
InterlockedIncrement((int*)((int)(void*)a + 12));
do {
Sleep(10u);
} while ((int)*(int*)((int)(void*)a + 16) == 0);
return true;
}
return false;
}
internal static unsafe bool StringsDiffer(NativeBindings.NativeHandle* str1, NativeBindings.NativeHandle* str2) {
// ghm returning 0 is taken as equality, so the result is true when the strings differ.
return ghm(str1, ghq((NativeBindings.FieldPointer*)str2)) != 0;
}
internal static unsafe void ClearPlaces(StandardLib.PlaceVector* a) {
FreePlaces((StandardLib.PlaceVector*)a);
}
/// <summary>
/// Builds a checked iterator: word 0 holds the owning vector and word 4 the element pointer, here
/// the begin pointer from offset 4. A begin above end triggers _invalid_parameter_noinfo.
/// </summary>
internal static unsafe StandardLib.PlaceIterator* GetBeginIterator(StandardLib.PlaceVector* a, StandardLib.PlaceIterator* b) {
AddressSearcherImpl.PlacesInfo* c; c = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)a + 4);
*(int*)b = 0;
if ((uint)(int)c > (uint)*(int*)((int)(void*)a + 8)) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.PlaceIterator*)b;
}
/// <summary>
/// Same as GetBeginIterator, but positioned at the end pointer from offset 8.
/// </summary>
internal static unsafe StandardLib.PlaceIterator* GetEndIterator(StandardLib.PlaceVector* a, StandardLib.PlaceIterator* b) {
AddressSearcherImpl.PlacesInfo* c; c = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)a + 8);
*(int*)b = 0;
if ((uint)*(int*)((int)(void*)a + 4) > (uint)(int)c) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.PlaceIterator*)b;
}
/// <summary>
/// Derives the element count from the 64-byte stride. A vector whose begin is null reports 0 even
/// if its other words are set.
/// </summary>
internal static unsafe uint GetPlacesCount(StandardLib.PlaceVector* a) {
uint b = (uint)*(int*)((int)(void*)a + 4);
int c;
if ((uint)b == 0u) {
c = 0;
} else {
c = *(int*)((int)(void*)a + 8) - (int)b >> 6;
}
return (uint)c;
}
/// <summary>
/// Bounds-checked element access: _Pos must be below the count, and an unallocated vector fails the
/// check. For _Pos 2 the result is begin + 128.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* GetPlaceAt(StandardLib.PlaceVector* a, uint _Pos) {
uint b = (uint)*(int*)((int)(void*)a + 4);
bool d = false;
if ((uint)b != 0u) {
int c = *(int*)((int)(void*)a + 8) - (int)b >> 6;
d = (uint)_Pos < (uint)c;
}
if (!d) {
_invalid_parameter_noinfo();
}
return (AddressSearcherImpl.PlacesInfo*)((int)(_Pos * 64u) + *(int*)((int)(void*)a + 4));
}
/// <summary>
/// The count is a stored field at offset 8, not derived from pointers as in the place vector.
/// </summary>
internal static unsafe uint GetNearestCount(NearestList* a) {
return (uint)*(int*)((int)(void*)a + 8);
}
/// <summary>
/// Entries are 96 bytes, so pos 3 lands at base + 288. pos is not checked against GetNearestCount.
/// </summary>
internal static unsafe NearestObject* GetNearestAt(NearestList* a, uint pos) {
return (NearestObject*)((int)pos * 96 + *(int*)((int)(void*)a + 0));
}
/// <summary>
/// Zeroes both words; GetIteratorRef later reads the second one.
/// </summary>
internal static unsafe StandardLib.IteratorBox* InitPtrIterator(StandardLib.IteratorBox* a) {
*(int*)((int)(void*)a + 0) = 0;
*(int*)((int)(void*)a + 4) = 0;
return (StandardLib.IteratorBox*)a;
}
/// <summary>
/// Both iterators must refer to the same nonnull container, otherwise _invalid_parameter_noinfo is
/// called. Equality is then the comparison of the element pointers at offset 4. IsPairNotEqual
/// applies the same check and negates the result.
/// </summary>
internal static unsafe bool IsPairEqual(StandardLib.PairIterator* a, StandardLib.PairIterator* _Right) {
uint b;
b = (uint)*(int*)((int)(void*)a + 0);
if ((uint)b == 0u || (int)b != *(int*)((int)(void*)_Right + 0)) {
_invalid_parameter_noinfo();
}
return (byte)(*(int*)((int)(void*)a + 4) == *(int*)((int)(void*)_Right + 4) ? 1 : 0) != 0;
}
internal static unsafe bool IsPairNotEqual(StandardLib.PairIterator* a, StandardLib.PairIterator* _Right) {
uint b;
b = (uint)*(int*)((int)(void*)a + 0);
if ((uint)b == 0u || (int)b != *(int*)((int)(void*)_Right + 0)) {
_invalid_parameter_noinfo();
}
return (byte)((byte)(*(int*)((int)(void*)a + 4) == *(int*)((int)(void*)_Right + 4) ? 1 : 0) == 0 ? 1 : 0) != 0;
}
/// <summary>
/// Stores the raw object pointer in the first word; GetMapObjectRef reads it back unchanged.
/// </summary>
internal static unsafe MapObjectRef* SetMapObjectRef(MapObjectRef* a, CMapObject* ptr) {
*(int*)((int)(void*)a + 0) = (int)(void*)ptr;
return (MapObjectRef*)a;
}
internal static unsafe CMapObject* GetMapObjectRef(MapObjectRef* a) {
return (CMapObject*)*(int*)((int)(void*)a + 0);
}
/// <summary>
/// Pair-vector counterpart of GetBeginIterator for 4-byte handle elements. GetPairEnd below uses
/// the end pointer instead.
/// </summary>
internal static unsafe StandardLib.PairIterator* GetPairBegin(StandardLib.InsertSink* a, StandardLib.PairIterator* b) {
NativeBindings.NativeHandle* c; c = (NativeBindings.NativeHandle*)*(int*)((int)(void*)a + 4);
*(int*)b = 0;
if ((uint)(int)c > (uint)*(int*)((int)(void*)a + 8)) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.PairIterator*)b;
}
internal static unsafe StandardLib.PairIterator* GetPairEnd(StandardLib.InsertSink* a, StandardLib.PairIterator* b) {
NativeBindings.NativeHandle* c; c = (NativeBindings.NativeHandle*)*(int*)((int)(void*)a + 8);
*(int*)b = 0;
if ((uint)*(int*)((int)(void*)a + 4) > (uint)(int)c) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.PairIterator*)b;
}
/// <summary>
/// Measures up to the capacity end at offset 12 rather than the end at 8. With begin 0x1000 and
/// capacity end 0x1100 it reports 4, whatever the size.
/// </summary>
internal static unsafe uint GetPlacesCapacity(StandardLib.PlaceVector* a) {
uint b = (uint)*(int*)((int)(void*)a + 4);
int c;
if ((uint)b == 0u) {
c = 0;
} else {
c = *(int*)((int)(void*)a + 12) - (int)b >> 6;
}
return (uint)c;
}
/// <summary>
/// Resets all three pointers first, so a zero capacity leaves an empty vector and returns false.
/// The limit 67108863 is 2^26 - 1, and 67108863 * 64 = 4294967232 still fits in 32 bits. Larger
/// requests go to fki before any allocation. On success the size is 0 and the capacity end is begin
/// + capacity * 64; for example, 4 places span 256 bytes.
/// </summary>
internal static unsafe bool AllocatePlaces(StandardLib.PlaceVector* a, uint _Capacity) {
AddressSearcherImpl.PlacesInfo* b;
*(int*)((int)(void*)a + 4) = 0;
*(int*)((int)(void*)a + 8) = 0;
*(int*)((int)(void*)a + 12) = 0;
if ((uint)_Capacity == 0u) {
return false;
}
if ((uint)67108863 < (uint)_Capacity) {
fki();
}
b = fkk((StandardLib.PlaceAllocator*)a, _Capacity);
*(int*)((int)(void*)a + 4) = (int)(void*)b;
*(int*)((int)(void*)a + 8) = (int)(void*)b;
*(int*)((int)(void*)a + 12) = (int)_Capacity * 64 + (int)(void*)b;
return true;
}
/// <summary>
/// Runs fin on every element from begin to end, deletes the storage, then zeroes begin, end and
/// capacity end. With a null begin only the zeroing happens, so a second call does nothing more.
/// </summary>
internal static unsafe void FreePlaces(StandardLib.PlaceVector* a) {
AddressSearcherImpl.PlacesInfo* b, c; uint e;
e = (uint)*(int*)((int)(void*)a + 4);
if ((uint)e != 0u) {
c = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)a + 8);
b = (AddressSearcherImpl.PlacesInfo*)e;
if ((int)(void*)b != (int)(void*)c) {
do {
fin(b);
b = (AddressSearcherImpl.PlacesInfo*)((int)(void*)b + 64);
} while ((int)(void*)b != (int)(void*)c);
}
delete((void*)*(int*)((int)(void*)a + 4));
}
*(int*)((int)(void*)a + 4) = 0;
*(int*)((int)(void*)a + 8) = 0;
*(int*)((int)(void*)a + 12) = 0;
}
internal static unsafe StandardLib.AllocatorRef* BindAllocator(StandardLib.AllocatorRef* a, StandardLib.PlaceAllocator* _Al) {
return (StandardLib.AllocatorRef*)a;
}
/// <summary>
/// Returns its argument unchanged, as BindAllocator and CopyAllocator also do with their first
/// argument.
/// </summary>
internal static unsafe StandardLib.PlaceAllocator* GetAllocator(StandardLib.PlaceAllocator* a) {
return (StandardLib.PlaceAllocator*)a;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe StandardLib.PlaceAllocator* CopyAllocator(StandardLib.PlaceAllocator* a, StandardLib.PlaceAllocator* b) {
return (StandardLib.PlaceAllocator*)a;
}
/// <summary>
/// Accepts any _Ptr from begin to end inclusive, so an end iterator is allowed. A null container,
/// or a pointer outside that range, goes to _invalid_parameter_noinfo.
/// </summary>
internal static unsafe StandardLib.PlaceIterator* MakePlaceIterator(StandardLib.PlaceIterator* a, AddressSearcherImpl.PlacesInfo* _Ptr, StandardLib._Container_base* _Pvector) {
*(int*)((int)(void*)a + 0) = 0;
if ((int)(void*)_Pvector == 0 || (uint)*(int*)((int)(void*)_Pvector + 4) > (uint)(int)_Ptr || (uint)(int)_Ptr > (uint)*(int*)((int)(void*)_Pvector + 8)) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)a + 0) = (int)(void*)_Pvector;
*(int*)((int)(void*)a + 4) = (int)(void*)_Ptr;
return (StandardLib.PlaceIterator*)a;
}
internal static unsafe StandardLib.PairIterator* InitPairIterator(StandardLib.PairIterator* a) {
*(int*)((int)(void*)a + 0) = 0;
*(int*)((int)(void*)a + 4) = 0;
return (StandardLib.PairIterator*)a;
}
internal static unsafe MapObjectPtr* SetMapObjectPtr(MapObjectPtr* a, CMapObject* ptr) {
*(int*)((int)(void*)a + 0) = (int)(void*)ptr;
return (MapObjectPtr*)a;
}
internal static unsafe StandardLib.ConstPlaceIterator* GetConstBeginIterator(StandardLib.PlaceVector* a, StandardLib.ConstPlaceIterator* b) {
AddressSearcherImpl.PlacesInfo* c; c = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)a + 4);
*(int*)b = 0;
if ((uint)(int)c > (uint)*(int*)((int)(void*)a + 8)) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.ConstPlaceIterator*)b;
}
internal static unsafe StandardLib.ConstPlaceIterator* GetConstEndIterator(StandardLib.PlaceVector* a, StandardLib.ConstPlaceIterator* b) {
AddressSearcherImpl.PlacesInfo* c; c = (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)a + 8);
*(int*)b = 0;
if ((uint)*(int*)((int)(void*)a + 4) > (uint)(int)c) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.ConstPlaceIterator*)b;
}
/// <summary>
/// Same limit as the one AllocatePlaces enforces and GetMaxAllocCount returns.
/// </summary>
internal static unsafe uint GetMaxPlaces(StandardLib.PlaceVector* a) {
return 67108863u;
}
/// <summary>
/// Runs fin on each 64-byte element in [_First, _Last) without freeing storage, and a is not used.
/// _Last must be reachable from _First in 64-byte steps for the loop to stop.
/// </summary>
internal static unsafe void DestroyPlaceSpan(StandardLib.PlaceVector* a, AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last) {
AddressSearcherImpl.PlacesInfo* b;
b = (AddressSearcherImpl.PlacesInfo*)_First;
if ((int)(void*)_First != (int)(void*)_Last) {
do {
fin(b);
b = (AddressSearcherImpl.PlacesInfo*)((int)(void*)b + 64);
} while ((int)(void*)b != (int)(void*)_Last);
}
}
/// <summary>
/// Frees the block with delete; the count argument is not used.
/// </summary>
internal static unsafe void DeallocatePlaces(StandardLib.PlaceAllocator* a, AddressSearcherImpl.PlacesInfo* _Ptr, uint __unnamed001) {
delete((void*)_Ptr);
}
/// <summary>
/// Requires both iterators to share a nonnull container, then returns the signed element distance.
/// Pointers 0x1100 and 0x1040 give 0xC0 &gt;&gt; 6 = 3; swapped, they give -3, because the shift is
/// arithmetic.
/// </summary>
internal static unsafe int PlacesDistance(StandardLib.PlaceIterator* a, StandardLib.ConstPlaceIterator* _Right) {
uint b;
b = (uint)*(int*)((int)(void*)a + 0);
if ((uint)b == 0u || (int)b != *(int*)((int)(void*)_Right + 0)) {
_invalid_parameter_noinfo();
}
return *(int*)((int)(void*)a + 4) - *(int*)((int)(void*)_Right + 4) >> 6;
}
internal static unsafe StandardLib.ConstPlaceIterator* MakeConstPlaceIterator(StandardLib.ConstPlaceIterator* a, AddressSearcherImpl.PlacesInfo* _Ptr, StandardLib._Container_base* _Pvector) {
*(int*)((int)(void*)a + 0) = 0;
if ((int)(void*)_Pvector == 0 || (uint)*(int*)((int)(void*)_Pvector + 4) > (uint)(int)_Ptr || (uint)(int)_Ptr > (uint)*(int*)((int)(void*)_Pvector + 8)) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)a + 0) = (int)(void*)_Pvector;
*(int*)((int)(void*)a + 4) = (int)(void*)_Ptr;
return (StandardLib.ConstPlaceIterator*)a;
}
internal static unsafe StandardLib.AllocatorTag* InitAllocatorTag(StandardLib.AllocatorTag* a) {
*(int*)((int)(void*)a + 0) = 0;
return (StandardLib.AllocatorTag*)a;
}
internal static unsafe uint GetMaxAllocCount(StandardLib.PlaceAllocator* a) {
return 67108863u;
}
internal static unsafe int ConstPlacesDistance(StandardLib.ConstPlaceIterator* a, StandardLib.ConstPlaceIterator* _Right) {
uint b;
b = (uint)*(int*)((int)(void*)a + 0);
if ((uint)b == 0u || (int)b != *(int*)((int)(void*)_Right + 0)) {
_invalid_parameter_noinfo();
}
return *(int*)((int)(void*)a + 4) - *(int*)((int)(void*)_Right + 4) >> 6;
}
/// <summary>
/// Positions the new iterator at the end pointer of the description vector, after the usual check
/// that begin is not above end.
/// </summary>
internal static unsafe StandardLib.DescrIterator* GetDescrIterator(StandardLib.DescrVector* a, StandardLib.DescrIterator* b) {
FULLDESCR* c; c = (FULLDESCR*)*(int*)((int)(void*)a + 8);
*(int*)b = 0;
if ((uint)*(int*)((int)(void*)a + 4) > (uint)(int)c) {
_invalid_parameter_noinfo();
}
*(int*)((int)(void*)b + 0) = (int)(void*)a;
*(int*)((int)(void*)b + 4) = (int)(void*)c;
return (StandardLib.DescrIterator*)b;
}
/// <summary>
/// Frees the buffer through custom_heap_free only when its pointer is nonzero, then zeroes all
/// three words. ReleaseRawBuffer below does the same.
/// </summary>
internal static unsafe void FreeRawBuffer(RawBuffer* a) {
uint b; b = (uint)*(int*)((int)(void*)a + 0);
if ((uint)b != 0u) {
custom_heap_free((uint)b);
}
*(int*)((int)(void*)a + 0) = 0;
*(int*)((int)(void*)a + 4) = 0;
*(int*)((int)(void*)a + 8) = 0;
}
internal static unsafe void ClearNearestList(NearestList* a) {
DestroyNearestObjects((NearestList*)a);
}
/// <summary>
/// Passes a default input_iterator_tag to flo along with the handle range, and returns a.
/// </summary>
internal static unsafe StandardLib.InsertSink* InitPairRange(StandardLib.InsertSink* a, NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last) {
StandardLib.input_iterator_tag b = default(StandardLib.input_iterator_tag);
flo((StandardLib.InsertSink*)a, (NativeBindings.NativeHandle*)_First, (NativeBindings.NativeHandle*)_Last, b);
return (StandardLib.InsertSink*)a;
}
/// <summary>
/// Copies 4-byte handles forward from [_First, _Last) to _Dest through ggw. It keeps the constant
/// offset b = _Dest - _First, so each destination is the source address plus b. The return value is
/// the end of the written range: three handles from 0x100 to 0x10C give _Dest + 12.
/// </summary>
internal static unsafe NativeBindings.NativeHandle* CopyCharRefs(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, NativeBindings.NativeHandle* _Dest) {
NativeBindings.NativeHandle* a;
int b; NativeBindings.NativeHandle* c; c = (NativeBindings.NativeHandle*)((((int)(void*)_Last - (int)(void*)_First >> 2) * 4 + (int)(void*)_Dest));
a = (NativeBindings.NativeHandle*)_First;
if ((int)(void*)_First != (int)(void*)_Last) {
b = (int)(void*)_Dest - (int)(void*)_First;
do {
ggw((NativeBindings.NativeHandle*)((int)b + (int)(void*)a), (NativeBindings.NativeHandle*)a);
a = (NativeBindings.NativeHandle*)((int)(void*)a + 4);
} while ((int)(void*)a != (int)(void*)_Last);
}
return c;
}
/// <summary>
/// Same element-by-element fin loop as DestroyPlaceSpan; the allocator is not used.
/// </summary>
internal static unsafe void DestroyPlaceRange(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last, StandardLib.PlaceAllocator* _Al) {
AddressSearcherImpl.PlacesInfo* a;
a = (AddressSearcherImpl.PlacesInfo*)_First;
if ((int)(void*)_First != (int)(void*)_Last) {
do {
fin(a);
a = (AddressSearcherImpl.PlacesInfo*)((int)(void*)a + 64);
} while ((int)(void*)a != (int)(void*)_Last);
}
}
/// <summary>
/// Assigns *_Val into every 64-byte slot of [_First, _Last) with AssignPlaceInfo.
/// </summary>
internal static unsafe void FillPlaces(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Val) {
AddressSearcherImpl.PlacesInfo* a;
a = (AddressSearcherImpl.PlacesInfo*)_First;
if ((int)(void*)_First != (int)(void*)_Last) {
do {
AssignPlaceInfo((AddressSearcherImpl.PlacesInfo*)a, (AddressSearcherImpl.PlacesInfo*)_Val);
a = (AddressSearcherImpl.PlacesInfo*)((int)(void*)a + 64);
} while ((int)(void*)a != (int)(void*)_Last);
}
}
/// <summary>
/// Copies [_First, _Last) so that the copy ends at _Dest, working from the last element down. This
/// order lets a range shift toward higher addresses inside one buffer without overwriting elements
/// not yet copied. Returns the new start: 3 elements ending at 0x2000 give 0x2000 - 192 = 0x1F40.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* CopyPlacesBackward(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Dest) {
AddressSearcherImpl.PlacesInfo* a;
int b; AddressSearcherImpl.PlacesInfo* c; c = (AddressSearcherImpl.PlacesInfo*)((int)(void*)_Dest - (((int)(void*)_Last - (int)(void*)_First >> 6) * 64));
a = (AddressSearcherImpl.PlacesInfo*)_Last;
if ((int)(void*)_First != (int)(void*)_Last) {
b = (int)(void*)_Dest - (int)(void*)_Last;
do {
a = (AddressSearcherImpl.PlacesInfo*)((int)(void*)a - 64);
AssignPlaceInfo((AddressSearcherImpl.PlacesInfo*)((int)b + (int)(void*)a), (AddressSearcherImpl.PlacesInfo*)a);
} while ((int)(void*)a != (int)(void*)_First);
}
return c;
}
internal static unsafe void ReleaseRawBuffer(RawBuffer* a) {
uint b; b = (uint)*(int*)((int)(void*)a + 0);
if ((uint)b != 0u) {
custom_heap_free((uint)b);
}
*(int*)((int)(void*)a + 0) = 0;
*(int*)((int)(void*)a + 4) = 0;
*(int*)((int)(void*)a + 8) = 0;
}
/// <summary>
/// If the buffer pointer is nonnull, calls fmf on each 96-byte entry up to the count at offset 8,
/// then frees the buffer with custom_heap_free. All three fields are zeroed in every case.
/// </summary>
internal static unsafe void DestroyNearestObjects(NearestList* a) {
if ((int)*(int*)((int)(void*)a + 0) != 0) {
int c; uint d; d = 0u;
if ((uint)0 < (uint)*(int*)((int)(void*)a + 8)) {
c = 0;
do {
fmf((NearestObject*)((int)c + *(int*)((int)(void*)a + 0)));
d = d + 1u;
c = (int)c + 96;
} while ((uint)d < (uint)*(int*)((int)(void*)a + 8));
}
custom_heap_free((uint)*(int*)((int)(void*)a + 0));
}
*(int*)((int)(void*)a + 0) = 0;
*(int*)((int)(void*)a + 4) = 0;
*(int*)((int)(void*)a + 8) = 0;
}
internal static unsafe AddressSearcherImpl.PlacesInfo* GetIteratorPlace(StandardLib.PlaceIterator* _It) {
return (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)_It + 4);
}
/// <summary>
/// This iterator-category helper and those below return their first argument or a default tag and
/// ignore the rest.
/// </summary>
internal static unsafe StandardLib.random_access_iterator_tag* ToRandomAccessTag(StandardLib.random_access_iterator_tag* a, NativeBindings.NativeHandle** b) {
return (StandardLib.random_access_iterator_tag*)a;
}
internal static unsafe NativeBindings.NativeHandle* GetIteratorRef(StandardLib.IteratorBox* _It) {
return (NativeBindings.NativeHandle*)*(int*)((int)(void*)_It + 4);
}
/// <summary>
/// Loads the element pointer stored at _It, with no range check.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* DerefPlace(AddressSearcherImpl.PlacesInfo** _It) {
return (AddressSearcherImpl.PlacesInfo*)*(int*)_It;
}
internal static unsafe StandardLib.random_access_iterator_tag* ToRandomAccess(StandardLib.random_access_iterator_tag* a, AddressSearcherImpl.PlacesInfo** b, AddressSearcherImpl.PlacesInfo** c) {
return (StandardLib.random_access_iterator_tag*)a;
}
internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag DefaultPtrTag(AddressSearcherImpl.PlacesInfo** a, AddressSearcherImpl.PlacesInfo** b) {
StandardLib._Nonscalar_ptr_iterator_tag c = default(StandardLib._Nonscalar_ptr_iterator_tag);
return c;
}
/// <summary>
/// Same forward handle copy as CopyCharRefs; the tag arguments only select this overload.
/// </summary>
internal static unsafe NativeBindings.NativeHandle* CopyCharRefsTagged(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, NativeBindings.NativeHandle* _Dest, StandardLib.random_access_iterator_tag __unnamed003, StandardLib._Nonscalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005) {
NativeBindings.NativeHandle* a;
int b; NativeBindings.NativeHandle* c; c = (NativeBindings.NativeHandle*)((((int)(void*)_Last - (int)(void*)_First >> 2) * 4 + (int)(void*)_Dest));
a = (NativeBindings.NativeHandle*)_First;
if ((int)(void*)_First != (int)(void*)_Last) {
b = (int)(void*)_Dest - (int)(void*)_First;
do {
ggw((NativeBindings.NativeHandle*)((int)b + (int)(void*)a), (NativeBindings.NativeHandle*)a);
a = (NativeBindings.NativeHandle*)((int)(void*)a + 4);
} while ((int)(void*)a != (int)(void*)_Last);
}
return c;
}
internal static unsafe void DestroyPlaceRange(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last, StandardLib.PlaceAllocator* _Al, StandardLib._Nonscalar_ptr_iterator_tag __unnamed003) {
if ((int)(void*)_First != (int)(void*)_Last) {
do {
fin((AddressSearcherImpl.PlacesInfo*)_First);
_First = (AddressSearcherImpl.PlacesInfo*)((int)(void*)_First + 64);
} while ((int)(void*)_First != (int)(void*)_Last);
}
}
internal static unsafe void FillPlaceRange(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Val) {
if ((int)(void*)_First != (int)(void*)_Last) {
do {
AssignPlaceInfo((AddressSearcherImpl.PlacesInfo*)_First, (AddressSearcherImpl.PlacesInfo*)_Val);
_First = (AddressSearcherImpl.PlacesInfo*)((int)(void*)_First + 64);
} while ((int)(void*)_First != (int)(void*)_Last);
}
}
internal static unsafe StandardLib._Undefined_move_tag DefaultMoveTag(AddressSearcherImpl.PlacesInfo** a) {
StandardLib._Undefined_move_tag b = default(StandardLib._Undefined_move_tag);
return b;
}
/// <summary>
/// Same backward element copy as CopyPlacesBackward using AssignPlaceInfo. The returned pointer is
/// the start of the destination range.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* MovePlacesBackward(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Dest, StandardLib.random_access_iterator_tag _First_dest_cat, StandardLib._Undefined_move_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005) {
AddressSearcherImpl.PlacesInfo* a;
int b; AddressSearcherImpl.PlacesInfo* c; c = (AddressSearcherImpl.PlacesInfo*)((int)(void*)_Dest - (((int)(void*)_Last - (int)(void*)_First >> 6) * 64));
a = (AddressSearcherImpl.PlacesInfo*)_Last;
if ((int)(void*)_First != (int)(void*)_Last) {
b = (int)(void*)_Dest - (int)(void*)_Last;
do {
a = (AddressSearcherImpl.PlacesInfo*)((int)(void*)a - 64);
AssignPlaceInfo((AddressSearcherImpl.PlacesInfo*)((int)b + (int)(void*)a), (AddressSearcherImpl.PlacesInfo*)a);
} while ((int)(void*)a != (int)(void*)_First);
}
return c;
}
/// <summary>
/// Calls fmf on the object, then deletes its memory only when bit 0 of b is set. b = 0 leaves the
/// memory allocated, and b = 1 also frees it.
/// </summary>
internal static unsafe void* DestroyNearestObject(NearestObject* a, uint b) {
fmf((NearestObject*)a);
if ((b & 1) != 0) {
delete((void*)a);
}
return (void*)a;
}
/// <summary>
/// Copies a 64-byte place field by field: handles at 0, 4 and 8 through ggw, the handle vector at
/// 12 through AssignPairVector, five plain words from 28 to 44, and the description vector at 48.
/// Returns a for chaining.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* AssignPlaceInfo(AddressSearcherImpl.PlacesInfo* a, AddressSearcherImpl.PlacesInfo* b) {
ggw((NativeBindings.NativeHandle*)a, (NativeBindings.NativeHandle*)b);
ggw((NativeBindings.NativeHandle*)((int)(void*)a + 4), (NativeBindings.NativeHandle*)((int)(void*)b + 4));
ggw((NativeBindings.NativeHandle*)((int)(void*)a + 8), (NativeBindings.NativeHandle*)((int)(void*)b + 8));
AssignPairVector((StandardLib.InsertSink*)((int)(void*)a + 12), (StandardLib.InsertSink*)((int)(void*)b + 12));
*(int*)((int)(void*)a + 28) = *(int*)((int)(void*)b + 28);
*(int*)((int)(void*)a + 32) = *(int*)((int)(void*)b + 32);
*(int*)((int)(void*)a + 36) = *(int*)((int)(void*)b + 36);
*(int*)((int)(void*)a + 40) = *(int*)((int)(void*)b + 40);
*(int*)((int)(void*)a + 44) = *(int*)((int)(void*)b + 44);
AssignFullDescriptionVec((StandardLib.DescrVector*)((int)(void*)a + 48), (StandardLib.DescrVector*)((int)(void*)b + 48));
return (AddressSearcherImpl.PlacesInfo*)a;
}
/// <summary>
/// Replaces a's handles with a copy of _Right's. These vectors hold 4-byte handles, with begin, end
/// and capacity end at offsets 4, 8 and 12. Self-assignment does nothing, and an empty source goes
/// to fmj.
/// </summary>
internal static unsafe StandardLib.InsertSink* AssignPairVector(StandardLib.InsertSink* a, StandardLib.InsertSink* _Right) {
if ((int)(void*)a != (int)(void*)_Right) {
uint b; NativeBindings.NativeHandle* c;
uint e; e = (uint)*(int*)((int)(void*)_Right + 4);
NativeBindings.NativeHandle* g;
int i = 0, j = 0, k, m;
if ((uint)e != 0u) {
j = *(int*)((int)(void*)_Right + 8);
i = j - (int)e >> 2;
}
if (i == 0) {
fmj(a);
} else {
b = (uint)*(int*)((int)(void*)a + 4);
if ((uint)b == 0u) {
k = 0;
} else {
k = *(int*)((int)(void*)a + 8) - (int)b >> 2;
}
// The source fits in the current size: overwrite the first elements, call ghs on the leftover old
// ones, and pull end back to begin plus the source count. A destination of size 5 and a source of
// 3 leave 2 handles released.
if ((uint)i <= (uint)k) {
NativeBindings.NativeHandle* n; n = CopyCharRefs((NativeBindings.NativeHandle*)e, (NativeBindings.NativeHandle*)j, (NativeBindings.NativeHandle*)b);
NativeBindings.NativeHandle* o; o = (NativeBindings.NativeHandle*)*(int*)((int)(void*)a + 8);
g = (NativeBindings.NativeHandle*)n;
if ((int)(void*)g != (int)(void*)o) {
do {
ghs((NativeBindings.NativeHandle*)g);
g = (NativeBindings.NativeHandle*)((int)(void*)g + 4);
} while ((int)(void*)g != (int)(void*)o);
}
uint p; p = (uint)*(int*)((int)(void*)_Right + 4);
if ((uint)p == 0u) {
m = 0;
} else {
m = *(int*)((int)(void*)_Right + 8) - (int)p >> 2;
}
*(int*)((int)(void*)a + 8) = (int)m * 4 + *(int*)((int)(void*)a + 4);
} else {
if ((uint)b == 0u) {
m = 0;
} else {
m = *(int*)((int)(void*)a + 12) - (int)b >> 2;
}
// The source fits in the capacity but not the size. The first part overwrites existing slots, and
// fne copies the remaining source handles past the current end. Size 2, capacity 4 and a source of
// 3 overwrite 2 slots and add 1.
if ((uint)i <= (uint)m) {
NativeBindings.NativeHandle* n; n = (NativeBindings.NativeHandle*)((int)GetPointQueueCount((StandardLib.InsertSink*)a) * 4 + (int)e);
CopyCharRefs((NativeBindings.NativeHandle*)e, (NativeBindings.NativeHandle*)n, (NativeBindings.NativeHandle*)b);
*(int*)((int)(void*)a + 8) = (int)(void*)fne((StandardLib.InsertSink*)a, (NativeBindings.NativeHandle*)n, (NativeBindings.NativeHandle*)*(int*)((int)(void*)_Right + 8), (NativeBindings.NativeHandle*)*(int*)((int)(void*)a + 8));
} else {
// New storage is needed. Every old handle goes through ghs and the block is deleted before fcl is
// asked for room for the source count. fne then fills from the new begin, and end is only updated
// when fcl returns true.
if ((uint)b != 0u) {
NativeBindings.NativeHandle* n; n = (NativeBindings.NativeHandle*)*(int*)((int)(void*)a + 8);
c = (NativeBindings.NativeHandle*)b;
if ((int)(void*)c != (int)(void*)n) {
do {
ghs((NativeBindings.NativeHandle*)c);
c = (NativeBindings.NativeHandle*)((int)(void*)c + 4);
} while ((int)(void*)c != (int)(void*)n);
}
delete((void*)*(int*)((int)(void*)a + 4));
}
if (fcl((StandardLib.InsertSink*)a, (uint)GetPointQueueCount((StandardLib.InsertSink*)_Right))) {
*(int*)((int)(void*)a + 8) = (int)(void*)fne((StandardLib.InsertSink*)a, (NativeBindings.NativeHandle*)*(int*)((int)(void*)_Right + 4), (NativeBindings.NativeHandle*)*(int*)((int)(void*)_Right + 8), (NativeBindings.NativeHandle*)*(int*)((int)(void*)a + 4));
}
}
}
}
}
return (StandardLib.InsertSink*)a;
}
/// <summary>
/// Copy-constructs *_Val into _Ptr with fim when _Ptr is nonnull. If fim throws, e stays false, and
/// the finally block passes _Ptr to the two-argument delete before the exception continues.
/// </summary>
internal static unsafe void ConstructPlace(StandardLib.PlaceAllocator* a, AddressSearcherImpl.PlacesInfo* _Ptr, AddressSearcherImpl.PlacesInfo* _Val) {
AddressSearcherImpl.PlacesInfo* b;
void* c; b = (AddressSearcherImpl.PlacesInfo*)_Ptr;
c = (void*)_Ptr;
bool e = false;
try {
if ((int)(void*)_Ptr != 0) {
fim((AddressSearcherImpl.PlacesInfo*)_Ptr, (AddressSearcherImpl.PlacesInfo*)_Val);
}
e = true;
} finally {
if (!e) {
delete((void*)b, c);
}
}
}
/// <summary>
/// Runs fin on the single place; the allocator is unused and the memory is not freed.
/// </summary>
internal static unsafe void DestroyPlace(StandardLib.PlaceAllocator* a, AddressSearcherImpl.PlacesInfo* _Ptr) {
fin((AddressSearcherImpl.PlacesInfo*)_Ptr);
}
/// <summary>
/// Reads the element pointer at offset 4 with no container check, as GetIteratorPlace does.
/// </summary>
internal static unsafe AddressSearcherImpl.PlacesInfo* GetDifferentPlace(StandardLib.PlaceIterator* _It, StandardLib._Different_checked_iterator_base_type_tag __unnamed001) {
return (AddressSearcherImpl.PlacesInfo*)*(int*)((int)(void*)_It + 4);
}
}
