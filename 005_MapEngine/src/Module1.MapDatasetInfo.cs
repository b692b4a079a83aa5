/*
 * Low-level helpers that work directly on native memory layouts: copy and fill routines over
 * ranges of 32-bit words, accessors that read or write fields at fixed byte offsets, and
 * init/release pairs for growable arrays and begin/end buffers. The growable arrays keep a data
 * pointer at offset 0, a capacity at 4 and a count at 8, and their init methods set the word at 12
 * to 10. Their release methods destroy each element, free the block and zero those first three
 * words. The buffers keep a begin pointer at 4 and an end pointer at 8, derive their size from the
 * byte distance, and send out-of-range positions to the runtime's invalid-parameter handler. The
 * tag-making methods return default values and do no work, so they only select an overload by
 * type.
 */
using MapEngine;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;

internal partial class Module1
{
	internal unsafe static uint* CopyRangeAndAdvance(StandardLib.NativeBuffer* self, uint* _First, uint* _Last, uint* _Ptr)
	{
		uint byteCount;
		// The byte distance is shifted right by 2 to count 4-byte elements. For example, _First =
		// 0x1000 and _Last = 0x1010 give 4 elements, 16 bytes, and a returned end of _Ptr + 16.
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = count * 4;
		uint* end = (uint*)((ulong)byteCount + (ulong)_Ptr);
		if (count > 0)
		{
			// memmove_s copes with overlapping source and target. The copy is skipped for an empty
			// range, but the end pointer is still returned, equal to _Ptr. self is not read.
			memmove_s((void*)_Ptr, byteCount, (void*)_First, byteCount);
		}
		return end;
	}

	/// <summary>
	/// Writes the word at _Val into every slot from _First up to, but not including, _Last. Equal
	/// pointers write nothing. The loop only stops on an exact match, so _Last must be a whole
	/// number of words past _First.
	/// </summary>
	internal unsafe static void FillRange(uint* _First, uint* _Last, uint* _Val)
	{
		uint* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				ptr = ptr + 1;
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// _Dest marks the end of the target, not its start. With 3 elements and _Dest = 0x2020, the
	/// range is copied to 0x2014 and 0x2014 is returned, so a caller can keep stepping backward.
	/// </summary>
	internal unsafe static uint* CopyRangeBackward(uint* _First, uint* _Last, uint* _Dest)
	{
		int byteCount;
		uint* start;
		int count = (int)((int)_Last - (int)_First >> 2);
		byteCount = count * 4;
		start = (uint*)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return start;
	}

	/// <summary>
	/// Empty because these elements need no per-element teardown. The range and allocator are
	/// ignored.
	/// </summary>
	internal unsafe static void ReleaseRange(FULLDESCR* _First, FULLDESCR* _Last, StandardLib.TrivialCopyPayload* _Al)
	{
	}

	internal unsafe static void ReleaseNodeHead(StandardLib.MapNodeList._Node* _Ptr)
	{
		// The node's stored value starts 12 bytes into the node, and only that value is destroyed
		// here. The node memory itself is not freed.
		DestroyMapNodeValue((StandardLib.MapNodeValue*)((ulong)_Ptr + 12));
	}

	internal unsafe static void ResetNodePointer(StandardLib.MapNodeList._Node** _Ptr)
	{
	}

	internal unsafe static void SwapBytes(sbyte* _Left, sbyte* _Right)
	{
		sbyte saved = *_Left;
		*_Left = *_Right;
		*_Right = saved;
	}

	/// <summary>
	/// Returns self unchanged and ignores other. It exists only to satisfy a converting-constructor
	/// signature.
	/// </summary>
	internal unsafe static StandardLib.MapNodeLinkAllocator* CastToSelfMd(StandardLib.MapNodeLinkAllocator* self, StandardLib.TrivialCopyBlock* other)
	{
		return self;
	}

	internal unsafe static StandardLib.MapNodeAllocator* CastToSelfMc(StandardLib.MapNodeAllocator* self, StandardLib.TrivialCopyBlock* other)
	{
		return self;
	}

	/// <summary>
	/// Copies one 32-bit word from *_Val into *_Ptr, and only when _Ptr is non-null. A null target
	/// is skipped silently.
	/// </summary>
	internal unsafe static void AssignIfNotNull(StandardLib.MapNodeList._Node** _Ptr, StandardLib.MapNodeList._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	/// <summary>
	/// Destroys the value at offset 12 first. Bit 0 of flags then also frees the node, and the same
	/// pointer is returned either way. After a free that pointer must not be dereferenced.
	/// </summary>
	internal unsafe static void* DestroyNodeAndFree(StandardLib.MapNodeList._Node* self, uint flags)
	{
		DestroyMapNodeValue((StandardLib.MapNodeValue*)((ulong)self + 12));
		if ((flags & 1) != 0)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void DestroyNode(StandardLib.MapNodeList._Node* self)
	{
		DestroyMapNodeValue((StandardLib.MapNodeValue*)((ulong)self + 12));
	}

	/// <summary>
	/// Returns a default tag and ignores both arguments. Only its type matters to the caller.
	/// </summary>
	internal unsafe static StandardLib._Scalar_ptr_iterator_tag MakeScalarIteratorTag(uint** first, uint** last)
	{
		StandardLib._Scalar_ptr_iterator_tag tag = default(StandardLib._Scalar_ptr_iterator_tag);
		return tag;
	}

	/// <summary>
	/// Count-driven fill: _Count 3 writes _Val to _First[0], _First[1] and _First[2]. A count of 0
	/// writes nothing, because the do-while is guarded. The allocator and tag arguments are unused.
	/// </summary>
	internal unsafe static void FillCountChecked(uint* _First, uint _Count, uint* _Val, StandardLib.TrivialCopyRecord* __unnamed003, StandardLib._Scalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		uint remaining;
		uint* dest;
		remaining = _Count;
		dest = _First;
		if (0u < _Count)
		{
			do
			{
				*(int*)dest = *(int*)_Val;
				remaining--;
				dest = dest + 1;
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// Plain dereference. The iterator here is a raw pointer, so unwrapping it is just reading it.
	/// </summary>
	internal unsafe static FULLDESCR* DerefIterator(FULLDESCR** _It)
	{
		return *_It;
	}

	internal unsafe static StandardLib.random_access_iterator_tag* PassThroughRandomAccessTag(StandardLib.random_access_iterator_tag* tag, FULLDESCR** first, FULLDESCR** last)
	{
		return tag;
	}

	internal unsafe static StandardLib._Nonscalar_ptr_iterator_tag MakeNonscalarIteratorTag(FULLDESCR** first, FULLDESCR** last)
	{
		StandardLib._Nonscalar_ptr_iterator_tag tag = default(StandardLib._Nonscalar_ptr_iterator_tag);
		return tag;
	}

	/// <summary>
	/// A no-op, because plain 32-bit words need no destruction.
	/// </summary>
	internal unsafe static void NoOpDestroyRange(uint* _First, uint* _Last, StandardLib.TrivialCopyRecord* _Al, StandardLib._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	/// <summary>
	/// Same forward copy as CopyRangeAndAdvance, with the target start in _Dest. Returns _Dest plus
	/// the copied byte count, for example 5 elements gives _Dest + 20. The allocator is not used.
	/// </summary>
	internal unsafe static uint* CopyRangeForwardWithAllocator(uint* _First, uint* _Last, uint* _Dest, StandardLib.TrivialCopyRecord* _Al)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)((byte*)_Dest + byteCount);
		if (count > 0)
		{
			memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return end;
	}

	internal unsafe static uint* DerefUintIterator(uint** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Like FillRange, but it advances the _First parameter itself instead of a local copy. It has
	/// the same rule that _Last must be reachable from _First.
	/// </summary>
	internal unsafe static void FillUntil(uint* _First, uint* _Last, uint* _Val)
	{
		if (_First != _Last)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = _First + 1;
			}
			while (_First != _Last);
		}
	}

	internal unsafe static StandardLib.random_access_iterator_tag* PassThroughRandomAccessTagPtr(StandardLib.random_access_iterator_tag* tag, uint** first, uint** last)
	{
		return tag;
	}

	/// <summary>
	/// Default move tag. The iterator argument only drives overload choice.
	/// </summary>
	internal unsafe static StandardLib._Undefined_move_tag MakeUndefinedMoveTag(uint** it)
	{
		StandardLib._Undefined_move_tag tag = default(StandardLib._Undefined_move_tag);
		return tag;
	}

	/// <summary>
	/// Backward copy identical to CopyRangeBackward: the target ends at _Dest and the returned
	/// pointer is its start. The tag parameters are not read.
	/// </summary>
	internal unsafe static uint* CopyBackwardTagged(uint* _First, uint* _Last, uint* _Dest, StandardLib.random_access_iterator_tag _First_dest_cat, StandardLib._Undefined_move_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		int byteCount;
		uint* start;
		int count = (int)((int)_Last - (int)_First >> 2);
		byteCount = count * 4;
		start = (uint*)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return start;
	}

	/// <summary>
	/// Empty, because FULLDESCR elements are released without per-element work.
	/// </summary>
	internal unsafe static void ReleaseRangeTagged(FULLDESCR* _First, FULLDESCR* _Last, StandardLib.TrivialCopyPayload* _Al, StandardLib._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static StandardLib._Undefined_move_tag MakeUndefinedMoveTagNonscalar(FULLDESCR** it)
	{
		StandardLib._Undefined_move_tag tag = default(StandardLib._Undefined_move_tag);
		return tag;
	}

	internal unsafe static void NoOpDeallocate(StandardLib.TrivialCopyPayload* self, FULLDESCR* _Ptr)
	{
	}

	/// <summary>
	/// An iterator of this kind stores its owner at offset 0 and its current position at offset 4,
	/// as MakeQpBeginIterator writes them. This reads the position.
	/// </summary>
	internal unsafe static uint* GetIteratorBase(StandardLib.PointerCursor* _It)
	{
		return *(uint**)((ulong)_It + 4);
	}

	internal unsafe static StandardLib._Scalar_ptr_iterator_tag MakeScalarIteratorTagFromKt(StandardLib.PointerCursor* cursor, uint** it)
	{
		StandardLib._Scalar_ptr_iterator_tag tag = default(StandardLib._Scalar_ptr_iterator_tag);
		return tag;
	}

	/// <summary>
	/// Forward copy with the scalar tag. It returns the end of the written range, and nothing is
	/// copied when _Last equals _First.
	/// </summary>
	internal unsafe static uint* CopyForwardTagged(uint* _First, uint* _Last, uint* _Dest, StandardLib.TrivialCopyRecord* __unnamed003, StandardLib._Scalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)((byte*)_Dest + byteCount);
		if (count > 0)
		{
			memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return end;
	}

	/// <summary>
	/// Count-driven fill without tags. It behaves the same as FillCountChecked.
	/// </summary>
	internal unsafe static void FillCountSimple(uint* _First, uint _Count, uint* _Val)
	{
		uint remaining;
		uint* dest;
		remaining = _Count;
		dest = _First;
		if (0u < _Count)
		{
			do
			{
				*(int*)dest = *(int*)_Val;
				remaining--;
				dest = dest + 1;
			}
			while (remaining > 0);
		}
	}

	internal unsafe static FULLDESCR* DerefIteratorUnchecked(FULLDESCR** _It, StandardLib._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		return *_It;
	}

	/// <summary>
	/// Forward copy selected by the undefined-move tag. Elements are copied byte for byte with
	/// memmove_s, not moved element by element.
	/// </summary>
	internal unsafe static uint* CopyForwardUndefinedMove(uint* _First, uint* _Last, uint* _Dest, StandardLib.TrivialCopyRecord* _Al, StandardLib._Undefined_move_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)((byte*)_Dest + byteCount);
		if (count > 0)
		{
			memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return end;
	}

	internal unsafe static uint* DerefUintIteratorUnchecked(uint** _It, StandardLib._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		return *_It;
	}

	/// <summary>
	/// Backward copy for random-access pointers. For 2 elements and _Dest = 0x3008, it writes 8
	/// bytes at 0x3000 and returns 0x3000.
	/// </summary>
	internal unsafe static uint* CopyBackwardRandomAccess(uint* _First, uint* _Last, uint* _Dest, StandardLib.random_access_iterator_tag __unnamed003, StandardLib._Scalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		int byteCount;
		uint* start;
		int count = (int)((int)_Last - (int)_First >> 2);
		byteCount = count * 4;
		start = (uint*)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return start;
	}

	internal unsafe static void NoOpDestroy(FULLDESCR* _Ptr)
	{
	}

	/// <summary>
	/// Same offset-4 read as GetIteratorBase. The tag only selects this overload.
	/// </summary>
	internal unsafe static uint* GetIteratorBaseUnchecked(StandardLib.PointerCursor* _It, StandardLib._Different_checked_iterator_base_type_tag __unnamed001)
	{
		return *(uint**)((ulong)_It + 4);
	}

	internal unsafe static StandardLib.random_access_iterator_tag* PassThroughRandomAccessTagUint(StandardLib.random_access_iterator_tag* tag, uint** it)
	{
		return tag;
	}

	/// <summary>
	/// Count-driven fill selected by the random-access tag. A zero count writes nothing.
	/// </summary>
	internal unsafe static void FillCountTagged(uint* _First, uint _Count, uint* _Val, StandardLib.random_access_iterator_tag __unnamed003, StandardLib._Range_checked_iterator_tag __unnamed004)
	{
		uint remaining;
		uint* dest;
		remaining = _Count;
		dest = _First;
		if (0u < _Count)
		{
			do
			{
				*(int*)dest = *(int*)_Val;
				remaining--;
				dest = dest + 1;
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// Forward copy returning the end of the written range. The allocator argument is not read.
	/// </summary>
	internal unsafe static uint* CopyRangeForwardPlain(uint* _First, uint* _Last, uint* _Dest, StandardLib.TrivialCopyRecord* _Al)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)((byte*)_Dest + byteCount);
		if (count > 0)
		{
			memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return end;
	}

	internal unsafe static uint* GetIteratorBasePtr(StandardLib.PointerCursor* self)
	{
		return *(uint**)((ulong)self + 4);
	}

	/// <summary>
	/// Fills _Count words, consuming both parameters in place. Zero leaves memory untouched.
	/// </summary>
	internal unsafe static void FillCountRanged(uint* _First, uint _Count, uint* _Val, StandardLib._Range_checked_iterator_tag __unnamed003)
	{
		if (0u < _Count)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_Count--;
				_First = _First + 1;
			}
			while (_Count > 0);
		}
	}

	/// <summary>
	/// Scalar-tagged forward copy. It returns the end of the written range, so chained copies can
	/// continue from it.
	/// </summary>
	internal unsafe static uint* CopyRangeForwardScalar(uint* _First, uint* _Last, uint* _Dest, StandardLib.TrivialCopyRecord* __unnamed003, StandardLib._Scalar_ptr_iterator_tag __unnamed004, StandardLib._Range_checked_iterator_tag __unnamed005)
	{
		int byteCount;
		uint count = (uint)((int)_Last - (int)_First >> 2);
		byteCount = (int)count * 4;
		uint* end = (uint*)((byte*)_Dest + byteCount);
		if (count > 0)
		{
			memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return end;
	}

	internal static float floorf(float _X)
	{
		// Widening to double is exact, so the result equals the float's own floor. For example,
		// -1.5f gives -2 and 2.9f gives 2.
		return (float)Math.Floor((double)_X);
	}

	internal static float floor(float _X)
	{
		// Same floor through double as floorf, reachable under a second name.
		return (float)Math.Floor((double)_X);
	}

	internal unsafe static D3DXVECTOR3* PassThroughVector3(D3DXVECTOR3* self)
	{
		return self;
	}

	/// <summary>
	/// The memory layout is lon at 0, lat at 8 and elev at 16, each a double. The write order has
	/// no effect. self is returned for chaining.
	/// </summary>
	internal unsafe static WPoint3D* SetWorldPoint(WPoint3D* self, double lon, double lat, double elev)
	{
		*(double*)((ulong)self + 8) = lat;
		*(double*)self = lon;
		*(double*)((ulong)self + 16) = elev;
		return self;
	}

	/// <summary>
	/// The parameter order differs from the layout: th goes at offset 0, ph at 8 and ang at 16.
	/// </summary>
	internal unsafe static CameraParams* SetCameraParams(CameraParams* self, double ang, double th, double ph)
	{
		*(double*)((ulong)self + 16) = ang;
		*(double*)self = th;
		*(double*)((ulong)self + 8) = ph;
		return self;
	}

	internal unsafe static WPoint3D* GetWorldPointOffset(CoordinateSystemBase* self)
	{
		// Returns an interior pointer, not a copy. The three doubles there span bytes 8 to 32,
		// which is where GetCameraParamsOffset begins.
		return (WPoint3D*)((ulong)self + 8);
	}

	internal unsafe static CameraParams* GetCameraParamsOffset(CoordinateSystemBase* self)
	{
		// Interior pointer to the camera parameters at offset 32. Writes through it change the
		// coordinate system object directly.
		return (CameraParams*)((ulong)self + 32);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCoordinateFlagSet(CoordinateSystemBase* self)
	{
		// Tests the byte at 104. IsCoordinateFlagClear tests a different byte, at 105.
		return *(byte*)((ulong)self + 104) != 0;
	}

	internal unsafe static ScreenPoint* PassThroughScreenPoint(ScreenPoint* self)
	{
		return self;
	}

	internal static XmlNode GetOrCreateXmlElement(XmlDocument doc, XmlNode parent, string name)
	{
		// name is evaluated as an XPath expression relative to parent, so only a direct child with
		// that element name matches a plain name.
		XmlNode xmlNode = parent.SelectSingleNode(name);
		if (xmlNode == null)
		{
			// A missing child is created with an empty namespace and appended last. A second call
			// with the same name then finds it instead of making a duplicate.
			xmlNode = doc.CreateNode("element", name, "");
			parent.AppendChild(xmlNode);
		}
		return xmlNode;
	}

	internal unsafe static void NoOpGroupInfoRelease(GroupInfo* self)
	{
	}

	internal unsafe static CMapWorkspace* GetCMapWorkspace(CMapSession* self)
	{
		// Reads the workspace pointer stored at offset 8 of the session. It is not checked for
		// null.
		return *(CMapWorkspace**)((ulong)self + 8);
	}

	internal unsafe static CMapAttributeDB* GetCMapAttributeDB(CMapSession* self)
	{
		// Reads the attribute database pointer stored at offset 36 of the session.
		return *(CMapAttributeDB**)((ulong)self + 36);
	}

	internal unsafe static CMapInfo* GetCMapInfo(CMapWorkspace* self)
	{
		return *(CMapInfo**)self;
	}

	internal unsafe static ushort GetMapIdField(CMapInfo* self)
	{
		return *(ushort*)((ulong)self + 28);
	}

	internal unsafe static CSingleMapInfo* GetSingleMapInfoById(CMapInfo* self, ushort map_id)
	{
		// The table base pointer is at offset 24 and each entry is 504 bytes, so map_id 2 yields
		// base + 1008. map_id must already be valid, because nothing here compares it to a count.
		return (CSingleMapInfo*)(map_id * 504 + *(int*)((ulong)self + 24));
	}

	internal unsafe static CAttrDBRecGroup* GetAttrRecGroupByIndex(CMapAttributeDB* self, ushort internal_ind)
	{
		int result;
		// The count is the ushort at offset 12, and records are 60 bytes from the base at offset
		// 8. With a count of 5, index 4 gives base + 240 and index 5 gives null.
		if (internal_ind < *(ushort*)((ulong)self + 12))
		{
			result = internal_ind * 60 + *(int*)((ulong)self + 8);
		}
		else
		{
			result = 0;
		}
		return (CAttrDBRecGroup*)result;
	}

	internal unsafe static sbyte* GetRuntimeErrorMessage(StandardLib.runtime_error* self)
	{
		// The message text comes from the string object 12 bytes into the error object.
		return GetStdStringData((StandardLib.NativeStdString*)((ulong)self + 12));
	}

	internal unsafe static void* AllocateStandard(StandartAllocator* self, uint sz)
	{
		// The allocator object itself is not used. Memory comes from malloc, so it must go back
		// through FreeStandard.
		return malloc(sz);
	}

	internal unsafe static void FreeStandard(StandartAllocator* self, void* free_data)
	{
		free(free_data);
	}

	internal unsafe static void FreeCustom(CustomAllocator* self, void* free_data)
	{
		// Blocks freed here must come from the custom heap, not malloc.
		custom_heap_free(free_data);
	}

	internal unsafe static void SetDatasetLanguage(CMultiMapDatasetInfo* self, E_MAP_LANGUAGE lang)
	{
		// The language at offset 52 is only written while the int at 68 is zero. Otherwise the
		// call is ignored without any signal.
		if (*(int*)((ulong)self + 68) == 0)
		{
			*(int*)((ulong)self + 52) = (int)lang;
		}
	}

	internal unsafe static CMapDatasetEntry* GetDatasetEntryAt(CMultiMapDatasetInfo* self, uint ind)
	{
		int result;
		// An unsigned comparison against the count at offset 28. Entries are 32 bytes from the
		// base at 20, so ind 3 gives base + 96, and ind at or above the count gives null.
		if (ind < (uint)(*(int*)((ulong)self + 28)))
		{
			result = (int)ind * 32 + *(int*)((ulong)self + 20);
		}
		else
		{
			result = 0;
		}
		return (CMapDatasetEntry*)result;
	}

	internal unsafe static void SetCMapScale(CMapInfo* self, double scale)
	{
		*(double*)((ulong)self + 120) = scale;
	}

	/// <summary>
	/// Copies the four 32-bit words of the key. TileKeyEquals compares exactly these four words, so
	/// a copied key always compares equal to its source.
	/// </summary>
	[SpecialName]
	internal unsafe static RasterTileKey* CopyRasterTileKey(RasterTileKey* self, RasterTileKey* key)
	{
		*(int*)self = *(int*)key;
		*(int*)((ulong)self + 4) = *(int*)((ulong)key + 4);
		*(int*)((ulong)self + 8) = *(int*)((ulong)key + 8);
		*(int*)((ulong)self + 12) = *(int*)((ulong)key + 12);
		return self;
	}

	internal unsafe static uint GetEntryCount(DatasetEntryArray* self)
	{
		return (uint)(*(int*)((ulong)self + 8));
	}

	internal unsafe static CMapDatasetEntry* GetEntryAt(DatasetEntryArray* self, uint pos)
	{
		// No bounds check. pos must be below GetEntryCount, and pos 2 gives data + 64.
		return (CMapDatasetEntry*)((int)(pos * 32) + *(int*)self);
	}

	internal unsafe static GeoPoint* SetNvCoordinates(GeoPoint* self, double iX, double iY)
	{
		*(double*)self = iX;
		*(double*)((ulong)self + 8) = iY;
		return self;
	}

	internal unsafe static NativeString* InitStringFromCString(NativeString* self, sbyte* cstring)
	{
		*(int*)self = 0;
		AssignCString(self, cstring);
		return self;
	}

	internal unsafe static NativeString* InitEmptyString(NativeString* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static NativeString* AssignString(NativeString* self, sbyte* str)
	{
		AssignCString(self, str);
		return self;
	}

	internal unsafe static SharedString* InitGk(SharedString* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Empty array: data pointer, capacity and count are zero, and the word at 12 is 10. No memory
	/// is allocated until a reserve.
	/// </summary>
	internal unsafe static ItemArray* InitEkWithCapacity(ItemArray* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 10;
		return self;
	}

	internal unsafe static void ReleaseEk(ItemArray* self)
	{
		// Delegates to ReleaseEkEntries, which is expected to leave the array empty.
		ReleaseEkEntries(self);
	}

	/// <summary>
	/// Same empty layout as InitEkWithCapacity, for the dataset-entry array released by
	/// ReleaseElEntries.
	/// </summary>
	internal unsafe static DatasetEntryArray* InitElWithCapacity(DatasetEntryArray* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 10;
		return self;
	}

	internal unsafe static void ReleaseEl(DatasetEntryArray* self)
	{
		ReleaseElEntries(self);
	}

	internal unsafe static RecordArray* InitEmWithCapacity(RecordArray* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 10;
		return self;
	}

	internal unsafe static void ReleaseEm(RecordArray* self)
	{
		ReleaseEmEntries(self);
	}

	internal unsafe static ImageInfoArray* InitNeWithCapacity(ImageInfoArray* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 10;
		return self;
	}

	internal unsafe static void ReleaseNe(ImageInfoArray* self)
	{
		ReleaseNeEntries(self);
	}

	internal unsafe static HeapEntryArray* InitOhWithCapacity(HeapEntryArray* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 10;
		return self;
	}

	internal unsafe static void ReleaseOh(HeapEntryArray* self)
	{
		ReleaseOhEntries(self);
	}

	internal unsafe static NativeString.data_info* GetStringDataInfo(NativeString* self, sbyte* data)
	{
		// The string's header sits 12 bytes before its character data. This recovers the header
		// address from a data pointer.
		return (NativeString.data_info*)((ulong)data - 12);
	}

	internal unsafe static SharedString.data_info* GetGkDataInfo(SharedString* self, sbyte* data)
	{
		return (SharedString.data_info*)((ulong)data - 12);
	}

	internal unsafe static NativeString* AssignStringFrom(NativeString* self, NativeString* rhs)
	{
		// Self-assignment is skipped, so AssignStringCopy never sees the same object as both
		// source and target.
		if (self != rhs)
		{
			AssignStringCopy(self, rhs);
		}
		return self;
	}

	internal unsafe static void ReleaseElEntries(DatasetEntryArray* self)
	{
		// A null data pointer skips all teardown. Otherwise each 32-bit count entry, 32 bytes
		// apart, has its members released before the block goes back to free.
		if (*(int*)self != 0)
		{
			int offset;
			uint index = 0u;
			if (0u < (uint)(*(int*)((ulong)self + 8)))
			{
				offset = 0;
				do
				{
					ReleaseDatasetEntryMembers((CMapDatasetEntry*)(offset + *(int*)self));
					index++;
					offset += 32;
				}
				while (index < (uint)(*(int*)((ulong)self + 8)));
			}
			// After this the data pointer, capacity and count are zeroed, but the word at 12 keeps
			// its value, so the array can be reused as empty.
			free((void*)(*(int*)self));
		}
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
	}

	/// <summary>
	/// Returns 1 right away when the capacity at offset 4 already covers n. Otherwise it allocates
	/// n * 16 bytes, moves live items over and returns 1, or returns 0 if malloc gives null. The
	/// count at 8 is never changed.
	/// </summary>
	internal unsafe static int ReserveNeCapacity(ImageInfoArray* self, uint n)
	{
		uint index;
		CImagesInfo.InfoItem* buffer;
		CImagesInfo.InfoItem* item;
		int offset;
		int result = 0;
		if ((uint)(*(int*)((ulong)self + 4)) >= n)
		{
			result = 1;
		}
		else
		{
			*(int*)((ulong)self + 4) = (int)n;
			buffer = (CImagesInfo.InfoItem*)malloc(n * 16);
			if (buffer != null)
			{
				// With no old buffer, the new block is simply adopted and there is nothing to
				// move.
				if (*(int*)self == 0)
				{
					*(CImagesInfo.InfoItem**)self = buffer;
				}
				else
				{
					// Each live item is copy-constructed into the same slot of the new block. For
					// example, with count 3 and n 12, a 192-byte block receives items at offsets
					// 0, 16 and 32.
					index = 0u;
					if (0u < (uint)(*(int*)((ulong)self + 8)))
					{
						do
						{
							offset = (int)index * 16;
							item = (CImagesInfo.InfoItem*)((byte*)buffer + offset);
							bool constructed = false;
							try
							{
								if (item != null)
								{
									CopyConstructInfoItem((void*)item, (void*)(offset + *(int*)self));
								}
								constructed = true;
							}
							finally
							{
								// If CopyConstructInfoItem throws, constructed is still false, so
								// the two-argument delete runs for that slot before the exception
								// propagates.
								if (!constructed)
								{
									delete((void*)item, (void*)((byte*)buffer + index * 16));
								}
							}
							// Flags 0 destroys the old item without freeing it, because its memory
							// belongs to the old block freed afterwards.
							DestroyInfoItem((void*)(offset + *(int*)self), 0u);
							index++;
						}
						while (index < (uint)(*(int*)((ulong)self + 8)));
					}
					free((void*)(*(int*)self));
					*(CImagesInfo.InfoItem**)self = buffer;
				}
				result = 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Growing reserves space, then copy-constructs x into each new slot. Shrinking destroys the
	/// extra items. In every case the count becomes n. The return value is the reserve result when
	/// growing, and 1 otherwise.
	/// </summary>
	internal unsafe static int ResizeNeWithFill(ImageInfoArray* self, uint n, CImagesInfo.InfoItem* x)
	{
		int result = 1;
		uint index;
		ImageInfoArray* sizeField;
		int offset;
		uint fillIndex;
		CImagesInfo.InfoItem* item;
		uint oldSize;
		sizeField = (ImageInfoArray*)((ulong)self + 8);
		oldSize = (uint)(*(int*)sizeField);
		if (oldSize < n)
		{
			result = ReserveNeCapacity(self, n);
			// Reserving leaves the count untouched, so this equals oldSize. For example, size 2
			// and n 5 fill slots 2, 3 and 4 with copies of x.
			fillIndex = (uint)(*(int*)sizeField);
			if (fillIndex < n)
			{
				do
				{
					item = (CImagesInfo.InfoItem*)((int)(fillIndex * 16) + *(int*)self);
					bool constructed = false;
					try
					{
						if (item != null)
						{
							CopyConstructInfoItem((void*)item, (void*)x);
						}
						constructed = true;
					}
					finally
					{
						if (!constructed)
						{
							delete((void*)item, (void*)(*(int*)self + (int)(fillIndex * 16)));
						}
					}
					fillIndex++;
				}
				while (fillIndex < n);
			}
		}
		else if (oldSize > n)
		{
			// Shrinking from 5 to 2 destroys the items at offsets 32, 48 and 64. The loop reads
			// the size field, which is still 5 here, because it is only set to n after the loop.
			index = n;
			if (n < oldSize)
			{
				offset = (int)n * 16;
				do
				{
					DestroyInfoItem((void*)(offset + *(int*)self), 0u);
					index++;
					offset += 16;
				}
				while (index < (uint)(*(int*)sizeField));
			}
		}
		*(int*)sizeField = (int)n;
		return result;
	}

	internal unsafe static void ReleaseNeEntries(ImageInfoArray* self)
	{
		if (*(int*)self != 0)
		{
			int offset;
			uint index = 0u;
			if (0u < (uint)(*(int*)((ulong)self + 8)))
			{
				offset = 0;
				do
				{
					DestroyInfoItem((void*)(offset + *(int*)self), 0u);
					index++;
					offset += 16;
				}
				while (index < (uint)(*(int*)((ulong)self + 8)));
			}
			free((void*)(*(int*)self));
		}
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
	}

	internal unsafe static void ReleaseOhEntries(HeapEntryArray* self)
	{
		// Same teardown pattern as ReleaseNeEntries, but with 80-byte entries.
		if (*(int*)self != 0)
		{
			int offset;
			uint index = 0u;
			if (0u < (uint)(*(int*)((ulong)self + 8)))
			{
				offset = 0;
				do
				{
					DestroyHeapEntry((void*)(offset + *(int*)self), 0u);
					index++;
					offset += 80;
				}
				while (index < (uint)(*(int*)((ulong)self + 8)));
			}
			// This array's block goes back through custom_heap_free, unlike the free used by the
			// other arrays.
			custom_heap_free((void*)(*(int*)self));
		}
		*(int*)self = 0;
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
	}

	internal unsafe static void* DestroyDatasetEntry(CMapDatasetEntry* self, uint flags)
	{
		// Releases the entry's members. Bit 0 of flags additionally frees the entry, and self is
		// returned either way.
		ReleaseDatasetEntryMembers(self);
		if ((flags & 1) != 0)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSearchableName(string name)
	{
		// Returns false for null, for the empty string, for "all" in any case, and for names whose
		// first five characters are "nosub" in any case. So "NoSubway" is false, "Roads" is true,
		// and "nos" is true because it is shorter than five.
		bool result;
		if (name == null)
		{
			result = false;
		}
		else if (name.Length <= 0)
		{
			result = false;
		}
		else if (name.ToLower() == "all")
		{
			result = false;
		}
		else
		{
			result = ((name.Length >= 5 && name.Substring(0, 5).ToLower() == "nosub") ? false : true);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringsEqual(NativeBindings.NativeHandle* str1, sbyte* psz2)
	{
		// Equality means CompareNativeHandle returned exactly 0.
		return CompareNativeHandle(str1, psz2) == 0;
	}

	/// <summary>
	/// True when CompareNativeHandle returns nonzero; StringsEqual is its exact negation.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringsDiffer(NativeBindings.NativeHandle* str1, sbyte* psz2)
	{
		return CompareNativeHandle(str1, psz2) != 0;
	}

	internal unsafe static void* DestroyAtlString(NativeBindings.NativeHandle* self, uint flags)
	{
		// The handle is released first. Bit 0 of flags then also frees the object itself.
		ReleaseNativeHandle(self);
		if ((flags & 1) != 0)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static short GetSearchGroupsValue(SearchGroups* self)
	{
		return *(short*)self;
	}

	internal unsafe static ushort GetSingleMapUnit110(CSingleMapInfo* self)
	{
		return *(ushort*)((ulong)self + 110);
	}

	internal unsafe static ushort GetSingleMapAbsoluteIndex(CSingleMapInfo* self, ushort rel_ind)
	{
		// Adds the base at offset 108 in ushort arithmetic, so a result past 65535 wraps. For
		// example, 65535 + 1 gives 0.
		return (ushort)(*(ushort*)((ulong)self + 108) + rel_ind);
	}

	internal unsafe static ushort GetSingleMapUnit114(CSingleMapInfo* self)
	{
		return *(ushort*)((ulong)self + 114);
	}

	internal unsafe static ushort GetCMapWordAt20(CMapInfo* self)
	{
		return *(ushort*)((ulong)self + 20);
	}

	internal unsafe static ushort GetCMapWordAt12(CMapInfo* self)
	{
		return *(ushort*)((ulong)self + 12);
	}

	internal unsafe static int GetCMapIntAt100(CMapInfo* self)
	{
		return *(int*)((ulong)self + 100);
	}

	internal unsafe static double GetCMapDoubleAt128(CMapInfo* self)
	{
		return *(double*)((ulong)self + 128);
	}

	internal unsafe static double GetCMapScaleValue(CMapInfo* self)
	{
		return *(double*)((ulong)self + 120);
	}

	internal unsafe static D3DXVECTOR4* PassThroughVector4(D3DXVECTOR4* self)
	{
		return self;
	}

	/// <summary>
	/// Three floats, 4 bytes apart. self is returned for chaining.
	/// </summary>
	internal unsafe static D3DXVECTOR3* SetVector3(D3DXVECTOR3* self, float x, float y, float z)
	{
		*(float*)self = x;
		*(float*)((ulong)self + 4) = y;
		*(float*)((ulong)self + 8) = z;
		return self;
	}

	/// <summary>
	/// Four consecutive floats, x through w.
	/// </summary>
	internal unsafe static D3DXVECTOR4* SetVector4(D3DXVECTOR4* self, float x, float y, float z, float w)
	{
		*(float*)self = x;
		*(float*)((ulong)self + 4) = y;
		*(float*)((ulong)self + 8) = z;
		*(float*)((ulong)self + 12) = w;
		return self;
	}

	internal unsafe static int IsCoordinateFlagClear(CoordinateSystemBase* self)
	{
		int result;
		// Returns 1 when the byte at 105 is zero and 0 otherwise, as an int rather than a bool.
		if (*(byte*)((ulong)self + 105) == 0)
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
	/// x at offset 0 and y at offset 4, both ints.
	/// </summary>
	internal unsafe static ScreenPoint* SetScreenPoint(ScreenPoint* self, int x_p, int y_p)
	{
		*(int*)self = x_p;
		*(int*)((ulong)self + 4) = y_p;
		return self;
	}

	/// <summary>
	/// Edges are stored in the order left, top, right, bottom. Nothing orders or checks them.
	/// </summary>
	internal unsafe static ScreenRect* SetScreenRect(ScreenRect* self, int l, int t, int r, int b)
	{
		*(int*)self = l;
		*(int*)((ulong)self + 4) = t;
		*(int*)((ulong)self + 8) = r;
		*(int*)((ulong)self + 12) = b;
		return self;
	}

	internal unsafe static D3DXVECTOR4* GetScreenNodeVector(ScreenNode* self)
	{
		// Interior pointer to the vector stored 8 bytes into the node.
		return (D3DXVECTOR4*)((ulong)self + 8);
	}

	internal unsafe static tag_GPOINT* AsGPointOfBuilding(Building3D* self)
	{
		// Reinterprets the start of the building as a point, so the point's fields are the
		// building's first bytes.
		return (tag_GPOINT*)self;
	}

	internal unsafe static float GetBuildingFloatAt16(Building3D* self)
	{
		return *(float*)((ulong)self + 16);
	}

	internal unsafe static float GetBuildingFloatAt20(Building3D* self)
	{
		return *(float*)((ulong)self + 20);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TileKeyEquals(RasterTileKey* self, RasterTileKey* source_tile)
	{
		bool result;
		// Compares the four words in order and stops at the first mismatch. All four must match
		// for a true result.
		if (*(int*)self == *(int*)source_tile)
		{
			if (*(int*)((ulong)self + 4) == *(int*)((ulong)source_tile + 4))
			{
				if (*(int*)((ulong)self + 8) == *(int*)((ulong)source_tile + 8))
				{
					result = ((*(int*)((ulong)self + 12) == *(int*)((ulong)source_tile + 12)) ? true : false);
					return result;
				}
				result = false;
				return result;
			}
			result = false;
			return result;
		}
		result = false;
		return result;
	}

	internal unsafe static uint GetCacheItemStamp(RasterTileCacheItem* self)
	{
		return (uint)(*(int*)((ulong)self + 20));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLayerRectOrdered(LAYERRECT* rect)
	{
		// True only when the double at 0 is below the one at 8 and the one at 16 is below the one
		// at 24. The comparisons are strict, so equal bounds, or any NaN, give false.
		return (*(double*)((ulong)rect + 16) < *(double*)((ulong)rect + 24) && (*(double*)rect < *(double*)((ulong)rect + 8) ? true : false) ? true : false);
	}

	internal unsafe static uint GetEfSize(CountedArray* self)
	{
		return (uint)(*(int*)((ulong)self + 8));
	}

	internal unsafe static uint GetEhSize(CountedList* self)
	{
		return (uint)(*(int*)((ulong)self + 8));
	}

	internal unsafe static ScreenFrame** GetScreenFramePtrAt(StandardLib.ScreenFrameVector* self, uint _Pos)
	{
		// Begin is at offset 4 and end at 8, with 4-byte elements. A null begin means no elements,
		// so every position counts as out of range.
		uint first = (uint)(*(int*)((ulong)self + 4));
		bool inRange = false;
		if (first != 0)
		{
			int count = (*(int*)((ulong)self + 8) - (int)first) >> 2;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			// An out-of-range position goes to the runtime invalid-parameter handler before the
			// address is computed.
			_invalid_parameter_noinfo();
		}
		return (ScreenFrame**)((int)(_Pos * 4) + *(int*)((ulong)self + 4));
	}

	internal unsafe static uint GetDlSize(StandardLib.RecordVector* self)
	{
		uint first = (uint)(*(int*)((ulong)self + 4));
		int result;
		if (first == 0)
		{
			result = 0;
		}
		else
		{
			// The byte distance is shifted by 4, because these elements are 16 bytes. For example,
			// begin 0x100 and end 0x140 give 4.
			result = (*(int*)((ulong)self + 8) - (int)first) >> 4;
		}
		return (uint)result;
	}

	/// <summary>
	/// Clears the begin, end and third pointer at 4, 8 and 12. The word at offset 0 is left as it
	/// was.
	/// </summary>
	internal unsafe static StandardLib.RasterTileBuffer* InitQtEmpty(StandardLib.RasterTileBuffer* self)
	{
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 0;
		return self;
	}

	internal unsafe static void ReleaseQt(StandardLib.RasterTileBuffer* self)
	{
		// Deletes the whole element block when it exists, then zeroes all three pointers so the
		// buffer reads as empty.
		uint first = (uint)(*(int*)((ulong)self + 4));
		if (first != 0)
		{
			delete((void*)first);
		}
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 0;
	}

	internal unsafe static uint GetQtSize(StandardLib.RasterTileBuffer* self)
	{
		uint first = (uint)(*(int*)((ulong)self + 4));
		int result;
		if (first == 0)
		{
			result = 0;
		}
		else
		{
			// The byte distance is shifted by 2 for 4-byte pointer elements. A null begin reports
			// 0.
			result = (*(int*)((ulong)self + 8) - (int)first) >> 2;
		}
		return (uint)result;
	}

	internal unsafe static RasterTile** GetRasterTileAt(StandardLib.RasterTileBuffer* self, uint _Pos)
	{
		// Same checked indexing as GetScreenFramePtrAt. Position 3 in a buffer of 4 gives begin +
		// 12.
		uint first = (uint)(*(int*)((ulong)self + 4));
		bool inRange = false;
		if (first != 0)
		{
			int count = (*(int*)((ulong)self + 8) - (int)first) >> 2;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (RasterTile**)((int)(_Pos * 4) + *(int*)((ulong)self + 4));
	}

	/// <summary>
	/// Clears the three pointers at 4, 8 and 12. The word at 0 is not touched.
	/// </summary>
	internal unsafe static StandardLib.RasterTileList* InitQuEmpty(StandardLib.RasterTileList* self)
	{
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 0;
		return self;
	}

	internal unsafe static void ReleaseQu(StandardLib.RasterTileList* self)
	{
		// Deletes the block if begin is non-null, then resets all three pointers.
		uint first = (uint)(*(int*)((ulong)self + 4));
		if (first != 0)
		{
			delete((void*)first);
		}
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 0;
	}

	/// <summary>
	/// Empty request buffer: the begin, end and third pointer are zeroed.
	/// </summary>
	internal unsafe static StandardLib.DownloadRequestBuffer* InitQpEmpty(StandardLib.DownloadRequestBuffer* self)
	{
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 0;
		return self;
	}

	internal unsafe static void ReleaseQp(StandardLib.DownloadRequestBuffer* self)
	{
		// Deletes the request block when present, then clears the pointers so GetQpSize16 reports
		// 0.
		uint first = (uint)(*(int*)((ulong)self + 4));
		if (first != 0)
		{
			delete((void*)first);
		}
		*(int*)((ulong)self + 4) = 0;
		*(int*)((ulong)self + 8) = 0;
		*(int*)((ulong)self + 12) = 0;
	}

	internal unsafe static StandardLib.DownloadRequestIterator* MakeQpBeginIterator(StandardLib.DownloadRequestBuffer* self, StandardLib.DownloadRequestIterator* result)
	{
		// The iterator is written as owner at 0 and position at 4, the layout GetIteratorBase
		// reads. The end is checked not to be before the begin.
		uint first = (uint)(*(int*)((ulong)self + 4));
		*(int*)result = 0;
		if ((uint)(*(int*)((ulong)self + 8)) < first)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((ulong)result + 4) = (int)first;
		return result;
	}

	internal unsafe static StandardLib.DownloadRequestIterator* MakeQpEndIterator(StandardLib.DownloadRequestBuffer* self, StandardLib.DownloadRequestIterator* result)
	{
		// End iterator: it holds the owner and the end pointer, and the same begin-not-after-end
		// check runs first.
		uint last = (uint)(*(int*)((ulong)self + 8));
		*(int*)result = 0;
		if ((uint)(*(int*)((ulong)self + 4)) > last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = (int)self;
		*(int*)((ulong)result + 4) = (int)last;
		return result;
	}

	internal unsafe static uint GetQpSize16(StandardLib.DownloadRequestBuffer* self)
	{
		uint first = (uint)(*(int*)((ulong)self + 4));
		int result;
		if (first == 0)
		{
			result = 0;
		}
		else
		{
			// Requests are 16 bytes, so the byte distance is shifted by 4.
			result = (*(int*)((ulong)self + 8) - (int)first) >> 4;
		}
		return (uint)result;
	}

	internal unsafe static DownloadRequest* GetDownloadRequestAt(StandardLib.DownloadRequestBuffer* self, uint _Pos)
	{
		uint first = (uint)(*(int*)((ulong)self + 4));
		bool inRange = false;
		if (first != 0)
		{
			// The position is compared to the 16-byte element count. Position 1 returns begin +
			// 16.
			int count = (*(int*)((ulong)self + 8) - (int)first) >> 4;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (DownloadRequest*)((int)(_Pos * 16) + *(int*)((ulong)self + 4));
	}
}
