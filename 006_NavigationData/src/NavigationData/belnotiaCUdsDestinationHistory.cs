/*
 * Adds the history-entry API on top of UdsDestinationHistoryHandle: creation through a context,
 * save and delete, OID and deleted-state queries, an equality rule, and accessors for a general
 * object, the next entry and the owning destination. Queries reach the native record through
 * Module1.belnotiaGetUDSPtr applied to NativePointer cast to belnotiaBCObject*. Dispose destroys
 * the native object here and then calls the base Dispose in a finally block, where Destroy finds
 * the pointer already null.
 */
using System;
using System.Runtime.CompilerServices;

namespace NavigationData {
    /// <summary>
    /// Uds DestinationHistory
    /// </summary>
    public partial class  belnotiaCUdsDestinationHistory : UdsDestinationHistoryHandle, IDisposable 
    {
        public belnotiaCUdsDestinationHistory(pelneRaContextBase ctxt)
        {
            try
            {
                // A throwing CreateObject leads to Destroy, which frees any native object already
                // attached, and the same exception is then rethrown. With a null pointer, Destroy
                // is a no-op.
                ctxt.CreateObject(this);
            }
            catch (Exception)
            {
                Destroy();
                throw;
            }
        }

        /// <summary>
        /// Leaves NativePointer null from the handle constructor, so IsNull returns true until a
        /// pointer is attached.
        /// </summary>
        public belnotiaCUdsDestinationHistory()
        {
        }

        public unsafe belnotiaCUdsDestinationHistory(global::belnotiaCUdsDestinationHistory* refGp)
            : base(refGp)
        {
        }

        void DisposeObject()
        {
            FinalizeObject();
        }

        /// <summary>
        /// Both helpers reduce to Destroy, and the Dispose(bool) flag picks which one runs.
        /// </summary>
        void FinalizeObject()
        {
            Destroy();
        }


        /// <summary>
        /// Save an DestinationHistory object.
        /// </summary>
        public void Write()
        {
            base.Write();
        }

        /// <summary>
        /// Delete DestinationHistory.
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

            // A missing record is reported as OID 0, the same value as a record whose OID is 0.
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

            // A null NativePointer is reported as not deleted.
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
        /// Order of tests: same reference, null argument, both records missing, one record missing,
        /// then OIDs. Records with OIDs 9 and 9 are equal even when they are separate native
        /// records. When both OIDs are 0, the record pointers must be identical, and OIDs 0 and 2
        /// are unequal.
        /// </summary>
        [SpecialName]
        public static unsafe bool op_Equality(belnotiaCUdsDestinationHistory obj1,
                               belnotiaCUdsDestinationHistory obj2)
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
                                // Both OIDs are 0, so only the identity of the native record
                                // remains to compare.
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

            // Same value as GetObjectType on an instance, without needing one.
            objectType = Module1.GetErrorCode1031();
            return objectType;
        }
        /// <summary>
        /// Typed as the common base pelneRaObjectBaseRoot, so it can hold an instance of any class
        /// derived from it. It goes through the double-underscore accessor pair rather than the
        /// single-underscore ones.
        /// </summary>
        public pelneRaObjectBaseRoot Object
        {
            get 
            { 
                pelneRaObjectBaseRoot obj;
                obj = __getObject();
                return obj;
            }
            set { __setObject(value); }
        }

        /// <summary>
        /// Of this same class, while Destination below is typed as belnotiaCUdsDestination.
        /// </summary>
        public belnotiaCUdsDestinationHistory DhNext
        {
            get 
            { 
                belnotiaCUdsDestinationHistory obj;
                obj = _getDhNext();
                return obj;
            }
            set { _setDhNext(value); }
        }

        public belnotiaCUdsDestination Destination
        {
            get 
            { 
                belnotiaCUdsDestination obj;
                obj = _getDestination();
                return obj;
            }
            set { _setDestination(value); }
        }

        /// <summary>
        /// The finally blocks make sure the handle's Dispose runs after this class's Destroy, even
        /// if that throws. The second Destroy then finds NativePointer null and skips the native
        /// call.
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
