/*
 * Exposes one native CollectionSlot14, stored in m_pColl, through IEnumerable and IEnumerator.
 * Create allocates the slot and hands it to CreateIconsList with the native context and an
 * optional query. After that, MoveNext and Reset use the shared RW enumerator calls, and Current
 * returns Get's result. Dispose frees the slot with DestroyEtObject, and the constructors dispose
 * on their own if Create throws.
 */
using System;
using System.Collections;// es que lo uso, aonc :S

namespace NavigationData
{
    public unsafe partial class IconsListBase : IDisposable
    {
        /// <summary>
        /// Null until Create and again after ReleaseCollection.
        /// </summary>
        protected CollectionSlot14* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                // Guarded by the null check above and followed by clearing the pointer, so the
                // native object is destroyed at most once.
                Module1.DestroyEtObject(m_pColl, 1u);
                m_pColl = null;
            }
        }

        /// <summary>
        /// Reads the native context one pointer into ctxt.UDS(). The offset must match the other list
        /// wrappers.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // m_pColl is assigned before the context pointer and query.UDS() are evaluated. If
            // either throws, the slot is already recorded and the constructor's cleanup frees it.
            Module1.CreateIconsList(m_pColl = Module1.New<CollectionSlot14>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            Module1.CreateIconsList(m_pColl = Module1.New<CollectionSlot14>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            // Casts m_pColl to belnotiaBCUdsCollectionRW* so the same RW enumerator functions
            // serve every slot type.
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }
        
        /// <summary>
        /// Native result 0 gives true. A negative result is passed to manageUDSException, and a positive
        /// result gives false.
        /// </summary>
        public  bool Next()
        {    
            int ierr; 
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
            // Only 0 yields true. A negative code that manageUDSException lets through, such as
            // -1, yields false like any positive code.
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
            // GC.SuppressFinalize is called only after the native slot has been released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    
    
    
    
	/// <summary>
	/// belnotiaCUdsIconsList Class
	/// </summary>
	public partial class belnotiaCUdsIconsList:IconsListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsIconsList(pelneRaContextBase ctxt,pelneRaQuery query)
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
                    // Runs only if Create threw. The slot is freed if it was allocated, and the
                    // exception propagates.
                    this.Dispose(true);
				}
			}

		}
		public belnotiaCUdsIconsList(pelneRaContextBase ctxt)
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
        /// Passes an existing CollectionSlot14 to the base constructor; nothing is created here.
        /// </summary>
        public unsafe belnotiaCUdsIconsList(CollectionSlot14* coll):base(coll)
		{
			
		}

        public belnotiaCUdsIconsList () : base ()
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
