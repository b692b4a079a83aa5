/*
 * Wraps native records of two kinds in disposable managed objects: address groups and adventures.
 * Each wrapper either asks a context's CreateObject to build its native object or wraps an
 * existing native pointer. Its record is then reached through that pointer for OID and deletion
 * queries, and instances compare equal by record OID. Disposal runs from the derived Dispose(bool)
 * into the handle's Destroy, which frees the native object and nulls the pointer, so later Destroy
 * calls find null and do nothing. AdventureHandle holds the pointer and disposal flags, and
 * belnotiaCUdsAdventure adds creation, equality and record queries over it.
 */
using System;


namespace NavigationData
{
    public partial class belnotiaCUdsAddressGroup : AddressGroupHandle, IDisposable
    {

        /// <summary>
        /// Asks the context to create the native object for this wrapper. If CreateObject throws,
        /// the catch destroys whatever was attached and rethrows, and the finally then runs the
        /// base Dispose(true). bCreateSucceeded is how the finally tells failure from success,
        /// since it runs in both cases.
        /// </summary>
        public belnotiaCUdsAddressGroup(pelneRaContextBase ctxt)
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

        /// <summary>
        /// Makes no CreateObject call, so no native object is created here.
        /// </summary>
        public belnotiaCUdsAddressGroup()
        {
            
        }


        /// <summary>
        /// Wraps an existing native address group; the pointer goes straight to the base
        /// constructor and nothing new is created.
        /// </summary>
        unsafe public belnotiaCUdsAddressGroup(global::belnotiaCUdsAddressGroup *refGp)
            : base(refGp)
        {

        }

        private void _Dispose()
        {
            this._Dispose(true);
        }


        /// <summary>
        /// The flag is ignored and Destroy always runs, so both branches of Dispose(bool) release
        /// the native object the same way.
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
        /// Returns 0 when no record sits behind the native pointer, otherwise the record's OID cast
        /// to uint. 0 is also the OID value the equality operator cannot use to tell records apart.
        /// </summary>
        unsafe public uint GetOID()
        {
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
                return 0;
            return (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
        }

        /// <summary>
        /// With no native pointer at all, the answer is false (not deleted); otherwise the record
        /// decides.
        /// </summary>
        unsafe public bool IsDeleted()
        {
            if (NativePointer == null)
                return false;
            return Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
        }


        /// <summary>
        /// Equality is decided in order. The same reference, including two nulls, gives true, and
        /// exactly one null gives false. Next, two missing records count as equal and one missing
        /// record as unequal. When both OIDs are 0, only the same native record is equal, and
        /// otherwise the OIDs decide. Example: wrappers over two different records that both have
        /// OID 42 are equal, while OIDs 0 and 42 reach the last line and compare unequal.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        static public bool operator ==(belnotiaCUdsAddressGroup obj1, belnotiaCUdsAddressGroup obj2)
        {
            unsafe
            {

                if (ReferenceEquals(obj1, obj2))

                    return true;



                // The casts to object make these reference checks; without them == would call this
                // operator again and recurse.
                if ((object)obj1 == null || (object)obj2 == null)

                    return false;

                belnotiaCUDSRecord* pRecord1 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer);
                belnotiaCUDSRecord* pRecord2 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer);

                if (pRecord1==null && pRecord2==null )

                    return true;



                if (pRecord1==null || pRecord2==null)

                    return false;



                // OID 0 cannot tell records apart, so native record pointer identity is used
                // instead.
                if (Module1.belnotiaCUDSRecord_GetOID(pRecord1) ==0 && Module1.belnotiaCUDSRecord_GetOID(pRecord2)==0 )

                    return pRecord1 == pRecord2;



                return Module1.belnotiaCUDSRecord_GetOID(pRecord1) == Module1.belnotiaCUDSRecord_GetOID(pRecord2);



            }


        }

        /// <summary>
        /// Exact negation of ==, so every null and OID case above carries over.
        /// </summary>
        static public bool operator !=(belnotiaCUdsAddressGroup obj1, belnotiaCUdsAddressGroup obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// Gives the type code without needing an instance. Because it hides any same-named base
        /// member, the class a call is written against picks the value.
        /// </summary>
        static public new int UDSObjectType()
        {
            unsafe
            {
                return Module1.GetErrorCode1023();
            }

        }

        /// <summary>
        /// Forwards to _getAddressGroup and _setAddressGroup. The value is this same class, so one
        /// group can refer to another.
        /// </summary>
        unsafe public new belnotiaCUdsAddressGroup AddressGroup
        {
            get
            {
                return _getAddressGroup();
            }
            set
            {
                _setAddressGroup(value);
            }
        }


        /// <summary>
        /// Hides the inherited Partnership and forwards both accessors unchanged.
        /// </summary>
        unsafe public new belnotiaCUdsPartnership Partnership
        {
            get
            {
                return _getPartnership();
            }
            set
            {
                _setPartnership(value);
            }
        }

        /// <summary>
        /// Each branch releases the native object through _Dispose first and then runs the base
        /// Dispose in a finally, so base cleanup still happens if Destroy throws. b only selects
        /// which base path runs; the public Dispose passes true.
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


    public unsafe partial class AdventureHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Id of the thread that last ran DisposeNative, unless that thread's priority read 2; it
        /// stays 0 until then.
        /// </summary>
        public UInt32 m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        /// <summary>
        /// Set true only at the end of DisposeManaged, so a teardown through DisposeNative alone
        /// leaves it false.
        /// </summary>
        public bool m_bDisposed;
        /// <summary>
        /// Set by Destroy only when it actually freed an object; a call on an already-null pointer
        /// leaves it as it was.
        /// </summary>
        public bool m_bFinalized;
        /// <summary>
        /// Owned native object that every null check in this class reads; Destroy frees it and
        /// nulls the field.
        /// </summary>
        public global::belnotiaCUdsAdventure* AdventurePointer;

        /// <summary>
        /// The null check plus clearing the field make any repeated call a no-op. This covers the
        /// second Destroy reached through base.Dispose after a failed constructor.
        /// </summary>
        public void Destroy()
        {
            if (AdventurePointer != null)
            {
                Module1.DestroyAdventure(AdventurePointer, 1u);
                AdventurePointer = null;
                m_bFinalized = true;
            }
        }

        /// <summary>
        /// Same type code that the static UDSObjectType of belnotiaCUdsAdventure returns.
        /// </summary>
        public override int GetObjectType()
        {
            return Module1.GetErrorCode1026();
        }

        /// <summary>
        /// Looks up the record behind the adventure pointer, cast to the common object type the
        /// lookup expects.
        /// </summary>
        public override belnotiaCUDSRecord* GetRecord()
        {
            return Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventurePointer);
        }

        /// <summary>
        /// Resets the disposal flags and thread id before handing the native pointer to the
        /// inherited Assign.
        /// </summary>
        public AdventureHandle(global::belnotiaCUdsAdventure* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
        }

        /// <summary>
        /// Starts with no native object, so IsNull is true and Destroy does nothing until a pointer
        /// is attached.
        /// </summary>
        public AdventureHandle()
        {
            AdventurePointer = null;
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
        /// Records the current thread id unless its priority reads 2, then frees the native object;
        /// the id is recorded even when Destroy finds nothing to free.
        /// </summary>
        private void DisposeNative()
        {
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            Destroy();
        }

        /// <summary>
        /// True when no native object is held; otherwise the native side reports whether the object
        /// itself is null.
        /// </summary>
        public bool IsNull()
        {
            if (AdventurePointer == null)
                return true;
            return Module1.IsObjectNull((belnotiaBCObject*)AdventurePointer);
        }

        /// <summary>
        /// Ownership stays with this wrapper. Destroy frees the object and clears only the field,
        /// so a copy taken here must not be used after Dispose.
        /// </summary>
        public global::belnotiaCUdsAdventure* UDS()
        {
            return AdventurePointer;
        }

        /// <summary>
        /// true takes the managed path, which also sets m_bDisposed; false tears down only the
        /// native side.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            if (b)
                DisposeManaged();
            else
                DisposeNative();
        }

        /// <summary>
        /// Runs the full teardown, then tells the garbage collector not to finalize this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Adds context creation, record queries and OID equality over AdventureHandle, all working
    /// through AdventurePointer.
    /// </summary>
    unsafe public class belnotiaCUdsAdventure : AdventureHandle, IDisposable
    {
        /// <summary>
        /// On a failed CreateObject, the catch destroys and rethrows. The finally's
        /// base.Dispose(true) then runs DisposeManaged, whose second Destroy does nothing because
        /// the pointer is already null, and which leaves m_bDisposed true.
        /// </summary>
        public belnotiaCUdsAdventure(pelneRaContextBase ctxt)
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

        public belnotiaCUdsAdventure()
        {
            
        }


        /// <summary>
        /// Passes an existing native adventure to AdventureHandle, which resets its flags and calls
        /// Assign.
        /// </summary>
        unsafe public belnotiaCUdsAdventure(global::belnotiaCUdsAdventure *refGp)
            : base(refGp)
        {

        }

        private void _Dispose()
        {
            this._Dispose(true);
        }


        /// <summary>
        /// b is ignored; Destroy is the whole release step.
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
        /// 0 when no record is found for the pointer, else the record's OID as uint.
        /// </summary>
        public uint GetOID()
        {
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventurePointer) == null)
                return 0;
            return (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventurePointer));
        }

        /// <summary>
        /// false without a native pointer, otherwise the record's own deleted state.
        /// </summary>
        public bool IsDeleted()
        {
            if (AdventurePointer == null)
                return false;
            return Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)AdventurePointer));
        }


        /// <summary>
        /// Follows the same steps on AdventurePointer: reference and null checks, then missing
        /// records, then pointer identity when both OIDs are 0, else OID comparison.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        static public bool operator ==(belnotiaCUdsAdventure obj1, belnotiaCUdsAdventure obj2)
        {
            unsafe
            {

                if (ReferenceEquals(obj1, obj2))

                    return true;



                if ((object)obj1 == null || (object)obj2 == null)

                    return false;

                belnotiaCUDSRecord* pRecord1 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.AdventurePointer);
                belnotiaCUDSRecord* pRecord2 = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.AdventurePointer);

                if (pRecord1==null && pRecord2==null )

                    return true;



                if (pRecord1==null || pRecord2==null)

                    return false;



                if (Module1.belnotiaCUDSRecord_GetOID(pRecord1) ==0 && Module1.belnotiaCUDSRecord_GetOID(pRecord2)==0 )

                    return pRecord1 == pRecord2;



                return Module1.belnotiaCUDSRecord_GetOID(pRecord1) == Module1.belnotiaCUDSRecord_GetOID(pRecord2);



            }


        }

        static public bool operator !=(belnotiaCUdsAdventure obj1, belnotiaCUdsAdventure obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// Matches the instance GetObjectType of AdventureHandle, so both return the same code.
        /// </summary>
        static public new int UDSObjectType()
        {
            unsafe
            {
                return Module1.GetErrorCode1026();
            }

        }

        /// <summary>
        /// With b true, Destroy runs first. AdventureHandle.Dispose(true) then records the thread
        /// id, calls Destroy again harmlessly and sets m_bDisposed. With b false the base runs only
        /// DisposeNative, so m_bDisposed stays false.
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
