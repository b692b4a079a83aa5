/*
 * Wraps a native belnotiaCUdsAddressBook pointer in a managed object that can be released
 * deterministically. Dispose(true) and Dispose(false) both end in FinalizeCore, which may record
 * the calling thread and then calls Destroy. Destroy frees the native object through
 * Module1.DestroyAddressBook and clears NativePointer, so later calls do nothing. After that,
 * IsNull reports true.
 */
using System;

namespace NavigationData
{
	public partial class AddressBookHandle : pelneRaObjectBaseRoot, IDisposable
	{
		public uint m_dwFinThreadID;
		public bool m_bDisposedSuperClass;
		public bool m_bDisposed;
		public bool m_bFinalized;
		public unsafe global::belnotiaCUdsAddressBook *NativePointer;
		/// <summary>
		/// Repeat calls do nothing because the pointer is nulled after the first one. m_bFinalized
		/// becomes true only when a native object was actually passed to DestroyAddressBook.
		/// </summary>
		public unsafe void Destroy()
		{
			if (this.NativePointer != null)
			{
				global::belnotiaCUdsAddressBook *refT = this.NativePointer;
				void *x = Module1.DestroyAddressBook(refT, 1u);
				this.NativePointer = null;
				this.m_bFinalized = true;
			}
		}
		public override int GetObjectType()
		{
			int eObjectType = Module1.GetErrorCode1022();
			return eObjectType;
		}
		/// <summary>
		/// Casts the typed pointer to belnotiaBCObject* and returns whatever belnotiaGetUDSPtr
		/// gives for the current NativePointer.
		/// </summary>
		public override unsafe belnotiaCUDSRecord *GetRecord()
		{
			belnotiaCUDSRecord *pRecord = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(this.NativePointer));
			return pRecord;
		}
		/// <summary>
		/// Unlike the parameterless constructor, this one does not set NativePointer here and
		/// leaves it to Assign.
		/// </summary>
		public unsafe AddressBookHandle(global::belnotiaCUdsAddressBook *refT)
		{
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0u;
			this.Assign(refT);
		}
		public unsafe AddressBookHandle()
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
			// When the priority reported for the current thread is not 2, the thread ID is kept in
			// m_dwFinThreadID before the native object is destroyed.
			if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
			{
				this.m_dwFinThreadID = Module1.GetCurrentThreadId();
			}
			this.Destroy();
		}
		/// <summary>
		/// A null pointer counts as null without calling native code; otherwise
		/// Module1.IsObjectNull decides.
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
		/// <summary>
		/// With true, this does the same FinalizeCore work and then sets m_bDisposed = true. With
		/// false, it only runs FinalizeCore.
		/// </summary>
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
