/*
 * Wraps native navigation records (point of interest, route, route segment, saved route, synch
 * log, tag) in managed classes that own a native pointer and free it through a per-type Module1
 * destroy call. For route, route segment, saved route and synch log, a handle class holds the
 * pointer and the disposal flags, and a derived class adds context-based creation, OID-based
 * equality and typed properties that go through _getX/_setX helpers. Disposal runs from the
 * derived class down. The derived Dispose(bool) destroys the native object, then calls the
 * handle's Dispose(bool) in a finally block. The handle's Destroy nulls the pointer after freeing
 * it, so the repeated Destroy calls along that chain do nothing. Constructors that take a context
 * destroy and dispose the partly built object before the creation exception leaves them.
 */
using System;
using System.Runtime.InteropServices;
namespace NavigationData
{

    public partial class PointOfInterest : PoiBase, IDisposable
    {
        /// <summary>
        /// Asks the context to create the native object for this wrapper. CreateObject is given
        /// this instance, so the context attaches the native record; nothing here assigns a pointer
        /// directly.
        /// </summary>
        public PointOfInterest(pelneRaContextBase ctxt)
        {
            // Stays false if CreateObject throws, so the finally block can tell a failed
            // construction from a successful one.
            bool bInitialized = false;
            try
            {
                try
                {
                    ctxt.CreateObject(this);
                }
                catch (Exception)
                {
                    // Frees any native object CreateObject attached before it failed, then
                    // rethrows with a bare throw so the original exception and its stack trace
                    // reach the caller.
                    Destroy();
                    throw;
                }
                bInitialized = true;
            }
            finally
            {
                // This runs after the catch block, so by this point Destroy has already released
                // the native object and only the base class cleanup is left.
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Leaves the wrapper empty. No native object exists until a pointer is supplied some other
        /// way.
        /// </summary>
        public PointOfInterest() : base()
        {
        }
        /// <summary>
        /// Wraps an existing native record. The base constructor takes the pointer and creates
        /// nothing new.
        /// </summary>
        unsafe public PointOfInterest(global::belnotiaCUdsPOI* refGp) : base(refGp)
        {
        }
        /// <summary>
        /// Here DisposeObj and DisposeObj_finalizer both just destroy the native object. They are
        /// kept separate so Dispose(bool) can name a distinct step for the explicit path and the
        /// finalizer path.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
        }
        private void DisposeObj_finalizer()
        {
            this.Destroy();
        }
        /// <summary>
        /// Write and Delete add no logic of their own. They forward to the base class so that
        /// callers holding this type reach the base implementation.
        /// </summary>
        public void Write()
        {
            base.Write();
        }
        public void Delete()
        {
            base.Delete();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNull()
        {
            // Result comes from the base class; in the handle classes below, that is true for a
            // null pointer or when Module1.IsObjectNull says so.
            bool bResult = base.IsNull();
            return bResult;
        }
        /// <summary>
        /// Returns 0 when there is no underlying record. op_Equality treats two OID-0 records
        /// specially, comparing them by address instead.
        /// </summary>
        unsafe public uint GetOID()
        {
            uint nResult;
            // The check is on the record pointer that belnotiaGetUDSPtr derives from
            // NativePointer, not on NativePointer itself.
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
            {
                nResult = 0;
            }
            else
            {
                // The native OID is cast to uint. Callers therefore see an unsigned value even
                // when the native getter returns another integer type.
                nResult = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return nResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsDeleted()
        {
            bool bResult;
            // A wrapper with no native object reports false here (not deleted), whereas IsNull
            // reports true for the same empty wrapper.
            if (NativePointer == null)
            {
                bResult = false;
            }
            else
            {
                // The deleted flag belongs to the native record, so it reflects Delete calls made
                // through any wrapper sharing that record.
                bResult = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return bResult;
        }
        /// <summary>
        /// Equality ladder: the same reference or two nulls are equal; exactly one null is unequal;
        /// then record pointers are compared; then OIDs. Example: OIDs 42 and 42 are equal even as
        /// separate native objects, OIDs 0 and 42 are unequal, and two OID-0 records are equal only
        /// at the same address.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        unsafe public static bool op_Equality(PointOfInterest obj1, PointOfInterest obj2)
        {
            bool bResult;
            // Casting to object forces a reference comparison, so these null and identity checks
            // don't call back into this operator.
            if ((object)obj1 == (object)obj2)
            {
                bResult = true;
            }
            else if (((object)obj1 == null) || ((object)obj2 == null))
            {
                bResult = false;
            }
            else
            {
                // Two wrappers with no underlying record count as equal. If only one lacks a
                // record, the next branch makes them unequal.
                if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) && (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = true;
                }
                else if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) || (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = false;
                }
                else
                {
                    // OID 0 can't identify a record, so when both are 0 the record addresses
                    // decide. Two distinct unsaved records are therefore not equal.
                    if ((Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0) && (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0))
                    {
                        bResult = ((IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) ? true : false;
                    }
                    else
                    {
                        // Reached when at least one OID is nonzero. A nonzero OID never equals 0,
                        // so a saved record and an unsaved one compare unequal.
                        bResult = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Static accessor for this record type's code from Module1, so the code can be read
        /// without an instance.
        /// </summary>
        public static int UDSObjectType()
        {
            int nResult = Module1.GetErrorCode1006();
            return nResult;
        }
        /// <summary>
        /// Each property getter returns whatever its _get helper yields, and each setter passes the
        /// value straight to its _set helper with no checks here.
        /// </summary>
        public mgnCUdsTag Tag
        {
            get
            {
                mgnCUdsTag bResult = _getTag();
                return bResult;
            }
            set
            {
                _setTag(value);
            }
        }
        public belnotiaCUdsGeoPoint GeoPoint
        {
            get
            {
                belnotiaCUdsGeoPoint bResult = _getGeoPoint();
                return bResult;
            }
            set
            {
                _setGeoPoint(value);
            }
        }
        public belnotiaCUdsAddress Address
        {
            get
            {
                belnotiaCUdsAddress bResult = _getAddress();
                return bResult;
            }
            set
            {
                _setAddress(value);
            }
        }
        public belnotiaCUdsCategory Category
        {
            get
            {
                belnotiaCUdsCategory bResult = _getCategory();
                return bResult;
            }
            set
            {
                _setCategory(value);
            }
        }
        public belnotiaCUdsCategory SubCategory
        {
            get
            {
                belnotiaCUdsCategory bResult = _getSubCategory();
                return bResult;
            }
            set
            {
                _setSubCategory(value);
            }
        }
        /// <summary>
        /// Explicit disposal destroys this object's native record, then runs base.Dispose(true) in
        /// finally so base cleanup happens even if destroying throws. The finalizer path does the
        /// same with base.Dispose(false).
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try {
                    DisposeObj();
                }finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    DisposeObj_finalizer();
                }finally {
                    base.Dispose(false);
                }
            }
        }
    }


    public partial class RouteHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Set by DisposeObj_finalizer to the disposing thread's ID when that thread's priority is
        /// not 2. It starts at 0.
        /// </summary>
        public uint m_dwFinThreadID;
        /// <summary>
        /// Only ever set to false, in the constructors shown here.
        /// </summary>
        public bool m_bDisposedSuperClass;
        /// <summary>
        /// Set to true by DisposeObj only after Destroy returns, and only on the explicit path.
        /// Finalization leaves it false.
        /// </summary>
        public bool m_bDisposed;
        /// <summary>
        /// Set by Destroy only when it actually frees an object. A Destroy call on an already empty
        /// wrapper leaves it unchanged.
        /// </summary>
        public bool m_bFinalized;
        /// <summary>
        /// The native route this wrapper owns. Null means there is no native object, and every
        /// accessor below checks that before making native calls.
        /// </summary>
        public unsafe global::belnotiaCUdsRoute* NativePointer;
        /// <summary>
        /// Safe to call more than once. The pointer is cleared after the destroy call, so a second
        /// call sees null and skips DestroyRoute.
        /// </summary>
        public unsafe void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsRoute* p_t = NativePointer;
                // The pointer is copied to a local before DestroyRoute is called with argument 1.
                // The return value is not used.
                void* unnamed = (p_t != null) ? Module1.DestroyRoute(p_t, 1) : null;
                NativePointer = null;
                m_bFinalized = true;
            }
        }
        /// <summary>
        /// The same Module1 call backs belnotiaCUdsRoute.UDSObjectType, so the instance and static
        /// type codes agree.
        /// </summary>
        public override int GetObjectType()
        {
            int result = Module1.GetErrorCode1015();
            return result;
        }
        /// <summary>
        /// Override that lets the base class reach the record through belnotiaGetUDSPtr without
        /// knowing this wrapper's concrete native type.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
            return result;
        }
        /// <summary>
        /// Resets the disposal flags, then passes the pointer to Assign. Unlike the parameterless
        /// constructor, it does not null NativePointer itself.
        /// </summary>
        unsafe public RouteHandle(global::belnotiaCUdsRoute* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
            return;
        }
        /// <summary>
        /// Produces an empty wrapper: IsNull is true, GetRecord is computed from a null pointer,
        /// and Destroy does nothing.
        /// </summary>
        unsafe public RouteHandle()
        {
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            return;
        }
        /// <summary>
        /// m_bDisposed is set after destruction. If Destroy throws, the flag stays false.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
            m_bDisposed = true;
        }
        unsafe private void DisposeObj_finalizer()
        {
            // Records the thread ID only when the current priority differs from 2. At priority 2,
            // m_dwFinThreadID keeps its previous value, which may still be 0.
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
            {
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            }
            this.Destroy();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsNull()
        {
            // Answers true for a null pointer without a native call. Otherwise
            // Module1.IsObjectNull decides, so a non-null pointer can still report null.
            bool bResult;
            if (NativePointer == null)
            {
                bResult = true;
            }
            else
            {
                bResult = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }
            return bResult;
        }
        /// <summary>
        /// Returns the owned pointer itself. It is freed by Destroy, so it must not be used after
        /// Dispose or finalization.
        /// </summary>
        unsafe public global::belnotiaCUdsRoute* UDS()
        {
            global::belnotiaCUdsRoute* result = NativePointer;
            return result;
        }
        /// <summary>
        /// Virtual so that belnotiaCUdsRoute can insert its own step first. Only the explicit path
        /// sets m_bDisposed.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                DisposeObj();
            }
            else
            {
                DisposeObj_finalizer();
            }
            return;
        }
        public void Dispose()
        {
            // Virtual dispatch reaches the most derived override. SuppressFinalize afterwards
            // stops the finalizer path from running again on an object already cleaned up.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class belnotiaCUdsRoute : RouteHandle, IDisposable
    {
        /// <summary>
        /// Same creation-and-rollback pattern as PointOfInterest, for a native route.
        /// </summary>
        public belnotiaCUdsRoute(pelneRaContextBase ctxt)
        {
            bool bInitialized = false;
            try
            {
                try
                {
                    ctxt.CreateObject(this);
                }
                catch (Exception)
                {
                    // Calls RouteHandle.Destroy, which frees the route and nulls the pointer.
                    Destroy();
                    throw;
                }
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    // Runs RouteHandle.Dispose(true) directly. Its DisposeObj repeats Destroy
                    // harmlessly, since the pointer is already null, and sets m_bDisposed.
                    base.Dispose(true);
                }
            }
        }
        public belnotiaCUdsRoute() : base()
        {
        }
        unsafe public belnotiaCUdsRoute(global::belnotiaCUdsRoute* refGp) : base(refGp)
        {
        }
        /// <summary>
        /// Private, so it is separate from RouteHandle.DisposeObj. It only destroys the native
        /// route, and the handle's own step follows through base.Dispose.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
        }
        private void DisposeObj_finalizer()
        {
            this.Destroy();
        }
        public void Write()
        {
            base.Write();
        }
        public void Delete()
        {
            base.Delete();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNull()
        {
            bool bResult = base.IsNull();
            return bResult;
        }
        /// <summary>
        /// Same zero-for-no-record rule as PointOfInterest.GetOID, applied to the route record.
        /// </summary>
        unsafe public uint GetOID()
        {
            uint nResult;
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
            {
                nResult = 0;
            }
            else
            {
                nResult = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return nResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsDeleted()
        {
            bool bResult;
            // An empty route wrapper reports not deleted.
            if (NativePointer == null)
            {
                bResult = false;
            }
            else
            {
                bResult = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return bResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        unsafe public static bool op_Equality(belnotiaCUdsRoute obj1, belnotiaCUdsRoute obj2)
        {
            bool bResult;
            if ((object)obj1 == (object)obj2)
            {
                bResult = true;
            }
            else if (((object)obj1 == null) || ((object)obj2 == null))
            {
                bResult = false;
            }
            else
            {
                if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) && (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = true;
                }
                else if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) || (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = false;
                }
                else
                {
                    if ((Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0) && (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0))
                    {
                        bResult = ((IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) ? true : false;
                    }
                    else
                    {
                        bResult = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Matches RouteHandle.GetObjectType so static and per-instance type checks return the same
        /// code.
        /// </summary>
        public static int UDSObjectType()
        {
            int nResult = Module1.GetErrorCode1015();
            return nResult;
        }
        /// <summary>
        /// Reads and writes the route's tag through the _getTag/_setTag helpers.
        /// </summary>
        public mgnCUdsTag Tag
        {
            get
            {
                mgnCUdsTag bResult = _getTag();
                return bResult;
            }
            set
            {
                _setTag(value);
            }
        }
        /// <summary>
        /// Trace of Dispose(): DisposeObj destroys the route and nulls the pointer.
        /// base.Dispose(true) then runs RouteHandle.DisposeObj, which checks thread priority, finds
        /// nothing to destroy and sets m_bDisposed to true.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try {
                    DisposeObj();
                }finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    DisposeObj_finalizer();
                }finally {
                    base.Dispose(false);
                }
            }
        }
    }


    public partial class RouteSegmentHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Same disposal bookkeeping as in RouteHandle, here for a native route segment.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        /// <summary>
        /// The native route segment owned by this wrapper. Null means there is none.
        /// </summary>
        public unsafe global::belnotiaCUdsRouteSegment* NativePointer;
        /// <summary>
        /// Idempotent: the pointer is nulled after DestroyRouteSegment, so a repeated call is a
        /// no-op.
        /// </summary>
        public unsafe void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsRouteSegment* p_t = NativePointer;
                void* unnamed = (p_t != null) ? Module1.DestroyRouteSegment(p_t, 1) : null;
                NativePointer = null;
                m_bFinalized = true;
            }
        }
        public override int GetObjectType()
        {
            // The same Module1 call backs belnotiaCUdsRouteSegment.UDSObjectType.
            int result = Module1.GetErrorCode1016();
            return result;
        }
        /// <summary>
        /// Derives the generic record pointer for the base class from the segment pointer.
        /// </summary>
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
            return result;
        }
        /// <summary>
        /// Flags are reset before Assign takes the pointer.
        /// </summary>
        unsafe public RouteSegmentHandle(global::belnotiaCUdsRouteSegment* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
            return;
        }
        /// <summary>
        /// Empty wrapper with no native segment.
        /// </summary>
        unsafe public RouteSegmentHandle()
        {
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            return;
        }
        /// <summary>
        /// The disposed flag is set only if Destroy completes.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
            m_bDisposed = true;
        }
        unsafe private void DisposeObj_finalizer()
        {
            // The thread ID is recorded only when the priority is not 2.
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
            {
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            }
            this.Destroy();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsNull()
        {
            // A null pointer short-circuits to true. Otherwise the native IsObjectNull check
            // decides.
            bool bResult;
            if (NativePointer == null)
            {
                bResult = true;
            }
            else
            {
                bResult = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }
            return bResult;
        }
        /// <summary>
        /// Exposes the owned pointer, which becomes invalid once Destroy runs.
        /// </summary>
        unsafe public global::belnotiaCUdsRouteSegment* UDS()
        {
            global::belnotiaCUdsRouteSegment* result = NativePointer;
            return result;
        }
        /// <summary>
        /// The explicit path marks the wrapper disposed; the finalizer path only destroys it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                DisposeObj();
            }
            else
            {
                DisposeObj_finalizer();
            }
            return;
        }
        /// <summary>
        /// SuppressFinalize follows cleanup so the finalizer doesn't repeat it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class belnotiaCUdsRouteSegment : RouteSegmentHandle, IDisposable
    {
        /// <summary>
        /// The ViaPointList property reads through _getViaPointList, not through this field.
        /// Nothing in this class assigns it.
        /// </summary>
        public belnotiaCUdsViaPointSequence m_pViaPointList;
        /// <summary>
        /// Creates a native route segment through the context, rolling back with Destroy and
        /// base.Dispose(true) if creation throws.
        /// </summary>
        public belnotiaCUdsRouteSegment(pelneRaContextBase ctxt)
        {
            bool bInitialized = false;
            try
            {
                try
                {
                    ctxt.CreateObject(this);
                }
                catch (Exception)
                {
                    Destroy();
                    throw;
                }
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }
        public belnotiaCUdsRouteSegment() : base()
        {
        }
        /// <summary>
        /// Takes ownership of an existing native segment pointer through RouteSegmentHandle's
        /// constructor.
        /// </summary>
        unsafe public belnotiaCUdsRouteSegment(global::belnotiaCUdsRouteSegment* refGp) : base(refGp)
        {
        }
        /// <summary>
        /// Destroys only the native segment. RouteSegmentHandle's cleanup runs afterwards through
        /// base.Dispose.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
        }
        private void DisposeObj_finalizer()
        {
            this.Destroy();
        }
        public void Write()
        {
            base.Write();
        }
        public void Delete()
        {
            base.Delete();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNull()
        {
            bool bResult = base.IsNull();
            return bResult;
        }
        /// <summary>
        /// Returns 0 when the segment has no record.
        /// </summary>
        unsafe public uint GetOID()
        {
            uint nResult;
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
            {
                nResult = 0;
            }
            else
            {
                nResult = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return nResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsDeleted()
        {
            bool bResult;
            // Returns false for an empty wrapper rather than asking native code.
            if (NativePointer == null)
            {
                bResult = false;
            }
            else
            {
                bResult = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return bResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        unsafe public static bool op_Equality(belnotiaCUdsRouteSegment obj1, belnotiaCUdsRouteSegment obj2)
        {
            bool bResult;
            if ((object)obj1 == (object)obj2)
            {
                bResult = true;
            }
            else if (((object)obj1 == null) || ((object)obj2 == null))
            {
                bResult = false;
            }
            else
            {
                if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) && (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = true;
                }
                else if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) || (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = false;
                }
                else
                {
                    if ((Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0) && (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0))
                    {
                        bResult = ((IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) ? true : false;
                    }
                    else
                    {
                        bResult = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;
                    }
                }
            }
            return bResult;
        }
        public static int UDSObjectType()
        {
            int nResult = Module1.GetErrorCode1016();
            return nResult;
        }
        /// <summary>
        /// Route, Start and End each pass straight through to their _get and _set helpers, with no
        /// checks in this class.
        /// </summary>
        public belnotiaCUdsRoute Route
        {
            get
            {
                belnotiaCUdsRoute bResult = _getRoute();
                return bResult;
            }
            set
            {
                _setRoute(value);
            }
        }
        public belnotiaCUdsViaPoint Start
        {
            get
            {
                belnotiaCUdsViaPoint bResult = _getStart();
                return bResult;
            }
            set
            {
                _setStart(value);
            }
        }
        public belnotiaCUdsViaPoint End
        {
            get
            {
                belnotiaCUdsViaPoint bResult = _getEnd();
                return bResult;
            }
            set
            {
                _setEnd(value);
            }
        }
        /// <summary>
        /// Getter only, so callers cannot replace the sequence through this property. They receive
        /// whatever _getViaPointList returns.
        /// </summary>
        public belnotiaCUdsViaPointSequence ViaPointList
        {
            get
            {
                belnotiaCUdsViaPointSequence bResult = _getViaPointList();
                return bResult;
            }
        }
        /// <summary>
        /// Same two-stage disposal as belnotiaCUdsRoute: the segment is destroyed here, and
        /// RouteSegmentHandle then finds the pointer already null.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try {
                    DisposeObj();
                }finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    DisposeObj_finalizer();
                }finally {
                    base.Dispose(false);
                }
            }
        }
    }


    public partial class SavedRouteHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Same disposal bookkeeping as RouteHandle, for a native saved route. This handle has no
        /// UDS accessor.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        public unsafe global::belnotiaCUdsSavedRoute* NativePointer;
        /// <summary>
        /// Nulls the pointer after DestroySavedRoute, so repeated calls do nothing.
        /// </summary>
        public unsafe void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsSavedRoute* p_t = NativePointer;
                void* unnamed = (p_t != null) ? Module1.DestroySavedRoute(p_t, 1) : null;
                NativePointer = null;
                m_bFinalized = true;
            }
        }
        /// <summary>
        /// The static belnotiaCUdsSavedRoute.UDSObjectType uses the same code.
        /// </summary>
        public override int GetObjectType()
        {
            int result = Module1.GetErrorCode1032();
            return result;
        }
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
            return result;
        }
        /// <summary>
        /// The pointer goes to Assign after the flags are reset.
        /// </summary>
        unsafe public SavedRouteHandle(global::belnotiaCUdsSavedRoute* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
            return;
        }
        unsafe public SavedRouteHandle()
        {
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            return;
        }
        /// <summary>
        /// m_bDisposed becomes true only after a successful Destroy.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
            m_bDisposed = true;
        }
        unsafe private void DisposeObj_finalizer()
        {
            // The thread ID is recorded unless the priority is 2.
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
            {
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            }
            this.Destroy();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsNull()
        {
            // True for a null pointer without a native call.
            bool bResult;
            if (NativePointer == null)
            {
                bResult = true;
            }
            else
            {
                bResult = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }
            return bResult;
        }
        /// <summary>
        /// Only explicit disposal marks the wrapper disposed.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                DisposeObj();
            }
            else
            {
                DisposeObj_finalizer();
            }
            return;
        }
        public void Dispose()
        {
            // SuppressFinalize prevents a second cleanup by the finalizer.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class belnotiaCUdsSavedRoute : SavedRouteHandle, IDisposable
    {
        /// <summary>
        /// Context creation with rollback, as for the other record types.
        /// </summary>
        public belnotiaCUdsSavedRoute(pelneRaContextBase ctxt)
        {
            bool bInitialized = false;
            try
            {
                try
                {
                    ctxt.CreateObject(this);
                }
                catch (Exception)
                {
                    Destroy();
                    throw;
                }
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }
        public belnotiaCUdsSavedRoute() : base()
        {
        }
        unsafe public belnotiaCUdsSavedRoute(global::belnotiaCUdsSavedRoute* refGp) : base(refGp)
        {
        }
        private void DisposeObj()
        {
            DisposeObj_finalizer();
        }
        private void DisposeObj_finalizer()
        {
            this.Destroy();
        }
        public void Write()
        {
            base.Write();
        }
        public void Delete()
        {
            base.Delete();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNull()
        {
            bool bResult = base.IsNull();
            return bResult;
        }
        /// <summary>
        /// Returns 0 when there is no saved-route record.
        /// </summary>
        unsafe public uint GetOID()
        {
            uint nResult;
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
            {
                nResult = 0;
            }
            else
            {
                nResult = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return nResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsDeleted()
        {
            bool bResult;
            // An empty wrapper counts as not deleted.
            if (NativePointer == null)
            {
                bResult = false;
            }
            else
            {
                bResult = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return bResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        unsafe public static bool op_Equality(belnotiaCUdsSavedRoute obj1, belnotiaCUdsSavedRoute obj2)
        {
            bool bResult;
            if ((object)obj1 == (object)obj2)
            {
                bResult = true;
            }
            else if (((object)obj1 == null) || ((object)obj2 == null))
            {
                bResult = false;
            }
            else
            {
                if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) && (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = true;
                }
                else if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) || (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = false;
                }
                else
                {
                    if ((Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0) && (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0))
                    {
                        bResult = ((IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) ? true : false;
                    }
                    else
                    {
                        bResult = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;
                    }
                }
            }
            return bResult;
        }
        public static int UDSObjectType()
        {
            int nResult = Module1.GetErrorCode1032();
            return nResult;
        }
        /// <summary>
        /// StartingAddress and DestinationAddress both go through _get/_set helpers, with no checks
        /// in this class.
        /// </summary>
        public belnotiaCUdsGeoPoint StartingAddress
        {
            get
            {
                belnotiaCUdsGeoPoint bResult = _getStartingAddress();
                return bResult;
            }
            set
            {
                _setStartingAddress(value);
            }
        }
        public belnotiaCUdsGeoPoint DestinationAddress
        {
            get
            {
                belnotiaCUdsGeoPoint bResult = _getDestinationAddress();
                return bResult;
            }
            set
            {
                _setDestinationAddress(value);
            }
        }
        /// <summary>
        /// Destroys the saved route, then SavedRouteHandle's Dispose finds nothing left to free and
        /// records the disposal.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try {
                    DisposeObj();
                }finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    DisposeObj_finalizer();
                }finally {
                    base.Dispose(false);
                }
            }
        }
    }


    public partial class SynchLogHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Same disposal bookkeeping as RouteHandle, for a native synch log. There is no UDS
        /// accessor on this handle.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        public unsafe global::belnotiaCUdsSynchLog* NativePointer;
        /// <summary>
        /// Idempotent destroy: the pointer is cleared after DestroySynchLog.
        /// </summary>
        public unsafe void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsSynchLog* p_t = NativePointer;
                void* unnamed = (p_t != null) ? Module1.DestroySynchLog(p_t, 1) : null;
                NativePointer = null;
                m_bFinalized = true;
            }
        }
        /// <summary>
        /// The same Module1 call backs belnotiaCUdsSynchLog.UDSObjectType.
        /// </summary>
        public override int GetObjectType()
        {
            int result = Module1.GetErrorCode1029();
            return result;
        }
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
            return result;
        }
        /// <summary>
        /// Flags are reset before Assign takes the pointer.
        /// </summary>
        unsafe public SynchLogHandle(global::belnotiaCUdsSynchLog* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
            return;
        }
        unsafe public SynchLogHandle()
        {
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            return;
        }
        /// <summary>
        /// The disposed flag is set only after Destroy returns.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
            m_bDisposed = true;
        }
        unsafe private void DisposeObj_finalizer()
        {
            // The thread ID is stored unless the current priority is 2.
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
            {
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            }
            this.Destroy();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsNull()
        {
            // Returns true without a native call when there is no pointer.
            bool bResult;
            if (NativePointer == null)
            {
                bResult = true;
            }
            else
            {
                bResult = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }
            return bResult;
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                DisposeObj();
            }
            else
            {
                DisposeObj_finalizer();
            }
            return;
        }
        /// <summary>
        /// Dispose(true) followed by SuppressFinalize, as in the other handles.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Unlike the other record classes here, this one is not partial and adds no typed properties:
    /// only creation, identity and disposal.
    /// </summary>
    public class belnotiaCUdsSynchLog : SynchLogHandle, IDisposable
    {
        /// <summary>
        /// Creates a native synch log through the context. On failure it destroys it, disposes the
        /// base and rethrows.
        /// </summary>
        public belnotiaCUdsSynchLog(pelneRaContextBase ctxt)
        {
            bool bInitialized = false;
            try
            {
                try
                {
                    ctxt.CreateObject(this);
                }
                catch (Exception)
                {
                    Destroy();
                    throw;
                }
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }
        public belnotiaCUdsSynchLog() : base()
        {
        }
        unsafe public belnotiaCUdsSynchLog(global::belnotiaCUdsSynchLog* refGp) : base(refGp)
        {
        }
        private void DisposeObj()
        {
            DisposeObj_finalizer();
        }
        private void DisposeObj_finalizer()
        {
            this.Destroy();
        }
        public void Write()
        {
            base.Write();
        }
        public void Delete()
        {
            base.Delete();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNull()
        {
            bool bResult = base.IsNull();
            return bResult;
        }
        /// <summary>
        /// Returns 0 when there is no synch-log record.
        /// </summary>
        unsafe public uint GetOID()
        {
            uint nResult;
            if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer) == null)
            {
                nResult = 0;
            }
            else
            {
                nResult = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return nResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsDeleted()
        {
            bool bResult;
            if (NativePointer == null)
            {
                bResult = false;
            }
            else
            {
                bResult = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer));
            }
            return bResult;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        unsafe public static bool op_Equality(belnotiaCUdsSynchLog obj1, belnotiaCUdsSynchLog obj2)
        {
            bool bResult;
            if ((object)obj1 == (object)obj2)
            {
                bResult = true;
            }
            else if (((object)obj1 == null) || ((object)obj2 == null))
            {
                bResult = false;
            }
            else
            {
                if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) && (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = true;
                }
                else if ((Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null) || (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null))
                {
                    bResult = false;
                }
                else
                {
                    if ((Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0) && (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0))
                    {
                        bResult = ((IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (IntPtr)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) ? true : false;
                    }
                    else
                    {
                        bResult = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer))) ? true : false;
                    }
                }
            }
            return bResult;
        }
        public static int UDSObjectType()
        {
            int nResult = Module1.GetErrorCode1029();
            return nResult;
        }
        /// <summary>
        /// Destroys the synch log, then SynchLogHandle's Dispose runs with an already null pointer.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try {
                    DisposeObj();
                }finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    DisposeObj_finalizer();
                }finally {
                    base.Dispose(false);
                }
            }
        }
    }


    public partial class TagHandle : pelneRaObjectBaseRoot, IDisposable
    {
        /// <summary>
        /// Same disposal bookkeeping as RouteHandle, for a native tag record.
        /// </summary>
        public uint m_dwFinThreadID;
        public bool m_bDisposedSuperClass;
        public bool m_bDisposed;
        public bool m_bFinalized;
        public unsafe global::belnotiaCUdsTag* NativePointer;
        /// <summary>
        /// Clears the pointer after DestroyTag so a second call is a no-op.
        /// </summary>
        public unsafe void Destroy()
        {
            if (NativePointer != null)
            {
                global::belnotiaCUdsTag* p_t = NativePointer;
                void* unnamed = (p_t != null) ? Module1.DestroyTag(p_t, 1) : null;
                NativePointer = null;
                m_bFinalized = true;
            }
        }
        /// <summary>
        /// Returns the Module1 type code for tags.
        /// </summary>
        public override int GetObjectType()
        {
            int result = Module1.GetErrorCode1001();
            return result;
        }
        public override unsafe belnotiaCUDSRecord* GetRecord()
        {
            belnotiaCUDSRecord* result = Module1.belnotiaGetUDSPtr((belnotiaBCObject*)NativePointer);
            return result;
        }
        /// <summary>
        /// Flags are reset before Assign takes the pointer.
        /// </summary>
        unsafe public TagHandle(global::belnotiaCUdsTag* refT)
        {
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            Assign(refT);
            return;
        }
        unsafe public TagHandle()
        {
            NativePointer = null;
            m_bDisposedSuperClass = false;
            m_bDisposed = false;
            m_bFinalized = false;
            m_dwFinThreadID = 0;
            return;
        }
        /// <summary>
        /// m_bDisposed is set only if Destroy completes.
        /// </summary>
        private void DisposeObj()
        {
            DisposeObj_finalizer();
            m_bDisposed = true;
        }
        unsafe private void DisposeObj_finalizer()
        {
            // The thread ID is recorded unless the priority is 2.
            if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
            {
                m_dwFinThreadID = Module1.GetCurrentThreadId();
            }
            this.Destroy();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsNull()
        {
            // A null pointer gives true. Otherwise native IsObjectNull decides.
            bool bResult;
            if (NativePointer == null)
            {
                bResult = true;
            }
            else
            {
                bResult = Module1.IsObjectNull((belnotiaBCObject*)NativePointer);
            }
            return bResult;
        }
        /// <summary>
        /// Returns the owned tag pointer, which is invalid after Destroy.
        /// </summary>
        unsafe public global::belnotiaCUdsTag* UDS()
        {
            global::belnotiaCUdsTag* result = NativePointer;
            return result;
        }
        /// <summary>
        /// Only the explicit path marks the wrapper disposed.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                DisposeObj();
            }
            else
            {
                DisposeObj_finalizer();
            }
            return;
        }
        public void Dispose()
        {
            // Dispose(true) dispatches to any derived override. SuppressFinalize then stops the
            // finalizer from repeating cleanup.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

}
