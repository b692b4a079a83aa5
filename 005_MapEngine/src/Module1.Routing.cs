/*
 * Low-level helpers for native memory, strings, COM values and routing data, mostly reached
 * through raw pointers at fixed byte offsets with 4-byte pointer fields. Error paths lead to
 * ThrowIfOleFailed with a failing HRESULT, or to the Afx throw helpers for CRT error numbers.
 * Growable buffers pair a pointer at offset 0 with an inline area at offset 4, and the allocate
 * and free helpers tell heap from inline storage by comparing those two addresses. The vector
 * helpers treat the pointers at offsets 4, 8 and 12 as first, last and end of 16-byte point
 * elements, and iterators pair a container pointer with an element pointer. The Destroy methods
 * run member cleanup first and delete the object itself only when the lowest bit of the flags is
 * set.
 */
#pragma warning disable 162, 219, 414
internal unsafe partial class Module1
{
    /// <summary>
    /// Maps a CRT error number onto the Afx throw helpers. 0 and 80 are returned without throwing,
    /// 12 raises the memory exception, and 22, 34 and any other value raise the invalid-argument
    /// exception.
    /// </summary>
    internal static int AfxCrtErrorCheck(int error)
    {
        if (error == 0)
        {
            return error;
        }
        if (error == 22)
        {
            AfxThrowInvalidArgException();
            return error;
        }
        if (error == 34)
        {
            AfxThrowInvalidArgException();
            return error;
        }
        if (error != 80)
        {
            if (error == 12)
            {
                AfxThrowMemoryException();
                AfxThrowInvalidArgException();
                return error;
            }
            AfxThrowInvalidArgException();
            return 0;
        }
        return error;
    }

    /// <summary>
    /// Forms the product in 64 bits, where two 32-bit operands cannot overflow, and accepts it only
    /// if it fits a signed int. Adding 2^31 moves the valid range [-2^31, 2^31-1] onto [0, 2^32-1],
    /// so one unsigned compare checks both ends. For example, 65536 * 32768 = 2^31 becomes 2^32 and
    /// is rejected. On rejection *piResult is left untouched and a failing HRESULT is returned.
    /// </summary>
    internal static int TryMultiplyInt32(
        int* piResult,
        int iLeft,
        int iRight)
    {
        long num;

        num = checked((long)iLeft * unchecked((long)iRight));
        if ((ulong)(num + 2147483648L) <= 4294967295uL)
        {
            *piResult = (int)num;
            return 0;
        }
        return -2147024809;
    }

    /// <summary>
    /// Widens to 64 bits so the product of two 32-bit values is exact, then rejects anything above
    /// 0xFFFFFFFF. For example, 65536 * 65536 = 2^32 fails and leaves *piResult unchanged.
    /// </summary>
    internal static int TryMultiplyUInt32(
        uint* piResult,
        uint iLeft,
        uint iRight)
    {
        ulong num;

        num = (ulong)checked(iLeft * (ulong)iRight);
        if (num > 4294967295uL)
        {
            return -2147024809;
        }
        *piResult = (uint)num;
        return 0;
    }

    /// <summary>
    /// Passes straight to malloc, so a null return reaches the caller unchanged.
    /// </summary>
    internal static void* AllocateMemory(
        uint nBytes)
    {
        return malloc(nBytes);
    }

    internal static void FreeMemory(
        void* p)
    {
        free(p);
    }

    /// <summary>
    /// Atomically stores pNew and returns the previous value. The pointer slot is treated as a
    /// 32-bit int, matching the 4-byte pointer layout used throughout this class.
    /// </summary>
    internal static void* InterlockedExchangePointer(
        void** pp,
        void* pNew)
    {
        return InterlockedExchange((int*)pp, pNew);
    }

    /// <summary>
    /// Turns the thread's last Win32 error into an HRESULT and hands it to ThrowIfOleFailed.
    /// </summary>
    internal static void ThrowLastWin32Error()
    {
        uint num;
        uint num2;

        num = GetLastError();
        if ((int)num <= 0)
        {
            num2 = num;
        }
        else
        {
            // A positive code keeps its low 16 bits and gains the bits 0x80070000, so 5 becomes
            // 0x80070005. Zero, and values already negative as ints, pass through unchanged.
            num2 = ((num & 65535u) | 2147942400u);
        }
        ThrowIfOleFailed((int)num2);
    }

    /// <summary>
    /// Copies a null-terminated wide string into a buffer of _S1max characters and sorts wcscpy_s's
    /// result like AfxCrtErrorCheck does. 0 and 80 return quietly, 12 raises the memory exception,
    /// and anything else raises the invalid-argument exception.
    /// </summary>
    internal static void CopyWideStringChecked(
        ushort* _S1,
        uint _S1max,
        ushort* _S2)
    {
        switch (wcscpy_s(_S1, _S1max, _S2))
        {
        case 0:
        case 80:
        {
            return;
        }
        case 12:
        {
            AfxThrowMemoryException();
            AfxThrowInvalidArgException();
            AfxThrowInvalidArgException();
            break;
        }
        case 22:
        case 34:
        {
            AfxThrowInvalidArgException();
            AfxThrowInvalidArgException();
            break;
        }
        default:
        {
            AfxThrowInvalidArgException();
            break;
        }
        }
    }

    /// <summary>
    /// Copy-assigns the BSTR held in the first 4 bytes of a CComBSTR by allocating a new string of
    /// the same byte length, so embedded nulls and odd byte counts are kept. A null source gives a
    /// null destination.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeBindings.CComBSTR* AssignBstr(
        NativeBindings.CComBSTR* a,
        NativeBindings.CComBSTR* src)
    {
        ushort* num;
        uint num2;

        num2 = *(uint*)src;
        if (num2 == 0u)
        {
            num = null;
        }
        else
        {
            num = SysAllocStringByteLen((sbyte*)num2, SysStringByteLen((ushort*)num2));
        }
        *(int*)a = (int)num;
        // The test looks at the source as well as the result, because a null result is only valid
        // when the source was null.
        if (*(int*)src != 0 && num == null)
        {
            ThrowIfOleFailed(-2147024882);
        }
        return a;
    }

    /// <summary>
    /// Returns a fresh copy of the held BSTR by byte length, or null when none is held. The
    /// returned string is separate from the one the CComBSTR keeps.
    /// </summary>
    internal static ushort* CloneBstr(
        NativeBindings.CComBSTR* a)
    {
        uint num;

        num = *(uint*)a;
        if (num == 0u)
        {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)num, SysStringByteLen((ushort*)num));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsBstrEmpty(
        NativeBindings.CComBSTR* a)
    {
        return *(int*)a == 0;
    }

    /// <summary>
    /// Sets the destination's type field to 0 before VariantCopy, so the copy finds an empty value
    /// rather than stale bytes to release. On failure the destination gets type code 10 with the
    /// failing result at offset 8, and the result is then thrown.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeBindings.CComVariant* AssignVariant(
        NativeBindings.CComVariant* a,
        NativeBindings.CComVariant* varSrc)
    {
        int num;

        *(short*)a = 0;
        num = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
        if (num < 0)
        {
            *(short*)a = 10;
            *(int*)((byte*)a + 8) = num;
            ThrowIfOleFailed(num);
        }
        return a;
    }

    /// <summary>
    /// Returns VariantCopy's result unchanged and leaves failures to the caller, whereas
    /// AssignVariant and AssignVariantChecked throw.
    /// </summary>
    internal static int CopyVariant(
        NativeBindings.CComVariant* a,
        tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)a, pSrc);
    }

    /// <summary>
    /// Handles failure like AssignVariant but does not reset the destination's type field first.
    /// VariantCopy therefore sees whatever the destination already holds as its existing value.
    /// </summary>
    internal static void AssignVariantChecked(
        NativeBindings.CComVariant* a,
        tagVARIANT* pSrc)
    {
        int num;

        num = VariantCopy((tagVARIANT*)a, pSrc);
        if (num < 0)
        {
            *(short*)a = 10;
            *(int*)((byte*)a + 8) = num;
            ThrowIfOleFailed(num);
        }
    }

    /// <summary>
    /// Picks one of two function pointers by platform and stores it atomically into *ppThunk. Bit 0
    /// of thunkInitState makes the GetVersion probe run once. If the probe throws, the finally
    /// block clears that bit so the next call probes again instead of relying on an unset isWin9x.
    /// </summary>
    internal static void InitThunk(
        void** ppThunk,
        void* pfnWin9x,
        void* pfnNT)
    {
        void* num;

        if ((thunkInitState & 1u) == 0u)
        {
            thunkInitState |= 1u;
            bool b;
            b = false;
            try
            {
                // A set top bit in GetVersion's result selects the pfnWin9x entry.
                isWin9x = GetVersion() >> 31 != 0;
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    thunkInitState &= 4294967294u;
                }
            }
        }
        if (isWin9x)
        {
            num = pfnWin9x;
        }
        else
        {
            num = pfnNT;
        }
        InterlockedExchange((int*)ppThunk, num);
    }

    /// <summary>
    /// Copies the single 8-byte span value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeBindings.CFileTimeSpan* AssignFileTimeSpan(
        NativeBindings.CFileTimeSpan* a,
        NativeBindings.CFileTimeSpan* span)
    {
        *(long*)a = *(long*)span;
        return a;
    }

    /// <summary>
    /// Reports 0 and does no work.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Copies nothing from arSrc; it only resets the native handle held at offset 20 of the
    /// destination.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static CArchive* AssignArchive(
        CArchive* a,
        CArchive* arSrc)
    {
        ResetNativeHandle((NativeBindings.NativeHandle*)((byte*)a + 20));
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static CDumpContext* AssignDumpContext(
        CDumpContext* a,
        CDumpContext* dcSrc)
    {
        return a;
    }

    /// <summary>
    /// Starts an empty node list by zeroing the head pointer that AllocateSafeAlloca pushes onto.
    /// </summary>
    internal static NativeBindings._ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer* InitSafeAllocaBuffer(
        NativeBindings._ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Allocates nRequestedSize bytes behind an 8-byte node header, pushes the node onto the list
    /// whose head is at *a, and returns the address just past the header. The overflow check keeps
    /// nRequestedSize + 8 within 32 bits: 0xFFFFFFF7 passes and gives 0xFFFFFFFF, while 0xFFFFFFF8
    /// fails. A malloc failure returns null rather than throwing.
    /// </summary>
    internal static void* AllocateSafeAlloca(
        NativeBindings._ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer* a,
        uint nRequestedSize)
    {
        NativeBindings._ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer.CAtlSafeAllocBufferNode* pThisNode;
        uint num;

        num = 0u;
        if (4294967295u - nRequestedSize >= 8u)
        {
            num = unchecked(nRequestedSize + 8u);
        }
        else
        {
            ThrowIfOleFailed(-2147024809);
        }
        pThisNode = (NativeBindings._ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer.CAtlSafeAllocBufferNode*)malloc(num);
        if (pThisNode == null)
        {
            return null;
        }
        *(int*)pThisNode = *(int*)a;
        *(int*)a = (int)pThisNode;
        return (void*)((byte*)pThisNode + 8);
    }

    /// <summary>
    /// Zeroes the buffer pointer, so neither the inline area nor a heap block is selected yet.
    /// </summary>
    internal static NativeBindings.StackBuffer* InitStackBuffer(
        NativeBindings.StackBuffer* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// The pointer at offset 0 names heap memory only when it differs from the inline area at
    /// offset 4. A still-zeroed pointer also differs, and then free receives null, which does
    /// nothing.
    /// </summary>
    internal static void ReleaseStackBuffer(
        NativeBindings.StackBuffer* a)
    {
        if (*(int*)a != (int)((byte*)a + 4))
        {
            FreeBufferMemory(a);
        }
    }

    internal static sbyte* GetStackBufferPointer(
        NativeBindings.StackBuffer* a)
    {
        return (sbyte*)*(int*)a;
    }

    /// <summary>
    /// Counts of 128 or less use the inline area at offset 4. Larger counts go to the heap through
    /// AllocateBufferHeap. Either way the result is the pointer now stored at offset 0.
    /// </summary>
    internal static sbyte* AllocateBufferElements(
        NativeBindings.StackBuffer* a,
        uint nElements)
    {
        uint num;
        ulong num2;

        num2 = nElements;
        if (num2 <= 4294967295uL)
        {
            num = (uint)num2;
        }
        else
        {
            num = 0u;
            ThrowIfOleFailed(-2147024809);
        }
        if (num > 128u)
        {
            AllocateBufferHeap(a, num);
        }
        else
        {
            *(int*)a = (int)((byte*)a + 4);
        }
        return (sbyte*)*(int*)a;
    }

    /// <summary>
    /// Applies the same inline-versus-heap test as ReleaseStackBuffer to an AnsiBuffer with the
    /// same layout.
    /// </summary>
    internal static void FreeBufferIfHeap(
        NativeBindings.AnsiBuffer* a)
    {
        sbyte* num;

        num = (sbyte*)*(int*)a;
        if ((int)num != (int)((byte*)a + 4))
        {
            free((void*)num);
        }
    }

    internal static sbyte* GetLocalBufferPointer(
        NativeBindings.AnsiBuffer* a)
    {
        return (sbyte*)*(int*)a;
    }

    /// <summary>
    /// Byte-count form of AllocateBufferElements with the same 128-byte threshold: 129 bytes goes
    /// to malloc, while 128 stays inline.
    /// </summary>
    internal static sbyte* AllocateBufferBytes(
        NativeBindings.StackBuffer* a,
        uint nBytes)
    {
        if (nBytes > 128u)
        {
            AllocateBufferHeap(a, nBytes);
        }
        else
        {
            *(int*)a = (int)((byte*)a + 4);
        }
        return (sbyte*)*(int*)a;
    }

    internal static void FreeBufferMemory(
        NativeBindings.StackBuffer* a)
    {
        free((void*)*(int*)a);
    }

    /// <summary>
    /// Converts a wide string to the given code page into the buffer; a null input leaves a null
    /// pointer at offset 0. The first attempt allows 4 bytes per character including the
    /// terminator, so "abc" gives 4 characters and 16 bytes, which fits the 128-byte inline area.
    /// If that attempt fails, the buffer is handled as described below.
    /// </summary>
    internal static void AssignWideString(
        NativeBindings.AnsiBuffer* a,
        ushort* psz,
        uint nConvertCodePage)
    {
        int num;
        int num3;

        if (psz != null)
        {
            num3 = lstrlenW(psz) + 1;
            num = num3 << 2;
            ResizeBuffer((sbyte**)a, num, (sbyte*)((byte*)a + 4), 128);
            if (WideCharToMultiByte(nConvertCodePage, 0u, psz, num3, (sbyte*)*(int*)a, num, null, null) == 0)
            {
                bool converted;
                converted = false;
                // Only this error code leads to the size query (a null output and zero length), a
                // resize and a retry. Any other error, or a failed retry, is thrown from the last
                // Win32 error.
                if (GetLastError() == 122u)
                {
                    num = WideCharToMultiByte(nConvertCodePage, 0u, psz, num3, null, 0, null, null);
                    ResizeBuffer((sbyte**)a, num, (sbyte*)((byte*)a + 4), 128);
                    converted = WideCharToMultiByte(nConvertCodePage, 0u, psz, num3, (sbyte*)*(int*)a, num, null, null) != 0;
                }
                if (!converted)
                {
                    ThrowLastWin32Error();
                }
            }
        }
        else
        {
            *(int*)a = 0;
        }
    }

    /// <summary>
    /// Skips the 8-byte header that AllocateSafeAlloca places before each block's data.
    /// </summary>
    internal static void* GetAllocaNodeData(
        NativeBindings._ATL_SAFE_ALLOCA_IMPL.SafeAllocaBuffer.CAtlSafeAllocBufferNode* p)
    {
        return (void*)((byte*)p + 8);
    }

    /// <summary>
    /// Stores the malloc result at offset 0. A null result is first passed to ThrowIfOleFailed as a
    /// failing HRESULT.
    /// </summary>
    internal static void AllocateBufferHeap(
        NativeBindings.StackBuffer* a,
        uint nBytes)
    {
        sbyte* pBuff;

        pBuff = (sbyte*)malloc(nBytes);
        if (pBuff == null)
        {
            ThrowIfOleFailed(-2147024882);
        }
        *(int*)a = (int)pBuff;
    }

    /// <summary>
    /// Rejects the sum when the room left above tLeft is smaller than tRight. For example,
    /// 0xFFFFFFF0 + 0x20 has only 15 of room and fails; *ptResult is written only on success.
    /// </summary>
    internal static int TryAddUInt32(
        uint* ptResult,
        uint tLeft,
        uint tRight)
    {
        if (4294967295u - tLeft < tRight)
        {
            return -2147024809;
        }
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Applies the same overflow test as TryAddUInt32 but throws on failure instead of returning a
    /// code.
    /// </summary>
    internal static uint AddUInt32Checked(
        uint tLeft,
        uint tRight)
    {
        uint num;

        num = 0u;
        if (4294967295u - tLeft >= tRight)
        {
            num = unchecked(tLeft + tRight);
        }
        else
        {
            ThrowIfOleFailed(-2147024809);
        }
        return num;
    }

    /// <summary>
    /// Computes the exact product in 64 bits, narrows it when it fits 32 bits, and throws
    /// otherwise. For example, 0x10000 * 0x10000 fails.
    /// </summary>
    internal static uint MultiplyUInt32Checked(
        uint tLeft,
        uint tRight)
    {
        ulong num;
        uint num2;

        num = checked(tLeft * (ulong)tRight);
        num2 = default;
        if (num <= 4294967295uL)
        {
            num2 = (uint)num;
        }
        else
        {
            ThrowIfOleFailed(-2147024809);
        }
        return num2;
    }

    /// <summary>
    /// Frees pBuff unless it is the fixed buffer; the length argument plays no part in the
    /// decision.
    /// </summary>
    internal static void FreeFixedBuffer(
        sbyte* pBuff,
        sbyte* pszFixedBuffer,
        int nFixedBufferLength)
    {
        if (pBuff != pszFixedBuffer)
        {
            free((void*)pBuff);
        }
    }

    /// <summary>
    /// Makes *ppBuff point at storage of at least nLength bytes, choosing between the caller's
    /// fixed buffer and the heap. A heap buffer that still needs more than the fixed size is grown
    /// with _recalloc, which keeps existing bytes. A heap buffer that now fits is freed and
    /// replaced by the fixed buffer. A fixed buffer that is too small is replaced by a zeroed
    /// calloc block, so its old contents are not carried over.
    /// </summary>
    internal static void ResizeBuffer(
        sbyte** ppBuff,
        int nLength,
        sbyte* pszFixedBuffer,
        int nFixedBufferLength)
    {
        sbyte* pBuff;
        sbyte* num;

        if (ppBuff == null)
        {
            ThrowIfOleFailed(-2147024809);
        }
        if (nLength < 0)
        {
            ThrowIfOleFailed(-2147024809);
        }
        if (pszFixedBuffer == null)
        {
            ThrowIfOleFailed(-2147024809);
        }
        pBuff = *ppBuff;
        if (pBuff != pszFixedBuffer)
        {
            if (nLength > nFixedBufferLength)
            {
                num = (sbyte*)_recalloc((void*)pBuff, (uint)nLength, 1u);
                if (num == null)
                {
                    ThrowIfOleFailed(-2147024882);
                }
                *ppBuff = num;
            }
            else
            {
                free((void*)pBuff);
                *ppBuff = pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
        {
            *ppBuff = (sbyte*)calloc((uint)nLength, 1u);
        }
        else
        {
            *ppBuff = pszFixedBuffer;
        }
        // Catches a null from calloc, the one branch above without a check of its own.
        if (*ppBuff == null)
        {
            ThrowIfOleFailed(-2147024882);
        }
    }

    internal static void ResetSegment(
        CSegment* pThis)
    {
    }

    internal static void ResetSubstTable(
        CRModesSubstTable* pThis)
    {
    }

    /// <summary>
    /// Zeroes the data pointer and the two counters and sets the fourth field to 10.
    /// ClearRteConnection later resets the first three fields but leaves the fourth as it is.
    /// </summary>
    internal static CRteConnection* InitRteConnection(
        CRteConnection* pThis)
    {
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 10;
        return pThis;
    }

    /// <summary>
    /// Frees the data block, if any, and zeroes the pointer and counters, so a second call finds
    /// null and frees nothing.
    /// </summary>
    internal static void ClearRteConnection(
        CRteConnection* pThis)
    {
        uint ptr;

        ptr = *(uint*)pThis;
        if (ptr != 0u)
        {
            free((void*)ptr);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    /// <summary>
    /// Returns the address of the point embedded at offset 136, not a copy.
    /// </summary>
    internal static tag_GPOINT* GetAcceptedPoint(
        CAcceptedElement* pThis)
    {
        return (tag_GPOINT*)((byte*)pThis + 136);
    }

    internal static void ResetRteConnectionElement(
        CRteConnectionElement* pThis)
    {
    }

    internal static void ResetCrossPointInfo(
        SCrossPntInfo* pThis)
    {
    }

    /// <summary>
    /// The two accepted elements sit inside the path manager at offsets 8 and 168, 160 bytes apart.
    /// </summary>
    internal static CAcceptedElement* GetAcceptedElementFirst(
        CPathManager* pThis)
    {
        return (CAcceptedElement*)((byte*)pThis + 8);
    }

    internal static CAcceptedElement* GetAcceptedElementSecond(
        CPathManager* pThis)
    {
        return (CAcceptedElement*)((byte*)pThis + 168);
    }

    internal static CIntermediatePointsContainer* InitIntermediatePoints(
        CIntermediatePointsContainer* pThis)
    {
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 10;
        return pThis;
    }

    /// <summary>
    /// Runs each point's destructor and frees the block through DestroyPointBlocks.
    /// </summary>
    internal static void ResetIntermediatePoints(
        CIntermediatePointsContainer* pThis)
    {
        DestroyPointBlocks((PointContainer*)pThis);
    }

    /// <summary>
    /// Reads the options pointer stored at offset 16; nothing is copied.
    /// </summary>
    internal static CConnectionOptions* GetConnectionOptions(
        CStartAndFinishGenerator* pThis)
    {
        return (CConnectionOptions*)*(int*)((byte*)pThis + 16);
    }

    /// <summary>
    /// Returns pThis without copying any field from _MergeFrom1.
    /// </summary>
    internal static CRteSessionClientOptsBase* AssignSessionOptions(
        CRteSessionClientOptsBase* pThis,
        CRteSessionClientOptsBase* _MergeFrom1)
    {
        return pThis;
    }

    internal static sbyte* GetRawPointer(
        CManeuverPathElt* pThis)
    {
        return (sbyte*)pThis;
    }

    /// <summary>
    /// The two float weights sit next to each other at offsets 108 and 112 of the element.
    /// </summary>
    internal static float GetPrimaryWeight(
        CManeuverPathElt* pThis)
    {
        return *(float*)((byte*)pThis + 108);
    }

    internal static float GetSecondaryWeight(
        CManeuverPathElt* pThis)
    {
        return *(float*)((byte*)pThis + 112);
    }

    /// <summary>
    /// Returns the address of the rectangle embedded at offset 72, so callers change it in place.
    /// </summary>
    internal static LAYERRECT* GetLayerRect(
        CManeuverPathElt* pThis)
    {
        return (LAYERRECT*)((byte*)pThis + 72);
    }

    internal static tag_GPOINT* GetStartPoint(
        CManeuverPathElt* pThis)
    {
        return (tag_GPOINT*)((byte*)pThis + 48);
    }

    /// <summary>
    /// Reinterprets the int at offset 68 as MANEUVER_TYPE with no range check, so values outside
    /// the enum pass through.
    /// </summary>
    internal static MANEUVER_TYPE GetManeuverType(
        CManeuverPathElt* pThis)
    {
        return (MANEUVER_TYPE)(*(int*)((byte*)pThis + 68));
    }

    internal static uint GetElementFlags(
        CManeuverPathElt* pThis)
    {
        return (uint)(*(int*)((byte*)pThis + 124));
    }

    internal static uint GetElementIndex(
        CManeuverPathElt* pThis)
    {
        return (uint)(*(int*)((byte*)pThis + 64));
    }

    internal static uint GetElementCount(
        CManeuversList* pThis)
    {
        // The count is read as 16 bits, so it never exceeds 65535; it follows the table and
        // vector pointers and an int.
        return (uint)(*(ushort*)((byte*)pThis + 4 * sizeof(void*) + 4));
    }

    /// <summary>
    /// Follows the options pointer at offset 1832 of the explicator and copies the ints at offsets
    /// 4 and 8 into that object, leaving its first 4 bytes untouched. AssignExplicatorOptions
    /// copies the same two fields.
    /// </summary>
    internal static void CopyOptionsToExplicator(
        CExplicator* pThis,
        CExplicatorOptions* opts)
    {
        CExplicatorOptions* ptr;

        ptr = (CExplicatorOptions*)*(int*)((byte*)pThis + 1832);
        *(int*)((byte*)ptr + 4) = *(int*)((byte*)opts + 4);
        *(int*)((byte*)ptr + 8) = *(int*)((byte*)opts + 8);
    }

    internal static CExplicatorOptions* AssignExplicatorOptions(
        CExplicatorOptions* pThis,
        CExplicatorOptions* _MergeFrom1)
    {
        *(int*)((byte*)pThis + 4) = *(int*)((byte*)_MergeFrom1 + 4);
        *(int*)((byte*)pThis + 8) = *(int*)((byte*)_MergeFrom1 + 8);
        return pThis;
    }

    /// <summary>
    /// Runs the path manager's destructor, then deletes the object only when the lowest bit of
    /// __flags is set. The same call therefore serves embedded and separately allocated instances,
    /// and the pointer is returned either way.
    /// </summary>
    internal static void* DestroyPathManager(
        CPathManager* pThis,
        uint __flags)
    {
        DestructPathManager(pThis);
        if ((__flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    internal static void* DestroyIntermediatePoints(
        CIntermediatePointsContainer* pThis,
        uint __flags)
    {
        DestroyPointBlocks((PointContainer*)pThis);
        if ((__flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    /// <summary>
    /// Frees the connection's data and zeroes its pointer and counters as ClearRteConnection does,
    /// then deletes the object when the lowest bit of __flags is set.
    /// </summary>
    internal static void* DestroyRteConnection(
        CRteConnection* pThis,
        uint __flags)
    {
        uint ptr;

        ptr = *(uint*)pThis;
        if (ptr != 0u)
        {
            free((void*)ptr);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        if ((__flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    internal static void ResetRoutingOptions(
        CRoutingOptions* pThis)
    {
    }

    /// <summary>
    /// The vector's first, last and end pointers live at offsets 4, 8 and 12; offset 0 is left
    /// alone.
    /// </summary>
    internal static StandardLib.NativeVector* InitVector(
        StandardLib.NativeVector* pThis)
    {
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 0;
        return pThis;
    }

    /// <summary>
    /// Deletes the element storage and nulls all three pointers, so size and capacity read as 0
    /// afterwards.
    /// </summary>
    internal static void ClearVector(
        StandardLib.NativeVector* pThis)
    {
        uint num;

        num = *(uint*)((byte*)pThis + 4);
        if (num != 0u)
        {
            delete((void*)num);
        }
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 0;
    }

    /// <summary>
    /// Size is (last - first) &gt;&gt; 4 because each tag_GPOINT element takes 16 bytes, so 48
    /// bytes between the pointers gives 3. A null first pointer reports 0 without reading last.
    /// </summary>
    internal static uint GetVectorSize(
        StandardLib.NativeVector* pThis)
    {
        uint num;

        num = *(uint*)((byte*)pThis + 4);
        if (num == 0u)
        {
            return default;
        }
        return (uint)((*(int*)((byte*)pThis + 8) - (int)num) >> 4);
    }

    /// <summary>
    /// Reports an invalid parameter when there is no storage or _Pos is not below the current size.
    /// The element address is first + _Pos * 16.
    /// </summary>
    internal static tag_GPOINT* GetVectorItem(
        StandardLib.NativeVector* pThis,
        uint _Pos)
    {
        uint num;

        num = *(uint*)((byte*)pThis + 4);
        if (num == 0u || _Pos >= (uint)((*(int*)((byte*)pThis + 8) - (int)num) >> 4))
        {
            _invalid_parameter_noinfo();
        }
        return (tag_GPOINT*)((int)(_Pos * 16u) + *(int*)((byte*)pThis + 4));
    }

    /// <summary>
    /// Works like GetVectorSize but measures from first to the end-of-storage pointer at offset 12.
    /// </summary>
    internal static uint GetVectorCapacity(
        StandardLib.NativeVector* pThis)
    {
        uint num;

        num = *(uint*)((byte*)pThis + 4);
        if (num == 0u)
        {
            return default;
        }
        return (uint)((*(int*)((byte*)pThis + 12) - (int)num) >> 4);
    }

    /// <summary>
    /// Fills iterator a with the owning container and the first pointer. A first pointer above last
    /// is reported as an invalid parameter.
    /// </summary>
    internal static StandardLib.VectorIterator2* GetVectorBegin(
        StandardLib.NativeVector* pThis,
        StandardLib.VectorIterator2* a)
    {
        tag_GPOINT* ptr;

        ptr = *(tag_GPOINT**)((byte*)pThis + 4);
        *(int*)a = 0;
        if ((uint)ptr > (uint)(*(int*)((byte*)pThis + 8)))
        {
            _invalid_parameter_noinfo();
        }
        *(StandardLib._Container_base**)a = (StandardLib._Container_base*)pThis;
        *(tag_GPOINT**)((byte*)a + 4) = ptr;
        return a;
    }

    /// <summary>
    /// Overwrites the three pointers with null without freeing them, then allocates room for
    /// _Capacity elements, with last equal to first and end at first + _Capacity * 16. 268435455 is
    /// the largest count whose size times 16 fits in 32 bits; a larger request goes to
    /// ThrowVectorTooLong. A capacity of zero leaves the vector empty and returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ReserveVector(
        StandardLib.NativeVector* pThis,
        uint _Capacity)
    {
        tag_GPOINT* _First;

        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (268435455u < _Capacity)
        {
            ThrowVectorTooLong();
        }
        _First = AllocateVectorStorage((StandardLib.Allocator2*)pThis, _Capacity);
        *(tag_GPOINT**)((byte*)pThis + 4) = _First;
        *(tag_GPOINT**)((byte*)pThis + 8) = _First;
        *(tag_GPOINT**)((byte*)pThis + 12) = (tag_GPOINT*)((int)_Capacity * 16 + (int)_First);
        return true;
    }

    /// <summary>
    /// Works like ClearVector: deletes the storage and nulls first, last and end.
    /// </summary>
    internal static void ReleaseVector(
        StandardLib.NativeVector* pThis)
    {
        uint num;

        num = *(uint*)((byte*)pThis + 4);
        if (num != 0u)
        {
            delete((void*)num);
        }
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 0;
    }

    internal static StandardLib.AllocatorRebind* ConstructAllocatorRebind(
        StandardLib.AllocatorRebind* pThis,
        StandardLib.Allocator2* _Al)
    {
        return pThis;
    }

    internal static StandardLib.Allocator2* GetAllocator(
        StandardLib.Allocator2* pThis)
    {
        return pThis;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static StandardLib.Allocator2* AssignAllocator(
        StandardLib.Allocator2* pThis,
        StandardLib.Allocator2* _Right)
    {
        return pThis;
    }

    /// <summary>
    /// Mirrors GetVectorBegin using the last pointer, with the same first-not-after-last check.
    /// </summary>
    internal static StandardLib.VectorIterator2* GetVectorEnd(
        StandardLib.NativeVector* pThis,
        StandardLib.VectorIterator2* a)
    {
        tag_GPOINT* ptr;

        ptr = *(tag_GPOINT**)((byte*)pThis + 8);
        *(int*)a = 0;
        if ((uint)(*(int*)((byte*)pThis + 4)) > (uint)ptr)
        {
            _invalid_parameter_noinfo();
        }
        *(StandardLib._Container_base**)a = (StandardLib._Container_base*)pThis;
        *(tag_GPOINT**)((byte*)a + 4) = ptr;
        return a;
    }

    /// <summary>
    /// Fixed at 268435455, so that a count times 16 bytes stays within 32 bits.
    /// </summary>
    internal static uint GetVectorMaxSize(
        StandardLib.NativeVector* pThis)
    {
        return 268435455u;
    }

    internal static void ClearVectorRange(
        StandardLib.NativeVector* pThis,
        tag_GPOINT* _First,
        tag_GPOINT* _Last)
    {
    }

    /// <summary>
    /// Deletes the block; _Count is not needed to release it.
    /// </summary>
    internal static void DeallocateElement(
        StandardLib.Allocator2* pThis,
        tag_GPOINT* _Ptr,
        uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Builds an iterator only for a pointer within [first, last] of a non-null container, where
    /// last itself is the end position. Anything else is reported as an invalid parameter.
    /// </summary>
    internal static StandardLib.VectorIterator2* MakeVectorIterator(
        StandardLib.VectorIterator2* pThis,
        tag_GPOINT* _Ptr,
        StandardLib._Container_base* _Pvector)
    {
        *(int*)pThis = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
        {
            _invalid_parameter_noinfo();
        }
        *(StandardLib._Container_base**)pThis = _Pvector;
        *(tag_GPOINT**)((byte*)pThis + 4) = _Ptr;
        return pThis;
    }

    /// <summary>
    /// Both iterators must refer to the same non-null container. The byte gap between their element
    /// pointers, shifted right by 4, gives the element distance: 48 bytes gives 3, and -32 bytes
    /// gives -2 because the shift keeps the sign.
    /// </summary>
    internal static int GetIteratorDistance(
        StandardLib.VectorIterator2* pThis,
        StandardLib.ConstVectorIterator2* _Right)
    {
        if (*(StandardLib._Container_base**)pThis == null || *(StandardLib._Container_base**)pThis != *(StandardLib._Container_base**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return unchecked((*(int*)((byte*)pThis + 4) - *(int*)((byte*)_Right + 4)) >> 4);
    }

    internal static uint GetAllocatorMaxSize(
        StandardLib.Allocator2* pThis)
    {
        return 268435455u;
    }

    /// <summary>
    /// Applies the same range check as MakeVectorIterator, for the const iterator.
    /// </summary>
    internal static StandardLib.ConstVectorIterator2* MakeConstIterator(
        StandardLib.ConstVectorIterator2* pThis,
        tag_GPOINT* _Ptr,
        StandardLib._Container_base* _Pvector)
    {
        *(int*)pThis = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 4)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 8)))
        {
            _invalid_parameter_noinfo();
        }
        *(StandardLib._Container_base**)pThis = _Pvector;
        *(tag_GPOINT**)((byte*)pThis + 4) = _Ptr;
        return pThis;
    }

    /// <summary>
    /// Follows the same rules as GetIteratorDistance, between two const iterators.
    /// </summary>
    internal static int GetConstIteratorDistance(
        StandardLib.ConstVectorIterator2* pThis,
        StandardLib.ConstVectorIterator2* _Right)
    {
        if (*(StandardLib._Container_base**)pThis == null || *(StandardLib._Container_base**)pThis != *(StandardLib._Container_base**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return unchecked((*(int*)((byte*)pThis + 4) - *(int*)((byte*)_Right + 4)) >> 4);
    }

    internal static StandardLib.IteratorBase* InitIteratorBase(
        StandardLib.IteratorBase* pThis)
    {
        *(int*)pThis = 0;
        return pThis;
    }

    /// <summary>
    /// Uses the same four-field layout as InitRteConnection: a null data pointer, two zero
    /// counters, and 10 in the fourth field.
    /// </summary>
    internal static PointBuffer* InitPointBuffer(
        PointBuffer* pThis)
    {
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 10;
        return pThis;
    }

    /// <summary>
    /// Frees the block and zeroes the first three fields; the fourth keeps its value.
    /// </summary>
    internal static void ClearPointBuffer(
        PointBuffer* pThis)
    {
        uint ptr;

        ptr = *(uint*)pThis;
        if (ptr != 0u)
        {
            free((void*)ptr);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    internal static PointContainer* InitPointContainer(
        PointContainer* pThis)
    {
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 10;
        return pThis;
    }

    internal static void DestroyPointContainer(
        PointContainer* pThis)
    {
        DestroyPointBlocks(pThis);
    }

    internal static void ClearPointArray(
        PointArray2* pThis)
    {
        uint ptr;

        ptr = *(uint*)pThis;
        if (ptr != 0u)
        {
            free((void*)ptr);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    internal static ElementContainer* InitElementContainer(
        ElementContainer* pThis)
    {
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
        *(int*)((byte*)pThis + 12) = 10;
        return pThis;
    }

    internal static void DestroyElementContainer(
        ElementContainer* pThis)
    {
        DestroyElementBlocks(pThis);
    }

    internal static void DestroyRange(
        tag_GPOINT* _First,
        tag_GPOINT* _Last,
        StandardLib.Allocator2* _Al)
    {
    }

    internal static void ReleasePointBuffer(
        PointBuffer* pThis)
    {
        uint ptr;

        ptr = *(uint*)pThis;
        if (ptr != 0u)
        {
            free((void*)ptr);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    /// <summary>
    /// Destroys a container of 24-byte CIntermediatePoint records. Each of the count stored at
    /// offset 8 has its destructor run in order, then the block goes to custom_heap_free. The
    /// leading fields are zeroed even when there was no block, so a repeated call skips straight to
    /// the zeroing.
    /// </summary>
    internal static void DestroyPointBlocks(
        PointContainer* pThis)
    {
        CIntermediatePoint* ptElementToConvert;
        int num;
        uint num2;

        if (*(int*)pThis != 0)
        {
            num2 = 0u;
            // A zero count skips the loop; otherwise the do-while runs at least once.
            if ((uint)0u < (uint)(*(int*)((byte*)pThis + 8)))
            {
                num = 0;
                do
                {
                    ptElementToConvert = (CIntermediatePoint*)(num + *(int*)pThis);
                    DestructIntermediatePoint(ptElementToConvert);
                    num2++;
                    num += 24;
                } while ((uint)num2 < (uint)(*(int*)((byte*)pThis + 8)));
            }
            custom_heap_free((void*)*(int*)pThis);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    internal static void ReleaseFixedArray(
        PointArray2* pThis)
    {
        uint num;

        num = *(uint*)pThis;
        if (num != 0u)
        {
            free((void*)num);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    /// <summary>
    /// Follows the same pattern with 168-byte maneuver elements. Each one is torn down with flags
    /// 0, so only its point array at offset 136 is freed and the element itself is not deleted. The
    /// block is then released with free.
    /// </summary>
    internal static void DestroyElementBlocks(
        ElementContainer* pThis)
    {
        CManeuverPathElt* pThis_1;
        int num;
        uint num2;

        if (*(int*)pThis != 0)
        {
            num2 = 0u;
            if ((uint)0u < (uint)(*(int*)((byte*)pThis + 8)))
            {
                num = 0;
                do
                {
                    pThis_1 = (CManeuverPathElt*)(num + *(int*)pThis);
                    DestroyManeuverElement(pThis_1, 0u);
                    num2++;
                    num += 168;
                } while ((uint)num2 < (uint)(*(int*)((byte*)pThis + 8)));
            }
            free((void*)*(int*)pThis);
        }
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
        *(int*)((byte*)pThis + 8) = 0;
    }

    internal static StandardLib._Nonscalar_ptr_iterator_tag CreateIteratorTag(
        tag_GPOINT** _It,
        tag_GPOINT** __formal)
    {
        return default;
    }

    internal static void DestroyRangeTagged(
        tag_GPOINT* _First,
        tag_GPOINT* _Last,
        StandardLib.Allocator2* _Al,
        StandardLib._Nonscalar_ptr_iterator_tag _Param_1)
    {
    }

    /// <summary>
    /// Reads the element pointer held in the iterator slot.
    /// </summary>
    internal static tag_GPOINT* GetIteratorPointer(
        tag_GPOINT** _It)
    {
        return (tag_GPOINT*)*(int*)_It;
    }

    internal static StandardLib.random_access_iterator_tag* AssignRandomAccessTag(
        StandardLib.random_access_iterator_tag* a,
        tag_GPOINT** _Begin,
        tag_GPOINT** _End)
    {
        return a;
    }

    internal static StandardLib._Undefined_move_tag CreateMoveTag(
        tag_GPOINT** __formal)
    {
        return default;
    }

    /// <summary>
    /// Has no member cleanup of its own; it deletes the object only when the lowest bit of __flags
    /// is set.
    /// </summary>
    internal static void* DestroyRteConnectionElement(
        CRteConnectionElement* pThis,
        uint __flags)
    {
        if ((__flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    /// <summary>
    /// Runs the intermediate point's destructor and deletes the object when the lowest bit of
    /// __flags is set.
    /// </summary>
    internal static void* DestroyIntermediatePoint(
        CIntermediatePoint* pThis,
        uint __flags)
    {
        DestructIntermediatePoint(pThis);
        if ((__flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    /// <summary>
    /// Frees the point array embedded at offset 136 and zeroes its pointer and counters. It then
    /// deletes the element itself only when the lowest bit of __flags is set, which
    /// DestroyElementBlocks never sets.
    /// </summary>
    internal static void* DestroyManeuverElement(
        CManeuverPathElt* pThis,
        uint __flags)
    {
        PointArray2* pThis_1;
        uint num;

        pThis_1 = (PointArray2*)((byte*)pThis + 136);
        num = *(uint*)pThis_1;
        if (num != 0u)
        {
            free((void*)num);
        }
        *(int*)pThis_1 = 0;
        *(int*)((byte*)pThis_1 + 4) = 0;
        *(int*)((byte*)pThis_1 + 8) = 0;
        if ((__flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    /// <summary>
    /// Frees the offset-136 point array the same way as DestroyManeuverElement, without deleting
    /// the element.
    /// </summary>
    internal static void ClearManeuverAuxBuffer(
        CManeuverPathElt* pThis)
    {
        PointArray2* pThis_1;
        uint num;

        pThis_1 = (PointArray2*)((byte*)pThis + 136);
        num = *(uint*)pThis_1;
        if (num != 0u)
        {
            free((void*)num);
        }
        *(int*)pThis_1 = 0;
        *(int*)((byte*)pThis_1 + 4) = 0;
        *(int*)((byte*)pThis_1 + 8) = 0;
    }

    internal static void DeallocateOnly(
        StandardLib.Allocator2* __formal,
        tag_GPOINT* _Ptr)
    {
    }

    internal static tag_GPOINT* GetIteratorPointerChecked(
        tag_GPOINT** _It,
        StandardLib._Unchanged_checked_iterator_base_type_tag __formal)
    {
        return (tag_GPOINT*)*(int*)_It;
    }

    internal static void ReleasePointer(
        tag_GPOINT* __param0)
    {
    }
}
