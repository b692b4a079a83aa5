/*
 * Manages native vectors of 8-byte AddressGroup entries, 12-byte Field entries and 24-byte Collage
 * entries, along with the keeper objects that own them, by reading and writing raw 32-bit words at
 * fixed offsets. Each vector stores its first, last and capacity-end pointers at offsets 4, 8 and
 * 12, and each iterator stores its owning container at offset 0 and its element pointer at offset
 * 4. Counts are the byte difference between two of those pointers divided by the element size.
 * Reserve methods zero the three pointers, check the requested count against a maximum, then
 * allocate; release methods delete the first block and zero all three pointers. Every pointer is
 * stored in an int slot, so these layouts assume 4-byte pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Native entry point that fills an LRange for one slot of a record-group address.
	/// TryGetRecordRange is the caller shown here, and it passes null for the last argument.
	/// </summary>
	[DllImport(NativeEngine, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
	public extern unsafe static int FillRecordRange(CAttrDBRecGroupAddress* p0, uint p1, LRange* p2, ZipInfoManager* p3);

	/// <summary>
	/// Builds a begin iterator, with the container at offset 0 and the first element at offset 4.
	/// It first checks that first does not lie past last. The result is zeroed before the check, so
	/// a rejected call leaves no stale container pointer behind.
	/// </summary>
	internal unsafe static StandardLib.VectorIterator* MakeBeginIterator(StandardLib.RawVector* _This, StandardLib.VectorIterator* _Result)
	{
		AddressGroup* w = (AddressGroup*)(*(int*)((nint)_This + 4));
		*(int*)_Result = 0;
		if ((uint)w > (uint)(*(int*)((nint)_This + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_This;
		*(int*)((nint)_Result + 4) = (int)w;
		return _Result;
	}

	/// <summary>
	/// Builds an end iterator that points at last. The ordering check matches the begin iterator's
	/// check, so the two always agree on what counts as a valid vector.
	/// </summary>
	internal unsafe static StandardLib.VectorIterator* MakeEndIterator(StandardLib.RawVector* _This, StandardLib.VectorIterator* _Result)
	{
		AddressGroup* w = (AddressGroup*)(*(int*)((nint)_This + 8));
		*(int*)_Result = 0;
		if ((uint)(*(int*)((nint)_This + 4)) > (uint)w)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_This;
		*(int*)((nint)_Result + 4) = (int)w;
		return _Result;
	}

	/// <summary>
	/// The count limit for 8-byte elements. Multiplied by 8 it gives 4294967288, the largest
	/// multiple of 8 that fits in 32 bits, so the capacity-end arithmetic in ReserveVector cannot
	/// wrap.
	/// </summary>
	internal unsafe static uint GetVectorMaxSize(StandardLib.RawVector* _This)
	{
		return 536870911u;
	}

	/// <summary>
	/// Sets up fresh storage for capacity elements. The three pointers are zeroed first, so a zero
	/// capacity leaves an empty vector and returns false without allocating.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveVector(StandardLib.RawVector* _This, uint _Capacity)
	{
		uint num = 0u;
		*(int*)((nint)_This + 4) = (int)num;
		*(int*)((nint)_This + 8) = (int)num;
		*(int*)((nint)_This + 12) = (int)num;
		if (_Capacity == 0u)
		{
			return false;
		}
		// Requests above the count limit go to ThrowVectorTooLong before any allocation happens.
		if (_Capacity > 536870911u)
		{
			ThrowVectorTooLong();
		}
		// The vector is passed as the allocator because its allocator sits at its start. First and
		// last both start at the new block, giving zero elements, and the capacity end is the
		// block plus capacity times 8. For example, a block at 0x2000 with capacity 4 gives an end
		// at 0x2020.
		AddressGroup* result = AllocateGroups((StandardLib.Allocator*)_This, _Capacity);
		*(int*)((nint)_This + 4) = (int)result;
		*(int*)((nint)_This + 8) = (int)result;
		*(int*)((nint)_This + 12) = (int)_Capacity * 8 + (int)result;
		return true;
	}

	internal unsafe static void DeallocateRange(StandardLib.RawVector* _This, AddressGroup* _First, AddressGroup* _Last)
	{
	}

	/// <summary>
	/// Frees the element block through its first pointer, then zeroes all three pointers. A second
	/// call finds first null and deletes nothing.
	/// </summary>
	internal unsafe static void ReleaseVector(StandardLib.RawVector* _This)
	{
		AddressGroup* ptr = (AddressGroup*)(*(int*)((nint)_This + 4));
		if (ptr != null)
		{
			delete(ptr);
		}
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
	}

	/// <summary>
	/// Allocator helpers: copy, construct and assign write nothing and simply return the target.
	/// </summary>
	internal unsafe static StandardLib.AllocatorHolder* CopyAllocatorHolder(StandardLib.AllocatorHolder* _This, StandardLib.Allocator* _Al)
	{
		return _This;
	}

	internal unsafe static StandardLib.Allocator* ConstructAllocator(StandardLib.Allocator* _This)
	{
		return _This;
	}

	[SpecialName]
	internal unsafe static StandardLib.Allocator* AssignAllocator(StandardLib.Allocator* _This, StandardLib.Allocator* p2)
	{
		return _This;
	}

	/// <summary>
	/// Frees a block obtained from AllocateGroups. The element count in p2 is not needed for the
	/// delete.
	/// </summary>
	internal unsafe static void DeallocateBlock(StandardLib.Allocator* _This, AddressGroup* _Ptr, uint p2)
	{
		void* ptr = _Ptr;
		delete(ptr);
	}

	internal unsafe static uint GetAllocatorMaxSize(StandardLib.Allocator* _This)
	{
		return 536870911u;
	}

	/// <summary>
	/// Builds a checked iterator only when _Ptr lies within first..last inclusive. Allowing the
	/// pointer to equal last lets an end iterator be built this way. A null container also fails
	/// the check.
	/// </summary>
	internal unsafe static StandardLib.VectorIterator* InitIterator(StandardLib.VectorIterator* _Result, AddressGroup* _Ptr, StandardLib._Container_base* _Pvector)
	{
		*(int*)_Result = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_Pvector;
		*(int*)((nint)_Result + 4) = (int)_Ptr;
		return _Result;
	}

	/// <summary>
	/// Both iterators must refer to the same non-null container. The byte difference is divided by
	/// the 8-byte element size, since subtraction binds tighter than the shift. For example, 0x2018
	/// minus 0x2000 is 24 bytes, and shifting right by 3 gives 3 elements.
	/// </summary>
	internal unsafe static int IteratorDistance(StandardLib.VectorIterator* _This, StandardLib.ConstVectorIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)_This + 4) - *(int*)((nint)_Right + 4) >> 3;
	}

	/// <summary>
	/// The const version of InitIterator, with the same inclusive bounds check against the
	/// container's first and last.
	/// </summary>
	internal unsafe static StandardLib.ConstVectorIterator* InitConstIterator(StandardLib.ConstVectorIterator* _Result, AddressGroup* _Ptr, StandardLib._Container_base* _Pvector)
	{
		*(int*)_Result = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_Pvector;
		*(int*)((nint)_Result + 4) = (int)_Ptr;
		return _Result;
	}

	/// <summary>
	/// The same container check and 8-byte scaling as IteratorDistance, applied to two const
	/// iterators.
	/// </summary>
	internal unsafe static int ConstIteratorDistance(StandardLib.ConstVectorIterator* _This, StandardLib.ConstVectorIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)_This + 4) - *(int*)((nint)_Right + 4) >> 3;
	}

	/// <summary>
	/// Compares only the element pointers, after confirming both iterators share a non-null
	/// container.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConstIteratorNotEqual(StandardLib.ConstVectorIterator* _This, StandardLib.ConstVectorIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)_This + 4) != *(int*)((nint)_Right + 4);
	}

	/// <summary>
	/// Clears the proxy's single container word.
	/// </summary>
	internal unsafe static StandardLib.ProxyHandle* ResetProxy(StandardLib.ProxyHandle* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	/// <summary>
	/// The same container check as ConstIteratorNotEqual, returning true when the element pointers
	/// match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConstIteratorEquals(StandardLib.ConstVectorIterator* _This, StandardLib.ConstVectorIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)_This + 4) == *(int*)((nint)_Right + 4);
	}

	internal unsafe static void DestroyRange(AddressGroup* _First, AddressGroup* _Last, StandardLib.Allocator* p3)
	{
	}

	/// <summary>
	/// Returns an empty tag value. Neither argument is read.
	/// </summary>
	internal unsafe static StandardLib._Nonscalar_ptr_iterator_tag MakeNonscalarTag(AddressGroup** _It1, AddressGroup** p2)
	{
		StandardLib._Nonscalar_ptr_iterator_tag result = default(StandardLib._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyRangeTagged(AddressGroup* _First, AddressGroup* _Last, StandardLib.Allocator* p3, StandardLib._Nonscalar_ptr_iterator_tag p4)
	{
	}

	/// <summary>
	/// Reads the raw element pointer stored in an unwrapped iterator slot.
	/// </summary>
	internal unsafe static AddressGroup* UnwrapPointer(AddressGroup** _It)
	{
		return (AddressGroup*)(*(int*)_It);
	}

	internal unsafe static StandardLib.random_access_iterator_tag* MakeRandomAccessTag(StandardLib.random_access_iterator_tag* _Result, AddressGroup** p2, AddressGroup** p3)
	{
		return _Result;
	}

	internal unsafe static StandardLib._Undefined_move_tag MakeUndefinedMoveTag(AddressGroup** p1)
	{
		StandardLib._Undefined_move_tag result = default(StandardLib._Undefined_move_tag);
		return result;
	}

	internal unsafe static void DeallocateSingle(StandardLib.Allocator* p1, AddressGroup* _Ptr)
	{
	}

	/// <summary>
	/// Returns the element pointer from an iterator's second word, without any container check.
	/// </summary>
	internal unsafe static AddressGroup* GetIteratorPointer(StandardLib.VectorIterator* _It)
	{
		return (AddressGroup*)(*(int*)((nint)_It + 4));
	}

	internal unsafe static AddressGroup* UnwrapUncheckedPointer(AddressGroup** _It, StandardLib._Unchanged_checked_iterator_base_type_tag p2)
	{
		return (AddressGroup*)(*(int*)_It);
	}

	internal unsafe static void DestroyElement(AddressGroup* p1)
	{
	}

	internal unsafe static AddressGroup* GetCheckedIteratorPointer(StandardLib.VectorIterator* _It, StandardLib._Different_checked_iterator_base_type_tag p2)
	{
		return (AddressGroup*)(*(int*)((nint)_It + 4));
	}

	internal unsafe static AddressGroup* GetIteratorCurrent(StandardLib.VectorIterator* _This)
	{
		return (AddressGroup*)(*(int*)((nint)_This + 4));
	}

	/// <summary>
	/// Passes the buffer at offset 0 to ght, then zeroes both words, so a later call passes a null
	/// buffer.
	/// </summary>
	internal unsafe static void ResetStringBuffer(c_string_buf* _This)
	{
		void* ptr = (void*)(*(int*)_This);
		ght(ptr);
		*(int*)_This = 0;
		*(int*)((nint)_This + 4) = 0;
	}

	/// <summary>
	/// Does the same as ResetStringBuffer: hands the buffer to ght and clears both words.
	/// </summary>
	internal unsafe static void ReleaseStringBuffer(c_string_buf* _This)
	{
		void* ptr = (void*)(*(int*)_This);
		ght(ptr);
		*(int*)_This = 0;
		*(int*)((nint)_This + 4) = 0;
	}

	/// <summary>
	/// Zeroes the first two words, stores 3 at offset 8, and sets the double at offset 16 to 0.0.
	/// The offset of 16 rather than 12 reflects the 8-byte alignment of the double.
	/// </summary>
	internal unsafe static AddressPosInfo* InitPosInfo(AddressPosInfo* _This)
	{
		uint num = 0u;
		*(int*)_This = (int)num;
		*(int*)((nint)_This + 4) = (int)num;
		*(int*)((nint)_This + 8) = 3;
		*(double*)((nint)_This + 16) = 0.0;
		return _This;
	}

	/// <summary>
	/// Accessor functions for single fields at fixed offsets in native structures: the main record
	/// count, layer prefix, street navigator and navigator flags.
	/// </summary>
	internal unsafe static uint GetMainRecCount(CMainRecInfo* _This)
	{
		return (uint)(*(int*)((nint)_This + 4));
	}

	internal unsafe static PrefixHelper* GetLayerPrefix(LayersGroup* _This)
	{
		return (PrefixHelper*)(*(int*)((nint)_This + 12));
	}

	internal unsafe static CStreetPlacesNavigator* GetStreetNavigator(CAttrDBRecGroupAddress* _This)
	{
		return (CStreetPlacesNavigator*)(*(int*)((nint)_This + 4));
	}

	internal unsafe static ushort GetNavigatorFlags(CGlobalPlacesNavigatorMgr* _This)
	{
		return *(ushort*)((nint)_This + 8);
	}

	/// <summary>
	/// Zeroes both words of the range before the native fill, so a call that writes nothing reads
	/// back as a failure. The fill works on the address sub-object at offset 8 of the record group.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryGetRecordRange(CAttrDBRecGroup* rec, uint slot, NativeBindings.NativeHandle* levels, uint levels_size, LRange* range)
	{
		*(int*)range = 0;
		*(int*)((nint)range + 4) = 0;
		FillRecordRange((CAttrDBRecGroupAddress*)((nint)rec + 8), slot, range, null);
		uint num = (uint)(*(int*)range);
		bool result;
		// The range is accepted only when its first word is nonzero and its second word is at
		// least the first. For example, {3,5} succeeds, while {0,7} and {5,3} fail.
		if (num > 0 && (uint)(*(int*)((nint)range + 4)) >= num)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Stores the group pointer even when it is null, then reports whether a group was actually
	/// set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetSearcherGroup(AddressSearcherImpl.AddressSearcherManager* _This, AddressSearcherImpl.AddressSearcherGroup* group)
	{
		*(int*)((nint)_This + 24) = (int)group;
		return group != null;
	}

	internal unsafe static uint GetSearcherGroupCount(AddressSearcherImpl.AddressSearcherManager* _This)
	{
		return (uint)(*(int*)((nint)_This + 12));
	}

	/// <summary>
	/// Returns the 12-byte descriptor at _Pos, after checking the vector is non-empty and _Pos is
	/// below its count. For example, first at 0x1000 and last at 0x1030 hold 4 descriptors, so
	/// position 4 fails the check.
	/// </summary>
	internal unsafe static FULLDESCR* GetDescriptorAt(StandardLib.DescrVector* _This, uint _Pos)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		if (num == 0 || (uint)((*(int*)((nint)_This + 8) - (int)num) / 12) <= _Pos)
		{
			_invalid_parameter_noinfo();
		}
		return (FULLDESCR*)(_Pos * 12u + (uint)(*(int*)((nint)_This + 4)));
	}

	/// <summary>
	/// A linear search for the first element equal to *_Val. It returns _Last when nothing matches,
	/// and returns _First unchanged for an empty range.
	/// </summary>
	internal unsafe static uint* FindValue(uint* _First, uint* _Last, uint* _Val)
	{
		if ((int)_First != (int)_Last)
		{
			while (*(int*)_First != (int)((uint)(*(int*)_Val)))
			{
				_First++;
				if ((int)_First == (int)_Last)
				{
					break;
				}
			}
		}
		return _First;
	}

	/// <summary>
	/// Writes only the cursor's pointer word at offset 4. Any container word at offset 0 is left as
	/// it was.
	/// </summary>
	internal unsafe static void SetCursorFirst(StandardLib.PointerCursor* _Dest, uint** _Src)
	{
		*(int*)((nint)_Dest + 4) = (int)(*_Src);
	}

	internal unsafe static void SetCursorBase(StandardLib.PointerCursor* _This, uint* _Base)
	{
		*(int*)((nint)_This + 4) = (int)_Base;
	}

	/// <summary>
	/// Zeroes the three words of a Field.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Field* InitField(AddressSearcherImpl.Field* _This)
	{
		uint num = 0u;
		*(int*)_This = (int)num;
		*(int*)((nint)_This + 4) = (int)num;
		*(int*)((nint)_This + 8) = (int)num;
		return _This;
	}

	/// <summary>
	/// A field counts as single when its third word, at offset 8, equals 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFieldSingle(AddressSearcherImpl.Field* field)
	{
		return *(int*)((nint)field + 8) == 1;
	}

	internal unsafe static uint GetFieldsTotal(AddressSearcherImpl.Fields* _This)
	{
		return (uint)(*(int*)((nint)_This + 16));
	}

	/// <summary>
	/// Returns the number of 12-byte fields, or 0 when storage has never been allocated.
	/// </summary>
	internal unsafe static uint GetFieldsCount(AddressSearcherImpl.Fields* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)_This + 8) - (int)num) / 12);
		}
		return result;
	}

	/// <summary>
	/// Frees the fields' element block and zeroes all three pointers, leaving the Fields object
	/// itself allocated.
	/// </summary>
	internal unsafe static void ClearFields(AddressSearcherImpl.Fields* _This)
	{
		int* ptr = (int*)((nint)_This + 4);
		void* ptr2 = (void*)(*ptr);
		if (ptr2 != null)
		{
			delete(ptr2);
		}
		*ptr = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
	}

	/// <summary>
	/// Clears storage like ClearFields. When bit 0 of flags is set, it also deletes the object
	/// itself. The returned pointer is then no longer valid to use.
	/// </summary>
	internal unsafe static void* DestroyFields(AddressSearcherImpl.Fields* _This, uint flags)
	{
		int* ptr = (int*)((nint)_This + 4);
		void* ptr2 = (void*)(*ptr);
		if (ptr2 != null)
		{
			delete(ptr2);
		}
		*ptr = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
		if ((flags & 1u) != 0)
		{
			delete(_This);
		}
		return _This;
	}

	/// <summary>
	/// The field vector built from the address goes at offset 0 and a separate copy of the address
	/// string goes at offset 4. Fields are later extracted from that copy.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressStringKeeper* InitAddressKeeper(AddressSearcherImpl.AddressStringKeeper* _This, sbyte* address)
	{
		*(int*)_This = (int)CreateFields(address);
		*(int*)((nint)_This + 4) = (int)CopyAddressString(address);
		return _This;
	}

	/// <summary>
	/// Releases the string copy through ght and the Fields vector through delete. Each pointer is
	/// zeroed after release, so a repeated call skips both.
	/// </summary>
	internal unsafe static void ReleaseAddressKeeper(AddressSearcherImpl.AddressStringKeeper* _This)
	{
		void* buffer = (void*)(*(int*)((nint)_This + 4));
		if (buffer != null)
		{
			ght(buffer);
			*(int*)((nint)_This + 4) = 0;
		}
		AddressSearcherImpl.Fields* fields = (AddressSearcherImpl.Fields*)(*(int*)_This);
		if (fields == null)
		{
			return;
		}
		// Clears the vector storage inside Fields before deleting the Fields object, so the
		// element block does not outlive its owner.
		int* ptr = (int*)((nint)fields + 4);
		void* ptr2 = (void*)(*ptr);
		if (ptr2 != null)
		{
			delete(ptr2);
		}
		*ptr = 0;
		*(int*)((nint)fields + 8) = 0;
		*(int*)((nint)fields + 12) = 0;
		delete(fields);
		*(int*)_This = 0;
	}

	/// <summary>
	/// Returns 0 when the keeper has no Fields or the Fields have no storage.
	/// </summary>
	internal unsafe static uint GetKeeperFieldCount(AddressSearcherImpl.AddressStringKeeper* _This)
	{
		AddressSearcherImpl.Fields* fields = (AddressSearcherImpl.Fields*)(*(int*)_This);
		if (fields == null)
		{
			return 0u;
		}
		uint num = (uint)(*(int*)((nint)fields + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)fields + 8) - (int)num) / 12);
		}
		return result;
	}

	/// <summary>
	/// begin and end form a half-open range, but EraseFields receives end - 1 as an inclusive last
	/// index. For example, begin 1 and end 3 with 5 fields erase indices 1 and 2. An empty or
	/// out-of-range request does nothing and still returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ClearFieldRange(AddressSearcherImpl.AddressStringKeeper* _This, uint begin, uint end)
	{
		if (begin < end)
		{
			AddressSearcherImpl.Fields* fields = (AddressSearcherImpl.Fields*)(*(int*)_This);
			uint num = (uint)(*(int*)((nint)fields + 4));
			uint count;
			if (num == 0)
			{
				count = 0u;
			}
			else
			{
				count = (uint)((*(int*)((nint)fields + 8) - (int)num) / 12);
			}
			if (end <= count)
			{
				return EraseFields(fields, begin, end - 1u);
			}
		}
		return true;
	}

	/// <summary>
	/// Returns false for a null output buffer, an empty range or an end beyond the field count.
	/// Unlike ClearFieldRange, it passes end to ExtractFields unchanged, together with the keeper's
	/// own string copy as the source text.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CopyFieldRange(AddressSearcherImpl.AddressStringKeeper* _This, uint begin, uint end, sbyte* buffer)
	{
		if (buffer == null)
		{
			return false;
		}
		if (end > begin)
		{
			AddressSearcherImpl.Fields* fields = (AddressSearcherImpl.Fields*)(*(int*)_This);
			uint num = (uint)(*(int*)((nint)fields + 4));
			uint count;
			if (num == 0)
			{
				count = 0u;
			}
			else
			{
				count = (uint)((*(int*)((nint)fields + 8) - (int)num) / 12);
			}
			if (end <= count)
			{
				return ExtractFields(fields, begin, end, (sbyte*)(*(int*)((nint)_This + 4)), buffer);
			}
		}
		return false;
	}

	/// <summary>
	/// Zeroes the Field vector's three pointers.
	/// </summary>
	internal unsafe static StandardLib.AddressRawVector* InitAddressVector(StandardLib.AddressRawVector* _This)
	{
		uint num = 0u;
		*(int*)((nint)_This + 4) = (int)num;
		*(int*)((nint)_This + 8) = (int)num;
		*(int*)((nint)_This + 12) = (int)num;
		return _This;
	}

	/// <summary>
	/// Deletes the Field block and zeroes the pointers, the same way ReleaseVector does for groups.
	/// </summary>
	internal unsafe static void ReleaseAddressVector(StandardLib.AddressRawVector* _This)
	{
		AddressSearcherImpl.Field* ptr = (AddressSearcherImpl.Field*)(*(int*)((nint)_This + 4));
		if (ptr != null)
		{
			delete(ptr);
		}
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
	}

	/// <summary>
	/// The begin iterator for Field vectors, using the same first-versus-last ordering check as
	/// MakeBeginIterator.
	/// </summary>
	internal unsafe static StandardLib.AddressIterator* MakeAddressIterator(StandardLib.AddressRawVector* _This, StandardLib.AddressIterator* _Result)
	{
		AddressSearcherImpl.Field* w = (AddressSearcherImpl.Field*)(*(int*)((nint)_This + 4));
		*(int*)_Result = 0;
		if ((uint)w > (uint)(*(int*)((nint)_This + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_This;
		*(int*)((nint)_Result + 4) = (int)w;
		return _Result;
	}

	/// <summary>
	/// Element count for 12-byte Fields, or 0 when first is null.
	/// </summary>
	internal unsafe static uint GetAddressCount(StandardLib.AddressRawVector* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)_This + 8) - (int)num) / 12);
		}
		return result;
	}

	/// <summary>
	/// Compares element pointers once both iterators share a non-null container.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddressIteratorNotEqual(StandardLib.AddressIterator* _This, StandardLib.AddressIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)_This + 4) != *(int*)((nint)_Right + 4);
	}

	/// <summary>
	/// Capacity is measured to the capacity-end pointer at offset 12 rather than to last. For
	/// example, first 0x3000 and end 0x3030 give 4, even when last still equals first.
	/// </summary>
	internal unsafe static uint GetAddressCapacity(StandardLib.AddressRawVector* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)_This + 12) - (int)num) / 12);
		}
		return result;
	}

	/// <summary>
	/// An end const iterator pointing at last. It is rejected when first lies past last.
	/// </summary>
	internal unsafe static StandardLib.AddressConstIterator* MakeAddressEndIterator(StandardLib.AddressRawVector* _This, StandardLib.AddressConstIterator* _Result)
	{
		AddressSearcherImpl.Field* w = (AddressSearcherImpl.Field*)(*(int*)((nint)_This + 8));
		*(int*)_Result = 0;
		if ((uint)(*(int*)((nint)_This + 4)) > (uint)w)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_This;
		*(int*)((nint)_Result + 4) = (int)w;
		return _Result;
	}

	/// <summary>
	/// Zeroes the pointers, returns false for a zero capacity, and rejects counts above 357913941.
	/// That limit times 12 is 4294967292, which still fits in 32 bits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveAddresses(StandardLib.AddressRawVector* _This, uint _Capacity)
	{
		uint num = 0u;
		*(int*)((nint)_This + 4) = (int)num;
		*(int*)((nint)_This + 8) = (int)num;
		*(int*)((nint)_This + 12) = (int)num;
		if (_Capacity == 0u)
		{
			return false;
		}
		if (_Capacity > 357913941u)
		{
			ThrowAddressVectorTooLong();
		}
		// The capacity end is the block plus capacity times 12. For example, capacity 2 at 0x4000
		// ends at 0x4018.
		AddressSearcherImpl.Field* result = AllocateAddresses((StandardLib.AddressAllocator*)_This, _Capacity);
		*(int*)((nint)_This + 4) = (int)result;
		*(int*)((nint)_This + 8) = (int)result;
		*(int*)((nint)_This + 12) = (int)_Capacity * 12 + (int)result;
		return true;
	}

	/// <summary>
	/// Same effect as ReleaseAddressVector: deletes the block and zeroes all three pointers.
	/// </summary>
	internal unsafe static void FreeAddresses(StandardLib.AddressRawVector* _This)
	{
		AddressSearcherImpl.Field* ptr = (AddressSearcherImpl.Field*)(*(int*)((nint)_This + 4));
		if (ptr != null)
		{
			delete(ptr);
		}
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
	}

	/// <summary>
	/// Address allocator helpers: copy, construct and assign write nothing and return the target.
	/// </summary>
	internal unsafe static StandardLib.AddressAllocatorHolder* CopyAddressAllocator(StandardLib.AddressAllocatorHolder* _This, StandardLib.AddressAllocator* _Al)
	{
		return _This;
	}

	internal unsafe static StandardLib.AddressAllocator* ConstructAddressAllocator(StandardLib.AddressAllocator* _This)
	{
		return _This;
	}

	[SpecialName]
	internal unsafe static StandardLib.AddressAllocator* AssignAddressAllocator(StandardLib.AddressAllocator* _This, StandardLib.AddressAllocator* p2)
	{
		return _This;
	}

	/// <summary>
	/// Accepts _Ptr only within first..last of a non-null container, with last allowed so that end
	/// iterators can be built.
	/// </summary>
	internal unsafe static StandardLib.AddressIterator* InitAddressIterator(StandardLib.AddressIterator* _Result, AddressSearcherImpl.Field* _Ptr, StandardLib._Container_base* _Pvector)
	{
		*(int*)_Result = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_Pvector;
		*(int*)((nint)_Result + 4) = (int)_Ptr;
		return _Result;
	}

	/// <summary>
	/// Same container check as AddressIteratorNotEqual, returning true when the element pointers
	/// are equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddressIteratorEquals(StandardLib.AddressIterator* _This, StandardLib.AddressIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)_This + 4) == *(int*)((nint)_Right + 4);
	}

	/// <summary>
	/// Clears the holder's container word.
	/// </summary>
	internal unsafe static StandardLib.AddressIteratorHolder* ResetAddressHolder(StandardLib.AddressIteratorHolder* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	/// <summary>
	/// A const begin iterator, with the same ordering check as MakeAddressIterator.
	/// </summary>
	internal unsafe static StandardLib.AddressConstIterator* MakeAddressConstIterator(StandardLib.AddressRawVector* _This, StandardLib.AddressConstIterator* _Result)
	{
		AddressSearcherImpl.Field* w = (AddressSearcherImpl.Field*)(*(int*)((nint)_This + 4));
		*(int*)_Result = 0;
		if ((uint)w > (uint)(*(int*)((nint)_This + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_This;
		*(int*)((nint)_Result + 4) = (int)w;
		return _Result;
	}

	/// <summary>
	/// The Field count limit, matching the check in ReserveAddresses.
	/// </summary>
	internal unsafe static uint GetAddressMaxSize(StandardLib.AddressRawVector* _This)
	{
		return 357913941u;
	}

	internal unsafe static void DestroyAddressRange(StandardLib.AddressRawVector* _This, AddressSearcherImpl.Field* _First, AddressSearcherImpl.Field* _Last)
	{
	}

	/// <summary>
	/// Deletes a Field block; the element count in p2 is not used.
	/// </summary>
	internal unsafe static void DeallocateAddress(StandardLib.AddressAllocator* _This, AddressSearcherImpl.Field* _Ptr, uint p2)
	{
		void* ptr = _Ptr;
		delete(ptr);
	}

	/// <summary>
	/// Const counterpart of InitAddressIterator, with the same inclusive range check.
	/// </summary>
	internal unsafe static StandardLib.AddressConstIterator* InitAddressConstIterator(StandardLib.AddressConstIterator* _Result, AddressSearcherImpl.Field* _Ptr, StandardLib._Container_base* _Pvector)
	{
		*(int*)_Result = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_Pvector;
		*(int*)((nint)_Result + 4) = (int)_Ptr;
		return _Result;
	}

	/// <summary>
	/// Distance in Fields: the byte difference divided by 12, after the shared-container check. For
	/// example, 36 bytes gives 3.
	/// </summary>
	internal unsafe static int AddressIteratorDistance(StandardLib.AddressConstIterator* _This, StandardLib.AddressIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (*(int*)((nint)_This + 4) - *(int*)((nint)_Right + 4)) / 12;
	}

	internal unsafe static uint GetAllocatorAddressMaxSize(StandardLib.AddressAllocator* _This)
	{
		return 357913941u;
	}

	/// <summary>
	/// Same as AddressIteratorDistance, but takes two non-const iterators.
	/// </summary>
	internal unsafe static int AddressIteratorDistanceChecked(StandardLib.AddressIterator* _This, StandardLib.AddressIterator* _Right)
	{
		uint container = (uint)(*(int*)_This);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (*(int*)((nint)_This + 4) - *(int*)((nint)_Right + 4)) / 12;
	}

	internal unsafe static void DestroyAddressesAlloc(AddressSearcherImpl.Field* _First, AddressSearcherImpl.Field* _Last, StandardLib.AddressAllocator* p3)
	{
	}

	/// <summary>
	/// Reads the element pointer from an address iterator without any checks.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Field* GetAddressIteratorPointer(StandardLib.AddressIterator* _It)
	{
		return (AddressSearcherImpl.Field*)(*(int*)((nint)_It + 4));
	}

	/// <summary>
	/// Copies *_Src into the iterator's pointer word at offset 4, leaving its container word
	/// untouched.
	/// </summary>
	internal unsafe static void SetAddressIteratorPointer(StandardLib.AddressIterator* _Dest, AddressSearcherImpl.Field** _Src)
	{
		*(int*)((nint)_Dest + 4) = (int)(*_Src);
	}

	/// <summary>
	/// Returns an empty tag value; neither argument is read.
	/// </summary>
	internal unsafe static StandardLib._Nonscalar_ptr_iterator_tag MakeAddressNonscalarTag(AddressSearcherImpl.Field** _It1, AddressSearcherImpl.Field** p2)
	{
		StandardLib._Nonscalar_ptr_iterator_tag result = default(StandardLib._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyAddressesTagged(AddressSearcherImpl.Field* _First, AddressSearcherImpl.Field* _Last, StandardLib.AddressAllocator* p3, StandardLib._Nonscalar_ptr_iterator_tag p4)
	{
	}

	/// <summary>
	/// Reads the raw Field pointer held in an unwrapped slot.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Field* UnwrapAddressPointer(AddressSearcherImpl.Field** _It)
	{
		return (AddressSearcherImpl.Field*)(*(int*)_It);
	}

	internal unsafe static StandardLib.random_access_iterator_tag* MakeAddressRandomAccessTag(StandardLib.random_access_iterator_tag* _Result, AddressSearcherImpl.Field** p2, AddressSearcherImpl.Field** p3)
	{
		return _Result;
	}

	internal unsafe static StandardLib._Undefined_move_tag MakeAddressUndefinedMoveTag(AddressSearcherImpl.Field** p1)
	{
		StandardLib._Undefined_move_tag result = default(StandardLib._Undefined_move_tag);
		return result;
	}

	internal unsafe static void DeallocateAddressElement(StandardLib.AddressAllocator* p1, AddressSearcherImpl.Field* _Ptr)
	{
	}

	/// <summary>
	/// Overwrites only the element pointer of _Result.
	/// </summary>
	internal unsafe static void SetAddressBase(StandardLib.AddressIterator* _Result, AddressSearcherImpl.Field* _Base)
	{
		*(int*)((nint)_Result + 4) = (int)_Base;
	}

	/// <summary>
	/// Returns the iterator's element pointer; the tag argument is not read.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Field* GetAddressCheckedPointer(StandardLib.AddressIterator* _It, StandardLib._Different_checked_iterator_base_type_tag p2)
	{
		return (AddressSearcherImpl.Field*)(*(int*)((nint)_It + 4));
	}

	internal unsafe static AddressSearcherImpl.Field* UnwrapAddressUnchecked(AddressSearcherImpl.Field** _It, StandardLib._Unchanged_checked_iterator_base_type_tag p2)
	{
		return (AddressSearcherImpl.Field*)(*(int*)_It);
	}

	internal unsafe static void DestroyAddressElementOnly(AddressSearcherImpl.Field* p1)
	{
	}

	/// <summary>
	/// Current element of an address iterator, read from offset 4.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Field* GetAddressCurrent(StandardLib.AddressIterator* _This)
	{
		return (AddressSearcherImpl.Field*)(*(int*)((nint)_This + 4));
	}

	/// <summary>
	/// Sums the first end uint words of a Collage, with end capped at 6 so the loop stays inside
	/// the 24-byte entry. The loop walks backward from word end-1 to word 0. For example, end 3
	/// adds words 2, 1 and 0, and end 0 returns 0.
	/// </summary>
	internal unsafe static uint SumCollageFields(AddressSearcherImpl.Collage* _This, uint end)
	{
		if (end > 6u)
		{
			end = 6u;
		}
		uint num = 0u;
		uint* ptr = (uint*)((nint)_This + (int)(end * 4u));
		if (ptr != (uint*)_This)
		{
			do
			{
				ptr--;
				num = *ptr + num;
			}
			while (ptr != (uint*)_This);
		}
		return num;
	}

	/// <summary>
	/// Collage count at 24 bytes per entry, or 0 when no storage exists.
	/// </summary>
	internal unsafe static uint GetCollagesKeeperCount(AddressSearcherImpl.CollagesKeeper* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)_This + 8) - (int)num) / 24);
		}
		return result;
	}

	/// <summary>
	/// Copies the given vector into the keeper, treating the keeper as a raw collages vector
	/// because its layout begins with one.
	/// </summary>
	internal unsafe static AddressSearcherImpl.CollagesKeeper* InitCollagesKeeper(AddressSearcherImpl.CollagesKeeper* _This, StandardLib.CollagesRawVector* collages)
	{
		CopyCollagesVector((StandardLib.CollagesRawVector*)_This, collages);
		return _This;
	}

	/// <summary>
	/// Stores pointers to the collages and the restriction without copying them. Both must
	/// therefore stay alive as long as the generator is used.
	/// </summary>
	internal unsafe static CollageGenerator* InitCollageGenerator(CollageGenerator* _This, StandardLib.CollagesRawVector* collages, AddressSearcherImpl.TokenRestriction* restr, uint count, uint fields)
	{
		*(int*)_This = (int)collages;
		*(int*)((nint)_This + 4) = (int)restr;
		*(int*)((nint)_This + 8) = (int)count;
		*(int*)((nint)_This + 12) = (int)fields;
		return _This;
	}

	/// <summary>
	/// Starts with no keeper. The queries below treat a null keeper as having zero collages.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Collages* ConstructCollages(AddressSearcherImpl.Collages* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	/// <summary>
	/// Frees the keeper's vector storage and then the keeper itself, and clears the slot so that a
	/// repeated call does nothing.
	/// </summary>
	internal unsafe static void ReleaseCollages(AddressSearcherImpl.Collages* _This)
	{
		AddressSearcherImpl.CollagesKeeper* ptr = (AddressSearcherImpl.CollagesKeeper*)(*(int*)_This);
		if (ptr != null)
		{
			int* ptr2 = (int*)((nint)ptr + 4);
			void* ptr3 = (void*)(*ptr2);
			if (ptr3 != null)
			{
				delete(ptr3);
			}
			*ptr2 = 0;
			*(int*)((nint)ptr + 8) = 0;
			*(int*)((nint)ptr + 12) = 0;
			delete(ptr);
			*(int*)_This = 0;
		}
	}

	/// <summary>
	/// Clears the keeper's storage; bit 0 of flags additionally deletes the keeper object.
	/// </summary>
	internal unsafe static void* DestroyCollagesKeeper(AddressSearcherImpl.CollagesKeeper* _This, uint flags)
	{
		int* ptr = (int*)((nint)_This + 4);
		void* ptr2 = (void*)(*ptr);
		if (ptr2 != null)
		{
			delete(ptr2);
		}
		*ptr = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
		if ((flags & 1u) != 0)
		{
			delete(_This);
		}
		return _This;
	}

	/// <summary>
	/// Clears storage only, leaving the keeper object allocated.
	/// </summary>
	internal unsafe static void ReleaseCollagesKeeper(AddressSearcherImpl.CollagesKeeper* _This)
	{
		int* ptr = (int*)((nint)_This + 4);
		void* ptr2 = (void*)(*ptr);
		if (ptr2 != null)
		{
			delete(ptr2);
		}
		*ptr = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
	}

	/// <summary>
	/// Returns 0 both when there is no keeper and when the keeper has no storage.
	/// </summary>
	internal unsafe static uint GetCollagesCount(AddressSearcherImpl.Collages* _This)
	{
		AddressSearcherImpl.CollagesKeeper* keeper = (AddressSearcherImpl.CollagesKeeper*)(*(int*)_This);
		if (keeper == null)
		{
			return 0u;
		}
		uint num = (uint)(*(int*)((nint)keeper + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)keeper + 8) - (int)num) / 24);
		}
		return result;
	}

	/// <summary>
	/// Without a keeper nothing can be present, so the result is false; otherwise the lookup is
	/// delegated to KeeperHasCollage.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasCollage(AddressSearcherImpl.Collages* _This, uint collage)
	{
		AddressSearcherImpl.CollagesKeeper* keeper = (AddressSearcherImpl.CollagesKeeper*)(*(int*)_This);
		if (keeper == null)
		{
			return false;
		}
		return KeeperHasCollage(keeper, collage);
	}

	/// <summary>
	/// Returns 0 when there is no keeper; otherwise the result comes from KeeperGetCollageOrder.
	/// </summary>
	internal unsafe static uint GetCollageOrder(AddressSearcherImpl.Collages* _This, uint collage, uint order)
	{
		AddressSearcherImpl.CollagesKeeper* keeper = (AddressSearcherImpl.CollagesKeeper*)(*(int*)_This);
		if (keeper == null)
		{
			return 0u;
		}
		return KeeperGetCollageOrder(keeper, collage, order);
	}

	/// <summary>
	/// Zeroes the collages vector's three pointers.
	/// </summary>
	internal unsafe static StandardLib.CollagesRawVector* InitCollagesVector(StandardLib.CollagesRawVector* _This)
	{
		uint num = 0u;
		*(int*)((nint)_This + 4) = (int)num;
		*(int*)((nint)_This + 8) = (int)num;
		*(int*)((nint)_This + 12) = (int)num;
		return _This;
	}

	/// <summary>
	/// Deletes the Collage block and zeroes the pointers.
	/// </summary>
	internal unsafe static void ReleaseCollagesVector(StandardLib.CollagesRawVector* _This)
	{
		AddressSearcherImpl.Collage* ptr = (AddressSearcherImpl.Collage*)(*(int*)((nint)_This + 4));
		if (ptr != null)
		{
			delete(ptr);
		}
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		*(int*)((nint)_This + 12) = 0;
	}

	/// <summary>
	/// The begin iterator for collages, rejected when first lies past last.
	/// </summary>
	internal unsafe static StandardLib.CollageIterator* MakeCollageIterator(StandardLib.CollagesRawVector* _This, StandardLib.CollageIterator* _Result)
	{
		AddressSearcherImpl.Collage* w = (AddressSearcherImpl.Collage*)(*(int*)((nint)_This + 4));
		*(int*)_Result = 0;
		if ((uint)w > (uint)(*(int*)((nint)_This + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)_This;
		*(int*)((nint)_Result + 4) = (int)w;
		return _Result;
	}

	/// <summary>
	/// Collage count, at 24 bytes per entry.
	/// </summary>
	internal unsafe static uint GetCollagesVectorCount(StandardLib.CollagesRawVector* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)_This + 8) - (int)num) / 24);
		}
		return result;
	}

	/// <summary>
	/// Empty when storage was never allocated or when first equals last.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCollagesVectorEmpty(StandardLib.CollagesRawVector* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		bool result;
		if (num == 0)
		{
			result = true;
		}
		else
		{
			result = (*(int*)((nint)_This + 8) - (int)num) / 24 == 0;
		}
		return result;
	}

	/// <summary>
	/// Bounds-checked access: _Pos must be below the count. For example, with 2 collages starting
	/// at 0x5000, position 1 resolves to 0x5018.
	/// </summary>
	internal unsafe static AddressSearcherImpl.Collage* GetCollageAt(StandardLib.CollagesRawVector* _This, uint _Pos)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		if (num == 0 || (uint)((*(int*)((nint)_This + 8) - (int)num) / 24) <= _Pos)
		{
			_invalid_parameter_noinfo();
		}
		return (AddressSearcherImpl.Collage*)(_Pos * 24u + (uint)(*(int*)((nint)_This + 4)));
	}

	/// <summary>
	/// Capacity in collages, measured from first to the capacity end at offset 12.
	/// </summary>
	internal unsafe static uint GetCollagesVectorCapacity(StandardLib.CollagesRawVector* _This)
	{
		uint num = (uint)(*(int*)((nint)_This + 4));
		uint result;
		if (num == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((nint)_This + 12) - (int)num) / 24);
		}
		return result;
	}
}
