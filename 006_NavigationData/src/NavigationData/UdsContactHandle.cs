/*
 * Holds a pointer to a native UdsContact and manages its release. Destroy gives the pointer to
 * Module1.DestroyContact with argument 1, clears it and sets m_bFinalized, so repeat calls do
 * nothing. Dispose(true) and the finalizer path both reach Destroy through ReleaseLeftover.
 * Dispose(true) also marks m_bDisposed, and the public Dispose then calls GC.SuppressFinalize.
 * IsNull and GetRecord both read NativePointer as a belnotiaBCObject*.
 */
using System;

namespace NavigationData
{
    /// <summary>
    /// API class to manage a UdsContact.
    /// </summary>
    public partial class UdsContactHandle : pelneRaObjectBaseRoot, IDisposable
    {
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        /// <summary>
        /// True once Destroy has released a non-null pointer, whichever path called it.
        /// </summary>
        public bool m_bFinalized;

        /// <summary>
        /// The member that represent the UDS object
        /// </summary>
        unsafe public global::belnotiaCUdsContact* NativePointer;
        public unsafe void Destroy()
        {
            // If NativePointer is already null, nothing is destroyed and m_bFinalized keeps its
            // value.
            global::belnotiaCUdsContact* pC = NativePointer;
            if (pC != null)
            {
                Module1.DestroyContact(pC, 1);
                NativePointer = null;
                m_bFinalized = true;
            }
        }

        override public int GetObjectType()
        {
            int itypeOut;

            itypeOut = Module1.GetErrorCode1024();
            return itypeOut;
        }

        unsafe override public belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
        }

        unsafe public UdsContactHandle(global::belnotiaCUdsContact* pT)
            : this()
        {
            Assign(pT);
        }

        unsafe public UdsContactHandle()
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
            // The thread id is recorded only when the current thread's priority is not 2, and
            // Destroy runs in both cases.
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
                // A non-null NativePointer can still be reported as null by Module1.IsObjectNull.
                bRet = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }

            return bRet;
        }

        unsafe public global::belnotiaCUdsContact* GetNativePointer()
        {
            return this.NativePointer;
        }

        /// <summary>
        /// bDisposing false means finalizer path.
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
            // Dispose(true) has already destroyed the native object, so the runtime is told not to
            // finalize this instance.
            GC.SuppressFinalize(this);
        }
    }
}
