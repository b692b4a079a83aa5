/*
 * Wraps a native CollectionSlot12 in m_pColl and enumerates it through IEnumerable and
 * IEnumerator. The constructors call Create, which allocates the slot and passes it to
 * CreateGeoPointList together with the native context and, optionally, the query. MoveNext and
 * Reset reach the shared RW enumerator functions through Next and ResetEnum, and Current returns
 * Get's result. Dispose releases the slot through DestroyErObject and clears the pointer.
 */
using System;
using System.Collections;// es que lo uso, aonc :S
namespace NavigationData
{
    public unsafe partial class GeoPointListBase : IDisposable
    {
        /// <summary>
        /// Set only by Create and cleared by ReleaseCollection. A null value means there is nothing
        /// to free.
        /// </summary>
        protected CollectionSlot12* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                Module1.DestroyErObject(m_pColl, 1u);
                m_pColl = null;
            }
        }

        /// <summary>
        /// The native context is read one pointer into the block returned by ctxt.UDS(). This offset is
        /// shared by every list wrapper.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // The allocation is assigned to m_pColl before the context and query arguments are
            // evaluated. An exception from ctxt.UDS() or query.UDS() therefore still leaves a
            // pointer that Dispose can release.
            Module1.CreateGeoPointList(m_pColl = Module1.New<CollectionSlot12>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            Module1.CreateGeoPointList(m_pColl = Module1.New<CollectionSlot12>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }
        
        /// <summary>
        /// Native 0 means an element is available. A negative value is handed to manageUDSException; a
        /// positive value returns false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // A negative code that manageUDSException does not turn into an exception still ends
            // here as false, because only 0 maps to true.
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
            // Runs after the native object is freed and m_pColl is null. Any later Dispose call
            // then does nothing.
            GC.SuppressFinalize(this);
        }
    }
	/// <summary>
	/// belnotiaCUdsGeoPointList Class
	/// </summary>
	public partial class belnotiaCUdsGeoPointList:GeoPointListBase, IEnumerable, IEnumerator

    {
		public belnotiaCUdsGeoPointList(pelneRaContextBase ctxt,pelneRaQuery query)
		{
			bool bContinue = false;

			try
			{
                this.Create (ctxt ,query);
				bContinue = true;
			}
			finally
			{
				if (!bContinue)
				{
                    // Reached only if Create threw. It releases whatever m_pColl holds, and the
                    // exception continues to the caller.
                    this.Dispose(true);
				}
			}
			
		}
		public belnotiaCUdsGeoPointList(pelneRaContextBase ctxt)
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

        public unsafe belnotiaCUdsGeoPointList(CollectionSlot12* coll):base(coll)
		{
			
		}

        /// <summary>
        /// Calls neither Create overload.
        /// </summary>
        public belnotiaCUdsGeoPointList ():base ()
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
                // Returns Get's result each time it is read. By the IEnumerator contract, read it
                // only after MoveNext has returned true.
                object ret = this.Get ();
                return ret;
            }
        }


        #endregion
    }
}
