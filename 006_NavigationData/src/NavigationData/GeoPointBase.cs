/*
 * Owns one native geo point pointer, NativeHandle, and releases it through DestroyGeoPoint.
 * Destroy acts only while NativeHandle is non-null and clears it afterwards, so Dispose, Destroy,
 * Create and Assign can follow one another without releasing the same point twice. Dispose(true)
 * adds the m_bDisposed mark; Dispose(false) only releases.
 */
using System;
namespace NavigationData
{
	public partial class GeoPointBase : pelneRaObjectBaseRoot, IDisposable
	{
		public uint m_dwFinThreadID;
		public bool m_bDisposedSuperClass;
		public bool m_bDisposed;
		public bool m_bFinalized;
		public unsafe global::belnotiaCUdsGeoPoint* NativeHandle;
		/// <summary>
		/// Takes the given native geo point through Assign rather than storing it directly.
		/// </summary>
		public unsafe GeoPointBase(global::belnotiaCUdsGeoPoint* refT)
		{
			this.m_bDisposedSuperClass = false;
			this.m_bDisposed = false;
			this.m_bFinalized = false;
			this.m_dwFinThreadID = 0U;
			this.Assign(refT);
		}
		public unsafe GeoPointBase()
		{
			this.NativeHandle = null;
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
			if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
			{
				this.m_dwFinThreadID = Module1.GetCurrentThreadId();
			}
			this.Destroy();
		}
		public unsafe void Destroy()
		{
			if (this.NativeHandle != null)
			{
				global::belnotiaCUdsGeoPoint* pT = this.NativeHandle;
				void* ptr = (pT != null) ? Module1.DestroyGeoPoint(pT, 1U) : null;
				this.NativeHandle = null;
				this.m_bFinalized = true;
			}
		}
		/// <summary>
		/// Create passes this value to CreateRecord as the kind of record to build.
		/// </summary>
		public override int GetObjectType()
		{
			return Module1.GetErrorCode1003();
		}
		public unsafe bool IsNull()
		{
			// A null NativeHandle answers true without a native call; otherwise IsObjectNull
			// decides, so a non-null handle can still report null.
			bool result;
			if (this.NativeHandle == null)
			{
				result = true;
			}
			else
			{
				result = Module1.IsObjectNull((belnotiaBCObject*)this.NativeHandle);
			}
			return result;
		}
		public override unsafe belnotiaCUDSRecord* GetRecord()
		{
			// Passes NativeHandle as it is, null included, to belnotiaGetUDSPtr.
			belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativeHandle);
			return result;
		}
		public unsafe global::belnotiaCUdsGeoPoint* UDS()
		{
			global::belnotiaCUdsGeoPoint* pT = this.NativeHandle;
			return pT;
		}
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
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
