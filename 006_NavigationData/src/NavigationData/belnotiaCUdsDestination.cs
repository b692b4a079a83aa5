/*
 * Adds the destination-level API on top of UdsDestinationHandle: creation through a context, save
 * and delete, OID and deleted-state queries, an equality rule, and accessors for the first and
 * last history entries and the history list. Native record access goes through
 * Module1.belnotiaGetUDSPtr on NativePointer cast to belnotiaBCObject*. Disposal destroys the
 * native object here first and then calls the base Dispose in a finally block.
 */
using System;
using System.Runtime.CompilerServices;

namespace NavigationData {
    /// <summary>
    /// Uds Destination
    /// </summary>
    public partial class  belnotiaCUdsDestination : UdsDestinationHandle, IDisposable 
    {
        public belnotiaCUdsDestinationHistorySequence m_pHistoryList;

        public belnotiaCUdsDestination(pelneRaContextBase ctxt)
        {
            try
            {
                // If CreateObject throws, any native object already attached is destroyed before
                // the exception is rethrown. Destroy does nothing while NativePointer is null.
                ctxt.CreateObject(this);
            }
            catch (Exception)
            {
                Destroy();
                throw;
            }
        }

        public belnotiaCUdsDestination()
        {
        }

        /// <summary>
        /// Passes the pointer to the handle constructor, which clears all fields and then calls
        /// Assign.
        /// </summary>
        public unsafe belnotiaCUdsDestination(global::belnotiaCUdsDestination* refGp)
            : base(refGp)
        {
        }

        /// <summary>
        /// Both helpers end in Destroy, chosen by the Dispose(bool) flag.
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
        /// Save an Destination object.
        /// </summary>
        public void Write()
        {
            base.Write();
        }

        /// <summary>
        /// Delete Destination.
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

            // Returns 0 when no record is reachable, the same value as a record whose OID is 0.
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

            // No native pointer means the destination is reported as not deleted.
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
        /// Tests reference identity first, then a null argument, then missing records, then OIDs.
        /// Two missing records are equal, and one missing record is not. For example, OIDs 4 and 4
        /// on different records compare equal, and OIDs 0 and 0 compare equal only when both
        /// wrappers reach the same native record.
        /// </summary>
        [SpecialName]
        public static unsafe bool op_Equality(belnotiaCUdsDestination obj1,
                               belnotiaCUdsDestination obj2)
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
                                return (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer));
                            }
                            else
                            {
                                // Once at least one OID is non-zero, equal OIDs decide even for
                                // distinct native records.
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

            // Same value as GetObjectType on an instance, available statically.
            objectType = Module1.GetErrorCode1030();
            return objectType;
        }
        public belnotiaCUdsDestinationHistory DestinationTop
        {
            get 
            { 
                belnotiaCUdsDestinationHistory obj;
                obj = _getDestinationTop();
                return obj;
            }
            set { _setDestinationTop(value); }
        }

        public belnotiaCUdsDestinationHistory DestinationEnd
        {
            get 
            { 
                belnotiaCUdsDestinationHistory obj;
                obj = _getDestinationEnd();
                return obj;
            }
            set { _setDestinationEnd(value); }
        }

        /// <summary>
        /// Has no setter, unlike DestinationTop and DestinationEnd, so the sequence can only be
        /// read here.
        /// </summary>
        public belnotiaCUdsDestinationHistorySequence HistoryList
        {
            get 
            { 
                belnotiaCUdsDestinationHistorySequence obj;
                obj = _getHistoryList();
                return obj;
            }
        }

        /// <summary>
        /// Trace for Dispose(): Dispose(true) reaches DisposeObject, and Destroy frees the native
        /// object and nulls NativePointer. The finally block then calls the base Dispose(true),
        /// whose ReleaseLeftover calls Destroy, which finds null and returns. DisposeDirect then
        /// sets m_bDisposed, and GC.SuppressFinalize follows.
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
