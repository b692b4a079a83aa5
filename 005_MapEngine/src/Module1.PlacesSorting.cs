/*
 * Sorts, partitions and copies arrays of 64-byte place records, copies arrays of 4-byte handles,
 * reads fields of address records at fixed offsets, and creates and tears down an address
 * searcher. The place helpers work on raw [first, last) pointer ranges and step by 64 bytes.
 * PartitionPlaces gets its pivot from PrepareMedianPivot, and the heap-based passes go through
 * MakeHeapPlaces and PopHeapPlaces. Iterator objects are unwrapped by reading the element pointer
 * stored four bytes into the object. CreateAddressSearcher builds a group first, then a 52-byte
 * searcher that holds the group, and releases both when the pair is not usable. InitSearcherMain,
 * IsReadyToRun and WaitAndAcquire all read and write the same fixed searcher offsets.
 */
using Microsoft.VisualC;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Splits [_First, _Last) into three bands, judged only by PlaceLess. Records less than the
    /// pivot end up before the returned pair, records equal to it lie inside the pair, and greater
    /// records lie after it. The pair (first equal, one past last equal) is written into result, at
    /// offset 0 and offset 4, and result is returned. The range must hold at least one record,
    /// because _Last - 64 is dereferenced as the last element.
    /// </summary>
    internal static unsafe StandardLib.IteratorPair* PartitionPlaces(StandardLib.IteratorPair* result, AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last)
    {
        AddressSearcherImpl.PlacesInfo* pivotFirst;
        AddressSearcherImpl.PlacesInfo* pivotLast;
        AddressSearcherImpl.PlacesInfo* upper;
        AddressSearcherImpl.PlacesInfo* lower;
        AddressSearcherImpl.PlacesInfo* lowerItem;
        // Picks the middle record: the byte span divided by 64 gives the count, and half of it is
        // the index. For 10 records, 640 bytes >> 6 = 10, 10 / 2 = 5, so _Mid is _First + 320.
        AddressSearcherImpl.PlacesInfo* _Mid = (AddressSearcherImpl.PlacesInfo*)((byte*)_First + ((byte*)_Last - (byte*)_First >> 6) / 2 * 64);
        // The last argument is the last element itself rather than the end pointer, so
        // PrepareMedianPivot works on an inclusive range. It reorders the sampled records so that
        // the chosen pivot value sits at _Mid.
        Module1.PrepareMedianPivot(_First, _Mid, (AddressSearcherImpl.PlacesInfo*)((byte*)_Last - 64));
        pivotFirst = _Mid;
        pivotLast = (AddressSearcherImpl.PlacesInfo*)((byte*)_Mid + 64);
        // Widens the pivot band to the left over neighbours that compare equal, meaning neither
        // record is less than the other. It stops at _First so it never reads before the range.
        if (_First < _Mid)
        {
            while (!Module1.PlaceLess((AddressSearcherImpl.PlacesInfo*)((byte*)pivotFirst - 64), pivotFirst) &&
                   !Module1.PlaceLess(pivotFirst, (AddressSearcherImpl.PlacesInfo*)((byte*)pivotFirst - 64)))
            {
                pivotFirst = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotFirst - 64);
                if (_First >= pivotFirst)
                    break;
            }
        }

        // Widens the band to the right in the same way, stopping at _Last.
        if (pivotLast < _Last)
        {
            while (!Module1.PlaceLess(pivotLast, pivotFirst) &&
                   !Module1.PlaceLess(pivotFirst, pivotLast))
            {
                pivotLast = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotLast + 64);
                if (pivotLast >= _Last)
                    break;
            }
        }

        upper = pivotLast;
        lower = pivotFirst;
        // Each pass scans outward from both ends of the band until each side finds a record on the
        // wrong side of the pivot, or runs out of range. One of the three branches below then
        // moves records and the scan resumes.
        while (true)
        {
            if (upper < _Last)
            {
                // Forward scan: greater records stay where they are, records equal to the pivot
                // are swapped onto the band's right end, and a smaller record stops the scan.
                do
                {
                    if (!Module1.PlaceLess(pivotFirst, upper))
                    {
                        if (Module1.PlaceLess(upper, pivotFirst))
                            break;
                        // Grows the band by one slot on the right, then moves the equal record
                        // into the slot that was freed.
                        AddressSearcherImpl.PlacesInfo* swapTarget = pivotLast;
                        pivotLast = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotLast + 64);
                        Module1.SwapPlaces(swapTarget, upper);
                    }

                    upper = (AddressSearcherImpl.PlacesInfo*)((byte*)upper + 64);
                } while (upper < _Last);
            }

            // Backward scan, the mirror image: smaller records stay, equal ones join the band's
            // left end, and a greater record stops the scan.
            if (_First < lower)
            {
                lowerItem = (AddressSearcherImpl.PlacesInfo*)((byte*)lower - 64);
                do
                {
                    if (!Module1.PlaceLess(lowerItem, pivotFirst))
                    {
                        if (Module1.PlaceLess(pivotFirst, lowerItem))
                            break;
                        pivotFirst = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotFirst - 64);
                        Module1.SwapPlaces(pivotFirst, lowerItem);
                    }

                    lower = (AddressSearcherImpl.PlacesInfo*)((byte*)lower - 64);
                    lowerItem = (AddressSearcherImpl.PlacesInfo*)((byte*)lowerItem - 64);
                } while (_First < lower);
            }

            // The left side is exhausted. If the right side is exhausted too, partitioning is
            // done. Otherwise the smaller record found at upper must move left of the band, so the
            // band rotates one slot to the right.
            if (lower == _First)
            {
                if (upper == _Last)
                    break;
                // When pivotLast already equals upper, the first record of the band would be
                // swapped with itself, so that swap is skipped. The swap at the end then carries
                // the band's first record to upper and the smaller record to the old band start.
                if (pivotLast != upper)
                    Module1.SwapPlaces(pivotFirst, pivotLast);
                pivotLast = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotLast + 64);
                AddressSearcherImpl.PlacesInfo* swapUpper = upper;
                AddressSearcherImpl.PlacesInfo* swapPivot = pivotFirst;
                pivotFirst = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotFirst + 64);
                upper = (AddressSearcherImpl.PlacesInfo*)((byte*)upper + 64);
                Module1.SwapPlaces(swapPivot, swapUpper);
            }
            else if (upper == _Last)
            {
                // The right side is exhausted but a greater record sits at lower - 1. The band
                // rotates one slot to the left: that record goes to the vacated end of the band,
                // and the band shrinks on the right.
                lower = (AddressSearcherImpl.PlacesInfo*)((byte*)lower - 64);
                pivotFirst = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotFirst - 64);
                if (lower != pivotFirst)
                    Module1.SwapPlaces(lower, pivotFirst);
                pivotLast = (AddressSearcherImpl.PlacesInfo*)((byte*)pivotLast - 64);
                Module1.SwapPlaces(pivotFirst, pivotLast);
            }
            else
            {
                // Both scans stopped on misplaced records, so the smaller one and the greater one
                // trade places and both scans resume.
                lower = (AddressSearcherImpl.PlacesInfo*)((byte*)lower - 64);
                Module1.SwapPlaces(upper, lower);
                upper = (AddressSearcherImpl.PlacesInfo*)((byte*)upper + 64);
            }
        }

        *(AddressSearcherImpl.PlacesInfo**)result = pivotFirst;
        *(AddressSearcherImpl.PlacesInfo**)((byte*)result + 4) = pivotLast;
        return result;
    }

    internal static unsafe void SortPlacesIfNeeded(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last)
    {
        // Masking the byte span with -64 rounds it down to whole records. A span of 64 bytes or
        // less (zero or one record) returns, and 128 bytes or more reaches MakeHeapPlaces.
        if (64 >= ((byte*)_Last - (byte*)_First & -64))
            return;
        Module1.MakeHeapPlaces(_First, _Last, null, null);
    }

    /// <summary>
    /// Delegates the whole range to InsertionSortPlaces, which calls PopHeapPlaces on a range that
    /// shrinks by one record each time.
    /// </summary>
    internal static unsafe void SortPlaces(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last)
    {
        Module1.InsertionSortPlaces(_First, _Last);
    }

    /// <summary>
    /// Forwards to SortPlacesTagged with a null third argument.
    /// </summary>
    internal static unsafe void IntrosortPlaces(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last)
    {
        Module1.SortPlacesTagged(_First, _Last, null);
    }

    internal static unsafe void InsertBmRange(StandardLib.InsertSink* sink, StandardLib.IteratorBox _Where, NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last)
    {
        StandardLib.forward_iterator_tag category = default(StandardLib.forward_iterator_tag);
        // A default forward_iterator_tag is built here only so that InsertBmRangeTagged can be
        // called with it.
        Module1.InsertBmRangeTagged(sink, _Where, _First, _Last, category);
    }

    /// <summary>
    /// Returns the handle pointer stored four bytes into the iterator box. The tag argument is
    /// never read.
    /// </summary>
    internal static unsafe NativeBindings.NativeHandle* GetBmBaseFromBox(StandardLib.IteratorBox* _It, StandardLib._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(NativeBindings.NativeHandle**)((byte*)_It + 4);
    }

    internal static unsafe NativeBindings.NativeHandle* BmBaseOf(StandardLib.PairIterator* _It)
    {
        return *(NativeBindings.NativeHandle**)((byte*)_It + 4);
    }

    /// <summary>
    /// Returns an empty tag value and reads neither argument. The other *IteratorTagOf helpers
    /// below follow the same pattern.
    /// </summary>
    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag BmIteratorTagOf(StandardLib.PairIterator* iterator, NativeBindings.NativeHandle** pointerType)
    {
        return default(StandardLib._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe AddressSearcherImpl.PlacesInfo* PlacesBaseOf(StandardLib.ConstPlaceIterator* _It)
    {
        return *(AddressSearcherImpl.PlacesInfo**)((byte*)_It + 4);
    }

    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag PlacesIteratorTagOf(StandardLib.ConstPlaceIterator* iterator, AddressSearcherImpl.PlacesInfo** pointerType)
    {
        return default(StandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Dereferences the pointer-to-pointer. The tag argument is ignored.
    /// </summary>
    internal static unsafe AddressSearcherImpl.PlacesInfo* UncheckedPlacesBase(AddressSearcherImpl.PlacesInfo** _It,
        StandardLib._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }

    /// <summary>
    /// Copies 4-byte handles from front to back through AssignNative and returns one past the last
    /// written slot. For 3 handles the result is _Dest + 12. An empty range returns _Dest
    /// unchanged.
    /// </summary>
    internal static unsafe NativeBindings.NativeHandle* CopyBmForwardSimple(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, NativeBindings.NativeHandle* _Dest, StandardLib.forward_iterator_tag category,
        StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag rangeCategory)
    {
        if (_First != _Last)
            do
            {
                Module1.AssignNative(_Dest, _First);
                _Dest = (NativeBindings.NativeHandle*)((byte*)_Dest + 4);
                _First = (NativeBindings.NativeHandle*)((byte*)_First + 4);
            } while (_First != _Last);

        return _Dest;
    }

    /// <summary>
    /// Copies place records from back to front, so _Dest is the end of the destination. Going
    /// last-first keeps the copy correct when the destination overlaps the source further to the
    /// right.
    /// </summary>
    internal static unsafe AddressSearcherImpl.PlacesInfo* CopyPlacesBackward(AddressSearcherImpl.PlacesInfo* _First,
        AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Dest, StandardLib.random_access_iterator_tag category,
        StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag rangeCategory)
    {
        // The result is the start of the destination, worked out before copying. For 2 records,
        // the result is _Dest - 128.
        AddressSearcherImpl.PlacesInfo* destFirst = (AddressSearcherImpl.PlacesInfo*)((byte*)_Dest - ((byte*)_Last - (byte*)_First >> 6) * 64);
        AddressSearcherImpl.PlacesInfo* current = _Last;
        int offset;
        if (_First != _Last)
        {
            // Because both ranges advance in lockstep, one fixed byte offset maps each source
            // record onto its destination. With 2 records, record 1 goes to _Dest - 64 first and
            // record 0 to _Dest - 128 second.
            offset = (int)((byte*)_Dest - (byte*)_Last);
            do
            {
                current = (AddressSearcherImpl.PlacesInfo*)((byte*)current - 64);
                Module1.AssignPlaceInfo((AddressSearcherImpl.PlacesInfo*)((byte*)current + offset), current);
            } while (current != _First);
        }

        return destFirst;
    }

    internal static unsafe FULLDESCR* FulldescrBaseOf(StandardLib.DescrIterator* _It)
    {
        return *(FULLDESCR**)((byte*)_It + 4);
    }

    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag FulldescrIteratorTagOf(StandardLib.DescrIterator* iterator, FULLDESCR** pointerType)
    {
        return default(StandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copy-constructs a place record in place at _Ptr, and skips construction when _Ptr is null.
    /// </summary>
    internal static unsafe void ConstructPlaces(AddressSearcherImpl.PlacesInfo* _Ptr, AddressSearcherImpl.PlacesInfo* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                Module1.CopyConstructPlace(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            // constructed stays false only when CopyConstructPlace throws. In that case the memory
            // at _Ptr is handed to delete while the exception carries on. A normal exit, including
            // the null case, frees nothing.
            if (!constructed)
                Module1.delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe void DestroyPlaces(AddressSearcherImpl.PlacesInfo* _Ptr)
    {
        Module1.DestructPlace(_Ptr);
    }

    /// <summary>
    /// Destroys the record, frees its memory only when bit 0 of flags is set, and returns the same
    /// pointer either way.
    /// </summary>
    internal static unsafe void* DestroyPlacesAndFree(AddressSearcherImpl.PlacesInfo* place, uint flags)
    {
        Module1.DestructPlace(place);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)place);
        return (void*)place;
    }

    internal static unsafe AddressSearcherImpl.PlacesInfo* PlacesCursorBase(StandardLib.PlaceIterator* iterator)
    {
        return *(AddressSearcherImpl.PlacesInfo**)((byte*)iterator + 4);
    }

    internal static unsafe NativeBindings.NativeHandle* BmBoxBase(StandardLib.IteratorBox* box)
    {
        return *(NativeBindings.NativeHandle**)((byte*)box + 4);
    }

    /// <summary>
    /// Stores two record pointers into the pair at offsets 0 and 4 and returns the pair.
    /// </summary>
    internal static unsafe StandardLib.IteratorPair* MakePlacesPair(StandardLib.IteratorPair* pair, AddressSearcherImpl.PlacesInfo** _Val1, AddressSearcherImpl.PlacesInfo** _Val2)
    {
        *(AddressSearcherImpl.PlacesInfo**)pair = *_Val1;
        *(AddressSearcherImpl.PlacesInfo**)((byte*)pair + 4) = *_Val2;
        return pair;
    }

    /// <summary>
    /// _Last here is the last element, not the end pointer, so count is one less than the number of
    /// records.
    /// </summary>
    internal static unsafe void PrepareMedianPivot(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Mid,
        AddressSearcherImpl.PlacesInfo* _Last)
    {
        int count = (int)((byte*)_Last - (byte*)_First >> 6);
        // Above 40, nine records are sampled and a median of three medians is taken. Otherwise
        // only the first, middle and last records are ordered.
        if (40 < count)
        {
            // For 64 records, count is 63 and step is 64 / 8 = 8. The samples are then indexes 0,
            // 8, 16 around the start, Mid ± 8 around the middle, and last - 16, last - 8, last
            // around the end. The final call orders the three middle samples, which leaves the
            // overall pick at _Mid.
            uint step = (uint)((count + 1) / 8);
            int doubleStepBytes = (int)step * 128;
            int stepBytes = (int)step * 64;
            Module1.MedianOfThreePlaces(_First, (AddressSearcherImpl.PlacesInfo*)((byte*)_First + stepBytes), (AddressSearcherImpl.PlacesInfo*)((byte*)_First + doubleStepBytes));
            Module1.MedianOfThreePlaces((AddressSearcherImpl.PlacesInfo*)((byte*)_Mid - stepBytes), _Mid, (AddressSearcherImpl.PlacesInfo*)((byte*)_Mid + stepBytes));
            AddressSearcherImpl.PlacesInfo* lastStep = (AddressSearcherImpl.PlacesInfo*)((byte*)_Last - stepBytes);
            Module1.MedianOfThreePlaces((AddressSearcherImpl.PlacesInfo*)((byte*)_Last - doubleStepBytes), lastStep, _Last);
            Module1.MedianOfThreePlaces((AddressSearcherImpl.PlacesInfo*)((byte*)_First + stepBytes), _Mid, lastStep);
        }
        else
            Module1.MedianOfThreePlaces(_First, _Mid, _Last);
    }

    /// <summary>
    /// Returns null without reading place. NullPlacesPointer below does the same.
    /// </summary>
    internal static unsafe int* NullPlacesIntPointer(AddressSearcherImpl.PlacesInfo* place)
    {
        return (int*) null;
    }

    internal static unsafe AddressSearcherImpl.PlacesInfo* NullPlacesPointer(AddressSearcherImpl.PlacesInfo* place)
    {
        return (AddressSearcherImpl.PlacesInfo*) null;
    }

    /// <summary>
    /// Loops only when there are at least two records. Each pass calls PopHeapPlaces on the current
    /// [_First, _Last) and then pulls _Last back by one record. For 5 records that gives 4 calls,
    /// on 5, 4, 3 and 2 records.
    /// </summary>
    internal static unsafe void InsertionSortPlaces(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last)
    {
        int byteCount = (int)((byte*)_Last - (byte*)_First);
        int count = byteCount >> 6;
        if (1 < count)
        {
            int remainingBytes = byteCount;
            int nextCount;
            do
            {
                // The loop condition already guarantees count > 1, so this check always passes
                // inside the loop.
                if (1 < count)
                    Module1.PopHeapPlaces(_First, _Last, null);
                _Last = (AddressSearcherImpl.PlacesInfo*)((byte*)_Last - 64);
                remainingBytes -= 64;
                nextCount = remainingBytes >> 6;
                count = nextCount;
            } while (1 < nextCount);
        }
    }

    internal static unsafe NativeBindings.NativeHandle* UncheckedBmBase(StandardLib.PairIterator* _It, StandardLib._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(NativeBindings.NativeHandle**)((byte*)_It + 4);
    }

    internal static unsafe AddressSearcherImpl.PlacesInfo* UncheckedPlacesBaseOf(StandardLib.ConstPlaceIterator* _It, StandardLib._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(AddressSearcherImpl.PlacesInfo**)((byte*)_It + 4);
    }

    /// <summary>
    /// Pre-decrements both pointers and assigns, so _Dest must point one past the destination end.
    /// The returned _Dest is the start of the written range, and an empty range returns _Dest
    /// unchanged.
    /// </summary>
    internal static unsafe AddressSearcherImpl.PlacesInfo* CopyPlacesBackwardUnchecked(AddressSearcherImpl.PlacesInfo* _First,
        AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Dest, StandardLib.forward_iterator_tag category,
        StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag rangeCategory)
    {
        if (_First != _Last)
            do
            {
                _Last = (AddressSearcherImpl.PlacesInfo*)((byte*)_Last - 64);
                _Dest = (AddressSearcherImpl.PlacesInfo*)((byte*)_Dest - 64);
                Module1.AssignPlaceInfo(_Dest, _Last);
            } while (_Last != _First);

        return _Dest;
    }

    internal static unsafe FULLDESCR* UncheckedFulldescrBase(StandardLib.DescrIterator* _It, StandardLib._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(FULLDESCR**)((byte*)_It + 4);
    }

    internal static unsafe AddressSearcherImpl.PlacesInfo* PlacesBaseOfIt(StandardLib.ConstPlaceIterator* iterator)
    {
        return *(AddressSearcherImpl.PlacesInfo**)((byte*)iterator + 4);
    }

    internal static unsafe NativeBindings.NativeHandle* BmBaseOfIt(StandardLib.PairIterator* iterator)
    {
        return *(NativeBindings.NativeHandle**)((byte*)iterator + 4);
    }

    internal static unsafe FULLDESCR* FulldescrBaseOfIt(StandardLib.DescrIterator* iterator)
    {
        return *(FULLDESCR**)((byte*)iterator + 4);
    }

    /// <summary>
    /// Uses the same rounding and threshold as SortPlacesIfNeeded, then calls PopHeapPlaces once
    /// over the whole range.
    /// </summary>
    internal static unsafe void SortPlacesChecked(AddressSearcherImpl.PlacesInfo* _First, AddressSearcherImpl.PlacesInfo* _Last)
    {
        if (64 >= ((byte*)_Last - (byte*)_First & -64))
            return;
        Module1.PopHeapPlaces(_First, _Last, null);
    }

    /// <summary>
    /// Works the same way as CopyPlacesBackward: copies back to front and returns _Dest minus 64
    /// times the record count.
    /// </summary>
    internal static unsafe AddressSearcherImpl.PlacesInfo* MovePlacesBackward(AddressSearcherImpl.PlacesInfo* _First,
        AddressSearcherImpl.PlacesInfo* _Last, AddressSearcherImpl.PlacesInfo* _Dest)
    {
        AddressSearcherImpl.PlacesInfo* destFirst = (AddressSearcherImpl.PlacesInfo*)((byte*)_Dest - ((byte*)_Last - (byte*)_First >> 6) * 64);
        AddressSearcherImpl.PlacesInfo* current = _Last;
        int offset;
        if (_First != _Last)
        {
            offset = (int)((byte*)_Dest - (byte*)_Last);
            do
            {
                current = (AddressSearcherImpl.PlacesInfo*)((byte*)current - 64);
                Module1.AssignPlaceInfo((AddressSearcherImpl.PlacesInfo*)((byte*)current + offset), current);
            } while (current != _First);
        }

        return destFirst;
    }

    /// <summary>
    /// Adds the number of 4-byte handles between the pointers to *_Off. A 12-byte gap adds 3.
    /// </summary>
    internal static unsafe void AdvanceBmOffset(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, uint* _Off)
    {
        *_Off = (uint)(*_Off + ((byte*)_Last - (byte*)_First >> 2));
    }

    /// <summary>
    /// Moves the pointer by _Off handles of 4 bytes each. A negative _Off moves it backward, so -1
    /// subtracts 4 bytes.
    /// </summary>
    internal static unsafe void AdvanceBmIterator(NativeBindings.NativeHandle** _Where, int _Off)
    {
        *_Where = (NativeBindings.NativeHandle*)((byte*)*_Where + (_Off << 2));
    }

    internal static unsafe NativeBindings.NativeHandle* CopyBmForwardInto(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, NativeBindings.NativeHandle* _Dest)
    {
        // The destination end is computed up front as _Dest plus 4 bytes per handle. Copying then
        // runs front to back using one fixed byte offset between source and destination.
        NativeBindings.NativeHandle* destLast = (NativeBindings.NativeHandle*)((byte*)_Dest + ((byte*)_Last - (byte*)_First >> 2) * 4);
        NativeBindings.NativeHandle* current = _First;
        int offset;
        if (_First != _Last)
        {
            offset = (int)((byte*)_Dest - (byte*)_First);
            do
            {
                Module1.AssignNative((NativeBindings.NativeHandle*)((byte*)current + offset), current);
                current = (NativeBindings.NativeHandle*)((byte*)current + 4);
            } while (current != _Last);
        }

        return destLast;
    }

    internal static unsafe void AdvanceBmOffsetTagged(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, uint* _Off, StandardLib.random_access_iterator_tag _Tag)
    {
        *_Off = (uint)(*_Off + ((byte*)_Last - (byte*)_First >> 2));
    }

    internal static unsafe void AdvanceBmIteratorTagged(NativeBindings.NativeHandle** _Where, int _Off, StandardLib.random_access_iterator_tag _IterCategory)
    {
        *_Where = (NativeBindings.NativeHandle*)((byte*)*_Where + (_Off << 2));
    }

    internal static unsafe NativeBindings.NativeHandle* BmPointerBase(NativeBindings.NativeHandle** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Returns the caller's tag pointer as is and never reads the two iterators.
    /// </summary>
    internal static unsafe StandardLib.random_access_iterator_tag* RandomAccessTagOf(StandardLib.random_access_iterator_tag* tag, NativeBindings.NativeHandle** first, NativeBindings.NativeHandle** last)
    {
        return tag;
    }

    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag BmIteratorTagOf(NativeBindings.NativeHandle** first, NativeBindings.NativeHandle** last)
    {
        return default(StandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Works the same way as CopyBmForwardInto: forward copy through AssignNative, returning _Dest
    /// + 4 * count.
    /// </summary>
    internal static unsafe NativeBindings.NativeHandle* CopyBmRandomAccess(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, NativeBindings.NativeHandle* _Dest, StandardLib.random_access_iterator_tag category,
        StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag rangeCategory)
    {
        NativeBindings.NativeHandle* destLast = (NativeBindings.NativeHandle*)((byte*)_Dest + ((byte*)_Last - (byte*)_First >> 2) * 4);
        NativeBindings.NativeHandle* current = _First;
        int offset;
        if (_First != _Last)
        {
            offset = (int)((byte*)_Dest - (byte*)_First);
            do
            {
                Module1.AssignNative((NativeBindings.NativeHandle*)((byte*)current + offset), current);
                current = (NativeBindings.NativeHandle*)((byte*)current + 4);
            } while (current != _Last);
        }

        return destLast;
    }

    internal static unsafe NativeBindings.NativeHandle* UncheckedBmPointerBase(NativeBindings.NativeHandle** _It, StandardLib._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }

    internal static unsafe NativeBindings.NativeHandle* CopyBmForwardTagged(NativeBindings.NativeHandle* _First, NativeBindings.NativeHandle* _Last, NativeBindings.NativeHandle* _Dest, StandardLib.forward_iterator_tag category,
        StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag rangeCategory)
    {
        if (_First != _Last)
            do
            {
                Module1.AssignNative(_Dest, _First);
                _Dest = (NativeBindings.NativeHandle*)((byte*)_Dest + 4);
                _First = (NativeBindings.NativeHandle*)((byte*)_First + 4);
            } while (_First != _Last);

        return _Dest;
    }
    internal static void NoOp()
    {
    }

    /// <summary>
    /// Copies the wide string into _S1, whose capacity _S1max is passed on to wcscpy_s.
    /// </summary>
    internal static unsafe void CopyStringSafe(char* _S1, uint _S1max, char* _S2)
    {
        int error = Module1.wcscpy_s(_S1, _S1max, _S2);
        // A return of 0, or the code 80, ends quietly. Code 12 raises a memory exception, and
        // every other code raises an invalid-argument exception.
        if (error == 0 || error == 80)
            return;
        if (error == 12)
            Module1.AfxThrowMemoryException();
        Module1.AfxThrowInvalidArgException();
    }

    /// <summary>
    /// The BSTR pointer is read from the first slot of the CComBSTR. A null BSTR returns null.
    /// </summary>
    internal static unsafe char* BstrToCharPointer(NativeBindings.CComBSTR* bstr)
    {
        char* text = *(char**)bstr;
        if (text == null)
            return null;
        // SysStringByteLen gives the length in bytes, not characters, and that length is what
        // AllocBstrBytes receives along with the text.
        return Module1.AllocBstrBytes(text, Module1.SysStringByteLen(text));
    }

    /// <summary>
    /// A null input stores a null pointer into the buffer and allocates nothing.
    /// </summary>
    internal static unsafe void ConvertWideToAnsi(NativeBindings.AnsiBuffer* buffer, char* psz, uint nConvertCodePage)
    {
        if (psz == null)
            *(sbyte**)buffer = null;
        else
        {
            // The length includes the terminator, so the terminator is converted too. The first
            // guess allows 4 bytes per character: "abc" gives length 4 and size 16.
            int length = Module1.lstrlenW(psz) + 1;
            int size = length << 2;
            // The buffer's pointer sits at offset 0, and the area starting at offset 4 is passed
            // with the value 128 for AllocateAnsiBuffer to use.
            Module1.AllocateAnsiBuffer((sbyte**)buffer, size, (sbyte*)((byte*)buffer + 4), 128);
            if (Module1.WideCharToMultiByte(nConvertCodePage, 0U, psz, length, *(sbyte**)buffer, size, null, null) != 0)
                return;
            // When the first conversion fails and GetLastError returns 122, the exact size is
            // asked for by calling WideCharToMultiByte with a null buffer and zero length. The
            // buffer is then reallocated and the conversion retried.
            if (Module1.GetLastError() == 122U)
            {
                size = Module1.WideCharToMultiByte(nConvertCodePage, 0U, psz, length, null, 0, null, null);
                Module1.AllocateAnsiBuffer((sbyte**)buffer, size, (sbyte*)((byte*)buffer + 4), 128);
                if (Module1.WideCharToMultiByte(nConvertCodePage, 0U, psz, length, *(sbyte**)buffer, size, null, null) != 0)
                    return;
            }

            // Reached when the first conversion fails for any other reason, or when the retry also
            // fails.
            Module1.ThrowInvalidArgument();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAllDigits(sbyte* c)
    {
        // Null and empty strings both give false.
        if (c != null)
        {
            sbyte current = *c;
            if (current != 0)
            {
                // Returns true only on reaching the terminator after at least one character, every
                // one of which passed isdigit. "123" gives true, while "12a" stops at 'a' and
                // gives false.
                while (Module1.isdigit((byte)current) != 0)
                {
                    ++c;
                    current = *c;
                    if (current == 0)
                        return true;
                }

                return false;
            }
        }

        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNumericFirstField(AddressSearcherImpl.AddressInfo* address)
    {
        // The field at offset 0 counts as numeric only when it is non-null, at most 10 characters
        // long and made only of digits.
        if (!Module1.IsNullNode((NativeBindings.FieldPointer*)address) && Module1.NodeLength((NativeBindings.FieldPointer*)address) <= 10)
            return Module1.IsAllDigits(Module1.NodeData((NativeBindings.FieldPointer*)address));
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNumericSecondField(AddressSearcherImpl.AddressInfo* address)
    {
        // Applies the same test to the field at offset 20.
        NativeBindings.FieldPointer* building = (NativeBindings.FieldPointer*)((byte*)address + 20);
        if (!Module1.IsNullNode(building) && Module1.NodeLength(building) <= 10)
            return Module1.IsAllDigits(Module1.NodeData(building));
        return false;
    }

    internal static unsafe int ParseFirstFieldInt(AddressSearcherImpl.AddressInfo* address)
    {
        // Passes the field text straight to atoi without checking it. IsNumericFirstField is the
        // matching check.
        return Module1.atoi(Module1.NodeData((NativeBindings.FieldPointer*)address));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagSet(AddressSearcherImpl.AddressInfo* address)
    {
        // Reads the int at offset 64 and treats any nonzero value as set.
        return *(int*)((byte*)address + 64) != 0;
    }

    internal static unsafe int ParseSecondFieldInt(AddressSearcherImpl.AddressInfo* address)
    {
        return Module1.atoi(Module1.NodeData((NativeBindings.FieldPointer*)((byte*)address + 20)));
    }

    /// <summary>
    /// Compares the handle fields at offsets 4, 0, 8 and 12 through CompareNative, and those at 16,
    /// 20 and 24 through StringsDiffer, and finally the ints at offset 32. It returns false at the
    /// first mismatch, so later fields are not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddressInfoEquals(AddressSearcherImpl.AddressInfo* address, AddressSearcherImpl.AddressInfo* other)
    {
        if (Module1.CompareNative((NativeBindings.NativeHandle*)((byte*)address + 4), Module1.NodeData((NativeBindings.FieldPointer*)((byte*)other + 4))) != 0)
            return false;
        if (Module1.CompareNative((NativeBindings.NativeHandle*)address, Module1.NodeData((NativeBindings.FieldPointer*)other)) != 0)
            return false;
        if (Module1.CompareNative((NativeBindings.NativeHandle*)((byte*)address + 8), Module1.NodeData((NativeBindings.FieldPointer*)((byte*)other + 8))) != 0)
            return false;
        if (Module1.CompareNative((NativeBindings.NativeHandle*)((byte*)address + 12), Module1.NodeData((NativeBindings.FieldPointer*)((byte*)other + 12))) != 0)
            return false;
        if (Module1.StringsDiffer((NativeBindings.NativeHandle*)((byte*)address + 16), (NativeBindings.NativeHandle*)((byte*)other + 16)))
            return false;
        if (Module1.StringsDiffer((NativeBindings.NativeHandle*)((byte*)address + 20), (NativeBindings.NativeHandle*)((byte*)other + 20)))
            return false;
        if (Module1.StringsDiffer((NativeBindings.NativeHandle*)((byte*)address + 24), (NativeBindings.NativeHandle*)((byte*)other + 24)))
            return false;
        return *(int*)((byte*)address + 32) == *(int*)((byte*)other + 32);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddressInfoNotEquals(AddressSearcherImpl.AddressInfo* address, AddressSearcherImpl.AddressInfo* other)
    {
        return !Module1.AddressInfoEquals(address, other);
    }

    /// <summary>
    /// Counts the non-null level slots starting at offset 8 and stops at the first null one.
    /// </summary>
    internal static unsafe uint CountFilledLevels(AddressSearcherImpl.AddressInfo* address)
    {
        uint count = 0;
        NativeBindings.NativeHandle* level = (NativeBindings.NativeHandle*)((byte*)address + 8);
        while (!Module1.IsNullNode((NativeBindings.FieldPointer*)level))
        {
            ++count;
            level = (NativeBindings.NativeHandle*)((byte*)level + 4);
            // Caps the count at four slots (offsets 8, 12, 16 and 20). If slots 8 and 12 are
            // filled and 16 is null, the result is 2 even when slot 20 is filled.
            if (count >= 4U)
                break;
        }

        return count;
    }

    internal static unsafe NativeBindings.NativeHandle* GetLevelsStart(AddressSearcherImpl.AddressInfo* address)
    {
        return (NativeBindings.NativeHandle*)((byte*)address + 8);
    }

    /// <summary>
    /// Valid levels are 0 to 3, and any other value returns false without writing. Level 2 writes
    /// the slot at 8 + 2 * 4 = 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetLevel(AddressSearcherImpl.AddressInfo* address, uint level, sbyte* val)
    {
        if (level >= 4U)
            return false;
        Module1.AssignNative((NativeBindings.NativeHandle*)((byte*)address + 8 + (int)(level * 4U)), val);
        return true;
    }

    /// <summary>
    /// Returns true only when all four level slots, at offsets 8 to 20, are null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsComplete(AddressSearcherImpl.AddressInfo* address)
    {
        if (!Module1.IsNullNode((NativeBindings.FieldPointer*)((byte*)address + 8)))
            return false;
        if (!Module1.IsNullNode((NativeBindings.FieldPointer*)((byte*)address + 12)))
            return false;
        if (!Module1.IsNullNode((NativeBindings.FieldPointer*)((byte*)address + 16)))
            return false;
        return Module1.IsNullNode((NativeBindings.FieldPointer*)((byte*)address + 20));
    }

    /// <summary>
    /// Sets the 52-byte searcher to its starting state. Offset 0 is the counter that WaitAndAcquire
    /// increments, and offset 4 starts at 1. The tasks go to 36, a new string keeper to 40, and the
    /// session to 48. Offset 44, later the group, starts at 0, and offset 20, later the row total,
    /// is zeroed too. Offsets 8, 12 and 24 are not written here.
    /// </summary>
    internal static unsafe AddressSearcherImpl.AddressSearcherMain* InitSearcherMain(AddressSearcherImpl.AddressSearcherMain* searcher, CMapSession* map_session, AddressSearcherImpl.AddressInfoVec* tasks)
    {
        *(int*)searcher = 0;
        *(int*)((byte*)searcher + 4) = 1;
        *(int*)((byte*)searcher + 16) = 0;
        *(int*)((byte*)searcher + 20) = 0;
        *(int*)((byte*)searcher + 28) = 0;
        *(int*)((byte*)searcher + 32) = 0;
        *(AddressSearcherImpl.AddressInfoVec**)((byte*)searcher + 36) = tasks;
        *(int*)((byte*)searcher + 40) = Module1.CreateStringKeeper();
        *(int*)((byte*)searcher + 44) = 0;
        *(CMapSession**)((byte*)searcher + 48) = map_session;
        return searcher;
    }

    internal static unsafe AddressSearcherImpl.AddressSearcherMain* CreateAddressSearcher(CMapSession* map_session, CMapInfo* map_info,
        AddressSearcherImpl.AddressInfo* tasks, uint total_tasks, [MarshalAs(UnmanagedType.U1)] bool precise)
    {
        // A null task array or a zero count returns null before anything is allocated.
        if (tasks != null && total_tasks != 0U)
        {
            // Allocates 16 bytes for the group. If CreateAddressGroup throws, the finally block
            // frees that raw memory because groupConstructed is still false.
            AddressSearcherImpl.AddressSearcherGroup* groupMemory = (AddressSearcherImpl.AddressSearcherGroup*)Module1.@new(16U);
            AddressSearcherImpl.AddressSearcherGroup* group;
            bool groupConstructed = false;
            try
            {
                if (groupMemory != null)
                    group = Module1.CreateAddressGroup(groupMemory, map_session, map_info, true);
                else
                    group = null;
                groupConstructed = true;
            }
            finally
            {
                if (!groupConstructed)
                    Module1.delete((void*)groupMemory);
            }

            if (group == null)
                return null;
            // The group's row total is read from offset 4. A group with no rows is released and
            // freed here, and null is returned.
            uint totalRows = *(uint*)((byte*)group + 4);
            if (totalRows == 0U)
            {
                Module1.ReleaseGroupsVec(group);
                Module1.delete((void*)group);
                return null;
            }

            // Allocates 52 bytes for the searcher and guards it with the same try/finally pattern.
            // The task pointer comes from ComputeTotalPerformableTasks.
            AddressSearcherImpl.AddressSearcherMain* searcherMemory = (AddressSearcherImpl.AddressSearcherMain*)Module1.@new(52U);
            AddressSearcherImpl.AddressSearcherMain* searcher;
            bool searcherConstructed = false;
            try
            {
                if (searcherMemory != null)
                    searcher = Module1.InitSearcherMain(searcherMemory, map_session,
                        Module1.ComputeTotalPerformableTasks(tasks, total_tasks));
                else
                    searcher = null;
                searcherConstructed = true;
            }
            finally
            {
                if (!searcherConstructed)
                    Module1.delete((void*)searcherMemory);
            }

            AddressSearcherImpl.AddressSearcherMain* created = searcher;
            // Hands the group, the row total and the precise flag to the searcher. On success the
            // caller owns the searcher and, through it, the group.
            if (searcher != null)
            {
                *(AddressSearcherImpl.AddressSearcherGroup**)((byte*)searcher + 44) = group;
                *(uint*)((byte*)searcher + 20) = totalRows;
                *(bool*)((byte*)searcher + 24) = precise;
                // IsReadyToRun checks that the tasks, keeper, group and row total stored in the
                // searcher are all nonzero.
                if (Module1.IsReadyToRun(searcher))
                    return created;
                // The searcher is not usable, so it is freed and created is set to null. The code
                // then goes on to release the group below.
                Module1.FreeAddressSearcherWithResults(searcher);
                Module1.delete((void*)searcher);
                created = null;
            }

            // Reached when searcher allocation gave null or the searcher was not ready. The group
            // is released and freed in both cases.
            Module1.ReleaseGroupsVec(group);
            Module1.delete((void*)group);
            return created;
        }

        return null;
    }

    /// <summary>
    /// Releases the group's contents, frees the group only when bit 0 of flags is set, and returns
    /// the pointer.
    /// </summary>
    internal static unsafe void* DestroyGroupAndFree(AddressSearcherImpl.AddressSearcherGroup* group, uint flags)
    {
        Module1.ReleaseGroupsVec(group);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)group);
        return (void*)group;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WaitAndAcquire(AddressSearcherImpl.AddressSearcherMain* searcher)
    {
        // A nonzero value at offset 4 returns false at once. InitSearcherMain sets that field to
        // 1, so a freshly initialised searcher returns here.
        if (*(int*)((byte*)searcher + 4) != 0)
            return false;
        // Proceeds only when the fields at offsets 32 and 28 are both nonzero. Otherwise it
        // returns false without touching the counter.
        if (*(int*)((byte*)searcher + 32) != 0 && *(int*)((byte*)searcher + 28) != 0)
        {
            // Atomically increments the counter at offset 0, then sleeps in 10 ms steps until
            // another party sets offset 4 to nonzero. There is no timeout.
            Module1.InterlockedIncrement((int*)searcher);
            do
            {
                Module1.Sleep(10U);
            } while (*(int*)((byte*)searcher + 4) == 0);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Accepts null and always returns 0, whether or not anything was freed.
    /// </summary>
    internal static unsafe uint FinishSearch(AddressSearcherImpl.AddressSearcherMain* searcher)
    {
        if (searcher != null)
            Module1.FreeMainAddressSearchWithResults(searcher);
        return 0U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReadyToRun(AddressSearcherImpl.AddressSearcherMain* searcher)
    {
        if (*(int*)((byte*)searcher + 36) != 0 && *(int*)((byte*)searcher + 40) != 0 && *(int*)((byte*)searcher + 44) != 0 && *(int*)((byte*)searcher + 20) != 0)
            return true;
        return false;
    }

    /// <summary>
    /// Releases the keeper's contents, frees the keeper only when bit 0 of flags is set, and
    /// returns the pointer.
    /// </summary>
    internal static unsafe void* DestroyKeeperAndFree(AddressSearcherImpl.AddressStringKeeper* keeper, uint flags)
    {
        Module1.ReleaseAddressKeeper(keeper);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)keeper);
        return (void*)keeper;
    }
}
