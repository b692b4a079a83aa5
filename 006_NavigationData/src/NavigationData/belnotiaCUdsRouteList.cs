/*
 * Exposes a native CollectionSlot18, stored in m_pColl, through IEnumerable and IEnumerator.
 * Create allocates the slot and passes it to CreateRouteList with the native context and an
 * optional query. MoveNext and Reset forward to the shared RW enumerator calls, and Current
 * returns Get's result. Dispose frees the slot with DestroyExObject, and the two context
 * constructors call it themselves if Create throws.
 */
using System;
using System.Collections;// es que lo uso, aonc :S
namespace NavigationData
{
   public unsafe partial class RouteListBase : IDisposable
    {
        /// <summary>
        /// Null when no native object is held: before Create runs and after release.
        /// </summary>
        protected CollectionSlot18* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                Module1.DestroyExObject(m_pColl, 1u);
                // After this, ReleaseCollection skips the destroy call, so the object is freed at
                // most once.
                m_pColl = null;
            }
        }

        /// <summary>
        /// Reads the native context one pointer into ctxt.UDS(). The offset must match the other list
        /// wrappers.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // m_pColl receives the slot before the context pointer and query.UDS() are evaluated.
            // A throw in either still leaves the slot recorded for the constructor's cleanup.
            Module1.CreateRouteList(m_pColl = Module1.New<CollectionSlot18>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            // Same as above, with null passed for the query.
            Module1.CreateRouteList(m_pColl = Module1.New<CollectionSlot18>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }
        
        /// <summary>
        /// Native 0 gives true. A negative value is passed to manageUDSException, and a positive value
        /// gives false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // A negative code that manageUDSException does not turn into an exception yields
            // false, because only 0 yields true.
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

        public void Dispose()
        {
            Dispose(true);
            // Called after the native slot is already freed.
            GC.SuppressFinalize(this);
        }
    }
	/// <summary>
	/// belnotiaCUdsRouteList Class
	/// </summary>
	public partial class belnotiaCUdsRouteList:RouteListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsRouteList(pelneRaContextBase ctxt, pelneRaQuery query)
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
                    // Runs only if Create threw. The slot is released when present, and the
                    // exception propagates.
                    this.Dispose(true);
				}
			}
		
		}
		public belnotiaCUdsRouteList(pelneRaContextBase ctxt)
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

        public unsafe belnotiaCUdsRouteList(CollectionSlot18 *coll):base(coll)
		{
			
		}
		/// <summary>
		/// Calls neither Create overload.
		/// </summary>
		public belnotiaCUdsRouteList ():base ()
		{}
		#region IEnumerator Members

        public virtual void Reset()
        {
            ResetEnum();
        }

        public virtual bool MoveNext()
        {
            bool bMove = this.Next ();
            return bMove;
        }

        public virtual object Current
        {
            get
            {
                // Returns Get's result. By the IEnumerator contract, read only after MoveNext has
                // returned true.
                object ret = this.Get ();
                return ret ;
            }
        }


        #endregion
    }
}
