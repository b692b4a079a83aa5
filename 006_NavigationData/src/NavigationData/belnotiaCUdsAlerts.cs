/*
 * Wraps a native alerts record, which carries a category, in a disposable managed object.
 * AlertsHandle holds the native pointer and frees it once through Destroy. belnotiaCUdsAlerts adds
 * context creation, OID and deletion queries, and equality by OID. Disposal releases the native
 * object first, then lets the handle mark itself disposed.
 */
using System;


namespace NavigationData
{
    public unsafe partial class AlertsHandle : pelneRaObjectBaseRoot, IDisposable
    {
        public UInt32 m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        /// <summary>
        /// Owned native alerts object; null before a pointer is attached and after Destroy.
        /// </summary>
        public global::belnotiaCUdsAlerts* AlertsPointer;

        /// <summary>
        /// The null check and the clearing of the field make Destroy safe to call again; only the
        /// call that frees sets m_bFinalized.
        /// </summary>
        public void Destroy()
        {
            if (AlertsPointer != null)
            {
                Module1.DestroyAlerts(AlertsPointer, 1u);
                AlertsPointer = null;
                m_bFinalized = true;
            }
        }

        /// <summary>
        /// Type code matching the static UDSObjectType of belnotiaCUdsAlerts.
        /// </summary>
        public override int GetObjectType()
        {
            return Module1.GetErrorCode1010();
        }

        public override belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AlertsPointer);
        }

        /// <summary>
        /// Resets flags and thread id, then passes the native pointer to Assign.
        /// </summary>
        public AlertsHandle(global::belnotiaCUdsAlerts* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
        }

        public AlertsHandle()
        {
            AlertsPointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
        }

        /// <summary>
        /// Sets m_bDisposed only after the native teardown returns.
        /// </summary>
        private void DisposeManaged()
        {
            DisposeNative();
            m_bDisposed = true;
        }

        /// <summary>
        /// Stores the thread id unless the thread's priority reads 2, then frees the alerts object.
        /// </summary>
        private void DisposeNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            Destroy();
        }

        /// <summary>
        /// True without a pointer; otherwise the native side decides.
        /// </summary>
        public bool IsNull()
        {
            if (AlertsPointer == null)
                return true;
            return Module1.IsObjectNull((belnotiaBCObject*)AlertsPointer);
        }

        /// <summary>
        /// The b flag picks between the managed path, which marks m_bDisposed, and native-only
        /// teardown.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            if (b)
                DisposeManaged();
            else
                DisposeNative();
        }

        /// <summary>
        /// Full teardown, after which finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    unsafe public partial class belnotiaCUdsAlerts : AlertsHandle, IDisposable
    {
        /// <summary>
        /// On failure, CreateObject's exception causes Destroy and a rethrow, and the finally
        /// disposes through the handle. On success the finally does nothing.
        /// </summary>
        public belnotiaCUdsAlerts(pelneRaContextBase ctxt)
        {
            bool bCreateSucceeded = false;
            try
            {
                ctxt.CreateObject(this);
                bCreateSucceeded = true;
            }

            catch (System.Exception e)
            {

                this.Destroy();
                throw;
            }
            finally
            {
                if (!bCreateSucceeded) base.Dispose(true);
            }
        }

        public belnotiaCUdsAlerts()
        {
            
        }


        /// <summary>
        /// Wraps an existing native alerts object; no new object is created.
        /// </summary>
        unsafe public belnotiaCUdsAlerts(global::belnotiaCUdsAlerts *refGp)
            : base(refGp)
        {

        }

        private void _Dispose()
        {
            this._Dispose(true);
        }


        private void _Dispose(bool b)
        {

            this.Destroy();

        }

        public new void Write()
        {
            base.Write();
        }

        public new void Delete()
        {
            base.Delete();
        }

        public new bool IsNull()
        {
            return base.IsNull();
        }

        /// <summary>
        /// Returns 0 if no record is reachable, otherwise the OID as uint.
        /// </summary>
        public uint GetOID()
        {
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AlertsPointer) == null)
                return 0;
            return (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AlertsPointer));
        }

        /// <summary>
        /// false when nothing is attached; otherwise the record's deleted state.
        /// </summary>
        public bool IsDeleted()
        {
            if (AlertsPointer == null)
                return false;
            return Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AlertsPointer));
        }


        /// <summary>
        /// Equal when the references match, or when neither side has a record. When both OIDs are
        /// 0, only the same native record is equal; otherwise the OIDs decide. Exactly one null
        /// wrapper or one missing record makes them unequal.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        static public bool operator ==(belnotiaCUdsAlerts obj1, belnotiaCUdsAlerts obj2)
        {
            unsafe
            {

                if (ReferenceEquals(obj1, obj2))

                    return true;



                if ((object)obj1 == null || (object)obj2 == null)

                    return false;

                belnotiaCUDSRecord* pRecord1 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.AlertsPointer);
                belnotiaCUDSRecord* pRecord2 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.AlertsPointer);

                if (pRecord1==null && pRecord2==null )

                    return true;



                if (pRecord1==null || pRecord2==null)

                    return false;



                // The zero-OID case falls back to comparing record pointers.
                if (Module1.belnotiaCUDSRecord_GetOID(pRecord1) ==0 && Module1.belnotiaCUDSRecord_GetOID(pRecord2)==0 )

                    return pRecord1 == pRecord2;



                return Module1.belnotiaCUDSRecord_GetOID(pRecord1) == Module1.belnotiaCUDSRecord_GetOID(pRecord2);



            }


        }

        static public bool operator !=(belnotiaCUdsAlerts obj1, belnotiaCUdsAlerts obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// Static form of the type code, equal to GetObjectType on AlertsHandle.
        /// </summary>
        static public new int UDSObjectType()
        {
            unsafe
            {
                return Module1.GetErrorCode1010();
            }

        }

        /// <summary>
        /// Forwards to _getCategory and _setCategory, hiding the inherited Category.
        /// </summary>
        unsafe public new belnotiaCUdsCategory Category
        {
            get
            {
                return _getCategory();
            }
            set
            {
                _setCategory(value);
            }
        }

        /// <summary>
        /// Destroy runs first through _Dispose, and the handle's Dispose follows in a finally. Only
        /// b true reaches DisposeManaged and sets m_bDisposed.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                try
                {
                    _Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    _Dispose(false);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }


    }
}
