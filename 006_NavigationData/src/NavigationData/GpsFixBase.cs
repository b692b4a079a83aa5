/*
 * Keeps one native belnotiaCUdsGpsFix object in NativePointer and frees it with
 * Module1.DestroyGpsFix. Dispose() and the finalizer both go through the virtual Dispose(bool),
 * which reaches Destroy by way of ReleaseNative. Only the Dispose() path also sets m_bDisposed and
 * suppresses finalization. Destroy nulls NativePointer, so after any release IsNull returns true
 * and a repeated Destroy does nothing.
 */
namespace NavigationData
{
    public partial class GpsFixBase : pelneRaObjectBaseRoot, System.IDisposable
    {
        /// <summary>
        /// ReleaseNative compares the priority returned by Module1.GetThreadPriority with this
        /// value to decide whether to record the current thread id.
        /// </summary>
        private const int THREAD_PRIORITY_HIGHEST = 2;

        /// <summary>
        /// Holds 0 until a release runs on a thread whose priority is not 2. Each such release
        /// overwrites it with Module1.GetCurrentThreadId.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        // Destroy has been called
        public bool m_bFinalized;
        /// <summary>
        /// global:: selects the native struct, not the managed NavigationData.belnotiaCUdsGpsFix
        /// class of the same name. Null means no native object is held.
        /// </summary>
        public unsafe global::belnotiaCUdsGpsFix* NativePointer;


        unsafe public void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsGpsFix* pT = NativePointer;
                void* released = (pT != null) ? (void*)Module1.DestroyGpsFix(pT, 1U) : (void*)0;
                // Clearing the pointer turns a second Destroy into a no-op.
                // belnotiaCUdsGpsFix.Dispose relies on this: it destroys first and then calls this
                // class's Dispose, which destroys again.
                NativePointer = null;
                m_bFinalized = true;
            }
        }


        public override int GetObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1002();
            return functionReturnValue;
        }


        /// <summary>
        /// With no native object this passes null to belnotiaGetUDSPtr. Its result for null is decided there.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* functionReturnValue = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer);
            return functionReturnValue;
        }


        unsafe public GpsFixBase(global::belnotiaCUdsGpsFix* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0U;
            // The flags are reset before Assign, so they hold their start values whatever Assign
            // does with refT.
            this.Assign(refT);
        }


        unsafe public GpsFixBase()
        {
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
            // Stops the finalizer from later running Dispose(false) on an object whose native side
            // is already freed.
            System.GC.SuppressFinalize(this);
        }

        #endregion


        private void ReleaseManaged()
        {
            this.ReleaseNative();
            // Set only on the Dispose() path. A finalizer release leaves it false even though
            // NativePointer is already null.
            m_bDisposed = true;
        }


        unsafe private void ReleaseNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != THREAD_PRIORITY_HIGHEST)
                m_dwFinThreadID = Module1.GetCurrentThreadId();

            this.Destroy();
        }


        /// <summary>
        /// True when there is no native object. Otherwise IsObjectNull decides.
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


        protected virtual void Dispose(bool b)
        {
            if (b)
                this.ReleaseManaged();

            else
                this.ReleaseNative();
        }

        ~GpsFixBase()
        {
            this.Dispose(false);
        }
    }
}
