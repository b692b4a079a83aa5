/*
 * Gives each handle class one lifecycle over its single native pointer field, whose name varies
 * from class to class. Create asks CreateRecord for a new record from the context's UDS(), of the
 * kind GetObjectType reports. The typed Assign attaches an existing record through ShareRecord,
 * and the record-typed Assign and SetRecord cast and forward to it. All three paths call Destroy
 * before writing the field, so the previous pointer is released first. Write and Delete hand the
 * current pointer and the handle to WriteRecord and DeleteRecord; BoundingBoxHandle, DoubleHandle,
 * IntegerHandle, RootHandle and TimeStampHandle have neither of them here.
 */
using System;

namespace NavigationData
{
  // The members each handle base declares abstract in pelneRaObjectBaseRoot or calls on itself:
  // a handle owns one native object block that points at a record of the store (UdsStore.cs).

  public partial class AddressBookHandle
  {
    /// <summary>
    /// Makes a fresh record instead of attaching one: CreateRecord gets ctxt.UDS() and this
    /// handle's GetObjectType value, and its result, cast to the address book type, becomes
    /// NativePointer.
    /// </summary>
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      // Destroy runs before ctxt.UDS() is evaluated, so if that call or CreateRecord throws, the
      // handle ends up empty rather than keeping its previous record.
      this.Destroy();
      this.NativePointer = (global::belnotiaCUdsAddressBook*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAddressBook* pT)
    {
      this.Destroy();
      // The stored value is whatever ShareRecord returns for pT, not pT itself.
      this.NativePointer = (global::belnotiaCUdsAddressBook*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      // The pointer cast is unchecked, so the caller must pass a record that really is an address
      // book.
      this.Assign((global::belnotiaCUdsAddressBook*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAddressBook*)pRec);
    }

    public unsafe void Write()
    {
      // Sends whatever NativePointer holds, null included, together with this wrapper; nothing
      // here checks that Create or Assign ran first.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // NativePointer is left unchanged, so the handle keeps the pointer until Destroy runs.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class AddressGroupHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      this.NativePointer = (global::belnotiaCUdsAddressGroup*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAddressGroup* pT)
    {
      // Example: a handle holding group A that is given group B first passes A to Destroy, leaving
      // NativePointer null, then stores ShareRecord's result for B; if ShareRecord throws, the
      // handle stays empty.
      this.Destroy();
      this.NativePointer = (global::belnotiaCUdsAddressGroup*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAddressGroup*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // SetRecord does exactly what the record-typed Assign does, so it too releases the current
      // record before attaching the new one.
      this.Assign((global::belnotiaCUdsAddressGroup*)pRec);
    }

    public unsafe void Write()
    {
      // Write and Delete act on the record currently attached and neither of them changes
      // NativePointer.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class AddressHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The int from GetObjectType selects the record kind passed to CreateRecord for this handle.
      this.NativePointer = (global::belnotiaCUdsAddress*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAddress* pT)
    {
      this.Destroy();
      // The pointer is widened to belnotiaCUDSRecord for ShareRecord and narrowed back to
      // belnotiaCUdsAddress for storage.
      this.NativePointer = (global::belnotiaCUdsAddress*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      // Lets code that only knows belnotiaCUDSRecord attach an address, provided the record is
      // already of that type.
      this.Assign((global::belnotiaCUdsAddress*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAddress*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // The handle itself goes along with the pointer, as it does in Write.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class BoundingBoxHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Fills m_pT; this handle only has the create and attach members here, without Write or
      // Delete.
      this.m_pT = (global::belnotiaCUdsBoundingBox*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsBoundingBox* pT)
    {
      // Any box already in m_pT goes to Destroy before ShareRecord is called, even when pT is
      // null.
      this.Destroy();
      this.m_pT = (global::belnotiaCUdsBoundingBox*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsBoundingBox*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Forwards to the typed Assign, so replacing a record releases the old one first.
      this.Assign((global::belnotiaCUdsBoundingBox*)pRec);
    }
  }

  public partial class DoubleHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // m_pT is typed ChainSlotA, so the created record is reinterpreted as that type without any
      // check.
      this.m_pT = (ChainSlotA*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(ChainSlotA* pT)
    {
      this.Destroy();
      // ShareRecord's result is stored after being cast back to ChainSlotA.
      this.m_pT = (ChainSlotA*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      // Any record pointer is accepted here and treated as ChainSlotA by the typed Assign.
      this.Assign((ChainSlotA*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((ChainSlotA*)pRec);
    }
  }

  public partial class GeoCacheAttributeHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      // Destroy hands over the old attribute before the new pointer is stored, so the handle never
      // holds two at once.
      this.Destroy();
      this.m_pT = (global::belnotiaCUdsGeoCacheAttribute*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsGeoCacheAttribute* pT)
    {
      this.Destroy();
      // Attaching goes through ShareRecord just as for every other handle type in this file.
      this.m_pT = (global::belnotiaCUdsGeoCacheAttribute*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoCacheAttribute*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoCacheAttribute*)pRec);
    }

    public unsafe void Write()
    {
      // Uses m_pT, the field Create and Assign fill, so it writes whichever record was created or
      // attached last.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }

    public unsafe void Delete()
    {
      // m_pT still points at the record after this call; only Destroy clears it.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }
  }

  public partial class GeoCacheHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The new record is stored in m_pT as a belnotiaCUdsGeoCache.
      this.m_pT = (global::belnotiaCUdsGeoCache*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsGeoCache* pT)
    {
      // Calling Assign with a null pT still releases the current record through Destroy; what gets
      // stored then depends on ShareRecord.
      this.Destroy();
      this.m_pT = (global::belnotiaCUdsGeoCache*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoCache*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // SetRecord and the record-typed Assign share this one path into the typed Assign.
      this.Assign((global::belnotiaCUdsGeoCache*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }

    public unsafe void Delete()
    {
      // Deleting does not detach: the handle keeps its m_pT value afterwards.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }
  }

  public partial class GeoCacheLogHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      // Releasing before creating means two Create calls in a row leave only the second record
      // attached.
      this.Destroy();
      this.m_pT = (global::belnotiaCUdsGeoCacheLog*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsGeoCacheLog* pT)
    {
      this.Destroy();
      // The log record kept is ShareRecord's result, cast back to belnotiaCUdsGeoCacheLog.
      this.m_pT = (global::belnotiaCUdsGeoCacheLog*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoCacheLog*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoCacheLog*)pRec);
    }

    public unsafe void Write()
    {
      // Passing this lets WriteRecord receive the managed log handle as well as its native record.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }

    public unsafe void Delete()
    {
      // Same pair of arguments as Write, with the record pointer taken from m_pT.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }
  }

  public partial class GeoCacheOwnerHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Whatever is stored here is the pointer that Destroy in GeoCacheOwnerHandle.cs later hands
      // to DestroyGeoCacheOwner and then clears.
      this.m_pT = (global::belnotiaCUdsGeoCacheOwner*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsGeoCacheOwner* pT)
    {
      // The pointer-taking constructor reaches this overload too, so every attach path for this
      // type ends in ShareRecord.
      this.Destroy();
      this.m_pT = (global::belnotiaCUdsGeoCacheOwner*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoCacheOwner*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // The unchecked cast requires a record that is a geo cache owner.
      this.Assign((global::belnotiaCUdsGeoCacheOwner*)pRec);
    }

    public unsafe void Write()
    {
      // Acts on m_pT as it stands; IsNull can be asked first to learn whether a record is held.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }
  }

  public partial class GeoPointBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // NativeHandle is the field Destroy checks and DestroyGeoPoint receives, so a point created
      // here is released on Dispose or on the next Create or Assign.
      this.NativeHandle = (global::belnotiaCUdsGeoPoint*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsGeoPoint* pT)
    {
      this.Destroy();
      // This is also the call behind the pointer-taking constructor in GeoPointBase.cs.
      this.NativeHandle = (global::belnotiaCUdsGeoPoint*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoPoint*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGeoPoint*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the point held in NativeHandle, the same field that UDS() and GetRecord read.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativeHandle, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativeHandle, this);
    }
  }

  public partial class GpsFixBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The created record is cast to belnotiaCUdsGpsFix; nothing here checks that CreateRecord
      // produced that kind.
      this.NativePointer = (global::belnotiaCUdsGpsFix*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsGpsFix* pT)
    {
      // After Destroy the field stays null throughout the ShareRecord call, so an exception there
      // leaves nothing attached.
      this.Destroy();
      this.NativePointer = (global::belnotiaCUdsGpsFix*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsGpsFix*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // This is the record-typed entry point for this handle, with an unchecked cast.
      this.Assign((global::belnotiaCUdsGpsFix*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the currently attached GpsFix record along with this wrapper.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class IconsBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      // Because Destroy comes first, a second Create passes the first record to Destroy and keeps
      // only the new one.
      this.Destroy();
      this.NativePointer = (global::belnotiaCUdsIcons*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsIcons* pT)
    {
      this.Destroy();
      // ShareRecord's result, not pT, becomes NativePointer.
      this.NativePointer = (global::belnotiaCUdsIcons*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsIcons*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsIcons*)pRec);
    }

    public unsafe void Write()
    {
      // Write does not create a record; Create or Assign has to have filled NativePointer for
      // there to be one to write.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // NativePointer keeps its value after the call.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class IntegerHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Stored as ChainSlotB in m_pT; like DoubleHandle and TimeStampHandle, this handle has no
      // Write or Delete here.
      this.m_pT = (ChainSlotB*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(ChainSlotB* pT)
    {
      this.Destroy();
      // The old m_pT goes to Destroy before the shared pointer replaces it.
      this.m_pT = (ChainSlotB*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((ChainSlotB*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Forwards with an unchecked cast to ChainSlotB.
      this.Assign((ChainSlotB*)pRec);
    }
  }

  public partial class RouteHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The route record comes from the context's UDS() and is typed by GetObjectType.
      this.NativePointer = (global::belnotiaCUdsRoute*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsRoute* pT)
    {
      this.Destroy();
      // Example: Assign(routeB) on a handle holding routeA leaves NativePointer set to
      // ShareRecord(routeB) and routeA passed to Destroy.
      this.NativePointer = (global::belnotiaCUdsRoute*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsRoute*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsRoute*)pRec);
    }

    public unsafe void Write()
    {
      // Saves the route through WriteRecord together with this handle.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // Removes the route through DeleteRecord but keeps NativePointer as it was.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class RouteSegmentHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The new segment record replaces any segment held before, which Destroy has already
      // handled.
      this.NativePointer = (global::belnotiaCUdsRouteSegment*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsRouteSegment* pT)
    {
      this.Destroy();
      // The pointer is widened to belnotiaCUDSRecord only for the ShareRecord call.
      this.NativePointer = (global::belnotiaCUdsRouteSegment*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsRouteSegment*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // The caller must pass a route segment record, since the cast does not check.
      this.Assign((global::belnotiaCUdsRouteSegment*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // Uses the same field and arguments as Write.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class SavedRouteHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Create needs a context whose UDS() can be asked for a record; the handle is emptied before
      // that call.
      this.NativePointer = (global::belnotiaCUdsSavedRoute*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsSavedRoute* pT)
    {
      this.Destroy();
      // Stores ShareRecord's result for the saved route, not pT itself.
      this.NativePointer = (global::belnotiaCUdsSavedRoute*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsSavedRoute*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // SetRecord and the record-typed Assign behave identically for this handle.
      this.Assign((global::belnotiaCUdsSavedRoute*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // Delete passes this handle along, as every Write and Delete in this file does.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class SynchLogHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The record kind is taken from GetObjectType at the moment Create is called.
      this.NativePointer = (global::belnotiaCUdsSynchLog*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsSynchLog* pT)
    {
      this.Destroy();
      // Destroy first, then attach: a handle never keeps two synch log records at once.
      this.NativePointer = (global::belnotiaCUdsSynchLog*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsSynchLog*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsSynchLog*)pRec);
    }

    public unsafe void Write()
    {
      // The pointer written is whatever NativePointer holds at the time of the call.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class TagHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // A tag record made here is stored cast to belnotiaCUdsTag.
      this.NativePointer = (global::belnotiaCUdsTag*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsTag* pT)
    {
      // Destroy runs even when pT is the same kind of record already held, before ShareRecord sees
      // pT.
      this.Destroy();
      this.NativePointer = (global::belnotiaCUdsTag*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTag*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Forwards through the typed Assign, so the release-then-attach order holds here too.
      this.Assign((global::belnotiaCUdsTag*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // DeleteRecord gets the tag pointer and the handle; the handle's field is not reset.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class MultiMediaBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The multimedia record is created in the context's store and cast to
      // belnotiaCUdsMultiMedia.
      this.NativePointer = (global::belnotiaCUdsMultiMedia*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsMultiMedia* pT)
    {
      this.Destroy();
      // The attached value is ShareRecord's result for pT.
      this.NativePointer = (global::belnotiaCUdsMultiMedia*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsMultiMedia*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsMultiMedia*)pRec);
    }

    public unsafe void Write()
    {
      // Write has no effect on NativePointer; later Delete or Destroy still sees the same pointer.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class ObjectHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // This handle keeps its pointer in m_pT typed as belnotiaCUdsWayPoint, and the created
      // record is cast to that type.
      this.m_pT = (global::belnotiaCUdsWayPoint*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsWayPoint* pT)
    {
      this.Destroy();
      // Attaching releases the current way point pointer through Destroy before ShareRecord runs.
      this.m_pT = (global::belnotiaCUdsWayPoint*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      // The record passed in is treated as belnotiaCUdsWayPoint without a check.
      this.Assign((global::belnotiaCUdsWayPoint*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsWayPoint*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the record in m_pT together with this handle.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.m_pT, this);
    }
  }

  public partial class PartnershipBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Create works for a partnership record the same way as for every other handle type in this
      // file.
      this.NativePointer = (global::belnotiaCUdsPartnership*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsPartnership* pT)
    {
      this.Destroy();
      // If ShareRecord throws, the old partnership is already released and NativePointer is left
      // null.
      this.NativePointer = (global::belnotiaCUdsPartnership*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsPartnership*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Callers that only hold a belnotiaCUDSRecord can attach a partnership through this
      // override.
      this.Assign((global::belnotiaCUdsPartnership*)pRec);
    }

    public unsafe void Write()
    {
      // Saves the attached partnership; no null check is made on NativePointer first.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class PoiBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The POI record comes from CreateRecord and is stored cast to belnotiaCUdsPOI.
      this.NativePointer = (global::belnotiaCUdsPOI*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsPOI* pT)
    {
      this.Destroy();
      // As in every typed Assign here, the pointer kept is the one ShareRecord returns.
      this.NativePointer = (global::belnotiaCUdsPOI*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsPOI*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsPOI*)pRec);
    }

    public unsafe void Write()
    {
      // Passes the POI pointer and the handle to WriteRecord.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // The handle still holds the POI pointer after deletion.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class RootHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // belnotiaCUdsRoot is stored in m_pT; this handle only creates and attaches records, with no
      // Write or Delete here.
      this.m_pT = (belnotiaCUdsRoot*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(belnotiaCUdsRoot* pT)
    {
      this.Destroy();
      // Destroy releases any root already held before the new pointer is shared in.
      this.m_pT = (belnotiaCUdsRoot*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((belnotiaCUdsRoot*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // The unchecked cast means only a root record should be passed.
      this.Assign((belnotiaCUdsRoot*)pRec);
    }
  }

  public partial class TimeStampHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Stored as ChainSlotC in m_pT, the third of the handles typed with ChainSlot pointers.
      this.m_pT = (ChainSlotC*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(ChainSlotC* pT)
    {
      this.Destroy();
      // The old m_pT is passed to Destroy first, so an exception in ShareRecord leaves the handle
      // empty.
      this.m_pT = (ChainSlotC*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((ChainSlotC*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Forwards with an unchecked cast to ChainSlotC.
      this.Assign((ChainSlotC*)pRec);
    }
  }

  public partial class TrackBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The track record replaces any earlier one, which Destroy has already handled.
      this.NativePointer = (global::belnotiaCUdsTrack*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsTrack* pT)
    {
      this.Destroy();
      // Example: a handle holding trackA that is assigned trackB ends with NativePointer equal to
      // ShareRecord(trackB).
      this.NativePointer = (global::belnotiaCUdsTrack*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTrack*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTrack*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the track held in NativePointer together with this handle.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // Deletion leaves NativePointer set; Destroy or the next Create or Assign clears it.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class TrackPointBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The track point record is typed by GetObjectType and cast to belnotiaCUdsTrackPoint.
      this.NativePointer = (global::belnotiaCUdsTrackPoint*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsTrackPoint* pT)
    {
      this.Destroy();
      // The stored value comes from ShareRecord rather than directly from pT.
      this.NativePointer = (global::belnotiaCUdsTrackPoint*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTrackPoint*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // The record must already be a track point, since the cast does not check.
      this.Assign((global::belnotiaCUdsTrackPoint*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // DeleteRecord receives the track point pointer and this handle.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class TrackSegmentBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Create empties the handle first, so a failure in ctxt.UDS() or CreateRecord leaves no
      // segment attached.
      this.NativePointer = (global::belnotiaCUdsTrackSegment*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsTrackSegment* pT)
    {
      this.Destroy();
      // Sharing happens only after the previous segment has been passed to Destroy.
      this.NativePointer = (global::belnotiaCUdsTrackSegment*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTrackSegment*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Routes through the typed Assign and its release-then-attach order.
      this.Assign((global::belnotiaCUdsTrackSegment*)pRec);
    }

    public unsafe void Write()
    {
      // Writes whichever segment was created or attached last.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class TravelBugBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The travel bug record comes from the context's UDS() and is typed by GetObjectType.
      this.NativePointer = (global::belnotiaCUdsTravelBug*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsTravelBug* pT)
    {
      this.Destroy();
      // ShareRecord's result becomes NativePointer for the travel bug.
      this.NativePointer = (global::belnotiaCUdsTravelBug*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTravelBug*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsTravelBug*)pRec);
    }

    public unsafe void Write()
    {
      // Passes the travel bug pointer and this handle to WriteRecord.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // NativePointer is left in place after DeleteRecord.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class UdsCategoryHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // A new category record is created and any earlier one is already released.
      this.NativePointer = (global::belnotiaCUdsCategory*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsCategory* pT)
    {
      this.Destroy();
      // The old category is released before ShareRecord runs, even if pT is null.
      this.NativePointer = (global::belnotiaCUdsCategory*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsCategory*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // SetRecord is the same as the record-typed Assign for categories.
      this.Assign((global::belnotiaCUdsCategory*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // Delete and Write both rely on Create or Assign having filled NativePointer.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class UdsContactHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Stores the created contact record cast to belnotiaCUdsContact.
      this.NativePointer = (global::belnotiaCUdsContact*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsContact* pT)
    {
      this.Destroy();
      // The attached contact is ShareRecord's result, not pT itself.
      this.NativePointer = (global::belnotiaCUdsContact*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsContact*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsContact*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the contact and passes this handle along.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // The contact pointer stays in NativePointer after deletion.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class UdsDestinationHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The destination record is typed by GetObjectType and created in the context's store.
      this.NativePointer = (global::belnotiaCUdsDestination*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsDestination* pT)
    {
      this.Destroy();
      // If ShareRecord throws, the destination handle is left with a null NativePointer.
      this.NativePointer = (global::belnotiaCUdsDestination*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsDestination*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // The caller must pass a destination record, since the cast is unchecked.
      this.Assign((global::belnotiaCUdsDestination*)pRec);
    }

    public unsafe void Write()
    {
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // DeleteRecord receives both the destination pointer and the handle.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class UdsDestinationHistoryHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // Creates a destination history record after releasing any earlier one.
      this.NativePointer = (global::belnotiaCUdsDestinationHistory*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsDestinationHistory* pT)
    {
      this.Destroy();
      // Destroy, then ShareRecord: the history handle never holds two records.
      this.NativePointer = (global::belnotiaCUdsDestinationHistory*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsDestinationHistory*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // Forwards through the typed Assign.
      this.Assign((global::belnotiaCUdsDestinationHistory*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the history record held in NativePointer.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class UdsDirectionsHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The directions record is created the same way as every other record type in this file.
      this.NativePointer = (global::belnotiaCUdsDirections*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsDirections* pT)
    {
      this.Destroy();
      // The kept pointer is ShareRecord's result cast back to belnotiaCUdsDirections.
      this.NativePointer = (global::belnotiaCUdsDirections*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsDirections*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsDirections*)pRec);
    }

    public unsafe void Write()
    {
      // Write passes the directions pointer and this handle.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      // Deleting keeps NativePointer unchanged.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class ViaPointBase
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // The via point record replaces any earlier one, which has already gone through Destroy.
      this.NativePointer = (global::belnotiaCUdsViaPoint*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsViaPoint* pT)
    {
      this.Destroy();
      // The attached via point is ShareRecord's result.
      this.NativePointer = (global::belnotiaCUdsViaPoint*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsViaPoint*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsViaPoint*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the via point held in NativePointer.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.NativePointer, this);
    }
  }

  public partial class AdventureHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // This handle keeps its record in AdventurePointer, which is filled here from CreateRecord.
      this.AdventurePointer = (global::belnotiaCUdsAdventure*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAdventure* pT)
    {
      this.Destroy();
      // The previous adventure goes to Destroy before ShareRecord's result is stored in
      // AdventurePointer.
      this.AdventurePointer = (global::belnotiaCUdsAdventure*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAdventure*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // The cast is unchecked, so the record must be an adventure.
      this.Assign((global::belnotiaCUdsAdventure*)pRec);
    }

    public unsafe void Write()
    {
      // Write and Delete read AdventurePointer, the field Create and Assign fill.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.AdventurePointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.AdventurePointer, this);
    }
  }

  public partial class AdventureChainHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // AdventureChainPointer receives the created chain record after Destroy has emptied it.
      this.AdventureChainPointer = (global::belnotiaCUdsAdventureChain*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAdventureChain* pT)
    {
      this.Destroy();
      // If ShareRecord throws, AdventureChainPointer stays null because Destroy has already run.
      this.AdventureChainPointer = (global::belnotiaCUdsAdventureChain*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAdventureChain*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAdventureChain*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the chain in AdventureChainPointer together with this handle.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.AdventureChainPointer, this);
    }

    public unsafe void Delete()
    {
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.AdventureChainPointer, this);
    }
  }

  public partial class AdventureDiaryHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // AdventureDiaryPointer receives the new diary record cast to belnotiaCUdsAdventureDiary.
      this.AdventureDiaryPointer = (global::belnotiaCUdsAdventureDiary*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAdventureDiary* pT)
    {
      this.Destroy();
      // The diary kept is ShareRecord's result for pT.
      this.AdventureDiaryPointer = (global::belnotiaCUdsAdventureDiary*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAdventureDiary*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAdventureDiary*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the diary held in AdventureDiaryPointer.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.AdventureDiaryPointer, this);
    }

    public unsafe void Delete()
    {
      // The diary pointer stays set after DeleteRecord.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.AdventureDiaryPointer, this);
    }
  }

  public partial class AlertsHandle
  {
    public override unsafe void Create(pelneRaContextBase ctxt)
    {
      this.Destroy();
      // AlertsPointer receives the created alerts record once Destroy has released the previous
      // one.
      this.AlertsPointer = (global::belnotiaCUdsAlerts*)Module1.CreateRecord(ctxt.UDS(), this.GetObjectType());
    }

    public unsafe void Assign(global::belnotiaCUdsAlerts* pT)
    {
      this.Destroy();
      // Example: assigning alertsB to a handle holding alertsA passes alertsA to Destroy, then
      // stores ShareRecord(alertsB).
      this.AlertsPointer = (global::belnotiaCUdsAlerts*)Module1.ShareRecord((belnotiaCUDSRecord*)pT);
    }

    public override unsafe void Assign(belnotiaCUDSRecord* pRec)
    {
      this.Assign((global::belnotiaCUdsAlerts*)pRec);
    }

    public override unsafe void SetRecord(belnotiaCUDSRecord* pRec)
    {
      // SetRecord forwards exactly as the record-typed Assign does.
      this.Assign((global::belnotiaCUdsAlerts*)pRec);
    }

    public unsafe void Write()
    {
      // Writes the alerts record in AlertsPointer together with this handle.
      Module1.WriteRecord((belnotiaCUDSRecord*)this.AlertsPointer, this);
    }

    public unsafe void Delete()
    {
      // AlertsPointer is not cleared by Delete.
      Module1.DeleteRecord((belnotiaCUDSRecord*)this.AlertsPointer, this);
    }
  }

}
