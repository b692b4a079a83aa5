/*
 * Wraps a native CollectionSlot13 held in m_pColl and enumerates it through IEnumerable and
 * IEnumerator. Create allocates the slot first and then fills it with CreateGpsFixList from the
 * native context and an optional query. Next maps the native step result to a bool, and ResetEnum
 * restarts the native enumerator. Dispose frees the slot with DestroyEsObject; the constructors
 * call Dispose when Create throws.
 */
using System;
using System.Collections;// es que lo uso, aonc :S

namespace NavigationData
{
    public unsafe partial class GpsFixListBase : IDisposable
    {
        /// <summary>
        /// Null before Create and after release. ReleaseCollection tests it before freeing.
        /// </summary>
        protected CollectionSlot13* m_pColl;

        private void Cleanup()
        {
            ReleaseCollection();
        }

        private void ReleaseCollection()
        {
            if (m_pColl != null)
            {
                Module1.DestroyEsObject(m_pColl, 1u);
                // Clearing the pointer makes later Dispose calls do nothing.
                m_pColl = null;
            }
        }

        /// <summary>
        /// The native context is taken from one pointer past ctxt.UDS(). This offset is the same in all
        /// list wrappers.
        /// </summary>
        public void Create(pelneRaContextBase ctxt,pelneRaQuery query)
        {
            // Because C# evaluates arguments left to right, m_pColl is assigned before ctxt.UDS()
            // and query.UDS() run. The constructor's cleanup can therefore free the slot if either
            // call throws.
            Module1.CreateGpsFixList(m_pColl = Module1.New<CollectionSlot13>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*) query.UDS());
        }
        public void Create(pelneRaContextBase ctxt)
        {
            // Same as the overload above, but null is passed in place of a query.
            Module1.CreateGpsFixList(m_pColl = Module1.New<CollectionSlot13>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
        }
        
        public void ResetEnum()
        {
            Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
        }

        /// <summary>
        /// Native 0 gives true. A negative value goes to manageUDSException first, and a positive value
        /// gives false.
        /// </summary>
        public  bool Next()
        {
            int ierr;
            ierr=Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
            if (ierr < 0) Module1.manageUDSException(ierr);
          // Trace: 0 gives true, 1 gives false, and -2 goes to manageUDSException first and, if
          // that returns, gives false.
          return (ierr==0) ? true:false;
            
        }

        /// <summary>
        /// Both branches reach ReleaseCollection, so disposing has the same effect with either
        /// flag.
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
	/// belnotiaCUdsGpsFixList Class
	/// </summary>
	public partial class belnotiaCUdsGpsFixList:GpsFixListBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsGpsFixList(pelneRaContextBase ctxt,pelneRaQuery query)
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
                    // Runs only when Create threw. It frees the slot if one was allocated, and the
                    // exception still propagates.
                    this.Dispose(true);
				}
			}
		
		}
		public belnotiaCUdsGpsFixList(pelneRaContextBase ctxt)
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

        public unsafe belnotiaCUdsGpsFixList(CollectionSlot13* coll):base(coll)
		{
			
		}
		/// <summary>
		/// Calls neither Create overload.
		/// </summary>
		public belnotiaCUdsGpsFixList ():base ()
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
                // Returns Get's result. By the IEnumerator contract, read it only after MoveNext
                // has returned true.
                object ret = this.Get ();
                return ret;
            }
        }


        #endregion
    }
}
