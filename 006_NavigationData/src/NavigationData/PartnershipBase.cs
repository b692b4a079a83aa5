/*
 * Keeps one native belnotiaCUdsPartnership object in NativePointer, frees it through
 * Module1.DestroyPartnership, and exposes the raw pointer through UDS. Explicit Dispose() and the
 * finalizer converge on Dispose(bool), and either branch ends in Destroy through ReleaseNative.
 * The explicit branch also sets m_bDisposed, and Dispose() then suppresses finalization. Destroy
 * nulls NativePointer, so later calls to it are no-ops and IsNull reports true.
 */
namespace NavigationData
{
    public partial class PartnershipBase : pelneRaObjectBaseRoot, System.IDisposable
    {
        /// <summary>
        /// Compared with Module1.GetThreadPriority of the current thread; at this priority the
        /// release leaves m_dwFinThreadID as it was.
        /// </summary>
        private const int THREAD_PRIORITY_HIGHEST = 2;

        /// <summary>
        /// Remains 0 until some release runs at a priority other than 2, then holds the id of the
        /// latest such thread.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        // Destroy has been called
        public bool m_bFinalized;
        /// <summary>
        /// Refers via global:: to the native struct, not to the managed belnotiaCUdsPartnership
        /// class. Null means released or never set.
        /// </summary>
        public unsafe global::belnotiaCUdsPartnership* NativePointer;


        unsafe public void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsPartnership* pT = NativePointer;
                void* released = (pT != null) ? (void*)Module1.DestroyPartnership(pT, 1U) : (void*)0;
                // Setting null here makes Destroy safe to call twice, as happens when
                // belnotiaCUdsPartnership.Dispose destroys and then calls PartnershipBase.Dispose.
                NativePointer = null;
                m_bFinalized = true;
            }
        }


        public override int GetObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1004();
            return functionReturnValue;
        }


        /// <summary>
        /// belnotiaGetUDSPtr receives null when no native object is held.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* functionReturnValue = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer);
            return functionReturnValue;
        }


        unsafe public PartnershipBase(global::belnotiaCUdsPartnership* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0U;
            this.Assign(refT);
        }


        unsafe public PartnershipBase()
        {
            // A null pointer makes IsNull true and Destroy a no-op until a native object is
            // attached.
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0U;
        }


        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Without this the finalizer would later call Dispose(false) on an already released
            // wrapper.
            System.GC.SuppressFinalize(this);
        }

        #endregion


        private void ReleaseManaged()
        {
            this.ReleaseNative();
            // Set only when disposed explicitly; a finalizer release leaves it false.
            m_bDisposed = true;
        }


        unsafe private void ReleaseNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != THREAD_PRIORITY_HIGHEST)
                m_dwFinThreadID = Module1.GetCurrentThreadId();

            this.Destroy();
        }


        /// <summary>
        /// No native object means null; otherwise IsObjectNull decides.
        /// </summary>
        unsafe public bool IsNull()
        {
            bool functionReturnValue = false;

            if (this.NativePointer == null)
                functionReturnValue = true;

            else
                functionReturnValue = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);

            return functionReturnValue;
        }


        /// <summary>
        /// Ownership stays with this wrapper: Destroy still passes the same pointer to
        /// Module1.DestroyPartnership. The returned pointer must not be used once the wrapper is
        /// disposed or finalized.
        /// </summary>
        unsafe public global::belnotiaCUdsPartnership* UDS()
        {
            global::belnotiaCUdsPartnership* functionReturnValue = NativePointer;
            return functionReturnValue;
        }


        protected virtual void Dispose(bool b)
        {
            if (b)
                this.ReleaseManaged();

            else
                this.ReleaseNative();
        }

        ~PartnershipBase()
        {
            this.Dispose(false);
        }
    }
}
