/*
 * Wraps a native network synchronization context and exposes managed events for conflicts,
 * pre-sync checks and per-record progress. Start checks that the context pointer and both
 * contexts' native handles exist before starting the native sync, and Complete ends it with or
 * without commit. Each public Raise method forwards to a protected raise_ helper. The helper
 * copies the event into a local and invokes it, or returns a fixed default when nothing is
 * subscribed.
 */
using System;
using NavigationData;
using System.Runtime.InteropServices;

namespace NavigationData
{
    public partial class belnotiaCUdsNetSynchronization : IDisposable
    {
        /// <summary>
        /// Each value is a single bit, so the options combine with bitwise OR, e.g.
        /// UdsSynchWayPoint | UdsSynchRoute = 6.
        /// </summary>
        public static uint UdsSynchDelete = 1u;
        public static uint UdsSynchWayPoint = 2u;
        public static uint UdsSynchRoute = 4u;
        public static uint UdsSynchTrack = 8u;
        public static uint UdsSynchGeoCache = 32u;
        public static uint UdsSynchMultimedia = 64u;
        public static uint UdsSynchPOI = 256u;
        public static uint UdsSynchContact = 512u;
        public static uint UdsSynchMultimediaAsIs = 1024u;

        /// <summary>
        /// Start and Complete throw pelneRaException(-65537) while this pointer is null.
        /// </summary>
        private unsafe belnotiaCUdsNetSynchCtxt* m_pNetSynchCtxt;

        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool belnotiaBeforeSyncObject(pelneRaObjectBaseRoot obj, belnotiaNetSyncDirection direction);

        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool belnotiaProgressHandler(pelneRaObjectBaseRoot obj, belnotiaNetSyncDirection direction, uint syncRecords, uint allRecords);

        /// <summary>
        /// The handler returns which version wins when the desktop and device objects conflict for
        /// the given direction.
        /// </summary>
        public delegate belnotiaNetConflictResolution belnotiaSyncOnConflictHandler(
            belnotiaNetSyncDirection direction,
            pelneRaObjectBaseRoot desktop,
            pelneRaObjectBaseRoot device);

        public event belnotiaSyncOnConflictHandler OnConflict;
        public event belnotiaBeforeSyncObject BeforeSync;
        public event belnotiaProgressHandler OnRecordComplete;

        public unsafe void Start(pelneRaContext pcCtxt, pelneRaContext unitCtxt)
        {
            if (m_pNetSynchCtxt == null)
            {
                throw new pelneRaException(-65537);
            }
            
            // A null native context from either argument aborts with -65582 before the native
            // start is attempted.
            belnotiaCUdsContext* cCtx = pcCtxt.UDS();

            if (cCtx == null)
            {
                throw new pelneRaException(-65582);
            }

            belnotiaCUdsContext* PNCtx = unitCtxt.UDS();

            if (PNCtx == null)
            {
                throw new pelneRaException(-65582);
            }

            // A false result from the native start throws the same exception as a missing
            // synchronization context.
            if (!NativeMethods.udsNetSyncStart((belnotiaCUdsSynchCtxt*)m_pNetSynchCtxt, cCtx, PNCtx))
            {
                throw new pelneRaException(-65537);
            }
        }
        public unsafe void Complete([MarshalAs(UnmanagedType.U1)]bool bCommit)
        {
            if (m_pNetSynchCtxt == null)
            {
                throw new pelneRaException(-65537);
            }

            // A full garbage collection is forced after every completion, whether or not bCommit
            // is set.
            NativeMethods.udsNetSyncComplete((belnotiaCUdsSynchCtxt*)m_pNetSynchCtxt, bCommit); System.GC.Collect();
        }

        protected belnotiaNetConflictResolution raise_OnConflict(
            belnotiaNetSyncDirection value0,
            pelneRaObjectBaseRoot value1,
            pelneRaObjectBaseRoot value2)
        {
            belnotiaSyncOnConflictHandler OnConflictLocal = null;

            // Reading the event into a local first means an unsubscribe on another thread cannot
            // null it between the check and the call.
            OnConflictLocal = OnConflict;
            if (OnConflictLocal != null)
            {
                // With several subscribers, only the last handler's return value comes back, as
                // with any multicast delegate.
                return OnConflictLocal(value0, value1, value2);
            }
            else
            {
                // With no subscriber, conflicts resolve to CR_SOURCE.
                return belnotiaNetConflictResolution.CR_SOURCE;
            }
        }
        public belnotiaNetConflictResolution RaiseConflict(
            belnotiaNetSyncDirection direction,
            pelneRaObjectBaseRoot desktop,
            pelneRaObjectBaseRoot device)
        {
            return raise_OnConflict(direction, desktop, device);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        protected bool raise_BeforeSync(pelneRaObjectBaseRoot value0, belnotiaNetSyncDirection value1)
        {
            belnotiaBeforeSyncObject syncObj = null;

            syncObj = BeforeSync;
            if (syncObj != null)
            {
                return syncObj(value0, value1);
            }
            else
            {
                // With no subscriber, the result is false.
                return false;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RaiseBeforeSyncObject(
            pelneRaObjectBaseRoot obj,
            belnotiaNetSyncDirection direction)
        {
            // The method adds nothing beyond the protected helper, which copies BeforeSync into a
            // local before calling it.
            return raise_BeforeSync(obj, direction);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool raise_OnRecordComplete(
            pelneRaObjectBaseRoot value0,
            belnotiaNetSyncDirection value1,
            uint value2,
            uint value3)
        {
            belnotiaProgressHandler OnProgress = null;

            OnProgress = OnRecordComplete;
            if (OnProgress != null)
            {
                // The counts are passed through unchanged. For example, syncRecords 3 and
                // allRecords 10 reach every handler as 3 and 10.
                return OnProgress(value0, value1, value2, value3);
            }
            else
            {
                // With no progress subscriber, the result is false.
                return false;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RaiseProgress(
            pelneRaObjectBaseRoot obj,
            belnotiaNetSyncDirection direction,
            uint syncRecords,
            uint allRecords)
        {
            return raise_OnRecordComplete(obj, direction, syncRecords, allRecords);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]Boolean b)
        {
            if (b)
            {
                Free();
            }
            else
            {
                Free();
            }
        }

        public void Dispose()
        {
            Dispose(true);

            // Once the resources are released, the finalizer is suppressed so it does not run
            // again for this object.
            GC.SuppressFinalize(this);
        }

    }
}
