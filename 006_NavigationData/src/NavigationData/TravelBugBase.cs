/*
 * Pairs a native travel bug pointer with the disposal bookkeeping for its managed wrapper. The
 * parameterless constructor leaves NativePointer null, and the pointer constructor hands refT to
 * Assign. Release goes from Dispose through ReleaseNative to Destroy. Destroy passes the pointer
 * to Module1.DestroyTravelBug, then nulls it, so a repeated release does nothing.
 */
using System;

namespace NavigationData
{
	/// <summary>
	/// Holds the native travel bug object behind a Travel Bug UDS object.
	/// </summary>
	public partial class TravelBugBase:
		pelneRaObjectBaseRoot, IDisposable
	{
		/// <summary>
		/// Last releasing thread's id. It is set only when the priority check in ReleaseNative
		/// passes.
		/// </summary>
		public uint m_dwFinThreadID;
		public bool m_bDisposedSuperClass;
		public bool m_bDisposed;
		/// <summary>
		/// True once Destroy has actually released a native object. A Destroy call with a null
		/// pointer leaves it unchanged.
		/// </summary>
		public bool m_bFinalized;
		public unsafe global::belnotiaCUdsTravelBug* NativePointer;

		/// <summary>
		/// Release the native object.
		/// </summary>
		public unsafe void Destroy()
		{
			if (NativePointer != null)
			{
				// Releases the native object before the pointer is cleared. The pointer must still
				// be valid at this point.
				Module1.DestroyTravelBug(NativePointer, 1u);
				NativePointer = null;
				m_bFinalized = true;
			}
		}

		public override int GetObjectType()
		{
			return Module1.GetErrorCode1013();
		}

		public override unsafe belnotiaCUDSRecord* GetRecord()
		{
			return Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)NativePointer);
		}

		unsafe public TravelBugBase(global::belnotiaCUdsTravelBug* refT)
		{
			m_bDisposedSuperClass = false;
			m_bDisposed = false;
			m_bFinalized = false;
			m_dwFinThreadID = 0u;
			Assign(refT);
		}

		unsafe public TravelBugBase()
		{
			NativePointer = null;
			m_bDisposedSuperClass = false;
			m_bDisposed = false;
			m_bFinalized = false;
			m_dwFinThreadID = 0u;
		}

		void DisposeManaged()
		{
			ReleaseNative();
			m_bDisposed = true;
		}

		unsafe void ReleaseNative()
		{
			// Threads whose priority is 2 skip recording their id but still reach Destroy.
			if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
				m_dwFinThreadID = Module1.GetCurrentThreadId();
			Destroy();
		}

		/// <summary>
		/// Check if the handle on the UDS object is null.
		/// </summary>
		public unsafe bool IsNull()
		{
			return NativePointer == null? true: Module1.IsObjectNull((global::belnotiaBCObject*)NativePointer);
		}

		protected virtual void Dispose(bool b)
		{
			// The true path adds the m_bDisposed mark. Both paths release the native object the
			// same way.
			if (b)
				DisposeManaged();
			else
				ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops a later finalizer pass, since the native side is already freed.
			GC.SuppressFinalize(this);
		}
	}

}
