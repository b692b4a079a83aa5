/*
 * Owns a pointer to a native UdsCategory and releases it. Destroy passes the pointer to
 * Module1.DestroyCategory and then nulls it, so later calls do nothing. Both Dispose paths reach
 * Destroy through ReleaseLeftover, which may first record the current thread id. Only
 * Dispose(true) also sets m_bDisposed, and the public Dispose then suppresses finalization. IsNull
 * and GetRecord cast the same pointer to belnotiaBCObject* for their Module1 calls.
 */
using System;

namespace NavigationData
{
    /// <summary>
    /// API class to manage a UdsCategory.
    /// </summary>
    public partial class UdsCategoryHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Holds the id of the thread that last ran ReleaseLeftover at a priority other than 2, and
        /// stays 0 until then.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        /// <summary>
        /// Set only on the Dispose(true) path and never by the finalizer path.
        /// </summary>
        public bool m_bDisposed;
        public bool m_bFinalized;

        /// <summary>
        /// The member that represent the UDS object
        /// </summary>
        unsafe public global::belnotiaCUdsCategory* NativePointer;
        public unsafe void Destroy()
        {
            // Nulling the field after the native call makes a second Destroy a no-op, such as the
            // base Dispose that runs after a derived one.
            global::belnotiaCUdsCategory* pC = NativePointer;
            if (pC != null)
            {
                Module1.DestroyCategory(pC, 1);
                NativePointer = null;
                m_bFinalized = true;
            }
        }

        override public int GetObjectType()
        {
            int itypeOut;

            itypeOut = Module1.GetErrorCode1008();
            return itypeOut;
        }

        unsafe override public belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
        }

        unsafe public UdsCategoryHandle(global::belnotiaCUdsCategory* pT)
            : this()
        {
            // The chained parameterless constructor has already cleared every field before Assign
            // runs.
            Assign(pT);
        }

        unsafe public UdsCategoryHandle()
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
                bRet = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }

            return bRet;
        }

        unsafe public global::belnotiaCUdsCategory* GetNativePointer()
        {
            return this.NativePointer;
        }

        /// <summary>
        /// With bDisposing false this is the finalizer path.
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
            GC.SuppressFinalize(this);
        }
    }
}
