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
  // Writes of the record so far; its identity across synchronized stores, and the writes it had
  // at the last synchronization.
  public int Version;
  public string SyncId;
  public int SyncVersion;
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
  public Dictionary<uint, UdsRecord> Pending = new Dictionary<uint, UdsRecord>();
  public List<IntPtr> Handlers = new List<IntPtr>();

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
  public string Link;
  public uint Parent;
  public IntPtr Filter;
}

/// <summary>An ordered child list: the OIDs kept in a field of its owner, the checkpoint, the position.</summary>
internal class UdsList
{
  public UdsRecord Owner;
  public string Name;
  public List<uint> Saved;
  public int Position = -1;
  public IntPtr Current;

  public List<uint> Oids
  {
    get
    {
      object oids;
      if (!this.Owner.Fields.TryGetValue(this.Name, out oids) || oids == null)
      {
        this.Owner.Fields[this.Name] = oids = new List<uint>();
      }
      return (List<uint>)oids;
    }
  }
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

  /// <summary>~belnotiaCUdsTrack: a track record holds nothing beyond its block, which delete frees.</summary>
  internal static unsafe void csa(belnotiaCUdsTrack* track)
  {
    dhw((belnotiaBCObject*)track);
  }

  /// <summary>~belnotiaCUdsTrackPoint: a track point holds nothing beyond its block, which delete frees.</summary>
  internal static unsafe void dhu(belnotiaCUdsTrackPoint* point)
  {
    dhw((belnotiaBCObject*)point);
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
  internal static unsafe belnotiaCUdsContext* OpenUdsContext(string strCatalog, string strDbName, bool bRemote)
  {
    if (bRemote)
    {
      // The unit of the remote API's stand-in: a device path \a\b is the folder a/b in it.
      string unit = Environment.GetEnvironmentVariable("RAPI_UNIT_DIR");
      if (string.IsNullOrEmpty(unit) || !Directory.Exists(unit))
      {
        manageUDSException(-65582);
      }
      strCatalog = Path.Combine(unit, strCatalog.Replace('\\', '/').TrimStart('/'));
    }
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
    UdsRecord pending;
    if (store.Pending.TryGetValue(oid, out pending))
    {
      return pending;
    }
    UdsRow row = store.Data.Rows[oid];
    return new UdsRecord { Store = store, Type = row.Type, Oid = oid, Fields = Copy(row.Fields) };
  }

  /// <summary>A copy of fields whose child lists are copies too.</summary>
  internal static Dictionary<string, object> Copy(Dictionary<string, object> fields)
  {
    Dictionary<string, object> copy = new Dictionary<string, object>(fields);
    foreach (KeyValuePair<string, object> field in fields)
    {
      if (field.Value is List<uint>)
      {
        copy[field.Key] = new List<uint>((List<uint>)field.Value);
      }
    }
    return copy;
  }

  /// <summary>The OID of a record, given out (and the record kept as unwritten) when it has none.</summary>
  internal static uint Reserve(UdsRecord record)
  {
    if (record.Oid == 0)
    {
      record.Oid = record.Store.Data.NextOid++;
      record.Store.Pending[record.Oid] = record;
    }
    return record.Oid;
  }

  /// <summary>Whether one of the fields of from links the record oid, directly or in a child list.</summary>
  internal static bool Links(UdsRecord from, uint oid)
  {
    foreach (object value in from.Fields.Values)
    {
      if ((value is uint && (uint)value == oid) || (value is List<uint> && ((List<uint>)value).Contains(oid)))
      {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Stores the record, giving it an OID on its first write, with every unwritten record linked
  /// to it either way, and theirs in turn.
  /// </summary>
  internal static unsafe void WriteRecord(belnotiaCUDSRecord* rec, pelneRaObjectBaseRoot source)
  {
    UdsRecord first = Record(rec);
    UdsStore store = first.Store;
    Stack<UdsRecord> todo = new Stack<UdsRecord>();
    todo.Push(first);
    Reserve(first);
    while (todo.Count > 0)
    {
      UdsRecord record = todo.Pop();
      UdsRow old;
      store.Data.Rows.TryGetValue(record.Oid, out old);
      store.Data.Rows[record.Oid] = old = new UdsRow { Type = record.Type, Fields = Copy(record.Fields), Version = old == null ? 1 : old.Version + 1, SyncId = old == null ? null : old.SyncId, SyncVersion = old == null ? 0 : old.SyncVersion };
      store.Pending.Remove(record.Oid);
      foreach (UdsRecord pending in new List<UdsRecord>(store.Pending.Values))
      {
        if (!todo.Contains(pending) && (Links(record, pending.Oid) || Links(pending, record.Oid)))
        {
          todo.Push(pending);
        }
      }
    }
    store.Save();
    Notify(store, source);
  }

  internal static unsafe void DeleteRecord(belnotiaCUDSRecord* rec, pelneRaObjectBaseRoot source)
  {
    UdsRecord record = Record(rec);
    record.Store.Data.Rows.Remove(record.Oid);
    record.Store.Save();
    Notify(record.Store, source);
  }

  /// <summary>The event handler of a context on its store; it holds the context weakly.</summary>
  internal static unsafe pelneRaEventHandler* NewEventHandler(pelneRaContextBase context, belnotiaCUdsContext* ctxt)
  {
    IntPtr handler = (IntPtr)NewBlock(null, sizeof(nint));
    *(IntPtr*)handler = GCHandle.ToIntPtr(GCHandle.Alloc(context, GCHandleType.Weak));
    Store(ctxt).Handlers.Add(handler);
    return (pelneRaEventHandler*)handler;
  }

  internal static unsafe void cs_belnotiaCUdsContext_ReleaseHandler(belnotiaBCUdsContext* ctxt, belnotiaBCUdsEventHandler* handler)
  {
    UdsStore store = (UdsStore)Target(ctxt);
    if (store != null)
    {
      store.Handlers.Remove((IntPtr)handler);
    }
  }

  /// <summary>~belnotiaUdsEventHandler: the handle to the context goes with the block.</summary>
  internal static unsafe void bdz(pelneRaEventHandler* handler)
  {
  }

  /// <summary>Tells every context on the store that source was written or deleted.</summary>
  internal static unsafe void Notify(UdsStore store, pelneRaObjectBaseRoot source)
  {
    foreach (IntPtr handler in store.Handlers.ToArray())
    {
      pelneRaContextBase context = (pelneRaContextBase)Target((void*)handler);
      if (context != null)
      {
        context.RaiseNotification(new pelneRaNotification(), source);
      }
    }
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

  /// <summary>A written record that the store no longer holds; an object that holds no record is not deleted.</summary>
  internal static unsafe bool belnotiaCUDSRecord_isDeleted(belnotiaCUDSRecord* rec)
  {
    UdsRecord record = (UdsRecord)Target(rec);
    return record != null && record.Oid != 0 && !record.Store.Data.Rows.ContainsKey(record.Oid) && !record.Store.Pending.ContainsKey(record.Oid);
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
    if (record.Fields.TryGetValue(name, out oid) && oid != null && (record.Store.Data.Rows.ContainsKey((uint)oid) || record.Store.Pending.ContainsKey((uint)oid)))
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
    UdsRecord record = Record(rec);
    UdsRecord linked = (UdsRecord)Target(value);
    Reserve(record);
    record.Fields[name] = linked == null ? null : (object)Reserve(linked);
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

  /// <summary>A scalar field of the record, null when it was never set or set to null.</summary>
  internal static unsafe pelneRaField<T> GetField<T>(belnotiaCUDSRecord* rec, string name)
  {
    object value;
    return Record(rec).Fields.TryGetValue(name, out value) && value != null ? new pelneRaField<T>((T)value) : UDS.Null;
  }

  internal static unsafe void SetField<T>(belnotiaCUDSRecord* rec, string name, pelneRaField<T> value)
  {
    Record(rec).Fields[name] = value.IsNull() ? null : (object)(T)value;
  }

  /// <summary>The object of the record of the given type that links this record under name.</summary>
  internal static unsafe T GetLinking<T>(belnotiaCUDSRecord* rec, int type, string name, Func<IntPtr, T> make)
  {
    UdsRecord record = Record(rec);
    List<UdsRecord> records = new List<UdsRecord>(record.Store.Pending.Values);
    foreach (uint oid in record.Store.Data.Rows.Keys)
    {
      records.Add(Load(record.Store, oid));
    }
    UdsRecord linking = record.Oid == 0 ? null : records.Find(r => r.Type == type && r.Fields.ContainsKey(name) && record.Oid.Equals(r.Fields[name]));
    void* block = NewBlock(linking, sizeof(nint));
    try
    {
      return make((IntPtr)block);
    }
    finally
    {
      delete(block);
    }
  }

  /// <summary>A collection of the stored records of the given type that link this record under name.</summary>
  internal static unsafe T* Children<T>(belnotiaCUDSRecord* rec, int type, string name) where T : unmanaged
  {
    UdsRecord record = Record(rec);
    T* coll = New<T>();
    *(IntPtr*)coll = GCHandle.ToIntPtr(GCHandle.Alloc(new UdsCursor { Store = record.Store, Type = type, Link = name, Parent = record.Oid }));
    belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)coll);
    return coll;
  }

  /// <summary>The ordered child list kept in the field name of the record.</summary>
  internal static unsafe void* GetSingleList(belnotiaCUDSRecord* rec, string name)
  {
    return NewBlock(new UdsList { Owner = Record(rec), Name = name }, sizeof(nint));
  }

  /// <summary>~belnotiaBCUdsSingleList: frees the object of the current element.</summary>
  internal static unsafe void dhs(belnotiaBCUdsSingleList* list)
  {
    UdsList target = (UdsList)Target(list);
    if (target != null)
    {
      delete((void*)target.Current);
    }
  }

  internal static unsafe void belnotiaBCUdsSingleList_Reset(belnotiaBCUdsSingleList* list)
  {
    ((UdsList)Target(list)).Position = -1;
  }

  /// <summary>Steps to the next element: 0 on an element, 1 at the end.</summary>
  internal static unsafe int CompareSingleListNode(belnotiaBCUdsSingleList* list, belnotiaBCUdsSingleList* next)
  {
    UdsList target = (UdsList)Target(list);
    target.Position = Math.Min(target.Position + 1, target.Oids.Count);
    return target.Position < target.Oids.Count ? 0 : 1;
  }

  /// <summary>The object of the current element, owned by the list until the next call.</summary>
  internal static unsafe void* SingleListCurrent(belnotiaBCUdsSingleList* list)
  {
    UdsList target = (UdsList)Target(list);
    delete((void*)target.Current);
    target.Current = (IntPtr)NewBlock(Load(target.Owner.Store, target.Oids[target.Position]), sizeof(nint));
    return (void*)target.Current;
  }

  /// <summary>Adds the record at index (the end when -1), or at the end when index is past it.</summary>
  internal static unsafe int AddSingleListEntry(belnotiaBCUdsSingleList* list, belnotiaCUDSRecord* rec, int index)
  {
    UdsList target = (UdsList)Target(list);
    List<uint> oids = target.Oids;
    Reserve(target.Owner);
    oids.Insert(index < 0 || index > oids.Count ? oids.Count : index, Reserve(Record(rec)));
    return 0;
  }

  /// <summary>Insert: before the current element, or at the end when there is none.</summary>
  internal static unsafe int FindSingleListEntry(belnotiaBCUdsSingleList* list, belnotiaCUDSRecord* rec)
  {
    return AddSingleListEntry(list, rec, Math.Max(((UdsList)Target(list)).Position, 0));
  }

  /// <summary>PushFront.</summary>
  internal static unsafe int RemoveSingleListEntry(belnotiaBCUdsSingleList* list, belnotiaCUDSRecord* rec)
  {
    return AddSingleListEntry(list, rec, 0);
  }

  /// <summary>PushBack.</summary>
  internal static unsafe int InsertSingleListEntry(belnotiaBCUdsSingleList* list, belnotiaCUDSRecord* rec, bool bWriteERId)
  {
    return AddSingleListEntry(list, rec, -1);
  }

  /// <summary>Delete: takes the current element out of the list; 1 when there is none.</summary>
  internal static unsafe int CountSingleListEntries(belnotiaBCUdsSingleList* list)
  {
    UdsList target = (UdsList)Target(list);
    if (target.Position < 0 || target.Position >= target.Oids.Count)
    {
      return 1;
    }
    target.Oids.RemoveAt(target.Position--);
    return 0;
  }

  /// <summary>Moves the current element n places towards the front (MoveUp); 1 when it can't.</summary>
  internal static unsafe int ResizeSingleList(belnotiaBCUdsSingleList* list, int n)
  {
    UdsList target = (UdsList)Target(list);
    List<uint> oids = target.Oids;
    int to = target.Position - n;
    if (target.Position < 0 || target.Position >= oids.Count || to < 0 || to >= oids.Count)
    {
      return 1;
    }
    uint oid = oids[target.Position];
    oids.RemoveAt(target.Position);
    oids.Insert(target.Position = to, oid);
    return 0;
  }

  /// <summary>MoveDown: n places towards the end.</summary>
  internal static unsafe int TrimSingleList(belnotiaBCUdsSingleList* list, int n)
  {
    return ResizeSingleList(list, -n);
  }

  internal static unsafe void belnotiaBCUdsSingleList_Checkpoint(belnotiaBCUdsSingleList* list)
  {
    UdsList target = (UdsList)Target(list);
    target.Saved = new List<uint>(target.Oids);
  }

  /// <summary>Confirm: the order stands, the checkpoint is dropped.</summary>
  internal static unsafe int ClearSingleList(belnotiaBCUdsSingleList* list)
  {
    ((UdsList)Target(list)).Saved = null;
    return 0;
  }

  /// <summary>Revert: the order of the last checkpoint comes back; 1 without a checkpoint.</summary>
  internal static unsafe int GetSingleListLength(belnotiaBCUdsSingleList* list)
  {
    UdsList target = (UdsList)Target(list);
    if (target.Saved == null)
    {
      return 1;
    }
    target.Owner.Fields[target.Name] = target.Saved;
    target.Saved = null;
    target.Position = -1;
    return 0;
  }

  /// <summary>
  /// The constructor of every collection: a cursor over the records of one type, which a managed
  /// filter given as a parameter of the query lets through, skips or stops at.
  /// </summary>
  internal static unsafe void InitCollection(belnotiaBCUdsCollectionRW* coll, belnotiaCUDSContext* ctxt, int type, belnotiaBCUdsQuery* query)
  {
    UdsCursor cursor = new UdsCursor { Store = Store(ctxt), Type = type };
    if (query != null)
    {
      foreach (object value in ((Dictionary<string, object>)Target(query)).Values)
      {
        if (value is pelneRaFilterBase)
        {
          belnotiaCUDSRecordFilter* filter;
          ((pelneRaFilterBase)value).GetFilter(&filter);
          cursor.Filter = (IntPtr)filter;
        }
      }
    }
    *(IntPtr*)coll = GCHandle.ToIntPtr(GCHandle.Alloc(cursor));
    belnotiaBCUdsCollectionRW_ResetEnum(coll);
  }

  /// <summary>Goes back before the first record, taking the records the store holds now.</summary>
  internal static unsafe void belnotiaBCUdsCollectionRW_ResetEnum(belnotiaBCUdsCollectionRW* coll)
  {
    UdsCursor cursor = (UdsCursor)Target(coll);
    cursor.Oids.Clear();
    foreach (KeyValuePair<uint, UdsRow> row in cursor.Store.Data.Rows)
    {
      object parent;
      if (row.Value.Type == cursor.Type && (cursor.Link == null || (row.Value.Fields.TryGetValue(cursor.Link, out parent) && parent is uint && (uint)parent == cursor.Parent)))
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
    int status = 100020;
    while (status == 100020)
    {
      do
      {
        cursor.Position++;
      }
      while (cursor.Position < cursor.Oids.Count && !cursor.Store.Data.Rows.ContainsKey(cursor.Oids[cursor.Position]));
      if (cursor.Position >= cursor.Oids.Count)
      {
        return 1;
      }
      status = cursor.Filter == IntPtr.Zero ? 0 : ApplyRecordFilter((dv*)cursor.Filter, (belnotiaCUDSRecord*)CollectionCurrent(coll));
    }
    if (status == 100021)
    {
      cursor.Position = cursor.Oids.Count;
      return 1;
    }
    return 0;
  }

  /// <summary>The record types that the synchronization flags select.</summary>
  internal static readonly Dictionary<uint, Type> SyncTypes = new Dictionary<uint, Type>
  {
    { belnotiaCUdsNetSynchronization.UdsSynchWayPoint, typeof(NavigationData.belnotiaCUdsWayPoint) },
    { belnotiaCUdsNetSynchronization.UdsSynchRoute, typeof(NavigationData.belnotiaCUdsRoute) },
    { belnotiaCUdsNetSynchronization.UdsSynchTrack, typeof(NavigationData.mgnCUdsTrack) },
    { belnotiaCUdsNetSynchronization.UdsSynchGeoCache, typeof(NavigationData.belnotiaCUdsGeoCache) },
    { belnotiaCUdsNetSynchronization.UdsSynchMultimedia, typeof(NavigationData.belnotiaCUdsMultiMedia) },
    { belnotiaCUdsNetSynchronization.UdsSynchPOI, typeof(PointOfInterest) },
    { belnotiaCUdsNetSynchronization.UdsSynchContact, typeof(NavigationData.belnotiaCUdsContact) },
  };

  /// <summary>The object of a stored record, of the given wrapper type.</summary>
  internal static unsafe pelneRaObjectBaseRoot Wrap(Type type, UdsStore store, uint oid)
  {
    pelneRaObjectBaseRoot obj = (pelneRaObjectBaseRoot)Activator.CreateInstance(type);
    void* block = NewBlock(Load(store, oid), sizeof(nint));
    obj.Assign((belnotiaCUDSRecord*)block);
    delete(block);
    return obj;
  }

  /// <summary>
  /// Copies a stored record, and the records it links, from one store to another: over the
  /// record target, else over its twin there, or as a new record when it has none. Both then
  /// count as synchronized.
  /// </summary>
  internal static uint CopyRow(UdsStore from, uint oid, UdsStore to, uint target, Dictionary<uint, uint> copied)
  {
    UdsRow row = from.Data.Rows[oid];
    target = target == 0 ? FindSynced(to, row.Type, row.SyncId) : target;
    copied[oid] = target = target == 0 ? to.Data.NextOid++ : target;
    Dictionary<string, object> fields = Copy(row.Fields);
    foreach (KeyValuePair<string, object> field in row.Fields)
    {
      if (field.Value is uint && from.Data.Rows.ContainsKey((uint)field.Value))
      {
        fields[field.Key] = copied.ContainsKey((uint)field.Value) ? copied[(uint)field.Value] : CopyRow(from, (uint)field.Value, to, 0, copied);
      }
      else if (field.Value is List<uint>)
      {
        fields[field.Key] = ((List<uint>)field.Value).ConvertAll(o => copied.ContainsKey(o) ? copied[o] : CopyRow(from, o, to, 0, copied));
      }
    }
    row.SyncId = row.SyncId ?? Guid.NewGuid().ToString();
    row.SyncVersion = row.Version;
    to.Data.Rows[target] = new UdsRow { Type = row.Type, Fields = fields, Version = row.Version, SyncId = row.SyncId, SyncVersion = row.Version };
    return target;
  }

  /// <summary>The stored record of the given type and synchronization identity, or 0.</summary>
  internal static uint FindSynced(UdsStore store, int type, string syncId)
  {
    foreach (KeyValuePair<uint, UdsRow> row in store.Data.Rows)
    {
      if (row.Value.Type == type && syncId != null && row.Value.SyncId == syncId)
      {
        return row.Key;
      }
    }
    return 0;
  }

  /// <summary>
  /// Synchronizes the selected record types of two stores, each in a transaction that Complete
  /// ends. A record new on one side is copied to the other; a record changed on one side is
  /// copied over its twin; changed on both, OnConflict chooses; a record whose twin is gone is
  /// deleted with UdsSynchDelete, else copied again. BeforeSync answering true leaves a record
  /// out; progress answering true stops the synchronization.
  /// </summary>
  internal static unsafe bool NetSyncStart(belnotiaCUdsSynchCtxt* pSynch, belnotiaCUdsContext* pPc, belnotiaCUdsContext* pUnit)
  {
    object[] synch = (object[])Target(pSynch);
    belnotiaCUdsNetSynchronization owner = (belnotiaCUdsNetSynchronization)synch[0];
    UdsStore[] stores = { Store(pPc), Store(pUnit) };
    synch[2] = (IntPtr)pPc;
    synch[3] = (IntPtr)pUnit;
    cs_belnotiaCUdsContext_Begin((belnotiaBCUdsContext*)pPc);
    cs_belnotiaCUdsContext_Begin((belnotiaBCUdsContext*)pUnit);
    foreach (KeyValuePair<uint, Type> selected in SyncTypes)
    {
      if (((uint)synch[1] & selected.Key) == 0)
      {
        continue;
      }
      int type = (int)selected.Value.GetMethod("UDSObjectType").Invoke(null, null);
      List<KeyValuePair<int, uint>> records = new List<KeyValuePair<int, uint>>();
      for (int side = 0; side < 2; side++)
      {
        foreach (KeyValuePair<uint, UdsRow> row in stores[side].Data.Rows)
        {
          if (row.Value.Type == type && (side == 0 || FindSynced(stores[0], type, row.Value.SyncId) == 0))
          {
            records.Add(new KeyValuePair<int, uint>(side, row.Key));
          }
        }
      }
      uint done = 0;
      foreach (KeyValuePair<int, uint> record in records)
      {
        int side = record.Key;
        uint oid = record.Value;
        UdsRow row = stores[side].Data.Rows[oid];
        uint twin = FindSynced(stores[1 - side], type, row.SyncId);
        if (twin == 0 && row.SyncId != null && ((uint)synch[1] & belnotiaCUdsNetSynchronization.UdsSynchDelete) != 0)
        {
          stores[side].Data.Rows.Remove(oid);
          continue;
        }
        bool mine = row.Version != row.SyncVersion;
        bool theirs = twin != 0 && stores[1 - side].Data.Rows[twin].Version != stores[1 - side].Data.Rows[twin].SyncVersion;
        if (twin != 0 && !mine && !theirs)
        {
          continue;
        }
        if (twin != 0 && theirs && (!mine || owner.RaiseConflict(belnotiaNetSyncDirection.PCToUnit, Wrap(selected.Value, stores[0], oid), Wrap(selected.Value, stores[1], twin)) == belnotiaNetConflictResolution.CR_TARGET))
        {
          uint other = twin;
          twin = oid;
          oid = other;
          side = 1 - side;
        }
        belnotiaNetSyncDirection direction = (belnotiaNetSyncDirection)side;
        if (owner.RaiseBeforeSyncObject(Wrap(selected.Value, stores[side], oid), direction))
        {
          continue;
        }
        twin = CopyRow(stores[side], oid, stores[1 - side], twin, new Dictionary<uint, uint>());
        if (owner.RaiseProgress(Wrap(selected.Value, stores[1 - side], twin), direction, ++done, (uint)records.Count))
        {
          return true;
        }
      }
    }
    return true;
  }

  /// <summary>Ends the transactions of both stores: commits or restores them.</summary>
  internal static unsafe void NetSyncComplete(belnotiaCUdsSynchCtxt* pSynch, bool bCommit)
  {
    object[] synch = (object[])Target(pSynch);
    for (int side = 2; side < 4; side++)
    {
      if (synch[side] != null && bCommit)
      {
        cs_belnotiaCUdsContext_Commit((belnotiaBCUdsContext*)(IntPtr)synch[side]);
      }
      else if (synch[side] != null)
      {
        cs_belnotiaCUdsContext_Abort((belnotiaBCUdsContext*)(IntPtr)synch[side]);
      }
      synch[side] = null;
    }
  }

  /// <summary>A query: its parameters by name.</summary>
  internal static unsafe belnotiaCUdsQuery* NewQuery()
  {
    return (belnotiaCUdsQuery*)NewBlock(new Dictionary<string, object>(), sizeof(nint));
  }

  internal static unsafe object GetQueryParameter(belnotiaCUdsQuery* query, string name)
  {
    object value;
    ((Dictionary<string, object>)Target(query)).TryGetValue(name, out value);
    return value;
  }

  internal static unsafe void SetQueryParameter(belnotiaCUdsQuery* query, string name, object value)
  {
    ((Dictionary<string, object>)Target(query)).Remove(name);
    if (value != null)
    {
      ((Dictionary<string, object>)Target(query)).Add(name, value);
    }
  }

  internal static unsafe void DeleteQuery(belnotiaCUdsQuery* query)
  {
    delete(query);
  }

  /// <summary>
  /// The native record filter of a managed filter, laid out as ApplyRecordFilter reads it: the
  /// filter's handle at 8, the handle of the record type it wraps records in at 12.
  /// </summary>
  internal static unsafe NativeFilterHost* CreateFilterHost(pelneRaFilterBase filter, Type type)
  {
    byte* host = (byte*)NewBlock(null, 16);
    SetFilterHandleTarget(AllocFilterHandle((jk*)(host + 8)), filter);
    SetTypeHandleTarget(AllocTypeHandle((lb*)(host + 12)), type);
    return (NativeFilterHost*)host;
  }

  internal static unsafe void GetHostFilter(NativeFilterHost* host, belnotiaCUDSRecordFilter** ppFilter)
  {
    *ppFilter = (belnotiaCUDSRecordFilter*)host;
  }

  internal static unsafe void DeleteFilterHost(NativeFilterHost* host)
  {
    FreeFilterHandle((jk*)((byte*)host + 8));
    FreeTypeHandle((lb*)((byte*)host + 12));
    delete(host);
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
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1022(), query);
  }

  internal static unsafe void CreateAddressList(dz* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1007(), query);
  }

  internal static unsafe void CreateAddressGroupList(eb* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1023(), query);
  }

  internal static unsafe void CreateAdventureChainList(ed* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1028(), query);
  }

  internal static unsafe void CreateAdventureList(ec* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1026(), query);
  }

  internal static unsafe void CreateAdventureDiaryList(CollectionSlot01* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1027(), query);
  }

  internal static unsafe void InitAlertsCollection(CollectionSlot02* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1010(), query);
  }

  internal static unsafe void InitCategoryCollection(CollectionSlot03* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1008(), query);
  }

  internal static unsafe void InitContactCollection(CollectionSlot04* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1024(), query);
  }

  internal static unsafe void InitDestinationHistoryCollection(CollectionSlot06* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1031(), query);
  }

  internal static unsafe void InitDestinationCollection(CollectionSlot05* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1030(), query);
  }

  internal static unsafe void InitDirectionsCollection(CollectionSlot07* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1021(), query);
  }

  internal static unsafe void InitEnumerableCollection(CollectionSlot10* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1012(), query);
  }

  internal static unsafe void InitGeoCacheAttributeCollection(CollectionSlot09* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1014(), query);
  }

  internal static unsafe void InitGeoCacheCollection(CollectionSlot08* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1011(), query);
  }

  internal static unsafe void CreateGeoCacheOwnerList(CollectionSlot11* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1033(), query);
  }

  internal static unsafe void CreateGeoPointList(CollectionSlot12* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1003(), query);
  }

  internal static unsafe void CreateGpsFixList(CollectionSlot13* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1002(), query);
  }

  internal static unsafe void CreateIconsList(CollectionSlot14* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1009(), query);
  }

  internal static unsafe void CreateMultiMediaList(CollectionSlot15* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1025(), query);
  }

  internal static unsafe void CreatePoiList(CollectionSlot17* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1006(), query);
  }

  internal static unsafe void CreatePartnershipList(CollectionSlot16* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1004(), query);
  }

  internal static unsafe void CreateRouteList(CollectionSlot18* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1015(), query);
  }

  internal static unsafe void CreateRouteSegmentList(CollectionSlot19* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1016(), query);
  }

  internal static unsafe void CreateSavedRouteCollection(CollectionSlot20* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1032(), query);
  }

  internal static unsafe void CreateSynchLogCollection(CollectionSlot21* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1029(), query);
  }

  internal static unsafe void CreateTagCollection(CollectionSlot22* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1001(), query);
  }

  internal static unsafe void CreateTrackCollection(CollectionSlot23* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1017(), query);
  }

  internal static unsafe void CreateTrackPointCollection(CollectionSlot24* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1019(), query);
  }

  internal static unsafe void CreateTrackSegmentCollection(CollectionSlot25* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1018(), query);
  }

  internal static unsafe void CreateTravelBugCollection(CollectionSlot26* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1013(), query);
  }

  internal static unsafe void CreateViaPointCollection(CollectionSlot27* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1020(), query);
  }

  internal static unsafe void CreateWayPointCollection(CollectionSlot28* coll, belnotiaCUDSContext* ctxt, belnotiaBCUdsQuery* query)
  {
    InitCollection((belnotiaBCUdsCollectionRW*)coll, ctxt, GetErrorCode1005(), query);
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
  internal static extern unsafe void DestroyGpsFix(belnotiaGpsFix_t* p0);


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
  internal static extern unsafe ushort* dtz(mgnstring_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void duz(std.exception* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe ushort* dvk(mgnstring_t* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe sbyte* dxn(std.StdPgHandle* p0);



  [DllImport(NativeLibrary)]
  internal static extern unsafe void* GetVariantObject(VariantPtr* p0);


  [DllImport(NativeLibrary)]
  internal static extern unsafe bool Parse(belnotiaCUdsQuery* p0);

  [DllImport(NativeLibrary)]
  internal static extern unsafe void ReleaseTrack(belnotiaCUdsTrack* p0);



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
  internal static extern unsafe ushort* wcscpy(ushort* p0, ushort* p1);

  [DllImport(NativeLibrary)]
  internal static extern unsafe uint wcslen(ushort* p0);
}
