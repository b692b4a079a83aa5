/*
 * Wraps a native belnotiaCUdsGeoPoint record on top of GeoPointBase, reaching the record through
 * NativeHandle and Module1.belnotiaGetUDSPtr. GetOID and the equality check both rely on
 * belnotiaCUDSRecord_GetOID, and an OID of 0 is treated as having no identity, so such records
 * compare by address. Constructing from a context calls ctxt.CreateObject; if that throws, the
 * wrapper destroys and disposes itself before rethrowing. Dispose(bool) runs Destroy here and then
 * always hands the same flag to GeoPointBase.Dispose.
 */
namespace NavigationData
{
    public partial class belnotiaCUdsGeoPoint : GeoPointBase, System.IDisposable
    {
        /// <summary>
        /// Both release paths in this class do the same thing, a single Destroy call; only the flag
        /// passed on to GeoPointBase.Dispose differs.
        /// </summary>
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

            // belnotiaGetUDSPtr is called twice, once to test and once to read. A result of 0
            // comes both from a missing record and from a record whose OID is 0, so callers cannot
            // tell the two apart.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativeHandle) == null)
                functionReturnValue = 0U;

            else
                functionReturnValue = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativeHandle));

            return functionReturnValue;
        }


        public unsafe bool IsDeleted()
        {
            bool functionReturnValue = false;

            // This checks the handle itself, not the record, so a live handle with no record still
            // reaches belnotiaCUDSRecord_isDeleted.
            if (this.NativeHandle == null)
                functionReturnValue = false;

            else
                functionReturnValue = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativeHandle));

            return functionReturnValue;
        }


        /// <summary>
        /// Equality is by record identity, not by reference. Two wrappers over the same stored
        /// record compare equal. Records whose belnotiaCUDSRecord_GetOID is 0 fall back to comparing record pointers, so
        /// two distinct unsaved records stay unequal.
        /// </summary>
        public static unsafe bool op_Equality(belnotiaCUdsGeoPoint obj1, belnotiaCUdsGeoPoint obj2)
        {
            bool functionReturnValue = false;

            if ((object)obj1 == (object)obj2)
                functionReturnValue = true;

            else if ((object)obj1 == null || (object)obj2 == null)
                functionReturnValue = false;

            else if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativeHandle) == null && Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativeHandle) == null)
                functionReturnValue = true;

            else if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativeHandle) == null || Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativeHandle) == null)
                functionReturnValue = false;

            else if (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativeHandle)) == 0 && Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativeHandle)) == 0)
                functionReturnValue = (((System.IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativeHandle) == (System.IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativeHandle))) ? true : false;
            else
                functionReturnValue = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativeHandle)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativeHandle))) ? true : false;

            // Example: records with belnotiaCUDSRecord_GetOID 5 and 5 are equal even at different addresses. Records
            // with belnotiaCUDSRecord_GetOID 0 and 0 are equal only if they share one address.
            return functionReturnValue;
        }


        /// <summary>
        /// Static, so the type code is available without an instance; the value comes from
        /// Module1.GetErrorCode1003.
        /// </summary>
        public static int UDSObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1003();
            return functionReturnValue;
        }


        /// <summary>
        /// Read-only and uncached: every read calls _getFix, which decides what comes back when no
        /// fix is linked.
        /// </summary>
        public belnotiaCUdsGpsFix Fix
        {
            get
            {
                belnotiaCUdsGpsFix functionReturnValue = this._getFix();
                return functionReturnValue;
            }
        }


        /// <summary>
        /// The finally blocks make GeoPointBase.Dispose run with the same flag even if Destroy
        /// throws.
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
        /// If CreateObject throws, the catch runs Destroy and rethrows. The flag is still false, so
        /// the finally block also calls GeoPointBase.Dispose(true) before the exception leaves the
        /// constructor. On success the flag is true and nothing is disposed.
        /// </summary>
        public belnotiaCUdsGeoPoint(pelneRaContextBase ctxt)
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
        /// Does not call CreateObject, so no native record is created here, unlike the context
        /// constructor.
        /// </summary>
        public belnotiaCUdsGeoPoint()
        {
        }


        /// <summary>
        /// global:: selects the native struct, not this managed class of the same name; the pointer
        /// goes straight to GeoPointBase.
        /// </summary>
        unsafe public belnotiaCUdsGeoPoint(global::belnotiaCUdsGeoPoint* refGp) : base(refGp)
        {
        }
    }
}
