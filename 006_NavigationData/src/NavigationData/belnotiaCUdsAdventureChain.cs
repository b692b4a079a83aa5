/*
 * Wraps a native adventure-chain record in a disposable managed object whose entries link to a
 * diary, a showplace and a next entry of the same type. AdventureChainHandle owns the native
 * pointer and frees it once through Destroy, and belnotiaCUdsAdventureChain adds context creation,
 * OID lookups and equality. The derived Dispose(bool) releases the native object first and then
 * always runs the handle's disposal in a finally.
 */
using System;


namespace NavigationData
{
    public unsafe partial class AdventureChainHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Thread id captured by DisposeNative unless the thread's priority read 2; 0 before any
        /// disposal.
        /// </summary>
        public UInt32 m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        /// <summary>
        /// Owned native chain object; non-null only until Destroy frees it.
        /// </summary>
        public global::belnotiaCUdsAdventureChain* AdventureChainPointer;

        /// <summary>
        /// Frees the chain object and nulls the pointer, so a second call, as in the
        /// failed-constructor path, does nothing.
        /// </summary>
        public void Destroy()
        {
            if (AdventureChainPointer != null)
            {
                Module1.DestroyAdventureChain(AdventureChainPointer, 1u);
                AdventureChainPointer = null;
                m_bFinalized = true;
            }
        }

        /// <summary>
        /// Type code shared with the static UDSObjectType of belnotiaCUdsAdventureChain.
        /// </summary>
        public override int GetObjectType()
        {
            return Module1.GetErrorCode1028();
        }

        public override belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureChainPointer);
        }

        /// <summary>
        /// Clears the disposal state first, then attaches the given native chain through Assign.
        /// </summary>
        public AdventureChainHandle(global::belnotiaCUdsAdventureChain* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
        }

        public AdventureChainHandle()
        {
            AdventureChainPointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
        }

        private void DisposeManaged()
        {
            DisposeNative();
            m_bDisposed = true;
        }

        /// <summary>
        /// The thread id is stored before Destroy runs, whether or not there is still something to
        /// free.
        /// </summary>
        private void DisposeNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            Destroy();
        }

        /// <summary>
        /// No pointer means null; with a pointer, the native side makes the call.
        /// </summary>
        public bool IsNull()
        {
            if (AdventureChainPointer == null)
                return true;
            return Module1.IsObjectNull((belnotiaBCObject*)AdventureChainPointer);
        }

        /// <summary>
        /// The pointer remains owned here and is freed by Destroy, so callers must not keep it past
        /// Dispose.
        /// </summary>
        public global::belnotiaCUdsAdventureChain* UDS()
        {
            return AdventureChainPointer;
        }

        /// <summary>
        /// Only the true path marks m_bDisposed.
        /// </summary>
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


    unsafe public partial class belnotiaCUdsAdventureChain : AdventureChainHandle, IDisposable
    {
        /// <summary>
        /// A failure in CreateObject triggers Destroy and a rethrow. The finally then runs the
        /// handle's Dispose(true), so the half-built wrapper ends disposed.
        /// </summary>
        public belnotiaCUdsAdventureChain(pelneRaContextBase ctxt)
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

        public belnotiaCUdsAdventureChain()
        {
            
        }


        /// <summary>
        /// Wraps an existing native chain; no CreateObject call is made.
        /// </summary>
        unsafe public belnotiaCUdsAdventureChain(global::belnotiaCUdsAdventureChain *refGp)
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
        /// Returns 0 when the pointer yields no record; otherwise the OID is cast to uint.
        /// </summary>
        public uint GetOID()
        {
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureChainPointer) == null)
                return 0;
            return (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureChainPointer));
        }

        /// <summary>
        /// Returns false instead of asking the record when no native object is held.
        /// </summary>
        public bool IsDeleted()
        {
            if (AdventureChainPointer == null)
                return false;
            return Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventureChainPointer));
        }


        /// <summary>
        /// Reference and null checks come first. After them, records are compared by OID, except
        /// that two records with OID 0 match only if they are the same native record. Example: OIDs
        /// 7 and 7 on different records are equal, and 0 and 0 on different records are not.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        static public bool operator ==(belnotiaCUdsAdventureChain obj1, belnotiaCUdsAdventureChain obj2)
        {
            unsafe
            {

                if (ReferenceEquals(obj1, obj2))

                    return true;



                if ((object)obj1 == null || (object)obj2 == null)

                    return false;

                belnotiaCUDSRecord* pRecord1 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.AdventureChainPointer);
                belnotiaCUDSRecord* pRecord2 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.AdventureChainPointer);

                if (pRecord1==null && pRecord2==null )

                    return true;



                if (pRecord1==null || pRecord2==null)

                    return false;



                // OID 0 carries no identity, so the raw record pointers are compared instead.
                if (Module1.belnotiaCUDSRecord_GetOID(pRecord1) ==0 && Module1.belnotiaCUDSRecord_GetOID(pRecord2)==0 )

                    return pRecord1 == pRecord2;



                return Module1.belnotiaCUDSRecord_GetOID(pRecord1) == Module1.belnotiaCUDSRecord_GetOID(pRecord2);



            }


        }

        static public bool operator !=(belnotiaCUdsAdventureChain obj1, belnotiaCUdsAdventureChain obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// Static form of the chain's type code, equal to GetObjectType on the handle.
        /// </summary>
        static public new int UDSObjectType()
        {
            unsafe
            {
                return Module1.GetErrorCode1028();
            }

        }

        unsafe public new belnotiaCUdsAdventureDiary Diary
        {
            get
            {
                return _getDiary();
            }
            set
            {
                _setDiary(value);
            }
        }


        /// <summary>
        /// Typed as the common base object, so the showplace can be any wrapper derived from
        /// pelneRaObjectBaseRoot.
        /// </summary>
        unsafe public new pelneRaObjectBaseRoot Showplace
        {
            get
            {
                return __getShowplace();
            }
            set
            {
                __setShowplace(value);
            }
        }


        /// <summary>
        /// The value is this same class, so each entry can point to a following entry.
        /// </summary>
        unsafe public new belnotiaCUdsAdventureChain NextEvent
        {
            get
            {
                return _getNextEvent();
            }
            set
            {
                _setNextEvent(value);
            }
        }

        /// <summary>
        /// The native release comes first and the handle's Dispose runs in a finally either way.
        /// Only b true reaches DisposeManaged and sets m_bDisposed.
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
