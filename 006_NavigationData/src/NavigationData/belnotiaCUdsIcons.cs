/*
 * Wraps one native belnotiaCUdsIcons record on top of IconsBase, exposing its OID, deleted flag
 * and static type code. Record reads go through Module1.belnotiaGetUDSPtr applied to
 * NativePointer. Equality compares OIDs, with record addresses as the fallback when both OIDs are
 * 0. Disposal destroys here and then passes control to IconsBase.Dispose, which finds the pointer
 * already null.
 */
namespace NavigationData
{
    public partial class belnotiaCUdsIcons : IconsBase, System.IDisposable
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

            // A missing record and a record whose OID is 0 both return 0. Otherwise the OID is
            // returned cast to uint, for example 9 becomes 9u.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer) == null)
                functionReturnValue = 0U;

            else
                functionReturnValue = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));

            return functionReturnValue;
        }


        /// <summary>
        /// A null pointer reports not deleted. Otherwise the record's flag from belnotiaCUDSRecord_isDeleted decides.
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
        /// Two distinct wrappers with OIDs 6 and 6 compare equal. With OIDs 0 and 0, they are equal
        /// only when belnotiaGetUDSPtr returns the same address for both. A wrapper with a record
        /// never equals one whose record lookup returns null.
        /// </summary>
        public static unsafe bool op_Equality(belnotiaCUdsIcons obj1, belnotiaCUdsIcons obj2)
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
        /// Matches IconsBase.GetObjectType, which also calls Module1.GetErrorCode1009.
        /// </summary>
        public static int UDSObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1009();
            return functionReturnValue;
        }


        /// <summary>
        /// On both branches Destroy runs first and the finally block then calls IconsBase.Dispose
        /// with the same flag. That call repeats Destroy harmlessly and, for true, sets
        /// m_bDisposed.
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
        /// A throwing CreateObject leads to Destroy and a rethrow. The flag stays false, so the
        /// finally block also disposes through IconsBase.Dispose(true) before the exception
        /// escapes.
        /// </summary>
        public belnotiaCUdsIcons(pelneRaContextBase ctxt)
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
        /// Creates no native object; IconsBase() leaves NativePointer null.
        /// </summary>
        public belnotiaCUdsIcons()
        {
        }


        /// <summary>
        /// Hands refGp to IconsBase(refT), which resets the flags and calls Assign.
        /// </summary>
        unsafe public belnotiaCUdsIcons(global::belnotiaCUdsIcons* refGp) : base(refGp)
        {
        }
    }
}
