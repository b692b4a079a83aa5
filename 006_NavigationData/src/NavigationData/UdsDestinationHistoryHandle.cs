/*
 * Manages a pointer to a native UdsDestinationHistory. Destroy frees it through
 * Module1.DestroyDestinationHistory and nulls the field, so only the first Destroy has an effect.
 * Either Dispose path calls ReleaseLeftover, which may store the current thread id and then calls
 * Destroy. The explicit path also sets m_bDisposed, and Dispose() then calls GC.SuppressFinalize.
 * IsNull and GetRecord cast NativePointer to belnotiaBCObject* for Module1.
 */
using System;

namespace NavigationData
{
    /// <summary>
    /// API class to manage a UdsDestinationHistory.
    /// </summary>
    public partial class UdsDestinationHistoryHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Remains 0 unless ReleaseLeftover runs on a thread whose priority is not 2, in which case
        /// it holds that thread's id.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;

        /// <summary>
        /// The member that represent the UDS object
        /// </summary>
        unsafe public global::belnotiaCUdsDestinationHistory* NativePointer;
        public unsafe void Destroy()
        {
            global::belnotiaCUdsDestinationHistory* pC = NativePointer;
            if (pC != null)
            {
                Module1.DestroyDestinationHistory(pC, 1);
                NativePointer = null;
                // Set here rather than in the Dispose paths, so it shows whether a native object
                // was actually released.
                m_bFinalized = true;
            }
        }

        override public int GetObjectType()
        {
            int itypeOut;

            itypeOut = Module1.GetErrorCode1031();
            return itypeOut;
        }

        unsafe override public belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
        }

        unsafe public UdsDestinationHistoryHandle(global::belnotiaCUdsDestinationHistory* pT)
            : this()
        {
            // this() clears all fields before Assign sees the pointer.
            Assign(pT);
        }

        unsafe public UdsDestinationHistoryHandle()
        {
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
        }

        void DisposeDirect() // Dispose (called directly)
        {
            ReleaseLeftover();
            m_bDisposed = true;
        }

        unsafe void ReleaseLeftover()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
            {
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            }
            Destroy();
        }

        unsafe public bool IsNull()
        {
            bool bRet;

            if (NativePointer == null)
            {
                bRet = true;
            }
            else
            {
                // A null NativePointer already yields true. Otherwise Module1.IsObjectNull
                // decides.
                bRet = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }

            return bRet;
        }

        unsafe public global::belnotiaCUdsDestinationHistory* GetNativePointer()
        {
            return this.NativePointer;
        }

        /// <summary>
        /// Finalizer path when bDisposing is false.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
                DisposeDirect();
            else
            {
                ReleaseLeftover();
            }
        }

        // implements System.IDisposable (via Dispose(bool) virtual method)
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because Dispose(true) has already released the native
            // object.
            GC.SuppressFinalize(this);
        }
    }
}
