/*
 * Wraps one native belnotiaCUdsPartnership record on top of PartnershipBase, exposing its OID,
 * deleted flag and static type code. Every record read maps NativePointer through
 * Module1.belnotiaGetUDSPtr first. Equality uses OIDs and falls back to record addresses when both
 * are 0. Dispose(bool) calls Destroy and then PartnershipBase.Dispose, which repeats the release
 * on an already null pointer.
 */
namespace NavigationData
{
    /// <summary>
    /// Not declared partial, so every member of this class is in this declaration.
    /// </summary>
    public class belnotiaCUdsPartnership : PartnershipBase, System.IDisposable
    {
        private void ReleaseManaged()
        {
            ReleaseNative();
        }


        private void ReleaseNative()
        {
            Destroy();
        }


        public void Write()
        {
            base.Write();
        }

        public void Delete()
        {
            base.Delete();
        }


        public bool IsNull()
        {
            bool functionReturnValue = base.IsNull();
            return functionReturnValue;
        }


        public unsafe uint GetOID()
        {
            uint functionReturnValue = (uint)0U;

            // Gives 0 when the record lookup returns null and also when the record's OID is 0; OID
            // 15 gives 15u.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer) == null)
                functionReturnValue = 0U;

            else
                functionReturnValue = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));

            return functionReturnValue;
        }


        /// <summary>
        /// Checks the pointer, not the record, before calling belnotiaCUDSRecord_isDeleted.
        /// </summary>
        public unsafe bool IsDeleted()
        {
            bool functionReturnValue = false;

            if (this.NativePointer == null)
                functionReturnValue = false;

            else
                functionReturnValue = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));

            return functionReturnValue;
        }


        /// <summary>
        /// Tests run in order: same reference, one null argument, both record lookups null (equal),
        /// one null (unequal), both OIDs 0 (same address required), then OID comparison. Example:
        /// OIDs 2 and 5 reach the last test and give false.
        /// </summary>
        public static unsafe bool op_Equality(belnotiaCUdsPartnership obj1, belnotiaCUdsPartnership obj2)
        {
            bool functionReturnValue = false;

            if ((object)obj1 == (object)obj2)
                functionReturnValue = true;

            else if ((object)obj1 == null || (object)obj2 == null)
                functionReturnValue = false;

            else if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null && Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null)
                functionReturnValue = true;

            else if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null || Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null)
                functionReturnValue = false;

            else if (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0 && Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0)
                functionReturnValue = (((System.IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (System.IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;
            else
                functionReturnValue = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;

            return functionReturnValue;
        }


        /// <summary>
        /// Returns the same Module1.GetErrorCode1004 value as PartnershipBase.GetObjectType.
        /// </summary>
        public static int UDSObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1004();
            return functionReturnValue;
        }


        /// <summary>
        /// Destroy first, then PartnershipBase.Dispose with the same flag inside finally. For true,
        /// that call records the thread id if the priority is not 2 and sets m_bDisposed.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
                try
                {
                    this.ReleaseManaged();
                }

                finally
                {
                    base.Dispose(true);
                }

            else
                try
                {
                    this.ReleaseNative();
                }

                finally
                {
                    base.Dispose(false);
                }
        }

        /// <summary>
        /// A throwing CreateObject triggers Destroy and a rethrow. With the flag still false, the
        /// finally block then calls PartnershipBase.Dispose(true).
        /// </summary>
        public belnotiaCUdsPartnership(pelneRaContextBase ctxt)
        {
            bool bCreatedObjectOk = false;

            try
            {
                try
                {
                    ctxt.CreateObject(this);
                }

                catch (System.Exception)
                {
                    this.Destroy();
                    throw;
                }

                // Pac-man to catch any kind of exceptions and dispose the resources locked
                bCreatedObjectOk = true;
            }

            finally
            {
                if (bCreatedObjectOk == false)
                    base.Dispose(true);
            }
        }


        /// <summary>
        /// Creates nothing native; PartnershipBase() sets NativePointer to null.
        /// </summary>
        public belnotiaCUdsPartnership()
        {
        }


        /// <summary>
        /// PartnershipBase(refT) resets the flags and passes refGp to Assign.
        /// </summary>
        unsafe public belnotiaCUdsPartnership(global::belnotiaCUdsPartnership* refGp) : base(refGp)
        {
        }
    }
}
