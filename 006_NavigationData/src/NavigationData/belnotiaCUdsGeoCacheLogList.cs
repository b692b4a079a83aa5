/*
 * Exposes a native list through IEnumerable and IEnumerator using members inherited from
 * EnumerableBase. The constructors call Create and dispose on failure, and Reset, MoveNext and
 * Current forward to ResetEnum, Next and Get.
 */
using System.Collections;// es que lo uso, aonc :S

namespace NavigationData
{
	/// <summary>
	/// belnotiaCUdsGeoCacheLogList Class
	/// </summary>
	public partial class belnotiaCUdsGeoCacheLogList:EnumerableBase, IEnumerable, IEnumerator
	{
		public belnotiaCUdsGeoCacheLogList(pelneRaContextBase ctxt,pelneRaQuery query)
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
                    // Runs only when Create threw. The exception still propagates after
                    // Dispose(true).
                    this.Dispose(true);
                }
            }

		}
		public belnotiaCUdsGeoCacheLogList(pelneRaContextBase ctxt)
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
        /// Passes the given CollectionSlot10 pointer to the base constructor instead of calling
        /// Create.
        /// </summary>
        public unsafe belnotiaCUdsGeoCacheLogList(CollectionSlot10* coll):base(coll)
		{
			
		}

		/// <summary>
		/// Calls neither Create overload.
		/// </summary>
		public belnotiaCUdsGeoCacheLogList ():base ()
		{
			
		}
		#region IEnumerator Members

        public virtual void Reset()
        {
            ResetEnum();
        }

        /// <summary>
        /// Returns false at the end of the list. A negative native code is passed to manageUDSException
        /// first.
        /// </summary>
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
                return ret;
            }
        }


        #endregion
    }
}
