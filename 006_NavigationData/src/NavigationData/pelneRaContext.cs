/*
 * Serves as the entry point for fetching record lists. Each method creates a new typed list for
 * one record kind and passes this context to the list's constructor, along with a pelneRaQuery
 * when one is given. Every kind has two overloads, one taking a query and one without. Nothing is
 * cached here, so repeated calls return separate list objects. The record wrappers in this
 * namespace, such as belnotiaCUdsAddress, take a pelneRaContextBase when they create themselves,
 * and this class is one.
 */
namespace NavigationData
{
	/// <summary>
	/// Declares no fields of its own; any state it has comes from pelneRaContextBase.
	/// </summary>
	public class pelneRaContext : pelneRaContextBase
	{
		/// <summary>
		/// Forwards another context to the base constructor, which decides what is shared or copied
		/// from it.
		/// </summary>
		public pelneRaContext(pelneRaContext pUdsContext) : base(pUdsContext)
		{
		}
		public pelneRaContext() : base()
		{
		}
		/// <summary>
		/// Returns lists of belnotiaCUdsAddress records; this overload hands the query to
		/// belnotiaCUdsAddressList together with this context.
		/// </summary>
		public belnotiaCUdsAddressList Address(pelneRaQuery query)
		{
			belnotiaCUdsAddressList o = new belnotiaCUdsAddressList(this, query);
			return o;
		}
		/// <summary>
		/// Without a query the list receives only the context, so what it holds is decided by the
		/// list constructor alone.
		/// </summary>
		public belnotiaCUdsAddressList Address()
		{
			belnotiaCUdsAddressList o = new belnotiaCUdsAddressList(this);
			return o;
		}
		/// <summary>
		/// Returns address book lists; each book in them links to a GeoPoint, a Contact and an
		/// AddressGroup through its properties.
		/// </summary>
		public belnotiaCUdsAddressBookList AddressBook(pelneRaQuery query)
		{
			belnotiaCUdsAddressBookList o = new belnotiaCUdsAddressBookList(this, query);
			return o;
		}
		public belnotiaCUdsAddressBookList AddressBook()
		{
			belnotiaCUdsAddressBookList o = new belnotiaCUdsAddressBookList(this);
			return o;
		}
		/// <summary>
		/// Returns address group lists, whose element type is the one
		/// belnotiaCUdsAddressBook.AddressGroup reads and writes.
		/// </summary>
		public belnotiaCUdsAddressGroupList AddressGroup(pelneRaQuery query)
		{
			belnotiaCUdsAddressGroupList o = new belnotiaCUdsAddressGroupList(this, query);
			return o;
		}
		public belnotiaCUdsAddressGroupList AddressGroup()
		{
			belnotiaCUdsAddressGroupList o = new belnotiaCUdsAddressGroupList(this);
			return o;
		}
		/// <summary>
		/// The query is passed on as given, including null, so a null query still reaches the
		/// one-argument-plus-context constructor rather than the context-only one.
		/// </summary>
		public belnotiaCUdsAdventureList Adventure(pelneRaQuery query)
		{
			belnotiaCUdsAdventureList o = new belnotiaCUdsAdventureList(this, query);
			return o;
		}
		public belnotiaCUdsAdventureList Adventure()
		{
			belnotiaCUdsAdventureList o = new belnotiaCUdsAdventureList(this);
			return o;
		}
		/// <summary>
		/// Adventure chains follow the same pattern: a new list per call, with the filter optional.
		/// </summary>
		public belnotiaCUdsAdventureChainList AdventureChain(pelneRaQuery query)
		{
			belnotiaCUdsAdventureChainList o = new belnotiaCUdsAdventureChainList(this, query);
			return o;
		}
		public belnotiaCUdsAdventureChainList AdventureChain()
		{
			belnotiaCUdsAdventureChainList o = new belnotiaCUdsAdventureChainList(this);
			return o;
		}
		public belnotiaCUdsAdventureDiaryList AdventureDiary(pelneRaQuery query)
		{
			belnotiaCUdsAdventureDiaryList o = new belnotiaCUdsAdventureDiaryList(this, query);
			return o;
		}
		public belnotiaCUdsAdventureDiaryList AdventureDiary()
		{
			belnotiaCUdsAdventureDiaryList o = new belnotiaCUdsAdventureDiaryList(this);
			return o;
		}
		/// <summary>
		/// The list type name here is plural, belnotiaCUdsAlertsList, while the method is Alerts.
		/// </summary>
		public belnotiaCUdsAlertsList Alerts(pelneRaQuery query)
		{
			belnotiaCUdsAlertsList o = new belnotiaCUdsAlertsList(this, query);
			return o;
		}
		public belnotiaCUdsAlertsList Alerts()
		{
			belnotiaCUdsAlertsList o = new belnotiaCUdsAlertsList(this);
			return o;
		}
		public belnotiaCUdsCategoryList Category(pelneRaQuery query)
		{
			belnotiaCUdsCategoryList o = new belnotiaCUdsCategoryList(this, query);
			return o;
		}
		public belnotiaCUdsCategoryList Category()
		{
			belnotiaCUdsCategoryList o = new belnotiaCUdsCategoryList(this);
			return o;
		}
		/// <summary>
		/// Returns contact lists, whose element type is the one belnotiaCUdsAddressBook.Contact
		/// reads and writes.
		/// </summary>
		public belnotiaCUdsContactList Contact(pelneRaQuery query)
		{
			belnotiaCUdsContactList o = new belnotiaCUdsContactList(this, query);
			return o;
		}
		public belnotiaCUdsContactList Contact()
		{
			belnotiaCUdsContactList o = new belnotiaCUdsContactList(this);
			return o;
		}
		public belnotiaCUdsDestinationList Destination(pelneRaQuery query)
		{
			belnotiaCUdsDestinationList o = new belnotiaCUdsDestinationList(this, query);
			return o;
		}
		public belnotiaCUdsDestinationList Destination()
		{
			belnotiaCUdsDestinationList o = new belnotiaCUdsDestinationList(this);
			return o;
		}
		/// <summary>
		/// Destination history has its own list type, separate from the Destination lists above.
		/// </summary>
		public belnotiaCUdsDestinationHistoryList DestinationHistory(pelneRaQuery query)
		{
			belnotiaCUdsDestinationHistoryList o = new belnotiaCUdsDestinationHistoryList(this, query);
			return o;
		}
		public belnotiaCUdsDestinationHistoryList DestinationHistory()
		{
			belnotiaCUdsDestinationHistoryList o = new belnotiaCUdsDestinationHistoryList(this);
			return o;
		}
		public belnotiaCUdsDirectionsList Directions(pelneRaQuery query)
		{
			belnotiaCUdsDirectionsList o = new belnotiaCUdsDirectionsList(this, query);
			return o;
		}
		public belnotiaCUdsDirectionsList Directions()
		{
			belnotiaCUdsDirectionsList o = new belnotiaCUdsDirectionsList(this);
			return o;
		}
		/// <summary>
		/// The next three method pairs cover geocache attributes, logs and owners, each with its
		/// own list type.
		/// </summary>
		public belnotiaCUdsGeoCacheList GeoCache(pelneRaQuery query)
		{
			belnotiaCUdsGeoCacheList o = new belnotiaCUdsGeoCacheList(this, query);
			return o;
		}
		public belnotiaCUdsGeoCacheList GeoCache()
		{
			belnotiaCUdsGeoCacheList o = new belnotiaCUdsGeoCacheList(this);
			return o;
		}
		public belnotiaCUdsGeoCacheAttributeList GeoCacheAttribute(pelneRaQuery query)
		{
			belnotiaCUdsGeoCacheAttributeList o = new belnotiaCUdsGeoCacheAttributeList(this, query);
			return o;
		}
		public belnotiaCUdsGeoCacheAttributeList GeoCacheAttribute()
		{
			belnotiaCUdsGeoCacheAttributeList o = new belnotiaCUdsGeoCacheAttributeList(this);
			return o;
		}
		public belnotiaCUdsGeoCacheLogList GeoCacheLog(pelneRaQuery query)
		{
			belnotiaCUdsGeoCacheLogList o = new belnotiaCUdsGeoCacheLogList(this, query);
			return o;
		}
		public belnotiaCUdsGeoCacheLogList GeoCacheLog()
		{
			belnotiaCUdsGeoCacheLogList o = new belnotiaCUdsGeoCacheLogList(this);
			return o;
		}
		public belnotiaCUdsGeoCacheOwnerList GeoCacheOwner(pelneRaQuery query)
		{
			belnotiaCUdsGeoCacheOwnerList o = new belnotiaCUdsGeoCacheOwnerList(this, query);
			return o;
		}
		public belnotiaCUdsGeoCacheOwnerList GeoCacheOwner()
		{
			belnotiaCUdsGeoCacheOwnerList o = new belnotiaCUdsGeoCacheOwnerList(this);
			return o;
		}
		/// <summary>
		/// Returns GeoPoint lists, whose element type matches the GeoPoint properties of addresses
		/// and address books.
		/// </summary>
		public belnotiaCUdsGeoPointList GeoPoint(pelneRaQuery query)
		{
			belnotiaCUdsGeoPointList o = new belnotiaCUdsGeoPointList(this, query);
			return o;
		}
		public belnotiaCUdsGeoPointList GeoPoint()
		{
			belnotiaCUdsGeoPointList o = new belnotiaCUdsGeoPointList(this);
			return o;
		}
		public belnotiaCUdsGpsFixList GpsFix(pelneRaQuery query)
		{
			belnotiaCUdsGpsFixList o = new belnotiaCUdsGpsFixList(this, query);
			return o;
		}
		public belnotiaCUdsGpsFixList GpsFix()
		{
			belnotiaCUdsGpsFixList o = new belnotiaCUdsGpsFixList(this);
			return o;
		}
		/// <summary>
		/// As with Alerts, the list type name is plural: belnotiaCUdsIconsList.
		/// </summary>
		public belnotiaCUdsIconsList Icons(pelneRaQuery query)
		{
			belnotiaCUdsIconsList o = new belnotiaCUdsIconsList(this, query);
			return o;
		}
		public belnotiaCUdsIconsList Icons()
		{
			belnotiaCUdsIconsList o = new belnotiaCUdsIconsList(this);
			return o;
		}
		public belnotiaCUdsMultiMediaList MultiMedia(pelneRaQuery query)
		{
			belnotiaCUdsMultiMediaList o = new belnotiaCUdsMultiMediaList(this, query);
			return o;
		}
		public belnotiaCUdsMultiMediaList MultiMedia()
		{
			belnotiaCUdsMultiMediaList o = new belnotiaCUdsMultiMediaList(this);
			return o;
		}
		public belnotiaCUdsPartnershipList Partnership(pelneRaQuery query)
		{
			belnotiaCUdsPartnershipList o = new belnotiaCUdsPartnershipList(this, query);
			return o;
		}
		public belnotiaCUdsPartnershipList Partnership()
		{
			belnotiaCUdsPartnershipList o = new belnotiaCUdsPartnershipList(this);
			return o;
		}
		public belnotiaCUdsPOIList POI(pelneRaQuery query)
		{
			belnotiaCUdsPOIList o = new belnotiaCUdsPOIList(this, query);
			return o;
		}
		public belnotiaCUdsPOIList POI()
		{
			belnotiaCUdsPOIList o = new belnotiaCUdsPOIList(this);
			return o;
		}
		/// <summary>
		/// Route segments and saved routes have their own method pairs below, each returning a
		/// distinct list type.
		/// </summary>
		public belnotiaCUdsRouteList Route(pelneRaQuery query)
		{
			belnotiaCUdsRouteList o = new belnotiaCUdsRouteList(this, query);
			return o;
		}
		public belnotiaCUdsRouteList Route()
		{
			belnotiaCUdsRouteList o = new belnotiaCUdsRouteList(this);
			return o;
		}
		public belnotiaCUdsRouteSegmentList RouteSegment(pelneRaQuery query)
		{
			belnotiaCUdsRouteSegmentList o = new belnotiaCUdsRouteSegmentList(this, query);
			return o;
		}
		public belnotiaCUdsRouteSegmentList RouteSegment()
		{
			belnotiaCUdsRouteSegmentList o = new belnotiaCUdsRouteSegmentList(this);
			return o;
		}
		public belnotiaCUdsSavedRouteList SavedRoute(pelneRaQuery query)
		{
			belnotiaCUdsSavedRouteList o = new belnotiaCUdsSavedRouteList(this, query);
			return o;
		}
		public belnotiaCUdsSavedRouteList SavedRoute()
		{
			belnotiaCUdsSavedRouteList o = new belnotiaCUdsSavedRouteList(this);
			return o;
		}
		/// <summary>
		/// The method is spelled SycnhLog while its list type is belnotiaCUdsSynchLogList; callers
		/// must use the method's spelling.
		/// </summary>
		public belnotiaCUdsSynchLogList SycnhLog(pelneRaQuery query)
		{
			belnotiaCUdsSynchLogList o = new belnotiaCUdsSynchLogList(this, query);
			return o;
		}
		public belnotiaCUdsSynchLogList SycnhLog()
		{
			belnotiaCUdsSynchLogList o = new belnotiaCUdsSynchLogList(this);
			return o;
		}
		public belnotiaCUdsTagList Tag(pelneRaQuery query)
		{
			belnotiaCUdsTagList o = new belnotiaCUdsTagList(this, query);
			return o;
		}
		public belnotiaCUdsTagList Tag()
		{
			belnotiaCUdsTagList o = new belnotiaCUdsTagList(this);
			return o;
		}
		/// <summary>
		/// Track points and track segments follow as separate pairs rather than being reached
		/// through the track list.
		/// </summary>
		public belnotiaCUdsTrackList Track(pelneRaQuery query)
		{
			belnotiaCUdsTrackList o = new belnotiaCUdsTrackList(this, query);
			return o;
		}
		public belnotiaCUdsTrackList Track()
		{
			belnotiaCUdsTrackList o = new belnotiaCUdsTrackList(this);
			return o;
		}
		public belnotiaCUdsTrackPointList TrackPoint(pelneRaQuery query)
		{
			belnotiaCUdsTrackPointList o = new belnotiaCUdsTrackPointList(this, query);
			return o;
		}
		public belnotiaCUdsTrackPointList TrackPoint()
		{
			belnotiaCUdsTrackPointList o = new belnotiaCUdsTrackPointList(this);
			return o;
		}
		public belnotiaCUdsTrackSegmentList TrackSegment(pelneRaQuery query)
		{
			belnotiaCUdsTrackSegmentList o = new belnotiaCUdsTrackSegmentList(this, query);
			return o;
		}
		public belnotiaCUdsTrackSegmentList TrackSegment()
		{
			belnotiaCUdsTrackSegmentList o = new belnotiaCUdsTrackSegmentList(this);
			return o;
		}
		public belnotiaCUdsTravelBugList TravelBug(pelneRaQuery query)
		{
			belnotiaCUdsTravelBugList o = new belnotiaCUdsTravelBugList(this, query);
			return o;
		}
		public belnotiaCUdsTravelBugList TravelBug()
		{
			belnotiaCUdsTravelBugList o = new belnotiaCUdsTravelBugList(this);
			return o;
		}
		public belnotiaCUdsViaPointList ViaPoint(pelneRaQuery query)
		{
			belnotiaCUdsViaPointList o = new belnotiaCUdsViaPointList(this, query);
			return o;
		}
		public belnotiaCUdsViaPointList ViaPoint()
		{
			belnotiaCUdsViaPointList o = new belnotiaCUdsViaPointList(this);
			return o;
		}
		/// <summary>
		/// As with every method here, the caller receives a newly constructed list on each call.
		/// </summary>
		public belnotiaCUdsWayPointList WayPoint(pelneRaQuery query)
		{
			belnotiaCUdsWayPointList o = new belnotiaCUdsWayPointList(this, query);
			return o;
		}
		public belnotiaCUdsWayPointList WayPoint()
		{
			belnotiaCUdsWayPointList o = new belnotiaCUdsWayPointList(this);
			return o;
		}
	}
}
