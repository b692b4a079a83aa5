/*
 * Wraps a native CollectionSlot19 in m_pColl and enumerates it through IEnumerable and
 * IEnumerator. Create allocates the slot and fills it with CreateRouteSegmentList from the native
 * context and, when given, a query. Next and ResetEnum drive the shared RW enumerator behind
 * MoveNext and Reset, and Current returns Get's result. Dispose frees the slot through
 * DestroyEyObject; the context constructors dispose themselves when Create throws.
 */
using System;
using System.Collections;// es que lo uso, aonc :S
namespace NavigationData
{
    public unsafe partial class RouteSegmentListBase : IDisposable
    {
        /// <summary>
        /// Null before Create and after release. A non-null value is freed only once.
        /// </summary>
        protected CollectionSlot19* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                // Reached only for a non-null pointer, which is then cleared so that a repeated
                // Dispose does nothing.
                Module1.DestroyEyObject(m_pColl, 1u);
                m_pColl = null;
            }
        }

        /// <summary>
        /// The native context is read one pointer past the start of ctxt.UDS(). Every list wrapper
        /// shares this offset.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // Because arguments are evaluated left to right, m_pColl is set before ctxt.UDS() and
            // query.UDS() run. If either throws, the slot can still be freed by Dispose.
            Module1.CreateRouteSegmentList(m_pColl = Module1.New<CollectionSlot19>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            Module1.CreateRouteSegmentList(m_pColl = Module1.New<CollectionSlot19>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }
        
        /// <summary>
        /// Native 0 means an element is available. A negative value goes to manageUDSException, and a
        /// positive value returns false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // Trace: a native -2 goes to manageUDSException; should that return, -2 is not 0, so
            // false results.
            return (ierr==0) ? true:false;
        }

        /// <summary>
        /// Both branches lead to ReleaseCollection, so the slot is freed whatever the flag.
        /// </summary>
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
            GC.SuppressFinalize(this);
        }
    }
	/// <summary>
	/// belnotiaCUdsRouteSegmentList Class
	/// </summary>
	public partial class belnotiaCUdsRouteSegmentList:RouteSegmentListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsRouteSegmentList(pelneRaContextBase ctxt, pelneRaQuery query)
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
                    // Runs only when Create threw. The slot is freed if allocated, and the
                    // exception still propagates.
                    this.Dispose(true);
				}
			}
		
		}
		public belnotiaCUdsRouteSegmentList(pelneRaContextBase ctxt)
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

        /// <summary>
        /// Hands an existing CollectionSlot19 to the base constructor; nothing is allocated here.
        /// </summary>
        public unsafe belnotiaCUdsRouteSegmentList(CollectionSlot19* coll):base(coll)
		{
			
		}
		public belnotiaCUdsRouteSegmentList ():base ()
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
