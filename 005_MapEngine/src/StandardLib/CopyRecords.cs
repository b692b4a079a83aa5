/*
 * Declares pointer-based copy hooks for a set of native record structs. Each CopyFrom takes a
 * target pointer, then a source pointer, and either passes both on unchanged to a Module1 routine
 * or does nothing. NativeBuffer, a 16-byte block, also has FreeBuffer, which releases the value
 * held at byte offset 4 and then clears bytes 4 to 15. The structs share no state and need no
 * calls in any order.
 */
using System.Runtime.InteropServices;

namespace StandardLib
{
	/// <summary>
	/// The declared size of 16 bytes covers every access FreeBuffer makes: the int at offset 12
	/// ends exactly at byte 16, so each read and write stays inside the struct, while bytes 0 to 3
	/// are never touched.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal unsafe struct NativeBuffer
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(NativeBuffer* target, NativeBuffer* source)
		{
			// Target is passed first and source second, matching the parameter order, so swapping
			// the arguments at a call site would reverse the direction of the copy.
			Module1.dua(target, source);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void FreeBuffer(NativeBuffer* buffer)
		{
			// Reads the 4-byte field at offset 4 and reinterprets it as unsigned, so a stored -1
			// becomes 4294967295 and still counts as set.
			uint num = (uint)(*(int*)((byte*)buffer + 4));
			// Zero means there is nothing to release, and the clearing below always leaves this
			// field at zero, so calling FreeBuffer twice on the same buffer makes only one call to
			// Module1.delete.
			if (num != 0)
			{
				Module1.delete(num);
			}
			*(int*)((byte*)buffer + 4) = 0;
			*(int*)((byte*)buffer + 8) = 0;
			*(int*)((byte*)buffer + 12) = 0;
		}
	}
}

namespace StandardLib
{
	/// <summary>
	/// Like the other Trivial structs in this file, its CopyFrom has an empty body, so calling it
	/// leaves both the target and the source records exactly as they were.
	/// </summary>
	internal unsafe struct TrivialCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyRecord* target, TrivialCopyRecord* source)
		{
		}
	}
}

namespace StandardLib
{
	internal unsafe struct TrivialCopyPayload
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyPayload* target, TrivialCopyPayload* source)
		{
		}
	}
}

namespace StandardLib
{
	internal unsafe struct TrivialCopyBlock
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyBlock* target, TrivialCopyBlock* source)
		{
		}
	}
}

namespace StandardLib
{
	/// <summary>
	/// This struct and the records from DelegatingCopyRecord on each pass their target and source
	/// pointers straight to their own Module1 routine, so whatever copying happens is done in that
	/// routine and not here.
	/// </summary>
	internal unsafe struct ForwardingCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(ForwardingCopyRecord* target, ForwardingCopyRecord* source)
		{
			Module1.gsq(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct TrivialCopyPair
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyPair* target, TrivialCopyPair* source)
		{
		}
	}
}

namespace StandardLib
{
	internal unsafe struct TrivialCopyItem
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyItem* target, TrivialCopyItem* source)
		{
		}
	}
}

namespace StandardLib
{
	internal unsafe struct TrivialCopyNode
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyNode* target, TrivialCopyNode* source)
		{
		}
	}
}

namespace StandardLib
{
	internal unsafe struct TrivialCopyCell
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(TrivialCopyCell* target, TrivialCopyCell* source)
		{
		}
	}
}

namespace StandardLib
{
	internal unsafe struct DelegatingCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(DelegatingCopyRecord* target, DelegatingCopyRecord* source)
		{
			Module1.hez(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct RangeCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(RangeCopyRecord* target, RangeCopyRecord* source)
		{
			Module1.gze(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct IteratorCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(IteratorCopyRecord* target, IteratorCopyRecord* source)
		{
			Module1.gzf(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct MarkerCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(MarkerCopyRecord* target, MarkerCopyRecord* source)
		{
			Module1.gzg(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct SliceCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(SliceCopyRecord* target, SliceCopyRecord* source)
		{
			Module1.gzh(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct SpanCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(SpanCopyRecord* target, SpanCopyRecord* source)
		{
			Module1.gzi(target, source);
		}
	}
}

namespace StandardLib
{
	internal unsafe struct ViewCopyRecord
	{
		[System.Runtime.CompilerServices.SpecialName]
		public static void CopyFrom(ViewCopyRecord* target, ViewCopyRecord* source)
		{
			Module1.gzj(target, source);
		}
	}
}
