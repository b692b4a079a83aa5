/*
 * Adds typed properties to the partial wrapper classes so callers can read and write values held
 * in each wrapper's record. Every scalar property passes the record from GetRecord and a key
 * string to Module1.GetField<T> or Module1.SetField, so the key string and the generic argument
 * together decide which stored value is read or written and with what type. Id properties are
 * read-only and return GetOID as a uint. Link properties go through Module1.GetLink and SetLink.
 * List methods pass the record to Module1.Children with a slot type, a code and a name, then wrap
 * the result in a list class. These members keep no state of their own, so each access goes back
 * to the record.
 */
using System;

namespace NavigationData
{
  // The scalar fields that the callers read and write, kept in the record under their names; the
  // record's own id (WPID, RID...) is its OID; the child lists that the callers walk.

  public unsafe partial class belnotiaCUdsWayPoint
  {
    /// <summary>
    /// The key is a string literal, not taken from the property name, so renaming Name leaves the
    /// stored key "Name" unchanged unless the literal is edited too.
    /// </summary>
    public pelneRaField<string> Name
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Name"); }
      set { Module1.SetField(this.GetRecord(), "Name", value); }
    }
    public pelneRaField<string> Comment
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Comment"); }
      set { Module1.SetField(this.GetRecord(), "Comment", value); }
    }
    public pelneRaField<string> SymbolName
    {
      get { return Module1.GetField<string>(this.GetRecord(), "SymbolName"); }
      set { Module1.SetField(this.GetRecord(), "SymbolName", value); }
    }
    public pelneRaField<DateTime> TimeStamp
    {
      get { return Module1.GetField<DateTime>(this.GetRecord(), "TimeStamp"); }
      set { Module1.SetField(this.GetRecord(), "TimeStamp", value); }
    }
    public pelneRaField<string> URL
    {
      get { return Module1.GetField<string>(this.GetRecord(), "URL"); }
      set { Module1.SetField(this.GetRecord(), "URL", value); }
    }
    public pelneRaField<string> UrlName
    {
      get { return Module1.GetField<string>(this.GetRecord(), "UrlName"); }
      set { Module1.SetField(this.GetRecord(), "UrlName", value); }
    }
    /// <summary>
    /// There is no key string and no setter, because the id comes from GetOID rather than from a
    /// named field.
    /// </summary>
    public uint WPID
    {
      get { return this.GetOID(); }
    }
  }

  public unsafe partial class belnotiaCUdsGeoPoint
  {
    public pelneRaField<double> Latitude
    {
      get { return Module1.GetField<double>(this.GetRecord(), "Latitude"); }
      set { Module1.SetField(this.GetRecord(), "Latitude", value); }
    }
    public pelneRaField<double> Longitude
    {
      get { return Module1.GetField<double>(this.GetRecord(), "Longitude"); }
      set { Module1.SetField(this.GetRecord(), "Longitude", value); }
    }
  }

  public unsafe partial class belnotiaCUdsGpsFix
  {
    /// <summary>
    /// Altitude is read as int here, while mgnCUdsTrackPoint declares its Altitude as double. The
    /// generic argument, not the key, decides the type requested from GetField.
    /// </summary>
    public pelneRaField<int> Altitude
    {
      get { return Module1.GetField<int>(this.GetRecord(), "Altitude"); }
      set { Module1.SetField(this.GetRecord(), "Altitude", value); }
    }
  }

  public unsafe partial class belnotiaCUdsGeoCache
  {
    public pelneRaField<string> CacheName
    {
      get { return Module1.GetField<string>(this.GetRecord(), "CacheName"); }
      set { Module1.SetField(this.GetRecord(), "CacheName", value); }
    }
    public pelneRaField<string> CacheID
    {
      get { return Module1.GetField<string>(this.GetRecord(), "CacheID"); }
      set { Module1.SetField(this.GetRecord(), "CacheID", value); }
    }
    public pelneRaField<string> CacheType
    {
      get { return Module1.GetField<string>(this.GetRecord(), "CacheType"); }
      set { Module1.SetField(this.GetRecord(), "CacheType", value); }
    }
    public uint GCID
    {
      get { return this.GetOID(); }
    }
    /// <summary>
    /// The getter gives GetLink a lambda that wraps the raw pointer in a new belnotiaCUdsWayPoint,
    /// so each read returns a fresh wrapper object. The setter calls value.GetRecord(), so
    /// assigning null throws a NullReferenceException before SetLink runs.
    /// </summary>
    public belnotiaCUdsWayPoint WayPoint
    {
      get { return Module1.GetLink(this.GetRecord(), "WayPoint", p => new belnotiaCUdsWayPoint((global::belnotiaCUdsWayPoint*)p)); }
      set { Module1.SetLink(this.GetRecord(), "WayPoint", value.GetRecord()); }
    }

    /// <summary>
    /// Each call builds a new list around what Module1.Children returns for this record. The name
    /// "GeoCache" is the same key that belnotiaCUdsGeoCacheLog.GeoCache uses for its link.
    /// GetErrorCode1012 is the value that GeoCacheLogHandle.GetObjectType returns.
    /// </summary>
    public belnotiaCUdsGeoCacheLogList Log()
    {
      return new belnotiaCUdsGeoCacheLogList(Module1.Children<CollectionSlot10>(this.GetRecord(), Module1.GetErrorCode1012(), "GeoCache"));
    }
  }

  public unsafe partial class belnotiaCUdsGeoCacheLog
  {
    public pelneRaField<string> Type
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Type"); }
      set { Module1.SetField(this.GetRecord(), "Type", value); }
    }
    public pelneRaField<string> LogID
    {
      get { return Module1.GetField<string>(this.GetRecord(), "LogID"); }
      set { Module1.SetField(this.GetRecord(), "LogID", value); }
    }
    /// <summary>
    /// Follows the same pattern as WayPoint on belnotiaCUdsGeoCache: a read wraps the pointer in a
    /// new belnotiaCUdsGeoCache, and a write needs a non-null value because its GetRecord is
    /// called.
    /// </summary>
    public belnotiaCUdsGeoCache GeoCache
    {
      get { return Module1.GetLink(this.GetRecord(), "GeoCache", p => new belnotiaCUdsGeoCache((global::belnotiaCUdsGeoCache*)p)); }
      set { Module1.SetLink(this.GetRecord(), "GeoCache", value.GetRecord()); }
    }
  }

  public unsafe partial class PointOfInterest
  {
    public pelneRaField<string> Name
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Name"); }
      set { Module1.SetField(this.GetRecord(), "Name", value); }
    }
    public pelneRaField<string> Description
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Description"); }
      set { Module1.SetField(this.GetRecord(), "Description", value); }
    }
    public uint POIID
    {
      get { return this.GetOID(); }
    }
  }

  public unsafe partial class belnotiaCUdsCategory
  {
    public pelneRaField<string> Name
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Name"); }
      set { Module1.SetField(this.GetRecord(), "Name", value); }
    }
    /// <summary>
    /// Display is stored as a bool through the same GetField/SetField path as the string fields;
    /// only the generic argument differs.
    /// </summary>
    public pelneRaField<bool> Display
    {
      get { return Module1.GetField<bool>(this.GetRecord(), "Display"); }
      set { Module1.SetField(this.GetRecord(), "Display", value); }
    }
  }

  public unsafe partial class belnotiaCUdsIcons
  {
    public pelneRaField<string> Name
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Name"); }
      set { Module1.SetField(this.GetRecord(), "Name", value); }
    }
  }

  public unsafe partial class belnotiaCUdsAlerts
  {
    /// <summary>
    /// Distance is a double while Tone and Angle are ints. Each property's generic argument sets
    /// the type used for its key.
    /// </summary>
    public pelneRaField<double> Distance
    {
      get { return Module1.GetField<double>(this.GetRecord(), "Distance"); }
      set { Module1.SetField(this.GetRecord(), "Distance", value); }
    }
    public pelneRaField<int> Tone
    {
      get { return Module1.GetField<int>(this.GetRecord(), "Tone"); }
      set { Module1.SetField(this.GetRecord(), "Tone", value); }
    }
    public pelneRaField<int> Angle
    {
      get { return Module1.GetField<int>(this.GetRecord(), "Angle"); }
      set { Module1.SetField(this.GetRecord(), "Angle", value); }
    }
  }

  public unsafe partial class belnotiaCUdsRoute
  {
    public pelneRaField<string> Name
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Name"); }
      set { Module1.SetField(this.GetRecord(), "Name", value); }
    }
    public pelneRaField<string> Comment
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Comment"); }
      set { Module1.SetField(this.GetRecord(), "Comment", value); }
    }
    public uint RID
    {
      get { return this.GetOID(); }
    }
    /// <summary>
    /// Follows the Log() pattern with CollectionSlot19, GetErrorCode1016 and the name "Route", and
    /// wraps each result in a new belnotiaCUdsRouteSegmentList.
    /// </summary>
    public belnotiaCUdsRouteSegmentList RouteSegments()
    {
      return new belnotiaCUdsRouteSegmentList(Module1.Children<CollectionSlot19>(this.GetRecord(), Module1.GetErrorCode1016(), "Route"));
    }
  }

  public unsafe partial class belnotiaCUdsViaPoint
  {
    public pelneRaField<DateTime> TimeStamp
    {
      get { return Module1.GetField<DateTime>(this.GetRecord(), "TimeStamp"); }
      set { Module1.SetField(this.GetRecord(), "TimeStamp", value); }
    }
  }

  public unsafe partial class mgnCUdsTrack
  {
    public pelneRaField<string> Name
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Name"); }
      set { Module1.SetField(this.GetRecord(), "Name", value); }
    }
    public pelneRaField<string> Comment
    {
      get { return Module1.GetField<string>(this.GetRecord(), "Comment"); }
      set { Module1.SetField(this.GetRecord(), "Comment", value); }
    }
    public uint TID
    {
      get { return this.GetOID(); }
    }
    /// <summary>
    /// Same as RouteSegments, but with CollectionSlot25, GetErrorCode1018 and the name "Track".
    /// </summary>
    public belnotiaCUdsTrackSegmentList TrackSegments()
    {
      return new belnotiaCUdsTrackSegmentList(Module1.Children<CollectionSlot25>(this.GetRecord(), Module1.GetErrorCode1018(), "Track"));
    }
  }

  public unsafe partial class mgnCUdsTrackPoint
  {
    /// <summary>
    /// Track points keep their own Latitude and Longitude properties instead of going through
    /// belnotiaCUdsGeoPoint, though both classes use the same key strings and the double type.
    /// </summary>
    public pelneRaField<double> Latitude
    {
      get { return Module1.GetField<double>(this.GetRecord(), "Latitude"); }
      set { Module1.SetField(this.GetRecord(), "Latitude", value); }
    }
    public pelneRaField<double> Longitude
    {
      get { return Module1.GetField<double>(this.GetRecord(), "Longitude"); }
      set { Module1.SetField(this.GetRecord(), "Longitude", value); }
    }
    public pelneRaField<double> Altitude
    {
      get { return Module1.GetField<double>(this.GetRecord(), "Altitude"); }
      set { Module1.SetField(this.GetRecord(), "Altitude", value); }
    }
    public pelneRaField<DateTime> TimeStamp
    {
      get { return Module1.GetField<DateTime>(this.GetRecord(), "TimeStamp"); }
      set { Module1.SetField(this.GetRecord(), "TimeStamp", value); }
    }
  }

  public unsafe partial class belnotiaCUdsContact
  {
    public uint COID
    {
      get { return this.GetOID(); }
    }
  }

  public unsafe partial class belnotiaCUdsMultiMedia
  {
    public uint MMID
    {
      get { return this.GetOID(); }
    }
  }

  public unsafe partial class mgnCUdsTrackSegment
  {
    /// <summary>
    /// Goes one level down from a track segment: CollectionSlot24, GetErrorCode1019 and
    /// "TrackSegment" select the children, which are wrapped in a new belnotiaCUdsTrackPointList.
    /// </summary>
    public belnotiaCUdsTrackPointList TrackPoints()
    {
      return new belnotiaCUdsTrackPointList(Module1.Children<CollectionSlot24>(this.GetRecord(), Module1.GetErrorCode1019(), "TrackSegment"));
    }
  }
}
