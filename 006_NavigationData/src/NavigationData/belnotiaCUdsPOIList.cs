/*
 * Exposes a native CollectionSlot17, kept in m_pColl, through IEnumerable and IEnumerator. Create
 * allocates the slot and passes it to CreatePoiList along with the native context and an optional
 * query. MoveNext, Reset and Current forward to Next, ResetEnum and Get. Dispose frees the slot
 * through DestroyEwObject, and both context constructors dispose when Create throws.
 */
using System;
using System.Collections;// es que lo uso, aonc :S
namespace NavigationData
{
    public unsafe partial class PoiListBase : IDisposable
    {
        /// <summary>
        /// Null before Create and after release. Any non-null value is freed exactly once by
        /// ReleaseCollection.
        /// </summary>
        protected CollectionSlot17* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                Module1.DestroyEwObject(m_pColl, 1u);
                // Nulling the field turns any later ReleaseCollection into a no-op.
                m_pColl = null;
            }
        }

        /// <summary>
        /// The native context comes from one pointer past ctxt.UDS(). This offset is the same in all
        /// list wrappers.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // The slot is stored in m_pColl before ctxt.UDS() or query.UDS() runs. If either
            // throws, the constructor's finally still finds and frees it.
            Module1.CreatePoiList(m_pColl = Module1.New<CollectionSlot17>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            Module1.CreatePoiList(m_pColl = Module1.New<CollectionSlot17>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }
       
        /// <summary>
        /// Native 0 gives true. A negative result goes to manageUDSException, and a positive result gives
        /// false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // Only 0 gives true. If manageUDSException returns for a negative code, the method
            // still gives false.
            return (ierr==0) ? true:false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                ReleaseCollection();
            }
        }

        /// <summary>
        /// Dispose(true) releases the native slot before GC.SuppressFinalize is called.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
	/// <summary>
	/// belnotiaCUdsPOIList Class
	/// </summary>
	public partial class belnotiaCUdsPOIList:PoiListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsPOIList(pelneRaContextBase ctxt,pelneRaQuery query)
		{
			bool bContinue = false;

			try
			{
                this.Create (ctxt,query);
				bContinue = true;
			}
			finally
			{
				if (!bContinue)
				{
                    // Runs only if Create threw. m_pColl is freed when set, and the exception
                    // propagates.
                    this.Dispose(true);
				}
			}
		
		}
		public belnotiaCUdsPOIList(pelneRaContextBase ctxt)
		{
			bool bContinue = false;

			try
			{
				this.Create (ctxt);
				bContinue = true;
			}
			finally
			{
				if (!bContinue)
				{
                    this.Dispose(true);
				}
			}		

		}

        public unsafe belnotiaCUdsPOIList(CollectionSlot17 *coll):base(coll)
		{
			
		}
		/// <summary>
		/// Calls neither Create overload.
		/// </summary>
		public belnotiaCUdsPOIList ():base ()
		{}
		#region IEnumerator Members

        public virtual void Reset()
        {
            ResetEnum();
        }

        public virtual bool MoveNext()
        {
            // Returns Next's result unchanged.
            bool bMove = this.Next ();
            return bMove;
        }

        public virtual object Current
        {
            get
            {
                // By the IEnumerator contract, read only after MoveNext has returned true.
                object ret = this.Get ();
                return ret ;
            }
        }


        #endregion
    }
}
