/*
 * Keeps one native belnotiaCUdsMultiMedia object in NativePointer and frees it through
 * Module1.DestroyMultiMedia. Explicit Dispose() and the finalizer meet in the virtual
 * Dispose(bool). From there ReleaseManaged or ReleaseNative leads to Destroy, and only the former
 * sets m_bDisposed. Destroy leaves NativePointer null, so a second release, IsNull or GetRecord
 * all see no native object.
 */
namespace NavigationData
{
    public partial class MultiMediaBase : pelneRaObjectBaseRoot, System.IDisposable
    {
        /// <summary>
        /// ReleaseNative records the thread id only when the current thread's priority is not this
        /// value.
        /// </summary>
        private const int THREAD_PRIORITY_HIGHEST = 2;

        /// <summary>
        /// 0 until a release happens on a thread whose priority is not 2; each such release then
        /// stores that thread's id.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        // Destroy has been called
        public bool m_bFinalized;
        /// <summary>
        /// global:: names the native struct, distinct from the managed belnotiaCUdsMultiMedia
        /// class. Null when nothing is held.
        /// </summary>
        public unsafe global::belnotiaCUdsMultiMedia* NativePointer;


        unsafe public void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsMultiMedia* pT = NativePointer;
                void* released = (pT != null) ? (void*)Module1.DestroyMultiMedia(pT, 1U) : (void*)0;
                // After this line a repeated Destroy skips the native call. The derived Dispose
                // depends on that when it lets MultiMediaBase.Dispose destroy a second time.
                NativePointer = null;
                m_bFinalized = true;
            }
        }


        public override int GetObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1025();
            return functionReturnValue;
        }


        /// <summary>
        /// A null NativePointer is passed on to belnotiaGetUDSPtr as is.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* functionReturnValue = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer);
            return functionReturnValue;
        }


        unsafe public MultiMediaBase(global::belnotiaCUdsMultiMedia* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0U;
            this.Assign(refT);
        }


        unsafe public MultiMediaBase()
        {
            // Starting from null, IsNull returns true and Destroy has nothing to free.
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
            // Prevents the finalizer from repeating the release after an explicit Dispose.
            System.GC.SuppressFinalize(this);
        }

        #endregion


        private void ReleaseManaged()
        {
            this.ReleaseNative();
            // Marked here only. The finalizer path never sets it, even though the native object is
            // gone afterwards.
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


        protected virtual void Dispose(bool b)
        {
            if (b)
                this.ReleaseManaged();

            else
                this.ReleaseNative();
        }

        ~MultiMediaBase()
        {
            this.Dispose(false);
        }
    }
}
