/*
 * Wraps one pointer to a native geo cache owner in m_pT and controls its release. Every release
 * path, Dispose(true), Dispose(false) and the Create and Assign members in HandleMembers.cs, goes
 * through Destroy, which hands the pointer to DestroyGeoCacheOwner and nulls it, so later calls
 * find nothing to release.
 */
using System;
namespace NavigationData
{
	public partial class GeoCacheOwnerHandle : pelneRaObjectBaseRoot, IDisposable
	{
		public uint m_dwFinThreadID;
		public bool m_bDisposedSuperClass;
		public bool m_bDisposed;
		/// <summary>
		/// Set only when Destroy actually released a non-null pointer; a handle that never held one
		/// stays false.
		/// </summary>
		public bool m_bFinalized;
		public unsafe global::belnotiaCUdsGeoCacheOwner* m_pT;
		/// <summary>
		/// Takes the given native geo cache owner through Assign rather than storing it directly.
		/// </summary>
		public unsafe GeoCacheOwnerHandle(global::belnotiaCUdsGeoCacheOwner* refT)
		{
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0U;
			this.Assign(refT);
		}
		public unsafe GeoCacheOwnerHandle()
		{
			this.m_pT = null;
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0U;
		}
		private void OnDispose()
		{
			this.OnFinalize();
			this.m_bDisposed = true;
		}
		private unsafe void OnFinalize()
		{
			// m_dwFinThreadID is recorded only when the reported priority is not 2; otherwise it
			// keeps its previous value.
			if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
			{
				this.m_dwFinThreadID = Module1.GetCurrentThreadId();
			}
			this.Destroy();
		}
		public unsafe void Destroy()
		{
			if (this.m_pT != null)
			{
				global::belnotiaCUdsGeoCacheOwner* pT = this.m_pT;
				void* ptr = (pT != null) ? Module1.DestroyGeoCacheOwner(pT, 1U) : null;
				// Nulling the pointer makes a second Destroy or Dispose do nothing.
				this.m_pT = null;
				this.m_bFinalized = true;
			}
		}
		public override int GetObjectType()
		{
			return Module1.GetErrorCode1033();
		}
		public unsafe bool IsNull()
		{
			bool result;
			if (this.m_pT == null)
			{
				result = true;
			}
			else
			{
				result = Module1.IsObjectNull((belnotiaBCObject*)this.m_pT);
			}
			return result;
		}
		public override unsafe belnotiaCUDSRecord* GetRecord()
		{
			belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.m_pT);
			return result;
		}
		public unsafe global::belnotiaCUdsGeoCacheOwner* UDS()
		{
			global::belnotiaCUdsGeoCacheOwner* pT = this.m_pT;
			return pT;
		}
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
				// Unlike Dispose(false), this path also sets m_bDisposed through OnDispose.
				this.OnDispose();
			}
			else
			{
				this.OnFinalize();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
