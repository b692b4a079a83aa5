/*
 * Wraps a native CollectionSlot16 held in m_pColl and enumerates it through IEnumerable and
 * IEnumerator. Create allocates the slot and fills it through CreatePartnershipList with the
 * native context and, optionally, a query. MoveNext and Reset call the shared RW enumerator
 * functions via Next and ResetEnum, and Current returns Get's result. Dispose frees the slot
 * through DestroyEvObject; a constructor whose Create throws disposes before rethrowing.
 */
using System;
using System.Collections;// es que lo uso, aonc :S

namespace NavigationData
{
    public unsafe partial class PartnershipListBase : IDisposable
    {
        /// <summary>
        /// Null until Create and after ReleaseCollection. The release is guarded by that null
        /// check.
        /// </summary>
        protected CollectionSlot16* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                Module1.DestroyEvObject(m_pColl, 1u);
                // Clearing the pointer means a repeated Dispose frees nothing more.
                m_pColl = null;
            }
        }

        /// <summary>
        /// The native context is read one pointer into ctxt.UDS(). The offset is shared with every
        /// other list wrapper.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // Left-to-right argument evaluation puts the new slot in m_pColl before ctxt.UDS() and
            // query.UDS() run. A throw from either still leaves it reachable for cleanup.
            Module1.CreatePartnershipList(m_pColl = Module1.New<CollectionSlot16>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            Module1.CreatePartnershipList(m_pColl = Module1.New<CollectionSlot16>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }
        
        /// <summary>
        /// Native 0 gives true. A negative value is handed to manageUDSException, and a positive value
        /// gives false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // Trace: 0 gives true and 5 gives false. A code of -1 goes to manageUDSException and,
            // if that returns, gives false.
            return (ierr==0) ? true:false;
        }

        /// <summary>
        /// Either flag value leads to ReleaseCollection, so the same object is freed either way.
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
	/// belnotiaCUdsPartnershipList Class
	/// </summary>
	public partial class belnotiaCUdsPartnershipList:PartnershipListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsPartnershipList(pelneRaContextBase ctxt, pelneRaQuery query)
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
		public belnotiaCUdsPartnershipList(pelneRaContextBase ctxt)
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
        /// Passes an existing CollectionSlot16 to the base constructor; nothing is allocated here.
        /// </summary>
        public unsafe belnotiaCUdsPartnershipList(CollectionSlot16* coll):base(coll)
		{
			
		}

		/// <summary>
		/// Calls neither Create overload.
		/// </summary>
		public belnotiaCUdsPartnershipList ():base ()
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
                // By the IEnumerator contract, read only after MoveNext has returned true.
                object ret = this.Get ();
                return ret ;
            }
        }


        #endregion
    }
}
