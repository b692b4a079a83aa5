/*
 * Manages the lifetime of one native belnotiaCUdsAddress. The pointer arrives through Assign in
 * the pointer constructor. Disposal calls Module1.DestroyAddress with the argument 1u and then
 * clears NativePointer. Both Dispose paths go through FinalizeCore and Destroy, so calling Dispose
 * more than once frees the native object at most once.
 */
using System;

namespace NavigationData
{
	public partial class AddressHandle : pelneRaObjectBaseRoot, IDisposable
	{
		public uint m_dwFinThreadID;
		public bool m_bDisposedSuperClass;
		public bool m_bDisposed;
		public bool m_bFinalized;
		public unsafe global::belnotiaCUdsAddress *NativePointer;
		public unsafe void Destroy()
		{
			if (this.NativePointer != null)
			{
				global::belnotiaCUdsAddress *refT = this.NativePointer;
				void *x = Module1.DestroyAddress(refT, 1u);
				this.NativePointer = null;
				this.m_bFinalized = true;
			}
		}
		/// <summary>
		/// Reports Module1.GetErrorCode1007 as the object type; belnotiaCUdsAddress.UDSObjectType
		/// returns the value of the same call.
		/// </summary>
		public override int GetObjectType()
		{
			int eObjectType = Module1.GetErrorCode1007();
			return eObjectType;
		}
		/// <summary>
		/// Looks up the record behind NativePointer via belnotiaGetUDSPtr, the same lookup that
		/// GetOID and IsDeleted in belnotiaCUdsAddress perform.
		/// </summary>
		public override unsafe belnotiaCUDSRecord *GetRecord()
		{
			belnotiaCUDSRecord *pRecord = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(this.NativePointer));
			return pRecord;
		}
		public unsafe AddressHandle(global::belnotiaCUdsAddress *refT)
		{
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0u;
			this.Assign(refT);
		}
		/// <summary>
		/// Starts empty: with NativePointer null, IsNull returns true and Destroy does nothing
		/// until a pointer is assigned.
		/// </summary>
		public unsafe AddressHandle()
		{
			this.NativePointer = null;
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0u;
		}
		/// <summary>
		/// Sets m_bDisposed only after FinalizeCore returns, so an exception from Destroy leaves it
		/// false.
		/// </summary>
		private void DisposeCore()
		{
			this.FinalizeCore();
			this.m_bDisposed = true;
		}
		private unsafe void FinalizeCore()
		{
			if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
			{
				this.m_dwFinThreadID = Module1.GetCurrentThreadId();
			}
			this.Destroy();
		}
		/// <summary>
		/// Checks for a null pointer first, so Module1.IsObjectNull is only reached with a non-null
		/// address.
		/// </summary>
		public unsafe bool IsNull()
		{
			bool isNull;
			if (this.NativePointer == null)
			{
				isNull = true;
			}
			else
			{
				isNull = Module1.IsObjectNull((belnotiaBCObject*)(this.NativePointer));
			}
			return isNull;
		}
		public unsafe global::belnotiaCUdsAddress* UDS()
		{
			global::belnotiaCUdsAddress *pT = this.NativePointer;
			return pT;
		}
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
				this.DisposeCore();
			}
			else
			{
				this.FinalizeCore();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
