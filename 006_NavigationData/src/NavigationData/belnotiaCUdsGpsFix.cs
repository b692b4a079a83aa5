/*
 * Wraps one native belnotiaCUdsGpsFix record on top of GpsFixBase and adds record identity,
 * deletion state, a static type code and a GeoPoint link. Every record query first maps
 * NativePointer to a record with Module1.belnotiaGetUDSPtr and then reads the OID or deleted flag
 * from it. Disposal runs Destroy here and then GpsFixBase.Dispose. That second Destroy finds
 * NativePointer already null, so it only updates m_dwFinThreadID and, on the Dispose() path,
 * m_bDisposed.
 */
namespace NavigationData
{
    public partial class belnotiaCUdsGpsFix : GpsFixBase, System.IDisposable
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

            // Yields 0 both when no record is found and when the record's OID is 0. A record with
            // OID 12 yields 12u.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer) == null)
                functionReturnValue = 0U;

            else
                functionReturnValue = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));

            return functionReturnValue;
        }


        /// <summary>
        /// This checks the native pointer, not the record. A non-null pointer with a null record is
        /// passed on to belnotiaCUDSRecord_isDeleted as is.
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
        /// Tests run in order: same reference (equal), either argument null (unequal), both records
        /// missing (equal), one missing (unequal), both OIDs 0 (compare record addresses),
        /// otherwise compare OIDs. Example: OIDs 4 and 0 reach the last branch because only one is
        /// 0, and 4 != 0 gives false.
        /// </summary>
        public static unsafe bool op_Equality(belnotiaCUdsGpsFix obj1, belnotiaCUdsGpsFix obj2)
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
        /// Uses the same Module1.GetErrorCode1002 call as GpsFixBase.GetObjectType, so the static
        /// and instance answers match.
        /// </summary>
        public static int UDSObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1002();
            return functionReturnValue;
        }


        /// <summary>
        /// Each read calls _getGeoPoint and each write calls _setGeoPoint; nothing is cached in
        /// this class.
        /// </summary>
        public belnotiaCUdsGeoPoint GeoPoint
        {
            get
            {
                belnotiaCUdsGeoPoint functionReturnValue = this._getGeoPoint();
                return functionReturnValue;
            }

            set
            {
                this._setGeoPoint(value);
            }
        }


        /// <summary>
        /// Dispose() arrives here with true. ReleaseManaged calls Destroy, which frees the native
        /// object. The finally block then runs GpsFixBase.Dispose(true), which records the thread
        /// id if the priority is not 2, calls Destroy again as a no-op, and sets m_bDisposed.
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
        /// If CreateObject throws, Destroy frees anything already attached and the exception is
        /// rethrown. The flag is still false, so the finally block calls GpsFixBase.Dispose(true),
        /// which sets m_bDisposed. Finalization is not suppressed on this path, but the later
        /// Destroy finds a null pointer.
        /// </summary>
        public belnotiaCUdsGpsFix(pelneRaContextBase ctxt)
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
        /// GpsFixBase() leaves NativePointer null, so IsNull is true and Destroy does nothing until
        /// a pointer is attached.
        /// </summary>
        public belnotiaCUdsGpsFix()
        {
        }


        /// <summary>
        /// GpsFixBase(refT) resets the flags and then passes refGp to Assign.
        /// </summary>
        unsafe public belnotiaCUdsGpsFix(global::belnotiaCUdsGpsFix* refGp) : base(refGp)
        {
        }
    }
}
