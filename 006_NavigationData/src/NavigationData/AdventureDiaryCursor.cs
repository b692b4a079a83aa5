/*
 * Owns one native object made by Module1.New<CollectionSlot01> and filled by
 * CreateAdventureDiaryList from a context and an optional query. ResetEnum and Next walk that
 * object, and Dispose releases it. Create must be called first.
 */
using System;
namespace NavigationData
{
	public partial class AdventureDiaryCursor : IDisposable
	{
		protected unsafe CollectionSlot01* m_pColl;
		private void OnDispose()
		{
			OnFinalize();
		}
		private unsafe void OnFinalize()
		{
			// The pointer is cleared after DestroyEeObject, so a second release attempt finds null
			// and does nothing.
			if (this.m_pColl != null)
			{
				CollectionSlot01* pColl = this.m_pColl;
				void* ptr = (pColl != null) ? Module1.DestroyEeObject(pColl, 1U) : null;
				this.m_pColl = null;
			}
		}
		public unsafe void Create(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// The native context is read one pointer into the context object; this offset must
			// match the native layout.
			Module1.CreateAdventureDiaryList(this.m_pColl = Module1.New<CollectionSlot01>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*)query.UDS());
		}
		public unsafe void Create(pelneRaContextBase ctxt)
		{
			Module1.CreateAdventureDiaryList(this.m_pColl = Module1.New<CollectionSlot01>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
		}
		public unsafe void ResetEnum()
		{
			Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)this.m_pColl);
		}
		public unsafe bool Next()
		{
			int num = Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)this.m_pColl);
			// True only for status 0. A positive status returns false, and a negative status is
			// raised via manageUDSException.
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
