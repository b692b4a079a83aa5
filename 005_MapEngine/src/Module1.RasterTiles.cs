/*
 * Low-level helpers that read and write native structures through fixed byte offsets, with every
 * address held in a 32-bit word. Three growable buffers (raster tile pointers, raster tile list
 * pointers and 16-byte download requests) share one layout: a first-element word at +4, a
 * last-element word at +8 and an end-of-storage word at +12, which the Allocate and Free pairs set
 * and clear, along with checked iterators over the request buffer. Line helpers pick points to
 * keep by height, heap-info helpers track a block range behind a state word, and the SFRect
 * helpers treat ±3.4028234663852886E+38 sides as unset. The rest are small accessors, integer
 * power, and fixed-result query and stream methods.
 */
using System;
using System.Runtime.CompilerServices;
using MapEngine;

internal partial class Module1
{
    /// <summary>
    /// Sets up the buffer for _Capacity pointer-sized slots. The three words are zeroed first, so a
    /// zero capacity returns false and leaves an empty buffer behind. Otherwise all three words get
    /// the new block's address, and the end word is moved on by _Capacity * 4 bytes. For example,
    /// 10 slots at address 0x2000 give an end word of 0x2028.
    /// </summary>
    internal static unsafe bool AllocateRasterTileBuffer(StandardLib.RasterTileBuffer* a, uint _Capacity)
    {
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 1073741823 is the largest count whose size at 4 bytes each (4294967292) still fits in 32
        // bits. Larger counts are sent to RasterTileBufferLengthError before anything is
        // allocated.
        if (1073741823u < _Capacity)
        {
            Module1.RasterTileBufferLengthError();
        }
        RasterTile** ptr = Module1.AllocateRasterTiles((StandardLib.TrivialCopyItem*)a, _Capacity);
        *((int*)((IntPtr)a + 4)) = (int)ptr;
        *((int*)((IntPtr)a + 8)) = (int)ptr;
        *((int*)((IntPtr)a + 12)) = (int)_Capacity * 4 + (int)ptr;
        return true;
    }

    /// <summary>
    /// Releases the block through the first-element word, but only when that word is non-zero. It
    /// then zeroes all three words, so a second call finds 0 and deletes nothing.
    /// </summary>
    internal static unsafe void FreeRasterTileBuffer(StandardLib.RasterTileBuffer* a)
    {
        uint num = (uint)(*((int*)((IntPtr)a + 4)));
        if (num != 0u)
        {
            Module1.delete((void*)num);
        }
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
    }

    /// <summary>
    /// Returns a unchanged and never reads _Al.
    /// </summary>
    internal static unsafe StandardLib.RasterTileBufferRef* RebindRasterTileBufferRef(StandardLib.RasterTileBufferRef* a, StandardLib.TrivialCopyItem* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns the allocator pointer it was given.
    /// </summary>
    internal static unsafe StandardLib.TrivialCopyItem* RasterTileAllocatorSelf(StandardLib.TrivialCopyItem* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe StandardLib.TrivialCopyItem* AssignRasterTileAllocator(StandardLib.TrivialCopyItem* a, StandardLib.TrivialCopyItem* b)
    {
        return a;
    }

    /// <summary>
    /// Follows the same steps as AllocateRasterTileBuffer. It zeroes the three words, returns false
    /// for zero, limits the count to 1073741823, and then points the first and last words at the
    /// new block with the end word 4 bytes per slot further on.
    /// </summary>
    internal static unsafe bool AllocateRasterTileList(StandardLib.RasterTileList* a, uint _Capacity)
    {
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (1073741823u < _Capacity)
        {
            Module1.RasterTileListLengthError();
        }
        RasterTile** ptr = Module1.AllocateRasterTileListNodes((StandardLib.TrivialCopyNode*)a, _Capacity);
        *((int*)((IntPtr)a + 4)) = (int)ptr;
        *((int*)((IntPtr)a + 8)) = (int)ptr;
        *((int*)((IntPtr)a + 12)) = (int)_Capacity * 4 + (int)ptr;
        return true;
    }

    /// <summary>
    /// Deletes the block only when the first-element word is non-zero, then zeroes all three words
    /// so the list reads as empty.
    /// </summary>
    internal static unsafe void FreeRasterTileList(StandardLib.RasterTileList* a)
    {
        uint num = (uint)(*((int*)((IntPtr)a + 4)));
        if (num != 0u)
        {
            Module1.delete((void*)num);
        }
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
    }

    /// <summary>
    /// Returns a unchanged and never reads _Al.
    /// </summary>
    internal static unsafe StandardLib.RasterTileListRef* RebindRasterTileListRef(StandardLib.RasterTileListRef* a, StandardLib.TrivialCopyNode* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns the allocator pointer it was given.
    /// </summary>
    internal static unsafe StandardLib.TrivialCopyNode* RasterTileListAllocatorSelf(StandardLib.TrivialCopyNode* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe StandardLib.TrivialCopyNode* AssignRasterTileListAllocator(StandardLib.TrivialCopyNode* a, StandardLib.TrivialCopyNode* b)
    {
        return a;
    }

    /// <summary>
    /// A null first-element word counts as zero. Otherwise the byte distance from the first word
    /// (+4) to the word at +12 is shifted right by 4, which divides by the 16-byte request size.
    /// For example, 0x1000 and 0x1040 give 64 &gt;&gt; 4 = 4.
    /// </summary>
    internal static unsafe uint GetDownloadRequestCount(StandardLib.DownloadRequestBuffer* a)
    {
        uint num = (uint)(*((int*)((IntPtr)a + 4)));
        int result;
        if (num == 0u)
        {
            result = 0;
        }
        else
        {
            result = (*((int*)((IntPtr)a + 12)) - (int)num >> 4);
        }
        return (uint)result;
    }

    /// <summary>
    /// Same steps as the tile buffer, but for 16-byte elements. The words are zeroed first, zero
    /// capacity returns false, and the end word is placed _Capacity * 16 bytes past the start. For
    /// example, 3 requests at 0x3000 end at 0x3030.
    /// </summary>
    internal static unsafe bool AllocateDownloadRequests(StandardLib.DownloadRequestBuffer* a, uint _Capacity)
    {
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 268435455 * 16 = 4294967280 is the largest byte size below 2^32 that a whole number of
        // requests can fill. Larger counts go to DownloadRequestLengthError.
        if (268435455u < _Capacity)
        {
            Module1.DownloadRequestLengthError();
        }
        DownloadRequest* ptr = Module1.AllocateDownloadRequestStorage((StandardLib.TrivialCopyCell*)a, _Capacity);
        *((int*)((IntPtr)a + 4)) = (int)ptr;
        *((int*)((IntPtr)a + 8)) = (int)ptr;
        *((int*)((IntPtr)a + 12)) = (int)_Capacity * 16 + (int)ptr;
        return true;
    }

    /// <summary>
    /// Deletes the storage only when the first-element word is set, then zeroes all three words so
    /// later counts read 0.
    /// </summary>
    internal static unsafe void FreeDownloadRequests(StandardLib.DownloadRequestBuffer* a)
    {
        uint num = (uint)(*((int*)((IntPtr)a + 4)));
        if (num != 0u)
        {
            Module1.delete((void*)num);
        }
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
    }

    /// <summary>
    /// Returns a unchanged and never reads _Al.
    /// </summary>
    internal static unsafe StandardLib.DownloadRequestBufferRef* RebindDownloadRequestBufferRef(StandardLib.DownloadRequestBufferRef* a, StandardLib.TrivialCopyCell* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns the allocator pointer it was given.
    /// </summary>
    internal static unsafe StandardLib.TrivialCopyCell* DownloadRequestAllocatorSelf(StandardLib.TrivialCopyCell* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe StandardLib.TrivialCopyCell* AssignDownloadRequestAllocator(StandardLib.TrivialCopyCell* a, StandardLib.TrivialCopyCell* b)
    {
        return a;
    }

    /// <summary>
    /// Builds a checked iterator as two words: the owning container at +0 and the element pointer
    /// at +4. The container word is zeroed first. _Ptr must lie between the container's words at +4
    /// and +8, inclusive at both ends, so the one-past-last position is accepted. A null container
    /// or an address outside that range goes to _invalid_parameter_noinfo before the two words are
    /// stored.
    /// </summary>
    internal static unsafe StandardLib.DownloadRequestIterator* InitDownloadRequestIterator(StandardLib.DownloadRequestIterator* a, DownloadRequest* _Ptr, StandardLib._Container_base* _Pvector)
    {
        *((int*)a) = 0;
        if (_Pvector == null || (uint)(*((int*)((IntPtr)_Pvector + 4))) > (uint)_Ptr || (uint)_Ptr > (uint)(*((int*)((IntPtr)_Pvector + 8))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *((int*)a) = (int)_Pvector;
        *((int*)((IntPtr)a + 4)) = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Fixed limit, the same 1073741823 that AllocateRasterTileBuffer checks against.
    /// </summary>
    internal static unsafe uint GetRasterTileBufferMaxSize(StandardLib.RasterTileBuffer* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Does nothing, so clearing tile pointers needs no work per element.
    /// </summary>
    internal static unsafe void ReleaseRasterTileRange(StandardLib.RasterTileBuffer* a, RasterTile** _First, RasterTile** _Last)
    {
    }

    /// <summary>
    /// Frees the whole block. The element count passed in is ignored.
    /// </summary>
    internal static unsafe void DeallocateRasterTiles(StandardLib.TrivialCopyItem* a, RasterTile** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Fixed limit, matching the check in AllocateRasterTileList.
    /// </summary>
    internal static unsafe uint GetRasterTileListMaxSize(StandardLib.RasterTileList* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Does nothing, so tile list pointers need no teardown per element.
    /// </summary>
    internal static unsafe void ReleaseRasterTileListRange(StandardLib.RasterTileList* a, RasterTile** _First, RasterTile** _Last)
    {
    }

    /// <summary>
    /// Frees the block and ignores the count.
    /// </summary>
    internal static unsafe void DeallocateRasterTileList(StandardLib.TrivialCopyNode* a, RasterTile** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Fixed limit, matching the check in AllocateDownloadRequests.
    /// </summary>
    internal static unsafe uint GetDownloadRequestMaxSize(StandardLib.DownloadRequestBuffer* a)
    {
        return 268435455u;
    }

    /// <summary>
    /// Does nothing, so the requests need no teardown per element before their storage is freed.
    /// </summary>
    internal static unsafe void ReleaseDownloadRequestRange(StandardLib.DownloadRequestBuffer* a, DownloadRequest* _First, DownloadRequest* _Last)
    {
    }

    /// <summary>
    /// Frees the request storage and ignores the count.
    /// </summary>
    internal static unsafe void DeallocateDownloadRequests(StandardLib.TrivialCopyCell* a, DownloadRequest* _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Both iterators must name the same non-null container in their first word. Otherwise
    /// _invalid_parameter_noinfo is called before the distance is computed. The result is the byte
    /// difference of the two pointer words shifted right by 4, giving a signed number of 16-byte
    /// requests. For example, 0x1030 minus 0x1000 is 48, which gives 3.
    /// </summary>
    internal static unsafe int DownloadRequestIteratorDistance(StandardLib.DownloadRequestIterator* a, StandardLib.DownloadRequestConstIterator* _Right)
    {
        uint num = (uint)(*((int*)a));
        if (num == 0u || (int)num != *((int*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }
        return *((int*)((IntPtr)a + 4)) - *((int*)((IntPtr)_Right + 4)) >> 4;
    }

    /// <summary>
    /// Works like InitDownloadRequestIterator: it zeroes the container word, checks for a non-null
    /// container and for _Ptr within that container's [+4, +8] range, and then stores the container
    /// and the pointer.
    /// </summary>
    internal static unsafe StandardLib.DownloadRequestConstIterator* InitDownloadRequestConstIterator(StandardLib.DownloadRequestConstIterator* a, DownloadRequest* _Ptr, StandardLib._Container_base* _Pvector)
    {
        *((int*)a) = 0;
        if (_Pvector == null || (uint)(*((int*)((IntPtr)_Pvector + 4))) > (uint)_Ptr || (uint)_Ptr > (uint)(*((int*)((IntPtr)_Pvector + 8))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *((int*)a) = (int)_Pvector;
        *((int*)((IntPtr)a + 4)) = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Zeroes only the first word of the holder.
    /// </summary>
    internal static unsafe StandardLib.IteratorHolder* ClearIteratorHolder(StandardLib.IteratorHolder* a)
    {
        *((int*)a) = 0;
        return a;
    }

    /// <summary>
    /// Same limit as GetRasterTileBufferMaxSize.
    /// </summary>
    internal static unsafe uint GetRasterTileAllocatorMaxSize(StandardLib.TrivialCopyItem* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same limit as GetRasterTileListMaxSize.
    /// </summary>
    internal static unsafe uint GetRasterTileListAllocatorMaxSize(StandardLib.TrivialCopyNode* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same limit as GetDownloadRequestMaxSize.
    /// </summary>
    internal static unsafe uint GetDownloadRequestAllocatorMaxSize(StandardLib.TrivialCopyCell* a)
    {
        return 268435455u;
    }

    /// <summary>
    /// Has the same container check and the same &gt;&gt; 4 element distance as
    /// DownloadRequestIteratorDistance, with both sides as const iterators.
    /// </summary>
    internal static unsafe int ConstIteratorDistance(StandardLib.DownloadRequestConstIterator* a, StandardLib.DownloadRequestConstIterator* _Right)
    {
        uint num = (uint)(*((int*)a));
        if (num == 0u || (int)num != *((int*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }
        return *((int*)((IntPtr)a + 4)) - *((int*)((IntPtr)_Right + 4)) >> 4;
    }

    /// <summary>
    /// Empty body, so a range of tile pointers is left as it is.
    /// </summary>
    internal static unsafe void DestroyRasterTileRange(RasterTile** _First, RasterTile** _Last, StandardLib.TrivialCopyItem* _Al)
    {
    }

    /// <summary>
    /// Empty body. Nothing in the range is touched.
    /// </summary>
    internal static unsafe void DestroyRasterTileListRange(RasterTile** _First, RasterTile** _Last, StandardLib.TrivialCopyNode* _Al)
    {
    }

    /// <summary>
    /// Empty body. The requests in the range are not changed.
    /// </summary>
    internal static unsafe void DestroyDownloadRequestRange(DownloadRequest* _First, DownloadRequest* _Last, StandardLib.TrivialCopyCell* _Al)
    {
    }

    /// <summary>
    /// Both arguments are ignored. The result is a default-valued tag.
    /// </summary>
    internal static unsafe StandardLib._Nonscalar_ptr_iterator_tag GetNonscalarIteratorTag(DownloadRequest** a, DownloadRequest** b)
    {
        StandardLib._Nonscalar_ptr_iterator_tag result = default(StandardLib._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Both arguments are ignored. The result is a default-valued tag.
    /// </summary>
    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetScalarIteratorTag(RasterTile*** a, RasterTile*** b)
    {
        StandardLib._Scalar_ptr_iterator_tag result = default(StandardLib._Scalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Empty body, whatever tag is passed in.
    /// </summary>
    internal static unsafe void DestroyRasterTileRangeTagged(RasterTile** _First, RasterTile** _Last, StandardLib.TrivialCopyItem* _Al, StandardLib._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Returns a default-valued tag. The arguments are not read.
    /// </summary>
    internal static unsafe StandardLib._Scalar_ptr_iterator_tag GetScalarPointerIteratorTag(RasterTile*** a, RasterTile*** b)
    {
        StandardLib._Scalar_ptr_iterator_tag result = default(StandardLib._Scalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Empty body. The range and the tag are not used.
    /// </summary>
    internal static unsafe void DestroyRasterTileListRangeTagged(RasterTile** _First, RasterTile** _Last, StandardLib.TrivialCopyNode* _Al, StandardLib._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Empty body. The range and the tag are not used.
    /// </summary>
    internal static unsafe void DestroyDownloadRequestRangeTagged(DownloadRequest* _First, DownloadRequest* _Last, StandardLib.TrivialCopyCell* _Al, StandardLib._Nonscalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Reads the pointer word stored at _It and returns it as a request address.
    /// </summary>
    internal static unsafe DownloadRequest* DereferenceDownloadRequestIterator(DownloadRequest** _It)
    {
        return (DownloadRequest*)(*((int*)_It));
    }

    /// <summary>
    /// Returns a unchanged. b and c are not read.
    /// </summary>
    internal static unsafe StandardLib.random_access_iterator_tag* GetRandomAccessIteratorCategory(StandardLib.random_access_iterator_tag* a, DownloadRequest** b, DownloadRequest** c)
    {
        return a;
    }

    /// <summary>
    /// Returns a default tag. The argument is not read.
    /// </summary>
    internal static unsafe StandardLib._Undefined_move_tag GetUndefinedMoveTag(DownloadRequest** a)
    {
        StandardLib._Undefined_move_tag result = default(StandardLib._Undefined_move_tag);
        return result;
    }

    /// <summary>
    /// Empty body. Nothing is freed.
    /// </summary>
    internal static unsafe void ReleaseDownloadRequest(StandardLib.TrivialCopyCell* a, DownloadRequest* _Ptr)
    {
    }

    /// <summary>
    /// Returns the raw element pointer held at +4 of the iterator, without the container check done
    /// by the distance methods.
    /// </summary>
    internal static unsafe DownloadRequest* GetUncheckedDownloadRequestBase(StandardLib.DownloadRequestIterator* _It, StandardLib._Different_checked_iterator_base_type_tag tag)
    {
        return (DownloadRequest*)(*((int*)((IntPtr)_It + 4)));
    }

    /// <summary>
    /// Reads the pointer word stored at _It. The tag is not used.
    /// </summary>
    internal static unsafe DownloadRequest* DereferenceCheckedDownloadRequest(DownloadRequest** _It, StandardLib._Unchanged_checked_iterator_base_type_tag tag)
    {
        return (DownloadRequest*)(*((int*)_It));
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyDownloadRequest(DownloadRequest* _Ptr)
    {
    }

    /// <summary>
    /// Returns the element pointer word at +4 and ignores the container word.
    /// </summary>
    internal static unsafe DownloadRequest* GetDownloadRequestIteratorBase(StandardLib.DownloadRequestIterator* a)
    {
        return (DownloadRequest*)(*((int*)((IntPtr)a + 4)));
    }

    /// <summary>
    /// Copies the two pointer words into the pair, in the order _Val1 then _Val2, and returns the
    /// pair.
    /// </summary>
    internal static unsafe StandardLib.DownloadRequestRangePair* MakeDownloadRequestRangePair(StandardLib.DownloadRequestRangePair* a, DownloadRequest** _Val1, DownloadRequest** _Val2)
    {
        *((int*)a) = *((int*)_Val1);
        *((int*)((IntPtr)a + 4)) = *((int*)_Val2);
        return a;
    }


    /// <summary>
    /// The block at +16 is freed and the words at +16 and +20 are zeroed before the new points are
    /// copied. AssignLinePoints then receives the segment cast to a point vector, so its copy goes
    /// to the vector at the start of the segment, not to +16.
    /// </summary>
    internal static unsafe void ResetLineSegmentPoints(MemoryLineSegmentNative* a, uint* points, uint count)
    {
        Module1.FreeNativeMemory(*((IntPtr*)((IntPtr)a + 16)));
        *((int*)((IntPtr)a + 16)) = 0;
        *((int*)((IntPtr)a + 20)) = 0;
        Module1.AssignLinePoints((LinePointVector*)a, points, count);
    }

    /// <summary>
    /// Computes the deviation of point `number` from its nearest neighbours on each side whose
    /// height is non-zero. Zero heights are skipped as if those points were not there. The left
    /// walk stops at index 0 and the right walk at count-1, even if the height at the
    /// stopping index is itself zero.
    /// </summary>
    internal static unsafe double ComputeMaxDeviation(MemoryLineSegmentNative* a, double* heights, int number)
    {
        // heights[number - 1] is read before any bound is checked, and heights[number + 1] is read
        // below, so callers must pass 1 <= number <= count - 2. For example, heights {4, 0, 0, 7}
        // with number 3 move the left neighbour from 2 to 1 to 0 and stop there, because 4 is
        // non-zero.
        int num = number - 1;
        if (*((double*)((IntPtr)heights + num * 8)) == 0.0)
        {
            while (num > 0)
            {
                num += -1;
                if (*((double*)((IntPtr)heights + num * 8)) != 0.0)
                {
                    break;
                }
            }
        }
        int num2 = number + 1;
        if (*((double*)((IntPtr)heights + num2 * 8)) == 0.0)
        {
            // The right walk never goes beyond count - 1, so the last point is used even when its
            // height is zero.
            int num3 = a->points.count - 1;
            while (num2 < num3)
            {
                num2++;
                if (*((double*)((IntPtr)heights + num2 * 8)) != 0.0)
                {
                    break;
                }
            }
        }
        // Points are 40-byte records starting at the segment's point buffer. For example, index 3
        // is at base + 120.
        MemoryPointNative* ptr = a->points.points + num;
        // Left neighbour, middle point and right neighbour are passed by reference to
        // ComputePointDeviation, which gives the result.
        MemoryPointNative* ptr2 = a->points.points + number;
        MemoryPointNative* ptr3 = a->points.points + num2;
        return Module1.ComputePointDeviation(a, ref *ptr, ref *ptr2, ref *ptr3);
    }

    /// <summary>
    /// Adds the points whose heights reach eps to simplePoints, in index order, looking only
    /// strictly between min and max. The left part is handled by recursion and the right part by
    /// looping with min moved to the chosen point, which limits recursion depth to the left splits
    /// only.
    /// </summary>
    internal static unsafe void SimplifyLineRecursive(MemoryLineSegmentNative* a, LinePointVector* simplePoints, double* heights, int min, int max, double eps)
    {
        while (true)
        {
            double num = 0.0;
            int num2 = -1;
            int num3 = min + 1;
            if (num3 < max)
            {
                do
                {
                    // A strict > keeps the first index when heights tie. For example, heights 5 at
                    // index 2 and 5 at index 3 pick index 2.
                    if (*((double*)((IntPtr)heights + num3 * 8)) > num)
                    {
                        num = *((double*)((IntPtr)heights + num3 * 8));
                        num2 = num3;
                    }
                    num3++;
                }
                while (num3 < max);
            }
            // When no interior height reaches eps, nothing more between min and max is kept. For
            // example, with heights {_, 1, 5, 2, _}, min 0, max 4 and eps 3, index 2 is kept, and
            // the parts on both sides, with heights 1 and 2, add nothing.
            if (num < eps)
            {
                break;
            }
            // The recursion only runs when at least one index lies strictly between min and the
            // chosen point. It comes before the append so that points to the left are added first.
            if (num2 > min + 1)
            {
                Module1.SimplifyLineRecursive(a, simplePoints, heights, min, num2, eps);
            }
            Module1.AppendLinePoint(simplePoints, a->points.points + num2);
            // When the chosen point is next to max, no interior indices are left on the right.
            if (num2 >= max - 1)
            {
                break;
            }
            min = num2;
        }
    }


    /// <summary>
    /// Always runs DestroyMemoryLine. It deletes the object itself only when bit 0 of b is set, and
    /// returns a either way, so a caller that owns the memory can tear the line down without
    /// freeing it.
    /// </summary>
    internal static unsafe void* DisposeMemoryLine(MemoryLineNative* a, uint b)
    {
        Module1.DestroyMemoryLine(a);
        if ((b & 1u) != 0u)
        {
            Module1.delete((void*)a);
        }
        return (void*)a;
    }

    /// <summary>
    /// The element count is the word at +8.
    /// </summary>
    internal static unsafe uint GetLinePointCount(LinePointVector* a)
    {
        return (uint)(*((int*)((IntPtr)a + 8)));
    }

    /// <summary>
    /// Releases the previous block at +4, sets the count to 0 and the capacity word at +12 to 8. It
    /// then allocates 320 bytes, which holds exactly 8 points of 40 bytes each.
    /// </summary>
    internal static unsafe void InitializeLinePoints(LinePointVector* a)
    {
        Module1.FreeNativeMemory(*((IntPtr*)((IntPtr)a + 4)));
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 8;
        *((IntPtr*)((IntPtr)a + 4)) = Module1.AllocateNativeMemory(320u);
    }

    /// <summary>
    /// Each point is a 40-byte record, so index 2 is at base + 80. The index is not compared with
    /// the count at +8, so the caller must keep it in range.
    /// </summary>
    internal static unsafe MemoryPointNative* GetLinePointAt(LinePointVector* a, uint index)
    {
        return (MemoryPointNative*)((int)(index * 40u) + *((int*)((IntPtr)a + 4)));
    }

    /// <summary>
    /// Same address calculation as GetLinePointAt: base word at +4 plus index * 40.
    /// </summary>
    internal static unsafe MemoryPointNative* GetLinePointPtr(LinePointVector* a, uint index)
    {
        return (MemoryPointNative*)((int)(index * 40u) + *((int*)((IntPtr)a + 4)));
    }

    /// <summary>
    /// Returns the base address word at +4. Reading it is only meaningful after
    /// InitializeLinePoints has allocated the block.
    /// </summary>
    internal static unsafe MemoryPointNative* GetLinePointsBuffer(LinePointVector* a)
    {
        return (MemoryPointNative*)(*((int*)((IntPtr)a + 4)));
    }

    /// <summary>
    /// The segment count is the word at +8.
    /// </summary>
    internal static unsafe uint GetSegmentCount(LineSegmentVector* a)
    {
        return (uint)(*((int*)((IntPtr)a + 8)));
    }

    /// <summary>
    /// Segments are stored as 4-byte pointers, so index 3 is found at base + 12. The result is the
    /// address of the slot, not the segment itself.
    /// </summary>
    internal static unsafe MemoryLineSegmentNative** GetSegmentAt(LineSegmentVector* a, uint index)
    {
        return (MemoryLineSegmentNative**)((int)(index * 4u) + *((int*)((IntPtr)a + 4)));
    }

    /// <summary>
    /// Zeroes four consecutive 32-bit words.
    /// </summary>
    internal static unsafe SAllocatorsInfo* ResetAllocatorsInfo(SAllocatorsInfo* a)
    {
        *((int*)a) = 0;
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
        return a;
    }

    /// <summary>
    /// Zeroes the two words of the block info.
    /// </summary>
    internal static unsafe SMemBlockInfo* ResetMemBlockInfo(SMemBlockInfo* a)
    {
        *((int*)a) = 0;
        *((int*)((IntPtr)a + 4)) = 0;
        return a;
    }

    /// <summary>
    /// Sets the state word to 2 and zeroes the six words after it (+4 to +24). State 2 is the value
    /// that GetHeapStateCode maps to 0.
    /// </summary>
    internal static unsafe CHeapInfo* ResetHeapInfo(CHeapInfo* a)
    {
        *((int*)a) = 2;
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 4 + 4)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
        *((int*)((IntPtr)a + 12 + 4)) = 0;
        *((int*)((IntPtr)a + 12 + 8)) = 0;
        *((int*)((IntPtr)a + 12 + 12)) = 0;
        return a;
    }

    /// <summary>
    /// Stores the block start at +4 and the finish at +8, the two words read back by
    /// GetHeapMemBlockInfo. It then sets the state word to 0.
    /// </summary>
    internal static unsafe void SetHeapBlockRange(CHeapInfo* a, sbyte* mem_block_start_, sbyte* mem_block_finish_)
    {
        *((IntPtr*)((IntPtr)a + 4)) = (IntPtr)mem_block_start_;
        *((IntPtr*)((IntPtr)a + 8)) = (IntPtr)mem_block_finish_;
        *((int*)a) = 0;
    }

    /// <summary>
    /// Returns 0 for state 2, the value ResetHeapInfo sets, and 1 for any other state, including
    /// the 0 set by SetHeapBlockRange.
    /// </summary>
    internal static unsafe int GetHeapStateCode(CHeapInfo* a)
    {
        int result;
        if (*((int*)a) == 2)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns 1 only when the state word is 0, which is the state SetHeapBlockRange leaves behind.
    /// </summary>
    internal static unsafe int IsHeapEmpty(CHeapInfo* a)
    {
        return (*((int*)a) == 0) ? 1 : 0;
    }

    /// <summary>
    /// Returns an address inside the heap info. The start and finish written by SetHeapBlockRange
    /// are read in place.
    /// </summary>
    internal static unsafe SMemBlockInfo* GetHeapMemBlockInfo(CHeapInfo* a)
    {
        return (SMemBlockInfo*)((IntPtr)a + 4);
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseHeapOwner(CHeapInfo* ohnd_heap_info)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseSharedHeap(CHeapInfo* sp_heap_info)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseSecondaryHeap(CHeapInfo* sp_heap_info)
    {
    }

    /// <summary>
    /// Frees the pointer stored at +8 only when the state word at +4 is 0. For any other state,
    /// including 2, the pointer is left alone.
    /// </summary>
    internal static unsafe void free_memory_resources(SMemoryResources* mem_resources)
    {
        int num = *((int*)((IntPtr)mem_resources + 4));
        if (num != 2 && num == 0)
        {
            Module1.free(*((void**)((IntPtr)mem_resources + 4 + 4)));
        }
    }

    /// <summary>
    /// Writes the same values as ResetHeapInfo: state 2 and six zeroed words.
    /// </summary>
    internal static unsafe CHeapInfo* get_workset_resources(CHeapInfo* a)
    {
        *((int*)a) = 2;
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 4 + 4)) = 0;
        *((int*)((IntPtr)a + 12)) = 0;
        *((int*)((IntPtr)a + 12 + 4)) = 0;
        *((int*)((IntPtr)a + 12 + 8)) = 0;
        *((int*)((IntPtr)a + 12 + 12)) = 0;
        return a;
    }

    /// <summary>
    /// Returns the matrix pointer unchanged.
    /// </summary>
    internal static unsafe D3DXMATRIX* GetMatrixReference(D3DXMATRIX* a)
    {
        return a;
    }

    /// <summary>
    /// Right (+8) minus left (+0). For example, left 10 and right 110 give 100.
    /// </summary>
    internal static unsafe int GetScreenRectWidth(ScreenRect* a)
    {
        return *((int*)((IntPtr)a + 8)) - *((int*)a);
    }

    /// <summary>
    /// Bottom (+12) minus top (+4), so a top edge above the bottom edge gives a positive height.
    /// </summary>
    internal static unsafe int GetScreenRectHeight(ScreenRect* a)
    {
        return *((int*)((IntPtr)a + 12)) - *((int*)((IntPtr)a + 4));
    }

    /// <summary>
    /// Returns the address of the rectangle held at +448 inside the transform. Writes through it
    /// change the transform itself.
    /// </summary>
    internal static unsafe ScreenRect* GetCoordTransformScreenRect(CCoordTransform* a)
    {
        return (ScreenRect*)((IntPtr)a + 448);
    }

    /// <summary>
    /// Mode 0 asks _access only whether the path exists. A return of 0 means it does.
    /// </summary>
    internal static unsafe bool FileExists(sbyte* filename)
    {
        return (byte)((Module1._access(filename, 0) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns the same constant on every call.
    /// </summary>
    internal static uint GetDefaultFlagValue()
    {
        return 274u;
    }


    /// <summary>
    /// Calls DestroyScreenIcon every time. It deletes the memory only when bit 0 of b is set, then
    /// returns a.
    /// </summary>
    internal static unsafe void* DisposeScreenIcon(ScreenIcon* a, uint b)
    {
        Module1.DestroyScreenIcon(a);
        if ((b & 1u) != 0u)
        {
            Module1.delete((void*)a);
        }
        return (void*)a;
    }

    /// <summary>
    /// Passes the call on unchanged to FindLastCharacter.
    /// </summary>
    internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch)
    {
        return Module1.FindLastCharacter(_Str, _Ch);
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe RasterTileInformation* ReturnTileInformation(RasterTileInformation* a)
    {
        return a;
    }

    /// <summary>
    /// Returns false for any query.
    /// </summary>
    internal static unsafe bool IsRasterDataAvailable(RasterDataQuery* a)
    {
        return false;
    }

    /// <summary>
    /// Returns false for any query.
    /// </summary>
    internal static unsafe bool IsRasterDataCancelled(RasterDataQuery* a)
    {
        return false;
    }

    /// <summary>
    /// Returns 0 for any query.
    /// </summary>
    internal static unsafe int GetRasterDataQueryStatus(RasterDataQuery* a)
    {
        return 0;
    }

    /// <summary>
    /// Reports zero entries for any query.
    /// </summary>
    internal static unsafe uint GetRasterDataQueryCount(RasterDataQuery* a)
    {
        return 0u;
    }

    /// <summary>
    /// Returns b without writing to it. index is not used.
    /// </summary>
    internal static unsafe RasterTileInformation* GetRasterTileInfoAt(RasterDataQuery* a, RasterTileInformation* b, uint index)
    {
        return b;
    }


    /// <summary>
    /// Passes on to PowerByIntegerExponent, which squares and multiplies rather than calling
    /// Math.Pow.
    /// </summary>
    internal static double pow(double _X, int _Y)
    {
        return Module1.PowerByIntegerExponent(_X, _Y);
    }

    /// <summary>
    /// Copies the tile information at +48 of the query into b, through CopyTileLayerRect, and
    /// returns b so the call can be chained.
    /// </summary>
    internal static unsafe LAYERRECT* GetPrintLayerRect(PrintDataQuery* a, LAYERRECT* b)
    {
        Module1.CopyTileLayerRect((RasterTileInformation*)((IntPtr)a + 48), b);
        return b;
    }

    /// <summary>
    /// Writes 0, 0 into b for any query.
    /// </summary>
    internal static unsafe CSize* GetPrintSizeZero(PrintDataQuery* a, CSize* b)
    {
        *((int*)b) = 0;
        *((int*)((IntPtr)b + 4)) = 0;
        return b;
    }

    /// <summary>
    /// The count is the word at +8.
    /// </summary>
    internal static unsafe int GetPrintPageCount(PrintDataQuery* a)
    {
        return *((int*)((IntPtr)a + 8));
    }

    /// <summary>
    /// Reads the pointer stored at +64. It is returned as held, null or not.
    /// </summary>
    internal static unsafe GIAdditionalData* GetPrintAdditionalData(PrintDataQuery* a)
    {
        return (GIAdditionalData*)(*((IntPtr*)((IntPtr)a + 64)));
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ResetPrintDataQuery(PrintDataQuery* a)
    {
    }

    /// <summary>
    /// Returns true for any query.
    /// </summary>
    internal static unsafe bool IsPrintDataReady(PrintDataQuery* a)
    {
        return true;
    }

    /// <summary>
    /// Returns true for any query.
    /// </summary>
    internal static unsafe bool IsPrintDataComplete(PrintDataQuery* a)
    {
        return true;
    }

    /// <summary>
    /// Returns 1 for any query.
    /// </summary>
    internal static unsafe int GetPrintDataStatus(PrintDataQuery* a)
    {
        return 1;
    }

    /// <summary>
    /// Works on the magnitude of the exponent, multiplying the result by _X for each set bit while
    /// squaring _X. For example, 3 to the power 5 (binary 101) gives 3, then squares to 9 and 81,
    /// and multiplies to 243. Negating through uint keeps int.MinValue at 2147483648 instead of
    /// overflowing.
    /// </summary>
    internal static double PowerByIntegerExponent(double _X, int _Y)
    {
        uint num;
        if (_Y >= 0)
        {
            num = (uint)_Y;
        }
        else
        {
            num = (uint)(-(uint)_Y);
        }
        double num2 = 1.0;
        for (; ; )
        {
            if ((num & 1u) != 0u)
            {
                num2 *= _X;
            }
            num >>= 1;
            // Stopping here, before the last squaring, saves one multiply. With exponent 0 the
            // loop ends straight away and 1.0 is returned.
            if (num == 0u)
            {
                break;
            }
            _X *= _X;
        }
        double result;
        // A negative exponent takes the reciprocal at the end, so 2 to the power -3 is 1 / 8 =
        // 0.125. A zero base then gives infinity, following IEEE division.
        if (_Y < 0)
        {
            result = 1.0 / num2;
        }
        else
        {
            result = num2;
        }
        return result;
    }

    /// <summary>
    /// Stores cx at +0 and cy at +4.
    /// </summary>
    internal static unsafe CSize* InitSize(CSize* a, int initCX, int initCY)
    {
        *((int*)a) = initCX;
        *((int*)((IntPtr)a + 4)) = initCY;
        return a;
    }

    /// <summary>
    /// Stores left, right, top and bottom at +72, +80, +88 and +96, which is not the order of the
    /// parameters. The counter at +64 goes up by one on every call, even when the values do not
    /// change.
    /// </summary>
    internal static unsafe void SetCoordinateBounds(CoordinateSystemBase* a, double l, double t, double r, double b)
    {
        *((double*)((IntPtr)a + 72)) = l;
        *((double*)((IntPtr)a + 80)) = r;
        *((double*)((IntPtr)a + 88)) = t;
        *((double*)((IntPtr)a + 96)) = b;
        *((int*)((IntPtr)a + 64)) = *((int*)((IntPtr)a + 64)) + 1;
    }

    /// <summary>
    /// Stores x, y and level as three consecutive words.
    /// </summary>
    internal static unsafe RasterTileInformation* SetRasterTileInfo(RasterTileInformation* a, int x0, int y0, int level0)
    {
        *((int*)a) = x0;
        *((int*)((IntPtr)a + 4)) = y0;
        *((int*)((IntPtr)a + 8)) = level0;
        return a;
    }


    /// <summary>
    /// Copies the tile information at +8 of the query into b and returns b.
    /// </summary>
    internal static unsafe LAYERRECT* GetRmpLayerRect(RMPDataQuery* a, LAYERRECT* b)
    {
        Module1.CopyTileLayerRect((RasterTileInformation*)((IntPtr)a + 8), b);
        return b;
    }

    /// <summary>
    /// Writes 0, 0 into b for any query.
    /// </summary>
    internal static unsafe CSize* GetRmpSizeZero(RMPDataQuery* a, CSize* b)
    {
        *((int*)b) = 0;
        *((int*)((IntPtr)b + 4)) = 0;
        return b;
    }

    /// <summary>
    /// The count is the word at +16.
    /// </summary>
    internal static unsafe int GetRmpDataCount(RMPDataQuery* a)
    {
        return *((int*)((IntPtr)a + 16));
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ResetRmpDataQuery(RMPDataQuery* a)
    {
    }

    /// <summary>
    /// Returns true for any query.
    /// </summary>
    internal static unsafe bool IsRmpDataReady(RMPDataQuery* a)
    {
        return true;
    }

    /// <summary>
    /// Returns true for any query.
    /// </summary>
    internal static unsafe bool IsRmpDataComplete(RMPDataQuery* a)
    {
        return true;
    }

    /// <summary>
    /// Returns 1 for any query.
    /// </summary>
    internal static unsafe int GetRmpDataStatus(RMPDataQuery* a)
    {
        return 1;
    }

    /// <summary>
    /// Adds 1 to the count at +20 and returns the count after the change.
    /// </summary>
    internal static unsafe uint IncrementStreamRefCount(MapEngine.DataStream* a)
    {
        *((int*)((IntPtr)a + 20)) = *((int*)((IntPtr)a + 20)) + 1;
        return (uint)(*((int*)((IntPtr)a + 20)));
    }

    /// <summary>
    /// Subtracts 1 from the count at +20 and returns the new value, read back as uint. Nothing is
    /// freed when the count reaches zero.
    /// </summary>
    internal static unsafe uint DecrementStreamRefCount(MapEngine.DataStream* a)
    {
        *((int*)((IntPtr)a + 20)) = *((int*)((IntPtr)a + 20)) + -1;
        return (uint)(*((int*)((IntPtr)a + 20)));
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void FinalizeDataStream(MapEngine.DataStream* a)
    {
    }


    /// <summary>
    /// Returns -1 without copying any bytes and without writing to pcbWritten.
    /// </summary>
    internal static unsafe int WriteToDataStream(MapEngine.DataStream* a, byte* pv, uint cb, uint* pcbWritten)
    {
        return -1;
    }

    /// <summary>
    /// SFRect keeps left at +0, right at +8, top at +16 and bottom at +24. Left and top are set to
    /// -3.4028234663852886E+38 and right and bottom to +3.4028234663852886E+38. ExpandRectToInclude
    /// and IsRectBounded treat those values as sides not yet set.
    /// </summary>
    internal static unsafe SFRect* ResetRectExtremes(SFRect* a)
    {
        *((double*)((IntPtr)a + 16)) = -3.4028234663852886E+38;
        *((double*)a) = -3.4028234663852886E+38;
        *((double*)((IntPtr)a + 24)) = 3.4028234663852886E+38;
        *((double*)((IntPtr)a + 8)) = 3.4028234663852886E+38;
        return a;
    }

    /// <summary>
    /// The parameters are in left, top, right, bottom order, but right goes to +8 and top to +16.
    /// </summary>
    internal static unsafe SFRect* InitRect(SFRect* a, double left, double top, double right, double bottom)
    {
        *((double*)a) = left;
        *((double*)((IntPtr)a + 16)) = top;
        *((double*)((IntPtr)a + 8)) = right;
        *((double*)((IntPtr)a + 24)) = bottom;
        return a;
    }

    /// <summary>
    /// Copies each side from the same offset in the layer rectangle, so both types share one
    /// layout.
    /// </summary>
    internal static unsafe SFRect* InitRectFromLayer(SFRect* a, LAYERRECT* lr)
    {
        *((double*)a) = *((double*)lr);
        *((double*)((IntPtr)a + 16)) = *((double*)((IntPtr)lr + 16));
        *((double*)((IntPtr)a + 8)) = *((double*)((IntPtr)lr + 8));
        *((double*)((IntPtr)a + 24)) = *((double*)((IntPtr)lr + 24));
        return a;
    }

    /// <summary>
    /// The test is inclusive on all four edges and assumes top &lt;= bottom. For example, a
    /// rectangle from 0 to 10 on both axes contains (10, 0) but not (10.5, 5).
    /// </summary>
    internal static unsafe bool RectContainsPoint(SFRect* a, double x, double y)
    {
        return (byte)((x >= *((double*)a) && x <= *((double*)((IntPtr)a + 8)) && y <= *((double*)((IntPtr)a + 24)) && y >= *((double*)((IntPtr)a + 16))) ? 1 : 0) != 0;
    }

    /// <summary>
    /// True only when both the (left, top) and (right, bottom) corners of Rect pass the same
    /// inclusive point test against a.
    /// </summary>
    internal static unsafe bool RectContainsRect(SFRect* a, SFRect* Rect)
    {
        double num = *((double*)Rect);
        double num2 = *((double*)((IntPtr)Rect + 16));
        return (byte)(((num >= *((double*)a) && num <= *((double*)((IntPtr)a + 8)) && num2 <= *((double*)((IntPtr)a + 24)) && num2 >= *((double*)((IntPtr)a + 16))) ? 1 : 0)) != 0 && (byte)((*((double*)((IntPtr)Rect + 8)) >= *((double*)a) && *((double*)((IntPtr)Rect + 8)) <= *((double*)((IntPtr)a + 8)) && *((double*)((IntPtr)Rect + 24)) <= *((double*)((IntPtr)a + 24)) && *((double*)((IntPtr)Rect + 24)) >= *((double*)((IntPtr)a + 16))) ? 1 : 0) != 0;
    }

    internal static unsafe void SetRectBounds(SFRect* a, double left0, double top0, double right0, double bottom0)
    {
        *((double*)a) = left0;
        *((double*)((IntPtr)a + 16)) = top0;
        *((double*)((IntPtr)a + 8)) = right0;
        *((double*)((IntPtr)a + 24)) = bottom0;
    }

    /// <summary>
    /// Compares all four doubles for exact equality. Any NaN side makes this return 0.
    /// </summary>
    internal static unsafe int RectsEqual(SFRect* a, SFRect* r)
    {
        int result;
        if (*((double*)((IntPtr)a + 16)) == *((double*)((IntPtr)r + 16)) && *((double*)a) == *((double*)r) && *((double*)((IntPtr)a + 24)) == *((double*)((IntPtr)r + 24)) && *((double*)((IntPtr)a + 8)) == *((double*)((IntPtr)r + 8)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Returns 1 as soon as any side differs, so with a NaN side it returns 1 while RectsEqual
    /// returns 0.
    /// </summary>
    internal static unsafe int RectsNotEqual(SFRect* a, SFRect* r)
    {
        int result;
        if (*((double*)((IntPtr)a + 16)) != *((double*)((IntPtr)r + 16)) || *((double*)a) != *((double*)r) || *((double*)((IntPtr)a + 24)) != *((double*)((IntPtr)r + 24)) || *((double*)((IntPtr)a + 8)) != *((double*)((IntPtr)r + 8)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Each side of a moves out to take in rect. A side still at its unset value from
    /// ResetRectExtremes is simply replaced, so the first rectangle added becomes the bounds. For
    /// example, unset bounds grown by {0, 5, 0, 5} become exactly {0, 5, 0, 5}.
    /// </summary>
    internal static unsafe void ExpandRectToInclude(SFRect* a, SFRect* rect)
    {
        if (*((double*)a) > *((double*)rect) || *((double*)a) == -3.4028234663852886E+38)
        {
            *((double*)a) = *((double*)rect);
        }
        if (*((double*)((IntPtr)a + 8)) < *((double*)((IntPtr)rect + 8)) || *((double*)((IntPtr)a + 8)) == 3.4028234663852886E+38)
        {
            *((double*)((IntPtr)a + 8)) = *((double*)((IntPtr)rect + 8));
        }
        if (*((double*)((IntPtr)a + 16)) > *((double*)((IntPtr)rect + 16)) || *((double*)((IntPtr)a + 16)) == -3.4028234663852886E+38)
        {
            *((double*)((IntPtr)a + 16)) = *((double*)((IntPtr)rect + 16));
        }
        if (*((double*)((IntPtr)a + 24)) < *((double*)((IntPtr)rect + 24)) || *((double*)((IntPtr)a + 24)) == 3.4028234663852886E+38)
        {
            *((double*)((IntPtr)a + 24)) = *((double*)((IntPtr)rect + 24));
            return;
        }
    }

    /// <summary>
    /// Returns false only when all four sides are still at their unset values. A rectangle with any
    /// one side set counts as bounded.
    /// </summary>
    internal static unsafe bool IsRectBounded(SFRect* a)
    {
        if (*((double*)a) == -3.4028234663852886E+38 && *((double*)((IntPtr)a + 8)) == 3.4028234663852886E+38 && *((double*)((IntPtr)a + 16)) == -3.4028234663852886E+38 && *((double*)((IntPtr)a + 24)) == 3.4028234663852886E+38)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the same unset values as ResetRectExtremes.
    /// </summary>
    internal static unsafe void ClearRectBounds(SFRect* a)
    {
        *((double*)((IntPtr)a + 16)) = -3.4028234663852886E+38;
        *((double*)a) = -3.4028234663852886E+38;
        *((double*)((IntPtr)a + 24)) = 3.4028234663852886E+38;
        *((double*)((IntPtr)a + 8)) = 3.4028234663852886E+38;
    }

    /// <summary>
    /// Sets all four sides to 0.0, which is different from the unset state: IsRectBounded then
    /// returns true.
    /// </summary>
    internal static unsafe void ZeroRect(SFRect* a)
    {
        *((double*)((IntPtr)a + 24)) = 0.0;
        *((double*)((IntPtr)a + 8)) = 0.0;
        *((double*)((IntPtr)a + 16)) = 0.0;
        *((double*)a) = 0.0;
    }

    /// <summary>
    /// Clamps left and right to [-180, 180] and top and bottom to [-90, 90], each side on its own.
    /// No sides are swapped, so left can still end up above right.
    /// </summary>
    internal static unsafe void ClampRectToGeoBounds(SFRect* a)
    {
        if (*((double*)a) < -180.0)
        {
            *((double*)a) = -180.0;
        }
        else
        {
            if (*((double*)a) > 180.0)
            {
                *((double*)a) = 180.0;
            }
        }
        if (*((double*)((IntPtr)a + 8)) < -180.0)
        {
            *((double*)((IntPtr)a + 8)) = -180.0;
        }
        if (*((double*)((IntPtr)a + 8)) > 180.0)
        {
            *((double*)((IntPtr)a + 8)) = 180.0;
        }
        if (*((double*)((IntPtr)a + 16)) < -90.0)
        {
            *((double*)((IntPtr)a + 16)) = -90.0;
        }
        if (*((double*)((IntPtr)a + 16)) > 90.0)
        {
            *((double*)((IntPtr)a + 16)) = 90.0;
        }
        if (*((double*)((IntPtr)a + 24)) < -90.0)
        {
            *((double*)((IntPtr)a + 24)) = -90.0;
        }
        if (*((double*)((IntPtr)a + 24)) > 90.0)
        {
            *((double*)((IntPtr)a + 24)) = 90.0;
        }
    }

    /// <summary>
    /// Swaps each pair that is out of order, so that left &lt;= right and top &lt;= bottom. For
    /// example, left 8 and right 2 become 2 and 8.
    /// </summary>
    internal static unsafe void NormalizeRect(SFRect* a)
    {
        if (*((double*)a) > *((double*)((IntPtr)a + 8)))
        {
            double num = *((double*)a);
            *((double*)a) = *((double*)((IntPtr)a + 8));
            *((double*)((IntPtr)a + 8)) = num;
        }
        if (*((double*)((IntPtr)a + 16)) > *((double*)((IntPtr)a + 24)))
        {
            double num = *((double*)((IntPtr)a + 16));
            *((double*)((IntPtr)a + 16)) = *((double*)((IntPtr)a + 24));
            *((double*)((IntPtr)a + 24)) = num;
        }
    }

    /// <summary>
    /// Uses negated comparisons, so a rectangle with NaN sides still counts as normalized.
    /// </summary>
    internal static unsafe bool IsRectNormalized(SFRect* a)
    {
        if (!(*((double*)((IntPtr)a + 16)) > *((double*)((IntPtr)a + 24))) && !(*((double*)((IntPtr)a + 8)) < *((double*)a)))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The intersection takes the larger left and top and the smaller right and bottom. Edges that
    /// only touch still count: {0, 10} and {10, 20} on x give a width of 0 and return true. When
    /// there is no overlap, a is reset to the unset values and false is returned.
    /// </summary>
    internal static unsafe bool IntersectRects(SFRect* a, SFRect* rc1, SFRect* rc2)
    {
        double num;
        if (*((double*)rc1) > *((double*)rc2))
        {
            num = *((double*)rc1);
        }
        else
        {
            num = *((double*)rc2);
        }
        *((double*)a) = num;
        double num2;
        if (*((double*)((IntPtr)rc1 + 8)) < *((double*)((IntPtr)rc2 + 8)))
        {
            num2 = *((double*)((IntPtr)rc1 + 8));
        }
        else
        {
            num2 = *((double*)((IntPtr)rc2 + 8));
        }
        *((double*)((IntPtr)a + 8)) = num2;
        double num3;
        if (*((double*)((IntPtr)rc1 + 16)) > *((double*)((IntPtr)rc2 + 16)))
        {
            num3 = *((double*)((IntPtr)rc1 + 16));
        }
        else
        {
            num3 = *((double*)((IntPtr)rc2 + 16));
        }
        *((double*)((IntPtr)a + 16)) = num3;
        double num4;
        if (*((double*)((IntPtr)rc1 + 24)) < *((double*)((IntPtr)rc2 + 24)))
        {
            num4 = *((double*)((IntPtr)rc1 + 24));
        }
        else
        {
            num4 = *((double*)((IntPtr)rc2 + 24));
        }
        *((double*)((IntPtr)a + 24)) = num4;
        if (!(num2 - num < 0.0) && !(num4 - num3 < 0.0))
        {
            return true;
        }
        *((double*)((IntPtr)a + 16)) = -3.4028234663852886E+38;
        *((double*)a) = -3.4028234663852886E+38;
        *((double*)((IntPtr)a + 24)) = 3.4028234663852886E+38;
        *((double*)((IntPtr)a + 8)) = 3.4028234663852886E+38;
        return false;
    }

    /// <summary>
    /// True only when both the width and the height, taken as absolute values, are strictly below
    /// epsilon. With epsilon 0 it can never be true.
    /// </summary>
    internal static unsafe bool IsRectNearlyEmpty(SFRect* a, double epsilon)
    {
        if (Math.Abs(*((double*)a) - *((double*)((IntPtr)a + 8))) < epsilon && Math.Abs(*((double*)((IntPtr)a + 16)) - *((double*)((IntPtr)a + 24))) < epsilon)
        {
            return true;
        }
        return false;
    }
}
