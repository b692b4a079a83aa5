/*
 * Wraps a native CollectionSlot15 in m_pColl and makes it enumerable through IEnumerable and
 * IEnumerator. Create allocates the slot, then fills it with CreateMultiMediaList using the native
 * context and, when given, the query. Next and ResetEnum drive the shared RW enumerator that
 * MoveNext and Reset forward to. Dispose frees the slot with DestroyEuObject, and the constructors
 * call it themselves if Create throws.
 */
using System;
using System.Collections;// es que lo uso, aonc :S
namespace NavigationData
{
    public unsafe partial class MultiMediaListBase : IDisposable
    {
        /// <summary>
        /// Null means no native object is held. ReleaseCollection tests it before freeing.
        /// </summary>
        protected CollectionSlot15* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                // Followed by clearing m_pColl, so a repeated Dispose does not free the object
                // again.
                Module1.DestroyEuObject(m_pColl, 1u);
                m_pColl = null;
            }
        }

        /// <summary>
        /// The native context sits one pointer past the start of ctxt.UDS(). All list wrappers use this
        /// same offset.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // m_pColl is assigned first because arguments are evaluated left to right. A throw
            // from ctxt.UDS() or query.UDS() therefore leaves the slot where Dispose can reach it.
            Module1.CreateMultiMediaList(m_pColl = Module1.New<CollectionSlot15>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            // Same allocation and context read as above, with null for the query.
            Module1.CreateMultiMediaList(m_pColl = Module1.New<CollectionSlot15>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }

        /// <summary>
        /// Native 0 means an item is available. A negative value goes to manageUDSException, and a positive
        /// value returns false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
           // Trace: a native -4 goes to manageUDSException; if that returns, -4 is not 0, so false
           // results.
           return (ierr == 0) ? true: false;
        }

        /// <summary>
        /// Both branches release the slot, so the flag does not change what is freed.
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
	/// belnotiaCUdsMultiMediaList Class
	/// </summary>
	public partial class belnotiaCUdsMultiMediaList:MultiMediaListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsMultiMediaList(pelneRaContextBase ctxt, pelneRaQuery query)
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
                    // Reached only when Create threw. The slot is freed if it exists, and the
                    // exception still reaches the caller.
                    this.Dispose(true);
				}
			}
		
		}
		public belnotiaCUdsMultiMediaList(pelneRaContextBase ctxt)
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
        /// Hands an existing CollectionSlot15 to the base constructor instead of calling Create.
        /// </summary>
        public unsafe belnotiaCUdsMultiMediaList(CollectionSlot15 *coll):base(coll)
		{
			
		}
		public belnotiaCUdsMultiMediaList ():base ()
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
