/*
 * Holds a native belnotiaCUdsAddressGroup pointer and frees it through Module1.DestroyAddressGroup
 * when disposed. Dispose(true) runs DisposeCore, which calls FinalizeCore and then marks
 * m_bDisposed; Dispose(false) runs FinalizeCore alone. FinalizeCore ends in Destroy, which nulls
 * NativePointer. After that, IsNull reports true and a second Destroy frees nothing.
 */
using System;

namespace NavigationData
{
	public partial class AddressGroupHandle : pelneRaObjectBaseRoot, IDisposable
	{
		public uint m_dwFinThreadID;
		public bool m_bDisposedSuperClass;
		public bool m_bDisposed;
		public bool m_bFinalized;
		public unsafe global::belnotiaCUdsAddressGroup *NativePointer;
		/// <summary>
		/// The pointer is cleared right after the native destroy call, so a repeated Dispose does
		/// not pass the same address to DestroyAddressGroup twice.
		/// </summary>
		public unsafe void Destroy()
		{
			if (this.NativePointer != null)
			{
				global::belnotiaCUdsAddressGroup *refT = this.NativePointer;
				void *x = Module1.DestroyAddressGroup(refT, 1u);
				this.NativePointer = null;
				this.m_bFinalized = true;
			}
		}
		/// <summary>
		/// Returns the value of Module1.GetErrorCode1023 as this handle's object type.
		/// </summary>
		public override int GetObjectType()
		{
			int eObjectType = Module1.GetErrorCode1023();
			return eObjectType;
		}
		public override unsafe belnotiaCUDSRecord *GetRecord()
		{
			belnotiaCUDSRecord *pRecord = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(this.NativePointer));
			return pRecord;
		}
		/// <summary>
		/// Passes the pointer to Assign; the disposal flags start false and the thread ID starts at
		/// 0.
		/// </summary>
		public unsafe AddressGroupHandle(global::belnotiaCUdsAddressGroup *refT)
		{
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0u;
			this.Assign(refT);
		}
		public unsafe AddressGroupHandle()
		{
			this.NativePointer = null;
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0u;
		}
		private void DisposeCore()
		{
			this.FinalizeCore();
			this.m_bDisposed = true;
		}
		private unsafe void FinalizeCore()
		{
			// m_dwFinThreadID is updated only when the current thread's priority is not 2;
			// otherwise it keeps its earlier value, which is 0 after construction.
			if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
			{
				this.m_dwFinThreadID = Module1.GetCurrentThreadId();
			}
			this.Destroy();
		}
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
		/// <summary>
		/// Returns NativePointer as it stands, so the result is null before a pointer is assigned
		/// and after Destroy.
		/// </summary>
		public unsafe global::belnotiaCUdsAddressGroup* UDS()
		{
			global::belnotiaCUdsAddressGroup *pT = this.NativePointer;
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
		/// <summary>
		/// GC.SuppressFinalize follows the dispose call, so the runtime skips finalization of an
		/// object that has already released its native pointer.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
