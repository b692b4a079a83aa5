/*
 * Helpers over raw native memory, grouped in three areas. The first area unpacks colours, label
 * attributes, points and times, and interpolates angles. The second forwards address and place
 * searches to two searcher blocks kept at fixed offsets inside one search object. The third runs a
 * growable array of 4-byte values, an array of 12-byte records and a tree-based map, all by raw
 * offsets. Both arrays keep first, last and end-of-capacity pointers at offsets 4, 8 and 12, and
 * the size, capacity and iterator helpers all read those three words. Iterators are two words, an
 * owning container then a position, and checked operations send any mismatch to
 * _invalid_parameter_noinfo.
 */
using System;
using System.Runtime.InteropServices;
using MapEngine;
using StandardLib;

internal partial class Module1
{
	/// <summary>
	/// Unpacks a packed ARGB value one byte per channel, alpha in the top byte. For example
	/// 0x80FF4020 gives a=128, r=255, g=64, b=32.
	/// </summary>
	internal unsafe static DrawingColor ToDrawingColor(uint color)
	{
		DrawingColor drawingColor = new DrawingColor();
		drawingColor.a = (short)((color >> 24) & 0xFF);
		drawingColor.r = (short)((color >> 16) & 0xFF);
		drawingColor.g = (short)((color >> 8) & 0xFF);
		drawingColor.b = (short)(color & 0xFF);
		return drawingColor;
	}

	/// <summary>
	/// Copies a native label attribute block into a managed object by reading fixed offsets. The
	/// font face at +8 and the shield texture name at +285 are read as null-terminated byte
	/// strings, the colours as packed ARGB, and the flags as a nonzero byte.
	/// </summary>
	internal unsafe static LabelAttributes ReadLabelAttributes(CRawLabelAttributesBase* src)
	{
		LabelAttributes labelAttributes = new LabelAttributes();
		labelAttributes.border = *(byte*)((int)src + 276) != 0;
		labelAttributes.border_color = Module1.ToDrawingColor(*(uint*)((int)src + 280));
		labelAttributes.center = *(byte*)((int)src + 284) != 0;
		labelAttributes.color = Module1.ToDrawingColor(*(uint*)((int)src + 272));
		labelAttributes.font_face = new string((sbyte*)((int)src + 8));
		labelAttributes.font_size = *(int*)((int)src + 264);
		labelAttributes.font_weight = *(int*)((int)src + 268);
		labelAttributes.shield_height = *(int*)((int)src + 548);
		labelAttributes.shield_texture_file = new string((sbyte*)((int)src + 285));
		return labelAttributes;
	}

	internal unsafe static PegIcon ReadPegIcon(PegIconData* src)
	{
		return null;
	}

	/// <summary>
	/// Clears the first 32-bit word of the handle and returns the same pointer so the call can be
	/// chained.
	/// </summary>
	internal unsafe static NativeBindings.NativeHandle* ZeroNativeHandle(NativeBindings.NativeHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	internal unsafe static NativeCounter* ZeroNativeCounter(NativeCounter* counter)
	{
		*(int*)counter = 0;
		return counter;
	}

	internal unsafe static NativeLink* ZeroNativeLink(NativeLink* link)
	{
		*(int*)link = 0;
		return link;
	}

	internal unsafe static NativeCell* ZeroNativeCell(NativeCell* cell)
	{
		*(int*)cell = 0;
		return cell;
	}

	/// <summary>
	/// Longitude goes in the first double and latitude in the second, 8 bytes in, so the point's
	/// layout is lon then lat.
	/// </summary>
	internal unsafe static WPoint* SetWPointLonLat(WPoint* point, double lon, double lat)
	{
		*(double*)((int)point + 8) = lat;
		*(double*)point = lon;
		return point;
	}

	/// <summary>
	/// SetTimeFromOle and GetOleDays both scale by TimeUnitsPerDay, so this must run before either
	/// of them.
	/// </summary>
	internal static void InitTimeScale()
	{
		TimeUnitsPerDay = TimeUnitsPerHour * 24.0;
	}

	/// <summary>
	/// Stores the OLE date, counted in days, as a count of time units. For example, if
	/// TimeUnitsPerHour were 3600, then 1.5 days would be stored as 129600.
	/// </summary>
	internal unsafe static TimeEx* SetTimeFromOle(TimeEx* time, NativeBindings.COleDateTime* ole_time)
	{
		*(double*)time = GetOleDateValue(ole_time) * TimeUnitsPerDay;
		return time;
	}

	/// <summary>
	/// Inverse of SetTimeFromOle: divides the stored units by units per day to get back an OLE day
	/// count.
	/// </summary>
	internal unsafe static double GetOleDays(TimeEx* time)
	{
		return *(double*)time / TimeUnitsPerDay;
	}

	/// <summary>
	/// Blends two angles in radians along the shorter arc: delta 0 gives value1 and delta 1 gives
	/// value2. If the angles differ by more than pi, the smaller one is lifted by 2*pi first so
	/// that the blend does not sweep the long way round.
	/// </summary>
	internal static double InterpolateAngle(double value1, double value2, double delta)
	{
		double difference = value1 - value2;
		double result;
		// Example: value1=3.0, value2=-3.0, delta=0.75. The difference of 6 exceeds pi, so value2
		// becomes 3.2832 and result = 3.0 + 0.2124 = 3.2124. That is above pi, so it wraps to
		// -3.0708.
		if (Math.Abs(difference) > 3.14159265358979)
		{
			if (value1 < value2)
			{
				value1 += 6.28318530717958;
			}
			else
			{
				value2 += 6.28318530717958;
			}
			// The result can land outside [-pi, pi] after the lift, so it is folded back into that
			// range.
			result = value1 - (value1 - value2) * delta;
			if (result > 3.14159265358979)
			{
				result -= 6.28318530717958;
			}
			else if (result < -3.14159265358979)
			{
				result += 6.28318530717958;
			}
		}
		else
		{
			// Example: value1=1.0, value2=0.5, delta=0.5 gives 1.0 - 0.5*0.5 = 0.75.
			result = value1 - difference * delta;
		}
		return result;
	}

	/// <summary>
	/// This one specific code goes to the memory exception path; every other hr is passed to the
	/// OLE exception.
	/// </summary>
	internal static void ThrowIfOleFailed(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static NativeBindings.CTime* SetCTimeValue(NativeBindings.CTime* target, long time)
	{
		*(long*)target = time;
		return target;
	}

	internal unsafe static InStreetPos* CopyInStreetPos(InStreetPos* target, InStreetPos* source)
	{
		*(short*)target = *(short*)source;
		return target;
	}

	/// <summary>
	/// The search object keeps an address searcher at +8 and a place searcher at +128, and both are
	/// shut down here.
	/// </summary>
	internal unsafe static void ClearSearchers(UnmanagedAddrSearchImpl* impl)
	{
		AddressSearcher* addressSearcher = (AddressSearcher*)((int)impl + 8);
		ShutdownAddressSearcher(addressSearcher);
		AddressSearcher* placeSearcher = (AddressSearcher*)((int)impl + 128);
		ShutdownAddressSearcher(placeSearcher);
	}

	internal unsafe static bool GetSearchPoint(UnmanagedAddrSearchImpl* impl, uint index, tag_GPOINT* pt)
	{
		// Reads the first word of the address searcher; zero means it holds nothing to query, so
		// the result is false.
		uint searcher = *(uint*)((int)impl + 8);
		bool result;
		if (searcher != 0u)
		{
			result = QuerySearcherPoint(searcher, index, pt);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// The old session is reset before the new pointer is stored in the object's first word, so the
	/// searchers never see a stale session.
	/// </summary>
	internal unsafe static void SetMapSession(UnmanagedAddrSearchImpl* impl, CMapSession* p_new_map_session)
	{
		ResetMapSession(impl);
		*(int*)impl = (int)p_new_map_session;
	}

	internal unsafe static bool SearchByString(UnmanagedAddrSearchImpl* impl, NativeBindings.NativeHandle* search_string, bool is_exact, int max_results)
	{
		AddressSearcher* searcher = (AddressSearcher*)((int)impl + 8);
		// The session pointer stored in the object's first word is passed along with the query to
		// the address searcher.
		return SearcherSearchByString(searcher, *(int*)impl, search_string, is_exact, max_results);
	}

	internal unsafe static bool SearchByAddressParts(UnmanagedAddrSearchImpl* impl, NativeBindings.NativeHandle* house, NativeBindings.NativeHandle* street, NativeBindings.NativeHandle* city, NativeBindings.NativeHandle* state, NativeBindings.NativeHandle* zip, int max_results)
	{
		AddressSearcher* searcher = (AddressSearcher*)((int)impl + 8);
		return SearcherSearchByAddressParts(searcher, *(int*)impl, house, street, city, state, zip, max_results);
	}

	/// <summary>
	/// The flag picks the address searcher (+8) when true and the place searcher (+128) when false.
	/// GetMatchCount and GetCandidateCount below choose in the same way.
	/// </summary>
	internal unsafe static uint GetResultCount(UnmanagedAddrSearchImpl* impl, bool is_address_searching)
	{
		uint result;
		if (is_address_searching)
		{
			AddressSearcher* addressSearcher = (AddressSearcher*)((int)impl + 8);
			result = SearcherGetResultCount(addressSearcher);
		}
		else
		{
			AddressSearcher* placeSearcher = (AddressSearcher*)((int)impl + 128);
			result = SearcherGetResultCount(placeSearcher);
		}
		return result;
	}

	internal unsafe static uint GetMatchCount(UnmanagedAddrSearchImpl* impl, bool is_address_searching)
	{
		uint result;
		if (is_address_searching)
		{
			AddressSearcher* addressSearcher = (AddressSearcher*)((int)impl + 8);
			result = SearcherGetMatchCount(addressSearcher);
		}
		else
		{
			AddressSearcher* placeSearcher = (AddressSearcher*)((int)impl + 128);
			result = SearcherGetMatchCount(placeSearcher);
		}
		return result;
	}

	internal unsafe static uint GetCandidateCount(UnmanagedAddrSearchImpl* impl, bool is_address_searching)
	{
		uint result;
		if (is_address_searching)
		{
			AddressSearcher* addressSearcher = (AddressSearcher*)((int)impl + 8);
			result = SearcherGetCandidateCount(addressSearcher);
		}
		else
		{
			AddressSearcher* placeSearcher = (AddressSearcher*)((int)impl + 128);
			result = SearcherGetCandidateCount(placeSearcher);
		}
		return result;
	}

	/// <summary>
	/// Place details always come from the place searcher, whatever the last search was.
	/// </summary>
	internal unsafe static AddressSearcher.PlacesInfo* GetPlacesInfo(UnmanagedAddrSearchImpl* impl, int index)
	{
		AddressSearcher* placeSearcher = (AddressSearcher*)((int)impl + 128);
		return SearcherGetPlacesInfo(placeSearcher, (uint)index);
	}

	/// <summary>
	/// Address results are looked up through the vector reference at +260... no: the one at +248
	/// when is_addresses is true, and place results through the one at +260 otherwise.
	/// </summary>
	internal unsafe static NativeBuffer* GetResultList(UnmanagedAddrSearchImpl* impl, bool is_addresses, NativeBindings.NativeHandle* state)
	{
		NativeBuffer* result;
		if (is_addresses)
		{
			result = LookupAddressVector((AddressVectorRef*)((int)impl + 248), state);
		}
		else
		{
			result = LookupAddressVector((AddressVectorRef*)((int)impl + 260), state);
		}
		return result;
	}

	/// <summary>
	/// The native string is copied into a BSTR, converted to a managed string, and only then zeroed
	/// and freed. The free has to come after the copy, or the managed string would read released
	/// memory.
	/// </summary>
	internal unsafe static string ReadBstrString(NativeBindings.NativeHandle* cstr)
	{
		ushort* bstr = CopyToBstr(cstr);
		IntPtr intPtr = new IntPtr((void*)bstr);
		string result = Marshal.PtrToStringBSTR(intPtr);
		Marshal.ZeroFreeBSTR(intPtr);
		return result;
	}

	/// <summary>
	/// Bit 0 of uFlags decides whether the memory itself is freed after teardown. The pointer is
	/// returned either way and must not be used once that bit was set.
	/// </summary>
	internal unsafe static void* DisposeSearchImpl(UnmanagedAddrSearchImpl* impl, uint uFlags)
	{
		DestroySearchImpl(impl);
		if ((uFlags & 1u) != 0u)
		{
			delete((void*)impl);
		}
		return (void*)impl;
	}

	/// <summary>
	/// All three pointers start at zero. An empty, unallocated vector is recognised by a zero first
	/// pointer.
	/// </summary>
	internal unsafe static NativeBuffer* InitVectorHeader(NativeBuffer* vector)
	{
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
		return vector;
	}

	/// <summary>
	/// Frees the buffer if one was allocated and then zeroes all three pointers, so the vector
	/// reads as empty and a second release does nothing.
	/// </summary>
	internal unsafe static void ReleaseVectorBuffer(NativeBuffer* vector)
	{
		uint buffer = *(uint*)((int)vector + 4);
		if (buffer != 0u)
		{
			delete((void*)buffer);
		}
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
	}

	/// <summary>
	/// Size is (last - first) / 4 for 4-byte elements. For example, first=0x1000 and last=0x1010
	/// gives 4.
	/// </summary>
	internal unsafe static uint GetVectorSize(NativeBuffer* vector)
	{
		uint first = *(uint*)((int)vector + 4);
		uint result;
		if (first == 0u)
		{
			result = 0u;
		}
		else
		{
			result = (uint)(*(int*)((int)vector + 8) - (int)first >> 2);
		}
		return result;
	}

	internal unsafe static bool VectorIsEmpty(NativeBuffer* vector)
	{
		uint first = *(uint*)((int)vector + 4);
		return first == 0u || *(int*)((int)vector + 8) - (int)first >> 2 == 0;
	}

	/// <summary>
	/// An unallocated vector or an index at or past the size goes to the invalid-parameter handler.
	/// Otherwise the address is first + 4*_Pos.
	/// </summary>
	internal unsafe static uint* GetVectorElementPtr(NativeBuffer* vector, uint _Pos)
	{
		uint first = *(uint*)((int)vector + 4);
		if (first == 0u || _Pos >= (uint)(*(int*)((int)vector + 8) - (int)first >> 2))
		{
			_invalid_parameter_noinfo();
		}
		return (uint*)(_Pos * 4u + *(uint*)((int)vector + 4));
	}

	internal unsafe static DescrVector* InitStructVectorHeader(DescrVector* vector)
	{
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
		return vector;
	}

	internal unsafe static void ReleaseStructVectorBuffer(DescrVector* vector)
	{
		uint buffer = *(uint*)((int)vector + 4);
		if (buffer != 0u)
		{
			delete((void*)buffer);
		}
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
	}

	/// <summary>
	/// The begin iterator owns this vector and points at first; a first pointer past last is
	/// reported as invalid.
	/// </summary>
	internal unsafe static DescrIterator* GetStructBeginIterator(DescrVector* vector, DescrIterator* iterator)
	{
		FULLDESCR* first = *(FULLDESCR**)((int)vector + 4);
		*(int*)iterator = 0;
		if (first > *(FULLDESCR**)((int)vector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)first;
		return iterator;
	}

	/// <summary>
	/// Elements here are 12 bytes, so size is (last - first) / 12. For example, a gap of 36 bytes
	/// gives 3.
	/// </summary>
	internal unsafe static uint GetStructVectorSize(DescrVector* vector)
	{
		uint first = *(uint*)((int)vector + 4);
		uint result;
		if (first == 0u)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((int)vector + 8) - (int)first) / 12);
		}
		return result;
	}

	internal unsafe static bool StructVectorIsEmpty(DescrVector* vector)
	{
		uint first = *(uint*)((int)vector + 4);
		return first == 0u || (*(int*)((int)vector + 8) - (int)first) / 12 == 0;
	}

	/// <summary>
	/// Same checks as GetVectorElementPtr, but each element is 12 bytes: the address is first +
	/// 12*_Pos.
	/// </summary>
	internal unsafe static FULLDESCR* GetStructElementPtr(DescrVector* vector, uint _Pos)
	{
		uint first = *(uint*)((int)vector + 4);
		if (first == 0u || _Pos >= (uint)((*(int*)((int)vector + 8) - (int)first) / 12))
		{
			_invalid_parameter_noinfo();
		}
		return (FULLDESCR*)(_Pos * 12u + *(uint*)((int)vector + 4));
	}

	/// <summary>
	/// The iterator's position is the map's head node, read from offset 4, and its owner is the
	/// map.
	/// </summary>
	internal unsafe static MapNative.iterator* MakeMapIterator(MapNative* map, MapNative.iterator* iterator)
	{
		*(int*)((int)iterator + 4) = *(int*)((int)map + 4);
		*(int*)iterator = (int)map;
		return iterator;
	}

	/// <summary>
	/// The element count is kept in the map's word at offset 8.
	/// </summary>
	internal unsafe static uint GetMapSize(MapNative* map)
	{
		return *(uint*)((int)map + 8);
	}

	internal unsafe static MapNative.const_iterator* ResetConstIterator(MapNative.const_iterator* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((int)iterator + 4) = 0;
		return iterator;
	}

	internal unsafe static MapNative.const_iterator* ReleaseConstIterator(MapNative.const_iterator* iterator)
	{
		OrphanConstIterator(iterator);
		return iterator;
	}

	/// <summary>
	/// Both iterators must belong to the same nonzero owner, or the invalid-parameter handler is
	/// reached. A reset iterator, with both words zero, always fails this check.
	/// </summary>
	internal unsafe static bool ConstIteratorEquals(MapNative.const_iterator* iterator, MapNative.const_iterator* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		if (*(uint*)((int)iterator + 4) == *(uint*)((int)_Right + 4))
		{
			return true;
		}
		return false;
	}

	internal unsafe static bool ConstIteratorNotEquals(MapNative.const_iterator* iterator, MapNative.const_iterator* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		if (*(uint*)((int)iterator + 4) != *(uint*)((int)_Right + 4))
		{
			return true;
		}
		return false;
	}

	internal unsafe static LinkHandle* ZeroLinkHandle(LinkHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	/// <summary>
	/// Capacity uses the end-of-storage pointer at +12 in place of last, so it is never below the
	/// size.
	/// </summary>
	internal unsafe static uint GetVectorCapacity(NativeBuffer* vector)
	{
		uint first = *(uint*)((int)vector + 4);
		uint result;
		if (first == 0u)
		{
			result = 0u;
		}
		else
		{
			result = (uint)(*(int*)((int)vector + 12) - (int)first >> 2);
		}
		return result;
	}

	internal unsafe static PointerCursor* GetUintVectorBegin(NativeBuffer* vector, PointerCursor* iterator)
	{
		uint* first = *(uint**)((int)vector + 4);
		*(int*)iterator = 0;
		if (first > *(uint**)((int)vector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)first;
		return iterator;
	}

	/// <summary>
	/// Produces an iterator at the last pointer; it is checked that first does not lie past last.
	/// </summary>
	internal unsafe static UintVectorReverseIterator* GetUintVectorEnd(NativeBuffer* vector, UintVectorReverseIterator* iterator)
	{
		uint* last = *(uint**)((int)vector + 8);
		*(int*)iterator = 0;
		if (*(uint**)((int)vector + 4) > last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)last;
		return iterator;
	}

	internal unsafe static PointerCursor* GetUintVectorEndAlt(NativeBuffer* vector, PointerCursor* iterator)
	{
		uint* last = *(uint**)((int)vector + 8);
		*(int*)iterator = 0;
		if (*(uint**)((int)vector + 4) > last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)last;
		return iterator;
	}

	/// <summary>
	/// Always clears the vector first. A zero capacity returns false without allocating; a capacity
	/// above the limit throws. Otherwise last is set equal to first (empty) and the end pointer to
	/// first + 4*capacity, so buffer 0x2000 with capacity 10 gets an end of 0x2028.
	/// </summary>
	internal unsafe static bool ReserveUintVector(NativeBuffer* vector, uint _Capacity)
	{
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		// 1073741823 is the largest count whose byte size, count*4, still fits in 32 bits.
		if (1073741823u < _Capacity)
		{
			ThrowUintVectorLength();
		}
		uint* buffer = AllocateUint((TrivialCopyRecord*)vector, _Capacity);
		*(int*)((int)vector + 4) = (int)buffer;
		*(int*)((int)vector + 8) = (int)buffer;
		*(int*)((int)vector + 12) = (int)((int)_Capacity * 4 + (int)buffer);
		return true;
	}

	internal unsafe static void ReleaseUintVector(NativeBuffer* vector)
	{
		uint buffer = *(uint*)((int)vector + 4);
		if (buffer != 0u)
		{
			delete((void*)buffer);
		}
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive slots and returns the address just past them. For
	/// example, 3 slots from 0x100 return 0x10C. A zero count writes nothing and returns _Ptr.
	/// </summary>
	internal unsafe static uint* CopyUintRange(NativeBuffer* vector, uint* _Ptr, uint _Count, uint* _Val)
	{
		uint* ptr = _Ptr;
		uint remaining = _Count;
		if (0u < _Count)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				remaining--;
				ptr = (uint*)((int)ptr + 4);
			}
			while (remaining > 0u);
		}
		return (uint*)((int)(_Count * 4u) + (int)_Ptr);
	}

	/// <summary>
	/// Returns its first argument unchanged and ignores the allocator; the allocator helpers below
	/// behave the same way.
	/// </summary>
	internal unsafe static UintAllocatorRef* ConstructUintAllocator(UintAllocatorRef* allocatorRef, TrivialCopyRecord* _Al)
	{
		return allocatorRef;
	}

	internal unsafe static TrivialCopyRecord* GetUintAllocator(TrivialCopyRecord* allocator)
	{
		return allocator;
	}

	internal unsafe static TrivialCopyRecord* CopyUintAllocator(TrivialCopyRecord* allocator, TrivialCopyRecord* other)
	{
		return allocator;
	}

	/// <summary>
	/// Capacity in 12-byte records, from first to the end-of-storage pointer at +12.
	/// </summary>
	internal unsafe static uint GetStructVectorCapacity(DescrVector* vector)
	{
		uint first = *(uint*)((int)vector + 4);
		uint result;
		if (first == 0u)
		{
			result = 0u;
		}
		else
		{
			result = (uint)((*(int*)((int)vector + 12) - (int)first) / 12);
		}
		return result;
	}

	internal unsafe static StructIterator* GetStructBeginIteratorAlt(DescrVector* vector, StructIterator* iterator)
	{
		FULLDESCR* first = *(FULLDESCR**)((int)vector + 4);
		*(int*)iterator = 0;
		if (first > *(FULLDESCR**)((int)vector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)first;
		return iterator;
	}

	internal unsafe static StructIterator* GetStructEndIterator(DescrVector* vector, StructIterator* iterator)
	{
		FULLDESCR* last = *(FULLDESCR**)((int)vector + 8);
		*(int*)iterator = 0;
		if (*(FULLDESCR**)((int)vector + 4) > last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)last;
		return iterator;
	}

	/// <summary>
	/// Same steps as ReserveUintVector, with 12-byte records. 357913941 is 4294967295 / 12 rounded
	/// down, the most records whose byte size fits in 32 bits.
	/// </summary>
	internal unsafe static bool ReserveStructVector(DescrVector* vector, uint _Capacity)
	{
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		if (357913941u < _Capacity)
		{
			ThrowStructVectorLength();
		}
		FULLDESCR* buffer = AllocateStruct((TrivialCopyPayload*)vector, _Capacity);
		*(int*)((int)vector + 4) = (int)buffer;
		*(int*)((int)vector + 8) = (int)buffer;
		*(int*)((int)vector + 12) = (int)((int)_Capacity * 12 + (int)buffer);
		return true;
	}

	internal unsafe static void ReleaseStructVector(DescrVector* vector)
	{
		uint buffer = *(uint*)((int)vector + 4);
		if (buffer != 0u)
		{
			delete((void*)buffer);
		}
		*(int*)((int)vector + 4) = 0;
		*(int*)((int)vector + 8) = 0;
		*(int*)((int)vector + 12) = 0;
	}

	internal unsafe static StructAllocatorRef* ConstructStructAllocator(StructAllocatorRef* allocatorRef, TrivialCopyPayload* _Al)
	{
		return allocatorRef;
	}

	internal unsafe static TrivialCopyPayload* GetStructAllocator(TrivialCopyPayload* allocator)
	{
		return allocator;
	}

	internal unsafe static TrivialCopyPayload* CopyStructAllocator(TrivialCopyPayload* allocator, TrivialCopyPayload* other)
	{
		return allocator;
	}

	/// <summary>
	/// Offset 33 of a node is the flag byte that InitMap sets to 1 on the head node and that
	/// EraseMapTree treats as the stop marker.
	/// </summary>
	internal unsafe static sbyte* GetNodeColorFlag(MapTree._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 33);
	}

	/// <summary>
	/// A node keeps its left link at 0, its parent at 4, its right link at 8 and its value from 12
	/// onward.
	/// </summary>
	internal unsafe static NativeBindings.NativeHandle* GetNodeValuePtr(MapTree._Node* _Pnode)
	{
		return (NativeBindings.NativeHandle*)((int)_Pnode + 12);
	}

	internal unsafe static MapTree._Node** GetNodeLeftLink(MapTree._Node* _Pnode)
	{
		return (MapTree._Node**)_Pnode;
	}

	internal unsafe static MapTree._Node** GetNodeRightLink(MapTree._Node* _Pnode)
	{
		return (MapTree._Node**)((int)_Pnode + 8);
	}

	/// <summary>
	/// Allocates the head node and stores it at map+4, then sets its flag byte. Its left, parent
	/// and right links all point at itself, which is how an empty map looks, and the count starts
	/// at 0.
	/// </summary>
	internal unsafe static MapNative* InitMap(MapNative* map, MapKeyComparer* _Parg, TrivialCopyBlock* _Al)
	{
		MapTree._Node* head = AllocateHeadNode(map);
		*(int*)((int)map + 4) = (int)head;
		*(sbyte*)((int)head + 33) = 1;
		*(int*)((int)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((int)head + 8) = (int)head;
		*(int*)((int)map + 8) = 0;
		return map;
	}

	/// <summary>
	/// Looks up the key first, then builds an iterator whose owner is the map and whose position is
	/// the node that was found.
	/// </summary>
	internal unsafe static MapNative.iterator* FindMapIterator(MapNative* map, MapNative.iterator* iterator, NativeBindings.NativeHandle* _Keyval)
	{
		MapTree._Node* node = FindNode(map, _Keyval);
		*(int*)iterator = 0;
		*(int*)((int)iterator + 4) = (int)node;
		if (map == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)map;
		return iterator;
	}

	/// <summary>
	/// Frees a subtree by recursing into each right child and walking down the left chain in a
	/// loop, so recursion depth follows right links only. The left child is read before the node is
	/// freed, and the walk stops at a node whose flag byte is nonzero.
	/// </summary>
	internal unsafe static void EraseMapTree(MapNative* map, MapTree._Node* _Rootnode)
	{
		MapTree._Node* node = _Rootnode;
		if (*(sbyte*)((int)_Rootnode + 33) == 0)
		{
			MapNodeAllocator* allocator = (MapNodeAllocator*)((int)map + 1);
			do
			{
				EraseMapTree(map, *(MapTree._Node**)((int)node + 8));
				node = *(MapTree._Node**)node;
				DestroyNodeValue(allocator, _Rootnode);
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((int)node + 33) == 0);
		}
	}

	internal unsafe static MapTree._Node** GetMapHeadLink(MapNative* map)
	{
		return (MapTree._Node**)(*(int*)((int)map + 4));
	}

	/// <summary>
	/// Root and sentinel links are both read from the head node at offset 4.
	/// </summary>
	internal unsafe static MapTree._Node** GetMapRootLink(MapNative* map)
	{
		return (MapTree._Node**)(*(int*)((int)map + 4) + 4);
	}

	internal unsafe static MapTree._Node** GetMapSentinelLink(MapNative* map)
	{
		return (MapTree._Node**)(*(int*)((int)map + 4) + 4);
	}

	internal unsafe static NativeBindings.NativeHandle* ToBstrValue(MapNodeValue* _Val)
	{
		return (NativeBindings.NativeHandle*)_Val;
	}

	internal unsafe static TrivialCopyBlock* GetMapAllocator(TrivialCopyBlock* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Strict less-than: true only when CompareBstr reports the left key below the right one's
	/// string, so equal keys compare false both ways.
	/// </summary>
	internal unsafe static bool CompareKeyLess(MapKeyComparer* comparer, NativeBindings.NativeHandle* _Left, NativeBindings.NativeHandle* _Right)
	{
		return CompareBstr(_Left, GetBstrPointer((NativeBindings.FieldPointer*)_Right)) < 0;
	}

	internal unsafe static MapTree._Node* GetConstIteratorNode(MapNative.const_iterator* iterator)
	{
		return (MapTree._Node*)(*(int*)((int)iterator + 4));
	}

	/// <summary>
	/// Stores the node as the position. A null container goes to the invalid-parameter handler
	/// before it is recorded as owner.
	/// </summary>
	internal unsafe static MapNative.iterator* MakeIteratorFromNode(MapNative.iterator* iterator, MapTree._Node* _Pnode, MapNative* _Plist)
	{
		*(int*)iterator = 0;
		*(int*)((int)iterator + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Plist;
		return iterator;
	}

	internal unsafe static MapNative.iterator* ClearIterator(MapNative.iterator* iterator)
	{
		DetachConstIterator((MapNative.const_iterator*)iterator);
		return iterator;
	}

	/// <summary>
	/// The pointer must lie between first and last inclusive, so an end position is accepted. A
	/// null vector or a pointer outside that range goes to the invalid-parameter handler.
	/// </summary>
	internal unsafe static DescrIterator* MakeCheckedStructIterator(DescrIterator* iterator, FULLDESCR* _Ptr, _Container_base* _Pvector)
	{
		*(int*)iterator = 0;
		if (_Pvector == null || *(FULLDESCR**)((int)_Pvector + 4) > _Ptr || _Ptr > *(FULLDESCR**)((int)_Pvector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Pvector;
		*(int*)((int)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	internal unsafe static MapHandle* ZeroMapHandle(MapHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	internal unsafe static bool BstrLessThan(NativeBindings.NativeHandle* str1, NativeBindings.NativeHandle* str2)
	{
		if (CompareBstr(str1, GetBstrPointer((NativeBindings.FieldPointer*)str2)) < 0)
		{
			return true;
		}
		return false;
	}

	internal unsafe static UintVectorReverseIterator* GetUintVectorBeginAlt(NativeBuffer* vector, UintVectorReverseIterator* iterator)
	{
		uint* first = *(uint**)((int)vector + 4);
		*(int*)iterator = 0;
		if (first > *(uint**)((int)vector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vector;
		*(int*)((int)iterator + 4) = (int)first;
		return iterator;
	}

	/// <summary>
	/// The same limit that ReserveUintVector enforces.
	/// </summary>
	internal unsafe static uint GetVectorMaxSize(NativeBuffer* vector)
	{
		return 1073741823u;
	}

	/// <summary>
	/// The elements are plain 4-byte values, so nothing runs per element.
	/// </summary>
	internal unsafe static void DestroyUintRange(NativeBuffer* vector, uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// The count is ignored; the whole block is freed at once.
	/// </summary>
	internal unsafe static void DeallocateUint(TrivialCopyRecord* allocator, uint* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static uint GetStructMaxSize(DescrVector* vector)
	{
		return 357913941u;
	}

	internal unsafe static void DestroyStructRange(DescrVector* vector, FULLDESCR* _First, FULLDESCR* _Last)
	{
	}

	internal unsafe static void DeallocateStruct(TrivialCopyPayload* allocator, FULLDESCR* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static sbyte* GetNodeIsNilPtr(MapTree._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 33);
	}

	internal unsafe static MapTree._Node** GetNodeParentLink(MapTree._Node* _Pnode)
	{
		return (MapTree._Node**)((int)_Pnode + 4);
	}

	internal unsafe static MapNodeValue* GetNodeValueAddress(MapTree._Node* _Pnode)
	{
		return (MapNodeValue*)((int)_Pnode + 12);
	}

	/// <summary>
	/// A fixed limit, also returned by GetMapAllocatorMaxSize.
	/// </summary>
	internal unsafe static uint GetMapMaxSize(MapNative* map)
	{
		return 214748364u;
	}

	internal unsafe static MapKeyArg* InitMapKeyArg(MapKeyArg* keyArg, MapKeyComparer* _Parg, TrivialCopyBlock* _Al)
	{
		return keyArg;
	}

	internal unsafe static TrivialCopyBlock* CopyMapAllocator(TrivialCopyBlock* allocator, TrivialCopyBlock* other)
	{
		return allocator;
	}

	internal unsafe static void DeallocateNode(MapNodeAllocator* allocator, MapTree._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Only the value part, from offset 12, is destroyed here. The node's memory is freed
	/// separately, as EraseMapTree does right after this call.
	/// </summary>
	internal unsafe static void DestroyNodeValue(MapNodeAllocator* allocator, MapTree._Node* _Ptr)
	{
		DestroyMapNodeValue((MapNodeValue*)((int)_Ptr + 12));
	}

	internal unsafe static void NoopDestroyNodeLink(MapNodeLinkAllocator* allocator, MapTree._Node** _Ptr)
	{
	}

	internal unsafe static MapNative.const_iterator* MakeConstIterator(MapNative.const_iterator* iterator, MapTree._Node* _Pnode, MapNative* _Plist)
	{
		*(int*)iterator = 0;
		*(int*)((int)iterator + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Plist;
		return iterator;
	}

	internal unsafe static MapNative.const_iterator* ClearConstIterator(MapNative.const_iterator* iterator)
	{
		DetachConstIterator(iterator);
		return iterator;
	}

	internal unsafe static MapNative.iterator* ResetIterator(MapNative.iterator* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((int)iterator + 4) = 0;
		return iterator;
	}

	internal unsafe static MapNative.iterator* DisposeIterator(MapNative.iterator* iterator)
	{
		OrphanConstIterator((MapNative.const_iterator*)iterator);
		return iterator;
	}

	internal unsafe static bool StructIteratorNotEquals(DescrIterator* iterator, DescrIterator* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		if (*(uint*)((int)iterator + 4) != *(uint*)((int)_Right + 4))
		{
			return true;
		}
		return false;
	}

	internal unsafe static PointerCursor* MakeUintIterator(PointerCursor* iterator, uint* _Ptr, _Container_base* _Pvector)
	{
		*(int*)iterator = 0;
		if (_Pvector == null || *(uint**)((int)_Pvector + 4) > _Ptr || _Ptr > *(uint**)((int)_Pvector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Pvector;
		*(int*)((int)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	internal unsafe static UintVectorReverseIterator* MakeUintReverseIterator(UintVectorReverseIterator* iterator, uint* _Ptr, _Container_base* _Pvector)
	{
		*(int*)iterator = 0;
		if (_Pvector == null || *(uint**)((int)_Pvector + 4) > _Ptr || _Ptr > *(uint**)((int)_Pvector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Pvector;
		*(int*)((int)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	/// <summary>
	/// The byte gap is shifted right by 2 to give an element count, and the arithmetic shift keeps
	/// negative gaps signed. For example, positions 0x110 and 0x100 are 4 apart.
	/// </summary>
	internal unsafe static int ComputeUintIteratorDistance(UintVectorReverseIterator* iterator, PointerCursor* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (int)(*(uint*)((int)iterator + 4) - *(uint*)((int)_Right + 4)) >> 2;
	}

	internal unsafe static StructIterator* MakeStructIterator(StructIterator* iterator, FULLDESCR* _Ptr, _Container_base* _Pvector)
	{
		*(int*)iterator = 0;
		if (_Pvector == null || *(FULLDESCR**)((int)_Pvector + 4) > _Ptr || _Ptr > *(FULLDESCR**)((int)_Pvector + 8))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Pvector;
		*(int*)((int)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	internal unsafe static int ComputeStructIteratorDistance(StructIterator* iterator, DescrIterator* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// The byte gap is divided by 12 to count records; both iterators must share an owner.
		return (*(int*)((int)iterator + 4) - *(int*)((int)_Right + 4)) / 12;
	}

	internal unsafe static MapIteratorHandle* ZeroMeHandle(MapIteratorHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	internal unsafe static uint GetUintAllocatorMaxSize(TrivialCopyRecord* allocator)
	{
		return 1073741823u;
	}

	internal unsafe static uint GetStructAllocatorMaxSize(TrivialCopyPayload* allocator)
	{
		return 357913941u;
	}

	internal unsafe static MapKeyRef* InitMfFromKey(MapKeyRef* keyRef, MapKeyComparer* _Parg, TrivialCopyBlock* _Al)
	{
		return keyRef;
	}

	internal unsafe static uint GetMapAllocatorMaxSize(TrivialCopyBlock* allocator)
	{
		return 214748364u;
	}

	internal unsafe static int StructIteratorDistance(DescrIterator* iterator, DescrIterator* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (*(int*)((int)iterator + 4) - *(int*)((int)_Right + 4)) / 12;
	}

	internal unsafe static bool StructIteratorEquals(DescrIterator* iterator, DescrIterator* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		if (*(uint*)((int)iterator + 4) == *(uint*)((int)_Right + 4))
		{
			return true;
		}
		return false;
	}

	internal unsafe static int ComputeUintIteratorDiff(PointerCursor* iterator, PointerCursor* _Right)
	{
		uint owner = *(uint*)iterator;
		if (owner == 0u || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (int)(*(uint*)((int)iterator + 4) - *(uint*)((int)_Right + 4)) >> 2;
	}

	internal unsafe static MapTree* InitMapFromKey(MapTree* tree, MapKeyComparer* _Parg, TrivialCopyBlock* _Al)
	{
		return tree;
	}

	/// <summary>
	/// A null destination is skipped; otherwise the link in _Val is copied into it.
	/// </summary>
	internal unsafe static void AssignNodeLink(MapNodeLinkAllocator* allocator, MapTree._Node** _Ptr, MapTree._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	internal unsafe static KeyHandle* InitLzFromKey(KeyHandle* handle, MapKeyComparer _Parg)
	{
		return handle;
	}

	/// <summary>
	/// Fills _Count slots with *_Val as CopyUintRange does, but returns nothing; a zero count
	/// writes nothing.
	/// </summary>
	internal unsafe static void FillUintRange(uint* _First, uint _Count, uint* _Val, TrivialCopyRecord* _Al)
	{
		uint* ptr = _First;
		if (0u < _Count)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				_Count--;
				ptr = (uint*)((int)ptr + 4);
			}
			while (0u < _Count);
		}
	}

	internal unsafe static void DestroyUintRange(uint* _First, uint* _Last, TrivialCopyRecord* _Al)
	{
	}
}
