/*
 * Low-level helpers that work on raw 32-bit memory layouts for the map engine's containers of
 * object pointers and 88-byte MapObjectIcon records, plus a few field accessors and enum
 * conversions. Pointer ranges are copied as one memmove_s block and filled slot by slot in 4-byte
 * steps. Icon ranges are walked in 0x58-byte strides, and each element is handed to goc, god or
 * goe. Checked iterators hold an owner word at offset 0 and a position at offset 4, and the
 * comparison and distance helpers require both iterators to share a nonzero owner. Shared and weak
 * handles point to a block whose count sits at offset 4; the release helpers decrement that count
 * and tear the block down when it reaches zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MapEngine;

internal partial class Module1
{
    /// <summary>
    /// Ignores the allocator and returns the same fixed constant on every call; nothing here
    /// derives the value.
    /// </summary>
    internal static unsafe uint GetMagicNumber(StandardLib.hn* allocator)
    {
        return 48806446u;
    }

    /// <summary>
    /// Counts icons between two checked iterators. Both must carry the same nonzero owner word at
    /// offset 0, otherwise _invalid_parameter_noinfo is called. The position words at offset 4 are
    /// subtracted and divided by the 0x58-byte icon size. For example, positions 0x1000+176 and
    /// 0x1000 give 176 / 88 = 2, and swapping the arguments gives -2.
    /// </summary>
    internal static unsafe int IconIteratorDistance(StandardLib.hz* iterator, StandardLib.hz* _Right)
    {
        if ((*(uint*)iterator == 0) || ((uint)*(int*)_Right != *(uint*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((int)iterator + 4) - *(int*)((int)_Right + 4)) / 0x58;
    }

    /// <summary>
    /// Uses the same owner check as the icon version. The elements here are 4-byte pointers, so the
    /// byte difference is shifted right by 2: 0x110 - 0x100 = 16 bytes gives 4. The arithmetic
    /// shift keeps the sign when _Right lies after iterator.
    /// </summary>
    internal static unsafe int PointerDistance(StandardLib.fz* iterator, StandardLib.fz* _Right)
    {
        if ((*(uint*)iterator == 0) || ((uint)*(int*)_Right != *(uint*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)iterator + 4) - *(int*)((int)_Right + 4) >> 2;
    }

    /// <summary>
    /// After the shared-owner check, equality compares only the position words at offset 4. The
    /// bool is marshalled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointersEqual(StandardLib.fz* iterator, StandardLib.fz* _Right)
    {
        if ((*(uint*)iterator == 0) || ((uint)*(int*)_Right != *(uint*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)iterator + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Clears only the handle's block pointer and leaves the count inside the block unchanged,
    /// unlike ReleaseSharedControl, which decrements it first.
    /// </summary>
    internal static unsafe SharedControl* ResetSharedControl(SharedControl* control)
    {
        *(int*)control = 0;
        return control;
    }

    /// <summary>
    /// Forwards to ReleaseSharedControl, which drops one reference and leaves the handle word
    /// zeroed.
    /// </summary>
    internal static unsafe void ReleaseSharedControlRef(SharedControl* control)
    {
        ReleaseSharedControl(control);
    }

    /// <summary>
    /// Clears only the weak handle's block pointer; the block's count at offset 4 is not touched.
    /// </summary>
    internal static unsafe WeakControl* ResetWeakControl(WeakControl* control)
    {
        *(int*)control = 0;
        return control;
    }

    /// <summary>
    /// Forwards to ReleaseWeakControl, which drops one reference and zeroes the handle.
    /// </summary>
    internal static unsafe void ReleaseWeakControlRef(WeakControl* control)
    {
        ReleaseWeakControl(control);
    }

    /// <summary>
    /// Copies the pointer slots in [_First, _Last) to _Dest as one memmove_s block, so overlapping
    /// ranges are handled, and returns the slot just past the last one written. With _First=0x100
    /// and _Last=0x110, count is 4, byteCount is 16 and the result is _Dest+16. An empty range
    /// copies nothing and returns _Dest.
    /// </summary>
    internal static unsafe CMapObject** CopyPointers(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest)
    {
        // Divides the byte span by the 4-byte pointer size. The shift is arithmetic on a signed
        // value, so a reversed range yields a negative count and the copy is skipped.
        int count = (int)((int)_Last - (int)_First >> 2);
        int byteCount = count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Performs the same block copy into uninitialized slots. The allocator argument is never read,
    /// and the result is _Ptr plus the copied byte count.
    /// </summary>
    internal static unsafe CMapObject** UninitCopyPointers(StandardLib.fx* allocator, CMapObject** _First, CMapObject** _Last, CMapObject** _Ptr)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Ptr + byteCount;
        if (0 < count)
        {
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Raw pointer slots get no per-element teardown: the body is empty, so the objects they point
    /// to are left untouched.
    /// </summary>
    internal static unsafe void DestroyPointerRange(CMapObject** _First, CMapObject** _Last, StandardLib.hh* _Al)
    {
    }

    /// <summary>
    /// Writes the same 4-byte value, read from *_Val, into _Count consecutive slots starting at
    /// _First.
    /// </summary>
    internal static unsafe void FillPointersCounted(CMapObject** _First, uint _Count, CMapObject** _Val, StandardLib.hh* _Al)
    {
        CMapObject** current;
        uint remaining;
        remaining = _Count;
        current = _First;
        // Without this guard, a count of 0 would enter the do-while, write one slot and then wrap
        // remaining to 0xFFFFFFFF.
        if (0 < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1;
                current = (CMapObject**)((int)current + 4);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Has an empty body, so ScreenFrame pointer slots need no teardown and the frames stay alive.
    /// </summary>
    internal static unsafe void DestroyScreenFrameRange(ScreenFrame** _First, ScreenFrame** _Last, StandardLib.hf* _Al)
    {
    }

    /// <summary>
    /// Performs the same block copy as UninitCopyPointers and returns _Ptr advanced by the copied
    /// bytes.
    /// </summary>
    internal static unsafe CMapObject** UninitCopyPointersAlloc(StandardLib.fx* allocator, CMapObject** _First, CMapObject** _Last, CMapObject** _Ptr)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Ptr + byteCount;
        if (0 < count)
        {
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Fills [_First, _Last) slot by slot with the pointer held in *_Val. The inequality check
    /// keeps an empty range from writing one slot. The loop ends only on exact equality, so _Last
    /// must be reachable from _First in 4-byte steps.
    /// </summary>
    internal static unsafe void FillPointerRange(CMapObject** _First, CMapObject** _Last, CMapObject** _Val)
    {
        CMapObject** current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                current = (CMapObject**)((int)current + 4);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest, and returns the new start. With 3
    /// pointers, byteCount is 12 and the block lands at _Dest-12. memmove_s tolerates overlap,
    /// which matters when elements shift toward higher addresses inside one buffer.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersBackward(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest)
    {
        int count = (int)((int)_Last - (int)_First >> 2);
        int byteCount = count << 2;
        CMapObject** start = (CMapObject**)((int)_Dest - byteCount);
        if (0 < count)
        {
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        }
        return start;
    }

    /// <summary>
    /// Has an empty body; PointDisplayObject pointer slots need no teardown.
    /// </summary>
    internal static unsafe void DestroyPointDisplayRange(PointDisplayObject** _First, PointDisplayObject** _Last, StandardLib.hj* _Al)
    {
    }

    /// <summary>
    /// Has an empty body; ObjectLineGeometry pointer slots need no teardown.
    /// </summary>
    internal static unsafe void DestroyLineGeometryRange(ObjectLineGeometry** _First, ObjectLineGeometry** _Last, StandardLib.hl* _Al)
    {
    }

    /// <summary>
    /// Calls god on each 88-byte icon in [_First, _Last) without freeing the storage. The range
    /// must span a whole number of icons, or the equality test is never met.
    /// </summary>
    internal static unsafe void DestroyIconRange(MapObjectIcon* _First, MapObjectIcon* _Last, StandardLib.hn* _Al)
    {
        MapObjectIcon* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                god(current);
                current = (MapObjectIcon*)((int)current + 0x58);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Passes each 0x58-byte slot in the range, together with the single source _Val, to goc. The
    /// inequality guard keeps an empty range from touching any slot.
    /// </summary>
    internal static unsafe void FillIconRange(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Val)
    {
        MapObjectIcon* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                goc(current, _Val);
                current = (MapObjectIcon*)((int)current + 0x58);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Walks the source from the back, pairing each icon with the slot at the same distance below
    /// _Dest, and returns the start of the destination block. Back-to-front order lets a range
    /// shift to higher addresses within one buffer without overwriting icons that have not yet been
    /// read. For example, three icons (264 bytes) give start = _Dest-264, and the first call pairs
    /// _Dest-88 with _Last-88.
    /// </summary>
    internal static unsafe MapObjectIcon* CopyIconsBackward(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Dest)
    {
        int offset;
        MapObjectIcon* start;
        MapObjectIcon* current;
        // Dividing and then multiplying by 0x58 rounds the span down to whole icons before it is
        // subtracted from _Dest.
        start = (MapObjectIcon*)((int)_Dest - ((int)_Last - (int)_First) / 0x58 * 0x58);
        if (_First != _Last)
        {
            // Adding offset to a source address gives its destination address.
            offset = (int)_Dest - (int)_Last;
            current = _Last;
            do
            {
                current = (MapObjectIcon*)((int)current - 0x58);
                goc((MapObjectIcon*)(offset + (int)current), current);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Applies the same owner check as IconIteratorsEqual and returns the inverse comparison of the
    /// offset-4 positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IconIteratorsNotEqual(StandardLib.hz* iterator, StandardLib.hz* _Right)
    {
        if ((*(uint*)iterator == 0) || ((uint)*(int*)_Right != *(uint*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)iterator + 4) != *(int*)((int)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IconIteratorsEqual(StandardLib.hz* iterator, StandardLib.hz* _Right)
    {
        if ((*(uint*)iterator == 0) || ((uint)*(int*)_Right != *(uint*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)iterator + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Drops one reference from the shared block the handle points at. The count at offset 4 is
    /// decremented only while it is positive, so an already-zero count stays zero and still
    /// triggers cleanup. At zero, the icon pointer stored in the block's first word is passed to
    /// god and deleted, and then the block itself is deleted. The handle word is zeroed in every
    /// case, including a null handle.
    /// </summary>
    internal static unsafe void ReleaseSharedControl(SharedControl* control)
    {
        MapObjectIcon* icon;
        SharedPointerBlock* owned;
        uint count;
        SharedPointerBlock* block;
        uint blockAddress = *(uint*)control;
        if (blockAddress != 0)
        {
            block = (SharedPointerBlock*)blockAddress;
            count = *(uint*)((int)block + 4);
            if (0 < count)
            {
                count = count - 1;
                *(uint*)((int)block + 4) = count;
            }
            if (count == 0)
            {
                // Reads the same word as blockAddress, this time typed as the block pointer.
                owned = *(SharedPointerBlock**)control;
                if (owned != null)
                {
                    icon = *(MapObjectIcon**)owned;
                    if (icon != null)
                    {
                        god(icon);
                        delete(icon);
                    }
                    delete(owned);
                }
            }
        }
        *(int*)control = 0;
    }

    /// <summary>
    /// Weak counterpart of ReleaseSharedControl with the same count handling. At zero, the block is
    /// passed to gob and deleted, and no icon is freed here. The handle word ends up zeroed in
    /// every case.
    /// </summary>
    internal static unsafe void ReleaseWeakControl(WeakControl* control)
    {
        WeakPointerBlock* owned;
        uint count;
        WeakPointerBlock* block;
        uint blockAddress = *(uint*)control;
        if (blockAddress != 0)
        {
            block = (WeakPointerBlock*)blockAddress;
            count = *(uint*)((int)block + 4);
            if (0 < count)
            {
                count = count - 1;
                *(uint*)((int)block + 4) = count;
            }
            if (count == 0)
            {
                owned = *(WeakPointerBlock**)control;
                if (owned != null)
                {
                    gob(owned);
                    delete(owned);
                }
            }
        }
        *(int*)control = 0;
    }

    /// <summary>
    /// Returns the pointer value stored in the iterator slot.
    /// </summary>
    internal static unsafe CMapObject** DereferencePointer(CMapObject*** _It)
    {
        return *(CMapObject***)_It;
    }

    /// <summary>
    /// Returns the caller's tag unchanged. Tag helpers in this class carry no data, and the tag
    /// parameters of the copy and fill methods are never read.
    /// </summary>
    internal static unsafe StandardLib.random_access_iterator_tag* GetRandomAccessTag(StandardLib.random_access_iterator_tag* tag, CMapObject*** first, CMapObject*** last)
    {
        return tag;
    }

    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetScalarIteratorTag(CMapObject*** first, CMapObject*** last)
    {
        return default(StandardLib._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Performs the same block copy as CopyPointers; the three tag arguments do not affect the
    /// result.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersTagged(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.random_access_iterator_tag iteratorCategory, StandardLib._Scalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        int count = (int)((int)_Last - (int)_First >> 2);
        int byteCount = count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Performs the same block copy as CopyPointers; the allocator is not read.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersAllocated(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.hh* _Al)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    internal static unsafe void DestroyPointerRangeTagged(CMapObject** _First, CMapObject** _Last, StandardLib.hh* _Al, StandardLib._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Uses the same counted fill as FillPointersCounted. The guard keeps a zero count from writing
    /// a slot, and the allocator and tags are ignored.
    /// </summary>
    internal static unsafe void FillPointersTagged(CMapObject** _First, uint _Count, CMapObject** _Val, StandardLib.hh* allocator, StandardLib._Scalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        CMapObject** current;
        uint remaining;
        remaining = _Count;
        current = _First;
        if (0 < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1;
                current = (CMapObject**)((int)current + 4);
            }
            while (remaining > 0);
        }
    }

    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag GetNonscalarIteratorTag(MapObjectIcon** first, MapObjectIcon** last)
    {
        return default(StandardLib._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetScreenFrameIteratorTag(ScreenFrame*** first, ScreenFrame*** last)
    {
        return default(StandardLib._Scalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyScreenFrameRangeTagged(ScreenFrame** _First, ScreenFrame** _Last, StandardLib.hf* _Al, StandardLib._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Performs the same block copy into uninitialized slots and returns _Dest plus the copied
    /// bytes.
    /// </summary>
    internal static unsafe CMapObject** UninitCopyPointersAllocated(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.hh* _Al)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Behaves exactly like FillPointerRange: it writes *_Val into each slot until _Last is
    /// reached.
    /// </summary>
    internal static unsafe void FillPointerRangeFast(CMapObject** _First, CMapObject** _Last, CMapObject** _Val)
    {
        CMapObject** current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                current = (CMapObject**)((int)current + 4);
            }
            while (current != _Last);
        }
    }

    internal static unsafe StandardLib._Undefined_move_tag GetMoveTag(CMapObject*** iterator)
    {
        return default(StandardLib._Undefined_move_tag);
    }

    /// <summary>
    /// Performs the same backward block copy as CopyPointersBackward and returns _Dest minus the
    /// copied bytes.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersBackwardTagged(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.random_access_iterator_tag _First_dest_cat, StandardLib._Undefined_move_tag moveCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        int count = (int)((int)_Last - (int)_First >> 2);
        int byteCount = count << 2;
        CMapObject** start = (CMapObject**)((int)_Dest - byteCount);
        if (0 < count)
        {
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        }
        return start;
    }

    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetPointDisplayIteratorTag(PointDisplayObject*** first, PointDisplayObject*** last)
    {
        return default(StandardLib._Scalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyPointDisplayRangeTagged(PointDisplayObject** _First, PointDisplayObject** _Last, StandardLib.hj* _Al, StandardLib._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetLineGeometryIteratorTag(ObjectLineGeometry*** first, ObjectLineGeometry*** last)
    {
        return default(StandardLib._Scalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyLineGeometryRangeTagged(ObjectLineGeometry** _First, ObjectLineGeometry** _Last, StandardLib.hl* _Al, StandardLib._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Performs the same per-icon god walk as DestroyIconRange; the tag argument is not read.
    /// </summary>
    internal static unsafe void DestroyIconRangeTagged(MapObjectIcon* _First, MapObjectIcon* _Last, StandardLib.hn* _Al, StandardLib._Nonscalar_ptr_iterator_tag pointerCategory)
    {
        MapObjectIcon* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                god(current);
                current = (MapObjectIcon*)((int)current + 0x58);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Returns the icon pointer stored in the iterator slot.
    /// </summary>
    internal static unsafe MapObjectIcon* DereferenceIcon(MapObjectIcon** _It)
    {
        return *(MapObjectIcon**)_It;
    }

    /// <summary>
    /// Behaves exactly like FillIconRange: it passes each slot and _Val to goc in 0x58-byte steps.
    /// </summary>
    internal static unsafe void FillIconRangeFast(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Val)
    {
        MapObjectIcon* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                goc(current, _Val);
                current = (MapObjectIcon*)((int)current + 0x58);
            }
            while (current != _Last);
        }
    }

    internal static unsafe StandardLib.random_access_iterator_tag* GetIconRandomAccessTag(StandardLib.random_access_iterator_tag* tag, MapObjectIcon** first, MapObjectIcon** last)
    {
        return tag;
    }

    internal static unsafe StandardLib._Undefined_move_tag GetIconMoveTag(MapObjectIcon** iterator)
    {
        return default(StandardLib._Undefined_move_tag);
    }

    /// <summary>
    /// Performs the same back-to-front goc copy as CopyIconsBackward, with the same start
    /// computation and return value.
    /// </summary>
    internal static unsafe MapObjectIcon* CopyIconsBackwardTagged(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Dest, StandardLib.random_access_iterator_tag _First_dest_cat, StandardLib._Undefined_move_tag moveCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        int offset;
        MapObjectIcon* start;
        MapObjectIcon* current;
        start = (MapObjectIcon*)((int)_Dest - ((int)_Last - (int)_First) / 0x58 * 0x58);
        if (_First != _Last)
        {
            offset = (int)_Dest - (int)_Last;
            current = _Last;
            do
            {
                current = (MapObjectIcon*)((int)current - 0x58);
                goc((MapObjectIcon*)(offset + (int)current), current);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Passes the icon owned by a shared block to god and deletes it, then deletes the block only
    /// when bit 0 of flags is set. With bit 0 clear, the block's memory stays allocated. The block
    /// address is returned either way.
    /// </summary>
    internal static unsafe void* DeleteSharedPointerBlock(SharedPointerBlock* block, uint flags)
    {
        MapObjectIcon* icon;
        icon = *(MapObjectIcon**)block;
        if (icon != null)
        {
            god(icon);
            delete(icon);
        }
        if ((flags & 1) != 0)
        {
            delete(block);
        }
        return block;
    }

    /// <summary>
    /// Passes the weak block to gob, and deletes it only when bit 0 of flags is set. The address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteWeakPointerBlock(WeakPointerBlock* block, uint flags)
    {
        gob(block);
        if ((flags & 1) != 0)
        {
            delete(block);
        }
        return block;
    }

    /// <summary>
    /// Returns true when the handle holds no block pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWeakControlNull(WeakControl* control)
    {
        return *(int*)control == 0;
    }

    /// <summary>
    /// Constructs an icon in place at _Ptr from _Val through goe. A null _Ptr skips construction
    /// but still counts as success. If goe throws, constructed stays false, and the finally block
    /// calls the two-argument delete on the slot before the exception propagates.
    /// </summary>
    internal static unsafe void ConstructIconAt(StandardLib.hn* allocator, MapObjectIcon* _Ptr, MapObjectIcon* _Val)
    {
        MapObjectIcon* icon;
        void* memory;
        icon = _Ptr;
        memory = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                goe(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(icon, memory);
            }
        }
    }

    /// <summary>
    /// Calls god on the icon and frees no storage; the allocator is not read.
    /// </summary>
    internal static unsafe void DestroyIconAt(StandardLib.hn* allocator, MapObjectIcon* _Ptr)
    {
        god(_Ptr);
    }

    /// <summary>
    /// Frees the icon a shared block owns, through god and delete, without changing the block or
    /// its count.
    /// </summary>
    internal static unsafe void ReleaseIconPointer(SharedPointerBlock* block)
    {
        MapObjectIcon* icon;
        icon = *(MapObjectIcon**)block;
        if (icon != null)
        {
            god(icon);
            delete(icon);
        }
    }

    /// <summary>
    /// Returns the count after one decrement, clamped at zero. A count of 3 becomes 2 and is
    /// stored, while a count of 0 returns 0 and leaves the block unwritten.
    /// </summary>
    internal static unsafe uint DecrementSharedCount(SharedPointerBlock* block)
    {
        uint count;
        uint decremented;
        count = *(uint*)((int)block + 4);
        if (count < 1)
        {
            count = 0;
        }
        else
        {
            decremented = count - 1;
            *(uint*)((int)block + 4) = decremented;
            count = decremented;
        }
        return count;
    }

    /// <summary>
    /// Applies the same clamped decrement to the weak block's count at offset 4.
    /// </summary>
    internal static unsafe uint DecrementWeakCount(WeakPointerBlock* block)
    {
        uint count;
        uint decremented;
        count = *(uint*)((int)block + 4);
        if (count < 1)
        {
            count = 0;
        }
        else
        {
            decremented = count - 1;
            *(uint*)((int)block + 4) = decremented;
            count = decremented;
        }
        return count;
    }

    /// <summary>
    /// Lays out an empty container of six words. Words 0 to 3 are zeroed, word 4 (0x10) receives
    /// _Count, and word 5 (0x14) holds the address of word 1. Word 5 therefore points back into the
    /// same container object.
    /// </summary>
    internal static unsafe StandardLib.im* InitContainerWithCount(StandardLib.im* container, int _Count)
    {
        int firstSlot;
        *(int*)container = 0;
        firstSlot = (int)container + 4;
        *(int*)firstSlot = 0;
        *(int*)((int)container + 8) = 0;
        *(int*)((int)container + 0xc) = 0;
        *(int*)((int)container + 0x10) = _Count;
        *(int*)((int)container + 0x14) = firstSlot;
        return container;
    }

    /// <summary>
    /// Calls god on each icon from the pointer at offset 4 up to the end pointer at offset 0xc,
    /// then deletes the whole buffer through the first pointer. A null first pointer means there is
    /// no buffer, so nothing is called. An equal end pointer skips only the per-icon loop.
    /// </summary>
    internal static unsafe void DestroyIconContainer(StandardLib.im* container)
    {
        MapObjectIcon* first;
        MapObjectIcon* current;
        first = *(MapObjectIcon**)((int)container + 4);
        current = first;
        if (first != null)
        {
            if (first != *(MapObjectIcon**)((int)container + 0xc))
            {
                do
                {
                    god(current);
                    current = (MapObjectIcon*)((int)current + 0x58);
                }
                while (current != *(MapObjectIcon**)((int)container + 0xc));
            }
            delete(first);
        }
    }

    /// <summary>
    /// Calls god on the icon, and frees its memory only when bit 0 of flags is set. The address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteIcon(MapObjectIcon* icon, uint flags)
    {
        god(icon);
        if ((flags & 1) != 0)
        {
            delete(icon);
        }
        return icon;
    }

    /// <summary>
    /// Zeroes the iterator's single position word and returns it.
    /// </summary>
    internal static unsafe StandardLib._Outit* InitOutputIterator(StandardLib._Outit* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Zeroes the first word of the stream iterator and returns it.
    /// </summary>
    internal static unsafe StandardLib.io* InitStreamIterator(StandardLib.io* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Returns the raw position word at offset 4 of a checked iterator, without the owner check the
    /// comparison helpers perform.
    /// </summary>
    internal static unsafe MapObjectIcon* GetCheckedIconPointer(StandardLib.fy* _It, StandardLib._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(MapObjectIcon**)((int)_It + 4);
    }

    /// <summary>
    /// Returns the position word at offset 4 without any owner check.
    /// </summary>
    internal static unsafe CMapObject** GetCheckedPointer(StandardLib.fz* _It)
    {
        return *(CMapObject***)((int)_It + 4);
    }

    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetPointerIteratorTag(StandardLib.fz* iterator, CMapObject*** pointer)
    {
        return default(StandardLib._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Performs the same block copy as CopyPointers and returns _Dest plus the copied bytes.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersUnchecked(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.hh* allocator, StandardLib._Scalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    internal static unsafe CMapObject** DereferencePointerUnchecked(CMapObject*** _It, StandardLib._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *(CMapObject***)_It;
    }

    /// <summary>
    /// Performs the same block copy as CopyPointers, despite the different name.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersChecked(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.hh* allocator, StandardLib._Scalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Uses the same counted fill without allocator or tags; a zero count writes nothing.
    /// </summary>
    internal static unsafe void FillPointersSimple(CMapObject** _First, uint _Count, CMapObject** _Val)
    {
        CMapObject** current;
        uint remaining;
        remaining = _Count;
        current = _First;
        if (0 < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1;
                current = (CMapObject**)((int)current + 4);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Performs the same forward block copy; the move and checked tags are not read.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersMoveTagged(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.hh* _Al, StandardLib._Undefined_move_tag moveCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int byteCount = (int)count << 2;
        int end = (int)_Dest + byteCount;
        if (0 < count)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (CMapObject**)end;
    }

    /// <summary>
    /// Performs the same backward block copy as CopyPointersBackward and returns the lowest slot
    /// written.
    /// </summary>
    internal static unsafe CMapObject** CopyPointersBackwardRandom(CMapObject** _First, CMapObject** _Last, CMapObject** _Dest, StandardLib.random_access_iterator_tag iteratorCategory, StandardLib._Scalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        int count = (int)((int)_Last - (int)_First >> 2);
        int byteCount = count << 2;
        CMapObject** start = (CMapObject**)((int)_Dest - byteCount);
        if (0 < count)
        {
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        }
        return start;
    }

    internal static unsafe MapObjectIcon* DereferenceIconUnchecked(MapObjectIcon** _It, StandardLib._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *(MapObjectIcon**)_It;
    }

    /// <summary>
    /// Performs the same back-to-front goc copy as CopyIconsBackward, with the start rounded down
    /// to whole icons.
    /// </summary>
    internal static unsafe MapObjectIcon* CopyIconsBackwardNonscalar(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Dest, StandardLib.random_access_iterator_tag iteratorCategory, StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        int offset;
        MapObjectIcon* start;
        MapObjectIcon* current;
        start = (MapObjectIcon*)((int)_Dest - ((int)_Last - (int)_First) / 0x58 * 0x58);
        if (_First != _Last)
        {
            offset = (int)_Dest - (int)_Last;
            current = _Last;
            do
            {
                current = (MapObjectIcon*)((int)current - 0x58);
                goc((MapObjectIcon*)(offset + (int)current), current);
            }
            while (current != _First);
        }
        return start;
    }

    /// <summary>
    /// Uses the same guarded in-place construction as ConstructIconAt, minus the allocator. If goe
    /// throws, the slot is passed to the two-argument delete.
    /// </summary>
    internal static unsafe void ConstructIconWithValue(MapObjectIcon* _Ptr, MapObjectIcon* _Val)
    {
        MapObjectIcon* icon;
        void* memory;
        icon = _Ptr;
        memory = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                goe(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(icon, memory);
            }
        }
    }

    /// <summary>
    /// Calls god on the icon and frees nothing. This pairs with FreeIconMemory, which frees storage
    /// without calling god.
    /// </summary>
    internal static unsafe void DestroyIconPointee(MapObjectIcon* _Ptr)
    {
        god(_Ptr);
    }

    /// <summary>
    /// Releases the icon buffer through delete without calling god on its elements.
    /// </summary>
    internal static unsafe void FreeIconMemory(MapObjectIcon* _Pbuf)
    {
        delete(_Pbuf);
    }

    /// <summary>
    /// Returns the icon pointer at offset 4 of the iterator, without an owner check.
    /// </summary>
    internal static unsafe MapObjectIcon* GetIconPointerUnchecked(StandardLib.fy* iterator)
    {
        return *(MapObjectIcon**)((int)iterator + 4);
    }

    internal static unsafe StandardLib.random_access_iterator_tag* GetIconPointerTag(StandardLib.random_access_iterator_tag* tag, MapObjectIcon** pointer)
    {
        return tag;
    }

    /// <summary>
    /// Adds the number of icons in [_First, _Last) to *_Off. For example, a 264-byte span adds 3.
    /// </summary>
    internal static unsafe void AdvanceIconOffset(MapObjectIcon* _First, MapObjectIcon* _Last, int* _Off, StandardLib.random_access_iterator_tag iteratorCategory)
    {
        *_Off = *_Off + ((int)_Last - (int)_First) / 0x58;
    }

    internal static unsafe CMapObject** GetCheckedPointerUnchecked(StandardLib.fz* _It, StandardLib._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(CMapObject***)((int)_It + 4);
    }

    internal static unsafe StandardLib.random_access_iterator_tag* GetPointerTagUnchecked(StandardLib.random_access_iterator_tag* tag, CMapObject*** pointer)
    {
        return tag;
    }

    /// <summary>
    /// Uses the same counted fill as FillPointersCounted; the tag arguments are not read.
    /// </summary>
    internal static unsafe void FillPointersRanged(CMapObject** _First, uint _Count, CMapObject** _Val, StandardLib.random_access_iterator_tag iteratorCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        CMapObject** current;
        uint remaining;
        remaining = _Count;
        current = _First;
        if (0 < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1;
                current = (CMapObject**)((int)current + 4);
            }
            while (remaining > 0);
        }
    }

    /// <summary>
    /// Copies back to front using separate source and target pointers, and returns the lowest
    /// destination slot written. An empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe MapObjectIcon* CopyIconsBackwardFast(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Dest, StandardLib.forward_iterator_tag iteratorCategory, StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        MapObjectIcon* source;
        MapObjectIcon* target;
        target = _Dest;
        source = _Last;
        if (_First != _Last)
        {
            do
            {
                source = (MapObjectIcon*)((int)source - 0x58);
                target = (MapObjectIcon*)((int)target - 0x58);
                goc(target, source);
            }
            while (source != _First);
        }
        return target;
    }

    /// <summary>
    /// Returns the position word at offset 4 of the pointer iterator.
    /// </summary>
    internal static unsafe CMapObject** GetPointerValue(StandardLib.fz* iterator)
    {
        return *(CMapObject***)((int)iterator + 4);
    }

    /// <summary>
    /// Zeroes the first five words of container and copies only the word at 0x14 from _Right. None
    /// of _Right's icon contents are copied.
    /// </summary>
    [SpecialName]
    internal static unsafe StandardLib.im* CopyContainerAssign(StandardLib.im* container, StandardLib.im* _Right)
    {
        *(int*)container = 0;
        *(int*)((int)container + 4) = 0;
        *(int*)((int)container + 8) = 0;
        *(int*)((int)container + 0xc) = 0;
        *(int*)((int)container + 0x10) = 0;
        *(int*)((int)container + 0x14) = *(int*)((int)_Right + 0x14);
        return container;
    }

    /// <summary>
    /// Stores the pointer value and the int side by side as an 8-byte pair and returns the pair.
    /// </summary>
    internal static unsafe StandardLib.ip* MakeIconIntPair(StandardLib.ip* pair, MapObjectIcon** _Val1, int* _Val2)
    {
        *(int*)pair = *(int*)_Val1;
        *(int*)((int)pair + 4) = *_Val2;
        return pair;
    }

    /// <summary>
    /// Copies only the word at offset 0x14 from _Right; every other field of container keeps its
    /// value.
    /// </summary>
    internal static unsafe StandardLib.im* CopyContainerSwapAlloc(StandardLib.im* container, StandardLib.im* _Right)
    {
        *(int*)((int)container + 0x14) = *(int*)((int)_Right + 0x14);
        return container;
    }

    /// <summary>
    /// Moves the pointer by _Off whole icons. For example, _Off=2 adds 176 bytes, and a negative
    /// _Off moves toward lower addresses.
    /// </summary>
    internal static unsafe void AdvanceIconPointer(MapObjectIcon** _Where, int _Off, StandardLib.random_access_iterator_tag iteratorCategory)
    {
        *(int*)_Where = *(int*)_Where + _Off * 0x58;
    }

    /// <summary>
    /// Uses the same counted fill; the guard keeps a zero count from writing any slot.
    /// </summary>
    internal static unsafe void FillPointersRange(CMapObject** _First, uint _Count, CMapObject** _Val, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        CMapObject** current;
        uint remaining;
        remaining = _Count;
        current = _First;
        if (0 < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1;
                current = (CMapObject**)((int)current + 4);
            }
            while (remaining > 0);
        }
    }

    internal static unsafe StandardLib.forward_iterator_tag* GetForwardTag(StandardLib.forward_iterator_tag* tag, MapObjectIcon** pointer, StandardLib.im* container)
    {
        return tag;
    }

    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag GetNonscalarTag(MapObjectIcon** pointer, StandardLib.im* container)
    {
        return default(StandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Returns the container unchanged.
    /// </summary>
    internal static unsafe StandardLib.im* ReturnContainer(StandardLib.im* container)
    {
        return container;
    }

    internal static unsafe StandardLib.im* GetContainerSelf(StandardLib.im* container)
    {
        return container;
    }

    /// <summary>
    /// Forward counterpart of CopyIconsBackward. It pairs each source icon, front to back, with the
    /// slot at the same offset from _Dest, and returns _Dest plus the span rounded down to whole
    /// icons. Front-to-back order suits moves toward lower addresses within one buffer.
    /// </summary>
    internal static unsafe MapObjectIcon* CopyIconsForward(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Dest, StandardLib.random_access_iterator_tag iteratorCategory, StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        int offset;
        MapObjectIcon* end;
        MapObjectIcon* current;
        end = (MapObjectIcon*)((int)_Dest + ((int)_Last - (int)_First) / 0x58 * 0x58);
        if (_First != _Last)
        {
            offset = (int)_Dest - (int)_First;
            current = _First;
            do
            {
                goc((MapObjectIcon*)(offset + (int)current), current);
                current = (MapObjectIcon*)((int)current + 0x58);
            }
            while (current != _Last);
        }
        return end;
    }

    /// <summary>
    /// Walks source and target together, passing each pair to goc, and returns the slot just past
    /// the last one written. An empty range returns _Dest.
    /// </summary>
    internal static unsafe MapObjectIcon* CopyIconsForwardFast(MapObjectIcon* _First, MapObjectIcon* _Last, MapObjectIcon* _Dest, StandardLib.forward_iterator_tag iteratorCategory, StandardLib._Nonscalar_ptr_iterator_tag pointerCategory, StandardLib._Range_checked_iterator_tag checkedCategory)
    {
        MapObjectIcon* source;
        MapObjectIcon* target;
        target = _Dest;
        source = _First;
        if (_First != _Last)
        {
            do
            {
                goc(target, source);
                target = (MapObjectIcon*)((int)target + 0x58);
                source = (MapObjectIcon*)((int)source + 0x58);
            }
            while (source != _Last);
        }
        return target;
    }

    /// <summary>
    /// Returns the static cmk field as the display map manager.
    /// </summary>
    internal static unsafe CDispMapManager* GetDispMapManager()
    {
        return cmk;
    }

    /// <summary>
    /// Returns 1 when the word at offset 8 of the layer is nonzero, otherwise 0.
    /// </summary>
    internal static unsafe int HasLayerContent(CLayer* layer)
    {
        return *(int*)((int)layer + 8) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Ignores ctx; its only effect is clearing the word at offset 0x48 of target.
    /// </summary>
    [SpecialName]
    internal static unsafe CMapThreadContext* AssignThreadContext(CMapThreadContext* target, CMapThreadContext* ctx)
    {
        *(int*)((int)target + 0x48) = 0;
        return target;
    }

    /// <summary>
    /// Zeroes both words of target before handing target and src to gpk, so gpk starts from a
    /// cleared destination.
    /// </summary>
    [SpecialName]
    internal static unsafe CObjDataPtr* AssignObjDataPtr(CObjDataPtr* target, CObjDataPtr* src)
    {
        *(int*)target = 0;
        *(int*)((int)target + 4) = 0;
        gpk((StandardLib.ka*)target, (StandardLib.ka*)src);
        return target;
    }

    /// <summary>
    /// Returns bit 0 of the byte at offset 4, as 0 or 1.
    /// </summary>
    internal static unsafe int IsObjectFlagSet(CAbstractObjectInfo* info)
    {
        return *(byte*)((int)info + 4) & 1;
    }

    /// <summary>
    /// Returns the address of the description embedded at offset 0x18, so writes through it change
    /// the info object itself.
    /// </summary>
    internal static unsafe FULLDESCR* GetFullDescription(CCommonObjInfo* info)
    {
        return (FULLDESCR*)((int)info + 0x18);
    }

    /// <summary>
    /// Returns the address of the spatial database embedded at offset 0x14 of the manager, not a
    /// stored pointer.
    /// </summary>
    internal static unsafe CMapSpatialDB* GetSpatialDB(CDispMapManager* manager)
    {
        return (CMapSpatialDB*)((int)manager + 0x14);
    }

    /// <summary>
    /// Unlike GetSpatialDB, this reads a pointer stored at offset 0xe0 of the manager.
    /// </summary>
    internal static unsafe CDrawActionProvider* GetDrawActionProvider(CDispMapManager* manager)
    {
        return *(CDrawActionProvider**)((int)manager + 0xe0);
    }

    /// <summary>
    /// Passes the two string pointers at offsets 0x1c and 0x20 to ght. The fields themselves are
    /// not cleared.
    /// </summary>
    internal static unsafe void FreePegIconData(PegIconData* iconData)
    {
        ght(*(char**)((int)iconData + 0x1c));
        ght(*(char**)((int)iconData + 0x20));
    }

    /// <summary>
    /// Returns the line record embedded at offset 0x10; the base, primary and highlight lines sit
    /// 12 bytes apart, at 4, 0x10 and 0x1c.
    /// </summary>
    internal static unsafe SLine* GetPrimaryLine(CRawLineAttributes* attributes)
    {
        return (SLine*)((int)attributes + 0x10);
    }

    /// <summary>
    /// Returns the first of the three embedded line records, at offset 4.
    /// </summary>
    internal static unsafe SLine* GetBaseLine(CRawLineAttributes* attributes)
    {
        return (SLine*)((int)attributes + 4);
    }

    internal static unsafe SLine* GetHighlightLine(CRawLineAttributes* attributes)
    {
        // Returns the last embedded line record, at offset 0x1c.
        return (SLine*)((int)attributes + 0x1c);
    }

    /// <summary>
    /// Maps each map drawing line style to its display counterpart, one to one. Any value not
    /// listed falls through to LineStyle.None, the same result as LINESTYLE_NONE.
    /// </summary>
    internal static LineStyle ConvertLineStyle(ELineStyle mapDrawLS)
    {
        switch (mapDrawLS)
        {
        case ELineStyle.LINESTYLE_NONE:
            return LineStyle.None;

        case ELineStyle.LINESTYLE_SOLID:
            return LineStyle.Solid;

        case ELineStyle.LINESTYLE_RAILROAD:
            return LineStyle.RailRoad;

        case ELineStyle.LINESTYLE_DASH:
            return LineStyle.DashLine;

        case ELineStyle.LINESTYLE_WIDE:
            return LineStyle.Wide;

        case ELineStyle.LINESTYLE_DOUBLEDASH:
            return LineStyle.DoubleDash;

        case ELineStyle.LINESTYLE_DOTLINE:
            return LineStyle.DotLine;

        case ELineStyle.LINESTYLE_ADMOUTLINE:
            return LineStyle.AdminOutLine;
        }
        return LineStyle.None;
    }

    /// <summary>
    /// Index patterns become textures and compound fills stay compound. True color and any unlisted
    /// value both give AreaFillType.Color.
    /// </summary>
    internal static AreaFillType ConvertAreaFillType(EAreaFillType mapDrawFT)
    {
        if (mapDrawFT == EAreaFillType.AREATYPE_INDEXPATTERN)
        {
            return AreaFillType.Texture;
        }
        if (mapDrawFT == EAreaFillType.AREATYPE_TRUECOLOR)
        {
            return AreaFillType.Color;
        }
        if (mapDrawFT == EAreaFillType.AREATYPE_COMPOUNDFILL)
        {
            return AreaFillType.CompoundFill;
        }
        return AreaFillType.Color;
    }
}
