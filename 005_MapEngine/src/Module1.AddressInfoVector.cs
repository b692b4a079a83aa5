/*
 * Manages native memory and cursor state for address searching: a vector of 72-byte AddressInfo
 * records, a vector of 8-byte address group entries, the collage buffers owned by an
 * AddressString, and the group cursor of an AddressSearcherGroup. The vectors share one layout,
 * with the begin pointer at +4, the end pointer at +8 and the capacity end at +12. A size is the
 * byte difference divided by the element size. Iterators pair a container pointer at offset 0 with
 * an element pointer at +4, and misuse is routed to _invalid_parameter_noinfo. An AddressString
 * keeps a read position at +12 where -1 means no read pass is running: TryStartWrite sets -1,
 * TryStartRead starts only from -1, and TryAdvanceRead steps forward. The group cursor keeps the
 * current index at 0, the count at +4 and the groups vector at +12, and the current-group
 * accessors read all three.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Releases the collage keeper referenced by a's first field. It frees the keeper's item buffer
	/// at +4, zeroes the keeper's begin, end and capacity fields, deletes the keeper and clears a's
	/// pointer, so a repeat call skips this part. Bit 0 of b also deletes a itself, and the
	/// returned pointer then refers to freed memory.
	/// </summary>
	internal unsafe static void* FreeCollageBuffer(AddressSearcherImpl.Collages* a, uint b)
	{
		uint keeperAddress = (uint)(*(int*)a);
		if (keeperAddress != 0u)
		{
			AddressSearcherImpl.CollagesKeeper* keeper = (AddressSearcherImpl.CollagesKeeper*)keeperAddress;
			int* items = (int*)((byte*)keeper + 4);
			uint buffer = (uint)(*items);
			if (buffer != 0u)
			{
				delete((void*)buffer);
			}
			*items = 0;
			*(int*)((byte*)keeper + 8) = 0;
			*(int*)((byte*)keeper + 12) = 0;
			delete((void*)keeper);
			*(int*)a = 0;
		}

		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}

		return (void*)a;
	}

	/// <summary>
	/// Tears down both owned parts of an AddressString: the keeper at offset 0, through
	/// ReleaseAddressKeeper and then delete, and the collages at +4. The collages go through
	/// FreeCollageBuffer with flag 1, so the Collages object is freed too. Each pointer is zeroed
	/// after release, so a repeat call skips both.
	/// </summary>
	internal unsafe static void FreeAddressStringBuffer(AddressSearcherImpl.AddressString* a)
	{
		uint keeperAddress = (uint)(*(int*)a);
		if (keeperAddress != 0u)
		{
			AddressSearcherImpl.AddressStringKeeper* keeper = (AddressSearcherImpl.AddressStringKeeper*)keeperAddress;
			ReleaseAddressKeeper(keeper);
			delete((void*)keeper);
			*(int*)a = 0;
		}

		uint collages = (uint)(*(int*)((byte*)a + 4));
		if (collages != 0u)
		{
			FreeCollageBuffer((AddressSearcherImpl.Collages*)collages, 1u);
			*(int*)((byte*)a + 4) = 0;
		}
	}

	/// <summary>
	/// Starts a read pass only when the keeper and the collages both exist, the position at +12 is
	/// -1 and the collage count is non-zero; it then sets the position to 0. A string whose
	/// position is not -1 returns false unchanged, so each pass must begin from the -1 state that
	/// TryStartWrite sets.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryStartRead(AddressSearcherImpl.AddressString* a)
	{
		if (*(int*)a != 0)
		{
			uint collages = (uint)(*(int*)((byte*)a + 4));
			if (collages != 0u)
			{
				if (*(int*)((byte*)a + 12) != -1)
				{
					return false;
				}
				if (GetCollagesCount((AddressSearcherImpl.Collages*)collages) == 0u)
				{
					return false;
				}
				*(int*)((byte*)a + 12) = 0;
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// At -1, meaning no read is running, it returns false and changes nothing. Otherwise the
	/// increment is stored even when the result is false. Example: with 2 collages, position 1
	/// becomes 2 and false is returned, and the position stays past the end until TryStartWrite
	/// resets it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryAdvanceRead(AddressSearcherImpl.AddressString* a)
	{
		uint current = (uint)(*(int*)((byte*)a + 12));
		if (current == uint.MaxValue)
		{
			return false;
		}
		uint next = current + 1u;
		*(int*)((byte*)a + 12) = (int)next;

		uint collages = (uint)(*(int*)((byte*)a + 4));
		return collages != 0u && GetCollagesCount((AddressSearcherImpl.Collages*)collages) > next;
	}

	/// <summary>
	/// Returns the string to the -1 state that TryStartRead needs. It returns false if the string
	/// is already there, so the caller learns whether a read pass was active.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryStartWrite(AddressSearcherImpl.AddressString* a)
	{
		if (*(int*)((byte*)a + 12) == -1)
		{
			return false;
		}

		*(int*)((byte*)a + 12) = -1;
		return true;
	}

	/// <summary>
	/// Writes the container into offset 0 of b and the first element into +4. The begin ≤ end check
	/// calls _invalid_parameter_noinfo for an inconsistent vector. An empty vector, where begin
	/// equals end, passes.
	/// </summary>
	internal unsafe static StandardLib.AddressInfoIterator* GetBeginIterator(StandardLib.AddressInfoVec* a, StandardLib.AddressInfoIterator* b)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 4));
		*(int*)b = 0;
		if (!((uint)ptr <= (uint)(*(int*)((byte*)a + 8))))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = (int)a;
		*(int*)((byte*)b + 4) = (int)ptr;
		return b;
	}

	/// <summary>
	/// Like GetBeginIterator, but it points at the end pointer, one past the last record, so the
	/// result must not be dereferenced.
	/// </summary>
	internal unsafe static StandardLib.AddressInfoIterator* GetEndIterator(StandardLib.AddressInfoVec* a, StandardLib.AddressInfoIterator* b)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 8));
		*(int*)b = 0;
		if (!((uint)(*(int*)((byte*)a + 4)) <= (uint)ptr))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = (int)a;
		*(int*)((byte*)b + 4) = (int)ptr;
		return b;
	}

	/// <summary>
	/// Passes a forward_iterator_tag value so that the forward-iterator overload of
	/// InsertBoxedRangeForward is the one called.
	/// </summary>
	internal unsafe static void InsertIteratorRange(StandardLib.InsertSink* a, StandardLib.IteratorBox _Where, StandardLib.IteratorBox _First, StandardLib.IteratorBox _Last)
	{
		StandardLib.forward_iterator_tag _Category = default(StandardLib.forward_iterator_tag);
		InsertBoxedRangeForward(a, _Where, _First, _Last, _Category);
	}

	/// <summary>
	/// This tag helper and the ones below it only return their first argument or a default tag.
	/// Their other parameters serve to pick an overload and are never read.
	/// </summary>
	internal unsafe static StandardLib.random_access_iterator_tag* ToRandomAccessTag(StandardLib.random_access_iterator_tag* a, StandardLib.IteratorBox* b)
	{
		return a;
	}

	/// <summary>
	/// Reads the raw element pointer at +4 of the iterator, without the container check that the
	/// comparison methods make.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* GetIteratorPointer(StandardLib.AddressInfoIterator* _It)
	{
		return (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)_It + 4));
	}

	internal unsafe static StandardLib._Nonscalar_ptr_iterator_tag MakeNonscalarTag(StandardLib.AddressInfoIterator* a, AddressSearcherImpl.AddressInfo** b)
	{
		StandardLib._Nonscalar_ptr_iterator_tag _Smtype = default(StandardLib._Nonscalar_ptr_iterator_tag);
		return _Smtype;
	}

	internal unsafe static StandardLib.random_access_iterator_tag* AdaptRandomAccessTag(StandardLib.random_access_iterator_tag* a, StandardLib.IteratorBox* b, NativeBindings.NativeHandle** c)
	{
		return a;
	}

	internal unsafe static StandardLib._Nonscalar_ptr_iterator_tag MakeNonscalarTagPair(StandardLib.IteratorBox* a, NativeBindings.NativeHandle** b)
	{
		StandardLib._Nonscalar_ptr_iterator_tag _Smtype = default(StandardLib._Nonscalar_ptr_iterator_tag);
		return _Smtype;
	}

	internal unsafe static AddressSearcherImpl.AddressInfo* GetUncheckedIteratorBase(StandardLib.AddressInfoIterator* _It, StandardLib._Different_checked_iterator_base_type_tag __unnamed001)
	{
		return (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)_It + 4));
	}

	internal unsafe static AddressSearcherImpl.AddressInfo* GetIteratorBase(StandardLib.AddressInfoIterator* a)
	{
		return (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 4));
	}

	/// <summary>
	/// True only when the handle at +20 is non-zero and the AddressInfo vector embedded at +4 holds
	/// at least one record. That vector's begin and end sit at +8 and +12 of the storage. Example:
	/// end - begin = 144 gives 2 records and true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasElements(AddressInfoVecStorage* a)
	{
		if (*(int*)((byte*)a + 20) != 0)
		{
			uint num = (uint)(*(int*)((byte*)a + 4 + 4));
			if (num != 0u && (uint)((*(int*)((byte*)a + 4 + 8) - (int)num) / 72) > 0u)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Always reports success, whatever PushBackAddressInfo does with the vector embedded at +4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AppendItem(AddressInfoVecStorage* a, AddressSearcherImpl.AddressInfo* item)
	{
		PushBackAddressInfo((StandardLib.AddressInfoVec*)((byte*)a + 4), item);
		return true;
	}

	/// <summary>
	/// Returns count - 1 as unsigned. For an empty vector, 0 - 1 becomes uint.MaxValue, so callers
	/// must check HasElements first.
	/// </summary>
	internal unsafe static uint GetLastIndex(AddressInfoVecStorage* a)
	{
		uint num = (uint)(*(int*)((byte*)a + 4 + 4));
		int count = (num == 0u) ? 0 : ((*(int*)((byte*)a + 4 + 8) - (int)num) / 72);
		return (uint)(count - 1);
	}

	/// <summary>
	/// Waits with no timeout, since uint.MaxValue is INFINITE, on the handle at +20. It is true
	/// only for WAIT_OBJECT_0 (0). A zero handle returns false without waiting.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WaitForAccess(AddressInfoVecStorage* a)
	{
		uint num = (uint)(*(int*)((byte*)a + 20));
		return num != 0u && WaitForSingleObject(num, uint.MaxValue) == 0u;
	}

	/// <summary>
	/// Orders records by the text at +4, placing records whose int at +64 is zero before all
	/// others. Example: p1 zero and p2 non-zero gives true. Both zero gives false, so such records
	/// compare as equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessByKey(AddressSearcherImpl.AddressInfo* p1, AddressSearcherImpl.AddressInfo* p2)
	{
		if (*(int*)((byte*)p1 + 64) == 0)
		{
			return *(int*)((byte*)p2 + 64) != 0;
		}
		if (*(int*)((byte*)p2 + 64) == 0)
		{
			return false;
		}
		return CompareText((NativeBindings.NativeHandle*)((byte*)p1 + 4), GetText((NativeBindings.FieldPointer*)((byte*)p2 + 4))) < 0;
	}

	/// <summary>
	/// Strict lexicographic order over several fields: the node at +16 with null nodes first, then
	/// its text, the unsigned value at +32, the texts at +8, +12, +20 and +4, and finally the
	/// signed int at +28. Each step returns as soon as the records differ, so the order of these
	/// steps is the sort order.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessThanAddressInfo(AddressSearcherImpl.AddressInfo* p1, AddressSearcherImpl.AddressInfo* p2)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)((byte*)p1 + 16);
		// If p1's node is null, p1 is less only when p2's node is not null. Two null nodes end the
		// comparison as equal, without looking at the later fields.
		if (IsNullNode((NativeBindings.FieldPointer*)ptr))
		{
			return !IsNullNode((NativeBindings.FieldPointer*)((byte*)p2 + 16));
		}
		AddressSearcherImpl.AddressInfo* ptr2 = (AddressSearcherImpl.AddressInfo*)((byte*)p2 + 16);
		if (IsNullNode((NativeBindings.FieldPointer*)ptr2))
		{
			return false;
		}
		int num = CompareText((NativeBindings.NativeHandle*)ptr, GetText((NativeBindings.FieldPointer*)ptr2));
		if (num != 0)
		{
			return num < 0;
		}
		// This comparison is unsigned, so a value with the top bit set sorts after small values.
		// The final comparison at +28 is signed.
		uint num1 = (uint)(*(int*)((byte*)p1 + 32));
		uint num2 = (uint)(*(int*)((byte*)p2 + 32));
		if (num1 != num2)
		{
			return num1 < num2;
		}
		num = CompareText((NativeBindings.NativeHandle*)((byte*)p1 + 8), GetText((NativeBindings.FieldPointer*)((byte*)p2 + 8)));
		if (num != 0)
		{
			return num < 0;
		}
		num = CompareText((NativeBindings.NativeHandle*)((byte*)p1 + 12), GetText((NativeBindings.FieldPointer*)((byte*)p2 + 12)));
		if (num != 0)
		{
			return num < 0;
		}
		num = CompareText((NativeBindings.NativeHandle*)((byte*)p1 + 20), GetText((NativeBindings.FieldPointer*)((byte*)p2 + 20)));
		if (num != 0)
		{
			return num < 0;
		}
		num = CompareText((NativeBindings.NativeHandle*)((byte*)p1 + 4), GetText((NativeBindings.FieldPointer*)((byte*)p2 + 4)));
		if (num != 0)
		{
			return num < 0;
		}
		return *(int*)((byte*)p1 + 28) < *(int*)((byte*)p2 + 28);
	}

	/// <summary>
	/// Bounds-checked access into a vector of 4-byte values, whose count is (end - begin) &gt;&gt;
	/// 2. Example: 12 bytes gives 3, so valid positions are 0 to 2. An empty vector or an
	/// out-of-range position calls _invalid_parameter_noinfo before the address is formed.
	/// </summary>
	internal unsafe static uint* GetUintAt(StandardLib.NativeBuffer* a, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		if (num == 0u || _Pos >= (uint)((*(int*)((byte*)a + 8) - (int)num) >> 2))
		{
			_invalid_parameter_noinfo();
		}
		return (uint*)((int)(_Pos * 4u) + *(int*)((byte*)a + 4));
	}

	/// <summary>
	/// Builds the vector with _Count copies of *_Val through ConstructFilled and returns it for
	/// chaining.
	/// </summary>
	internal unsafe static StandardLib.AddressInfoVec* AssignFill(StandardLib.AddressInfoVec* a, uint _Count, AddressSearcherImpl.AddressInfo* _Val)
	{
		ConstructFilled(a, _Count, _Val);
		return a;
	}

	/// <summary>
	/// Same check as GetUintAt, but with 72-byte records. Example: position 2 lands 144 bytes past
	/// begin.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* GetAddressInfoAt(StandardLib.AddressInfoVec* a, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		if (num == 0u || _Pos >= (uint)((*(int*)((byte*)a + 8) - (int)num) / 72))
		{
			_invalid_parameter_noinfo();
		}
		return (AddressSearcherImpl.AddressInfo*)((int)(_Pos * 72u) + *(int*)((byte*)a + 4));
	}

	/// <summary>
	/// Exchanges only the begin, end and capacity pointers, so no record is copied or destroyed.
	/// The field at offset 0 stays with each vector.
	/// </summary>
	internal unsafe static void SwapAddressInfoVec(StandardLib.AddressInfoVec* a, StandardLib.AddressInfoVec* _Right)
	{
		int ptr = *(int*)((byte*)a + 4);
		*(int*)((byte*)a + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)_Right + 4) = ptr;
		int ptr2 = *(int*)((byte*)a + 8);
		*(int*)((byte*)a + 8) = *(int*)((byte*)_Right + 8);
		*(int*)((byte*)_Right + 8) = ptr2;
		int ptr3 = *(int*)((byte*)a + 12);
		*(int*)((byte*)a + 12) = *(int*)((byte*)_Right + 12);
		*(int*)((byte*)_Right + 12) = ptr3;
	}

	/// <summary>
	/// Both iterators must name the same non-null container, or _invalid_parameter_noinfo is
	/// called. After that only the element pointers are compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualIterator(StandardLib.AddressInfoIterator* a, StandardLib.AddressInfoIterator* _Right)
	{
		uint num = (uint)(*(int*)a);
		if (num == 0u || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)a + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Copy assignment that picks one of three paths by comparing the source count with a's size
	/// and capacity. Self-assignment returns at once, and an empty source clears a.
	/// </summary>
	internal unsafe static StandardLib.AddressInfoVec* AssignAddressInfoVec(StandardLib.AddressInfoVec* a, StandardLib.AddressInfoVec* _Right)
	{
		if (a == _Right)
		{
			return a;
		}

		uint rightFirst = (uint)(*(int*)((byte*)_Right + 4));
		int rightLast = 0;
		int rightCount = 0;
		if (rightFirst != 0u)
		{
			rightLast = *(int*)((byte*)_Right + 8);
			rightCount = (rightLast - (int)rightFirst) / 72;
		}
		if (rightCount == 0)
		{
			ClearAddressInfos(a);
			return a;
		}

		uint first = (uint)(*(int*)((byte*)a + 4));
		int size = (first == 0u) ? 0 : ((*(int*)((byte*)a + 8) - (int)first) / 72);
		// The source fits within a's live records. The first rightCount slots are copied over, the
		// leftover tail is destroyed and end is moved back. Example: a holds 5 and the source 3,
		// so records 3 and 4 are destroyed and end becomes begin + 216.
		if ((uint)rightCount <= (uint)size)
		{
			AddressSearcherImpl.AddressInfo* newLast = CopyRangeTo((AddressSearcherImpl.AddressInfo*)rightFirst, (AddressSearcherImpl.AddressInfo*)rightLast, (AddressSearcherImpl.AddressInfo*)first);
			AddressSearcherImpl.AddressInfo* oldLast = (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 8));
			AddressSearcherImpl.AddressInfo* ptr = newLast;
			while (ptr != oldLast)
			{
				DestroyAddressInfo(ptr);
				ptr = (AddressSearcherImpl.AddressInfo*)((byte*)ptr + 72);
			}
			uint rightStart = (uint)(*(int*)((byte*)_Right + 4));
			int count = (rightStart == 0u) ? 0 : ((*(int*)((byte*)_Right + 8) - (int)rightStart) / 72);
			*(int*)((byte*)a + 8) = count * 72 + *(int*)((byte*)a + 4);
			return a;
		}

		// The source is larger than a's size but fits in its capacity. The source is split at mid,
		// GetAdvVecCount(a) records in; that front part is copied over existing records, and
		// UninitializedCopy builds the rest after the old end. Example: size 2, capacity 4 and a
		// source of 3 put mid at rightFirst + 144 and build one record in spare space.
		int capacity = (first == 0u) ? 0 : ((*(int*)((byte*)a + 12) - (int)first) / 72);
		if ((uint)rightCount <= (uint)capacity)
		{
			AddressSearcherImpl.AddressInfo* mid = (AddressSearcherImpl.AddressInfo*)(GetAdvVecCount(a) * 72u + rightFirst);
			CopyRangeTo((AddressSearcherImpl.AddressInfo*)rightFirst, mid, (AddressSearcherImpl.AddressInfo*)first);
			*(int*)((byte*)a + 8) = (int)UninitializedCopy(a, mid, (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)_Right + 8)), (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 8)));
		}
		else
		{
			// The source exceeds capacity. Every current record is destroyed and the buffer freed;
			// then AllocateAddressInfos sizes a new buffer for GetAdvVecCount(_Right) records. End
			// is written only when that allocation reports success.
			if (first != 0u)
			{
				AddressSearcherImpl.AddressInfo* last = (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 8));
				AddressSearcherImpl.AddressInfo* ptr5 = (AddressSearcherImpl.AddressInfo*)first;
				while (ptr5 != last)
				{
					DestroyAddressInfo(ptr5);
					ptr5 = (AddressSearcherImpl.AddressInfo*)((byte*)ptr5 + 72);
				}
				delete((void*)(*(int*)((byte*)a + 4)));
			}
			if (AllocateAddressInfos(a, GetAdvVecCount(_Right)))
			{
				*(int*)((byte*)a + 8) = (int)UninitializedCopy(a, (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)_Right + 4)), (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)_Right + 8)), (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)a + 4)));
			}
		}

		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqualIterator(StandardLib.AddressInfoIterator* a, StandardLib.AddressInfoIterator* _Right)
	{
		uint num = (uint)(*(int*)a);
		if (num == 0u || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4);
	}

	internal unsafe static void InsertRangeAt(StandardLib.AddressInfoVec* a, StandardLib.AddressInfoConstIterator _Where, AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last)
	{
		StandardLib.forward_iterator_tag _Category = default(StandardLib.forward_iterator_tag);
		InsertRangeForward(a, _Where, _First, _Last, _Category);
	}

	/// <summary>
	/// Copy-constructs each record into _Dest at the same relative place, using one fixed byte
	/// distance between the ranges. The returned end is computed before the loop. Example: 3
	/// records span 216 bytes, so the result is _Dest + 216. An empty range copies nothing and
	/// returns _Dest.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* CopyRangeTo(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, AddressSearcherImpl.AddressInfo* _Dest)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 72 * 72);
		AddressSearcherImpl.AddressInfo* ptr2 = _First;
		if (_First != _Last)
		{
			int num = (int)((byte*)_Dest - (byte*)_First);
			do
			{
				CopyConstructAddressInfo((AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + num), ptr2);
				ptr2 = (AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + 72);
			}
			while (ptr2 != _Last);
		}
		return ptr;
	}

	/// <summary>
	/// Reports every pair as compatible, without inspecting either iterator.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCompatibleIterator(StandardLib.CheckedIteratorBase* a, StandardLib.CheckedIteratorBase* b)
	{
		return true;
	}

	/// <summary>
	/// Swaps the two stored pointers, not the records they point to.
	/// </summary>
	internal unsafe static void SwapPointers(AddressSearcherImpl.AddressInfo** _Left, AddressSearcherImpl.AddressInfo** _Right)
	{
		int ptr = *(int*)_Left;
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = ptr;
	}

	internal unsafe static StandardLib.random_access_iterator_tag* ToRandomAccessTagPtr(StandardLib.random_access_iterator_tag* a, AddressSearcherImpl.AddressInfo** b)
	{
		return a;
	}

	/// <summary>
	/// Same copy and same returned end as CopyRangeTo. The three tag parameters only select this
	/// overload.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* CopyRandomAccessRange(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, AddressSearcherImpl.AddressInfo* _Dest, StandardLib.random_access_iterator_tag __unnamed003, StandardLib._Nonscalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 72 * 72);
		AddressSearcherImpl.AddressInfo* ptr2 = _First;
		if (_First != _Last)
		{
			int num = (int)((byte*)_Dest - (byte*)_First);
			do
			{
				CopyConstructAddressInfo((AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + num), ptr2);
				ptr2 = (AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + 72);
			}
			while (ptr2 != _Last);
		}
		return ptr;
	}

	/// <summary>
	/// Adds the number of records in [_First, _Last) to *_Off. Example: a 144-byte span adds 2.
	/// </summary>
	internal unsafe static void AdvanceOffset(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, uint* _Off)
	{
		*(int*)_Off = (int)(*(int*)_Off + ((byte*)_Last - (byte*)_First) / 72);
	}

	/// <summary>
	/// Moves the pointer by _Off records of 72 bytes each. A negative _Off moves it backward.
	/// </summary>
	internal unsafe static void AdvancePointer(AddressSearcherImpl.AddressInfo** _Where, int _Off)
	{
		*(int*)_Where = *(int*)_Where + _Off * 72;
	}

	/// <summary>
	/// Identical to CopyRangeTo. The result is _Dest plus the source's size rounded down to whole
	/// records.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* CopyRangeForward(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, AddressSearcherImpl.AddressInfo* _Dest)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 72 * 72);
		AddressSearcherImpl.AddressInfo* ptr2 = _First;
		if (_First != _Last)
		{
			int num = (int)((byte*)_Dest - (byte*)_First);
			do
			{
				CopyConstructAddressInfo((AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + num), ptr2);
				ptr2 = (AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + 72);
			}
			while (ptr2 != _Last);
		}
		return ptr;
	}

	/// <summary>
	/// Walks source and destination together and returns the destination position after the last
	/// copy. An empty range returns _Dest unchanged.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* CopyForwardRange(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, AddressSearcherImpl.AddressInfo* _Dest, StandardLib.forward_iterator_tag __unnamed003, StandardLib._Nonscalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		if (_First != _Last)
		{
			do
			{
				CopyConstructAddressInfo(_Dest, _First);
				_Dest = (AddressSearcherImpl.AddressInfo*)((byte*)_Dest + 72);
				_First = (AddressSearcherImpl.AddressInfo*)((byte*)_First + 72);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Copies the two pointer values into the pair, the first at offset 0 and the second at +4.
	/// </summary>
	internal unsafe static StandardLib.AddressInfoPtrPair* MakePointerPair(StandardLib.AddressInfoPtrPair* a, AddressSearcherImpl.AddressInfo** _Val1, AddressSearcherImpl.AddressInfo** _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*(int*)((byte*)a + 4) = *(int*)_Val2;
		return a;
	}

	/// <summary>
	/// Same count addition as AdvanceOffset. The tag only selects the overload.
	/// </summary>
	internal unsafe static void AdvanceOffsetRandom(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, uint* _Off, StandardLib.random_access_iterator_tag __unnamed003)
	{
		*(int*)_Off = (int)(*(int*)_Off + ((byte*)_Last - (byte*)_First) / 72);
	}

	internal unsafe static void AdvancePointerRandom(AddressSearcherImpl.AddressInfo** _Where, int _Off, StandardLib.random_access_iterator_tag __unnamed002)
	{
		*(int*)_Where = *(int*)_Where + _Off * 72;
	}

	internal unsafe static AddressSearcherImpl.AddressInfo* GetPointerValue(AddressSearcherImpl.AddressInfo** _It)
	{
		return (AddressSearcherImpl.AddressInfo*)(*(int*)_It);
	}

	internal unsafe static StandardLib.random_access_iterator_tag* ToRandomAccessTagPair(StandardLib.random_access_iterator_tag* a, AddressSearcherImpl.AddressInfo** b, AddressSearcherImpl.AddressInfo** c)
	{
		return a;
	}

	internal unsafe static StandardLib._Nonscalar_ptr_iterator_tag MakeNonscalarTagPairRef(AddressSearcherImpl.AddressInfo** a, AddressSearcherImpl.AddressInfo** b)
	{
		StandardLib._Nonscalar_ptr_iterator_tag _Smtype = default(StandardLib._Nonscalar_ptr_iterator_tag);
		return _Smtype;
	}

	/// <summary>
	/// Same loop as CopyRangeTo, which returns the end it computed before copying.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* CopyRandomAccessUnchecked(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, AddressSearcherImpl.AddressInfo* _Dest, StandardLib.random_access_iterator_tag __unnamed003, StandardLib._Nonscalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		AddressSearcherImpl.AddressInfo* ptr = (AddressSearcherImpl.AddressInfo*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 72 * 72);
		AddressSearcherImpl.AddressInfo* ptr2 = _First;
		if (_First != _Last)
		{
			int num = (int)((byte*)_Dest - (byte*)_First);
			do
			{
				CopyConstructAddressInfo((AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + num), ptr2);
				ptr2 = (AddressSearcherImpl.AddressInfo*)((byte*)ptr2 + 72);
			}
			while (ptr2 != _Last);
		}
		return ptr;
	}

	/// <summary>
	/// Returns null. The argument is not read.
	/// </summary>
	internal unsafe static int* GetNullIntPointer(AddressSearcherImpl.AddressInfo* a)
	{
		return null;
	}

	internal unsafe static AddressSearcherImpl.AddressInfo* GetNullAddressInfo(AddressSearcherImpl.AddressInfo* a)
	{
		return null;
	}

	/// <summary>
	/// Skips the call when either part is empty, because rotating around an end point changes
	/// nothing. RotateRandomAccess calls RotateAddressInfoRange without this check.
	/// </summary>
	internal unsafe static void RotateAddressInfo(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Mid, AddressSearcherImpl.AddressInfo* _Last)
	{
		if (_First != _Mid && _Mid != _Last)
		{
			RotateAddressInfoRange(_First, _Mid, _Last, (int*)null, (AddressSearcherImpl.AddressInfo*)null);
		}
	}

	internal unsafe static AddressSearcherImpl.AddressInfo* GetUncheckedPointerValue(AddressSearcherImpl.AddressInfo** _It, StandardLib._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		return (AddressSearcherImpl.AddressInfo*)(*(int*)_It);
	}

	/// <summary>
	/// Same as CopyForwardRange: it returns the destination advanced by one record per copy.
	/// </summary>
	internal unsafe static AddressSearcherImpl.AddressInfo* CopyForwardUnchecked(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Last, AddressSearcherImpl.AddressInfo* _Dest, StandardLib.forward_iterator_tag __unnamed003, StandardLib._Nonscalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		if (_First != _Last)
		{
			do
			{
				CopyConstructAddressInfo(_Dest, _First);
				_Dest = (AddressSearcherImpl.AddressInfo*)((byte*)_Dest + 72);
				_First = (AddressSearcherImpl.AddressInfo*)((byte*)_First + 72);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static StandardLib.random_access_iterator_tag* ToRandomAccessTagRef(StandardLib.random_access_iterator_tag* a, AddressSearcherImpl.AddressInfo** b)
	{
		return a;
	}

	internal unsafe static void RotateRandomAccess(AddressSearcherImpl.AddressInfo* _First, AddressSearcherImpl.AddressInfo* _Mid, AddressSearcherImpl.AddressInfo* _Last, StandardLib.random_access_iterator_tag __unnamed003)
	{
		RotateAddressInfoRange(_First, _Mid, _Last, (int*)null, (AddressSearcherImpl.AddressInfo*)null);
	}

	/// <summary>
	/// Fills an 8-byte group entry with the record pointer at offset 0 and the layers group at +4,
	/// the offsets that the current-group accessors read.
	/// </summary>
	internal unsafe static AddressGroup* MakeAddressGroup(AddressGroup* a, CAttrDBRecGroup* rec_, LayersGroup* grp_)
	{
		*(int*)a = (int)rec_;
		*(int*)((byte*)a + 4) = (int)grp_;
		return a;
	}

	/// <summary>
	/// Returns the group at pos, wrapping to the first one past the end. Example: with 3 groups,
	/// pos 3 is out of range, so group 0 is returned. An empty vector still hits the invalid
	/// parameter check.
	/// </summary>
	internal unsafe static AddressGroup* GetGroupAt(AddressSearcherImpl.AddressGroupsVec* a, uint pos)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		if (num == 0u || pos >= (uint)((*(int*)((byte*)a + 8) - (int)num) >> 3))
		{
			pos = 0u;
		}
		if (num == 0u || pos >= (uint)((*(int*)((byte*)a + 8) - (int)num) >> 3))
		{
			_invalid_parameter_noinfo();
		}
		return (AddressGroup*)((int)(pos * 8u) + *(int*)((byte*)a + 4));
	}

	/// <summary>
	/// Same unsigned wrap as GetLastIndex: with no groups it returns uint.MaxValue.
	/// </summary>
	internal unsafe static uint GetGroupsLastIndex(AddressSearcherImpl.AddressGroupsVec* a)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		int count = (num == 0u) ? 0 : ((*(int*)((byte*)a + 8) - (int)num) >> 3);
		return (uint)(count - 1);
	}

	/// <summary>
	/// Frees the groups vector owned at +12: its entry buffer first, then the vector object,
	/// zeroing the pointers so a repeat call does nothing. Only the buffer of 8-byte entries is
	/// released; the records and layers those entries point to are not deleted here.
	/// </summary>
	internal unsafe static void ReleaseGroupsVec(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		uint groupsAddress = (uint)(*(int*)((byte*)a + 12));
		if (groupsAddress != 0u)
		{
			AddressSearcherImpl.AddressGroupsVec* ptr2 = (AddressSearcherImpl.AddressGroupsVec*)groupsAddress;
			int* ptr3 = (int*)((byte*)ptr2 + 4);
			uint num = (uint)(*ptr3);
			if (num != 0u)
			{
				delete((void*)num);
			}
			*ptr3 = 0;
			*(int*)((byte*)ptr2 + 8) = 0;
			*(int*)((byte*)ptr2 + 12) = 0;
			delete((void*)ptr2);
			*(int*)((byte*)a + 12) = 0;
		}
	}

	/// <summary>
	/// Releases the entry buffer and zeroes begin, end and capacity. Bit 0 of b also deletes the
	/// vector, and the returned pointer then refers to freed memory.
	/// </summary>
	internal unsafe static void* DestroyGroupsVec(AddressSearcherImpl.AddressGroupsVec* a, uint b)
	{
		int* ptr = (int*)((byte*)a + 4);
		uint num = (uint)(*ptr);
		if (num != 0u)
		{
			delete((void*)num);
		}
		*ptr = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;

		if ((b & 1u) != 0u)
		{
			delete((void*)a);
		}
		return (void*)a;
	}

	/// <summary>
	/// Same as DestroyGroupsVec without deleting the vector object, so the object stays usable as
	/// an empty vector.
	/// </summary>
	internal unsafe static void ClearGroupsVec(AddressSearcherImpl.AddressGroupsVec* a)
	{
		int* ptr = (int*)((byte*)a + 4);
		uint num = (uint)(*ptr);
		if (num != 0u)
		{
			delete((void*)num);
		}
		*ptr = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;
	}

	/// <summary>
	/// If the index is at or past the count, it returns false without moving. Otherwise it
	/// increments and reports whether the new index is below the count. Example: with count 3,
	/// index 2 becomes 3 and false is returned; a later call leaves it at 3.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MoveNextGroup(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		uint num = (uint)(*(int*)a);
		uint num2 = (uint)(*(int*)((byte*)a + 4));
		if (num >= num2)
		{
			return false;
		}
		uint num3 = num + 1u;
		*(int*)a = (int)num3;

		return num3 < num2;
	}

	/// <summary>
	/// Increments with no guard, unlike MoveNextGroup, so repeated calls keep raising the index
	/// past the count.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AdvanceGroupIndex(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		*(int*)a = *(int*)a + 1;
		return (uint)(*(int*)a) < (uint)(*(int*)((byte*)a + 4));
	}

	/// <summary>
	/// Rewinds to index 0 and reports whether there is any group to visit.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ResetGroupIndex(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		*(int*)a = 0;
		return 0 != *(int*)((byte*)a + 4);
	}

	/// <summary>
	/// Reads the record pointer at offset 0 of the current entry. GetGroupAt maps an out-of-range
	/// index to entry 0, so an index left past the end by MoveNextGroup yields the first group's
	/// record. Null comes back only when there is no groups vector.
	/// </summary>
	internal unsafe static CAttrDBRecGroup* GetCurrentGroupRecord(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		uint groupsAddress = (uint)(*(int*)((byte*)a + 12));
		if (groupsAddress != 0u)
		{
			return (CAttrDBRecGroup*)(*(int*)GetGroupAt((AddressSearcherImpl.AddressGroupsVec*)groupsAddress, (uint)(*(int*)a)));
		}
		return null;
	}

	/// <summary>
	/// Same lookup as GetCurrentGroupRecord, but it reads the layers pointer at +4 of the entry.
	/// </summary>
	internal unsafe static LayersGroup* GetCurrentGroupLayers(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		uint groupsAddress = (uint)(*(int*)((byte*)a + 12));
		if (groupsAddress != 0u)
		{
			AddressGroup* group = GetGroupAt((AddressSearcherImpl.AddressGroupsVec*)groupsAddress, (uint)(*(int*)a));
			return (LayersGroup*)(*(int*)((byte*)group + 4));
		}
		return null;
	}

	internal unsafe static uint GetGroupCount(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		return (uint)(*(int*)((byte*)a + 4));
	}

	internal unsafe static uint GetGroupIndex(AddressSearcherImpl.AddressSearcherGroup* a)
	{
		return (uint)(*(int*)a);
	}

	/// <summary>
	/// Accepts only an index below the count. An out-of-range index leaves the current index as it
	/// was.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySeekGroup(AddressSearcherImpl.AddressSearcherGroup* a, uint index)
	{
		if ((uint)(*(int*)((byte*)a + 4)) <= index)
		{
			return false;
		}
		*(int*)a = (int)index;

		return true;
	}

	/// <summary>
	/// Nulls begin, end and capacity without freeing anything. ClearAddressGroupVec is the variant
	/// that releases the buffer first.
	/// </summary>
	internal unsafe static StandardLib.RawVector* InitAddressGroupVec(StandardLib.RawVector* a)
	{
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;
		return a;
	}

	internal unsafe static void ClearAddressGroupVec(StandardLib.RawVector* a)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		if (num != 0u)
		{
			delete((void*)num);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;
	}

	/// <summary>
	/// Counts 8-byte entries, giving 0 when begin is null. Example: 24 bytes gives 3.
	/// </summary>
	internal unsafe static uint GetAddressGroupCount(StandardLib.RawVector* a)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		return (uint)((num == 0u) ? 0 : ((*(int*)((byte*)a + 8) - (int)num) >> 3));
	}

	/// <summary>
	/// Same bounds check as GetGroupAt, but an out-of-range position is not wrapped to 0.
	/// </summary>
	internal unsafe static AddressGroup* GetAddressGroupAt(StandardLib.RawVector* a, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		if (num == 0u || _Pos >= (uint)((*(int*)((byte*)a + 8) - (int)num) >> 3))
		{
			_invalid_parameter_noinfo();
		}
		return (AddressGroup*)((int)(_Pos * 8u) + *(int*)((byte*)a + 4));
	}

	/// <summary>
	/// Measures to the capacity pointer at +12, giving how many entries fit before the buffer must
	/// grow.
	/// </summary>
	internal unsafe static uint GetAddressGroupCapacity(StandardLib.RawVector* a)
	{
		uint num = (uint)(*(int*)((byte*)a + 4));
		return (uint)((num == 0u) ? 0 : ((*(int*)((byte*)a + 12) - (int)num) >> 3));
	}
}
