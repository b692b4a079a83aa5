/*
 * Wraps a native adventure-diary record in a disposable managed object that exposes an adventure,
 * first and last chain entries, and a read-only sequence of entries. AdventureDiaryHandle owns the
 * native pointer, frees it through Destroy and keeps disposal flags. belnotiaCUdsAdventureDiary
 * adds context creation, record queries and OID equality. Dispose(bool) in the derived class frees
 * the native object before the handle's own disposal, which then finds the pointer already null.
 */
using System;


namespace NavigationData
{
    public unsafe partial class AdventureDiaryHandle : pelneRaObjectBaseRoot, IDisposable
    {
        public UInt32 m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        /// <summary>
        /// Native diary owned by this handle; Destroy frees it and sets it to null.
        /// </summary>
        public global::belnotiaCUdsAdventureDiary* AdventureDiaryPointer;

        /// <summary>
        /// Repeated calls are harmless because the pointer is checked and then cleared.
        /// m_bFinalized is set only on the call that frees.
        /// </summary>
        public void Destroy()
        {
            if (AdventureDiaryPointer != null)
            {
                Module1.DestroyAdventureDiary(AdventureDiaryPointer, 1u);
                AdventureDiaryPointer = null;
                m_bFinalized = true;
            }
        }

        /// <summary>
        /// Same code the static UDSObjectType of belnotiaCUdsAdventureDiary returns.
        /// </summary>
        public override int GetObjectType()
        {
            return Module1.GetErrorCode1027();
        }

        public override belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureDiaryPointer);
        }

        /// <summary>
        /// Flags and thread id are reset before Assign takes the native pointer.
        /// </summary>
        public AdventureDiaryHandle(global::belnotiaCUdsAdventureDiary* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
        }

        /// <summary>
        /// An empty handle, so IsNull is true until a pointer is attached.
        /// </summary>
        public AdventureDiaryHandle()
        {
            AdventureDiaryPointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
        }

        /// <summary>
        /// Native teardown first; m_bDisposed is set only after it returns.
        /// </summary>
        private void DisposeManaged()
        {
            DisposeNative();
            m_bDisposed = true;
        }

        /// <summary>
        /// Keeps the caller's thread id unless that thread's priority reads 2, then frees the
        /// diary.
        /// </summary>
        private void DisposeNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            Destroy();
        }

        public bool IsNull()
        {
            if (AdventureDiaryPointer == null)
                return true;
            return Module1.IsObjectNull((belnotiaBCObject*)AdventureDiaryPointer);
        }

        /// <summary>
        /// Hands out the owned pointer without giving up ownership; it is invalid once Dispose has
        /// run.
        /// </summary>
        public global::belnotiaCUdsAdventureDiary* UDS()
        {
            return AdventureDiaryPointer;
        }

        protected virtual void Dispose(bool b)
        {
            if (b)
                DisposeManaged();
            else
                DisposeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    public unsafe partial class belnotiaCUdsAdventureDiary : AdventureDiaryHandle, IDisposable
    {
        public belnotiaCUdsAdventureChainSequence m_pAdventureEvents;
        /// <summary>
        /// Asks the context to create the native diary. On an exception, Destroy runs and the
        /// exception is rethrown. The finally then disposes through the handle because
        /// bCreateSucceeded was never set.
        /// </summary>
        public belnotiaCUdsAdventureDiary(pelneRaContextBase ctxt)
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

        public belnotiaCUdsAdventureDiary()
        {
            
        }


        /// <summary>
        /// Attaches an existing native diary through the handle constructor; nothing is created.
        /// </summary>
        unsafe public belnotiaCUdsAdventureDiary(global::belnotiaCUdsAdventureDiary *refGp)
            : base(refGp)
        {

        }

        private void _Dispose()
        {
            this._Dispose(true);
        }


        /// <summary>
        /// Always calls Destroy whatever b is.
        /// </summary>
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
        /// 0 stands in for the OID when the pointer yields no record.
        /// </summary>
        public uint GetOID()
        {
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureDiaryPointer) == null)
                return 0;
            return (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureDiaryPointer));
        }

        public bool IsDeleted()
        {
            if (AdventureDiaryPointer == null)
                return false;
            return Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureDiaryPointer));
        }


        /// <summary>
        /// Checks run in this order: same reference, either side null, missing records, both OIDs 0
        /// (compared by record pointer), then the OIDs themselves. Example: OIDs 0 and 5 fall
        /// through to the last line and compare unequal.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        static public bool operator ==(belnotiaCUdsAdventureDiary obj1, belnotiaCUdsAdventureDiary obj2)
        {
            unsafe
            {

                if (ReferenceEquals(obj1, obj2))

                    return true;



                if ((object)obj1 == null || (object)obj2 == null)

                    return false;

                belnotiaCUDSRecord* pRecord1 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.AdventureDiaryPointer);
                belnotiaCUDSRecord* pRecord2 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.AdventureDiaryPointer);

                // Two wrappers with no record are treated as equal, even when their wrapper
                // objects differ.
                if (pRecord1==null && pRecord2==null )

                    return true;



                if (pRecord1==null || pRecord2==null)

                    return false;



                // With both OIDs 0, only the very same native record counts as equal.
                if (Module1.belnotiaCUDSRecord_GetOID(pRecord1) ==0 && Module1.belnotiaCUDSRecord_GetOID(pRecord2)==0 )

                    return pRecord1 == pRecord2;



                return Module1.belnotiaCUDSRecord_GetOID(pRecord1) == Module1.belnotiaCUDSRecord_GetOID(pRecord2);



            }


        }

        static public bool operator !=(belnotiaCUdsAdventureDiary obj1, belnotiaCUdsAdventureDiary obj2)
        {
            return !(obj1 == obj2);
        }


        static public new int UDSObjectType()
        {
            unsafe
            {
                return Module1.GetErrorCode1027();
            }

        }

        /// <summary>
        /// Forwards to _getAdventure and _setAdventure, hiding the inherited Adventure.
        /// </summary>
        unsafe public new belnotiaCUdsAdventure Adventure
        {
            get
            {
                return _getAdventure();
            }
            set
            {
                _setAdventure(value);
            }
        }


        /// <summary>
        /// FirstEvent and LastEvent both hold chain entries of the belnotiaCUdsAdventureChain type.
        /// </summary>
        unsafe public new belnotiaCUdsAdventureChain FirstEvent
        {
            get
            {
                return _getFirstEvent();
            }
            set
            {
                _setFirstEvent(value);
            }
        }


        unsafe public new belnotiaCUdsAdventureChain LastEvent
        {
            get
            {
                return _getLastEvent();
            }
            set
            {
                _setLastEvent(value);
            }
        }


        /// <summary>
        /// Getter only, so the sequence cannot be replaced through this property.
        /// </summary>
        unsafe public new belnotiaCUdsAdventureChainSequence AdventureEvents
        {
            get
            {
                return _getAdventureEvents();
            }
        }

        /// <summary>
        /// Native release comes first, then the handle's Dispose runs in a finally. For b true that
        /// reaches DisposeManaged, whose Destroy finds null and skips.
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
