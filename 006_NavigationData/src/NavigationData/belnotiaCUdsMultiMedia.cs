/*
 * Wraps one native belnotiaCUdsMultiMedia record on top of MultiMediaBase. It adds OID, deleted
 * state, a static type code, and get and set links to a waypoint, point of interest, route, track,
 * geocache and geo point. Record reads first map NativePointer through Module1.belnotiaGetUDSPtr.
 * Each link property forwards straight to its _get or _set helper without caching. Disposal
 * destroys here and then lets MultiMediaBase.Dispose repeat the release, which is a no-op on the
 * pointer.
 */
namespace NavigationData
{
    public partial class belnotiaCUdsMultiMedia : MultiMediaBase, System.IDisposable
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

            // Returns 0 both for a missing record and for an OID of 0; a record with OID 21 gives
            // 21u.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer) == null)
                functionReturnValue = 0U;

            else
                functionReturnValue = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));

            return functionReturnValue;
        }


        /// <summary>
        /// Returns false when either NativePointer or its record is null.
        /// belnotiaCUDSRecord_isDeleted therefore only receives a non-null record.
        /// </summary>
        public unsafe bool IsDeleted()
        {
            bool functionReturnValue = false;

            if (this.NativePointer == null || Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer) == null)
                functionReturnValue = false;

            else
                functionReturnValue = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));

            return functionReturnValue;
        }


        /// <summary>
        /// Example: two wrappers whose records both report OID 0 but sit at different addresses
        /// compare unequal, while OIDs 8 and 8 compare equal regardless of address. A null argument
        /// is unequal to anything except the same null reference.
        /// </summary>
        public static unsafe bool op_Equality(belnotiaCUdsMultiMedia obj1, belnotiaCUdsMultiMedia obj2)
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
        /// Agrees with MultiMediaBase.GetObjectType, since both call Module1.GetErrorCode1025.
        /// </summary>
        public static int UDSObjectType()
        {
            int functionReturnValue = Module1.GetErrorCode1025();
            return functionReturnValue;
        }


        /// <summary>
        /// Reads and writes go through _getWayPoint and _setWayPoint on every access.
        /// </summary>
        public belnotiaCUdsWayPoint WayPoint
        {
            get
            {
                belnotiaCUdsWayPoint functionReturnValue = this._getWayPoint();
                return functionReturnValue;
            }

            set
            {
                this._setWayPoint(value);
            }
        }


        /// <summary>
        /// This uses the PointOfInterest type, unlike the belnotiaCUds types used by the other
        /// links.
        /// </summary>
        public PointOfInterest POI
        {
            get
            {
                PointOfInterest functionReturnValue = this._getPOI();
                return functionReturnValue;
            }

            set
            {
                this._setPOI(value);
            }
        }


        /// <summary>
        /// Forwards to _getRoute and _setRoute; no value is stored in this class.
        /// </summary>
        public belnotiaCUdsRoute Route
        {
            get
            {
                belnotiaCUdsRoute functionReturnValue = this._getRoute();
                return functionReturnValue;
            }

            set
            {
                this._setRoute(value);
            }
        }


        /// <summary>
        /// Typed as mgnCUdsTrack and forwarded to _getTrack and _setTrack.
        /// </summary>
        public mgnCUdsTrack Track
        {
            get
            {
                mgnCUdsTrack functionReturnValue = this._getTrack();
                return functionReturnValue;
            }

            set
            {
                this._setTrack(value);
            }
        }


        /// <summary>
        /// Each access calls _getGeoCache or _setGeoCache directly.
        /// </summary>
        public belnotiaCUdsGeoCache GeoCache
        {
            get
            {
                belnotiaCUdsGeoCache functionReturnValue = this._getGeoCache();
                return functionReturnValue;
            }

            set
            {
                this._setGeoCache(value);
            }
        }


        /// <summary>
        /// Uses the same belnotiaCUdsGeoPoint type as belnotiaCUdsGpsFix.GeoPoint and forwards to
        /// _getGeoPoint and _setGeoPoint.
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
        /// Destroy runs first, and the finally blocks guarantee MultiMediaBase.Dispose runs with
        /// the same flag even if it throws. The base call's own Destroy then finds NativePointer
        /// null.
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
        /// If CreateObject throws, Destroy runs and the exception is rethrown. Because the flag
        /// never became true, the finally block then calls MultiMediaBase.Dispose(true) before the
        /// exception leaves.
        /// </summary>
        public belnotiaCUdsMultiMedia(pelneRaContextBase ctxt)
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
        /// No native object is created; MultiMediaBase() leaves NativePointer null.
        /// </summary>
        public belnotiaCUdsMultiMedia()
        {
        }


        /// <summary>
        /// Passes refGp to MultiMediaBase(refT), which resets the flags and then calls Assign.
        /// </summary>
        unsafe public belnotiaCUdsMultiMedia(global::belnotiaCUdsMultiMedia* refGp) : base(refGp)
        {
        }
    }
}
