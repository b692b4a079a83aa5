/*
 * Owns one native object made by Module1.New and filled by CreateAddressList from a context and an
 * optional query. ResetEnum and Next walk that object, and Dispose releases it. Create must run
 * before the walking calls are used.
 */
using System;
namespace NavigationData
{
	public partial class AddressCursor : IDisposable
	{
		protected unsafe dz* m_pColl;
		private void OnDispose()
		{
			OnFinalize();
		}
		private unsafe void OnFinalize()
		{
			// The null check and the reset to null make the release idempotent: repeated Dispose
			// calls destroy the native object at most once.
			if (this.m_pColl != null)
			{
				dz* pColl = this.m_pColl;
				void* ptr = (pColl != null) ? Module1.DestroyDzObject(pColl, 1U) : null;
				this.m_pColl = null;
			}
		}
		public unsafe void Create(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// The native context is read one pointer past the start of the context object; this
			// offset must match the native layout.
			Module1.CreateAddressList(this.m_pColl = Module1.New<dz>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*)query.UDS());
		}
		public unsafe void Create(pelneRaContextBase ctxt)
		{
			Module1.CreateAddressList(this.m_pColl = Module1.New<dz>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
		}
		public unsafe void ResetEnum()
		{
			Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)this.m_pColl);
		}
		public unsafe bool Next()
		{
			int num = Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)this.m_pColl);
			// Next returns true only for status 0. A positive status gives false, and a negative
			// status becomes an exception through manageUDSException.
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
			return num == 0;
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
