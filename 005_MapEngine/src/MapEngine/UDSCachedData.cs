/*
 * Keeps in-memory copies of user data objects read from the NavigationData store (waypoints,
 * geocaches, points of interest, routes and tracks), plus a legend that maps speed or elevation
 * values to colours and saves itself to XML. Each cached type derives from UDSCachedData and
 * reports a fixed UserDataType. Assign uses that type to copy the descriptive fields, the
 * geometry, or both from another object of the same kind, so a copy made without geometry can
 * receive it later. Waypoints, points of interest and tracks are filled from store objects in
 * their constructors; geocaches and routes get content only through Assign. TrackFullID keys
 * tracks by origin and ID, and TrackLegendInfo owns two DataInfo colour tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace MapEngine
{
	/// <summary>
	/// Threshold colour table: values is kept ascending, and valueColors runs parallel to it so
	/// that index i pairs a threshold with its colour. AddData keeps the pairing by inserting into
	/// both lists at the same index.
	/// </summary>
	public class DataInfo
	{
		public List<double> values;
		public uint defaultColor;
		private List<uint> valueColors;

		public DataInfo()
		{
			values = new List<double>();
			valueColors = new List<uint>();
			// Colours are stored packed as 0xAARRGGBB, so this default is fully opaque.
			defaultColor = 0xFF000088u;
		}

		public uint GetColor(double data)
		{
			// Scanning from the highest threshold down returns the colour of the largest threshold
			// not above data. Example: with thresholds 10 and 50, data 30 fails 50, matches 10 and
			// gets its colour. Data 5 matches nothing and gets defaultColor, and so does NaN,
			// which fails every comparison.
			for (int i = values.Count - 1; i >= 0; i--)
			{
				if (data >= values[i])
				{
					return valueColors[i];
				}
			}
			return defaultColor;
		}

		public Color GetColor(int index)
		{
			// An index outside the table yields the default colour instead of throwing.
			uint argb = (index >= 0 && index < valueColors.Count) ? valueColors[index] : defaultColor;
			// Unpacks 0xAARRGGBB: shifting the unsigned value right by 24 leaves only alpha, and
			// each mask keeps one byte for red, green or blue. For example, 0xFF000088 gives A
			// 255, R 0, G 0, B 136.
			return Color.FromArgb((int)(argb >> 24), (int)(argb >> 16) & 255, (int)(argb >> 8) & 255, (int)argb & 255);
		}

		public void AddData(uint color, double data)
		{
			// The new entry goes before the first value that is not less than it, which keeps the
			// list ascending. An equal threshold therefore lands before the existing one, and
			// GetColor, scanning downward, reaches the older entry first. Example: with 10 and 50,
			// adding 30 inserts at index 1. NaN passes the test at once and goes to index 0.
			for (int i = 0; i < values.Count; i++)
			{
				if (!(data > values[i]))
				{
					values.Insert(i, data);
					valueColors.Insert(i, color);
					return;
				}
			}
			// Reached when data exceeds every threshold or the table is empty.
			values.Add(data);
			valueColors.Add(color);
		}

		public void AddData(Color color, double data)
		{
			// Packs alpha, red, green and blue into one 0xAARRGGBB value; each shift by 8 makes
			// room for the next byte.
			uint argb = ((((((uint)color.A << 8) | color.R) << 8) | color.G) << 8) | color.B;
			AddData(argb, data);
		}

		public void SetDefaultColor(Color color)
		{
			// Uses the same packing as AddData(Color, double).
			defaultColor = ((((((uint)color.A << 8) | color.R) << 8) | color.G) << 8) | color.B;
		}

		public void Clear()
		{
			values.Clear();
			valueColors.Clear();
			// Clear sets defaultColor to 0xFF00C800, a different value from the one the
			// constructor sets.
			defaultColor = 0xFF00C800u;
		}

		public void Load(XmlNode dataNode)
		{
			// Levels are added to whatever the table already holds, since nothing is cleared
			// first. DefaultColor is required: if it is missing, SelectSingleNode returns null and
			// reading InnerText throws.
			XmlNode defaultNode = dataNode.SelectSingleNode("DefaultColor");
			defaultColor = uint.Parse(defaultNode.InnerText);
			XmlNodeList levels = dataNode.SelectNodes("Level");
			for (int i = 0; i < levels.Count; i++)
			{
				// Both numbers parse with the current culture, matching the culture used by the
				// ToString calls in Save.
				uint color = uint.Parse(levels[i].SelectSingleNode("Color").InnerText);
				double value = double.Parse(levels[i].SelectSingleNode("Value").InnerText);
				// AddData sorts as it inserts, so the XML may list levels in any order.
				AddData(color, value);
			}
		}

		public void Save(XmlDocument doc, XmlNode dataNode)
		{
			// Writes the levels in ascending order, each as a Level element holding Color and then
			// Value, followed by one DefaultColor element; Load reads this same layout.
			for (int i = 0; i < values.Count; i++)
			{
				XmlNode levelNode = doc.CreateNode("element", "Level", "");
				dataNode.AppendChild(levelNode);
				XmlNode colorNode = doc.CreateNode("element", "Color", "");
				colorNode.InnerText = valueColors[i].ToString();
				levelNode.AppendChild(colorNode);
				XmlNode valueNode = doc.CreateNode("element", "Value", "");
				valueNode.InnerText = values[i].ToString();
				levelNode.AppendChild(valueNode);
			}
			XmlNode defaultNode = doc.CreateNode("element", "DefaultColor", "");
			defaultNode.InnerText = defaultColor.ToString();
			dataNode.AppendChild(defaultNode);
		}
	}

	/// <summary>
	/// Holds one colour table for speed and one for elevation. activeMode defaults to Speed, but
	/// none of these methods read it.
	/// </summary>
	public class TrackLegendInfo
	{
		public LegendMode activeMode;
		private DataInfo speedInfo;
		private DataInfo elevationInfo;

		public TrackLegendInfo()
		{
			speedInfo = new DataInfo();
			elevationInfo = new DataInfo();
			activeMode = LegendMode.Speed;
		}

		public DataInfo GetDataInfo(LegendMode mode)
		{
			// Any mode other than Elevation gets the speed table, not only Speed.
			if (mode == LegendMode.Elevation)
			{
				return elevationInfo;
			}
			return speedInfo;
		}

		public void Load(XmlNode legendNode)
		{
			// Each DataInfo child is routed by its Name text. Children with no Name, or with any
			// other name, are skipped. Two children with the same name both load into one table,
			// merging their levels.
			XmlNodeList infoNodes = legendNode.SelectNodes("DataInfo");
			for (int i = 0; i < infoNodes.Count; i++)
			{
				XmlNode nameNode = infoNodes[i].SelectSingleNode("Name");
				if (nameNode != null)
				{
					if (nameNode.InnerText == "Speed")
					{
						speedInfo.Load(infoNodes[i]);
					}
					if (nameNode.InnerText == "Elevation")
					{
						elevationInfo.Load(infoNodes[i]);
					}
				}
			}
		}

		public void Save(XmlDocument doc, XmlNode legendNode)
		{
			// Writes the layout Load expects: one DataInfo element per table, its Name child
			// first, then the table's own levels and default colour.
			XmlNode speedNode = doc.CreateNode("element", "DataInfo", "");
			legendNode.AppendChild(speedNode);
			XmlNode speedName = doc.CreateNode("element", "Name", "");
			speedName.InnerText = "Speed";
			speedNode.AppendChild(speedName);
			speedInfo.Save(doc, speedNode);

			XmlNode elevationNode = doc.CreateNode("element", "DataInfo", "");
			legendNode.AppendChild(elevationNode);
			XmlNode elevationName = doc.CreateNode("element", "Name", "");
			elevationName.InnerText = "Elevation";
			elevationNode.AppendChild(elevationName);
			elevationInfo.Save(doc, elevationNode);
		}
	}

	/// <summary>
	/// Common base for cached user data. Each subclass reports a fixed UDSType, and its Assign
	/// compares that type to decide whether another object can be copied from.
	/// </summary>
	public abstract class UDSCachedData : IDisposable
	{
		public abstract void Assign(UDSCachedData another, UDSObjectPart part_to_assign);

		public abstract UserDataOrigin Origin { get; }

		public abstract uint ID { get; }

		public abstract UserDataType UDSType { get; }

		public abstract string Name { get; }

		public abstract string Comment { get; }

		public abstract string SymbolName { get; }

		public abstract bool IsGeometryLoaded { get; }

		/// <summary>The text of a field of the store, empty when it has none.</summary>
		protected static string Text(NavigationData.pelneRaField<string> field)
		{
			// A null field gives an empty string, so text set through this helper is never null.
			return field.IsNull() ? "" : (string)field;
		}

		/// <summary>
		/// Subclasses override this to release their own resources; the base holds none.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public class WaypointCachedData : UDSCachedData
	{
		private UserDataOrigin origin;
		private uint WPID;
		private string symbolName;
		private bool is_geometry_initialized;
		private double lat;
		private double lon;
		private string name;
		private string comment;
		/// <summary>
		/// urlName is set only by Assign, so an object built by the constructor returns null from
		/// UrlName until then.
		/// </summary>
		private string urlName;

		/// <summary>
		/// Takes the text through Text and the position from the store waypoint, so the object
		/// starts with its geometry loaded.
		/// </summary>
		public WaypointCachedData(NavigationData.belnotiaCUdsWayPoint wayPoint)
		{
			origin = UserDataOrigin.LocalUDSData;
			WPID = wayPoint.WPID;
			name = Text(wayPoint.Name);
			comment = Text(wayPoint.Comment);
			symbolName = Text(wayPoint.SymbolName);
			lat = wayPoint.GeoPoint.Latitude;
			lon = wayPoint.GeoPoint.Longitude;
			is_geometry_initialized = true;
		}

		public override void Assign(UDSCachedData another, UDSObjectPart part_to_assign)
		{
			// Nothing happens when another is not a waypoint. WithoutGeometry copies identity and
			// text, GeometryOnly copies the position and marks the geometry loaded, and Full does
			// both. The cast assumes that a waypoint type means a WaypointCachedData.
			if (another.UDSType == UserDataType.Waypoint)
			{
				WaypointCachedData source = (WaypointCachedData)another;
				if (part_to_assign == UDSObjectPart.WithoutGeometry || part_to_assign == UDSObjectPart.Full)
				{
					origin = source.origin;
					WPID = source.WPID;
					name = source.name;
					symbolName = source.symbolName;
					comment = source.comment;
					urlName = source.urlName;
				}
				if (part_to_assign == UDSObjectPart.GeometryOnly || part_to_assign == UDSObjectPart.Full)
				{
					lat = source.lat;
					lon = source.lon;
					is_geometry_initialized = true;
				}
			}
		}

		public override UserDataOrigin Origin
		{
			get { return origin; }
		}

		public override uint ID
		{
			get { return WPID; }
		}

		public override UserDataType UDSType
		{
			get { return UserDataType.Waypoint; }
		}

		public override string Name
		{
			get { return name; }
		}

		public string UrlName
		{
			get { return urlName; }
		}

		public override string Comment
		{
			get { return comment; }
		}

		public override string SymbolName
		{
			get { return symbolName; }
		}

		public double Latitude
		{
			get { return lat; }
		}

		public double Longitude
		{
			get { return lon; }
		}

		public override bool IsGeometryLoaded
		{
			get { return is_geometry_initialized; }
		}
	}

	/// <summary>
	/// No constructor is declared, so a new instance has null text, zero ID and zero coordinates.
	/// IsGeometryLoaded stays false until Assign copies geometry in.
	/// </summary>
	public class GeocacheCachedData : UDSCachedData
	{
		private UserDataOrigin origin;
		private uint GCID;
		private string cacheType;
		private bool is_geometry_initialized;
		private double lat;
		private double lon;
		private string cacheID;
		private string name;
		private string comment;

		public override void Assign(UDSCachedData another, UDSObjectPart part_to_assign)
		{
			if (another.UDSType == UserDataType.Geocache)
			{
				GeocacheCachedData source = (GeocacheCachedData)another;
				if (part_to_assign == UDSObjectPart.WithoutGeometry || part_to_assign == UDSObjectPart.Full)
				{
					origin = source.origin;
					GCID = source.GCID;
					cacheID = source.cacheID;
					name = source.name;
					cacheType = source.cacheType;
					comment = source.comment;
				}
				if (part_to_assign == UDSObjectPart.GeometryOnly || part_to_assign == UDSObjectPart.Full)
				{
					lat = source.lat;
					lon = source.lon;
					is_geometry_initialized = true;
				}
			}
		}

		public override UserDataOrigin Origin
		{
			get { return origin; }
		}

		public override uint ID
		{
			get { return GCID; }
		}

		public override UserDataType UDSType
		{
			get { return UserDataType.Geocache; }
		}

		public override string Name
		{
			get { return name; }
		}

		public override string Comment
		{
			get { return comment; }
		}

		public override string SymbolName
		{
			get { return cacheType; }
		}

		public string CacheID
		{
			get { return cacheID; }
		}

		public double Latitude
		{
			get { return lat; }
		}

		public double Longitude
		{
			get { return lon; }
		}

		public override bool IsGeometryLoaded
		{
			get { return is_geometry_initialized; }
		}

		private bool IsFound(NavigationData.belnotiaCUdsGeoCache cache)
		{
			bool found = false;
			// Only logs whose LogID is "VPID" and whose Type is set are counted. The comparison
			// ignores case: "found it" sets the result true, "didn't find it" sets it false, and
			// other types change nothing, so the last matching log wins. Example: found it, then
			// didn't find it, then a note gives false; no matching logs also gives false.
			foreach (NavigationData.belnotiaCUdsGeoCacheLog log in cache.Log())
			{
				if ((string)log.LogID != "VPID")
				{
					continue;
				}
				NavigationData.pelneRaField<string> logTypeField = log.Type;
				if (logTypeField.IsNull())
				{
					continue;
				}
				string logType = (string)log.Type;
				if (logType.ToLower() == "found it")
				{
					found = true;
				}
				else if (logType.ToLower() == "didn't find it")
				{
					found = false;
				}
			}
			return found;
		}
	}

	public class UserPOICachedData : UDSCachedData
	{
		private UserDataOrigin origin;
		private uint POIID;
		private bool is_geometry_initialized;
		private double lat;
		private double lon;
		private string name;
		private string comment;

		/// <summary>
		/// The POI's Description becomes the cached comment.
		/// </summary>
		public UserPOICachedData(NavigationData.PointOfInterest poi)
		{
			origin = UserDataOrigin.LocalUDSData;
			POIID = poi.POIID;
			name = Text(poi.Name);
			comment = Text(poi.Description);
			lat = poi.GeoPoint.Latitude;
			lon = poi.GeoPoint.Longitude;
			is_geometry_initialized = true;
		}

		public override void Assign(UDSCachedData another, UDSObjectPart part_to_assign)
		{
			if (another.UDSType == UserDataType.UserPOI)
			{
				UserPOICachedData source = (UserPOICachedData)another;
				if (part_to_assign == UDSObjectPart.WithoutGeometry || part_to_assign == UDSObjectPart.Full)
				{
					origin = source.origin;
					POIID = source.POIID;
					name = source.name;
					comment = source.comment;
				}
				if (part_to_assign == UDSObjectPart.GeometryOnly || part_to_assign == UDSObjectPart.Full)
				{
					lat = source.lat;
					lon = source.lon;
					is_geometry_initialized = true;
				}
			}
		}

		public override UserDataOrigin Origin
		{
			get { return origin; }
		}

		public override uint ID
		{
			get { return POIID; }
		}

		public override UserDataType UDSType
		{
			get { return UserDataType.UserPOI; }
		}

		public override string Name
		{
			get { return name; }
		}

		public override string Comment
		{
			get { return comment; }
		}

		public override string SymbolName
		{
			get { return ""; }
		}

		public double Latitude
		{
			get { return lat; }
		}

		public double Longitude
		{
			get { return lon; }
		}

		public override bool IsGeometryLoaded
		{
			get { return is_geometry_initialized; }
		}
	}

	public class RoutePointCachedData
	{
		public double lat;
		public double lon;

		public RoutePointCachedData(NavigationData.belnotiaCUdsViaPoint vpt)
		{
			NavigationData.belnotiaCUdsGeoPoint geoPoint = vpt.GeoPoint;
			lon = (double)geoPoint.Longitude;
			lat = (double)geoPoint.Latitude;
		}

		/// <summary>
		/// Leaves lat and lon at zero.
		/// </summary>
		public RoutePointCachedData()
		{
		}
	}

	/// <summary>
	/// No constructor is declared, so points stays null, and IsGeometryLoaded false, until Assign
	/// copies geometry in.
	/// </summary>
	public class RouteCachedData : UDSCachedData
	{
		private UserDataOrigin origin;
		private uint RID;
		private List<RoutePointCachedData> points;
		private string name;
		private string comment;

		public override void Assign(UDSCachedData another, UDSObjectPart part_to_assign)
		{
			if (another.UDSType == UserDataType.Route)
			{
				RouteCachedData source = (RouteCachedData)another;
				if (part_to_assign == UDSObjectPart.WithoutGeometry || part_to_assign == UDSObjectPart.Full)
				{
					origin = source.origin;
					RID = source.RID;
					name = source.name;
					comment = source.comment;
				}
				if (part_to_assign == UDSObjectPart.GeometryOnly || part_to_assign == UDSObjectPart.Full)
				{
					// The source's list is shared rather than copied, so later changes to it show
					// in both objects.
					points = source.points;
				}
			}
		}

		public override UserDataOrigin Origin
		{
			get { return origin; }
		}

		public override uint ID
		{
			get { return RID; }
		}

		public override UserDataType UDSType
		{
			get { return UserDataType.Route; }
		}

		public override string Name
		{
			get { return name; }
		}

		public override string Comment
		{
			get { return comment; }
		}

		public override string SymbolName
		{
			get { return ""; }
		}

		public MWorldRect WorldRect
		{
			get
			{
				// Computed on each call. The box starts inverted, with x0 at 180 above x1 at -180,
				// so the first point sets all four edges. Latitude is negated, so y0 comes from
				// the northernmost point. Example: points at lon 20 lat 10 and lon 30 lat -5 give
				// x0 20, x1 30, y0 -10, y1 5. With null or empty points the inverted box is
				// returned as is.
				MWorldRect rect = new MWorldRect();
				rect.x0 = 180d;
				rect.x1 = -180d;
				rect.y0 = 90d;
				rect.y1 = -90d;
				if (points == null)
				{
					return rect;
				}
				for (int i = 0; i < points.Count; i++)
				{
					if (points[i].lon < rect.x0)
					{
						rect.x0 = points[i].lon;
					}
					if (points[i].lon > rect.x1)
					{
						rect.x1 = points[i].lon;
					}
					if (-points[i].lat < rect.y0)
					{
						rect.y0 = -points[i].lat;
					}
					if (-points[i].lat > rect.y1)
					{
						rect.y1 = -points[i].lat;
					}
				}
				return rect;
			}
		}

		public List<RoutePointCachedData> Points
		{
			get { return points; }
		}

		public override bool IsGeometryLoaded
		{
			get { return points != null; }
		}
	}

	public class TrackPointCachedData
	{
		public double lat;
		public double lon;
		public double altitude;
		public DateTime timeStamp;

		public TrackPointCachedData(NavigationData.mgnCUdsTrackPoint point)
		{
			NavigationData.pelneRaField<double> longitudeField = point.Longitude;
			NavigationData.pelneRaField<double> latitudeField = point.Latitude;
			// A point lacking either coordinate throws, so callers check first, as TrackCachedData
			// does.
			if (longitudeField.IsNull() || latitudeField.IsNull())
			{
				throw new Exception();
			}
			lat = (double)point.Latitude;
			lon = (double)point.Longitude;

			// A missing time or altitude is not an error: each gets a fixed marker,
			// DateTime.MinValue or -2147483648.0, that callers can compare against.
			NavigationData.pelneRaField<DateTime> timeStampField = point.TimeStamp;
			if (!timeStampField.IsNull())
			{
				timeStamp = (DateTime)point.TimeStamp;
			}
			else
			{
				timeStamp = DateTime.MinValue;
			}

			NavigationData.pelneRaField<double> altitudeField = point.Altitude;
			if (!altitudeField.IsNull())
			{
				altitude = (double)point.Altitude;
			}
			else
			{
				altitude = -2147483648.0;
			}
		}

		public TrackPointCachedData()
		{
		}
	}

	public class TrackCachedData : UDSCachedData
	{
		private UserDataOrigin origin;
		private uint TID;
		/// <summary>
		/// color is set only by Assign, so a track built from the store reports 0.
		/// </summary>
		private int color;
		private List<TrackPointCachedData> points;
		private MWorldRect boundingBox;
		private string name;
		private string comment;

		/// <summary>The points of every segment of the track, in order; points without a position are left out.</summary>
		public TrackCachedData(NavigationData.mgnCUdsTrack track)
		{
			origin = UserDataOrigin.LocalUDSData;
			TID = track.TID;
			name = Text(track.Name);
			comment = Text(track.Comment);
			points = new List<TrackPointCachedData>();
			// The box starts inverted so that the first kept point replaces its starting values;
			// each later point widens it through min and max. A track with no kept points keeps
			// the starting box.
			boundingBox = new MWorldRect(180, 90, -180, -90);
			foreach (NavigationData.mgnCUdsTrackSegment segment in track.TrackSegments())
			{
				foreach (NavigationData.mgnCUdsTrackPoint point in segment.TrackPoints())
				{
					// Skipping points without coordinates here keeps the TrackPointCachedData
					// constructor from throwing. Segment boundaries are not kept in the flat list.
					if (point.Latitude.IsNull() || point.Longitude.IsNull())
						continue;
					TrackPointCachedData data = new TrackPointCachedData(point);
					points.Add(data);
					boundingBox = new MWorldRect(Math.Min(data.lon, boundingBox.x0), Math.Min(data.lat, boundingBox.y0), Math.Max(data.lon, boundingBox.x1), Math.Max(data.lat, boundingBox.y1));
				}
			}
		}

		public override void Assign(UDSCachedData another, UDSObjectPart part_to_assign)
		{
			if (another.UDSType == UserDataType.Track)
			{
				TrackCachedData source = (TrackCachedData)another;
				if (part_to_assign == UDSObjectPart.WithoutGeometry || part_to_assign == UDSObjectPart.Full)
				{
					origin = source.origin;
					TID = source.TID;
					name = source.name;
					color = source.color;
					comment = source.comment;
				}
				if (part_to_assign == UDSObjectPart.GeometryOnly || part_to_assign == UDSObjectPart.Full)
				{
					// The point list is shared, and boundingBox is copied with it, so
					// WorldRect matches the new points.
					points = source.points;
					boundingBox = source.boundingBox;
				}
			}
		}

		public override UserDataOrigin Origin
		{
			get { return origin; }
		}

		public override uint ID
		{
			get { return TID; }
		}

		public override UserDataType UDSType
		{
			get { return UserDataType.Track; }
		}

		public override string Name
		{
			get { return name; }
		}

		public override string Comment
		{
			get { return comment; }
		}

		public override string SymbolName
		{
			get { return ""; }
		}

		public int Color
		{
			get { return color; }
		}

		public MWorldRect WorldRect
		{
			get { return boundingBox; }
		}

		public List<TrackPointCachedData> Points
		{
			get { return points; }
		}

		public override bool IsGeometryLoaded
		{
			get { return points != null; }
		}
	}

	/// <summary>
	/// Identifies a track by origin and ID together, so the same number from two origins gives two
	/// distinct keys. EqualityComparer&lt;T&gt;.Default, used by dictionaries, calls this Equals
	/// because the type implements IEquatable.
	/// </summary>
	public class TrackFullID : IEquatable<TrackFullID>
	{
		public UserDataOrigin origin;
		public uint id;

		public TrackFullID(UserDataOrigin origin, uint id)
		{
			this.origin = origin;
			this.id = id;
		}

		public TrackFullID()
		{
		}

		public virtual bool Equals(TrackFullID other)
		{
			return origin == other.origin && id == other.id;
		}

		public override int GetHashCode()
		{
			// Remote IDs hash to the negated value, so local 5 hashes to 5 and remote 5 to -5.
			// Equal objects get equal hashes, which keeps the hash consistent with Equals. IDs
			// above int.MaxValue wrap to negative numbers in the unchecked cast.
			if (origin == UserDataOrigin.RemoteUDSData)
			{
				return -(int)id;
			}
			return (int)id;
		}
	}
}
