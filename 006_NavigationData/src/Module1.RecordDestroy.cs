/*
 * Connects native record structures to managed objects through raw pointers at fixed byte offsets.
 * Managed objects such as filters, Types and context targets are reached through GCHandles whose
 * integer value sits in the first word of a native slot. Alloc creates an empty handle, Set
 * installs a target, Get reads it back, and Free releases it and zeroes the slot, so they must run
 * in that order. ApplyRecordFilter uses two such slots: it builds a managed record object of the
 * stored Type, fills it from the native record, and turns the stored filter's verdict into an
 * integer code. The typed field readers call das first and copy the value at a fixed offset only
 * when das does not return a negative number. The Destroy methods share one shape, and the Assign
 * and Copy helpers forward to shared collection or list copy routines.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using NavigationData;

internal partial class Module1
{
    /// <summary>
    /// Frees the GCHandle whose integer value is stored in the first word of the slot, then writes
    /// 0 there. Zeroing matters because GCHandle's conversion from a zero IntPtr throws. A later
    /// use of the slot therefore fails at once instead of acting on a freed handle, and a second
    /// call in a row throws rather than freeing again.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeJiHandle(UdsContextHandle* p)
    {
        // The slot holds the handle as a 32-bit int, so it is widened back to an IntPtr before
        // being turned into a GCHandle.
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        gCHandle.Free();
        *(int*) p = 0;
    }

    /// <summary>
    /// Replaces the object that the slot's existing handle refers to with x, and returns the same
    /// slot pointer so calls can be chained. The handle must already have been allocated. No new
    /// handle is created here, so the slot value itself does not change.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe UdsContextHandle* SetJiHandleTarget(UdsContextHandle* p, pelneRaContextBase x)
    {
        UdsContextHandle* result;
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        // Setting Target keeps x reachable through the handle until the target is replaced or the
        // handle is freed.
        gCHandle.Target = x;
        result = p;
        return result;
    }

    /// <summary>
    /// Writes 0 into the first word of the slot and returns the slot. After this, IsRemoteApiSet
    /// reports true only for a null pointer.
    /// </summary>
    internal static unsafe jj* ClearJjSlot(jj* pThis)
    {
        *(int*) pThis = 0;
        return pThis;
    }

    internal static unsafe void ReleaseJjSlot(jj* pThis)
    {
        // Passes the slot to bzv unchanged; this method does not touch the slot's contents itself.
        bzv(pThis);
    }

    /// <summary>
    /// Treats the slot itself as the storage for a belnotiaCRemoteAPI pointer, so callers can write
    /// through it.
    /// </summary>
    internal static unsafe belnotiaCRemoteAPI** AsRemoteApiRef(jj* pThis)
    {
        belnotiaCRemoteAPI** result = (belnotiaCRemoteAPI**) pThis;
        return result;
    }

    /// <summary>
    /// Unlike AsRemoteApiRef, this dereferences the slot and returns the pointer stored in it, not
    /// the slot's own address.
    /// </summary>
    internal static unsafe belnotiaCRemoteAPI* ReadRemoteApi(jj* pThis)
    {
        belnotiaCRemoteAPI* result = *(belnotiaCRemoteAPI**) pThis;
        return result;
    }

    /// <summary>
    /// Compares the first 32-bit word of the slot, widened to IntPtr, with pT. Example: after
    /// ClearJjSlot the word is 0, so the result is true for a null pT and false for any non-null
    /// pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRemoteApiSet(jj* pThis, belnotiaCRemoteAPI* pT)
    {
        int num;
        if ((IntPtr) (*((int*) pThis)) == (IntPtr) pT)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        // The int flag is converted so the method returns exactly true or false, which the U1
        // attribute marshals as one byte.
        bool result = num != 0;
        return result;
    }

    /// <summary>
    /// Runs the managed filter on one native record. The Type stored in the handle at offset 12 of
    /// pThis is instantiated, the new object is filled from pObj, and the filter held by the handle
    /// at offset 8 decides. Stop yields 100021, Skip yields 100020, and any other status yields 0;
    /// for example, a filter returning Skip makes the method return 100020. A fresh record object
    /// is built on every call, so nothing carries over from one record to the next through it.
    /// </summary>
    internal static unsafe int ApplyRecordFilter(dv* pThis, belnotiaCUDSRecord* pObj)
    {
        int result;
        pelneRaObjectBaseRoot recordObject = null;
        // Activator.CreateInstance throws if the stored Type is null or has no public
        // parameterless constructor. The cast throws if the created type does not derive from
        // pelneRaObjectBaseRoot.
        recordObject = (pelneRaObjectBaseRoot) Activator.CreateInstance(GetTypeHandleTarget((lb*)((IntPtr)pThis + 12)));
        // Assign fills the managed object from pObj before the filter runs, so the filter receives
        // the managed object, never pObj itself.
        recordObject.Assign(pObj);
        // The filter is looked up on every call, so replacing the handle's target with
        // SetFilterHandleTarget takes effect from the next record on.
        FilterStatus filterStatus = GetFilterHandleTarget((jk*)((IntPtr)pThis + 8)).ApplyFilter(recordObject);
        if (filterStatus == FilterStatus.Stop)
        {
            result = 100021;
        }
        else if (filterStatus == FilterStatus.Skip)
        {
            result = 100020;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Creates a GCHandle with no target and stores its integer value in the slot's first word.
    /// Until SetFilterHandleTarget runs, GetFilterHandleTarget returns null. The handle lives until
    /// FreeFilterHandle, so every allocation needs a matching free.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe jk* AllocFilterHandle(jk* p)
    {
        IntPtr intPtr = (IntPtr) GCHandle.Alloc(null);
        *(int*) p = intPtr.ToInt32();
        return p;
    }

    /// <summary>
    /// Releases the filter handle and zeroes the slot, with the same effect on later use as
    /// FreeJiHandle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeFilterHandle(jk* p)
    {
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        gCHandle.Free();
        *(int*) p = 0;
    }

    /// <summary>
    /// Points the slot's existing handle at x and returns the slot. It reuses the stored handle
    /// value, so AllocFilterHandle must have run first.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe jk* SetFilterHandleTarget(jk* p, pelneRaFilterBase x)
    {
        jk* result;
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        gCHandle.Target = x;
        result = p;
        return result;
    }

    /// <summary>
    /// The cast throws if the target is not a pelneRaFilterBase, and the result is null if no
    /// target was ever set.
    /// </summary>
    internal static unsafe pelneRaFilterBase GetFilterHandleTarget(jk* p)
    {
        pelneRaFilterBase result;
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        result = (pelneRaFilterBase) gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Dereferences val and returns the double it points to; val must point at readable memory.
    /// </summary>
    internal static unsafe double ReadDoublePtr(double* val)
    {
        double result = *val;
        return result;
    }

    internal static double CopyDouble(double val)
    {
        double result = val;
        return result;
    }

    /// <summary>
    /// Stores the double that ReadVarDouble obtains from the variant at offset 16 of the field
    /// object, the same place ReadDoubleField reads from. It returns true unconditionally and does
    /// not call das.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WriteDoubleField(fr* pThis, VariantPtr* pVal)
    {
        *(double*) ((IntPtr)pThis + 16) = ReadVarDouble(pVal);
        bool result = true;
        return result;
    }

    /// <summary>
    /// Copies the double at offset 16 only after das succeeds. A negative result from das is passed
    /// straight back and *rval is left untouched; otherwise the value is copied out and 0 is
    /// returned. Example: das returning -3 makes this return -3 with rval unchanged, while das
    /// returning 0 or 1 copies the value and returns 0.
    /// </summary>
    internal static unsafe int ReadDoubleField(fr* pThis, double* rval)
    {
        int result;
        int num = das((belnotiaBCUdsFieldRW*) pThis);
        if (num < 0)
        {
            result = num;
        }
        else
        {
            *rval = *(double*) ((IntPtr)pThis + 16);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Reads the byte behind val and turns any nonzero value into true, so a stored 2 still reads
    /// as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadBoolPtr(bool* val)
    {
        bool result = *((byte*) val) != 0;
        return result;
    }

    /// <summary>
    /// Returns val unchanged. The U1 attributes keep it marshalled as a single byte in both
    /// directions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CopyBool([MarshalAs(UnmanagedType.U1)] bool val)
    {
        bool result = val;
        return result;
    }

    /// <summary>
    /// Uses the same das guard as ReadDoubleField, but the value sits at offset 12 and is copied as
    /// one raw byte. A nonzero byte other than 1 therefore reaches *rval as it is, unlike
    /// ReadBoolPtr, which normalizes it.
    /// </summary>
    internal static unsafe int ReadBoolField(fw* pThis, bool* rval)
    {
        int result;
        int num = das((belnotiaBCUdsFieldRW*) pThis);
        if (num < 0)
        {
            result = num;
        }
        else
        {
            *((byte*) rval) = *((byte*)((IntPtr)pThis + 12));
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Applies the same das guard as the other field readers. On success it passes rval and the
    /// field storage at offset 12 to dao, then returns 0 without checking anything dao does.
    /// </summary>
    internal static unsafe int ReadCategoryTypeField(fx* pThis, belnotiaCategoryType_t* rval)
    {
        int result;
        int num = das((belnotiaBCUdsFieldRW*) pThis);
        if (num < 0)
        {
            result = num;
        }
        else
        {
            dao(rval, (belnotiaCategoryType_t*)((IntPtr)pThis + 12));
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same pattern for the GPS fix field, with dan taking rval and the storage at offset 12.
    /// </summary>
    internal static unsafe int ReadGpsFixField(fy* pThis, belnotiaGpsFix_t* rval)
    {
        int result;
        int num = das((belnotiaBCUdsFieldRW*) pThis);
        if (num < 0)
        {
            result = num;
        }
        else
        {
            dan(rval, (belnotiaGpsFix_t*)((IntPtr)pThis + 12));
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same pattern for the saved-route type field, using dam on the storage at offset 12.
    /// </summary>
    internal static unsafe int ReadSavedRouteTypeField(fz* pThis, belnotiaSavedRouteType_t* rval)
    {
        int result;
        int num = das((belnotiaBCUdsFieldRW*) pThis);
        if (num < 0)
        {
            result = num;
        }
        else
        {
            dam(rval, (belnotiaSavedRouteType_t*)((IntPtr)pThis + 12));
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same pattern for the via-point type field, using dal; a negative das result again skips the
    /// copy entirely.
    /// </summary>
    internal static unsafe int ReadViaPointTypeField(ga* pThis, belnotiaViaPointType_t* rval)
    {
        int result;
        int num = das((belnotiaBCUdsFieldRW*) pThis);
        if (num < 0)
        {
            result = num;
        }
        else
        {
            dal(rval, (belnotiaViaPointType_t*)((IntPtr)pThis + 12));
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Passes pColl as the first argument and pThis as the second to CopyCollectionDz, which
    /// forwards them in that order to dac. It then passes the RowsetHandle at offset 20 of pColl to
    /// bzp. bzp runs only after dac has returned.
    /// </summary>
    internal static unsafe void AssignCollectionDz(dz* pThis, dz* pColl)
    {
        CopyCollectionDz(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    /// <summary>
    /// Same two steps as AssignCollectionDz for the ea layout, with the rowset handle again at
    /// offset 20 of pColl.
    /// </summary>
    internal static unsafe void AssignCollectionEa(ea* pThis, ea* pColl)
    {
        CopyCollectionEa(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEb(eb* pThis, eb* pColl)
    {
        CopyCollectionEb(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEc(ec* pThis, ec* pColl)
    {
        CopyCollectionEc(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEd(ed* pThis, ed* pColl)
    {
        CopyCollectionEd(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    /// <summary>
    /// From here the collection types are CollectionSlot01 through CollectionSlot28. Each Assign
    /// method keeps the same swapped argument order and takes the rowset handle from offset 20 of
    /// pColl.
    /// </summary>
    internal static unsafe void AssignCollectionEe(CollectionSlot01* pThis, CollectionSlot01* pColl)
    {
        CopyCollectionSlot01(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEg(CollectionSlot02* pThis, CollectionSlot02* pColl)
    {
        CopyCollectionSlot02(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEh(CollectionSlot03* pThis, CollectionSlot03* pColl)
    {
        CopyCollectionSlot03(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEi(CollectionSlot04* pThis, CollectionSlot04* pColl)
    {
        CopyCollectionSlot04(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEj(CollectionSlot05* pThis, CollectionSlot05* pColl)
    {
        CopyCollectionSlot05(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEl(CollectionSlot06* pThis, CollectionSlot06* pColl)
    {
        CopyCollectionSlot06(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEm(CollectionSlot07* pThis, CollectionSlot07* pColl)
    {
        CopyCollectionSlot07(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEn(CollectionSlot08* pThis, CollectionSlot08* pColl)
    {
        CopyCollectionSlot08(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEo(CollectionSlot09* pThis, CollectionSlot09* pColl)
    {
        CopyCollectionSlot09(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEp(CollectionSlot10* pThis, CollectionSlot10* pColl)
    {
        CopyCollectionSlot10(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEq(CollectionSlot11* pThis, CollectionSlot11* pColl)
    {
        CopyCollectionSlot11(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEr(CollectionSlot12* pThis, CollectionSlot12* pColl)
    {
        CopyCollectionSlot12(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEs(CollectionSlot13* pThis, CollectionSlot13* pColl)
    {
        CopyCollectionSlot13(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEt(CollectionSlot14* pThis, CollectionSlot14* pColl)
    {
        CopyCollectionSlot14(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEu(CollectionSlot15* pThis, CollectionSlot15* pColl)
    {
        CopyCollectionSlot15(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEv(CollectionSlot16* pThis, CollectionSlot16* pColl)
    {
        CopyCollectionSlot16(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEw(CollectionSlot17* pThis, CollectionSlot17* pColl)
    {
        CopyCollectionSlot17(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEx(CollectionSlot18* pThis, CollectionSlot18* pColl)
    {
        CopyCollectionSlot18(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionEy(CollectionSlot19* pThis, CollectionSlot19* pColl)
    {
        CopyCollectionSlot19(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFa(CollectionSlot20* pThis, CollectionSlot20* pColl)
    {
        CopyCollectionSlot20(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFb(CollectionSlot21* pThis, CollectionSlot21* pColl)
    {
        CopyCollectionSlot21(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFc(CollectionSlot22* pThis, CollectionSlot22* pColl)
    {
        CopyCollectionSlot22(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFd(CollectionSlot23* pThis, CollectionSlot23* pColl)
    {
        CopyCollectionSlot23(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFe(CollectionSlot24* pThis, CollectionSlot24* pColl)
    {
        CopyCollectionSlot24(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFf(CollectionSlot25* pThis, CollectionSlot25* pColl)
    {
        CopyCollectionSlot25(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFg(CollectionSlot26* pThis, CollectionSlot26* pColl)
    {
        CopyCollectionSlot26(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFh(CollectionSlot27* pThis, CollectionSlot27* pColl)
    {
        CopyCollectionSlot27(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    internal static unsafe void AssignCollectionFi(CollectionSlot28* pThis, CollectionSlot28* pColl)
    {
        CopyCollectionSlot28(pColl, pThis);
        bzp((RowsetHandle*)((IntPtr)pColl + 20));
    }

    /// <summary>
    /// Passes the list to daf, reinterpreted as belnotiaBCUdsSingleList, and returns the same
    /// pointer. The cast requires the list type to begin with the belnotiaBCUdsSingleList layout.
    /// </summary>
    internal static unsafe AdventureChainList* ResetSingleListEf(AdventureChainList* pThis)
    {
        daf((belnotiaBCUdsSingleList*) pThis);
        return pThis;
    }

    /// <summary>
    /// Same as ResetSingleListEf for the destination history list type.
    /// </summary>
    internal static unsafe DestinationHistoryList* ResetSingleListEk(DestinationHistoryList* pThis)
    {
        daf((belnotiaBCUdsSingleList*) pThis);
        return pThis;
    }

    /// <summary>
    /// Same as ResetSingleListEf for the via-point list type.
    /// </summary>
    internal static unsafe ViaPointList* ResetSingleListEz(ViaPointList* pThis)
    {
        daf((belnotiaBCUdsSingleList*) pThis);
        return pThis;
    }

    /// <summary>
    /// Runs ReleaseBoundingBox on the object, then frees its memory with delete only when bit 0 of
    /// __delete is set. A flag of 1 releases and frees, while 0 only releases. The pointer is
    /// returned in both cases, but after a freeing call it no longer refers to live memory and must
    /// not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyBoundingBox(belnotiaCUdsBoundingBox* pThis, uint __delete)
    {
        ReleaseBoundingBox(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// DestroyDw, DestroyDx and DestroyDy use the same bit 0 rule, each with its own collection
    /// release routine.
    /// </summary>
    internal static unsafe void* DestroyDw(ChainSlotA* pThis, uint __delete)
    {
        ReleaseBcObjectCollectionC(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyDx(ChainSlotB* pThis, uint __delete)
    {
        ReleaseBcObjectCollection(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyDy(ChainSlotC* pThis, uint __delete)
    {
        ReleaseBcObjectCollectionB(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// The record destroyers below have the same shape. Release runs first so the members are
    /// released while the storage is still valid, and only then is the storage freed when bit 0 is
    /// set.
    /// </summary>
    internal static unsafe void* DestroyAddress(belnotiaCUdsAddress* pThis, uint __delete)
    {
        ReleaseAddress(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyAddressBook(belnotiaCUdsAddressBook* pThis, uint __delete)
    {
        ReleaseAddressBook(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyAddressGroup(belnotiaCUdsAddressGroup* pThis, uint __delete)
    {
        ReleaseAddressGroup(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyAdventure(belnotiaCUdsAdventure* pThis, uint __delete)
    {
        ReleaseAdventure(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyAdventureChain(belnotiaCUdsAdventureChain* pThis, uint __delete)
    {
        ReleaseAdventureChain(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyAdventureDiary(belnotiaCUdsAdventureDiary* pThis, uint __delete)
    {
        ReleaseAdventureDiary(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyAlerts(belnotiaCUdsAlerts* pThis, uint __delete)
    {
        ReleaseAlerts(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyCategory(belnotiaCUdsCategory* pThis, uint __delete)
    {
        ReleaseCategory(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyContact(belnotiaCUdsContact* pThis, uint __delete)
    {
        ReleaseContact(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyDestination(belnotiaCUdsDestination* pThis, uint __delete)
    {
        ReleaseDestination(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyDestinationHistory(belnotiaCUdsDestinationHistory* pThis, uint __delete)
    {
        ReleaseDestinationHistory(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyDirections(belnotiaCUdsDirections* pThis, uint __delete)
    {
        ReleaseDirections(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyGeoCache(belnotiaCUdsGeoCache* pThis, uint __delete)
    {
        ReleaseGeoCache(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyGeoCacheAttribute(belnotiaCUdsGeoCacheAttribute* pThis, uint __delete)
    {
        ReleaseGeoCacheAttribute(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyGeoCacheLog(belnotiaCUdsGeoCacheLog* pThis, uint __delete)
    {
        ReleaseGeoCacheLog(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyGeoCacheOwner(belnotiaCUdsGeoCacheOwner* pThis, uint __delete)
    {
        ReleaseGeoCacheOwner(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyGeoPoint(belnotiaCUdsGeoPoint* pThis, uint __delete)
    {
        ReleaseGeoPoint(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyGpsFix(belnotiaCUdsGpsFix* pThis, uint __delete)
    {
        ReleaseGpsFix(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyIcons(belnotiaCUdsIcons* pThis, uint __delete)
    {
        ReleaseIcons(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyMultiMedia(belnotiaCUdsMultiMedia* pThis, uint __delete)
    {
        ReleaseMultiMedia(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyPartnership(belnotiaCUdsPartnership* pThis, uint __delete)
    {
        ReleasePartnership(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyPoi(belnotiaCUdsPOI* pThis, uint __delete)
    {
        ReleasePoi(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyRoute(belnotiaCUdsRoute* pThis, uint __delete)
    {
        ReleaseRoute(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyRouteSegment(belnotiaCUdsRouteSegment* pThis, uint __delete)
    {
        ReleaseRouteSegment(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroySavedRoute(belnotiaCUdsSavedRoute* pThis, uint __delete)
    {
        ReleaseSavedRoute(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroySynchLog(belnotiaCUdsSynchLog* pThis, uint __delete)
    {
        ReleaseSynchLog(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyTag(belnotiaCUdsTag* pThis, uint __delete)
    {
        ReleaseTag(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// DestroyTrack calls csa where the other record destroyers call a named release routine; the
    /// flag handling is unchanged.
    /// </summary>
    internal static unsafe void* DestroyTrack(belnotiaCUdsTrack* pThis, uint __delete)
    {
        csa(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// DestroyTrackPoint releases through dhu, then applies the same bit 0 rule before returning
    /// the pointer.
    /// </summary>
    internal static unsafe void* DestroyTrackPoint(belnotiaCUdsTrackPoint* pThis, uint __delete)
    {
        dhu(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyTrackSegment(belnotiaCUdsTrackSegment* pThis, uint __delete)
    {
        ReleaseTrackSegment(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyTravelBug(belnotiaCUdsTravelBug* pThis, uint __delete)
    {
        ReleaseTravelBug(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyViaPoint(belnotiaCUdsViaPoint* pThis, uint __delete)
    {
        ReleaseViaPoint(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyWayPoint(belnotiaCUdsWayPoint* pThis, uint __delete)
    {
        ReleaseWayPoint(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// The collection destroyers start here. They differ from the record destroyers only in the
    /// release routine they call first.
    /// </summary>
    internal static unsafe void* DestroyDzObject(dz* pThis, uint __delete)
    {
        ReleaseCollectionRw(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEaObject(ea* pThis, uint __delete)
    {
        ReleaseCollectionRwAddressGroup(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEbObject(eb* pThis, uint __delete)
    {
        ReleaseCollectionRwAdventure(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEcObject(ec* pThis, uint __delete)
    {
        ReleaseCollectionRwAdventureChain(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEdObject(ed* pThis, uint __delete)
    {
        ReleaseCollectionRwDiary(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEeObject(CollectionSlot01* pThis, uint __delete)
    {
        ReleaseCollectionRwAlerts(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// Copies pVal's list fields into pThis through CopySingleListFields, with pThis as the
    /// destination, and returns pThis so assignments can be chained. Unlike the collection Assign
    /// methods, the arguments are not swapped.
    /// </summary>
    internal static unsafe AdventureChainList* AssignSingleListEf(AdventureChainList* pThis, AdventureChainList* pVal)
    {
        CopySingleListFields((belnotiaBCUdsSingleList*) pThis, (belnotiaBCUdsSingleList*) pVal);
        AdventureChainList* result = pThis;
        return result;
    }

    /// <summary>
    /// Releases the list with ReleaseSingleListA, then frees it only when bit 0 of __delete is set.
    /// </summary>
    internal static unsafe void* DestroyEfObject(AdventureChainList* pThis, uint __delete)
    {
        ReleaseSingleListA(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEgObject(CollectionSlot02* pThis, uint __delete)
    {
        ReleaseCollectionRwCategory(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEhObject(CollectionSlot03* pThis, uint __delete)
    {
        ReleaseCollectionRwContact(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEiObject(CollectionSlot04* pThis, uint __delete)
    {
        ReleaseCollectionRwDestination(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEjObject(CollectionSlot05* pThis, uint __delete)
    {
        ReleaseCollectionRwDestinationHistory(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// Same field copy as AssignSingleListEf for the destination history list, again with pThis as
    /// the destination.
    /// </summary>
    internal static unsafe DestinationHistoryList* AssignSingleListEk(DestinationHistoryList* pThis, DestinationHistoryList* pVal)
    {
        CopySingleListFields((belnotiaBCUdsSingleList*) pThis, (belnotiaBCUdsSingleList*) pVal);
        DestinationHistoryList* result = pThis;
        return result;
    }

    /// <summary>
    /// Releases the destination history list through ReleaseSingleListB, using the same bit 0 rule.
    /// </summary>
    internal static unsafe void* DestroyEkObject(DestinationHistoryList* pThis, uint __delete)
    {
        ReleaseSingleListB(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyElObject(CollectionSlot06* pThis, uint __delete)
    {
        ReleaseCollectionRwDirections(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEmObject(CollectionSlot07* pThis, uint __delete)
    {
        ReleaseCollectionRwGeoCache(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEnObject(CollectionSlot08* pThis, uint __delete)
    {
        ReleaseCollectionRwGeoCacheAttribute(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEoObject(CollectionSlot09* pThis, uint __delete)
    {
        ReleaseCollectionRwGeoCacheLog(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEpObject(CollectionSlot10* pThis, uint __delete)
    {
        ReleaseCollectionRwGeoCacheOwner(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEqObject(CollectionSlot11* pThis, uint __delete)
    {
        ReleaseCollectionRwGeoPoint(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyErObject(CollectionSlot12* pThis, uint __delete)
    {
        ReleaseCollectionRwGpsFix(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEsObject(CollectionSlot13* pThis, uint __delete)
    {
        ReleaseCollectionRwIcons(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEtObject(CollectionSlot14* pThis, uint __delete)
    {
        ReleaseCollectionRwMultiMedia(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEuObject(CollectionSlot15* pThis, uint __delete)
    {
        ReleaseCollectionRwPartnership(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEvObject(CollectionSlot16* pThis, uint __delete)
    {
        ReleaseCollectionRwPoi(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEwObject(CollectionSlot17* pThis, uint __delete)
    {
        ReleaseCollectionRwRoute(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyExObject(CollectionSlot18* pThis, uint __delete)
    {
        ReleaseCollectionRwRouteSegment(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyEyObject(CollectionSlot19* pThis, uint __delete)
    {
        ReleaseCollectionRwSavedRoute(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// Same field copy for the via-point list type, returning pThis.
    /// </summary>
    internal static unsafe ViaPointList* AssignSingleListEz(ViaPointList* pThis, ViaPointList* pVal)
    {
        CopySingleListFields((belnotiaBCUdsSingleList*) pThis, (belnotiaBCUdsSingleList*) pVal);
        ViaPointList* result = pThis;
        return result;
    }

    /// <summary>
    /// Releases the via-point list through ReleaseSingleListC, using the same bit 0 rule.
    /// </summary>
    internal static unsafe void* DestroyEzObject(ViaPointList* pThis, uint __delete)
    {
        ReleaseSingleListC(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFaObject(CollectionSlot20* pThis, uint __delete)
    {
        ReleaseCollectionRwSynchLog(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFbObject(CollectionSlot21* pThis, uint __delete)
    {
        ReleaseCollectionRwTag(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFcObject(CollectionSlot22* pThis, uint __delete)
    {
        ReleaseCollectionRwTrack(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFdObject(CollectionSlot23* pThis, uint __delete)
    {
        ReleaseCollectionRwTrackSegment(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFeObject(CollectionSlot24* pThis, uint __delete)
    {
        ReleaseCollectionRwTravelBug(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFfObject(CollectionSlot25* pThis, uint __delete)
    {
        ReleaseCollectionRwViaPoint(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFgObject(CollectionSlot26* pThis, uint __delete)
    {
        ReleaseCollectionRwWayPoint(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    internal static unsafe void* DestroyFhObject(CollectionSlot27* pThis, uint __delete)
    {
        ReleaseCollectionRwWayPointList(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// Last destroyer in the file, for CollectionSlot28, the same type that AssignCollectionFi
    /// works on.
    /// </summary>
    internal static unsafe void* DestroyFiObject(CollectionSlot28* pThis, uint __delete)
    {
        ReleaseCollectionRwWayPointItems(pThis);
        if ((__delete & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        void* result = (void*)pThis;
        return result;
    }

    /// <summary>
    /// The copy follows the list layout: a checkpoint pointer at offset 0, five belnotiaBCObject
    /// members at 4, 12, 20, 28 and 36 (8 bytes apart), four ints at 44 to 56, and two single bytes
    /// at 60 and 61. Any change to the native layout must be mirrored in these offsets.
    /// </summary>
    internal static unsafe belnotiaBCUdsSingleList* CopySingleListFields(belnotiaBCUdsSingleList* pThis, belnotiaBCUdsSingleList* VarUDSCategories)
    {
        // The checkpoint pointer goes first, through CopyListCheckpoint, which reads it out of the
        // source's first word.
        CopyListCheckpoint((la*) pThis, (la*) VarUDSCategories);
        // Each of the five belnotiaBCObject members is handed to dae as a pair of destination and
        // source addresses, instead of being copied byte by byte like the trailing ints and bytes.
        dae((belnotiaBCObject*)((IntPtr)pThis + 4), (belnotiaBCObject*)((IntPtr)VarUDSCategories + 4));
        dae((belnotiaBCObject*)((IntPtr)pThis + 12), (belnotiaBCObject*)((IntPtr)VarUDSCategories + 12));
        dae((belnotiaBCObject*)((IntPtr)pThis + 20), (belnotiaBCObject*)((IntPtr)VarUDSCategories + 20));
        dae((belnotiaBCObject*)((IntPtr)pThis + 28), (belnotiaBCObject*)((IntPtr)VarUDSCategories + 28));
        dae((belnotiaBCObject*)((IntPtr)pThis + 36), (belnotiaBCObject*)((IntPtr)VarUDSCategories + 36));
        *(int*)((IntPtr)pThis + 44) = *(int*)((IntPtr)VarUDSCategories + 44);
        *(int*)((IntPtr)pThis + 48) = *(int*)((IntPtr)VarUDSCategories + 48);
        *(int*)((IntPtr)pThis + 52) = *(int*)((IntPtr)VarUDSCategories + 52);
        *(int*)((IntPtr)pThis + 56) = *(int*)((IntPtr)VarUDSCategories + 56);
        *(byte*)((IntPtr)pThis + 60) = *((byte*)((IntPtr)VarUDSCategories + 60));
        *((byte*)((IntPtr)pThis + 61)) = *(byte*)((IntPtr)VarUDSCategories + 61);
        // Returns the destination so the AssignSingleList methods can return it in turn.
        belnotiaBCUdsSingleList* result = pThis;
        return result;
    }

    internal static unsafe void ReleaseBcObject(TrackPointData* pThis)
    {
        // Reinterprets the track point data as a belnotiaBCObject and passes it to dhw, which
        // requires the data to start with that object's layout.
        dhw((belnotiaBCObject*) pThis);
    }

    /// <summary>
    /// The first word of the native context holds the belnotiaCUDSContext pointer.
    /// </summary>
    internal static unsafe belnotiaCUDSContext* ReadUdsContextPtr(NativeContext* pThis)
    {
        belnotiaCUDSContext* result = *(belnotiaCUDSContext**) pThis;
        return result;
    }

    /// <summary>
    /// Calls cja with both pointers and true first, then CopyVariantData on the same pair viewed as
    /// belnotiaCEdbVarData. Returns pThis for chaining.
    /// </summary>
    internal static unsafe VariantPtr* CopyEdbVarData(VariantPtr* pThis, VariantPtr* pV)
    {
        cja(pThis, pV, true);
        CopyVariantData((belnotiaCEdbVarData*)pThis, (belnotiaCEdbVarData*)pV);
        VariantPtr* result = pThis;
        return result;
    }

    /// <summary>
    /// Reads the checkpoint pointer stored in the first word of ptr and passes it, with pThis, to
    /// bzs. The result is whatever bzs returns; CopySingleListFields does not use it.
    /// </summary>
    internal static unsafe la* CopyListCheckpoint(la* pThis, la* ptr)
    {
        la* result;
        belnotiaCListCheckpoint* checkpoint = *(belnotiaCListCheckpoint**) ptr;
        result = bzs(pThis, checkpoint);
        return result;
    }

    /// <summary>
    /// Allocates an empty GCHandle for a Type and stores it in the slot's first word, the
    /// counterpart of AllocFilterHandle. ApplyRecordFilter reads this kind of slot at offset 12 of
    /// its dv object.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe lb* AllocTypeHandle(lb* p)
    {
        IntPtr intPtr = (IntPtr) GCHandle.Alloc(null);
        *(int*) p = intPtr.ToInt32();
        return p;
    }

    /// <summary>
    /// Frees the Type handle and zeroes the slot. After this, GetTypeHandleTarget on the slot
    /// throws at the handle conversion.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeTypeHandle(lb* p)
    {
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        gCHandle.Free();
        *(int*) p = 0;
    }

    /// <summary>
    /// Sets which Type ApplyRecordFilter will instantiate. It reuses the stored handle, so
    /// AllocTypeHandle must have run first.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe lb* SetTypeHandleTarget(lb* p, Type t)
    {
        lb* result;
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        gCHandle.Target = t;
        result = p;
        return result;
    }

    /// <summary>
    /// Returns null if no Type was set after allocation; the cast throws if the target is some
    /// other kind of object.
    /// </summary>
    internal static unsafe Type GetTypeHandleTarget(lb* p)
    {
        Type result;
        IntPtr intPtrl = new IntPtr(*((int*) p));
        GCHandle gCHandle = (GCHandle) intPtrl;
        result = (Type) gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Returns 0 unconditionally. GetZeroValue2 and GetZeroValue3 have the same body.
    /// </summary>
    internal static int GetZeroValue1()
    {
        int result = 0;
        return result;
    }

    internal static int GetZeroValue2()
    {
        int result = 0;
        return result;
    }

    internal static int GetZeroValue3()
    {
        int result = 0;
        return result;
    }

    /// <summary>
    /// Passes both collection pointers to dac, pThis first and oenum second, and returns pThis so
    /// callers can chain.
    /// </summary>
    internal static unsafe dz* CopyCollectionDz(dz* pThis, dz* oenum)
    {
        dac((belnotiaBCUdsCollectionRW*) pThis, (belnotiaBCUdsCollectionRW*) oenum);
        dz* result = pThis;
        return result;
    }

    /// <summary>
    /// Same forwarding to dac for the ea layout. The eb, ec and ed versions below differ only in
    /// pointer type.
    /// </summary>
    internal static unsafe ea* CopyCollectionEa(ea* pThis, ea* oenum)
    {
        dac((belnotiaBCUdsCollectionRW*) pThis, (belnotiaBCUdsCollectionRW*) oenum);
        ea* result = pThis;
        return result;
    }

    internal static unsafe eb* CopyCollectionEb(eb* pThis, eb* oenum)
    {
        dac((belnotiaBCUdsCollectionRW*) pThis, (belnotiaBCUdsCollectionRW*) oenum);
        eb* result = pThis;
        return result;
    }

    internal static unsafe ec* CopyCollectionEc(ec* pThis, ec* oenum)
    {
        dac((belnotiaBCUdsCollectionRW*) pThis, (belnotiaBCUdsCollectionRW*) oenum);
        ec* result = pThis;
        return result;
    }

    internal static unsafe ed* CopyCollectionEd(ed* pThis, ed* oenum)
    {
        dac((belnotiaBCUdsCollectionRW*) pThis, (belnotiaBCUdsCollectionRW*) oenum);
        ed* result = pThis;
        return result;
    }
}
