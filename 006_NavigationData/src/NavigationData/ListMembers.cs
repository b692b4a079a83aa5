/*
 * Gives each typed record list of the navigation store two parts: a constructor pair that attaches
 * a native collection pointer, and a Get/GetEnumerator pair on the matching list class. Get casts
 * m_pColl to belnotiaBCUdsCollectionRW*, asks Module1.CollectionCurrent for the record at the
 * collection's current position, and wraps it in a new managed object of the element type.
 * GetEnumerator resets the instance and returns it, so each list is its own enumerator and a
 * foreach moves the same position that Get reads. The last three classes hold an m_pList of a list
 * type instead, and one of them shows its Current, read through Module1.SingleListCurrent.
 */
using System.Collections;

namespace NavigationData
{
  // What every list lacks: the base that takes an existing collection, the current record as
  // its object (Get) and the enumerator of foreach.
  public partial class AddressBookCursor
  {
    /// <summary>
    /// Stores the caller's ea pointer as given; the cursor wraps an existing collection and
    /// allocates none.
    /// </summary>
    public unsafe AddressBookCursor(ea* coll)
    {
      this.m_pColl = coll;
    }

    /// <summary>
    /// Attaches no collection here, so m_pColl keeps whatever the rest of the class gives it.
    /// </summary>
    public AddressBookCursor()
    {
    }
  }

  public partial class belnotiaCUdsAddressBookList
  {
    /// <summary>
    /// Each call builds a fresh belnotiaCUdsAddressBook around the current native record, so two
    /// calls at the same position give two distinct managed objects.
    /// </summary>
    public unsafe belnotiaCUdsAddressBook Get()
    {
      return new belnotiaCUdsAddressBook((global::belnotiaCUdsAddressBook*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    /// <summary>
    /// Reset runs before returning this, so every foreach starts over; because the enumerator is
    /// the list itself, two loops over one instance share a single position.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class AddressCursor
  {
    /// <summary>
    /// Same attach pattern as the address-book cursor, here for a dz collection.
    /// </summary>
    public unsafe AddressCursor(dz* coll)
    {
      this.m_pColl = coll;
    }

    public AddressCursor()
    {
    }
  }

  public partial class belnotiaCUdsAddressList
  {
    /// <summary>
    /// Whatever the declared type of m_pColl, it is cast to belnotiaBCUdsCollectionRW* so
    /// CollectionCurrent reads every list through one collection shape.
    /// </summary>
    public unsafe belnotiaCUdsAddress Get()
    {
      return new belnotiaCUdsAddress((global::belnotiaCUdsAddress*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    /// <summary>
    /// Holding an earlier enumerator and calling this again rewinds both, since both are the same
    /// object.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class AddressGroupCursor
  {
    /// <summary>
    /// Keeps the eb pointer without checking it.
    /// </summary>
    public unsafe AddressGroupCursor(eb* coll)
    {
      this.m_pColl = coll;
    }

    public AddressGroupCursor()
    {
    }
  }

  public partial class belnotiaCUdsAddressGroupList
  {
    /// <summary>
    /// The wrapper is built directly from the pointer CollectionCurrent returns for the current
    /// position.
    /// </summary>
    public unsafe belnotiaCUdsAddressGroup Get()
    {
      return new belnotiaCUdsAddressGroup((global::belnotiaCUdsAddressGroup*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    /// <summary>
    /// Self-enumeration with a rewind, as for the other lists.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class AdventureChainCursor
  {
    /// <summary>
    /// Attaches an ed collection for adventure chains.
    /// </summary>
    public unsafe AdventureChainCursor(ed* coll)
    {
      this.m_pColl = coll;
    }

    public AdventureChainCursor()
    {
    }
  }

  public partial class belnotiaCUdsAdventureChainList
  {
    /// <summary>
    /// Reads the adventure chain at the current position and wraps it anew on every call.
    /// </summary>
    public unsafe belnotiaCUdsAdventureChain Get()
    {
      return new belnotiaCUdsAdventureChain((global::belnotiaCUdsAdventureChain*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    /// <summary>
    /// Returns this after Reset, so the foreach begins at the first adventure chain.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class AdventureCursor
  {
    /// <summary>
    /// Attaches an ec collection for adventures.
    /// </summary>
    public unsafe AdventureCursor(ec* coll)
    {
      this.m_pColl = coll;
    }

    public AdventureCursor()
    {
    }
  }

  public partial class belnotiaCUdsAdventureList
  {
    /// <summary>
    /// A new belnotiaCUdsAdventure wrapper per call; compare results by value, not by reference.
    /// </summary>
    public unsafe belnotiaCUdsAdventure Get()
    {
      return new belnotiaCUdsAdventure((global::belnotiaCUdsAdventure*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class AdventureDiaryCursor
  {
    /// <summary>
    /// From here on the bases take numbered CollectionSlot pointer types but keep them in m_pColl
    /// the same way.
    /// </summary>
    public unsafe AdventureDiaryCursor(CollectionSlot01* coll)
    {
      this.m_pColl = coll;
    }

    public AdventureDiaryCursor()
    {
    }
  }

  public partial class belnotiaCUdsAdventureDiaryList
  {
    /// <summary>
    /// Wraps the diary record that the collection currently points at.
    /// </summary>
    public unsafe belnotiaCUdsAdventureDiary Get()
    {
      return new belnotiaCUdsAdventureDiary((global::belnotiaCUdsAdventureDiary*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    /// <summary>
    /// Rewinds and returns the list itself as its enumerator.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class AlertsListBase
  {
    /// <summary>
    /// Attaches a CollectionSlot02 collection for alerts.
    /// </summary>
    public unsafe AlertsListBase(CollectionSlot02* coll)
    {
      this.m_pColl = coll;
    }

    public AlertsListBase()
    {
    }
  }

  public partial class belnotiaCUdsAlertsList
  {
    /// <summary>
    /// Reads the current alerts record through the shared read/write collection cast.
    /// </summary>
    public unsafe belnotiaCUdsAlerts Get()
    {
      return new belnotiaCUdsAlerts((global::belnotiaCUdsAlerts*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class CategoryListBase
  {
    /// <summary>
    /// Attaches the category collection.
    /// </summary>
    public unsafe CategoryListBase(CollectionSlot03* coll)
    {
      this.m_pColl = coll;
    }

    public CategoryListBase()
    {
    }
  }

  public partial class belnotiaCUdsCategoryList
  {
    /// <summary>
    /// Builds a belnotiaCUdsCategory around the current native record.
    /// </summary>
    public unsafe belnotiaCUdsCategory Get()
    {
      return new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class ContactListBase
  {
    /// <summary>
    /// Attaches the contact collection.
    /// </summary>
    public unsafe ContactListBase(CollectionSlot04* coll)
    {
      this.m_pColl = coll;
    }

    public ContactListBase()
    {
    }
  }

  public partial class belnotiaCUdsContactList
  {
    /// <summary>
    /// Each call yields a separate wrapper for the same current contact.
    /// </summary>
    public unsafe belnotiaCUdsContact Get()
    {
      return new belnotiaCUdsContact((global::belnotiaCUdsContact*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class DestinationHistoryListBase
  {
    /// <summary>
    /// Takes CollectionSlot06, while the destination base below takes CollectionSlot05; each base
    /// keeps its own slot type.
    /// </summary>
    public unsafe DestinationHistoryListBase(CollectionSlot06* coll)
    {
      this.m_pColl = coll;
    }

    public DestinationHistoryListBase()
    {
    }
  }

  public partial class belnotiaCUdsDestinationHistoryList
  {
    /// <summary>
    /// Wraps the current destination-history record of the collection.
    /// </summary>
    public unsafe belnotiaCUdsDestinationHistory Get()
    {
      return new belnotiaCUdsDestinationHistory((global::belnotiaCUdsDestinationHistory*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class DestinationListBase
  {
    /// <summary>
    /// Attaches the destination collection.
    /// </summary>
    public unsafe DestinationListBase(CollectionSlot05* coll)
    {
      this.m_pColl = coll;
    }

    public DestinationListBase()
    {
    }
  }

  public partial class belnotiaCUdsDestinationList
  {
    /// <summary>
    /// Builds a belnotiaCUdsDestination from the current position.
    /// </summary>
    public unsafe belnotiaCUdsDestination Get()
    {
      return new belnotiaCUdsDestination((global::belnotiaCUdsDestination*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class DirectionsListBase
  {
    /// <summary>
    /// Attaches the directions collection.
    /// </summary>
    public unsafe DirectionsListBase(CollectionSlot07* coll)
    {
      this.m_pColl = coll;
    }

    public DirectionsListBase()
    {
    }
  }

  public partial class belnotiaCUdsDirectionsList
  {
    /// <summary>
    /// Returns a belnotiaCUdsDirections wrapper, whose == operator compares by OID rather than by
    /// reference.
    /// </summary>
    public unsafe belnotiaCUdsDirections Get()
    {
      return new belnotiaCUdsDirections((global::belnotiaCUdsDirections*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class EnumerableBase
  {
    /// <summary>
    /// EnumerableBase takes CollectionSlot10, the slot used before the geo cache log list's Get.
    /// </summary>
    public unsafe EnumerableBase(CollectionSlot10* coll)
    {
      this.m_pColl = coll;
    }

    public EnumerableBase()
    {
    }
  }

  public partial class belnotiaCUdsGeoCacheLogList
  {
    /// <summary>
    /// Wraps the current geo cache log record.
    /// </summary>
    public unsafe belnotiaCUdsGeoCacheLog Get()
    {
      return new belnotiaCUdsGeoCacheLog((global::belnotiaCUdsGeoCacheLog*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class GeoCacheAttributeListBase
  {
    /// <summary>
    /// Attaches the geo cache attribute collection.
    /// </summary>
    public unsafe GeoCacheAttributeListBase(CollectionSlot09* coll)
    {
      this.m_pColl = coll;
    }

    public GeoCacheAttributeListBase()
    {
    }
  }

  public partial class belnotiaCUdsGeoCacheAttributeList
  {
    /// <summary>
    /// Builds a belnotiaCUdsGeoCacheAttribute from the current native record.
    /// </summary>
    public unsafe belnotiaCUdsGeoCacheAttribute Get()
    {
      return new belnotiaCUdsGeoCacheAttribute((global::belnotiaCUdsGeoCacheAttribute*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class GeoCacheListBase
  {
    /// <summary>
    /// Attaches the geo cache collection.
    /// </summary>
    public unsafe GeoCacheListBase(CollectionSlot08* coll)
    {
      this.m_pColl = coll;
    }

    public GeoCacheListBase()
    {
    }
  }

  public partial class belnotiaCUdsGeoCacheList
  {
    /// <summary>
    /// Returns a belnotiaCUdsGeoCache, so two reads of the same record compare equal through its ==
    /// operator.
    /// </summary>
    public unsafe belnotiaCUdsGeoCache Get()
    {
      return new belnotiaCUdsGeoCache((global::belnotiaCUdsGeoCache*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class GeoCacheOwnerListBase
  {
    /// <summary>
    /// Attaches the geo cache owner collection.
    /// </summary>
    public unsafe GeoCacheOwnerListBase(CollectionSlot11* coll)
    {
      this.m_pColl = coll;
    }

    public GeoCacheOwnerListBase()
    {
    }
  }

  public partial class belnotiaCUdsGeoCacheOwnerList
  {
    /// <summary>
    /// Wraps the current owner record anew on each call.
    /// </summary>
    public unsafe belnotiaCUdsGeoCacheOwner Get()
    {
      return new belnotiaCUdsGeoCacheOwner((global::belnotiaCUdsGeoCacheOwner*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class GeoPointListBase
  {
    /// <summary>
    /// Attaches the geo point collection.
    /// </summary>
    public unsafe GeoPointListBase(CollectionSlot12* coll)
    {
      this.m_pColl = coll;
    }

    public GeoPointListBase()
    {
    }
  }

  public partial class belnotiaCUdsGeoPointList
  {
    /// <summary>
    /// Builds a belnotiaCUdsGeoPoint for the current position.
    /// </summary>
    public unsafe belnotiaCUdsGeoPoint Get()
    {
      return new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class GpsFixListBase
  {
    /// <summary>
    /// Attaches the GPS fix collection.
    /// </summary>
    public unsafe GpsFixListBase(CollectionSlot13* coll)
    {
      this.m_pColl = coll;
    }

    public GpsFixListBase()
    {
    }
  }

  public partial class belnotiaCUdsGpsFixList
  {
    /// <summary>
    /// Wraps the current GPS fix record.
    /// </summary>
    public unsafe belnotiaCUdsGpsFix Get()
    {
      return new belnotiaCUdsGpsFix((global::belnotiaCUdsGpsFix*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class IconsListBase
  {
    /// <summary>
    /// Attaches the icons collection.
    /// </summary>
    public unsafe IconsListBase(CollectionSlot14* coll)
    {
      this.m_pColl = coll;
    }

    public IconsListBase()
    {
    }
  }

  public partial class belnotiaCUdsIconsList
  {
    /// <summary>
    /// Builds a belnotiaCUdsIcons around the current native record.
    /// </summary>
    public unsafe belnotiaCUdsIcons Get()
    {
      return new belnotiaCUdsIcons((global::belnotiaCUdsIcons*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class MultiMediaListBase
  {
    /// <summary>
    /// Attaches the multimedia collection.
    /// </summary>
    public unsafe MultiMediaListBase(CollectionSlot15* coll)
    {
      this.m_pColl = coll;
    }

    public MultiMediaListBase()
    {
    }
  }

  public partial class belnotiaCUdsMultiMediaList
  {
    /// <summary>
    /// Wraps the current multimedia record.
    /// </summary>
    public unsafe belnotiaCUdsMultiMedia Get()
    {
      return new belnotiaCUdsMultiMedia((global::belnotiaCUdsMultiMedia*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class PoiListBase
  {
    /// <summary>
    /// Takes CollectionSlot17, while the partnership base below takes CollectionSlot16.
    /// </summary>
    public unsafe PoiListBase(CollectionSlot17* coll)
    {
      this.m_pColl = coll;
    }

    public PoiListBase()
    {
    }
  }

  public partial class belnotiaCUdsPOIList
  {
    /// <summary>
    /// Unlike the other lists, the element wrapper here is PointOfInterest, built from a
    /// belnotiaCUdsPOI pointer.
    /// </summary>
    public unsafe PointOfInterest Get()
    {
      return new PointOfInterest((global::belnotiaCUdsPOI*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class PartnershipListBase
  {
    /// <summary>
    /// Attaches the partnership collection.
    /// </summary>
    public unsafe PartnershipListBase(CollectionSlot16* coll)
    {
      this.m_pColl = coll;
    }

    public PartnershipListBase()
    {
    }
  }

  public partial class belnotiaCUdsPartnershipList
  {
    /// <summary>
    /// Wraps the current partnership record.
    /// </summary>
    public unsafe belnotiaCUdsPartnership Get()
    {
      return new belnotiaCUdsPartnership((global::belnotiaCUdsPartnership*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class RouteListBase
  {
    /// <summary>
    /// Attaches the route collection.
    /// </summary>
    public unsafe RouteListBase(CollectionSlot18* coll)
    {
      this.m_pColl = coll;
    }

    public RouteListBase()
    {
    }
  }

  public partial class belnotiaCUdsRouteList
  {
    /// <summary>
    /// Builds a belnotiaCUdsRoute from the current position.
    /// </summary>
    public unsafe belnotiaCUdsRoute Get()
    {
      return new belnotiaCUdsRoute((global::belnotiaCUdsRoute*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class RouteSegmentListBase
  {
    /// <summary>
    /// Attaches the route segment collection.
    /// </summary>
    public unsafe RouteSegmentListBase(CollectionSlot19* coll)
    {
      this.m_pColl = coll;
    }

    public RouteSegmentListBase()
    {
    }
  }

  public partial class belnotiaCUdsRouteSegmentList
  {
    /// <summary>
    /// Wraps the current route segment record.
    /// </summary>
    public unsafe belnotiaCUdsRouteSegment Get()
    {
      return new belnotiaCUdsRouteSegment((global::belnotiaCUdsRouteSegment*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class SavedRouteListBase
  {
    /// <summary>
    /// Attaches the saved route collection.
    /// </summary>
    public unsafe SavedRouteListBase(CollectionSlot20* coll)
    {
      this.m_pColl = coll;
    }

    public SavedRouteListBase()
    {
    }
  }

  public partial class belnotiaCUdsSavedRouteList
  {
    /// <summary>
    /// Builds a belnotiaCUdsSavedRoute for the current record.
    /// </summary>
    public unsafe belnotiaCUdsSavedRoute Get()
    {
      return new belnotiaCUdsSavedRoute((global::belnotiaCUdsSavedRoute*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class SynchLogListBase
  {
    /// <summary>
    /// Attaches the sync log collection.
    /// </summary>
    public unsafe SynchLogListBase(CollectionSlot21* coll)
    {
      this.m_pColl = coll;
    }

    public SynchLogListBase()
    {
    }
  }

  public partial class belnotiaCUdsSynchLogList
  {
    /// <summary>
    /// Wraps the current sync log record.
    /// </summary>
    public unsafe belnotiaCUdsSynchLog Get()
    {
      return new belnotiaCUdsSynchLog((global::belnotiaCUdsSynchLog*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class TagListBase
  {
    /// <summary>
    /// Attaches the tag collection.
    /// </summary>
    public unsafe TagListBase(CollectionSlot22* coll)
    {
      this.m_pColl = coll;
    }

    public TagListBase()
    {
    }
  }

  public partial class belnotiaCUdsTagList
  {
    /// <summary>
    /// Returns an mgnCUdsTag around the belnotiaCUdsTag pointer; the track, track point, track
    /// segment and travel bug lists below use the same mgnCUds wrappers.
    /// </summary>
    public unsafe mgnCUdsTag Get()
    {
      return new mgnCUdsTag((global::belnotiaCUdsTag*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class TrackListBase
  {
    /// <summary>
    /// Attaches the track collection.
    /// </summary>
    public unsafe TrackListBase(CollectionSlot23* coll)
    {
      this.m_pColl = coll;
    }

    public TrackListBase()
    {
    }
  }

  public partial class belnotiaCUdsTrackList
  {
    /// <summary>
    /// Wraps the current track as mgnCUdsTrack.
    /// </summary>
    public unsafe mgnCUdsTrack Get()
    {
      return new mgnCUdsTrack((global::belnotiaCUdsTrack*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class TrackPointListBase
  {
    /// <summary>
    /// Attaches the track point collection.
    /// </summary>
    public unsafe TrackPointListBase(CollectionSlot24* coll)
    {
      this.m_pColl = coll;
    }

    public TrackPointListBase()
    {
    }
  }

  public partial class belnotiaCUdsTrackPointList
  {
    /// <summary>
    /// Wraps the current track point as mgnCUdsTrackPoint.
    /// </summary>
    public unsafe mgnCUdsTrackPoint Get()
    {
      return new mgnCUdsTrackPoint((global::belnotiaCUdsTrackPoint*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class TrackSegmentListBase
  {
    /// <summary>
    /// Attaches the track segment collection.
    /// </summary>
    public unsafe TrackSegmentListBase(CollectionSlot25* coll)
    {
      this.m_pColl = coll;
    }

    public TrackSegmentListBase()
    {
    }
  }

  public partial class belnotiaCUdsTrackSegmentList
  {
    /// <summary>
    /// Wraps the current track segment as mgnCUdsTrackSegment.
    /// </summary>
    public unsafe mgnCUdsTrackSegment Get()
    {
      return new mgnCUdsTrackSegment((global::belnotiaCUdsTrackSegment*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class TravelBugListBase
  {
    /// <summary>
    /// Attaches the travel bug collection.
    /// </summary>
    public unsafe TravelBugListBase(CollectionSlot26* coll)
    {
      this.m_pColl = coll;
    }

    public TravelBugListBase()
    {
    }
  }

  public partial class belnotiaCUdsTravelBugList
  {
    /// <summary>
    /// Wraps the current travel bug as mgnCUdsTravelBug.
    /// </summary>
    public unsafe mgnCUdsTravelBug Get()
    {
      return new mgnCUdsTravelBug((global::belnotiaCUdsTravelBug*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class ViaPointListBase
  {
    /// <summary>
    /// Attaches the via point collection.
    /// </summary>
    public unsafe ViaPointListBase(CollectionSlot27* coll)
    {
      this.m_pColl = coll;
    }

    public ViaPointListBase()
    {
    }
  }

  public partial class belnotiaCUdsViaPointList
  {
    /// <summary>
    /// Back to belnotiaCUds wrappers: builds a belnotiaCUdsViaPoint from the current position.
    /// </summary>
    public unsafe belnotiaCUdsViaPoint Get()
    {
      return new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class WayPointListBase
  {
    /// <summary>
    /// Attaches the way point collection.
    /// </summary>
    public unsafe WayPointListBase(CollectionSlot28* coll)
    {
      this.m_pColl = coll;
    }

    public WayPointListBase()
    {
    }
  }

  public partial class belnotiaCUdsWayPointList
  {
    /// <summary>
    /// Wraps the current way point record.
    /// </summary>
    public unsafe belnotiaCUdsWayPoint Get()
    {
      return new belnotiaCUdsWayPoint((global::belnotiaCUdsWayPoint*)Module1.CollectionCurrent((belnotiaBCUdsCollectionRW*)this.m_pColl));
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class ViaPointSequenceBase
  {
    /// <summary>
    /// Keeps a ViaPointList pointer in m_pList, not a collection in m_pColl.
    /// </summary>
    public unsafe ViaPointSequenceBase(ViaPointList* lst)
    {
      this.m_pList = lst;
    }

    public ViaPointSequenceBase()
    {
    }

    /// <summary>
    /// Rewinds and returns itself, so the sequence serves as its own enumerator too.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }

  public partial class DestinationHistorySequenceBase
  {
    /// <summary>
    /// Keeps the DestinationHistoryList pointer in m_pList.
    /// </summary>
    public unsafe DestinationHistorySequenceBase(DestinationHistoryList* lst)
    {
      this.m_pList = lst;
    }

    public DestinationHistorySequenceBase()
    {
    }

    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }

    /// <summary>
    /// Every read builds a new belnotiaCUdsDestinationHistory from SingleListCurrent on m_pList
    /// cast to belnotiaBCUdsSingleList*; being virtual, a derived type can change how the record is
    /// produced.
    /// </summary>
    public unsafe virtual object Current
    {
      get { return new belnotiaCUdsDestinationHistory((global::belnotiaCUdsDestinationHistory*)Module1.SingleListCurrent((belnotiaBCUdsSingleList*)this.m_pList)); }
    }
  }

  public partial class AdventureChainLinkedList
  {
    /// <summary>
    /// Keeps the AdventureChainList pointer as given.
    /// </summary>
    public unsafe AdventureChainLinkedList(AdventureChainList* lst)
    {
      this.m_pList = lst;
    }

    public AdventureChainLinkedList()
    {
    }

    /// <summary>
    /// Same rewind-and-return-self enumeration as the sequences above.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      ((IEnumerator)this).Reset();
      return this;
    }
  }
}
