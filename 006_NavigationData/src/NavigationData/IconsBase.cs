/*
 * Keeps one native belnotiaCUdsIcons object in NativePointer, releases it through
 * Module1.DestroyIcons, and hands the raw pointer out through UDS. Dispose() and the finalizer
 * both call the virtual Dispose(bool). Both paths end in ReleaseNative and then Destroy, and only
 * the explicit path marks m_bDisposed and suppresses finalization. Once Destroy has run,
 * NativePointer is null, IsNull reports true and further Destroy calls return at once.
 */
namespace NavigationData
{
    public partial class IconsBase : pelneRaObjectBaseRoot, System.IDisposable
    {
        /// <summary>
        /// A release running at exactly this priority, as reported by Module1.GetThreadPriority,
        /// does not touch m_dwFinThreadID.
        /// </summary>
        private const int THREAD_PRIORITY_HIGHEST = 2;

        /// <summary>
        /// Starts at 0 and is replaced with the current thread id on every release made from a
        /// thread whose priority differs from 2.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        // Destroy has been called
        public bool m_bFinalized;
        /// <summary>
        /// The global:: prefix refers to the native struct rather than the managed
        /// belnotiaCUdsIcons wrapper. Null means nothing to destroy.
        /// </summary>
        public unsafe global::belnotiaCUdsIcons* NativePointer;


        unsafe public void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsIcons* pT = NativePointer;
                void* released = (pT != null) ? (void*)Module1.DestroyIcons(pT, 1U) : (void*)0;
                // Nulling here makes Destroy idempotent, which matters because
                // belnotiaCUdsIcons.Dispose runs Destroy and then IconsBase.Dispose runs it once
                // more.
                NativePointer = null;
                m_bFinalized = true;
            }
        }


        public override int GetObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1009();
            return functionReturnValue;
        }


        /// <summary>
        /// Passes NativePointer to belnotiaGetUDSPtr even when it is null.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* functionReturnValue = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer);
            return functionReturnValue;
        }


        unsafe public IconsBase(global::belnotiaCUdsIcons* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0U;
            this.Assign(refT);
        }


        unsafe public IconsBase()
        {
            // With a null pointer, IsNull is true, Destroy does nothing and GetRecord passes null
            // on.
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
            // Runs after Dispose(true) so a later finalizer pass does not release again.
            System.GC.SuppressFinalize(this);
        }

        #endregion


        private void ReleaseManaged()
        {
            this.ReleaseNative();
            // Only the Dispose() route sets this. A release from the finalizer leaves it false.
            m_bDisposed = true;
        }


        unsafe private void ReleaseNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != THREAD_PRIORITY_HIGHEST)
                m_dwFinThreadID = Module1.GetCurrentThreadId();

            this.Destroy();
        }


        /// <summary>
        /// No native object counts as null; otherwise IsObjectNull decides.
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
        /// Returns the pointer without giving up ownership: Destroy still passes this same pointer
        /// to Module1.DestroyIcons. A caller's copy must therefore not be used after this wrapper
        /// is disposed or finalized.
        /// </summary>
        unsafe public global::belnotiaCUdsIcons* UDS()
        {
            global::belnotiaCUdsIcons* functionReturnValue = NativePointer;
            return functionReturnValue;
        }


        protected virtual void Dispose(bool b)
        {
            if (b)
                this.ReleaseManaged();

            else
                this.ReleaseNative();
        }

        ~IconsBase()
        {
            this.Dispose(false);
        }
    }
}
