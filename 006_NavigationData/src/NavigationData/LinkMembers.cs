/*
 * Maps each reference property of the navigation record classes onto a named field of the
 * underlying record. Every typed getter passes three things to Module1.GetLink: this object's
 * record from GetRecord, the field name, and a lambda that wraps the raw pointer it is given in
 * the matching managed class. Every typed setter passes Module1.SetLink the record, the same field
 * name and the new value's own record. Fields that may link to any kind of object use
 * GetObjectLink and SetObjectLink instead. List fields are read with GetSingleList and cast to a
 * typed list pointer, and one getter follows a link backwards with GetLinking. A getter and its
 * setter are tied together only by the field-name string, so the two copies must stay equal.
 */
using System;

namespace NavigationData
{
  // The reference properties' accessors: a link is the OID of the linked record, kept in a field
  // of the record under the property's name.

  public partial class belnotiaCUdsSavedRoute
  {

    /// <summary>
    /// The lambda casts to global::belnotiaCUdsGeoPoint* because, inside this namespace, the bare
    /// name means the managed wrapper class. The global:: prefix selects the same-named unmanaged
    /// type outside the namespace, which is what the wrapper's constructor takes. The lambda
    /// creates a new wrapper each time GetLink calls it.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getStartingAddress()
    {
      return Module1.GetLink(this.GetRecord(), "StartingAddress", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    /// <summary>
    /// Stores the value's record, not the wrapper object. The string "StartingAddress" must match
    /// the one _getStartingAddress reads, or a stored link is never read back.
    /// </summary>
    protected unsafe void _setStartingAddress(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "StartingAddress", value.GetRecord());
    }

    /// <summary>
    /// This is a separate field from StartingAddress; the two accessor pairs share nothing but this
    /// record.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getDestinationAddress()
    {
      return Module1.GetLink(this.GetRecord(), "DestinationAddress", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setDestinationAddress(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "DestinationAddress", value.GetRecord());
    }
  }

  public partial class PointOfInterest
  {

    /// <summary>
    /// The managed type is mgnCUdsTag but the pointer type is global::belnotiaCUdsTag*. The
    /// signature uses the mgn name while the cast must name the belnotia unmanaged type; the same
    /// split appears for every Tag, Track and TrackSegment accessor below.
    /// </summary>
    protected unsafe mgnCUdsTag _getTag()
    {
      return Module1.GetLink(this.GetRecord(), "Tag", p => new mgnCUdsTag((global::belnotiaCUdsTag*)p));
    }

    protected unsafe void _setTag(mgnCUdsTag value)
    {
      Module1.SetLink(this.GetRecord(), "Tag", value.GetRecord());
    }

    /// <summary>
    /// Same field name as the GeoPoint links on the address, address book, multimedia, via point
    /// and way point classes, but each lives on its own record.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }

    /// <summary>
    /// Reads the Address field as a belnotiaCUdsAddress, whose own GeoPoint link is separate from
    /// this point of interest's GeoPoint.
    /// </summary>
    protected unsafe belnotiaCUdsAddress _getAddress()
    {
      return Module1.GetLink(this.GetRecord(), "Address", p => new belnotiaCUdsAddress((global::belnotiaCUdsAddress*)p));
    }

    protected unsafe void _setAddress(belnotiaCUdsAddress value)
    {
      Module1.SetLink(this.GetRecord(), "Address", value.GetRecord());
    }

    /// <summary>
    /// Category and SubCategory are two independent fields of the same target type. Nothing in
    /// these accessors checks that the chosen sub-category hangs under the chosen category through
    /// belnotiaCUdsCategory's own SubCategory field.
    /// </summary>
    protected unsafe belnotiaCUdsCategory _getCategory()
    {
      return Module1.GetLink(this.GetRecord(), "Category", p => new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)p));
    }

    protected unsafe void _setCategory(belnotiaCUdsCategory value)
    {
      Module1.SetLink(this.GetRecord(), "Category", value.GetRecord());
    }

    /// <summary>
    /// Reads the second category field; an unset or mismatched value here has no effect on
    /// _getCategory.
    /// </summary>
    protected unsafe belnotiaCUdsCategory _getSubCategory()
    {
      return Module1.GetLink(this.GetRecord(), "SubCategory", p => new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)p));
    }

    protected unsafe void _setSubCategory(belnotiaCUdsCategory value)
    {
      Module1.SetLink(this.GetRecord(), "SubCategory", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsRoute
  {

    /// <summary>
    /// Same Tag pattern as on PointOfInterest, with the mgnCUdsTag wrapper around the belnotia
    /// pointer.
    /// </summary>
    protected unsafe mgnCUdsTag _getTag()
    {
      return Module1.GetLink(this.GetRecord(), "Tag", p => new mgnCUdsTag((global::belnotiaCUdsTag*)p));
    }

    protected unsafe void _setTag(mgnCUdsTag value)
    {
      Module1.SetLink(this.GetRecord(), "Tag", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsRouteSegment
  {

    /// <summary>
    /// Points a segment at its owning route; the route's side holds no segment field in this file.
    /// </summary>
    protected unsafe belnotiaCUdsRoute _getRoute()
    {
      return Module1.GetLink(this.GetRecord(), "Route", p => new belnotiaCUdsRoute((global::belnotiaCUdsRoute*)p));
    }

    protected unsafe void _setRoute(belnotiaCUdsRoute value)
    {
      Module1.SetLink(this.GetRecord(), "Route", value.GetRecord());
    }

    /// <summary>
    /// Start and End name via points, and a via point's own RouteSegment field can point back here.
    /// These setters write only this segment's field, so keeping both sides in step is left to
    /// callers.
    /// </summary>
    protected unsafe belnotiaCUdsViaPoint _getStart()
    {
      return Module1.GetLink(this.GetRecord(), "Start", p => new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)p));
    }

    protected unsafe void _setStart(belnotiaCUdsViaPoint value)
    {
      Module1.SetLink(this.GetRecord(), "Start", value.GetRecord());
    }

    /// <summary>
    /// Same as Start but on the End field; setting both to the same via point is not rejected here.
    /// </summary>
    protected unsafe belnotiaCUdsViaPoint _getEnd()
    {
      return Module1.GetLink(this.GetRecord(), "End", p => new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)p));
    }

    protected unsafe void _setEnd(belnotiaCUdsViaPoint value)
    {
      Module1.SetLink(this.GetRecord(), "End", value.GetRecord());
    }

    /// <summary>
    /// The list has a getter only. Each call casts the GetSingleList pointer to ViaPointList*
    /// without any check and wraps it in a new belnotiaCUdsViaPointSequence, so the "ViaPointList"
    /// field must really hold a via point list.
    /// </summary>
    protected unsafe belnotiaCUdsViaPointSequence _getViaPointList()
    {
      return new belnotiaCUdsViaPointSequence((ViaPointList*)Module1.GetSingleList(this.GetRecord(), "ViaPointList"));
    }
  }

  public partial class belnotiaCUdsAddress
  {

    /// <summary>
    /// An address's geo point; the same accessor shape is repeated for each class that has a
    /// GeoPoint field.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsAddressBook
  {

    /// <summary>
    /// The address book keeps its own GeoPoint field, independent of the GeoPoint on any linked
    /// address or contact.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }

    /// <summary>
    /// Links the entry to a belnotiaCUdsContact, whose address fields are read through that class's
    /// own accessors.
    /// </summary>
    protected unsafe belnotiaCUdsContact _getContact()
    {
      return Module1.GetLink(this.GetRecord(), "Contact", p => new belnotiaCUdsContact((global::belnotiaCUdsContact*)p));
    }

    protected unsafe void _setContact(belnotiaCUdsContact value)
    {
      Module1.SetLink(this.GetRecord(), "Contact", value.GetRecord());
    }

    /// <summary>
    /// Puts the entry into an address group; groups can themselves link to a parent group through
    /// belnotiaCUdsAddressGroup._getAddressGroup.
    /// </summary>
    protected unsafe belnotiaCUdsAddressGroup _getAddressGroup()
    {
      return Module1.GetLink(this.GetRecord(), "AddressGroup", p => new belnotiaCUdsAddressGroup((global::belnotiaCUdsAddressGroup*)p));
    }

    protected unsafe void _setAddressGroup(belnotiaCUdsAddressGroup value)
    {
      Module1.SetLink(this.GetRecord(), "AddressGroup", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsCategory
  {

    /// <summary>
    /// The linked record has the same type as this one, so categories can be chained by calling
    /// this getter again on each returned wrapper.
    /// </summary>
    protected unsafe belnotiaCUdsCategory _getSubCategory()
    {
      return Module1.GetLink(this.GetRecord(), "SubCategory", p => new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)p));
    }

    protected unsafe void _setSubCategory(belnotiaCUdsCategory value)
    {
      Module1.SetLink(this.GetRecord(), "SubCategory", value.GetRecord());
    }

    /// <summary>
    /// A category's Address link, read with the same wrapper as PointOfInterest's Address.
    /// </summary>
    protected unsafe belnotiaCUdsAddress _getAddress()
    {
      return Module1.GetLink(this.GetRecord(), "Address", p => new belnotiaCUdsAddress((global::belnotiaCUdsAddress*)p));
    }

    protected unsafe void _setAddress(belnotiaCUdsAddress value)
    {
      Module1.SetLink(this.GetRecord(), "Address", value.GetRecord());
    }

    /// <summary>
    /// Wraps the Icons field in belnotiaCUdsIcons; only the link is handled here, not the icon
    /// data.
    /// </summary>
    protected unsafe belnotiaCUdsIcons _getIcons()
    {
      return Module1.GetLink(this.GetRecord(), "Icons", p => new belnotiaCUdsIcons((global::belnotiaCUdsIcons*)p));
    }

    protected unsafe void _setIcons(belnotiaCUdsIcons value)
    {
      Module1.SetLink(this.GetRecord(), "Icons", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsContact
  {

    /// <summary>
    /// BusinessAddress, HomeAddress and OtherAddress are three separate fields of one target type.
    /// Each accessor pair names only its own field, so setting one leaves the other two unchanged.
    /// </summary>
    protected unsafe belnotiaCUdsAddress _getBusinessAddress()
    {
      return Module1.GetLink(this.GetRecord(), "BusinessAddress", p => new belnotiaCUdsAddress((global::belnotiaCUdsAddress*)p));
    }

    protected unsafe void _setBusinessAddress(belnotiaCUdsAddress value)
    {
      Module1.SetLink(this.GetRecord(), "BusinessAddress", value.GetRecord());
    }

    /// <summary>
    /// Home address slot; same shape as the business address pair above.
    /// </summary>
    protected unsafe belnotiaCUdsAddress _getHomeAddress()
    {
      return Module1.GetLink(this.GetRecord(), "HomeAddress", p => new belnotiaCUdsAddress((global::belnotiaCUdsAddress*)p));
    }

    protected unsafe void _setHomeAddress(belnotiaCUdsAddress value)
    {
      Module1.SetLink(this.GetRecord(), "HomeAddress", value.GetRecord());
    }

    /// <summary>
    /// Third address slot, stored under "OtherAddress".
    /// </summary>
    protected unsafe belnotiaCUdsAddress _getOtherAddress()
    {
      return Module1.GetLink(this.GetRecord(), "OtherAddress", p => new belnotiaCUdsAddress((global::belnotiaCUdsAddress*)p));
    }

    protected unsafe void _setOtherAddress(belnotiaCUdsAddress value)
    {
      Module1.SetLink(this.GetRecord(), "OtherAddress", value.GetRecord());
    }

    /// <summary>
    /// Same Partnership field name and target type as on belnotiaCUdsAddressGroup, but stored on
    /// the contact's record.
    /// </summary>
    protected unsafe belnotiaCUdsPartnership _getPartnership()
    {
      return Module1.GetLink(this.GetRecord(), "Partnership", p => new belnotiaCUdsPartnership((global::belnotiaCUdsPartnership*)p));
    }

    protected unsafe void _setPartnership(belnotiaCUdsPartnership value)
    {
      Module1.SetLink(this.GetRecord(), "Partnership", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsDestination
  {

    /// <summary>
    /// DestinationTop and DestinationEnd each name a history entry, and entries link onward through
    /// DhNext. Each end is written on its own, so moving one does not move the other.
    /// </summary>
    protected unsafe belnotiaCUdsDestinationHistory _getDestinationTop()
    {
      return Module1.GetLink(this.GetRecord(), "DestinationTop", p => new belnotiaCUdsDestinationHistory((global::belnotiaCUdsDestinationHistory*)p));
    }

    protected unsafe void _setDestinationTop(belnotiaCUdsDestinationHistory value)
    {
      Module1.SetLink(this.GetRecord(), "DestinationTop", value.GetRecord());
    }

    /// <summary>
    /// Reads the end entry; nothing here checks that it is reachable from DestinationTop through
    /// DhNext.
    /// </summary>
    protected unsafe belnotiaCUdsDestinationHistory _getDestinationEnd()
    {
      return Module1.GetLink(this.GetRecord(), "DestinationEnd", p => new belnotiaCUdsDestinationHistory((global::belnotiaCUdsDestinationHistory*)p));
    }

    protected unsafe void _setDestinationEnd(belnotiaCUdsDestinationHistory value)
    {
      Module1.SetLink(this.GetRecord(), "DestinationEnd", value.GetRecord());
    }

    /// <summary>
    /// Read-only list; each call wraps the "HistoryList" pointer, cast to DestinationHistoryList*,
    /// in a new sequence object.
    /// </summary>
    protected unsafe belnotiaCUdsDestinationHistorySequence _getHistoryList()
    {
      return new belnotiaCUdsDestinationHistorySequence((DestinationHistoryList*)Module1.GetSingleList(this.GetRecord(), "HistoryList"));
    }
  }

  public partial class belnotiaCUdsDestinationHistory
  {

    /// <summary>
    /// This field can link to an object of any type. GetObjectLink gets no factory lambda and
    /// returns the base type pelneRaObjectBaseRoot, so callers have to test or cast for the
    /// concrete class. In this file, the double-underscore accessors are exactly the ones on this
    /// object-link path.
    /// </summary>
    protected unsafe pelneRaObjectBaseRoot __getObject()
    {
      return Module1.GetObjectLink(this.GetRecord(), "Object");
    }

    /// <summary>
    /// SetObjectLink takes the wrapper itself, unlike the typed setters, which pass
    /// value.GetRecord().
    /// </summary>
    protected unsafe void __setObject(pelneRaObjectBaseRoot value)
    {
      Module1.SetObjectLink(this.GetRecord(), "Object", value);
    }

    /// <summary>
    /// Links this history entry to the next one. Appending an entry takes two writes: this entry's
    /// DhNext and, separately, the destination's DestinationEnd. This setter writes only the first.
    /// </summary>
    protected unsafe belnotiaCUdsDestinationHistory _getDhNext()
    {
      return Module1.GetLink(this.GetRecord(), "DhNext", p => new belnotiaCUdsDestinationHistory((global::belnotiaCUdsDestinationHistory*)p));
    }

    protected unsafe void _setDhNext(belnotiaCUdsDestinationHistory value)
    {
      Module1.SetLink(this.GetRecord(), "DhNext", value.GetRecord());
    }

    /// <summary>
    /// The entry's link back to its destination, kept apart from the destination's DestinationTop
    /// and DestinationEnd fields.
    /// </summary>
    protected unsafe belnotiaCUdsDestination _getDestination()
    {
      return Module1.GetLink(this.GetRecord(), "Destination", p => new belnotiaCUdsDestination((global::belnotiaCUdsDestination*)p));
    }

    protected unsafe void _setDestination(belnotiaCUdsDestination value)
    {
      Module1.SetLink(this.GetRecord(), "Destination", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsGeoPoint
  {

    /// <summary>
    /// Getter only. GetLinking is given this geo point's record, the value of
    /// Module1.GetErrorCode1002() passed through unchanged, and the field name "GeoPoint". That is
    /// the field belnotiaCUdsGpsFix._setGeoPoint writes, so a fix becomes reachable here by setting
    /// its GeoPoint, and renaming either string breaks the pairing.
    /// </summary>
    protected unsafe belnotiaCUdsGpsFix _getFix()
    {
      // The fix links its geo point, not the other way round.
      return Module1.GetLinking(this.GetRecord(), Module1.GetErrorCode1002(), "GeoPoint", p => new belnotiaCUdsGpsFix((global::belnotiaCUdsGpsFix*)p));
    }
  }

  public partial class belnotiaCUdsGpsFix
  {

    /// <summary>
    /// This is the forward side of the link that belnotiaCUdsGeoPoint._getFix follows backwards.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsMultiMedia
  {

    /// <summary>
    /// A multimedia record has one field per kind of owner: WayPoint, POI, Route, Track, GeoCache
    /// and GeoPoint. Nothing in these setters clears the other fields when one is set.
    /// </summary>
    protected unsafe belnotiaCUdsWayPoint _getWayPoint()
    {
      return Module1.GetLink(this.GetRecord(), "WayPoint", p => new belnotiaCUdsWayPoint((global::belnotiaCUdsWayPoint*)p));
    }

    protected unsafe void _setWayPoint(belnotiaCUdsWayPoint value)
    {
      Module1.SetLink(this.GetRecord(), "WayPoint", value.GetRecord());
    }

    /// <summary>
    /// The POI field is wrapped in PointOfInterest around a global::belnotiaCUdsPOI*; here the
    /// managed and unmanaged names differ completely.
    /// </summary>
    protected unsafe PointOfInterest _getPOI()
    {
      return Module1.GetLink(this.GetRecord(), "POI", p => new PointOfInterest((global::belnotiaCUdsPOI*)p));
    }

    protected unsafe void _setPOI(PointOfInterest value)
    {
      Module1.SetLink(this.GetRecord(), "POI", value.GetRecord());
    }

    /// <summary>
    /// Same Route link as on belnotiaCUdsRouteSegment, stored on the multimedia record.
    /// </summary>
    protected unsafe belnotiaCUdsRoute _getRoute()
    {
      return Module1.GetLink(this.GetRecord(), "Route", p => new belnotiaCUdsRoute((global::belnotiaCUdsRoute*)p));
    }

    protected unsafe void _setRoute(belnotiaCUdsRoute value)
    {
      Module1.SetLink(this.GetRecord(), "Route", value.GetRecord());
    }

    /// <summary>
    /// The mgnCUdsTrack wrapper takes a global::belnotiaCUdsTrack* pointer.
    /// </summary>
    protected unsafe mgnCUdsTrack _getTrack()
    {
      return Module1.GetLink(this.GetRecord(), "Track", p => new mgnCUdsTrack((global::belnotiaCUdsTrack*)p));
    }

    protected unsafe void _setTrack(mgnCUdsTrack value)
    {
      Module1.SetLink(this.GetRecord(), "Track", value.GetRecord());
    }

    /// <summary>
    /// Same GeoCache target as mgnCUdsTravelBug uses.
    /// </summary>
    protected unsafe belnotiaCUdsGeoCache _getGeoCache()
    {
      return Module1.GetLink(this.GetRecord(), "GeoCache", p => new belnotiaCUdsGeoCache((global::belnotiaCUdsGeoCache*)p));
    }

    protected unsafe void _setGeoCache(belnotiaCUdsGeoCache value)
    {
      Module1.SetLink(this.GetRecord(), "GeoCache", value.GetRecord());
    }

    /// <summary>
    /// Geo point link of the multimedia record itself.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsViaPoint
  {

    /// <summary>
    /// The mgnCUdsTrackSegment wrapper takes a global::belnotiaCUdsTrackSegment* pointer. A via
    /// point can carry both this field and RouteSegment, and each is set independently.
    /// </summary>
    protected unsafe mgnCUdsTrackSegment _getTrackSegment()
    {
      return Module1.GetLink(this.GetRecord(), "TrackSegment", p => new mgnCUdsTrackSegment((global::belnotiaCUdsTrackSegment*)p));
    }

    protected unsafe void _setTrackSegment(mgnCUdsTrackSegment value)
    {
      Module1.SetLink(this.GetRecord(), "TrackSegment", value.GetRecord());
    }

    /// <summary>
    /// The linked record has the same type, so via points form a chain by following VpNext from one
    /// wrapper to the next. This setter changes only this point's link.
    /// </summary>
    protected unsafe belnotiaCUdsViaPoint _getVpNext()
    {
      return Module1.GetLink(this.GetRecord(), "VpNext", p => new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)p));
    }

    protected unsafe void _setVpNext(belnotiaCUdsViaPoint value)
    {
      Module1.SetLink(this.GetRecord(), "VpNext", value.GetRecord());
    }

    /// <summary>
    /// The back link matching a route segment's Start, End or ViaPointList; nothing here updates
    /// the segment's side.
    /// </summary>
    protected unsafe belnotiaCUdsRouteSegment _getRouteSegment()
    {
      return Module1.GetLink(this.GetRecord(), "RouteSegment", p => new belnotiaCUdsRouteSegment((global::belnotiaCUdsRouteSegment*)p));
    }

    protected unsafe void _setRouteSegment(belnotiaCUdsRouteSegment value)
    {
      Module1.SetLink(this.GetRecord(), "RouteSegment", value.GetRecord());
    }

    /// <summary>
    /// The via point's own geo point link.
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }

    /// <summary>
    /// Wraps the Directions field in belnotiaCUdsDirections.
    /// </summary>
    protected unsafe belnotiaCUdsDirections _getDirections()
    {
      return Module1.GetLink(this.GetRecord(), "Directions", p => new belnotiaCUdsDirections((global::belnotiaCUdsDirections*)p));
    }

    protected unsafe void _setDirections(belnotiaCUdsDirections value)
    {
      Module1.SetLink(this.GetRecord(), "Directions", value.GetRecord());
    }

    /// <summary>
    /// An untyped object link like DestinationHistory's Object field, so the source can be of any
    /// type derived from pelneRaObjectBaseRoot.
    /// </summary>
    protected unsafe pelneRaObjectBaseRoot __getDerivedFrom()
    {
      return Module1.GetObjectLink(this.GetRecord(), "DerivedFrom");
    }

    /// <summary>
    /// Passes the wrapper rather than its record, as every SetObjectLink call here does.
    /// </summary>
    protected unsafe void __setDerivedFrom(pelneRaObjectBaseRoot value)
    {
      Module1.SetObjectLink(this.GetRecord(), "DerivedFrom", value);
    }
  }

  public partial class belnotiaCUdsWayPoint
  {

    /// <summary>
    /// Same Tag pattern as the other tagged classes.
    /// </summary>
    protected unsafe mgnCUdsTag _getTag()
    {
      return Module1.GetLink(this.GetRecord(), "Tag", p => new mgnCUdsTag((global::belnotiaCUdsTag*)p));
    }

    protected unsafe void _setTag(mgnCUdsTag value)
    {
      Module1.SetLink(this.GetRecord(), "Tag", value.GetRecord());
    }

    /// <summary>
    /// The way point's geo point, stored under the shared field name "GeoPoint".
    /// </summary>
    protected unsafe belnotiaCUdsGeoPoint _getGeoPoint()
    {
      return Module1.GetLink(this.GetRecord(), "GeoPoint", p => new belnotiaCUdsGeoPoint((global::belnotiaCUdsGeoPoint*)p));
    }

    protected unsafe void _setGeoPoint(belnotiaCUdsGeoPoint value)
    {
      Module1.SetLink(this.GetRecord(), "GeoPoint", value.GetRecord());
    }

    /// <summary>
    /// Category and SubCategory mirror PointOfInterest's pair and are likewise not checked against
    /// each other.
    /// </summary>
    protected unsafe belnotiaCUdsCategory _getCategory()
    {
      return Module1.GetLink(this.GetRecord(), "Category", p => new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)p));
    }

    protected unsafe void _setCategory(belnotiaCUdsCategory value)
    {
      Module1.SetLink(this.GetRecord(), "Category", value.GetRecord());
    }

    /// <summary>
    /// Second category field, written independently of Category.
    /// </summary>
    protected unsafe belnotiaCUdsCategory _getSubCategory()
    {
      return Module1.GetLink(this.GetRecord(), "SubCategory", p => new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)p));
    }

    protected unsafe void _setSubCategory(belnotiaCUdsCategory value)
    {
      Module1.SetLink(this.GetRecord(), "SubCategory", value.GetRecord());
    }
  }

  public partial class mgnCUdsTrack
  {

    /// <summary>
    /// The track's Tag link, with the mgn and belnotia type names split as for every Tag accessor.
    /// </summary>
    protected unsafe mgnCUdsTag _getTag()
    {
      return Module1.GetLink(this.GetRecord(), "Tag", p => new mgnCUdsTag((global::belnotiaCUdsTag*)p));
    }

    protected unsafe void _setTag(mgnCUdsTag value)
    {
      Module1.SetLink(this.GetRecord(), "Tag", value.GetRecord());
    }
  }

  public partial class mgnCUdsTrackPoint
  {

    /// <summary>
    /// Links a track point to its segment; the segment has no field listing its points in this
    /// file.
    /// </summary>
    protected unsafe mgnCUdsTrackSegment _getTrackSegment()
    {
      return Module1.GetLink(this.GetRecord(), "TrackSegment", p => new mgnCUdsTrackSegment((global::belnotiaCUdsTrackSegment*)p));
    }

    protected unsafe void _setTrackSegment(mgnCUdsTrackSegment value)
    {
      Module1.SetLink(this.GetRecord(), "TrackSegment", value.GetRecord());
    }
  }

  public partial class mgnCUdsTrackSegment
  {

    /// <summary>
    /// Segment-to-track link; the mgnCUdsTrack wrapper takes a belnotiaCUdsTrack* pointer.
    /// </summary>
    protected unsafe mgnCUdsTrack _getTrack()
    {
      return Module1.GetLink(this.GetRecord(), "Track", p => new mgnCUdsTrack((global::belnotiaCUdsTrack*)p));
    }

    protected unsafe void _setTrack(mgnCUdsTrack value)
    {
      Module1.SetLink(this.GetRecord(), "Track", value.GetRecord());
    }

    /// <summary>
    /// Start and End use belnotiaCUdsViaPoint, the same type as on route segments, so a via point's
    /// TrackSegment field can point back here.
    /// </summary>
    protected unsafe belnotiaCUdsViaPoint _getStart()
    {
      return Module1.GetLink(this.GetRecord(), "Start", p => new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)p));
    }

    protected unsafe void _setStart(belnotiaCUdsViaPoint value)
    {
      Module1.SetLink(this.GetRecord(), "Start", value.GetRecord());
    }

    /// <summary>
    /// End via point, written independently of Start.
    /// </summary>
    protected unsafe belnotiaCUdsViaPoint _getEnd()
    {
      return Module1.GetLink(this.GetRecord(), "End", p => new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)p));
    }

    protected unsafe void _setEnd(belnotiaCUdsViaPoint value)
    {
      Module1.SetLink(this.GetRecord(), "End", value.GetRecord());
    }

    /// <summary>
    /// BoundingBox, PointCount, DataTimeMark and Length have getters only in this file.
    /// </summary>
    protected unsafe belnotiaCUdsBoundingBox _getBoundingBox()
    {
      return Module1.GetLink(this.GetRecord(), "BoundingBox", p => new belnotiaCUdsBoundingBox((global::belnotiaCUdsBoundingBox*)p));
    }

    /// <summary>
    /// Goes through the same GetLink call as the record links, but casts to ChainSlotB* because
    /// that is the pointer type this belnotiaCUdsInteger constructor takes.
    /// </summary>
    protected unsafe belnotiaCUdsInteger _getPointCount()
    {
      return Module1.GetLink(this.GetRecord(), "PointCount", p => new belnotiaCUdsInteger((ChainSlotB*)p));
    }

    /// <summary>
    /// Casts to ChainSlotC* for belnotiaCUdsTimeStamp. Each value wrapper here takes its own slot
    /// pointer type, so the cast must match the wrapper being built.
    /// </summary>
    protected unsafe belnotiaCUdsTimeStamp _getDataTimeMark()
    {
      return Module1.GetLink(this.GetRecord(), "DataTimeMark", p => new belnotiaCUdsTimeStamp((ChainSlotC*)p));
    }

    /// <summary>
    /// Casts to ChainSlotA* for belnotiaCUdsDouble.
    /// </summary>
    protected unsafe belnotiaCUdsDouble _getLength()
    {
      return Module1.GetLink(this.GetRecord(), "Length", p => new belnotiaCUdsDouble((ChainSlotA*)p));
    }

    /// <summary>
    /// Uses the same list type and field name as belnotiaCUdsRouteSegment._getViaPointList, and
    /// each call builds a new sequence wrapper.
    /// </summary>
    protected unsafe belnotiaCUdsViaPointSequence _getViaPointList()
    {
      return new belnotiaCUdsViaPointSequence((ViaPointList*)Module1.GetSingleList(this.GetRecord(), "ViaPointList"));
    }
  }

  public partial class mgnCUdsTravelBug
  {

    /// <summary>
    /// Links a travel bug to one geo cache; setting it again replaces the single stored link.
    /// </summary>
    protected unsafe belnotiaCUdsGeoCache _getGeoCache()
    {
      return Module1.GetLink(this.GetRecord(), "GeoCache", p => new belnotiaCUdsGeoCache((global::belnotiaCUdsGeoCache*)p));
    }

    protected unsafe void _setGeoCache(belnotiaCUdsGeoCache value)
    {
      Module1.SetLink(this.GetRecord(), "GeoCache", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsAddressGroup
  {

    /// <summary>
    /// Links to a group of the same type, so groups can nest by following this field repeatedly.
    /// </summary>
    protected unsafe belnotiaCUdsAddressGroup _getAddressGroup()
    {
      return Module1.GetLink(this.GetRecord(), "AddressGroup", p => new belnotiaCUdsAddressGroup((global::belnotiaCUdsAddressGroup*)p));
    }

    protected unsafe void _setAddressGroup(belnotiaCUdsAddressGroup value)
    {
      Module1.SetLink(this.GetRecord(), "AddressGroup", value.GetRecord());
    }

    /// <summary>
    /// Same Partnership target as on belnotiaCUdsContact.
    /// </summary>
    protected unsafe belnotiaCUdsPartnership _getPartnership()
    {
      return Module1.GetLink(this.GetRecord(), "Partnership", p => new belnotiaCUdsPartnership((global::belnotiaCUdsPartnership*)p));
    }

    protected unsafe void _setPartnership(belnotiaCUdsPartnership value)
    {
      Module1.SetLink(this.GetRecord(), "Partnership", value.GetRecord());
    }
  }

  public partial class AdventureChainHandle
  {

    /// <summary>
    /// Links a chain entry to its diary, whose FirstEvent, LastEvent and AdventureEvents fields are
    /// kept separately.
    /// </summary>
    protected unsafe belnotiaCUdsAdventureDiary _getDiary()
    {
      return Module1.GetLink(this.GetRecord(), "Diary", p => new belnotiaCUdsAdventureDiary((global::belnotiaCUdsAdventureDiary*)p));
    }

    protected unsafe void _setDiary(belnotiaCUdsAdventureDiary value)
    {
      Module1.SetLink(this.GetRecord(), "Diary", value.GetRecord());
    }

    /// <summary>
    /// An untyped object link; the showplace can be any pelneRaObjectBaseRoot.
    /// </summary>
    protected unsafe pelneRaObjectBaseRoot __getShowplace()
    {
      return Module1.GetObjectLink(this.GetRecord(), "Showplace");
    }

    protected unsafe void __setShowplace(pelneRaObjectBaseRoot value)
    {
      Module1.SetObjectLink(this.GetRecord(), "Showplace", value);
    }

    /// <summary>
    /// The next event is wrapped as belnotiaCUdsAdventureChain, a different class name from
    /// AdventureChainHandle, so callers walking NextEvent get belnotiaCUdsAdventureChain objects
    /// back.
    /// </summary>
    protected unsafe belnotiaCUdsAdventureChain _getNextEvent()
    {
      return Module1.GetLink(this.GetRecord(), "NextEvent", p => new belnotiaCUdsAdventureChain((global::belnotiaCUdsAdventureChain*)p));
    }

    /// <summary>
    /// Writes only this entry's NextEvent; the diary's LastEvent is not updated here.
    /// </summary>
    protected unsafe void _setNextEvent(belnotiaCUdsAdventureChain value)
    {
      Module1.SetLink(this.GetRecord(), "NextEvent", value.GetRecord());
    }
  }

  public partial class belnotiaCUdsAdventureDiary
  {

    /// <summary>
    /// Links the diary to its adventure record.
    /// </summary>
    protected unsafe belnotiaCUdsAdventure _getAdventure()
    {
      return Module1.GetLink(this.GetRecord(), "Adventure", p => new belnotiaCUdsAdventure((global::belnotiaCUdsAdventure*)p));
    }

    protected unsafe void _setAdventure(belnotiaCUdsAdventure value)
    {
      Module1.SetLink(this.GetRecord(), "Adventure", value.GetRecord());
    }

    /// <summary>
    /// FirstEvent and LastEvent are stored apart from the AdventureEvents list read below. These
    /// setters touch neither that list nor each other.
    /// </summary>
    protected unsafe belnotiaCUdsAdventureChain _getFirstEvent()
    {
      return Module1.GetLink(this.GetRecord(), "FirstEvent", p => new belnotiaCUdsAdventureChain((global::belnotiaCUdsAdventureChain*)p));
    }

    protected unsafe void _setFirstEvent(belnotiaCUdsAdventureChain value)
    {
      Module1.SetLink(this.GetRecord(), "FirstEvent", value.GetRecord());
    }

    /// <summary>
    /// Last event entry; nothing here checks that it is reached from FirstEvent through NextEvent.
    /// </summary>
    protected unsafe belnotiaCUdsAdventureChain _getLastEvent()
    {
      return Module1.GetLink(this.GetRecord(), "LastEvent", p => new belnotiaCUdsAdventureChain((global::belnotiaCUdsAdventureChain*)p));
    }

    protected unsafe void _setLastEvent(belnotiaCUdsAdventureChain value)
    {
      Module1.SetLink(this.GetRecord(), "LastEvent", value.GetRecord());
    }

    /// <summary>
    /// Read-only list; the "AdventureEvents" pointer is cast to AdventureChainList* and wrapped in
    /// a new sequence on each call.
    /// </summary>
    protected unsafe belnotiaCUdsAdventureChainSequence _getAdventureEvents()
    {
      return new belnotiaCUdsAdventureChainSequence((AdventureChainList*)Module1.GetSingleList(this.GetRecord(), "AdventureEvents"));
    }
  }

  public partial class AlertsHandle
  {

    /// <summary>
    /// The alert's single Category link, with the same wrapper type used by points of interest and
    /// way points.
    /// </summary>
    protected unsafe belnotiaCUdsCategory _getCategory()
    {
      return Module1.GetLink(this.GetRecord(), "Category", p => new belnotiaCUdsCategory((global::belnotiaCUdsCategory*)p));
    }

    protected unsafe void _setCategory(belnotiaCUdsCategory value)
    {
      Module1.SetLink(this.GetRecord(), "Category", value.GetRecord());
    }
  }

}
