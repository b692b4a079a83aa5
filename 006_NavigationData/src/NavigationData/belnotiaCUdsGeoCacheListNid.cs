/*
 * Wraps one native collection behind IEnumerable and IEnumerator. A constructor calls Create,
 * which allocates a CollectionSlot11 into m_pColl and fills it through CreateGeoCacheOwnerList
 * from the context and the optional query. MoveNext, Reset and Current then drive the native
 * enumerator through Next, ResetEnum and Get. Dispose frees the native object through
 * DestroyEqObject, and a failed Create is cleaned up by the constructor itself.
 */
using System;
using System.Collections;

namespace NavigationData
{
    public unsafe partial class GeoCacheOwnerListBase : IDisposable
    {
        /// <summary>
        /// Null until Create runs and again after release. ReleaseCollection checks it, so
        /// disposing twice frees the native object only once.
        /// </summary>
        protected CollectionSlot11* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                Module1.DestroyEqObject(m_pColl, 1u);
                m_pColl = null;
            }
        }

        /// <summary>
        /// ctxt.UDS() is read one pointer past its start, and ReadUdsContextPtr takes the native
        /// context pointer from there. Every Create in these lists uses the same offset, so change
        /// them together.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // C# evaluates arguments left to right, so m_pColl already holds the new object when
            // ctxt.UDS() and query.UDS() run. If either call throws, the constructor's finally can
            // still free it.
            Module1.CreateGeoCacheOwnerList(m_pColl = Module1.New<CollectionSlot11>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            // Passes null where the other overload passes the query.
            Module1.CreateGeoCacheOwnerList(m_pColl = Module1.New<CollectionSlot11>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }

        /// <summary>
        /// Maps the native result: 0 means an item is available (true), a negative value goes to
        /// manageUDSException, and any positive value returns false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr = Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // Trace: if manageUDSException returns instead of throwing for a code such as -3, the
            // result is false, the same as at the end of the list.
            return (ierr==0 ) ? true : false ;
        }

        /// <summary>
        /// Both branches end in ReleaseCollection, so the flag does not change what is freed.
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
	/// belnotiaCUdsGeoCacheOwnerList Class
	/// </summary>
	public partial class belnotiaCUdsGeoCacheOwnerList:GeoCacheOwnerListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsGeoCacheOwnerList(pelneRaContextBase ctxt ,pelneRaQuery query )
		{
			bool bContinue = false;

			try
			{
                this.Create(ctxt,query);
				bContinue = true;
			}
			finally
			{
				if (!bContinue)
				{
                    // Runs only when Create threw. It frees m_pColl if Create had already set it.
                    // There is no catch, so the exception still propagates after this.
                    this.Dispose(true);
				}
			}

		}

        public belnotiaCUdsGeoCacheOwnerList(pelneRaContextBase ctxt)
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

        public unsafe belnotiaCUdsGeoCacheOwnerList(CollectionSlot11* coll):base(coll)
		{
			
		}

        /// <summary>
        /// Calls neither Create overload.
        /// </summary>
        public belnotiaCUdsGeoCacheOwnerList () : base ()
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
                // Returns Get's result unchanged. By the IEnumerator contract, read it only after
                // MoveNext has returned true.
                object ret = this.Get ();
                return ret ;
            }
        }


        #endregion
    }
}
