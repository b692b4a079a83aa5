/*
 * Holds the startup and shutdown state of a mixed managed and native module, along with many small
 * adapters that hand native object pointers to shared release, copy and read routines. Startup
 * runs through StartManagedModule. It counts the load in sq, and its error text comes from a
 * GCHandle whose value sits in the first 32-bit slot of the LanguageSupport structure.
 * OnDomainUnload and ReleaseAfterFailure each decrement sq and call bcj when it reaches zero.
 * RunExitCallbacks clears sn, sp and sy, which lets ShouldRunStartup report true again. A handle
 * slot must be filled by PinHandle or AllocGcHandle before SetHandleTarget or GetHandleTarget read
 * it, and FreeGcHandle or UnpinHandle releases it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{

    /// <summary>
    /// Returns true once __native_dllmain_reason holds any value other than uint.MaxValue;
    /// IsNativeInitPending treats uint.MaxValue as the value meaning no reason has been recorded.
    /// </summary>
    internal static bool IsDllMainReasonUnset()
    {
        return __native_dllmain_reason != uint.MaxValue;

    }


    /// <summary>
    /// True only when the stored reason is 1, one of the two values IsNativeInitPending accepts as
    /// settled.
    /// </summary>
    internal static bool IsDllProcessAttach()
    {
        return __native_dllmain_reason == 1;

    }


    /// <summary>
    /// True only when the stored reason is 0, the other value IsNativeInitPending accepts as
    /// settled.
    /// </summary>
    internal static bool IsDllProcessDetach()
    {
        return __native_dllmain_reason == 0;

    }


    /// <summary>
    /// Returns true when __native_vcclrit_reason holds anything other than uint.MaxValue;
    /// IsNativeInitPending counts that same condition as pending.
    /// </summary>
    internal static bool IsVcclritReasonUnset()
    {
        return __native_vcclrit_reason != uint.MaxValue;

    }


    /// <summary>
    /// Pending if any of three holds: no DllMain reason recorded yet, a vcclrit reason recorded, or
    /// a DllMain reason other than 0 or 1. For example, dllmain 1 with vcclrit uint.MaxValue gives
    /// false, while dllmain 2 gives true whatever vcclrit holds.
    /// </summary>
    internal static bool IsNativeInitPending()
    {
        return
            __native_dllmain_reason == uint.MaxValue
            || __native_vcclrit_reason != uint.MaxValue
            || (__native_dllmain_reason != 1
            && __native_dllmain_reason != 0);
    }



    /// <summary>
    /// The cookie argument is not read, the KeepAlive call receives a boxed constant, and the
    /// method returns 0 on every call.
    /// </summary>
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(Int32.MaxValue);

        return (0);

    }


    internal static bool ShouldRunStartup()
    {
        // && binds tighter than ||, so this is (bbo() && !sn) || (bbp() && !sp && state is
        // __uninitialized). The startup-state test guards only the second branch: with bbo() true
        // and sn false the result is true whatever the state.
        if ((bbo() && !sn || bbp() && !sp && __native_startup_state == __enative_startup_state.__uninitialized))
        {
            return true;
        }

        return false;

    }


    internal static bool IsStartupSucceeded()
    {
        // so is returned as stored; nothing in this file assigns it.
        return so;

    }


    internal static void ClearExitFlag()
    {
        // OnDomainUnload does nothing while sf is 0, so clearing it turns later unload events into
        // no-ops.
        sf = 0;

    }


    internal static void ClearExitSignal()
    {
        // rv is the one-shot latch OnDomainUnload swaps to 1; putting it back to 0 lets the next
        // unload event with sf set run the exit callback again.
        rv = 0;
    }


    internal static void ClearSaFlag()
    {
        sa = false;
    }


    /// <summary>
    /// This method and the three Reset methods below it each return one progress field (si, sd, sl,
    /// ry) to NotAttempted.
    /// </summary>
    internal static void ResetInitState()
    {
        si = c.Progress.State.NotAttempted;

    }


    internal static void ResetDomainState()
    {
        sd = c.Progress.State.NotAttempted;

    }


    internal static void ResetLoadState()
    {
        sl = c.Progress.State.NotAttempted;

    }


    internal static void ResetRunState()
    {
        ry = c.Progress.State.NotAttempted;

    }


    /// <summary>
    /// The handle's text is replaced before bbs runs, so a later GetHandleTarget on the same
    /// structure yields the message for the app-domain stage.
    /// </summary>
    internal static unsafe void OnInitAppDomainFailed(c.LanguageSupport* languageSupport)
    {
        // The GCHandle slot in languageSupport must already hold a handle, because SetHandleTarget
        // dereferences it directly.
        SetHandleTarget((h*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bbs();

    }


    /// <summary>
    /// Stores the registration-stage message first, then passes OnDomainUnload to cyq.
    /// OnDomainUnload is a static method that matches the (object, EventArgs) shape.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(c.LanguageSupport* languageSupport)
    {
        SetHandleTarget((h*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        cyq(OnDomainUnload);
    }


    internal static void InvokeAppExitCallback()
    {
        // Calls the callback directly, with no check of sf or rv, unlike OnDomainUnload.
        _app_exit_callback();
    }


    /// <summary>
    /// Runs _exit_callback and then clears the flags ShouldRunStartup tests, so its sn and sp
    /// checks can pass again. The cookie is not read, and the result is always 0.
    /// </summary>
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        _exit_callback();

        sn = false;

        // The _cexit call and the state reset happen only when sy is set, and sy is cleared with
        // them, so a second call does not repeat them.
        if (sy)
        {
            _cexit();

            // Returning the state to __uninitialized is what lets the bbp() branch of
            // ShouldRunStartup report true again.
            __native_startup_state = __enative_startup_state.__uninitialized;
            sy = false;
        }

        // sp is cleared whether or not sy was set.
        sp = false;

        return 0;
    }


    /// <summary>
    /// Runs the app exit callback for at most one unload event between resets of rv, and only while
    /// sf is nonzero. PrePrepareMethod and the reliability contract ask the runtime to prepare the
    /// method ahead of time and treat it as a constrained region that must not corrupt state.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), PrePrepareMethod]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        bool localBool;

        if (sf != 0)
        {
            // Interlocked.Exchange returns the old value, so only the thread that sees 0 goes on;
            // any concurrent or later caller sees 1 and returns.
            if (Interlocked.Exchange(ref rv, 1) == 0)
            {
                // The decrement result is captured before the callback runs. The zero test
                // therefore uses this thread's own step and not a later read of sq. For example,
                // sq at 1 becomes 0 and bcj runs, while sq at 2 becomes 1 and bcj is skipped.
                localBool = Interlocked.Decrement(ref sq) == 0;

                _app_exit_callback();


                if (localBool)
                {
                    // bcj runs after _app_exit_callback, and only for the caller whose decrement
                    // took sq to zero.
                    bcj();
                }
            }
        }
    }


    /// <summary>
    /// Undoes the sq increment made in StartManagedModule after a failed start, using the same
    /// decrement, callback and bcj order as OnDomainUnload.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
    internal static unsafe void ReleaseAfterFailure(c.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            bool localBool;

            // Decremented before the callback, so the counter is released even if
            // InvokeAppExitCallback throws.
            localBool = (0 == Interlocked.Decrement(ref sq));

            InvokeAppExitCallback();

            if (localBool)
            {
                bcj();
            }
        }
        catch (Exception e)
        {
            // An exception from the cleanup goes to cyp together with the start failure passed in
            // as innerException, so both failures reach cyp.
            cyp(innerException, e);
        }
        catch
        {
            // The untyped catch also takes throws that are not Exception objects; there is no
            // object to pass in that case, so null goes in its place.
            cyp(innerException, null);
        }
    }


    /// <summary>
    /// Brackets the bcg call: it sets the generic failure text, counts the module in sq, and runs
    /// bcg. On any throw it decrements sq, but only if it was counted, and passes the current
    /// handle text and the exception to cyn.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
    internal static unsafe void StartManagedModule(c.LanguageSupport* languageSupport)
    {

        // Records whether the increment happened, so the catch blocks decrement sq only when it
        // was incremented first.
        bool pinned = false;

        // Prepares the constrained region so that the runtime readies the code in its finally
        // blocks before the try begins.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((h*)languageSupport, "The C++ module failed to load.\n");

            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with work in its finally uses the rule that constrained-region finally
            // blocks are not interrupted by a thread abort. The increment and the pinned flag
            // therefore take effect together or not at all.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref sq);
                pinned = true;
            }
            // bcg receives the same languageSupport whose handle text may be replaced during the
            // call; the catch blocks read whatever text is there at the time of failure.
            bcg(languageSupport);
        }
        catch (Exception e)
        {
            if (pinned)
            {
                // Runs before cyn so the counter and exit callback are handled before the failure
                // is reported.
                ReleaseAfterFailure(languageSupport, e);
            }
            // The message passed on is the handle's text at the moment of failure, not necessarily
            // the one set at the top of this method.
            cyn(GetHandleTarget((h*)languageSupport), e);
        }
        catch
        {
            if (pinned)
            {
                ReleaseAfterFailure(languageSupport, null);
            }
            // Throws that are not Exception objects are reported with a null exception, after the
            // same conditional release.
            cyn(GetHandleTarget((h*)languageSupport), (Exception)null);
        }
    }


    /// <summary>
    /// Fills the structure's first four bytes with a new GCHandle with no target, then returns the
    /// same pointer so the call can be chained.
    /// </summary>
    internal static unsafe c.LanguageSupport* PinHandle(c.LanguageSupport* handle)
    {
        AllocGcHandle((h*)handle);

        return handle;

    }


    /// <summary>
    /// Releases the handle PinHandle stored and zeroes the slot through FreeGcHandle.
    /// </summary>
    internal static unsafe void UnpinHandle(c.LanguageSupport* handle)
    {
        FreeGcHandle((h*)handle);

    }


    /// <summary>
    /// Allocates a normal GCHandle with a null target and writes its value, narrowed to int, into
    /// the first four bytes at handle. The slot holds only 32 bits, so the readers below rebuild
    /// the IntPtr from that int.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe h* AllocGcHandle(h* handle)
    {
        IntPtr localHandle;

        localHandle = (IntPtr)GCHandle.Alloc(null);
        *((int*)(handle)) = (int)localHandle.ToPointer();

        return handle;

    }


    /// <summary>
    /// Frees the GCHandle whose value sits in the first four bytes, then writes 0 there. Each
    /// allocation needs exactly one free: a second call finds 0, and GCHandle.Free on a zero handle
    /// throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(h* handle)
    {
        IntPtr localHandle;
        GCHandle gcHandle;

        // Widens the stored int back to an IntPtr; the explicit GCHandle conversion accepts it
        // only if it is a live handle value.
        localHandle = new IntPtr(*((int*)(handle)));
        gcHandle = (GCHandle)localHandle;
        gcHandle.Free();

        *((int*)(handle)) = 0;

    }


    /// <summary>
    /// Replaces the target of the GCHandle stored in the first four bytes with the given string,
    /// without allocating anything. The slot must hold a live handle from AllocGcHandle or
    /// PinHandle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe h* SetHandleTarget(h* handle, string stringHandle)
    {

        IntPtr localHandle;
        GCHandle gcHandle;

        localHandle = new IntPtr(*((int*)(handle)));
        gcHandle = (GCHandle)localHandle;
        gcHandle.Target = stringHandle;

        return handle;

    }



    /// <summary>
    /// Returns the stored handle's target cast to string. A null target gives null, and a target of
    /// any other type throws InvalidCastException.
    /// </summary>
    internal static unsafe string GetHandleTarget(h* handle)
    {

        IntPtr localHandle;
        GCHandle gcHandle;

        localHandle = new IntPtr(*((int*)(handle)));
        gcHandle = (GCHandle)localHandle;

        return (string)gcHandle.Target;

    }


    internal static unsafe void RegisterAtExit()
    {
        // Passes the address of bcz to _atexit_m_appdomain.
        _atexit_m_appdomain(&bcz);

    }


    /// <summary>
    /// Calls bcu only when bcv reports false, then asks bcv again so the result reflects the state
    /// after bcu ran.
    /// </summary>
    [DebuggerStepThrough]
    internal static bool EnsureAtexitTable()
    {
        if (!bcv())
        {
            bcu();
        }

        return bcv();
    }


    /// <summary>
    /// Sets up the tf/tg list only if EnsureAtexitTable succeeds. It returns 1 when the list is set
    /// up and 0 otherwise, and then tf, tg and te are not touched.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool localBool;
        IntPtr localBuffer;
        int retVal;

        localBool = true;
        retVal = 0;

        // localBool is always true here, so this is the same as testing the EnsureAtexitTable
        // result directly.
        if (EnsureAtexitTable() == localBool)
        {
            // Marshal.AllocHGlobal throws OutOfMemoryException when it cannot allocate, so a 0
            // return never comes from a failed allocation.
            localBuffer = Marshal.AllocHGlobal(128);

            // Begin and end get the same encoded pointer, so the list starts empty; entries added
            // later move tg forward from tf.
            tf = (delegate*<void>*)_encode_pointer(localBuffer.ToPointer());
            tg = tf;

            // 128 bytes divided into 32 slots gives four bytes per entry, matching the 32-bit
            // pointer arithmetic used across this file.
            te = 32u;

            retVal = 1;
        }

        return retVal;
    }


    /// <summary>
    /// Same setup as _initatexit_m, but for the app-domain begin, end and size fields. It returns 1
    /// even when EnsureAtexitTable fails and no buffer is allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool localBool;
        IntPtr localBuffer;

        localBool = true;

        if (EnsureAtexitTable() == localBool)
        {
            localBuffer = Marshal.AllocHGlobal(128);

            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(localBuffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;

            __exit_list_size_app_domain = (UInt32)(32);
        }

        return 1;
    }


    /// <summary>
    /// Zeroes the first four bytes before bdh runs. If bdh does not write a handle value there,
    /// GetBoxedValue reads 0 and returns null.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void SetBoxedValue(c.m* pFix, object obj)
    {
        *((int*)(pFix)) = 0;
        bdh(pFix, obj);
    }


    /// <summary>
    /// Treats the first four bytes as a GCHandle value. Zero returns null; otherwise the handle's
    /// target is returned as a ValueType, which throws InvalidCastException if the target is a
    /// reference type.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetBoxedValue(c.m* pFix)
    {
        UInt32 mt;
        IntPtr ip;

        mt = (UInt32)(*((int*)(pFix)));

        if (mt != 0)
        {
            ip = new IntPtr(mt);
            return (ValueType)GCHandle.FromIntPtr(ip).Target;

        }

        return null;
    }


    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // The ModuleHandle of whichever module defines c.ThisModule; ResolveFunctionPointer
        // resolves tokens against it.
        return typeof(c.ThisModule).Module.ModuleHandle;

    }


    /// <summary>
    /// Despite its pointer type, the argument carries a metadata method token. It is narrowed to
    /// int, resolved in this module, and turned into the method's native entry point.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle localHandle;
        IntPtr retVal;
        RuntimeMethodHandle localMethodHandle;

        localHandle = GetThisModuleHandle();

        // A token that does not name a method in this module makes ResolveMethodHandle throw, not
        // return a null handle.
        localMethodHandle = localHandle.ResolveMethodHandle((int)(void*)methodToken);
        retVal = localMethodHandle.GetFunctionPointer();

        return (delegate*<void*>)retVal.ToPointer();

    }


    internal static unsafe String ReadNativeString(mgnstring_t* val)
    {
        // The string constructor reads chars from the pointer that dvk returns until the first
        // null char; it does not take a length.
        return new string((char*)dvk(val));
    }


    /// <summary>
    /// Reinterprets the bits of the signed value, so -1 at the address becomes 4294967295.
    /// </summary>
    internal static unsafe UInt32 ReadUInt(Int32* val)
    {
        return (UInt32)(*val);
    }


    internal static unsafe Int32 ReadInt(Int32* val)
    {
        return *val;
    }


    internal static Int32 IdentityInt(Int32 val)
    {
        return val;
    }


    /// <summary>
    /// Copies the 16 bytes in memory order into a Guid. The Guid(byte[]) constructor reads its
    /// first three fields as little-endian, so the result matches a GUID laid out natively on a
    /// little-endian machine.
    /// </summary>
    internal static unsafe Guid ReadGuid(_CEGUID* val)
    {
        int i;
        byte* ptr;
        Byte[] binval = null;
        Guid retVal;

        binval = new Byte[16];


        ptr = (byte*)val;

        // A fixed 16 iterations: the native structure must have at least 16 readable bytes.
        for (i = 0; i < 16; i++)
        {
            binval[i] = ptr[i];
        }

        retVal = new Guid(binval);
        return retVal;
    }


    /// <summary>
    /// Reads the structure as one 64-bit count and converts it with DateTime.FromFileTime. That
    /// gives local time and throws ArgumentOutOfRangeException for negative or out-of-range values.
    /// </summary>
    internal static unsafe DateTime ReadFileTime(_FILETIME* val)
    {
        DateTime dt;
        Int64* tmp = (Int64*)val;
        dt = DateTime.FromFileTime(*tmp);
        return dt;
    }


    /// <summary>
    /// Copies s into t by delegating to the base copier on the same addresses, then returns t.
    /// </summary>
    internal static unsafe belnotiaCUdsContext* CopyUdsContext(belnotiaCUdsContext* t, belnotiaCUdsContext* s)
    {
        //belnotiaCUdsContext::belnotiaCUdsContext(const belnotiaCUdsContext &)
        CopyBcUdsContext((belnotiaBCUdsContext*)t, (belnotiaBCUdsContext*)s);
        return t;
    }


    /// <summary>
    /// Runs the bdz cleanup first, then frees the storage only when bit 0 of v is set. With v = 1
    /// the object is cleaned and freed; with v = 0 it is only cleaned and the memory stays with the
    /// caller.
    /// </summary>
    internal static unsafe void* DeleteEventHandler(pelneRaEventHandler* t, UInt32 v)
    {
        //NavigationData::belnotiaUdsEventHandler::~belnotiaUdsEventHandler(void)
        bdz(t);
        //scalar deleting destructor
        if ((v & 1) != 0)
        {
            delete((void*)t);
        }
        // t is returned either way; when bit 0 was set it points to freed memory, and the caller
        // must not use it.
        return (void*)t;
    }


    /// <summary>
    /// Same two-step pattern: dui cleanup always, and delete only when bit 0 of v is set.
    /// </summary>
    internal static unsafe void* DeleteUdsContext(belnotiaCUdsContext* t, UInt32 v)
    {
        //belnotiaCUdsContext::~belnotiaCUdsContext(void)
        dui(t);
        //scalar deleting destructor
        if ((v & 1) != 0)
        {
            delete((void*)t);
        }
        return (void*)t;
    }


    /// <summary>
    /// The field-calc part sits at offset 0 and a four-byte context pointer at offset 4; the two
    /// are copied separately in that order.
    /// </summary>
    internal static unsafe belnotiaBCUdsContext* CopyBcUdsContext(belnotiaBCUdsContext* t, belnotiaBCUdsContext* s)
    {
        //belnotiaBCUdsContext::belnotiaBCUdsContext(const belnotiaBCUdsContext &)
        CopyFieldCalc((belnotiaCUDSFieldCalc*)t, (belnotiaCUDSFieldCalc*)s);
        // Offsets are computed with int arithmetic on the address, which assumes 32-bit addresses.
        CopyContextPointer((NativeContext*)((int)t + 4), (NativeContext*)((int)s + 4));
        return t;
    }


    /// <summary>
    /// Leaves the target untouched and returns it, so the field-calc part adds nothing to a
    /// CopyBcUdsContext copy.
    /// </summary>
    internal static unsafe belnotiaCUDSFieldCalc* CopyFieldCalc(belnotiaCUDSFieldCalc* t, belnotiaCUDSFieldCalc* s)
    {
        //belnotiaCUDSFieldCalc::belnotiaCUDSFieldCalc(const belnotiaCUDSFieldCalc &)
        return t;
    }


    /// <summary>
    /// Offset 4 of t holds a handle slot; GetFilterHandleTarget turns it into a managed object and
    /// GetFilter writes the result through ppFilter.
    /// </summary>
    internal static unsafe void ForwardGetFilter(NavigationData.belnotiaCUdsGetFilter* t, belnotiaCUDSRecordFilter** ppFilter)
    {
        //NavigationData::belnotiaCUdsGetFilter::GetFilter(struct belnotiaCUDSRecordFilter * *) const
        GetFilterHandleTarget((jk*)((int)t + 4)).GetFilter(ppFilter);
    }


    /// <summary>
    /// The switch tests stp - 1, so each case label matches the IndexSeekType value one above it.
    /// For example, an input one above Equal yields belnotiaSEEK_Next. Inputs that fit no label,
    /// including the lowest value, give belnotiaSEEK_AllNoSort.
    /// </summary>
    internal static belnotiaSeekType MapSeekType(NavigationData.IndexSeekType stp)
    {

        belnotiaSeekType retVal;

        switch (stp - 1)
        {
            case NavigationData.IndexSeekType.Scan:
                retVal = belnotiaSeekType.belnotiaSEEK_Alphabetical;
                break;
            case NavigationData.IndexSeekType.Equal:
                retVal = belnotiaSeekType.belnotiaSEEK_Next;
                break;
            case NavigationData.IndexSeekType.Less:
                retVal = belnotiaSeekType.belnotiaSEEK_Prev;
                break;
            case NavigationData.IndexSeekType.Greater:
                retVal = belnotiaSeekType.belnotiaSEEK_Last;
                break;
            case NavigationData.IndexSeekType.LessOrEqual:
                retVal = belnotiaSeekType.belnotiaSEEK_First;
                break;
            case NavigationData.IndexSeekType.GreaterOrEqual:
                retVal = belnotiaSeekType.belnotiaSEEK_Scan;
                break;
            default:
                retVal = belnotiaSeekType.belnotiaSEEK_AllNoSort;
                break;
        }

        return retVal;
    }


    /// <summary>
    /// Same pattern as DeleteEventHandler: ReleasePivot always, and delete only when bit 0 of v is
    /// set.
    /// </summary>
    internal static unsafe void* DeletePivot(belnotiaCUdsPivot* t, UInt32 v)
    {
        //belnotiaCUdsPivot::~belnotiaCUdsPivot(void)
        ReleasePivot(t);
        //scalar deleting destructor
        if ((v & 1) != 0)
        {
            delete((void*)t);
        }
        return (void*)t;
    }


    /// <summary>
    /// A pivot is released as a jg entry, so it ends in bzt through ReleaseJgEntry.
    /// </summary>
    internal static unsafe void ReleasePivot(belnotiaCUdsPivot* t)
    {
        //belnotiaCUdsPivot::~belnotiaCUdsPivot(void)
        ReleaseJgEntry((jg*)t);
    }


    /// <summary>
    /// The ReleaseFieldRw methods from here to ReleaseFieldRwCoreE reinterpret their pointer,
    /// directly or through one Core step, and all end in ReleaseFieldRW on the same address.
    /// </summary>
    internal static unsafe void ReleaseFieldRwA(fo* t)
    {
        ReleaseFieldRwCore((VariantHolderPtr*)t);
    }


    internal static unsafe void ReleaseFieldRwB(fp* t)
    {
        ReleaseFieldRwCoreB((fr*)t);
    }


    internal static unsafe void ReleaseFieldRwCore(VariantHolderPtr* t)
    {
        ReleaseFieldRW((belnotiaBCUdsFieldRW*)t);
    }


    internal static unsafe void ReleaseFieldRwCoreB(fr* t)
    {
        ReleaseFieldRW((belnotiaBCUdsFieldRW*)t);
    }


    internal static unsafe void ReleaseFieldRwC(fs* t)
    {
        ReleaseFieldRwCoreC((fu*)t);
    }


    internal static unsafe void ReleaseFieldRwCoreC(fu* t)
    {
        ReleaseFieldRW((belnotiaBCUdsFieldRW*)t);
    }


    internal static unsafe void ReleaseFieldRwCoreD(fv* t)
    {
        ReleaseFieldRW((belnotiaBCUdsFieldRW*)t);
    }


    /// <summary>
    /// The text read-write object goes to ctl as a jf, the same type ReadFieldString reads from.
    /// </summary>
    internal static unsafe void ReleaseTextRw(belnotiaCUdsTextRW* t)
    {
        //belnotiaCUdsTextRW::~belnotiaCUdsTextRW(void)
        ctl((jf*)t);
    }


    internal static unsafe void ReleaseFieldRwCoreE(fw* t)
    {
        ReleaseFieldRW((belnotiaBCUdsFieldRW*)t);
    }


    /// <summary>
    /// Object releases from here to ReleaseWayPointCore follow one pattern: the public method casts
    /// to its Data or ObjectPtr type, and the Core method passes the same address to dhw as a
    /// belnotiaBCObject.
    /// </summary>
    internal static unsafe void ReleaseAddress(belnotiaCUdsAddress* t)
    {
        //belnotiaCUdsAddress::~belnotiaCUdsAddress(void)
        ReleaseAddressCore((AddressData*)t);
    }


    internal static unsafe void ReleaseAddressCore(AddressData* t)
    {
        //belnotiaCUdsAddress::~belnotiaCUdsAddress(void)
        dhw((belnotiaBCObject*)t);
    }


    /// <summary>
    /// The ReleaseCollectionRw methods each pass their pointer unchanged to dhv as a
    /// belnotiaBCUdsCollectionRW; only the declared pointer type differs.
    /// </summary>
    internal static unsafe void ReleaseCollectionRw(dz* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseAddressBook(belnotiaCUdsAddressBook* t)
    {
        //belnotiaCUdsAddressBook::~belnotiaCUdsAddressBook(void)
        ReleaseAddressBookCore((AddressBookData*)t);
    }


    internal static unsafe void ReleaseAddressBookCore(AddressBookData* t)
    {
        //belnotiaCUdsAddressBook::~belnotiaCUdsAddressBook(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwAddressGroup(ea* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseAddressGroup(belnotiaCUdsAddressGroup* t)
    {
        //belnotiaCUdsAddressGroup::~belnotiaCUdsAddressGroup(void)
        ReleaseAddressGroupCore((AddressGroupData*)t);
    }


    internal static unsafe void ReleaseAddressGroupCore(AddressGroupData* t)
    {
        //belnotiaCUdsAddressGroup::~belnotiaCUdsAddressGroup(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwAdventure(eb* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseAdventure(belnotiaCUdsAdventure* t)
    {
        //belnotiaCUdsAdventure::~belnotiaCUdsAdventure(void)
        ReleaseAdventureCore((AdventureData*)t);
    }


    internal static unsafe void ReleaseAdventureCore(AdventureData* t)
    {
        //belnotiaCUdsAdventure::~belnotiaCUdsAdventure(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwAdventureChain(ec* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseAdventureChain(belnotiaCUdsAdventureChain* t)
    {
        //belnotiaCUdsAdventureChain::~belnotiaCUdsAdventureChain(void)
        ReleaseAdventureChainCore((AdventureChainData*)t);
    }


    internal static unsafe void ReleaseAdventureChainCore(AdventureChainData* t)
    {
        //belnotiaCUdsAdventureChain::~belnotiaCUdsAdventureChain(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwDiary(ed* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseAdventureDiary(belnotiaCUdsAdventureDiary* t)
    {
        //belnotiaCUdsAdventureDiary::~belnotiaCUdsAdventureDiary(void)
        ReleaseAdventureDiaryCore((AdventureDiaryData*)t);
    }


    internal static unsafe void ReleaseAdventureDiaryCore(AdventureDiaryData* t)
    {
        //belnotiaCUdsAdventureDiary::~belnotiaCUdsAdventureDiary(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwAlerts(CollectionSlot01* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseAlerts(belnotiaCUdsAlerts* t)
    {
        //belnotiaCUdsAlerts::~belnotiaCUdsAlerts(void)
        ReleaseAlertsCore((AlertsData*)t);
    }


    internal static unsafe void ReleaseAlertsCore(AlertsData* t)
    {
        //belnotiaCUdsAlerts::~belnotiaCUdsAlerts(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwCategory(CollectionSlot02* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseCategory(belnotiaCUdsCategory* t)
    {
        //belnotiaCUdsCategory::~belnotiaCUdsCategory(void)
        ReleaseCategoryCore((CategoryData*)t);
    }


    internal static unsafe void ReleaseCategoryCore(CategoryData* t)
    {
        //belnotiaCUdsCategory::~belnotiaCUdsCategory(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwContact(CollectionSlot03* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseContact(belnotiaCUdsContact* t)
    {
        //belnotiaCUdsContact::~belnotiaCUdsContact(void)
        ReleaseContactCore((ContactData*)t);
    }


    internal static unsafe void ReleaseContactCore(ContactData* t)
    {
        //belnotiaCUdsContact::~belnotiaCUdsContact(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwDestination(CollectionSlot04* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseDestination(belnotiaCUdsDestination* t)
    {
        //belnotiaCUdsDestination::~belnotiaCUdsDestination(void)
        ReleaseDestinationCore((DestinationData*)t);
    }


    internal static unsafe void ReleaseDestinationCore(DestinationData* t)
    {
        //belnotiaCUdsDestination::~belnotiaCUdsDestination(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwDestinationHistory(CollectionSlot05* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseDestinationHistory(belnotiaCUdsDestinationHistory* t)
    {
        //belnotiaCUdsDestinationHistory::~belnotiaCUdsDestinationHistory(void)
        ReleaseDestinationHistoryCore((DestinationHistoryData*)t);
    }


    internal static unsafe void ReleaseDestinationHistoryCore(DestinationHistoryData* t)
    {
        //belnotiaCUdsDestinationHistory::~belnotiaCUdsDestinationHistory(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwDirections(CollectionSlot06* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseDirections(belnotiaCUdsDirections* t)
    {
        //belnotiaCUdsDirections::~belnotiaCUdsDirections(void)
        ReleaseDirectionsCore((DirectionsData*)t);
    }


    internal static unsafe void ReleaseDirectionsCore(DirectionsData* t)
    {
        //belnotiaCUdsDirections::~belnotiaCUdsDirections(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwGeoCache(CollectionSlot07* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseGeoCache(belnotiaCUdsGeoCache* t)
    {
        //belnotiaCUdsGeoCache::~belnotiaCUdsGeoCache(void)
        ReleaseGeoCacheCore((GeoCacheData*)t);
    }


    internal static unsafe void ReleaseGeoCacheCore(GeoCacheData* t)
    {
        //belnotiaCUdsGeoCache::~belnotiaCUdsGeoCache(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwGeoCacheAttribute(CollectionSlot08* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseGeoCacheAttribute(belnotiaCUdsGeoCacheAttribute* t)
    {
        //belnotiaCUdsGeoCacheAttribute::~belnotiaCUdsGeoCacheAttribute(void)
        ReleaseGeoCacheAttributeCore((GeoCacheAttributeData*)t);
    }


    internal static unsafe void ReleaseGeoCacheAttributeCore(GeoCacheAttributeData* t)
    {
        //belnotiaCUdsGeoCacheAttribute::~belnotiaCUdsGeoCacheAttribute(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwGeoCacheLog(CollectionSlot09* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseGeoCacheLog(belnotiaCUdsGeoCacheLog* t)
    {
        //belnotiaCUdsGeoCacheLog::~belnotiaCUdsGeoCacheLog(void)
        ReleaseGeoCacheLogCore((GeoCacheLogData*)t);
    }


    internal static unsafe void ReleaseGeoCacheLogCore(GeoCacheLogData* t)
    {
        //belnotiaCUdsGeoCacheLog::~belnotiaCUdsGeoCacheLog(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwGeoCacheOwner(CollectionSlot10* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseGeoCacheOwner(belnotiaCUdsGeoCacheOwner* t)
    {
        //belnotiaCUdsGeoCacheOwner::~belnotiaCUdsGeoCacheOwner(void)
        ReleaseGeoCacheOwnerCore((GeoCacheOwnerData*)t);
    }


    internal static unsafe void ReleaseGeoCacheOwnerCore(GeoCacheOwnerData* t)
    {
        //belnotiaCUdsGeoCacheOwner::~belnotiaCUdsGeoCacheOwner(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwGeoPoint(CollectionSlot11* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseGeoPoint(belnotiaCUdsGeoPoint* t)
    {
        //belnotiaCUdsGeoPoint::~belnotiaCUdsGeoPoint(void)
        ReleaseGeoPointCore((GeoPointData*)t);
    }


    internal static unsafe void ReleaseGeoPointCore(GeoPointData* t)
    {
        //belnotiaCUdsGeoPoint::~belnotiaCUdsGeoPoint(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwGpsFix(CollectionSlot12* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseGpsFix(belnotiaCUdsGpsFix* t)
    {
        //belnotiaCUdsGpsFix::~belnotiaCUdsGpsFix(void)
        ReleaseGpsFixCore((GpsFixData*)t);
    }


    internal static unsafe void ReleaseGpsFixCore(GpsFixData* t)
    {
        //belnotiaCUdsGpsFix::~belnotiaCUdsGpsFix(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwIcons(CollectionSlot13* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseIcons(belnotiaCUdsIcons* t)
    {
        //belnotiaCUdsIcons::~belnotiaCUdsIcons(void)
        ReleaseIconsCore((IconsData*)t);
    }


    internal static unsafe void ReleaseIconsCore(IconsData* t)
    {
        //belnotiaCUdsIcons::~belnotiaCUdsIcons(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwMultiMedia(CollectionSlot14* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseMultiMedia(belnotiaCUdsMultiMedia* t)
    {
        //belnotiaCUdsMultiMedia::~belnotiaCUdsMultiMedia(void)
        ReleaseMultiMediaCore((MultiMediaData*)t);
    }


    internal static unsafe void ReleaseMultiMediaCore(MultiMediaData* t)
    {
        //belnotiaCUdsMultiMedia::~belnotiaCUdsMultiMedia(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwPartnership(CollectionSlot15* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleasePartnership(belnotiaCUdsPartnership* t)
    {
        //belnotiaCUdsPartnership::~belnotiaCUdsPartnership(void)
        ReleasePartnershipCore((PartnershipData*)t);
    }


    internal static unsafe void ReleasePartnershipCore(PartnershipData* t)
    {
        //belnotiaCUdsPartnership::~belnotiaCUdsPartnership(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwPoi(CollectionSlot16* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleasePoi(belnotiaCUdsPOI* t)
    {
        //belnotiaCUdsPOI::~belnotiaCUdsPOI(void)
        ReleasePoiCore((PoiData*)t);
    }


    internal static unsafe void ReleasePoiCore(PoiData* t)
    {
        //belnotiaCUdsPOI::~belnotiaCUdsPOI(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwRoute(CollectionSlot17* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseRoute(belnotiaCUdsRoute* t)
    {
        //belnotiaCUdsRoute::~belnotiaCUdsRoute(void)
        ReleaseRouteCore((RouteData*)t);
    }


    internal static unsafe void ReleaseRouteCore(RouteData* t)
    {
        //belnotiaCUdsRoute::~belnotiaCUdsRoute(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwRouteSegment(CollectionSlot18* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseRouteSegment(belnotiaCUdsRouteSegment* t)
    {
        //belnotiaCUdsRouteSegment::~belnotiaCUdsRouteSegment(void)
        ReleaseRouteSegmentCore((RouteSegmentData*)t);
    }


    internal static unsafe void ReleaseRouteSegmentCore(RouteSegmentData* t)
    {
        //belnotiaCUdsRouteSegment::~belnotiaCUdsRouteSegment(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwSavedRoute(CollectionSlot19* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseSavedRoute(belnotiaCUdsSavedRoute* t)
    {
        //belnotiaCUdsSavedRoute::~belnotiaCUdsSavedRoute(void)
        ReleaseSavedRouteCore((SavedRouteData*)t);
    }


    internal static unsafe void ReleaseSavedRouteCore(SavedRouteData* t)
    {
        //belnotiaCUdsSavedRoute::~belnotiaCUdsSavedRoute(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwSynchLog(CollectionSlot20* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseSynchLog(belnotiaCUdsSynchLog* t)
    {
        //belnotiaCUdsSynchLog::~belnotiaCUdsSynchLog(void)
        ReleaseSynchLogCore((SynchLogData*)t);
    }


    internal static unsafe void ReleaseSynchLogCore(SynchLogData* t)
    {
        //belnotiaCUdsSynchLog::~belnotiaCUdsSynchLog(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwTag(CollectionSlot21* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseTag(belnotiaCUdsTag* t)
    {
        //belnotiaCUdsTag::~belnotiaCUdsTag(void)
        ReleaseTagCore((TagData*)t);
    }


    internal static unsafe void ReleaseTagCore(TagData* t)
    {
        //belnotiaCUdsTag::~belnotiaCUdsTag(void)
        dhw((belnotiaBCObject*)t);
    }


    /// <summary>
    /// The track, track-segment and travel-bug collections are released here, before their object
    /// releases further down; each goes to dhv like the other collections.
    /// </summary>
    internal static unsafe void ReleaseCollectionRwTrack(CollectionSlot22* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseCollectionRwTrackSegment(CollectionSlot23* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseCollectionRwTravelBug(CollectionSlot24* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseTrackSegment(belnotiaCUdsTrackSegment* t)
    {
        //belnotiaCUdsTrackSegment::~belnotiaCUdsTrackSegment(void)
        ReleaseTrackSegmentCore((TrackSegmentData*)t);
    }


    internal static unsafe void ReleaseTrackSegmentCore(TrackSegmentData* t)
    {
        //belnotiaCUdsTrackSegment::~belnotiaCUdsTrackSegment(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwViaPoint(CollectionSlot25* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    /// <summary>
    /// Travel bugs pass through ObjectPtrA and not a named Data type, but still end in dhw.
    /// </summary>
    internal static unsafe void ReleaseTravelBug(belnotiaCUdsTravelBug* t)
    {
        //belnotiaCUdsTravelBug::~belnotiaCUdsTravelBug(void)
        ReleaseTravelBugCore((ObjectPtrA*)t);
    }


    internal static unsafe void ReleaseTravelBugCore(ObjectPtrA* t)
    {
        //belnotiaCUdsTravelBug::~belnotiaCUdsTravelBug(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwWayPoint(CollectionSlot26* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseViaPoint(belnotiaCUdsViaPoint* t)
    {
        //belnotiaCUdsViaPoint::~belnotiaCUdsViaPoint(void)
        ReleaseViaPointCore((ObjectPtrB*)t);
    }


    internal static unsafe void ReleaseViaPointCore(ObjectPtrB* t)
    {
        //belnotiaCUdsViaPoint::~belnotiaCUdsViaPoint(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwWayPointList(CollectionSlot27* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    internal static unsafe void ReleaseWayPoint(belnotiaCUdsWayPoint* t)
    {
        //belnotiaCUdsWayPoint::~belnotiaCUdsWayPoint(void)
        ReleaseWayPointCore((ObjectPtrC*)t);
    }


    internal static unsafe void ReleaseWayPointCore(ObjectPtrC* t)
    {
        //belnotiaCUdsWayPoint::~belnotiaCUdsWayPoint(void)
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseCollectionRwWayPointItems(CollectionSlot28* t)
    {
        dhv((belnotiaBCUdsCollectionRW*)t);
    }


    /// <summary>
    /// The three single-list releases pass their pointer to dhs as a belnotiaBCUdsSingleList.
    /// </summary>
    internal static unsafe void ReleaseSingleListA(AdventureChainList* t)
    {
        dhs((belnotiaBCUdsSingleList*)t);
    }


    internal static unsafe void ReleaseSingleListB(DestinationHistoryList* t)
    {
        dhs((belnotiaBCUdsSingleList*)t);
    }


    internal static unsafe void ReleaseSingleListC(ViaPointList* t)
    {
        dhs((belnotiaBCUdsSingleList*)t);
    }


    /// <summary>
    /// The Release?Entry methods from here to ReleaseKvEntry each cast to one record type and call
    /// one distinct routine; the cast changes only the static type, never the address.
    /// </summary>
    internal static unsafe void ReleaseJnEntry(hg* t)
    {
        bsc((RecordSlot01*)t);
    }


    internal static unsafe void ReleaseJoEntry(hh* t)
    {
        bsf((jo*)t);
    }


    internal static unsafe void ReleaseJpEntry(hi* t)
    {
        bsh((RecordSlot02*)t);
    }


    internal static unsafe void ReleaseJqEntry(hj* t)
    {
        bsk((RecordSlot03*)t);
    }


    internal static unsafe void ReleaseJrEntry(hk* t)
    {
        bsn((RecordSlot04*)t);
    }


    internal static unsafe void ReleaseJsEntry(hl* t)
    {
        bsq((RecordSlot05*)t);
    }


    internal static unsafe void ReleaseJtEntry(hm* t)
    {
        bst((jt*)t);
    }


    internal static unsafe void ReleaseJuEntry(hn* t)
    {
        bsv((RecordSlot06*)t);
    }


    internal static unsafe void ReleaseJvEntry(ho* t)
    {
        bsy((RecordSlot07*)t);
    }


    internal static unsafe void ReleaseJwEntry(hp* t)
    {
        btb((RecordSlot08*)t);
    }


    internal static unsafe void ReleaseJxEntry(hq* t)
    {
        bte((RecordSlot09*)t);
    }


    internal static unsafe void ReleaseJyEntry(hr* t)
    {
        bth((RecordSlot10*)t);
    }


    internal static unsafe void ReleaseJzEntry(hs* t)
    {
        btk((RecordSlot11*)t);
    }


    internal static unsafe void ReleaseKaEntry(ht* t)
    {
        btn((ka*)t);
    }


    internal static unsafe void ReleaseKbEntry(hu* t)
    {
        btp((kb*)t);
    }


    internal static unsafe void ReleaseKcEntry(hv* t)
    {
        btr((RecordSlot12*)t);
    }


    internal static unsafe void ReleaseKdEntry(hw* t)
    {
        btu((RecordSlot13*)t);
    }


    internal static unsafe void ReleaseKeEntry(hx* t)
    {
        btx((ke*)t);
    }


    internal static unsafe void ReleaseKfEntry(hy* t)
    {
        btz((RecordSlot14*)t);
    }


    internal static unsafe void ReleaseKgEntry(hz* t)
    {
        buc((kg*)t);
    }


    internal static unsafe void ReleaseKhEntry(ia* t)
    {
        bue((RecordSlot15*)t);
    }


    internal static unsafe void ReleaseKiEntry(ib* t)
    {
        buh((RecordSlot16*)t);
    }


    internal static unsafe void ReleaseKjEntry(ic* t)
    {
        buk((RecordSlot17*)t);
    }


    internal static unsafe void ReleaseKkEntry(ie* t)
    {
        bun((RecordSlot18*)t);
    }


    internal static unsafe void ReleaseKlEntry(ig* t)
    {
        buq((kl*)t);
    }


    internal static unsafe void ReleaseKmEntry(ih* t)
    {
        bus((km*)t);
    }


    internal static unsafe void ReleaseKnEntry(ii* t)
    {
        buu((RecordSlot19*)t);
    }


    internal static unsafe void ReleaseKoEntry(ij* t)
    {
        bux((RecordSlot20*)t);
    }


    internal static unsafe void ReleaseKpEntry(ik* t)
    {
        bva((kp*)t);
    }


    internal static unsafe void ReleaseKqEntry(il* t)
    {
        bvc((RecordSlot21*)t);
    }


    internal static unsafe void ReleaseKrEntry(im* t)
    {
        bvf((kr*)t);
    }


    internal static unsafe void ReleaseKsEntry(io* t)
    {
        bvh((RecordSlot22*)t);
    }


    internal static unsafe void ReleaseKtEntry(ip* t)
    {
        bvk((RecordSlot23*)t);
    }


    /// <summary>
    /// Guided objects go to crz as a jh, not through dhw.
    /// </summary>
    internal static unsafe void ReleaseGeoGuidedObject(belnotiaCUdsGeoGuidedObject* t)
    {
        //belnotiaCUdsGeoGuidedObject::~belnotiaCUdsGeoGuidedObject(void)
        crz((jh*)t);
    }


    internal static unsafe void ReleaseKuEntry(ir* t)
    {
        bvn((ku*)t);
    }


    /// <summary>
    /// Bounding boxes are released through ReleaseObjectA, not through a Core method with dhw.
    /// </summary>
    internal static unsafe void ReleaseBoundingBox(belnotiaCUdsBoundingBox* t)
    {
        //belnotiaCUdsBoundingBox::~belnotiaCUdsBoundingBox(void)
        ReleaseObjectA((BoundingBoxData*)t);
    }


    internal static unsafe void ReleaseKvEntry(iu* t)
    {
        bvp((kv*)t);
    }


    /// <summary>
    /// The three chain-slot collections end in dhw, through their own Core methods.
    /// </summary>
    internal static unsafe void ReleaseBcObjectCollection(ChainSlotB* t)
    {
        ReleaseBcObjectCore((ChainSlotBData*)t);
    }


    internal static unsafe void ReleaseBcObjectCore(ChainSlotBData* t)
    {
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseKwEntry(iw* t)
    {
        bvr((kw*)t);
    }


    internal static unsafe void ReleaseBcObjectCollectionB(ChainSlotC* t)
    {
        ReleaseBcObjectCoreB((ChainSlotCData*)t);
    }


    internal static unsafe void ReleaseBcObjectCoreB(ChainSlotCData* t)
    {
        dhw((belnotiaBCObject*)t);
    }


    internal static unsafe void ReleaseKxEntry(iy* t)
    {
        bvt((kx*)t);
    }


    internal static unsafe void ReleaseBcObjectCollectionC(ChainSlotA* t)
    {
        ReleaseBcObjectCoreC((ChainSlotAData*)t);
    }


    internal static unsafe void ReleaseBcObjectCoreC(ChainSlotAData* t)
    {
        dhw((belnotiaBCObject*)t);
    }


    /// <summary>
    /// The four bytes at ptr are read as a belnotiaCUDSContext pointer and handed with t to bmq.
    /// Whatever bmq returns is passed back, so CopyBcUdsContext copies the pointer value and not
    /// the context it points to.
    /// </summary>
    internal static unsafe NativeContext* CopyContextPointer(NativeContext* t, NativeContext* ptr)
    {
        NativeContext* retVal;
        belnotiaCUDSContext* tmpCUDSContext;

        tmpCUDSContext = (belnotiaCUDSContext*)(*((int*)(ptr)));

        retVal = bmq(t, tmpCUDSContext);

        return retVal;
    }


    /// <summary>
    /// Returns the raw 32-bit pointer stored at t without dereferencing it; the result can be null.
    /// </summary>
    internal static unsafe jb* ReadContextPointer(NativeContext* t)
    {
        return (jb*)(*((int*)(t)));

    }


    /// <summary>
    /// Two-step setup: InitVariantWithId with id 0, then ClearVariant. The assignment helpers below
    /// repeat the first step before writing.
    /// </summary>
    internal static unsafe VariantPtr* InitVarData(VariantPtr* t)
    {
        InitVariantWithId((belnotiaCEdbVarData*)t, 0);
        ClearVariant(t);
        return t;
    }


    internal static unsafe void ReleaseVarData(VariantPtr* t)
    {
        crq(t);
    }


    /// <summary>
    /// Reinitialises t before copying v into it, so any earlier content of t is set aside by
    /// ClearVariant before the copy.
    /// </summary>
    [SpecialName]
    internal static unsafe VariantPtr* AssignVarData(VariantPtr* t, VariantPtr* v)
    {
        InitVariantWithId((belnotiaCEdbVarData*)t, 0);
        ClearVariant(t);
        CopyEdbVarData(t, v);
        return t;
    }


    /// <summary>
    /// Unlike AssignVarData, this skips ClearVariant and sets the string value right after
    /// InitVariantWithId.
    /// </summary>
    internal static unsafe VariantPtr* AssignVarDataString(VariantPtr* t, ushort* p)
    {
        InitVariantWithId((belnotiaCEdbVarData*)t, 0);
        SetVariantStringValue(t, p);
        return t;
    }


    /// <summary>
    /// Each ReadVar method passes a zero of its own return type as the second argument to its
    /// reader.
    /// </summary>
    internal static unsafe ushort ReadVarUShort(VariantPtr* t)
    {
        return cmj((belnotiaCEdbVarData*)t, 0);
    }


    internal static unsafe short ReadVarShort(VariantPtr* t)
    {
        return cmk((belnotiaCEdbVarData*)t, 0);
    }


    internal static unsafe double ReadVarDouble(VariantPtr* t)
    {
        return cml((belnotiaCEdbVarData*)t, 0.0);
    }


    internal static unsafe float ReadVarFloat(VariantPtr* t)
    {
        return cmm((belnotiaCEdbVarData*)t, 0);
    }


    internal static unsafe byte ReadVarByte(VariantPtr* t)
    {
        return cmn((belnotiaCEdbVarData*)t, 0);
    }


    internal static unsafe sbyte ReadVarSByte(VariantPtr* t)
    {
        return cmo((belnotiaCEdbVarData*)t, 0);
    }


    /// <summary>
    /// Writing 0 into the slot makes ReadRecordFilterPointer return null until a filter pointer is
    /// stored.
    /// </summary>
    internal static unsafe JcHandle* InitRecordFilterPointer(JcHandle* t)
    {
        *((int*)(t)) = 0;
        return t;
    }


    internal static unsafe jd* ReadRecordFilterPointer(JcHandle* t)
    {
        return (jd*)(*((int*)(t)));
    }


    /// <summary>
    /// Reinterprets the slot's own address as a pointer to a filter pointer, so a callee writing
    /// through it stores the filter directly in the slot that ReadRecordFilterPointer reads.
    /// </summary>
    internal static unsafe belnotiaCUDSRecordFilter** GetRecordFilterArray(JcHandle* t)
    {
        belnotiaCUDSRecordFilter** retVal;

        retVal = (belnotiaCUDSRecordFilter**)(t);

        return retVal;
    }


    internal static unsafe void ReleaseJeEntry(je* t)
    {
        bzr(t);
    }


    /// <summary>
    /// das runs first on the field; a negative status is returned unchanged and rval is left as it
    /// was. Otherwise the string at offset 12 of the field is appended to rval and 0 is returned.
    /// For example, das giving -5 returns -5, and das giving 3 returns 0.
    /// </summary>
    internal static unsafe int ReadFieldString(jf* t, mgnstring_t* rval)
    {
        int retVal;

        retVal = das((belnotiaBCUdsFieldRW*)t);

        if (retVal < 0)
        {
            return retVal;
        }

        // Appends to rval without clearing it first, so any text rval already holds stays in
        // front.
        AppendString(rval, (mgnstring_t*)((int)t + 12));
        retVal = 0;

        return retVal;
    }


    internal static unsafe void ReleaseJgEntry(jg* t)
    {
        bzt(t);
    }


    /// <summary>
    /// Same status handling as ReadFieldString, but on success the int at offset 12 of the field is
    /// copied into *rval. Any nonnegative status, including a positive one, is reported as 0.
    /// </summary>
    internal static unsafe int ReadFieldInt(VariantHolderPtr* t, int* rval)
    {
        int retVal;

        retVal = das((belnotiaBCUdsFieldRW*)t);

        if (retVal < 0)
        {
            return retVal;
        }

        *rval = *((int*)((int)t + 12));
        retVal = 0;

        return retVal;
    }


    /// <summary>
    /// Same steps as AllocGcHandle for a UdsContextHandle: a GCHandle with a null target is
    /// allocated, and its value, narrowed to int, is written into the first four bytes.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe UdsContextHandle* AllocJiHandle(UdsContextHandle* t)
    {
        IntPtr localHandle;

        localHandle = (IntPtr)GCHandle.Alloc(null);
        *((int*)(t)) = (int)localHandle.ToPointer();

        return t;
    }

}
