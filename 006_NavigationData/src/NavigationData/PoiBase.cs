/*
 * Keeps one native belnotiaCUdsPOI object in NativePointer, releases it through
 * Module1.DestroyPoi, and exposes the raw pointer through UDS. Dispose() and the finalizer both
 * call the virtual Dispose(bool), and both branches end in ReleaseNative and then Destroy. The
 * explicit branch additionally sets m_bDisposed and suppresses finalization. Destroy clears
 * NativePointer, after which IsNull is true and Destroy does nothing.
 */
namespace NavigationData
{
    public partial class PoiBase : pelneRaObjectBaseRoot, System.IDisposable
    {
        /// <summary>
        /// ReleaseNative stores the thread id only when the current thread's priority is not this
        /// value.
        /// </summary>
        private const int THREAD_PRIORITY_HIGHEST = 2;

        /// <summary>
        /// 0 until a release runs at a priority other than 2; it then holds that thread's
        /// Module1.GetCurrentThreadId value.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        // Destroy has been called
        public bool m_bFinalized;
        /// <summary>
        /// global:: targets the native belnotiaCUdsPOI struct. Null means no native object.
        /// </summary>
        public unsafe global::belnotiaCUdsPOI* NativePointer;


        unsafe public void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsPOI* pT = NativePointer;
                void* released = (pT != null) ? (void*)Module1.DestroyPoi(pT, 1U) : (void*)0;
                // With the pointer cleared, calling Destroy again skips Module1.DestroyPoi
                // entirely.
                NativePointer = null;
                m_bFinalized = true;
            }
        }


        public override int GetObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1006();
            return functionReturnValue;
        }


        /// <summary>
        /// NativePointer reaches belnotiaGetUDSPtr even when it is null.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* functionReturnValue = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer);
            return functionReturnValue;
        }


        unsafe public PoiBase(global::belnotiaCUdsPOI* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0U;
            this.Assign(refT);
        }


        unsafe public PoiBase()
        {
            // Starting at null, IsNull is true and Destroy frees nothing.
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
            // Keeps a later finalizer run from releasing a second time.
            System.GC.SuppressFinalize(this);
        }

        #endregion


        private void ReleaseManaged()
        {
            this.ReleaseNative();
            // Only explicit disposal sets this; the finalizer path leaves it false.
            m_bDisposed = true;
        }


        unsafe private void ReleaseNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != THREAD_PRIORITY_HIGHEST)
                m_dwFinThreadID = Module1.GetCurrentThreadId();

            this.Destroy();
        }


        /// <summary>
        /// True with no native object; otherwise IsObjectNull decides.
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
        /// The pointer remains owned here and is later passed to Module1.DestroyPoi by Destroy.
        /// Copies held by callers must not outlive this wrapper's release.
        /// </summary>
        unsafe public global::belnotiaCUdsPOI* UDS()
        {
            global::belnotiaCUdsPOI* functionReturnValue = NativePointer;
            return functionReturnValue;
        }


        protected virtual void Dispose(bool b)
        {
            if (b)
                this.ReleaseManaged();

            else
                this.ReleaseNative();
        }

        ~PoiBase()
        {
            this.Dispose(false);
        }
    }
}
