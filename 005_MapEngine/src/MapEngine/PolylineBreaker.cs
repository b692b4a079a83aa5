/*
 * Owns one native PolylineBreakerImpl object and frees it exactly once, either through Dispose or
 * the finalizer.
 */
using System;

namespace MapEngine
{
	public class PolylineBreaker : IDisposable
	{
		private unsafe PolylineBreakerImpl* impl;

		public unsafe PolylineBreaker()
		{
			PolylineBreakerImpl* memory = (PolylineBreakerImpl*)Module1.@new(32u);
			bool constructed = false;
			PolylineBreakerImpl* created;
			try
			{
				// The constructed flag is still false if construction throws, so the finally block
				// frees the raw memory.
				created = memory != null ? Module1.PolylineBreakerImplConstruct(memory) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			impl = created;
		}

		~PolylineBreaker()
		{
			Dispose(false);
		}

		public unsafe void Clear()
		{
			Module1.PolylineBreakerImplClear(impl);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			PolylineBreakerImpl* current = impl;
			if (current != null)
			{
				// The pointer is cleared before the delete, so a repeated Dispose or the finalizer
				// finds nothing left to delete.
				impl = null;
				Module1.PolylineBreakerImplDelete(current, 1u);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
