// The native half of the user-data store, written in managed code behind the signatures that the
// wrappers and the decompiled Module1 call. Every native object is an unmanaged block whose first
// pointer-sized slot holds the GCHandle of the managed object behind it (record, collection,
// context, string); the store itself is a file of records keyed by OID.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using NavigationData;

/// <summary>A record as the store keeps it.</summary>
[Serializable]
internal class UdsRow
{
  public int Type;
  public Dictionary<string, object> Fields = new Dictionary<string, object>();
}

/// <summary>The contents of a store file.</summary>
[Serializable]
internal class UdsData
{
  public uint NextOid = 1;
  public SortedDictionary<uint, UdsRow> Rows = new SortedDictionary<uint, UdsRow>();
}

/// <summary>An open store: the file it lives in, its records, and the state saved by BeginTrans.</summary>
internal class UdsStore
{
  public string Path;
  public UdsData Data;
  public byte[] Saved;

  public static byte[] Serialize(UdsData data)
  {
    MemoryStream stream = new MemoryStream();
    new BinaryFormatter().Serialize(stream, data);
    return stream.ToArray();
  }

  public static UdsData Deserialize(byte[] bytes)
  {
    return (UdsData)new BinaryFormatter().Deserialize(new MemoryStream(bytes));
  }

  /// <summary>Writes the records to the file unless a transaction holds them back.</summary>
  public void Save()
  {
    if (this.Saved == null)
    {
      File.WriteAllBytes(this.Path, Serialize(this.Data));
    }
  }
}

/// <summary>A record object: the record's fields as this object holds them, bound to a store.</summary>
internal class UdsRecord
{
  public UdsStore Store;
  public int Type;
  public uint Oid;
  public Dictionary<string, object> Fields = new Dictionary<string, object>();
}

/// <summary>A collection (cursor) over the records of one type, and the object of its current record.</summary>
internal class UdsCursor
{
  public UdsStore Store;
  public int Type;
  public List<uint> Oids = new List<uint>();
  public int Position = -1;
  public IntPtr Current;
}

internal partial class Module1
{
  /// <summary>Allocates a zeroed native block whose first slot holds a GCHandle of target.</summary>
  internal static unsafe void* NewBlock(object target, int size)
  {
    IntPtr block = Marshal.AllocHGlobal(size);
    for (int i = 0; i < size; i++)
    {
      ((byte*)block)[i] = 0;
    }
    if (target != null)
    {
      *(IntPtr*)block = GCHandle.ToIntPtr(GCHandle.Alloc(target));
    }
    return (void*)block;
  }

  /// <summary>The managed object behind a native block, or null.</summary>
  internal static unsafe object Target(void* p)
  {
    return (p == null || *(IntPtr*)p == IntPtr.Zero) ? null : GCHandle.FromIntPtr(*(IntPtr*)p).Target;
  }

  /// <summary>operator delete: releases the block and the handle in its first slot.</summary>
  internal static unsafe void delete(void* p)
  {
    if (p != null)
    {
      if (*(IntPtr*)p != IntPtr.Zero)
      {
        GCHandle.FromIntPtr(*(IntPtr*)p).Free();
      }
      Marshal.FreeHGlobal((IntPtr)p);
    }
  }

  /// <summary>The text of a native string (std::wstring), created empty on first use.</summary>
  internal static unsafe StringBuilder UdsString(mgnstring_t* s)
  {
    if (*(IntPtr*)s == IntPtr.Zero)
    {
      *(IntPtr*)s = GCHandle.ToIntPtr(GCHandle.Alloc(new StringBuilder()));
    }
    return (StringBuilder)Target(s);
  }

  /// <summary>The library of the native code that this part does not hold.</summary>
  internal const string NativeLibrary = "NavigationDataNative";

  /// <summary>operator new of a native object whose constructor runs separately.</summary>
  internal static unsafe T* New<T>() where T : unmanaged
  {
    return (T*)NewBlock(null, Math.Max(sizeof(T), sizeof(nint)));
  }

  /// <summary>~belnotiaBCObject: a record object holds nothing beyond its block, which delete frees.</summary>
  internal static unsafe void dhw(belnotiaBCObject* obj)
  {
  }

  /// <summary>~belnotiaCUdsContext: the store lives in the block's handle, which delete frees.</summary>
  internal static unsafe void dui(belnotiaCUdsContext* ctxt)
  {
  }

  /// <summary>~belnotiaBCUdsCollectionRW: frees the object of the current record.</summary>
  internal static unsafe void dhv(belnotiaBCUdsCollectionRW* coll)
  {
    UdsCursor cursor = (UdsCursor)Target(coll);
    if (cursor != null)
    {
      delete((void*)cursor.Current);
    }
  }

  internal static unsafe void* GetCurrentThread()
  {
    // The pseudo handle of the calling thread.
    return (void*)(-2);
  }

  /// <summary>The Win32 priority of the calling thread: -2 (lowest) to 2 (highest).</summary>
  internal static unsafe int GetThreadPriority(void* thread)
  {
    return (int)Thread.CurrentThread.Priority - 2;
  }

  internal static uint GetCurrentThreadId()
  {
    return (uint)Thread.CurrentThread.ManagedThreadId;
  }

  internal static void manageUDSException(int status)
  {
    throw new pelneRaException(status);
  }

  /// <summary>
  /// Opens the store that lives in the file strDbName of the folder strCatalog. The context block
  /// holds the store, then the pointer of its UDS context, which is the block itself.
  /// </summary>
  internal static unsafe belnotiaCUdsContext* OpenUdsContext(string strCatalog, string strDbName)
  {
    UdsStore store = new UdsStore { Path = Path.Combine(strCatalog, strDbName) };
    store.Data = File.Exists(store.Path) ? UdsStore.Deserialize(File.ReadAllBytes(store.Path)) : new UdsData();
    return NewContext(store);
  }

  internal static unsafe belnotiaCUdsContext* NewContext(object store)
  {
    void** ctxt = (void**)NewBlock(store, 2 * sizeof(nint));
    ctxt[1] = ctxt;
    return (belnotiaCUdsContext*)ctxt;
  }

  /// <summary>The open store of a context; -65582 when the context has none.</summary>
  internal static unsafe UdsStore Store(void* ctxt)
  {
    UdsStore store = (UdsStore)Target(ctxt);
    if (store == null)
    {
      manageUDSException(-65582);
    }
    return store;
  }

  internal static unsafe int cs_belnotiaCUdsContext_Begin(belnotiaBCUdsContext* ctxt)
  {
    UdsStore store = Store(ctxt);
    store.Saved = UdsStore.Serialize(store.Data);
    return 0;
  }

  internal static unsafe int cs_belnotiaCUdsContext_Commit(belnotiaBCUdsContext* ctxt)
  {
    UdsStore store = Store(ctxt);
    store.Saved = null;
    store.Save();
    return 0;
  }

  /// <summary>Restores the records saved by BeginTrans; OIDs given out since are not given again.</summary>
  internal static unsafe int cs_belnotiaCUdsContext_Abort(belnotiaBCUdsContext* ctxt)
  {
    UdsStore store = Store(ctxt);
    if (store.Saved != null)
    {
      uint nextOid = store.Data.NextOid;
      store.Data = UdsStore.Deserialize(store.Saved);
      store.Data.NextOid = nextOid;
      store.Saved = null;
    }
    return 0;
  }

  internal static unsafe bool cs_belnotiaCUdsContext_IsInTransaction(belnotiaBCUdsContext* ctxt)
  {
    return Store(ctxt).Saved != null;
  }

  internal static unsafe bool cs_belnotiaCUdsContext_Opened(belnotiaBCUdsContext* ctxt)
  {
    return Target(ctxt) != null;
  }

  internal static unsafe void cs_belnotiaCUdsContext_Flush(belnotiaBCUdsContext* ctxt)
  {
    Store(ctxt).Save();
  }

  /// <summary>Closes the store; what a transaction has not committed is lost.</summary>
  internal static unsafe void cs_belnotiaCUdsContext_UDSTerminate(belnotiaBCUdsContext* ctxt)
  {
    if (Target(ctxt) != null)
    {
      Store(ctxt).Save();
      GCHandle.FromIntPtr(*(IntPtr*)ctxt).Free();
      *(IntPtr*)ctxt = IntPtr.Zero;
    }
  }

  /// <summary>A new, unsaved record (OID 0) of the given type in the context's store.</summary>
  internal static unsafe void* CreateRecord(belnotiaCUdsContext* ctxt, int type)
  {
    return NewBlock(new UdsRecord { Store = Store(ctxt), Type = type }, sizeof(nint));
  }

  /// <summary>Another object of the same record, or null.</summary>
  internal static unsafe void* ShareRecord(belnotiaCUDSRecord* rec)
  {
    return rec == null ? null : NewBlock(Target(rec), sizeof(nint));
  }

  /// <summary>The record behind an object; -65563 when the object holds none.</summary>
  internal static unsafe UdsRecord Record(void* rec)
  {
    UdsRecord record = (UdsRecord)Target(rec);
    if (record == null)
    {
      manageUDSException(-65563);
    }
    return record;
  }

  internal static UdsRecord Load(UdsStore store, uint oid)
  {
    UdsRow row = store.Data.Rows[oid];
    return new UdsRecord { Store = store, Type = row.Type, Oid = oid, Fields = new Dictionary<string, object>(row.Fields) };
  }

  /// <summary>Stores the record, giving it an OID on its first write.</summary>
  internal static unsafe void WriteRecord(belnotiaCUDSRecord* rec)
  {
    UdsRecord record = Record(rec);
    if (record.Oid == 0)
    {
      record.Oid = record.Store.Data.NextOid++;
    }
    record.Store.Data.Rows[record.Oid] = new UdsRow { Type = record.Type, Fields = new Dictionary<string, object>(record.Fields) };
    record.Store.Save();
  }

  internal static unsafe void DeleteRecord(belnotiaCUDSRecord* rec)
  {
    UdsRecord record = Record(rec);
    record.Store.Data.Rows.Remove(record.Oid);
    record.Store.Save();
  }

  /// <summary>The record of an object (the object's block itself), or null when it holds none.</summary>
  internal static unsafe belnotiaCUDSRecord* belnotiaGetUDSPtr(belnotiaBCObject* obj)
  {
    return Target(obj) == null ? null : (belnotiaCUDSRecord*)obj;
  }

  internal static unsafe int belnotiaCUDSRecord_GetOID(belnotiaCUDSRecord* rec)
  {
    return (int)Record(rec).Oid;
  }

  /// <summary>A written record that the store no longer holds.</summary>
  internal static unsafe bool belnotiaCUDSRecord_isDeleted(belnotiaCUDSRecord* rec)
  {
    UdsRecord record = Record(rec);
    return record.Oid != 0 && !record.Store.Data.Rows.ContainsKey(record.Oid);
  }

  /// <summary>An object that holds no record, such as an unset link.</summary>
  internal static unsafe bool IsObjectNull(belnotiaBCObject* obj)
  {
    return Target(obj) == null;
  }

  /// <summary>0 when the record is stored in the collection of the given type, 1 when not.</summary>
  internal static unsafe int UDSIsObjectInCollection(belnotiaCUDSRecord* rec, int collType, bool bAvoidTransition)
  {
    UdsRecord record = (UdsRecord)Target(rec);
    return record != null && record.Type == collType && record.Store.Data.Rows.ContainsKey(record.Oid) ? 0 : 1;
  }

  /// <summary>
  /// The object of the record linked under name, made by make from a temporary block; the object
  /// holds no record when the link is unset or its record is gone.
  /// </summary>
  internal static unsafe T GetLink<T>(belnotiaCUDSRecord* rec, string name, Func<IntPtr, T> make)
  {
    UdsRecord record = Record(rec);
    object oid;
    UdsRecord linked = null;
    if (record.Fields.TryGetValue(name, out oid) && oid != null && record.Store.Data.Rows.ContainsKey((uint)oid))
    {
      linked = Load(record.Store, (uint)oid);
    }
    void* block = NewBlock(linked, sizeof(nint));
    try
    {
      return make((IntPtr)block);
    }
    finally
    {
      delete(block);
    }
  }

  internal static unsafe void SetLink(belnotiaCUDSRecord* rec, string name, belnotiaCUDSRecord* value)
  {
    UdsRecord linked = (UdsRecord)Target(value);
    Record(rec).Fields[name] = linked == null ? null : (object)linked.Oid;
  }

  /// <summary>A link to a record of any type: the wrapper's type is kept beside the OID.</summary>
  internal static unsafe pelneRaObjectBaseRoot GetObjectLink(belnotiaCUDSRecord* rec, string name)
  {
    object type;
    if (!Record(rec).Fields.TryGetValue(name + "Type", out type) || type == null)
    {
      return null;
    }
    pelneRaObjectBaseRoot obj = (pelneRaObjectBaseRoot)Activator.CreateInstance(Type.GetType((string)type));
    return GetLink(rec, name, p =>
    {
      obj.Assign((belnotiaCUDSRecord*)p);
      return obj;
    });
  }

  internal static unsafe void SetObjectLink(belnotiaCUDSRecord* rec, string name, pelneRaObjectBaseRoot value)
  {
    SetLink(rec, name, value == null ? null : value.GetRecord());
    Record(rec).Fields[name + "Type"] = value == null ? null : value.GetType().AssemblyQualifiedName;
  }

  /// <summary>The constructor of every collection: a cursor over the records of one type.</summary>
  internal static unsafe void InitCollection(belnotiaBCUdsCollectionRW* coll, belnotiaCUDSContext* ctxt, int type)
  {
    *(IntPtr*)coll = GCHandle.ToIntPtr(GCHandle.Alloc(new UdsCursor { Store = Store(ctxt), Type = type }));
    belnotiaBCUdsCollectionRW_ResetEnum(coll);
  }

  /// <summary>Goes back before the first record, taking the records the store holds now.</summary>
  internal static unsafe void belnotiaBCUdsCollectionRW_ResetEnum(belnotiaBCUdsCollectionRW* coll)
  {
    UdsCursor cursor = (UdsCursor)Target(coll);
    cursor.Oids.Clear();
    foreach (KeyValuePair<uint, UdsRow> row in cursor.Store.Data.Rows)
    {
      if (row.Value.Type == cursor.Type)
      {
        cursor.Oids.Add(row.Key);
      }
    }
    cursor.Position = -1;
  }

  /// <summary>Steps to the next record still stored: 0 on a record, 1 at the end.</summary>
  internal static unsafe int belnotiaBCUdsCollectionRW_Next(belnotiaBCUdsCollectionRW* coll)
  {
    UdsCursor cursor = (UdsCursor)Target(coll);
    do
    {
      cursor.Position++;
    }
    while (cursor.Position < cursor.Oids.Count && !cursor.Store.Data.Rows.ContainsKey(cursor.Oids[cursor.Position]));
    return cursor.Position < cursor.Oids.Count ? 0 : 1;
  }

  /// <summary>The object of the current record, owned by the collection until the next call.</summary>
  internal static unsafe void* CollectionCurrent(belnotiaBCUdsCollectionRW* coll)
  {
    UdsCursor cursor = (UdsCursor)Target(coll);
    delete((void*)cursor.Current);
    cursor.Current = (IntPtr)NewBlock(Load(cursor.Store, cursor.Oids[cursor.Position]), sizeof(nint));
    return (void*)cursor.Current;
  }

  internal static unsafe void CreateAddressBookList(ea* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1022());
  }

  internal static unsafe void CreateAddressList(dz* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1007());
  }

  internal static unsafe void CreateAddressGroupList(eb* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1023());
  }

  internal static unsafe void CreateAdventureChainList(ed* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1028());
  }

  internal static unsafe void CreateAdventureList(ec* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1026());
  }

  internal static unsafe void CreateAdventureDiaryList(CollectionSlot01* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1027());
  }

  internal static unsafe void InitAlertsCollection(CollectionSlot02* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1010());
  }

  internal static unsafe void InitCategoryCollection(CollectionSlot03* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1008());
  }

  internal static unsafe void InitContactCollection(CollectionSlot04* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1024());
  }

  internal static unsafe void InitDestinationHistoryCollection(CollectionSlot06* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1031());
  }

  internal static unsafe void InitDestinationCollection(CollectionSlot05* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1030());
  }

  internal static unsafe void InitDirectionsCollection(CollectionSlot07* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1021());
  }

  internal static unsafe void InitEnumerableCollection(CollectionSlot10* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1012());
  }

  internal static unsafe void InitGeoCacheAttributeCollection(CollectionSlot09* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1014());
  }

  internal static unsafe void InitGeoCacheCollection(CollectionSlot08* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1011());
  }

  internal static unsafe void CreateGeoCacheOwnerList(CollectionSlot11* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1033());
  }

  internal static unsafe void CreateGeoPointList(CollectionSlot12* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1003());
  }

  internal static unsafe void CreateGpsFixList(CollectionSlot13* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1002());
  }

  internal static unsafe void CreateIconsList(CollectionSlot14* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1009());
  }

  internal static unsafe void CreateMultiMediaList(CollectionSlot15* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1025());
  }

  internal static unsafe void CreatePoiList(CollectionSlot17* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1006());
  }

  internal static unsafe void CreatePartnershipList(CollectionSlot16* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1004());
  }

  internal static unsafe void CreateRouteList(CollectionSlot18* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1015());
  }

  internal static unsafe void CreateRouteSegmentList(CollectionSlot19* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1016());
  }

  internal static unsafe void CreateSavedRouteCollection(CollectionSlot20* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1032());
  }

  internal static unsafe void CreateSynchLogCollection(CollectionSlot21* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1029());
  }

  internal static unsafe void CreateTagCollection(CollectionSlot22* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1001());
  }

  internal static unsafe void CreateTrackCollection(CollectionSlot23* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1017());
  }

  internal static unsafe void CreateTrackPointCollection(CollectionSlot24* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1019());
  }

  internal static unsafe void CreateTrackSegmentCollection(CollectionSlot25* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1018());
  }

  internal static unsafe void CreateTravelBugCollection(CollectionSlot26* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1013());
  }

  internal static unsafe void CreateViaPointCollection(CollectionSlot27* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1020());
  }

  internal static unsafe void CreateWayPointCollection(CollectionSlot28* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1005());
  }

  // The C runtime's start-up state of a mixed-mode module.
  internal static uint __native_dllmain_reason = uint.MaxValue;
  internal static uint __native_vcclrit_reason = uint.MaxValue;
  internal static __enative_startup_state __native_startup_state;
  internal static c.Progress.State si;
  internal static c.Progress.State sd;
  internal static c.Progress.State sl;
  internal static c.Progress.State ry;
  internal static bool sa;
  internal static bool sn;
  internal static bool sp;
  internal static bool sy;
  internal static bool so;
  internal static int rv;
  internal static int sf;
  internal static int sq;
  internal static unsafe delegate*<void>* tf;
  internal static unsafe delegate*<void>* tg;
  internal static uint te;
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;
  internal static unsafe delegate*<void>* __onexitend_app_domain;
  internal static uint __exit_list_size_app_domain;

  internal enum __enative_startup_state
  {
    __uninitialized,
    __initializing,
    __initialized
  }

  // The native code that this part does not hold: the C runtime, copies, variants, single lists,
  // queries and synchronization, reached by no job of the store itself.
  [DllImport(NativeLibrary)]
  internal static extern void bcz();

  [DllImport(NativeLibrary)]
  internal static extern unsafe int _atexit_m_appdomain(delegate*<void> p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void* GetSingleList(belnotiaCUDSRecord* p0, string p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe NativeFilterHost* CreateFilterHost(pelneRaFilterBase p0, Type p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void GetHostFilter(NativeFilterHost* p0, belnotiaCUDSRecordFilter** p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void DeleteFilterHost(NativeFilterHost* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe object GetQueryParameter(belnotiaCUdsQuery* p0, string p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void SetQueryParameter(belnotiaCUdsQuery* p0, string p1, object p2);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void DeleteQuery(belnotiaCUdsQuery* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void DestroyGpsFix(belnotiaGpsFix_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cs_belnotiaCUdsContext_ReleaseHandler(belnotiaBCUdsContext* p0, belnotiaBCUdsEventHandler* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void _app_exit_callback();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void _atexit_m_appdomain(void* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void _cexit();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void* _encode_pointer(void* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void _exit_callback();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void _invalid_parameter_noinfo();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void AssignBaseObject(belnotiaBCObject* p0, belnotiaBCObject* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void AssignCollection(belnotiaBCUdsCollectionRW* p0, belnotiaBCUdsCollectionRW* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void AssignGeoBase(GeoObjectBase* p0, GeoObjectBase* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe bool bbo();

  [DllImport(NativeLibrary)]
  internal static extern unsafe bool bbp();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bbs();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bcg(c.LanguageSupport* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bcj();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bcu();

  [DllImport(NativeLibrary)]
  internal static extern unsafe bool bcv();

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bdh(c.m* p0, object p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bdz(pelneRaEventHandler* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void belnotiaBCUdsSingleList_Checkpoint(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void belnotiaBCUdsSingleList_Reset(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe NativeContext* bmq(NativeContext* p0, belnotiaCUDSContext* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bmu(VariantPtr* p0, double p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bmu(VariantPtr* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bmu(VariantPtr* p0, bool p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bmu(VariantPtr* p0, _FILETIME p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bmu(VariantPtr* p0, _CEGUID p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsc(RecordSlot01* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsf(jo* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsh(RecordSlot02* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsk(RecordSlot03* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsn(RecordSlot04* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsq(RecordSlot05* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bst(jt* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsv(RecordSlot06* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bsy(RecordSlot07* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btb(RecordSlot08* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bte(RecordSlot09* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bth(RecordSlot10* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btk(RecordSlot11* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btn(ka* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btp(kb* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btr(RecordSlot12* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btu(RecordSlot13* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btx(ke* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void btz(RecordSlot14* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void buc(kg* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bue(RecordSlot15* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void buh(RecordSlot16* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void buk(RecordSlot17* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bun(RecordSlot18* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void buq(kl* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bus(km* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void buu(RecordSlot19* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bux(RecordSlot20* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bva(kp* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvc(RecordSlot21* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvf(kr* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvh(RecordSlot22* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvk(RecordSlot23* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvn(ku* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvp(kv* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvr(kw* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bvt(kx* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bzp(RowsetHandle* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bzr(je* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe la* bzs(la* p0, belnotiaCListCheckpoint* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bzt(jg* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void bzv(jj* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int CheckRecord(belnotiaCUDSRecord* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cja(VariantPtr* p0, VariantPtr* p1, bool p2);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int ClearSingleList(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ushort cmj(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe short cmk(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe double cml(belnotiaCEdbVarData* p0, double p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe float cmm(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe byte cmn(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe sbyte cmo(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int CompareSingleListNode(belnotiaBCUdsSingleList* p0, belnotiaBCUdsSingleList* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void coo(belnotiaCEdbVarData* p0, float p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cop(belnotiaCEdbVarData* p0, uint p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void CopyUdsRoot(belnotiaCUdsRoot* p0, belnotiaCUdsRoot* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void coq(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cor(belnotiaCEdbVarData* p0, ushort p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cos(belnotiaCEdbVarData* p0, short p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int CountSingleListEntries(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cqf(belnotiaCEdbVarData* p0, byte p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cqg(belnotiaCEdbVarData* p0, sbyte p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cqx(belnotiaCEdbVarData* p0, double p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int crb(belnotiaCEdbVarData* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void crq(VariantPtr* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void crz(jh* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void csa(belnotiaCUdsTrack* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void ctl(jf* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void ctu(JcHandle* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cub(RecordBase* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cva(std.StdContainerBase* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe NodePtrB* cvd(NodePtrB* p0, NodeRefB* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe NodePtrA* cvo(NodePtrA* p0, NodeRefA* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe belnotiaCConflictItem** cvs(std.StdIteratorB* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cvv(std.StdIteratorB* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ListNodePtrA* cwx(ListNodePtrA* p0, ListNodeRefA* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ListNodePtrB* cwz(ListNodePtrB* p0, ListNodeRefB* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe RecordBase* cxd(RecordBase* p0, belnotiaCUDSRecord* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe bool cxw(VariantPtr* p0, ushort* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cyn(string p0, Exception p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cyp(Exception p0, Exception p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void cyq(EventHandler p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void* czq(int p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dac(belnotiaBCUdsCollectionRW* p0, belnotiaBCUdsCollectionRW* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dae(belnotiaBCObject* p0, belnotiaBCObject* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void daf(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dal(belnotiaViaPointType_t* p0, belnotiaViaPointType_t* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dam(belnotiaSavedRouteType_t* p0, belnotiaSavedRouteType_t* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dan(belnotiaGpsFix_t* p0, belnotiaGpsFix_t* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dao(belnotiaCategoryType_t* p0, belnotiaCategoryType_t* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int das(belnotiaBCUdsFieldRW* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void DestroyCategoryType(belnotiaCategoryType_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void DestroySavedRouteType(belnotiaSavedRouteType_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void DestroyViaPointType(belnotiaViaPointType_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dhs(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void dhu(belnotiaCUdsTrackPoint* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ushort* dtz(mgnstring_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void duz(std.exception* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ushort* dvk(mgnstring_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe sbyte* dxn(std.StdPgHandle* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int FindSingleListEntry(belnotiaBCUdsSingleList* p0, belnotiaCUDSRecord* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int GetSingleListLength(belnotiaBCUdsSingleList* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void* GetVariantObject(VariantPtr* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int InsertSingleListEntry(belnotiaBCUdsSingleList* p0, belnotiaCUDSRecord* p1, bool p2);

  [DllImport(NativeLibrary)]
  internal static extern unsafe bool Parse(belnotiaCUdsQuery* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void ReleaseTrack(belnotiaCUdsTrack* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int RemoveSingleListEntry(belnotiaBCUdsSingleList* p0, belnotiaCUDSRecord* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int ResizeSingleList(belnotiaBCUdsSingleList* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void RevertFilter(belnotiaCUdsQuery* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void SetPivot(belnotiaCUdsQuery* p0, belnotiaCUdsPivot* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe sbyte* strcpy(sbyte* p0, sbyte* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe uint strlen(sbyte* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

  [DllImport(NativeLibrary)]
  internal static extern unsafe int TrimSingleList(belnotiaBCUdsSingleList* p0, int p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ushort* wcscpy(ushort* p0, ushort* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe uint wcslen(ushort* p0);
}
