/*
 * Wraps a pointer to a native UdsDestination and controls when it is freed. Destroy hands the
 * pointer to Module1.DestroyDestination, nulls it and sets m_bFinalized, so only the first call
 * has an effect. The explicit and the finalizer Dispose paths both go through ReleaseLeftover, and
 * only the explicit path sets m_bDisposed and suppresses finalization. GetRecord and IsNull pass
 * the same pointer to Module1 as a belnotiaBCObject*.
 */
using System;

namespace NavigationData
{
    /// <summary>
    /// API class to manage a UdsDestination.
    /// </summary>
    public partial class UdsDestinationHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// 0 after construction. ReleaseLeftover overwrites it with the calling thread's id unless
        /// that thread runs at priority 2.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        /// <summary>
        /// Only DisposeDirect sets this, so it stays false after a finalizer-path release.
        /// </summary>
        public bool m_bDisposed;
        public bool m_bFinalized;

        /// <summary>
        /// The member that represent the UDS object
        /// </summary>
        unsafe public global::belnotiaCUdsDestination* NativePointer;
        public unsafe void Destroy()
        {
            global::belnotiaCUdsDestination* pC = NativePointer;
            if (pC != null)
            {
                Module1.DestroyDestination(pC, 1);
                // Clearing the pointer stops the base Dispose from destroying the object a second
                // time after a derived class's Dispose has already done so.
                NativePointer = null;
                m_bFinalized = true;
            }
        }

        override public int GetObjectType()
        {
            int itypeOut;

            itypeOut = Module1.GetErrorCode1030();
            return itypeOut;
        }

        unsafe override public belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
        }

        unsafe public UdsDestinationHandle(global::belnotiaCUdsDestination* pT)
            : this()
        {
            // Assign runs after this() has reset all fields.
            Assign(pT);
        }

        unsafe public UdsDestinationHandle()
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

        unsafe public global::belnotiaCUdsDestination* GetNativePointer()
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
            GC.SuppressFinalize(this);
        }
    }
}
