/*
 * Reads, writes and resets fixed-offset fields of native road-graph, display and address-search
 * structures by casting pointers and masking bit fields rather than using declared members. Packed
 * edges, packed segment data and segments share one 12-byte header: a 32-bit id or cell number, a
 * 16-bit word, a word with map id in bits 0-6, layer in bits 7-9 and flags in bits 13-14, and two
 * words whose low 13 bits are vertex numbers. Segment add-info is one 32-bit word of bit fields.
 * The list and vector helpers store buffer pointers and begin/end/capacity words as 32-bit ints.
 * The searcher helpers read status words that change outside these calls, and
 * ShutdownAddressSearcher polls one of them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
internal partial class Module1
{
	/// <summary>
	/// Fills all 12 header bytes with 0xFF, so a fresh edge reads id 0xFFFFFFFF, map id 127, layer
	/// 7, both flag bits 1, and start and end vertex 8191, the largest value each field can hold.
	/// </summary>
	internal static unsafe CPackedBaseEdge* InitPackedBaseEdge(CPackedBaseEdge* edge)
	{
		*(int*)edge = -1;
		*(short*)((byte*)edge + 4) = unchecked((short)65535);
		*(short*)((byte*)edge + 6) = unchecked((short)65535);
		*(short*)((byte*)edge + 8) = unchecked((short)65535);
		*(short*)((byte*)edge + 10) = unchecked((short)65535);
		return edge;
	}

	internal static unsafe uint GetBaseEdgeId(CPackedBaseEdge* edge)
	{
		// The id is stored as an int and reinterpreted, so the initial -1 comes back as
		// 4294967295.
		return (uint)(*(int*)edge);
	}

	internal static unsafe ushort GetBaseEdgeFlagWord(CPackedBaseEdge* edge)
	{
		// Returns the whole word at offset 4 unmasked; unlike the word at offset 6, it is not
		// split into fields here.
		return *(ushort*)((byte*)edge + 4);
	}

	internal static unsafe ushort GetBaseEdgeLayerNo(CPackedBaseEdge* edge)
	{
		// Mask 896 keeps bits 7-9 and the shift moves them down, so the layer ranges 0-7; for
		// example word 0x0185 gives 0x0180 >> 7 = 3.
		return (ushort)((uint)(ushort)(*(ushort*)((byte*)edge + 6) & 896) >> 7);
	}

	internal static unsafe ushort GetBaseEdgeMapId(CPackedBaseEdge* edge)
	{
		// The low seven bits hold the map id (0-127); for the word 0x0185 the map id is 5.
		return (ushort)(*(ushort*)((byte*)edge + 6) & 127);
	}

	internal static unsafe ushort GetBaseEdgeStartVrt(CPackedBaseEdge* edge)
	{
		// Only the low 13 bits are the vertex number (0-8191); the top three bits of the word are
		// masked off.
		return (ushort)(*(ushort*)((byte*)edge + 8) & 8191);
	}

	internal static unsafe ushort GetBaseEdgeEndVrt(CPackedBaseEdge* edge)
	{
		return (ushort)(*(ushort*)((byte*)edge + 10) & 8191);
	}

	internal static unsafe int GetBaseEdgeFlagBit13(CPackedBaseEdge* edge)
	{
		// Bits 13 and 14 of the map/layer word are independent one-bit flags, and
		// SwapBaseEdgeVertices exchanges them along with the vertices.
		return *(ushort*)((byte*)edge + 6) >>> 13 & 1;
	}

	internal static unsafe int GetBaseEdgeFlagBit14(CPackedBaseEdge* edge)
	{
		return *(ushort*)((byte*)edge + 6) >>> 14 & 1;
	}

	/// <summary>
	/// 57344 (0xE000) keeps the top three bits and replaces the low 13. new_start_vrt is OR'd in
	/// unmasked, so it must be below 8192 or it would also set the kept bits.
	/// </summary>
	internal static unsafe void SetBaseEdgeStartVrt(CPackedBaseEdge* edge, ushort new_start_vrt)
	{
		*(short*)((byte*)edge + 8) = (short)(*(ushort*)((byte*)edge + 8) & 57344 | (int)new_start_vrt);
	}

	/// <summary>
	/// Same rule as SetBaseEdgeStartVrt, for the word at offset 10.
	/// </summary>
	internal static unsafe void SetBaseEdgeEndVrt(CPackedBaseEdge* edge, ushort new_end_vrt)
	{
		*(short*)((byte*)edge + 10) = (short)(*(ushort*)((byte*)edge + 10) & 57344 | (int)new_end_vrt);
	}

	/// <summary>
	/// 57343 is 0xFFFF without bit 13. The bit is always cleared first and set again only for a
	/// nonzero flag, so any nonzero int counts as true.
	/// </summary>
	internal static unsafe void SetBaseEdgeFlagBit13(CPackedBaseEdge* edge, int flag)
	{
		ushort cleared = (ushort)(*(ushort*)((byte*)edge + 6) & 57343u);
		*(short*)((byte*)edge + 6) = (short)cleared;
		if (flag != 0)
		{
			*(short*)((byte*)edge + 6) = (short)(cleared | 8192);
		}
	}

	/// <summary>
	/// Same pattern for bit 14, using 49151 (0xFFFF without bit 14).
	/// </summary>
	internal static unsafe void SetBaseEdgeFlagBit14(CPackedBaseEdge* edge, int flag)
	{
		ushort cleared = (ushort)(*(ushort*)((byte*)edge + 6) & 49151u);
		*(short*)((byte*)edge + 6) = (short)cleared;
		if (flag != 0)
		{
			*(short*)((byte*)edge + 6) = (short)(cleared | 16384);
		}
	}

	/// <summary>
	/// Reverses the edge: the start and end vertex numbers trade places and flags 13 and 14 trade
	/// places. The top three bits of each vertex word and all other bits stay where they are.
	/// </summary>
	internal static unsafe void SwapBaseEdgeVertices(CPackedBaseEdge* edge)
	{
		ushort startWord = *(ushort*)((byte*)edge + 8);
		ushort startVrt = (ushort)(startWord & 8191u);
		// The flags are read once, before any write, so both original bit values survive the
		// exchange below.
		ushort flags = *(ushort*)((byte*)edge + 6);
		int bit13 = flags >>> 13 & 1;
		// The new start word takes its low 13 bits from endWord and keeps startWord's top bits
		// through the xor-mask-xor step. For example start 0x2005 and end 0x0009 become start
		// 0x2009 and end 0x0005.
		ushort endWord = *(ushort*)((byte*)edge + 10);
		*(short*)((byte*)edge + 8) = (short)((endWord ^ startWord) & 8191 ^ startWord);
		*(short*)((byte*)edge + 10) = (short)((int)(endWord & 57344) | (int)startVrt);
		int bit14 = flags >>> 14 & 1;
		// Bit 13 is cleared and then receives the old bit 14.
		ushort cleared13 = (ushort)(flags & 57343u);
		*(short*)((byte*)edge + 6) = (short)cleared13;
		if (bit14 != 0)
		{
			*(short*)((byte*)edge + 6) = (short)(cleared13 | 8192);
		}
		// Re-reads the word just written, so the new bit 13 is kept while bit 14 receives the old
		// bit 13.
		ushort cleared14 = (ushort)(*(ushort*)((byte*)edge + 6) & 49151u);
		*(short*)((byte*)edge + 6) = (short)cleared14;
		if (bit13 != 0)
		{
			*(short*)((byte*)edge + 6) = (short)(cleared14 | 16384);
		}
	}

	/// <summary>
	/// Only the int at offset 28 is zeroed; the rest of the mode is left as it was.
	/// </summary>
	internal static unsafe SMainQueryMode* InitMainQueryMode(SMainQueryMode* mode)
	{
		*(int*)((byte*)mode + 28) = 0;
		return mode;
	}

	/// <summary>
	/// -513 sets every bit except bit 9, the bit SetSegmentInitFlag writes. A fresh info therefore
	/// has the init flag clear, both matched flags set, the unknown flag set, direction field 3 and
	/// both angles 7.
	/// </summary>
	internal static unsafe CSegmentAddInfo* InitSegmentAddInfo(CSegmentAddInfo* info)
	{
		*(int*)info = -513;
		return info;
	}

	internal static unsafe EAllowedTravelDirection GetAllowedTravelDirection(CSegmentAddInfo* info)
	{
		// The direction occupies bits 3-4, so the cast only ever sees field values 0-3.
		return (EAllowedTravelDirection)(*(int*)info >>> 3 & 3);
	}

	internal static unsafe int GetSegmentMatchedFlag(CSegmentAddInfo* info)
	{
		return *(int*)info >>> 7 & 1;
	}

	internal static unsafe int GetSegmentAltMatchedFlag(CSegmentAddInfo* info)
	{
		return *(int*)info >>> 8 & 1;
	}

	internal static unsafe int GetSegmentUnknownFlag(CSegmentAddInfo* info)
	{
		return *(int*)info >>> 18 & 1;
	}

	internal static unsafe EEdgeAngle GetSegmentStartAngle(CSegmentAddInfo* info)
	{
		// The start angle is bits 12-14 and the end angle bits 15-17, three bits each (0-7).
		return (EEdgeAngle)(*(int*)info >>> 12 & 7);
	}

	internal static unsafe EEdgeAngle GetSegmentEndAngle(CSegmentAddInfo* info)
	{
		return (EEdgeAngle)(*(int*)info >>> 15 & 7);
	}

	/// <summary>
	/// Rewrites the info in place: swaps matched bits 7 and 8, remaps the direction field, and
	/// swaps the start and end angles unless bit 18 is set.
	/// </summary>
	internal static unsafe void NormalizeSegmentAddInfo(CSegmentAddInfo* info)
	{
		uint bits = (uint)(*(int*)info);
		// altMatched is taken from the original word so it is not lost when bit 8 is overwritten
		// next.
		uint altMatched = bits >> 8 & 1u;
		// Mask -257 clears bit 8, which then receives the old bit 7.
		uint swapped = (uint)(int)((uint)(*(int*)info & -257) | ((bits >> 7 & 1u) << 8));
		*(int*)info = (int)swapped;
		// The next write clears bit 7 (4294967167 is every bit but 7) and stores the old bit 8
		// there.
		uint matched = (uint)((altMatched != 0 ? 1 : 0));
		*(int*)((byte*)info + 0) = (int)((swapped & 4294967167u) | matched << 7);
		// The direction is read after the matched bits change. ALLOWED_TRAVEL_TO becomes field
		// value 1 (-17 clears bit 4, then bit 3 is set), ALLOWED_TRAVEL_FROM becomes 0 (-25 clears
		// bits 3-4), and any other value is left alone.
		if ((EAllowedTravelDirection)(*(int*)info >>> 3 & 3) == EAllowedTravelDirection.ALLOWED_TRAVEL_TO)
		{
			*(int*)((byte*)info + 0) = (*(int*)info & -17 | 8);
		}
		else if ((EAllowedTravelDirection)(*(int*)info >>> 3 & 3) == EAllowedTravelDirection.ALLOWED_TRAVEL_FROM)
		{
			*(int*)((byte*)info + 0) &= -25;
		}
		// current keeps both original angles before either is overwritten; when bit 18 is set, the
		// angles stay unchanged.
		uint current = (uint)(*(int*)info);
		// -290817 clears bits 12-14 and 18 (bit 18 is already zero here) before the old end angle
		// goes in. -229377 clears bits 15-17 for the old start angle. For example start 2, end 5
		// becomes start 5, end 2.
		if ((current & 262144u) == 0u)
		{
			*(int*)((byte*)info + 0) = (int)(((int)(current >>> 15 & 7u) << 12 | *(int*)info & -290817) & -229377);
			*(int*)((byte*)info + 0) = (*(int*)info | (int)((uint)(current >>> 12 & 7u) << 15));
		}
	}

	/// <summary>
	/// Mask -25 clears bits 3-4 before the shift. dir_tr is not masked, so a value above 3 would
	/// reach bit 5 and above.
	/// </summary>
	internal static unsafe void SetAllowedTravelDirection(CSegmentAddInfo* info, EAllowedTravelDirection dir_tr)
	{
		*(int*)info = (*(int*)info & -25 | (int)dir_tr << 3);
	}

	internal static unsafe void SetSegmentMatchedFlag(CSegmentAddInfo* info, int is_matched)
	{
		// Turns any nonzero int into 1 before shifting it into bit 7; SetSegmentAltMatchedFlag
		// does the same for bit 8.
		uint bit = (uint)((is_matched != 0) ? 1 : 0);
		*(int*)info = (*(int*)info & -129 | (int)(bit << 7));
	}

	internal static unsafe void SetSegmentAltMatchedFlag(CSegmentAddInfo* info, int is_matched)
	{
		uint bit = (uint)((is_matched != 0) ? 1 : 0);
		*(int*)info = (*(int*)info & -257 | (int)(bit << 8));
	}

	/// <summary>
	/// Bit 9 is the only bit InitSegmentAddInfo leaves clear, so only this setter changes it from
	/// its initial state.
	/// </summary>
	internal static unsafe void SetSegmentInitFlag(CSegmentAddInfo* info, int is_init)
	{
		uint bit = (uint)((is_init != 0) ? 1 : 0);
		*(int*)info = (*(int*)info & -513 | (int)(bit << 9));
	}

	internal static unsafe void SetSegmentUnknownFlag(CSegmentAddInfo* info, int is_unknown)
	{
		uint bit = (uint)((is_unknown != 0) ? 1 : 0);
		*(int*)info = (*(int*)info & -262145 | (int)(bit << 18));
	}

	/// <summary>
	/// Clears bits 12-14 and bit 18 (-290817) and bits 15-17 (-229377) before inserting both
	/// angles. Setting the angles therefore also resets the unknown flag to 0, and each angle must
	/// fit in three bits.
	/// </summary>
	internal static unsafe void SetSegmentAngles(CSegmentAddInfo* info, EEdgeAngle st, EEdgeAngle en)
	{
		*(int*)info = ((int)st << 12 | *(int*)info & -290817) & -229377 | (int)en << 15;
	}

	/// <summary>
	/// Shifts right by offset (taken mod 32) and keeps the low bits_qty bits with the mask
	/// ~(MaxValue &lt;&lt; bits_qty). For example offset 12 with bits_qty 3 yields the same value
	/// as GetSegmentStartAngle.
	/// </summary>
	internal static unsafe uint ReadSegmentBits(CSegmentAddInfo* info, byte offset, byte bits_qty)
	{
		return (uint)(*(int*)info >>> (int)(offset & 31)) & ~(uint.MaxValue << (int)bits_qty);
	}

	/// <summary>
	/// Clears the bits_qty-wide window at offset, then ORs in new_value shifted into place.
	/// new_value is not masked, so it must fit the window. For example offset 3, bits_qty 2 builds
	/// mask -25, and new_value 1 sets the direction field to 1.
	/// </summary>
	internal static unsafe void WriteSegmentBits(CSegmentAddInfo* info, uint new_value, byte offset, byte bits_qty)
	{
		*(int*)info = (~(~(-1 << (int)bits_qty) << (int)offset) & *(int*)info | (int)(new_value << (int)offset));
	}

	/// <summary>
	/// Both 32-bit words of the node start as -1.
	/// </summary>
	internal static unsafe CNode* InitGraphNode(CNode* node)
	{
		*(int*)node = -1;
		*(int*)((byte*)node + 4) = -1;
		return node;
	}

	/// <summary>
	/// Packed segment data uses the same header layout as the packed edge: cell number at 0, number
	/// in cell at 4, map id and layer in the word at 6.
	/// </summary>
	internal static unsafe ushort GetPackedSegmentMapId(CPackedSegmentData* data)
	{
		return (ushort)(*(ushort*)((byte*)data + 6) & 127);
	}

	internal static unsafe ushort GetPackedSegmentLayerNo(CPackedSegmentData* data)
	{
		return (ushort)((uint)(ushort)(*(ushort*)((byte*)data + 6) & 896) >> 7);
	}

	internal static unsafe uint GetPackedSegmentCellNumber(CPackedSegmentData* data)
	{
		return (uint)(*(int*)data);
	}

	internal static unsafe ushort GetPackedSegmentNumberInCell(CPackedSegmentData* data)
	{
		return *(ushort*)((byte*)data + 4);
	}

	/// <summary>
	/// A segment is 32 bytes, matching the stride GetSegmentAt uses. The 12-byte header is filled
	/// with 0xFF, the two 8-byte pairs at 12 and 20 are set to -1, and the add-info word at 28 is
	/// set to -513, exactly as InitSegmentAddInfo does.
	/// </summary>
	internal static unsafe CSegment* InitMapSegment(CSegment* segment)
	{
		*(int*)segment = -1;
		*(short*)((byte*)segment + 4) = unchecked((short)65535);
		*(short*)((byte*)segment + 6) = unchecked((short)65535);
		*(short*)((byte*)segment + 8) = unchecked((short)65535);
		*(short*)((byte*)segment + 10) = unchecked((short)65535);
		*(int*)((byte*)segment + 12) = -1;
		*(int*)((byte*)segment + 12 + 4) = -1;
		*(int*)((byte*)segment + 20) = -1;
		*(int*)((byte*)segment + 20 + 4) = -1;
		*(int*)((byte*)segment + 28) = -513;
		return segment;
	}

	/// <summary>
	/// Writes the same 32-byte pattern as InitMapSegment.
	/// </summary>
	internal static unsafe CPackedSegmentData* InitPackedSegmentData(CPackedSegmentData* data)
	{
		*(int*)data = -1;
		*(short*)((byte*)data + 4) = unchecked((short)65535);
		*(short*)((byte*)data + 6) = unchecked((short)65535);
		*(short*)((byte*)data + 8) = unchecked((short)65535);
		*(short*)((byte*)data + 10) = unchecked((short)65535);
		*(int*)((byte*)data + 12) = -1;
		*(int*)((byte*)data + 12 + 4) = -1;
		*(int*)((byte*)data + 20) = -1;
		*(int*)((byte*)data + 20 + 4) = -1;
		*(int*)((byte*)data + 28) = -513;
		return data;
	}

	/// <summary>
	/// The ext info wraps a segment at offset 4. The int before it is zeroed, the segment gets the
	/// InitMapSegment pattern, and the ints at 36 and 40 and the byte at 50 are zeroed; bytes 44-49
	/// are not written.
	/// </summary>
	internal static unsafe SSegExtInfo* InitSegmentExtInfo(SSegExtInfo* extInfo)
	{
		*(int*)extInfo = 0;
		CSegment* segment = (CSegment*)((byte*)extInfo + 4);
		*(int*)segment = -1;
		*(short*)((byte*)segment + 4) = unchecked((short)65535);
		*(short*)((byte*)segment + 6) = unchecked((short)65535);
		*(short*)((byte*)segment + 8) = unchecked((short)65535);
		*(short*)((byte*)segment + 10) = unchecked((short)65535);
		*(int*)((byte*)segment + 12) = -1;
		*(int*)((byte*)segment + 12 + 4) = -1;
		*(int*)((byte*)segment + 20) = -1;
		*(int*)((byte*)segment + 20 + 4) = -1;
		*(int*)((byte*)segment + 28) = -513;
		*(int*)((byte*)extInfo + 36) = 0;
		*(int*)((byte*)extInfo + 40) = 0;
		*(sbyte*)((byte*)extInfo + 50) = 0;
		return extInfo;
	}

	/// <summary>
	/// The container embeds a SegmentList at offset 4, so this matches FreeSegmentList on that
	/// list. The buffer is freed only if non-null, then all three words are zeroed, so a second
	/// clear frees nothing.
	/// </summary>
	internal static unsafe void ClearSegmentContainer(CSegmentsContainerDyna* container)
	{
		uint buffer = (uint)(*(int*)((byte*)container + 4));
		if (buffer != 0u)
		{
			free(buffer);
		}
		*(int*)((byte*)container + 4) = 0;
		*(int*)((byte*)container + 4 + 4) = 0;
		*(int*)((byte*)container + 4 + 8) = 0;
	}

	internal static unsafe uint GetSegmentContainerCount(CSegmentsContainerDyna* container)
	{
		// The count at container offset 12 is the embedded list's count word (list offset 8).
		return (uint)(*(int*)((byte*)container + 12));
	}

	internal static unsafe int IndexOfSegment(CSegmentsContainerDyna* container, CSegment* segment)
	{
		return eyf((SegmentList*)((byte*)container + 4), segment);
	}

	internal static unsafe CSegment* GetSegmentAt(CSegmentsContainerDyna* container, uint i)
	{
		// Does no bounds check: i is scaled by the 32-byte segment size and added to the buffer
		// address held as a 32-bit int, so callers must keep i below the count.
		return (CSegment*)((int)(i * 32u) + *(int*)((byte*)container + 4));
	}

	internal static unsafe CSegment* GetSegmentByOffset(CSegmentsContainerDyna* container, uint i)
	{
		return (CSegment*)((int)(i * 32u) + *(int*)((byte*)container + 4));
	}

	/// <summary>
	/// Returns the raw buffer, which is null for a cleared container.
	/// </summary>
	internal static unsafe CSegment* GetSegmentBuffer(CSegmentsContainerDyna* container)
	{
		return (CSegment*)(*(int*)((byte*)container + 4));
	}

	internal static unsafe ushort GetCommonObjectCode(CCommonObjInfo* info)
	{
		return *(ushort*)((byte*)info + 42);
	}

	internal static unsafe ushort ReadSegMapId(CSegment* seg)
	{
		return (ushort)(*(ushort*)((byte*)seg + 6) & 127);
	}

	internal static unsafe ushort ReadSegLayerNo(CSegment* seg)
	{
		return (ushort)((uint)(ushort)(*(ushort*)((byte*)seg + 6) & 896) >> 7);
	}

	internal static unsafe uint ReadSegCellNumber(CSegment* seg)
	{
		return (uint)(*(int*)seg);
	}

	internal static unsafe ushort ReadSegNumberInCell(CSegment* seg)
	{
		return *(ushort*)((byte*)seg + 4);
	}

	internal static unsafe ushort GetSegMapID(CSegment* seg)
	{
		return (ushort)(*(ushort*)((byte*)seg + 6) & 127);
	}

	internal static unsafe ushort GetSegLayNo(CSegment* seg)
	{
		return (ushort)((uint)(ushort)(*(ushort*)((byte*)seg + 6) & 896) >> 7);
	}

	internal static unsafe uint GetSegCellNumber(CSegment* seg)
	{
		return (uint)(*(int*)seg);
	}

	internal static unsafe ushort GetSegNumberInCell(CSegment* seg)
	{
		return *(ushort*)((byte*)seg + 4);
	}

	internal static unsafe void ResetSegmentExtInfo(SSegExtInfo* extInfo)
	{
	}

	internal static unsafe uint GetSegmentListCount(SegmentList* list)
	{
		// The count is the third word and the buffer is the first, unlike PointList and
		// PointArray, which keep their buffer at offset 4.
		return (uint)(*(int*)((byte*)list + 8));
	}

	internal static unsafe CSegment* GetSegmentListItemAt(SegmentList* list, uint pos)
	{
		// Uses the same unchecked 32-byte stride as GetSegmentAt, starting from the list's first
		// word.
		return (CSegment*)((int)(pos * 32u) + *(int*)list);
	}

	internal static unsafe CSegment* GetSegmentListItemByPos(SegmentList* list, uint pos)
	{
		return (CSegment*)((int)(pos * 32u) + *(int*)list);
	}

	internal static unsafe CSegment* GetSegmentListBuffer(SegmentList* list)
	{
		return (CSegment*)(*(int*)list);
	}

	/// <summary>
	/// Starts with a null buffer and zero count. The fourth word starts at 10, and neither
	/// FreeSegmentList nor ReleaseSegmentList changes it.
	/// </summary>
	internal static unsafe SegmentList* InitSegmentList(SegmentList* list)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
		*(int*)((byte*)list + 12) = 10;
		return list;
	}

	/// <summary>
	/// Frees the buffer only when non-null and zeroes the first three words, so a freed list reads
	/// as empty and a repeat call frees nothing.
	/// </summary>
	internal static unsafe void FreeSegmentList(SegmentList* list)
	{
		uint buffer = (uint)(*(int*)list);
		if (buffer != 0u)
		{
			free(buffer);
		}
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
	}

	internal static unsafe void ReleaseSegmentList(SegmentList* list)
	{
		uint buffer = (uint)(*(int*)list);
		if (buffer != 0u)
		{
			free(buffer);
		}
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
	}

	/// <summary>
	/// Bit 0 of flags decides whether the segment memory is deleted. The pointer is returned either
	/// way and must not be used after a delete.
	/// </summary>
	internal static unsafe void* DeleteSegmentBuffer(CSegment* segment, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			delete(segment);
		}
		return segment;
	}

	internal static unsafe MAP_TYPE GetSingleMapType(CSingleMapInfo* mapInfo)
	{
		return (MAP_TYPE)(*(int*)((byte*)mapInfo + 488));
	}

	internal static unsafe LAYERRECT* GetSingleMapLayerRect(CSingleMapInfo* mapInfo)
	{
		// Returns an address inside mapInfo, not a copy, so it is usable only while mapInfo is.
		return (LAYERRECT*)((byte*)mapInfo + 264);
	}

	internal static unsafe SCALE_VALUE* ResetScaleValue(SCALE_VALUE* scale)
	{
		*(double*)scale = 0.0;
		return scale;
	}

	internal static unsafe CTopoAccess* GetDispMapTopoAccess(CDispMapManager* manager)
	{
		return gpl(*(int*)((byte*)manager + 8));
	}

	/// <summary>
	/// Zeroes the two doubles, the short at 16 and the int at 20; ReleaseTopoLevelOptions later
	/// checks that int at 20.
	/// </summary>
	internal static unsafe TopoLevelOptions* InitTopoLevelOptions(TopoLevelOptions* options)
	{
		*(double*)options = 0.0;
		*(double*)((byte*)options + 8) = 0.0;
		*(short*)((byte*)options + 16) = 0;
		*(int*)((byte*)options + 20) = 0;
		return options;
	}

	internal static unsafe void ReleaseTopoLevelOptions(TopoLevelOptions* options)
	{
		// Only a nonzero value at offset 20 is passed to ght, and the field keeps its value
		// afterwards.
		uint buffer = (uint)(*(int*)((byte*)options + 20));
		if (buffer != 0u)
		{
			ght(buffer);
		}
	}

	internal static unsafe int GetTopoLevelOptionsFlags(TopoLevelOptions* options)
	{
		return *(int*)((byte*)options + 44);
	}

	internal static void SetElevationAxis(double new_elev_axagg)
	{
		// Writes the static czo, which is held once for the process rather than per object.
		czo = new_elev_axagg;
	}

	internal static unsafe uint GetPointListCount(PointList* list)
	{
		// PointList keeps its count at offset 8 and its buffer at 4; GetPointListItemAt indexes
		// 4-byte items without a range check.
		return (uint)(*(int*)((byte*)list + 8));
	}

	internal static unsafe uint* GetPointListItemAt(PointList* list, uint index)
	{
		return (uint*)((int)(index * 4u) + *(int*)((byte*)list + 4));
	}

	internal static unsafe ScreenIcon* GetScreenIconOf(PointDisplayObject* displayObject)
	{
		// Returns an address 16 bytes into the display object, not a copy.
		return (ScreenIcon*)((byte*)displayObject + 16);
	}

	internal static unsafe DisplayNodeList* GetDisplayNodeHeader(UserDisplayData* data)
	{
		return (DisplayNodeList*)((byte*)data + 8);
	}

	internal static unsafe void* DeleteUserDisplayData(UserDisplayData* data, uint flags)
	{
		// hhd runs on every call; bit 0 of flags adds the delete, after which the returned pointer
		// is stale.
		hhd(data);
		if ((flags & 1u) != 0u)
		{
			delete(data);
		}
		return data;
	}

	/// <summary>
	/// Strips a trailing underscore followed by 14 digits. "abc_12345678901234" (length 18,
	/// underscore at 3 = 18 - 15) returns "abc", while "abc_1234" and "abc_1234567890123x" come
	/// back unchanged.
	/// </summary>
	internal static string TrimTimestampSuffix(string name)
	{
		int separator = name.LastIndexOf('_');
		// A name with no underscore, or one starting with it, is kept as is, and the length test
		// requires exactly 14 characters after the underscore.
		if (separator <= 0 || separator != name.Length - 15)
		{
			return name;
		}
		string suffix = name.Substring(separator + 1);
		int i = 0;
		while (i < suffix.Length)
		{
			char c = suffix[i];
			// Any character outside '0'-'9', including other Unicode digits, leaves the name
			// unchanged.
			if (c < '0' || c > '9')
			{
				return name;
			}
			i++;
		}
		// separator is above 0 here, so the result is never empty.
		return name.Substring(0, separator);
	}

	/// <summary>
	/// Zeroes the pointer slot at offset 8, so GetDisplayNodeObject returns null until the slot is
	/// set again.
	/// </summary>
	internal static unsafe void ResetDisplayNodeHeader(DisplayNodeList* list)
	{
		*(int*)((byte*)list + 8) = 0;
	}

	internal static unsafe PointDisplayObject* GetDisplayNodeObject(DisplayNodeList* list)
	{
		return *(PointDisplayObject**)((byte*)list + 8);
	}

	internal static unsafe uint GetPointArrayCount(PointArray* points)
	{
		// PointArray keeps its count at 8 and buffer at 4; GetPointArrayItemAt indexes 16-byte
		// tag_GPOINT items without a range check.
		return (uint)(*(int*)((byte*)points + 8));
	}

	internal static unsafe tag_GPOINT* GetPointArrayItemAt(PointArray* points, uint index)
	{
		return (tag_GPOINT*)((int)(index * 16u) + *(int*)((byte*)points + 4));
	}

	internal static unsafe void* DeleteDisplayNode(DisplayNodeList.Node* node, uint flags)
	{
		// The node is passed to hgz as a PointDisplayObject pointer, so the node must begin with
		// that object. delete follows only when bit 0 of flags is set.
		hgz((PointDisplayObject*)node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}

	internal static unsafe void ReleaseDisplayNode(DisplayNodeList.Node* node)
	{
		// Makes the same hgz call as DeleteDisplayNode but does not free the node.
		hgz((PointDisplayObject*)node);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetAddressSearchHasResults(AddressSearcherImpl.AddressSearcherMain* searcher, bool* is_finished)
	{
		// is_finished is optional; when given, it is set true if the searcher's first int is zero.
		// The return value is true when the int at offset 4 is positive, the word
		// ShutdownAddressSearcher waits on.
		if (is_finished != null)
		{
			*is_finished = *(int*)searcher == 0;
		}
		return *(int*)((byte*)searcher + 4) > 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAddressSearchStopped(AddressSearcherImpl.AddressSearcherMain* searcher)
	{
		// The address searcher's stop byte is at offset 12; the places searcher keeps its stop
		// byte at 8.
		return *(byte*)((byte*)searcher + 12) != 0;
	}

	internal static unsafe void* GetAddressSearchDataPtr(AddressSearcherImpl.AddressSearcherMain* searcher)
	{
		return *(void**)((byte*)searcher + 28);
	}

	internal static unsafe int GetAddressSearchFoundCount(AddressSearcherImpl.AddressSearcherMain* searcher)
	{
		return *(int*)((byte*)searcher + 16);
	}

	internal static unsafe int GetAddressSearchTotalCount(AddressSearcherImpl.AddressSearcherMain* searcher)
	{
		return *(int*)((byte*)searcher + 20);
	}

	internal static unsafe AddressSearcherImpl.AddressInfoVec* GetAddressSearchResultVec(AddressSearcherImpl.AddressSearcherMain* searcher)
	{
		return *(AddressSearcherImpl.AddressInfoVec**)((byte*)searcher + 40);
	}

	/// <summary>
	/// Stores the constant 2 in the int at offset 64, inside one 72-byte element as laid out by
	/// GetAdvVecItemAt.
	/// </summary>
	internal static unsafe void SetAddressInfoStatus(AddressSearcherImpl.AddressInfo* info)
	{
		*(int*)((byte*)info + 64) = 2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetPlacesSearchHasResults(AddressSearcherImpl.PlacesSearcherMain* searcher, bool* is_finished)
	{
		// Same contract as GetAddressSearchHasResults, but the places searcher keeps its finished
		// word at 12 and its result word at 16.
		if (is_finished != null)
		{
			*is_finished = *(int*)((byte*)searcher + 12) == 0;
		}
		return *(int*)((byte*)searcher + 16) > 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPlacesSearchStopped(AddressSearcherImpl.PlacesSearcherMain* searcher)
	{
		return *(byte*)((byte*)searcher + 8) != 0;
	}

	internal static unsafe void* GetPlacesSearchDataPtr(AddressSearcherImpl.PlacesSearcherMain* searcher)
	{
		return *(void**)((byte*)searcher + 28);
	}

	internal static unsafe int GetPlacesSearchFoundCount(AddressSearcherImpl.PlacesSearcherMain* searcher)
	{
		return *(int*)((byte*)searcher + 20);
	}

	internal static unsafe int GetPlacesSearchTotalCount(AddressSearcherImpl.PlacesSearcherMain* searcher)
	{
		return *(int*)((byte*)searcher + 24);
	}

	internal static unsafe AddressSearcher.AddressInfo* InitAddressInfoStrings(AddressSearcher.AddressInfo* info)
	{
		// The string buffer starts 4 bytes into the info. Its begin, end and capacity words at
		// buffer offsets 4, 8 and 12 are zeroed without freeing anything.
		StandardLib.NativeBuffer* buffer = (StandardLib.NativeBuffer*)((byte*)info + 4);
		*(int*)((byte*)buffer + 4) = 0;
		*(int*)((byte*)buffer + 8) = 0;
		*(int*)((byte*)buffer + 12) = 0;
		return info;
	}

	internal static unsafe void ReleaseAddressInfoStrings(AddressSearcher.AddressInfo* info)
	{
		StandardLib.NativeBuffer* buffer = (StandardLib.NativeBuffer*)((byte*)info + 4);
		// Deletes the storage only if begin is non-null, then zeroes all three words, so a second
		// call deletes nothing.
		uint storage = (uint)(*(int*)((byte*)buffer + 4));
		if (storage != 0u)
		{
			delete(storage);
		}
		*(int*)((byte*)buffer + 4) = 0;
		*(int*)((byte*)buffer + 8) = 0;
		*(int*)((byte*)buffer + 12) = 0;
	}

	/// <summary>
	/// Sets the byte at offset 8 first, which makes IsAddressSearcherEmpty return false from then
	/// on. It then waits on the address engine if one exists; the places engine is waited on only
	/// when no address engine is attached.
	/// </summary>
	internal static unsafe void ShutdownAddressSearcher(AddressSearcher* searcher)
	{
		*(sbyte*)((byte*)searcher + 8) = 1;
		uint addressMain = (uint)(*(int*)searcher);
		if (addressMain != 0u)
		{
			AddressSearcherImpl.AddressSearcherMain* main = (AddressSearcherImpl.AddressSearcherMain*)addressMain;
			// Waits only if the result word at 4 is still zero and the words at 28 and 32 are both
			// nonzero; otherwise it returns at once.
			if (*(int*)((byte*)main + 4) == 0 && *(int*)((byte*)main + 32) != 0 && *(int*)((byte*)main + 28) != 0)
			{
				// Atomically increments the first word, then polls every 10 ms until the word at 4
				// becomes nonzero. There is no timeout, so this blocks until that word changes.
				InterlockedIncrement((int*)main);
				do
				{
					Sleep(10u);
				}
				while (*(int*)((byte*)main + 4) == 0);
			}
		}
		else
		{
			uint placesMain = (uint)(*(int*)((byte*)searcher + 4));
			if (placesMain != 0u)
			{
				WaitForReady((AddressSearcherImpl.PlacesSearcherMain*)placesMain);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryGetFullDescription(AddressSearcher* searcher, uint index, FULLDESCR** descr, uint* num)
	{
		uint addressMain = (uint)(*(int*)searcher);
		// Returns false without touching num when there is no address engine or descr is null. num
		// itself is not checked and must be writable when both are present.
		if (addressMain != 0u && descr != null)
		{
			uint found = fqo(addressMain, index, descr);
			*(int*)num = (int)found;
			// Returns true when fqo reports a nonzero value, which is also stored in num.
			return found != 0;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryGetGPoint(AddressSearcher* searcher, uint index, tag_GPOINT* res)
	{
		uint addressMain = (uint)(*(int*)searcher);
		// Only the address engine is consulted; without one, fqp is not called and the result is
		// false. TryGetConnectAddress follows the same rule with fqq.
		return addressMain != 0 && fqp(addressMain, index, res);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryGetConnectAddress(AddressSearcher* searcher, uint index, SConnectAddressInput* addr)
	{
		uint addressMain = (uint)(*(int*)searcher);
		return addressMain != 0 && fqq(addressMain, index, addr);
	}

	internal static unsafe void* DeletePlacesSearcherMain(AddressSearcherImpl.PlacesSearcherMain* searcher, uint flags)
	{
		fid(searcher);
		if ((flags & 1u) != 0u)
		{
			delete(searcher);
		}
		return searcher;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAddressSearcherEmpty(AddressSearcher* searcher)
	{
		// Returns true while the byte at offset 8 is zero; ShutdownAddressSearcher sets that byte
		// to 1.
		return *(byte*)((byte*)searcher + 8) == 0;
	}

	internal static unsafe void ResetAddressSearcher(AddressSearcher* searcher)
	{
		// Tears down both engines, running fqi or fid before each delete, and nulls each slot even
		// if it was already null, so a repeat call only rewrites zeros.
		AddressSearcherImpl.AddressSearcherMain* addressMain = *(AddressSearcherImpl.AddressSearcherMain**)searcher;
		AddressSearcherImpl.PlacesSearcherMain* placesMain;
		if (addressMain != null)
		{
			fqi(addressMain);
			delete(addressMain);
		}
		*(int*)searcher = 0;
		placesMain = *(AddressSearcherImpl.PlacesSearcherMain**)((byte*)searcher + 4);
		if (placesMain != null)
		{
			fid(placesMain);
			delete(placesMain);
		}
		*(int*)((byte*)searcher + 4) = 0;
	}

	internal static unsafe void* DeleteAddressSearcherMain(AddressSearcherImpl.AddressSearcherMain* searcher, uint flags)
	{
		fqi(searcher);
		if ((flags & 1u) != 0u)
		{
			delete(searcher);
		}
		return searcher;
	}

	/// <summary>
	/// Copies one vector of 4-byte elements into another. Self-assignment returns at once and an
	/// empty source goes to fbq; otherwise one of three paths is chosen by comparing the source
	/// count with the target's size and capacity.
	/// </summary>
	internal static unsafe StandardLib.NativeBuffer* AssignAddressInfoVec(StandardLib.NativeBuffer* target, StandardLib.NativeBuffer* _Right)
	{
		if (target != _Right)
		{
			uint rightBegin = (uint)(*(int*)((byte*)_Right + 4));
			if (rightBegin != 0u)
			{
				uint rightEnd = (uint)(*(int*)((byte*)_Right + 8));
				// The byte difference shifted right by 2 gives the element count; 12 bytes apart
				// means 3 elements.
				int rightCount = (int)((rightEnd - rightBegin >> 2));
				if (rightCount != 0)
				{
					uint targetBegin = (uint)(*(int*)((byte*)target + 4));
					int targetSize;
					if (targetBegin == 0u)
					{
						targetSize = 0;
					}
					else
					{
						targetSize = (int)(*(int*)((byte*)target + 8) - targetBegin >> 2);
					}
					// If the source fits in the current size, its elements are copied over the
					// start of the target and end becomes begin + count*4. A 5-element target
					// given 3 elements ends with 3.
					if ((uint)rightCount <= (uint)targetSize)
					{
						fei(rightBegin, rightEnd, targetBegin);
						*(int*)((byte*)target + 8) = (*(int*)((byte*)target + 4) + ((*(int*)((byte*)_Right + 8) - *(int*)((byte*)_Right + 4) >> 2) << 2));
					}
					else
					{
						int targetCapacity;
						if (targetBegin == 0u)
						{
							targetCapacity = 0;
						}
						else
						{
							targetCapacity = (int)(*(int*)((byte*)target + 12) - targetBegin >> 2);
						}
						// If the source fits the capacity but not the size, the range from
						// rightBegin to copyEnd (duc(target) elements) is copied over the existing
						// elements. fej then takes the rest of the source and the current end, and
						// its result becomes the new end.
						if ((uint)rightCount <= (uint)targetCapacity)
						{
							uint copyEnd = duc(target) * 4u;
							copyEnd += rightBegin;
							fei(rightBegin, (uint)((int)copyEnd), targetBegin);
							*(int*)((byte*)target + 8) = fej(target, (uint)((int)copyEnd), *(int*)((byte*)_Right + 8), *(int*)((byte*)target + 8));
						}
						else
						{
							// If the source exceeds the capacity, the old storage is deleted
							// before dvj is called with duc(_Right). Only when dvj returns true
							// does fej copy the whole source and set the end.
							if (targetBegin != 0u)
							{
								delete(targetBegin);
							}
							if (dvj(target, duc(_Right)))
							{
								*(int*)((byte*)target + 8) = fej(target, *(int*)((byte*)_Right + 4), *(int*)((byte*)_Right + 8), *(int*)((byte*)target + 4));
							}
						}
					}
				}
				else
				{
					// A source whose buffer holds no elements gets the same fbq call as a source
					// with no buffer.
					fbq(target);
				}
			}
			else
			{
				fbq(target);
			}
		}
		return target;
	}

	/// <summary>
	/// Same three-way assignment as AssignAddressInfoVec, but for 12-byte elements: counts come
	/// from dividing byte spans by 12, and the helpers are dzf, fek, duj and dvs.
	/// </summary>
	internal static unsafe StandardLib.DescrVector* AssignFullDescriptionVec(StandardLib.DescrVector* target, StandardLib.DescrVector* _Right)
	{
		if (target != _Right)
		{
			uint rightBegin = (uint)(*(int*)((byte*)_Right + 4));
			if (rightBegin != 0u)
			{
				uint rightEnd = (uint)(*(int*)((byte*)_Right + 8));
				// For example, 36 bytes between begin and end gives 3 elements.
				int rightCount = (int)(rightEnd - rightBegin) / 12;
				if (rightCount != 0)
				{
					uint targetBegin = (uint)(*(int*)((byte*)target + 4));
					int targetSize;
					if (targetBegin == 0u)
					{
						targetSize = 0;
					}
					else
					{
						targetSize = (int)(*(int*)((byte*)target + 8) - targetBegin) / 12;
					}
					if ((uint)rightCount <= (uint)targetSize)
					{
						dzf(rightBegin, rightEnd, targetBegin);
						*(int*)((byte*)target + 8) = (*(int*)((byte*)target + 4) + ((*(int*)((byte*)_Right + 8) - *(int*)((byte*)_Right + 4)) / 12 * 12));
					}
					else
					{
						int targetCapacity;
						if (targetBegin == 0u)
						{
							targetCapacity = 0;
						}
						else
						{
							targetCapacity = (int)(*(int*)((byte*)target + 12) - targetBegin) / 12;
						}
						if ((uint)rightCount <= (uint)targetCapacity)
						{
							uint copyEnd = duj(target) * 12u;
							copyEnd += rightBegin;
							dzf(rightBegin, copyEnd, targetBegin);
							*(int*)((byte*)target + 8) = fek(target, (uint)((int)copyEnd), *(int*)((byte*)_Right + 8), *(int*)((byte*)target + 8));
						}
						else
						{
							if (targetBegin != 0u)
							{
								delete(targetBegin);
							}
							if (dvs(target, duj(_Right)))
							{
								*(int*)((byte*)target + 8) = fek(target, *(int*)((byte*)_Right + 4), *(int*)((byte*)_Right + 8), *(int*)((byte*)target + 4));
							}
						}
					}
				}
				else
				{
					dun(target);
				}
			}
			else
			{
				dun(target);
			}
		}
		return target;
	}

	/// <summary>
	/// Zeroes the begin, end and capacity words at 4, 8 and 12; ReleasePointQueue passes the whole
	/// queue to fcm.
	/// </summary>
	internal static unsafe StandardLib.InsertSink* InitPointQueue(StandardLib.InsertSink* queue)
	{
		*(int*)((byte*)queue + 4) = 0;
		*(int*)((byte*)queue + 8) = 0;
		*(int*)((byte*)queue + 12) = 0;
		return queue;
	}

	internal static unsafe void ReleasePointQueue(StandardLib.InsertSink* queue)
	{
		fcm(queue);
	}

	internal static unsafe uint GetPointQueueCount(StandardLib.InsertSink* queue)
	{
		uint begin = (uint)(*(int*)((byte*)queue + 4));
		int result;
		if (begin == 0u)
		{
			result = 0;
		}
		else
		{
			// With a non-null begin, the byte span is divided by the 4-byte element size.
			result = (int)(*(int*)((byte*)queue + 8) - begin >> 2);
		}
		return (uint)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointQueueEmpty(StandardLib.InsertSink* queue)
	{
		uint begin = (uint)(*(int*)((byte*)queue + 4));
		// Checks for a null begin first, so end is never subtracted from a null begin.
		return begin == 0u || (int)(*(int*)((byte*)queue + 8) - begin >> 2) == 0;
	}

	/// <summary>
	/// _Pos must be below the count. An index at or past the count, or a queue with no buffer,
	/// calls _invalid_parameter_noinfo before the element address is formed.
	/// </summary>
	internal static unsafe NativeBindings.NativeHandle* GetPointQueueItemAt(StandardLib.InsertSink* queue, uint _Pos)
	{
		uint begin = (uint)(*(int*)((byte*)queue + 4));
		bool inRange = false;
		if (begin != 0u)
		{
			int count = (int)(*(int*)((byte*)queue + 8) - begin >> 2);
			inRange = _Pos < (uint)count;
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (NativeBindings.NativeHandle*)((int)(_Pos * 4u) + *(int*)((byte*)queue + 4));
	}

	/// <summary>
	/// Same range check and address calculation as GetPointQueueItemAt.
	/// </summary>
	internal static unsafe NativeBindings.NativeHandle* GetPointQueueItemByPos(StandardLib.InsertSink* queue, uint _Pos)
	{
		uint begin = (uint)(*(int*)((byte*)queue + 4));
		bool inRange = false;
		if (begin != 0u)
		{
			int count = (int)(*(int*)((byte*)queue + 8) - begin >> 2);
			inRange = _Pos < (uint)count;
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (NativeBindings.NativeHandle*)((int)(_Pos * 4u) + *(int*)((byte*)queue + 4));
	}

	/// <summary>
	/// Sets up the same empty begin/end/capacity triple as InitPointQueue; ReleaseAdvVec passes the
	/// vector to fcw.
	/// </summary>
	internal static unsafe StandardLib.AddressInfoVec* InitAdvVec(StandardLib.AddressInfoVec* vec)
	{
		*(int*)((byte*)vec + 4) = 0;
		*(int*)((byte*)vec + 8) = 0;
		*(int*)((byte*)vec + 12) = 0;
		return vec;
	}

	internal static unsafe void ReleaseAdvVec(StandardLib.AddressInfoVec* vec)
	{
		fcw(vec);
	}

	/// <summary>
	/// Builds a two-word iterator (owning vector, current element) at the first element. The first
	/// word is zeroed before the check that begin does not exceed end.
	/// </summary>
	internal static unsafe StandardLib.adr* GetAdvVecIterator(StandardLib.AddressInfoVec* vec, StandardLib.adr* iterator)
	{
		AddressSearcherImpl.AddressInfo* first = (AddressSearcherImpl.AddressInfo*)(*(int*)((byte*)vec + 4));
		*(int*)iterator = 0;
		if ((uint)first > (uint)(*(int*)((byte*)vec + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)vec;
		*(int*)((byte*)iterator + 4) = (int)first;
		return iterator;
	}

	internal static unsafe uint GetAdvVecCount(StandardLib.AddressInfoVec* vec)
	{
		uint begin = (uint)(*(int*)((byte*)vec + 4));
		int result;
		if (begin == 0u)
		{
			result = 0;
		}
		else
		{
			// Elements are 72 bytes, so 216 bytes between begin and end gives 3; a null begin
			// gives 0.
			result = (int)(*(int*)((byte*)vec + 8) - (long)((ulong)begin)) / 72;
		}
		return (uint)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAdvVecEmpty(StandardLib.AddressInfoVec* vec)
	{
		uint begin = (uint)(*(int*)((byte*)vec + 4));
		return begin == 0u || (int)(*(int*)((byte*)vec + 8) - (long)((ulong)begin)) / 72 == 0;
	}

	/// <summary>
	/// Range-checked like GetPointQueueItemAt but with a 72-byte stride; for example _Pos 2 returns
	/// begin + 144.
	/// </summary>
	internal static unsafe AddressSearcherImpl.AddressInfo* GetAdvVecItemAt(StandardLib.AddressInfoVec* vec, uint _Pos)
	{
		uint begin = (uint)(*(int*)((byte*)vec + 4));
		bool inRange = false;
		if (begin != 0u)
		{
			int count = (int)(*(int*)((byte*)vec + 8) - (long)((ulong)begin)) / 72;
			inRange = _Pos < (uint)count;
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (AddressSearcherImpl.AddressInfo*)((int)(_Pos * 72u) + *(int*)((byte*)vec + 4));
	}
}
