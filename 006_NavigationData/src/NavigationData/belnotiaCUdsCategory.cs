/*
 * Adds the category-level API on top of UdsCategoryHandle: creation through a context, save and
 * delete, OID and deleted-state queries, an equality rule, and accessors for sub-category, address
 * and icons. Each query reaches the native record by casting NativePointer to belnotiaBCObject*
 * and passing it to Module1.belnotiaGetUDSPtr. Disposal first runs this class's Destroy and then,
 * in a finally block, the base Dispose with the same flag. The base Destroy then finds the pointer
 * already null.
 */
using System;
using System.Runtime.CompilerServices;

namespace NavigationData {
    /// <summary>
    /// Uds Category
    /// </summary>
    public partial class  belnotiaCUdsCategory : UdsCategoryHandle, IDisposable 
    {
        public belnotiaCUdsCategory(pelneRaContextBase ctxt)
        {
            try
            {
                // If CreateObject throws, Destroy frees any native object already attached and the
                // same exception is rethrown. Destroy does nothing while NativePointer is still
                // null.
                ctxt.CreateObject(this);
            }
            catch (Exception)
            {
                Destroy();
                throw;
            }
        }

        /// <summary>
        /// The base constructor leaves NativePointer null, so IsNull reports true until a pointer
        /// is attached.
        /// </summary>
        public belnotiaCUdsCategory()
        {
        }

        public unsafe belnotiaCUdsCategory(global::belnotiaCUdsCategory* refGp)
            : base(refGp)
        {
        }

        /// <summary>
        /// Both disposal helpers end in Destroy, and the Dispose(bool) override picks one by its
        /// flag.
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
        /// Save an Category object.
        /// </summary>
        public void Write()
        {
            base.Write();
        }

        /// <summary>
        /// Delete Category.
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

            // A missing record gives 0, so callers cannot tell it apart from a record whose OID is
            // 0.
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

            // A null NativePointer counts as not deleted.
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
        /// Decides in this order: same reference, either null, both records null, one record null,
        /// then OIDs. When both OIDs are 0, the record pointers themselves must match. Otherwise
        /// the OIDs are compared, so two wrappers whose distinct records both have OID 5 are equal,
        /// while OIDs 0 and 7 reach the OID branch and are unequal.
        /// </summary>
        [SpecialName]
        public static unsafe bool op_Equality(belnotiaCUdsCategory obj1,
                               belnotiaCUdsCategory obj2)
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
                                // Both OIDs are 0, so the identity of the native record is all
                                // that is left to compare.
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

            // Gives the same value that GetObjectType returns on an instance, without needing one.
            objectType = Module1.GetErrorCode1008();
            return objectType;
        }
        public belnotiaCUdsCategory SubCategory
        {
            get 
            { 
                belnotiaCUdsCategory obj;
                obj = _getSubCategory();
                return obj;
            }
            set { _setSubCategory(value); }
        }

        public belnotiaCUdsAddress Address
        {
            get 
            { 
                belnotiaCUdsAddress obj;
                obj = _getAddress();
                return obj;
            }
            set { _setAddress(value); }
        }

        public belnotiaCUdsIcons Icons
        {
            get 
            { 
                belnotiaCUdsIcons obj;
                obj = _getIcons();
                return obj;
            }
            set { _setIcons(value); }
        }

        /// <summary>
        /// This class's cleanup runs before the handle's. The finally block lets the base still
        /// record the thread id, and on the true path set m_bDisposed, even if Destroy throws.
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
