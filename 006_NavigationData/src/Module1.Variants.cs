/*
 * Provides low-level helpers over raw 32-bit memory layouts: a variant record, blob and exception
 * fields, iterator and pair slots, and integer slots that hold GCHandles to managed objects. The
 * variant record keeps its native type code as a ushort at offset 0, a flag short at offset 6 and
 * a 32-bit value at offset 8. SetVariantType and GetVariantType translate between stdvt codes and
 * native codes through two switch tables and the flag bits. Callers must keep the offsets shown
 * here in step with every other code that reads the same records. GCHandle slots follow an
 * allocate, use, free order, and each allocation needs its own free.
 */
using System;

internal partial class Module1 {
/// <summary>
/// Each AssignObject overload reinterprets both operands as belnotiaBCObject and hands them to dae.
/// It returns the destination so calls can be chained.
/// </summary>
internal static unsafe ObjectPtrA* AssignObject(ObjectPtrA* b, ObjectPtrA* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    ObjectPtrA* d = b;
    return d;
}
internal static unsafe ObjectPtrB* AssignObject(ObjectPtrB* b, ObjectPtrB* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    ObjectPtrB* d = b;
    return d;
}
internal static unsafe ObjectPtrC* AssignObject(ObjectPtrC* b, ObjectPtrC* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    ObjectPtrC* d = b;
    return d;
}
internal static unsafe ChainSlotAData* AssignObject(ChainSlotAData* b, ChainSlotAData* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    ChainSlotAData* d = b;
    return d;
}
internal static unsafe ChainSlotBData* AssignObject(ChainSlotBData* b, ChainSlotBData* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    ChainSlotBData* d = b;
    return d;
}
internal static unsafe ChainSlotCData* AssignObject(ChainSlotCData* b, ChainSlotCData* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    ChainSlotCData* d = b;
    return d;
}
/// <summary>
/// Each SetVariantFrom* method reads the value through the source pointer and stores it through its
/// own type-specific helper. When bClear is true, crq runs on the variant first; when false, the
/// store goes straight over the current contents.
/// </summary>
internal static unsafe void SetVariantFromDouble(VariantPtr* b, double* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    double d = *rsource;
    cqx((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromFloat(VariantPtr* b, float* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    float d = *rsource;
    coo((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromUInt(VariantPtr* b, uint* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    uint d = *rsource;
    cop((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromInt(VariantPtr* b, int* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    int d = *rsource;
    coq((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromUShort(VariantPtr* b, ushort* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    ushort d = *rsource;
    cor((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromShort(VariantPtr* b, short* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    short d = *rsource;
    cos((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromByte(VariantPtr* b, byte* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    byte d = *rsource;
    cqf((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromSByte(VariantPtr* b, sbyte* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    sbyte d = *rsource;
    cqg((belnotiaCEdbVarData*)b, d);
}
internal static unsafe void SetVariantFromBool(VariantPtr* b, bool* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    bool d = *rsource;
    SetVariantBool((belnotiaCEdbVarData*)b, d);
}
/// <summary>
/// Every SetVariant overload follows the same three steps. InitVariantWithId zeroes the header, and
/// ClearVariant marks the variant empty. Only then does bmu store the value.
/// </summary>
internal static unsafe VariantPtr* SetVariant(VariantPtr* b, double d) {
    InitVariantWithId((belnotiaCEdbVarData*)b, 0);
    ClearVariant(b);
    bmu(b, d);
    return b;
}
internal static unsafe VariantPtr* SetVariant(VariantPtr* b, int i) {
    InitVariantWithId((belnotiaCEdbVarData*)b, 0);
    ClearVariant(b);
    bmu(b, i);
    return b;
}
internal static unsafe VariantPtr* SetVariant(VariantPtr* d, bool b) {
    InitVariantWithId((belnotiaCEdbVarData*)d, 0);
    ClearVariant(d);
    bmu(d, b);
    return d;
}
internal static unsafe VariantPtr* SetVariant(VariantPtr* b, _FILETIME tm) {
    InitVariantWithId((belnotiaCEdbVarData*)b, 0);
    ClearVariant(b);
    bmu(b, tm);
    return b;
}
internal static unsafe VariantPtr* SetVariant(VariantPtr* b, _CEGUID uid) {
    InitVariantWithId((belnotiaCEdbVarData*)b, 0);
    ClearVariant(b);
    bmu(b, uid);
    return b;
}
/// <summary>
/// Writes the variant's integer into the int field at offset 12 of the holder. It returns true in
/// every case.
/// </summary>
internal static unsafe bool TryStoreIntValue(VariantHolderPtr* b, VariantPtr* pVal) {
    *(int*)((byte*)b + 12) = GetVariantIntValue(pVal);
    bool d = true;
    return d;
}
/// <summary>
/// Returns code 9 whatever the pointer holds. MapVariantTypeToNative turns 9 into native code 3.
/// </summary>
internal static unsafe stdvt GetDispatchVarType(DispatchVariantPtr* b) {
    stdvt d = (stdvt)9;
    return d;
}
/// <summary>
/// The flag short at offset 6 is cleared before the type is written, so a type that was marked
/// empty stops being empty. Only the low ushort at offset 0 is written, so an id that
/// InitVariantWithId stored in the upper half survives.
/// </summary>
internal static unsafe void SetVariantType(belnotiaCEdbVarData* b, stdvt vt) {
    *(short*)((byte*)b + 6) = 0;
    ushort* d = (ushort*)b;
    // A nonzero stdvt is translated and stored. A zero stdvt leaves a native type in place, or
    // defaults it to 3, and sets flag 512, which GetVariantType reads as empty.
    if (vt != 0) {
        *d = MapVariantTypeToNative(vt);
    } else {
        if (*d == 0) {
            *(short*)d = 3;
        }
        *(short*)((byte*)b + 6) = 512;
    }
}
/// <summary>
/// This switch is the inverse of GetVariantType(int) for the ten listed codes, so for example 3
/// -&gt; 31 -&gt; 3 and 12 -&gt; 11 -&gt; 12. An unlisted code such as 5 falls to native 3, which
/// reads back as 9.
/// </summary>
internal static ushort MapVariantTypeToNative(stdvt vt) {
    ushort b;
    switch (vt) {
    case (stdvt)3:
        b = 31;
        break;
    case (stdvt)4:
        b = 5;
        break;
    case (stdvt)6:
        b = 19;
        break;
    case (stdvt)7:
        b = 18;
        break;
    case (stdvt)9:
        b = 3;
        break;
    case (stdvt)10:
        b = 2;
        break;
    case (stdvt)12:
        b = 11;
        break;
    case (stdvt)13:
        b = 64;
        break;
    case (stdvt)14:
        b = 100;
        break;
    case (stdvt)15:
        b = 101;
        break;
    default:
        b = 3;
        break;
    }
    return b;
}
/// <summary>
/// Sets the type to stdvt 12 (native 11) and then writes 1 or 0 as a full int at offset 8.
/// </summary>
internal static unsafe void SetVariantBool(belnotiaCEdbVarData* d, bool b) {
    SetVariantType(d, (stdvt)12);
    *(int*)((byte*)d + 8) = (b?1:0);
}
/// <summary>
/// Like GetDispatchVarType, each Get*VarType method returns a fixed stdvt code and does not read
/// its argument.
/// </summary>
internal static unsafe stdvt GetCurrencyVarType(CurrencyVariantPtr* b) {
    stdvt d = (stdvt)6;
    return d;
}
internal static unsafe stdvt GetBoolVarType(BoolVariantPtr* b) {
    stdvt d = (stdvt)11;
    return d;
}
internal static unsafe stdvt GetBStrVarType(BStrVariantPtr* b) {
    stdvt d = (stdvt)8;
    return d;
}
internal static unsafe stdvt GetDoubleVarType(DoubleVariantPtr* b) {
    stdvt d = (stdvt)5;
    return d;
}
internal static unsafe stdvt GetFloatVarType(FloatVariantPtr* b) {
    stdvt d = (stdvt)4;
    return d;
}
internal static unsafe stdvt GetErrorVarType(ErrorVariantPtr* b) {
    stdvt d = (stdvt)10;
    return d;
}
internal static unsafe stdvt GetDateVarType(DateVariantPtr* b) {
    stdvt d = (stdvt)7;
    return d;
}
/// <summary>
/// The _CEBLOB layout read here has a 32-bit size at offset 0 and a 32-bit data pointer at offset
/// 4. This method returns the address of the pointer field, so callers can store a new buffer into
/// it.
/// </summary>
internal static unsafe byte** GetBlobDataPointer(belnotiaCEdbVarData* b, _CEBLOB* rblob) {
    byte** d = (byte**)((byte*)rblob + 4);
    return d;
}
internal static unsafe uint* GetBlobDataAddress(belnotiaCEdbVarData* b, _CEBLOB* rblob) {
    uint* d = (uint*)rblob;
    return d;
}
internal static unsafe uint GetBlobSize(belnotiaCEdbVarData* b, _CEBLOB* rblob) {
    uint d = (uint)*(int*)rblob;
    return d;
}
/// <summary>
/// Unlike GetBlobDataPointer, this method returns the pointer value stored at offset 4, not the
/// field's address.
/// </summary>
internal static unsafe byte* GetBlobBytes(belnotiaCEdbVarData* b, _CEBLOB* rblob) {
    byte* d = (byte*)*(int*)((byte*)rblob + 4);
    return d;
}
/// <summary>
/// A non-null source is copied into a new buffer that the variant then points at. A null source
/// stores a null pointer, and the type is still set to the string code.
/// </summary>
internal static unsafe void SetVariantString(VariantPtr* b, ushort* rsource, bool bClear) {
    if (bClear) {
        crq(b);
    }
    if (rsource != null) {
        ushort* d = null;
        // The buffer is requested as length plus one two-byte units, which leaves room for the
        // terminator that wcscpy copies. For example, "abc" has a length of 3, so 4 units are
        // requested.
        d = (ushort*)czq(2, (int)string_len(rsource) + 1);
        string_copy(d, rsource);
        SetVariantStringPointer((belnotiaCEdbVarData*)b, d);
    } else {
        SetVariantStringPointer((belnotiaCEdbVarData*)b, null);
    }
}
internal static unsafe uint string_len(ushort* pstr) {
    uint b = wcslen(pstr);
    return b;
}
internal static unsafe ushort* string_copy(ushort* pdest, ushort* psrc) {
    ushort* b = wcscpy(pdest, psrc);
    return b;
}
/// <summary>
/// Stores the string address as a 32-bit int at offset 8, then sets stdvt 3, which becomes native
/// 31.
/// </summary>
internal static unsafe void SetVariantStringPointer(belnotiaCEdbVarData* b, ushort* pstr) {
    *(int*)((byte*)b + 8) = (int)pstr;
    SetVariantType(b, (stdvt)3);
}
internal static unsafe ushort* GetVariantStringPointer(belnotiaCEdbVarData* b, ushort* d) {
    ushort* e = (ushort*)*(int*)((byte*)b + 8);
    return e;
}
internal static unsafe RecordValuePtr* GetRecordPointer(RecordBase* b) {
    RecordValuePtr* d = (RecordValuePtr*)*(int*)b;
    return d;
}
/// <summary>
/// Views the root as its UdsRootBase part and assigns it through the UdsRootBase overload of
/// AssignObject.
/// </summary>
internal static unsafe belnotiaCUdsRoot* AssignUdsRoot(belnotiaCUdsRoot* b, belnotiaCUdsRoot* d) {
    AssignObject((UdsRootBase*)b, (UdsRootBase*)d);
    belnotiaCUdsRoot* e = b;
    return e;
}
internal static unsafe UdsRootBase* AssignObject(UdsRootBase* b, UdsRootBase* obj) {
    dae((belnotiaBCObject*)b, (belnotiaBCObject*)obj);
    UdsRootBase* d = b;
    return d;
}
/// <summary>
/// Reports true when the 32-bit value field at offset 8 is nonzero. A stored 0, such as a false
/// bool or a null string pointer, reads as having no value.
/// </summary>
internal static unsafe bool HasVariantValue(belnotiaCEdbVarData* b, bool d) {
    bool e;
    if (*(int*)((byte*)b + 8) != 0) {
        e = true;
    } else {
        e = false;
    }
    bool i = e;
    return i;
}
/// <summary>
/// Copies only the int at offset 0, which holds the type and the upper-half id, and the flag short
/// at offset 6. The value field at offset 8 is left unchanged.
/// </summary>
internal static unsafe void CopyVariantData(belnotiaCEdbVarData* b, belnotiaCEdbVarData* varData) {
    *(int*)b = *(int*)varData;
    *(short*)((byte*)b + 6) = *(short*)((byte*)varData + 6);
}
/// <summary>
/// The object is always released first. Its memory is freed only when bit 0 of d is set, so d = 1
/// frees it and d = 0 keeps it. The same pointer is returned in both cases.
/// </summary>
internal static unsafe void* DeleteUdsRoot(belnotiaCUdsRoot* b, uint d) {
    ReleaseUdsRoot(b);
    if ((d&1) != 0) {
        delete((void*)b);
    }
    void* e = (void*)b;
    return e;
}
internal static int GetKindTen() {
    int b = 10;
    return b;
}
internal static int GetKindZero() {
    int b = 0;
    return b;
}
/// <summary>
/// Changes stdvt 15 (native 101) into stdvt 14 (native 100) and leaves every other type alone. It
/// returns true whatever the type was.
/// </summary>
internal static unsafe bool TryResetVariant(belnotiaCEdbVarData* b) {
    if (GetVariantType(b) == (stdvt)15) {
        SetVariantType(b, (stdvt)14);
    }
    bool d = true;
    return d;
}
/// <summary>
/// Stores a 0.0 value through cqx before marking the type empty. The value field is therefore zero
/// as well as flagged.
/// </summary>
internal static unsafe void ClearVariant(VariantPtr* b) {
    cqx((belnotiaCEdbVarData*)b, 0d);
    SetVariantType((belnotiaCEdbVarData*)b, (stdvt)0);
}
/// <summary>
/// Zeroes the shorts at offsets 6 and 4, then writes id &lt;&lt; 16 at offset 0. This leaves native
/// type 0 in the low half and the id in the high half; id 7, for example, gives 0x00070000.
/// </summary>
internal static unsafe belnotiaCEdbVarData* InitVariantWithId(belnotiaCEdbVarData* b, ushort id) {
    *(short*)((byte*)b + 6) = 0;
    *(short*)((byte*)b + 4) = 0;
    *(int*)b = id << 16;
    return b;
}
internal static unsafe void ReleaseObjectA(BoundingBoxData* b) {
    dhw((belnotiaBCObject*)b);
}
internal static unsafe void ReleaseObjectB(ObjectHandleQ* b) {
    dhw((belnotiaBCObject*)b);
}
/// <summary>
/// The GetErrorCode* methods take no input and each returns its own literal code.
/// </summary>
internal static int GetErrorCode1005() {
    int b = 1005;
    return b;
}
internal static int GetErrorCode1020() {
    int b = 1020;
    return b;
}
internal static int GetErrorCode1013() {
    int b = 1013;
    return b;
}
internal static int GetErrorCode1018() {
    int b = 1018;
    return b;
}
internal static int GetErrorCode1019() {
    int b = 1019;
    return b;
}
internal static int GetErrorCode1017() {
    int b = 1017;
    return b;
}
internal static int GetErrorCode1001() {
    int b = 1001;
    return b;
}
internal static int GetErrorCode1029() {
    int b = 1029;
    return b;
}
internal static int GetErrorCode1032() {
    int b = 1032;
    return b;
}
internal static int GetErrorCode1016() {
    int b = 1016;
    return b;
}
internal static int GetErrorCode1015() {
    int b = 1015;
    return b;
}
internal static int GetErrorCode1006() {
    int b = 1006;
    return b;
}
internal static int GetErrorCode1004() {
    int b = 1004;
    return b;
}
internal static int GetErrorCode1025() {
    int b = 1025;
    return b;
}
internal static int GetErrorCode1009() {
    int b = 1009;
    return b;
}
internal static int GetErrorCode1002() {
    int b = 1002;
    return b;
}
internal static int GetErrorCode1003() {
    int b = 1003;
    return b;
}
internal static int GetErrorCode1011() {
    int b = 1011;
    return b;
}
internal static int GetErrorCode1012() {
    int b = 1012;
    return b;
}
internal static int GetErrorCode1033() {
    int b = 1033;
    return b;
}
internal static int GetErrorCode1014() {
    int b = 1014;
    return b;
}
internal static int GetErrorCode1021() {
    int b = 1021;
    return b;
}
internal static int GetErrorCode1031() {
    int b = 1031;
    return b;
}
internal static int GetErrorCode1030() {
    int b = 1030;
    return b;
}
internal static int GetErrorCode1024() {
    int b = 1024;
    return b;
}
internal static int GetErrorCode1008() {
    int b = 1008;
    return b;
}
internal static int GetErrorCode1010() {
    int b = 1010;
    return b;
}
internal static int GetErrorCode1027() {
    int b = 1027;
    return b;
}
internal static int GetErrorCode1028() {
    int b = 1028;
    return b;
}
internal static int GetErrorCode1026() {
    int b = 1026;
    return b;
}
internal static int GetErrorCode1023() {
    int b = 1023;
    return b;
}
internal static int GetErrorCode1022() {
    int b = 1022;
    return b;
}
internal static int GetErrorCode1007() {
    int b = 1007;
    return b;
}
internal static unsafe void ReleaseUdsRoot(belnotiaCUdsRoot* b) {
    ReleaseBaseObject((UdsRootBase*)b);
}
internal static unsafe void ReleaseBaseObject(UdsRootBase* b) {
    dhw((belnotiaBCObject*)b);
}
/// <summary>
/// The record slot handed to ReleaseRecord starts 4 bytes into the field object.
/// </summary>
internal static unsafe void ReleaseFieldRW(belnotiaBCUdsFieldRW* b) {
    ReleaseRecord((RecordBase*)((byte*)b + 4));
}
internal static unsafe ushort* GetVariantStringValue(VariantPtr* b) {
    ushort* d = GetVariantStringPointer((belnotiaCEdbVarData*)b, null);
    return d;
}
internal static unsafe int GetVariantIntValue(VariantPtr* b) {
    int d = crb((belnotiaCEdbVarData*)b, 0);
    return d;
}
/// <summary>
/// Either of flag bits 256 or 512 at offset 6 makes the variant read as empty (stdvt 0), whatever
/// the native code says. SetVariantType sets bit 512 for this.
/// </summary>
internal static unsafe stdvt GetVariantType(belnotiaCEdbVarData* b) {
    stdvt d;
    if ((*(short*)((byte*)b + 6)&768) != 0) {
        d = (stdvt)0;
    } else {
        d = GetVariantType(*(int*)b);
    }
    return d;
}
/// <summary>
/// Only the low 16 bits of the int are compared. Any native code outside the ten listed ones maps
/// to stdvt 1.
/// </summary>
internal static stdvt GetVariantType(int native_type) {
    stdvt b;
    ushort e = (ushort)native_type;
    switch (e) {
    case 2:
        b = (stdvt)10;
        break;
    case 3:
        b = (stdvt)9;
        break;
    case 5:
        b = (stdvt)4;
        break;
    case 11:
        b = (stdvt)12;
        break;
    case 18:
        b = (stdvt)7;
        break;
    case 19:
        b = (stdvt)6;
        break;
    case 31:
        b = (stdvt)3;
        break;
    case 64:
        b = (stdvt)13;
        break;
    case 100:
        b = (stdvt)14;
        break;
    case 101:
        b = (stdvt)15;
        break;
    default:
        b = (stdvt)1;
        break;
    }
    return b;
}
/// <summary>
/// Always clears the variant before copying the string in, then returns the variant for chaining.
/// </summary>
internal static unsafe VariantPtr* SetVariantStringValue(VariantPtr* b, ushort* p) {
    SetVariantString(b, p, true);
    VariantPtr* d = b;
    return d;
}
internal static unsafe void ReleaseJcHandle(JcHandle* b) {
    ctu(b);
}
/// <summary>
/// Reads the first 32-bit word of the record slot as the record address. GetRecordPointerRef
/// instead returns the slot itself, so callers can write a new address into it.
/// </summary>
internal static unsafe belnotiaCUDSRecord* GetRecordValue(RecordBase* b) {
    belnotiaCUDSRecord* d = (belnotiaCUDSRecord*)*(int*)b;
    return d;
}
internal static unsafe belnotiaCUDSRecord** GetRecordPointerRef(RecordBase* b) {
    belnotiaCUDSRecord** d;
    d = (belnotiaCUDSRecord**)b;
    return d;
}
internal static unsafe void ReleaseRecord(RecordBase* b) {
    cub(b);
}
/// <summary>
/// Zeroes the slot's pointer word without releasing whatever it pointed at.
/// </summary>
internal static unsafe RecordBase* ClearRecordPointer(RecordBase* b) {
    *(int*)b = 0;
    return b;
}
/// <summary>
/// The exception layout read here puts a narrow message pointer at offset 16 and an int code at
/// offset 12, which GetExceptionCode reads.
/// </summary>
internal static unsafe sbyte* GetExceptionMessage(belnotiaCUDSException* b) {
    sbyte* d = (sbyte*)*(int*)((byte*)b + 16);
    return d;
}
internal static unsafe int GetStringLength(sbyte* str) {
    int b = (int)strlen(str);
    return b;
}
/// <summary>
/// An n of -1 copies the whole string with strcpy. Any other n goes to strncpy, which writes no
/// terminator when the source has n or more characters. For example, n = 4 with "hello" copies four
/// characters and no terminator.
/// </summary>
internal static unsafe sbyte* CopyNarrowString(sbyte* pDest, sbyte* pSrc, int n) {
    sbyte* b;
    if (n == -1) {
        b = strcpy(pDest, pSrc);
    } else {
        b = strncpy(pDest, pSrc, (uint)n);
    }
    return b;
}
internal static unsafe int GetExceptionCode(belnotiaCUDSException* b) {
    int d = *(int*)((byte*)b + 12);
    return d;
}
internal static unsafe void ReleaseUtfException(utf_exception* b) {
    duz((std.exception*)b);
}
internal static unsafe void ReleaseStdContainer(std.StdContainerBase* b) {
    cva(b);
}
/// <summary>
/// The container's element count is the int at offset 16. IsEmptyContainer tests the same field.
/// </summary>
internal static unsafe uint GetStdContainerSize(std.StdContainerBase* b) {
    uint d = (uint)*(int*)((byte*)b + 16);
    return d;
}
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe HandlePtr* AllocHandle(HandlePtr* b) {
    IntPtr d = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
    *(int*)b = d.ToInt32();
    return b;
}
internal static unsafe HandlePtr* AllocHandle(HandlePtr* b, NavigationData.belnotiaCAddrSync t) {
    IntPtr d = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)t);
    *(int*)b = d.ToInt32();
    return b;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe HandlePtr* AllocHandle(HandlePtr* b, HandlePtr* r) {
    IntPtr d = new IntPtr(*(int*)r);
    IntPtr e;
    System.Runtime.InteropServices.GCHandle i = (System.Runtime.InteropServices.GCHandle)d;
    e = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(i.Target);
    *(int*)b = e.ToInt32();
    return b;
}
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeHandle(HandlePtr* b) {
    IntPtr d = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle e = (System.Runtime.InteropServices.GCHandle)d;
    e.Free();
    *(int*)b = 0;
}
/// <summary>
/// Points b's existing handle at r's current target without allocating a new handle. b must already
/// hold a live handle.
/// </summary>
internal static unsafe HandlePtr* SetHandleTarget(HandlePtr* b, HandlePtr* r) {
    NavigationData.belnotiaCAddrSync d = null;
    d = GetHandleTargetSync(r);
    HandlePtr* e;
    IntPtr i = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle n = (System.Runtime.InteropServices.GCHandle)i;
    n.Target = (object)d;
    e = b;
    return e;
}
/// <summary>
/// The cast throws InvalidCastException when the target is of another type. A null target, such as
/// one left by the null-target AllocHandle, comes back as null.
/// </summary>
internal static unsafe NavigationData.belnotiaCAddrSync GetHandleTarget(HandlePtr* b) {
    NavigationData.belnotiaCAddrSync d;
    IntPtr e = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle i = (System.Runtime.InteropServices.GCHandle)e;
    d = (NavigationData.belnotiaCAddrSync)i.Target;
    return d;
}
/// <summary>
/// Positions the iterator at the container's first offset, the int at offset 12, which is its begin
/// position.
/// </summary>
internal static unsafe std.StdIteratorA* InitStdIterator(std.StdContainerBase* b, std.StdIteratorA* d) {
    AssignIterator(d, (uint)*(int*)((byte*)b + 12), (std._Container_base*)b);
    std.StdIteratorA* e = d;
    return e;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe NodePtrA* AssignNn(NodePtrA* b, NodePtrA* ptr) {
    *(int*)b = 0;
    CopyNnChain(b, ptr);
    return b;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe NodePtrB* AssignNl(NodePtrB* b, NodePtrB* ptr) {
    *(int*)b = 0;
    CopyNlChain(b, ptr);
    return b;
}
internal static unsafe NavigationData.belnotiaCAddrSync GetHandleTargetSync(HandlePtr* b) {
    NavigationData.belnotiaCAddrSync d;
    IntPtr e = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle i = (System.Runtime.InteropServices.GCHandle)e;
    d = (NavigationData.belnotiaCAddrSync)i.Target;
    return d;
}
internal static unsafe belnotiaCConflictItem** GetConflictItemPointer(std.StdIteratorA* b) {
    belnotiaCConflictItem** d = cvs((std.StdIteratorB*)b);
    return d;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.StdIteratorA* AssignIterator(std.StdIteratorA* b, std.StdIteratorA* d) {
    AssignIteratorPosition((std.StdIteratorB*)b, (std.StdIteratorB*)d);
    return b;
}
internal static unsafe bool IsEmptyContainer(std.StdContainerBase* b) {
    bool d;
    if (*(int*)((byte*)b + 16) == 0) {
        d = true;
    } else {
        d = false;
    }
    bool e = d;
    return e;
}
internal static unsafe void FreeConflictBuffer(std.nq* b, belnotiaCConflictItem** _Ptr, uint __unnamed001) {
    delete((void*)_Ptr);
}
internal static unsafe void FreeConflictArray(std.nt* b, belnotiaCConflictItem*** _Ptr, uint __unnamed001) {
    delete((void*)_Ptr);
}
internal static unsafe void ReleaseConflictArray(std.nt* b, belnotiaCConflictItem*** _Ptr) {
    ReleaseConflictPointerArray(_Ptr);
}
internal static unsafe NodePtrA* CopyNnChain(NodePtrA* b, NodePtrA* ptr) {
    NodePtrA* d;
    NodeRefA* e = (NodeRefA*)*(int*)ptr;
    d = cvo(b, e);
    return d;
}
internal static unsafe NodePtrB* CopyNlChain(NodePtrB* b, NodePtrB* ptr) {
    NodePtrB* d;
    NodeRefB* e = (NodeRefB*)*(int*)ptr;
    d = cvd(b, e);
    return d;
}
internal static unsafe std.StdIteratorA* AssignIterator(std.StdIteratorA* b, uint _Off, std._Container_base* _Pdeque) {
    AssignIteratorPosition((std.StdIteratorB*)b, _Off, _Pdeque);
    return b;
}
internal static unsafe std.StdIteratorA* AdvanceIterator(std.StdIteratorA* b, int _Off) {
    cvv((std.StdIteratorB*)b, _Off);
    std.StdIteratorA* d = b;
    return d;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.StdIteratorB* AssignIteratorPosition(std.StdIteratorB* b, std.StdIteratorB* _Right) {
    ResetIteratorBase((std.StdIteratorBase*)b);
    *(int*)((byte*)b + 4) = *(int*)((byte*)_Right + 4);
    *(int*)((byte*)b + 8) = *(int*)((byte*)_Right + 8);
    return b;
}
internal static unsafe std.StdIteratorBase* ResetIteratorBase(std.StdIteratorBase* b) {
    ClearIteratorBase((std._Iterator_base*)b);
    return b;
}
internal static unsafe void ReleaseConflictPointer(std.nq* b, belnotiaCConflictItem** _Ptr) {
    ReleaseConflictItem(_Ptr);
}
internal static unsafe std.StdIteratorB* AssignIteratorPosition(std.StdIteratorB* b, uint _Off, std._Container_base* _Pdeque) {
    ResetIteratorBase((std.StdIteratorBase*)b);
    // The offset must lie between the container's first offset (at +12) and first plus size (at
    // +16), inclusive. For example, with first 5 and size 3, offsets 5 to 8 pass, and 8 is the end
    // position. A null container or an offset outside this range reaches
    // _invalid_parameter_noinfo.
    if (_Pdeque == null || (uint)*(int*)((byte*)_Pdeque + 12) > _Off || _Off > (uint)(*(int*)((byte*)_Pdeque + 12) + *(int*)((byte*)_Pdeque + 16))) {
        _invalid_parameter_noinfo();
    }
    *(int*)((byte*)b + 4) = (int)_Pdeque;
    *(int*)((byte*)b + 8) = (int)_Off;
    return b;
}
internal static unsafe void ReleaseConflictPointerArray(belnotiaCConflictItem*** _Ptr) {
}
internal static unsafe void ReleaseConflictItem(belnotiaCConflictItem** _Ptr) {
}
internal static unsafe std._Iterator_base* ClearIteratorBase(std._Iterator_base* b) {
    *(int*)b = 0;
    return b;
}
/// <summary>
/// Converts the 32-bit slot value back into a GCHandle and casts its target to the context type. It
/// throws if the slot is zero.
/// </summary>
internal static unsafe NavigationData.pelneRaContextBase GetUdsContext(UdsContextHandle* b) {
    NavigationData.pelneRaContextBase d;
    IntPtr e = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle i = (System.Runtime.InteropServices.GCHandle)e;
    d = (NavigationData.pelneRaContextBase)i.Target;
    return d;
}
internal static unsafe void ReleaseTupleAccess(tuple_access_exception* b) {
    duz((std.exception*)b);
}
/// <summary>
/// The pair holds two record-and-multimedia halves, with records at offsets 0 and 12 and multimedia
/// at 4 and 16. Both halves are copied, and the method returns true in every case.
/// </summary>
internal static unsafe bool AssignMultimediaPair(belnotiaCMultimediaPair* b, belnotiaCMultimediaPair* r) {
    CopyRecordChain((RecordBase*)b, (RecordBase*)r);
    CopyMultiMedia((belnotiaCUdsMultiMedia*)((byte*)b + 4), (belnotiaCUdsMultiMedia*)((byte*)r + 4));
    CopyRecordChain((RecordBase*)((byte*)b + 12), (RecordBase*)((byte*)r + 12));
    CopyMultiMedia((belnotiaCUdsMultiMedia*)((byte*)b + 16), (belnotiaCUdsMultiMedia*)((byte*)r + 16));
    bool d = true;
    return d;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.PairPtrA* AssignPairA(std.PairPtrA* b, std.PairPtrA* d) {
    AssignPairBase((std.PairBase*)b, (std.PairBase*)d);
    return b;
}
internal static unsafe belnotiaCUdsRoot* CastToUdsRoot(UdsRootBase* b) {
    belnotiaCUdsRoot* d = (belnotiaCUdsRoot*)b;
    return d;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.PairBase* AssignPairBase(std.PairBase* b, std.PairBase* _Right) {
    ResetPairIterator((std.PairIterator*)b);
    *(int*)((byte*)b + 4) = *(int*)((byte*)_Right + 4);
    *(int*)((byte*)b + 8) = *(int*)((byte*)_Right + 8);
    return b;
}
/// <summary>
/// AllocSyncHandle, FreeSyncHandle and GetSyncTarget mirror the HandlePtr functions but are typed
/// for the network synchronization object. Each allocation likewise needs its own free.
/// </summary>
internal static unsafe SyncHandle* AllocSyncHandle(SyncHandle* b, NavigationData.belnotiaCUdsNetSynchronization t) {
    IntPtr d = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)t);
    *(int*)b = d.ToInt32();
    return b;
}
[System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeSyncHandle(SyncHandle* b) {
    IntPtr d = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle e = (System.Runtime.InteropServices.GCHandle)d;
    e.Free();
    *(int*)b = 0;
}
internal static unsafe NavigationData.belnotiaCUdsNetSynchronization GetSyncTarget(SyncHandle* b) {
    NavigationData.belnotiaCUdsNetSynchronization d;
    IntPtr e = new IntPtr(*(int*)b);
    System.Runtime.InteropServices.GCHandle i = (System.Runtime.InteropServices.GCHandle)e;
    d = (NavigationData.belnotiaCUdsNetSynchronization)i.Target;
    return d;
}
internal static unsafe std.PairIterator* ResetPairIterator(std.PairIterator* b) {
    ClearIteratorBase((std._Iterator_base*)b);
    return b;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.PairAlias* AssignPairAlias(std.PairAlias* b, std.PairAlias* d) {
    return b;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe ListNodePtrA* AssignListNodeA(ListNodePtrA* b, ListNodePtrA* ptr) {
    *(int*)b = 0;
    CopyListNodeChainA(b, ptr);
    return b;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe ListNodePtrB* AssignListNodeB(ListNodePtrB* b, ListNodePtrB* ptr) {
    *(int*)b = 0;
    CopyListNodeChainB(b, ptr);
    return b;
}
internal static unsafe ListNodePtrA* CopyListNodeChainA(ListNodePtrA* b, ListNodePtrA* ptr) {
    ListNodePtrA* d;
    ListNodeRefA* e = (ListNodeRefA*)*(int*)ptr;
    d = cwx(b, e);
    return d;
}
internal static unsafe ListNodePtrB* CopyListNodeChainB(ListNodePtrB* b, ListNodePtrB* ptr) {
    ListNodePtrB* d;
    ListNodeRefB* e = (ListNodeRefB*)*(int*)ptr;
    d = cwz(b, e);
    return d;
}
/// <summary>
/// Reads the record address out of the source slot and lets cxd attach it to the destination slot.
/// </summary>
internal static unsafe RecordBase* CopyRecordChain(RecordBase* b, RecordBase* ptr) {
    RecordBase* d;
    belnotiaCUDSRecord* e = (belnotiaCUDSRecord*)*(int*)ptr;
    d = cxd(b, e);
    return d;
}
internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* b) {
    sbyte* d = dxn((std.StdPgHandle*)((byte*)b + 12));
    return d;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe belnotiaCFileTime* AssignFileTime(belnotiaCFileTime* b, belnotiaCFileTime* ftm) {
    CopyFileTime(b, ftm);
    return b;
}
/// <summary>
/// Copies the two 32-bit halves of the file time, the word at offset 4 first and then the word at
/// offset 0.
/// </summary>
internal static unsafe belnotiaCFileTime* CopyFileTime(belnotiaCFileTime* b, belnotiaCFileTime* ft) {
    *(int*)((byte*)b + 4) = *(int*)((byte*)ft + 4);
    *(int*)b = *(int*)ft;
    belnotiaCFileTime* d = b;
    return d;
}
/// <summary>
/// Returns false without touching the text when pVal is null or GetObjectPointer returns null.
/// Otherwise the string goes to AppendString for the text at offset 12, and the method returns
/// true.
/// </summary>
internal static unsafe bool TrySetStringValue(belnotiaCUdsTextRW* b, VariantPtr* pVal) {
    bool d;
    if (pVal == null) {
        d = false;
    } else {
        ushort* e = (ushort*)GetObjectPointer(pVal);
        if (e == null) {
            d = false;
        } else {
            AppendString((mgnstring_t*)((byte*)b + 12), e);
            d = true;
        }
    }
    return d;
}
/// <summary>
/// Writes 1 into *bPacked only when cxw succeeds. On failure, bPacked keeps whatever the caller put
/// there.
/// </summary>
internal static unsafe bool TryGetPackedValue(belnotiaCUdsTextRW* b, VariantPtr* varPacked, bool* bPacked) {
    bool d;
    if (!cxw(varPacked, dtz((mgnstring_t*)((byte*)b + 12)))) {
        d = false;
    } else {
        *(sbyte*)bPacked = 1;
        d = true;
    }
    return d;
}
}
