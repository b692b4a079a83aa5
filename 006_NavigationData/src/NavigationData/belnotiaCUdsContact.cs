/*
 * Adds the contact-level API on top of UdsContactHandle: creation through a context, save and
 * delete, OID and deleted-state queries, an equality rule, and accessors for three addresses and a
 * partnership. Record access casts NativePointer to belnotiaBCObject* and resolves it through
 * Module1.belnotiaGetUDSPtr. Disposing first destroys the native object here and then, in a
 * finally block, calls the base Dispose with the same flag. At that point the base Destroy finds
 * the pointer already cleared.
 */
using System;
using System.Runtime.CompilerServices;

namespace NavigationData {
    /// <summary>
    /// Uds contact
    /// </summary>
    public partial class  belnotiaCUdsContact : UdsContactHandle, IDisposable 
    {
        public belnotiaCUdsContact(pelneRaContextBase ctxt)
        {
            try
            {
                // On a failed CreateObject, Destroy releases whatever native object is already
                // attached and the exception is rethrown unchanged. With NativePointer still null,
                // Destroy does nothing.
                ctxt.CreateObject(this);
            }
            catch (Exception)
            {
                Destroy();
                throw;
            }
        }

        /// <summary>
        /// NativePointer starts null from the handle constructor, so IsNull is true until a pointer
        /// is assigned.
        /// </summary>
        public belnotiaCUdsContact()
        {
        }

        public unsafe belnotiaCUdsContact(global::belnotiaCUdsContact* refGp)
            : base(refGp)
        {
        }

        /// <summary>
        /// Both helpers lead to Destroy, and which one runs depends only on the Dispose(bool) flag.
        /// </summary>
        void DisposeObject()
        {
            FinalizeObject();
        }

        void FinalizeObject()
        {
            Destroy();
        }


        /// <summary>
        /// Save an Contact object.
        /// </summary>
        public void Write()
        {
            base.Write();
        }

        /// <summary>
        /// Delete Contact.
        /// </summary>
        public new void Delete()
        {
            base.Delete();
        }
        /// <summary>
        /// Is NULL
        /// </summary>
        public new bool IsNull()
        {
            bool bReturn;
            bReturn = base.IsNull();
            return bReturn;
        }
        /// <summary>
        /// Returns the record OID
        /// </summary>
        public unsafe uint GetOID()
        {
            uint OID;

            // A null record and a record with OID 0 both produce 0 here.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
            {
                OID = 0;
            }
            else
            {
                OID = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return OID;
        }
        /// <summary>
        /// Is Deleted
        /// </summary>
        public unsafe bool IsDeleted()
        {
            bool Deleted;

            // Without a native pointer the contact is treated as not deleted.
            if (NativePointer == null)
            {
                Deleted = false;
            }
            else
            {
                Deleted = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return Deleted;
        }

        /// <summary>
        /// Checks, in order, reference identity, a null argument, both records missing, one record
        /// missing, and then the OIDs. If both OIDs are 0, equality needs the same native record.
        /// If not, equal OIDs are enough, so OIDs 12 and 12 on separate records give true, and OIDs
        /// 0 and 3 give false.
        /// </summary>
        [SpecialName]
        public static unsafe bool op_Equality(belnotiaCUdsContact obj1,
                               belnotiaCUdsContact obj2)
        {
            // . obj1 and obj2 identical ?
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            else
            {
                // . One object NULL ?
                if ((ReferenceEquals(obj1, null)) || (ReferenceEquals(obj2, null)))
                {
                    return false;
                }
                else
                {
                    // . Record NULL for both objects ?
                    if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) && (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                    {
                        return true;
                    }
                    else
                    {
                        // . Record NULL for one object ?
                        if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) || (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                        {
                            return false;
                        }
                        else
                        {
                            // . Id = 0 for both objects ?
                            if ((Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0) && (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0))
                            {
                                // With both OIDs at 0, only the native record pointers can tell
                                // the two apart.
                                return (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer));
                            }
                            else
                            {
                                return (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// UDS Object type
        /// </summary>
        public static new int UDSObjectType()
        {
            int objectType;

            // Matches what GetObjectType returns on an instance of this class.
            objectType = Module1.GetErrorCode1024();
            return objectType;
        }
        /// <summary>
        /// BusinessAddress, HomeAddress and OtherAddress share the belnotiaCUdsAddress type, but
        /// each uses its own getter and setter pair.
        /// </summary>
        public belnotiaCUdsAddress BusinessAddress
        {
            get 
            { 
                belnotiaCUdsAddress obj;
                obj = _getBusinessAddress();
                return obj;
            }
            set { _setBusinessAddress(value); }
        }

        public belnotiaCUdsAddress HomeAddress
        {
            get 
            { 
                belnotiaCUdsAddress obj;
                obj = _getHomeAddress();
                return obj;
            }
            set { _setHomeAddress(value); }
        }

        public belnotiaCUdsAddress OtherAddress
        {
            get 
            { 
                belnotiaCUdsAddress obj;
                obj = _getOtherAddress();
                return obj;
            }
            set { _setOtherAddress(value); }
        }

        public belnotiaCUdsPartnership Partnership
        {
            get 
            { 
                belnotiaCUdsPartnership obj;
                obj = _getPartnership();
                return obj;
            }
            set { _setPartnership(value); }
        }

        /// <summary>
        /// The finally blocks guarantee the handle's Dispose runs after this class's cleanup, even
        /// if Destroy throws. The base Destroy then sees a null pointer and skips the native call.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    DisposeObject();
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
                    FinalizeObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
