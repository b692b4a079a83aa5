/*
 * Builds a KML document in memory from navigation objects and saves it to a file. All state lives
 * in static fields, so a caller runs StartExport first, then any mix of the Export methods, and
 * finally EndExport with the target path, which saves and clears everything for the next run. Each
 * kind of object goes into its own Folder under Document, created on the first export of that
 * kind. Folders therefore appear in the order their kinds were first exported, and a kind with no
 * objects gets no folder. Waypoints, geocaches and POIs share ExportGeoPoint for their position,
 * while routes and tracks flatten all their segments into one LineString per object.
 */
using System;
using System.Xml;

namespace ImportExportKML
{
    using NavigationData;

    public class ExportKML
    {
        /// <summary>
        /// Passed to every number ToString here, so longitudes, latitudes and altitudes are written
        /// with a dot whatever the current culture is; ImportKML parses with the same provider.
        /// </summary>
        static CGPXFormatProvider gpxFormatProvider = new CGPXFormatProvider();
        /// <summary>
        /// The document under construction. It is null before StartExport and after EndExport, and
        /// every Export method dereferences it, so they may only run between those two calls.
        /// </summary>
        static XmlDocument doc = null;
        /// <summary>
        /// The Document element under the kml root; every folder is appended here.
        /// </summary>
        static XmlNode documentNode = null;
        /// <summary>
        /// Folder nodes for each object kind, created lazily by the matching Export method on its
        /// first call and cleared by EndExport so the next document gets fresh folders.
        /// </summary>
        static XmlNode waypointsNode = null;
        static XmlNode geocachesNode = null;
        static XmlNode poisNode = null;
        static XmlNode tracksNode = null;
        static XmlNode routesNode = null;

        /// <summary>
        /// Starts a fresh document and replaces any earlier unsaved one. The folder fields are
        /// reset only by EndExport, so each StartExport should be paired with one EndExport before
        /// the next.
        /// </summary>
        public static void StartExport()
        {
            // XML Dokument für KML erstellen
            doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode kml = doc.AppendChild(doc.CreateElement("kml"));
            XmlAttribute nameSpace = doc.CreateAttribute("xmlns");
            // ImportKML reads this xmlns value back and binds it to its XPath prefix, so the root
            // element needs this attribute for the file to be read again.
            nameSpace.Value = "http://earth.google.com/kml/2.2";
            kml.Attributes.Append(nameSpace);
            // Elements are built with an empty namespace URI while xmlns is set as a plain
            // attribute; once saved and reloaded, the unprefixed children fall under that default
            // namespace, which is how ImportKML finds them.
            documentNode = doc.CreateNode("element", "Document", "");
            kml.AppendChild(documentNode);
        }

        /// <summary>
        /// Saves only if StartExport ran; the fields are then reset either way, so a second
        /// EndExport writes nothing. If Save throws, the reset below is skipped and the document
        /// stays in place.
        /// </summary>
        public static void EndExport(string fileName)
        {
            // Dokument abschließen
            if (doc != null)
            {
                doc.Save(fileName);
            }
            doc = null;
            documentNode = null;
            waypointsNode = null;
            geocachesNode = null;
            poisNode = null;
            tracksNode = null;
            routesNode = null;
        }

        /// <summary>
        /// Appends one Placemark holding name, an optional TimeStamp, description and Point. It
        /// always returns true; failures surface as exceptions instead.
        /// </summary>
        public static bool ExportWayPoint(belnotiaCUdsWayPoint wayPoint)
        {
            {
                // Wenn Ordner waypoints noch nicht vorhanden ist, erzeugen
                if (waypointsNode == null)
                {
                    // Only the first waypoint creates the folder and its name element; later calls
                    // reuse the stored node.
                    waypointsNode = doc.CreateNode("element", "Folder", "");
                    documentNode.AppendChild(waypointsNode);
                    XmlNode nameNode1 = doc.CreateNode("element", "name", "");
                    nameNode1.InnerText = "WayPoints";
                    waypointsNode.AppendChild(nameNode1);
                }
                XmlNode placemarkNode = doc.CreateNode("element", "Placemark", "");
                waypointsNode.AppendChild(placemarkNode);
                XmlNode nameNode = doc.CreateNode("element", "name", "");
                nameNode.InnerText = wayPoint.Name;
                placemarkNode.AppendChild(nameNode);
                // Zeitstempel exportieren
                if (!wayPoint.TimeStamp.IsNull())
                {
                    // Timestamp Objekt erzeugen
                    XmlNode timeStampNode = doc.CreateNode("element", "TimeStamp", "");
                    placemarkNode.AppendChild(timeStampNode);
                    DateTime dateTime = wayPoint.TimeStamp;
                    XmlNode whenNode = doc.CreateNode("element", "when", "");
                    // Converts to UTC and writes without a zone suffix. For a local zone one hour
                    // ahead of UTC, 12:00 local is written as 11:00. ImportKML parses that text as
                    // an unspecified time, and ToLocalTime treats unspecified as UTC, so the local
                    // value comes back.
                    whenNode.InnerText = (dateTime.ToUniversalTime()).ToString("yyyy-MM-ddTHH:mm:ss");
                    timeStampNode.AppendChild(whenNode);
                }
                XmlNode descriptionNode = doc.CreateNode("element", "description", "");
                // A null comment still yields a description element, just an empty one.
                descriptionNode.InnerText = wayPoint.Comment.IsNull()? "" : wayPoint.Comment;
                placemarkNode.AppendChild(descriptionNode);
                ExportGeoPoint(doc, placemarkNode, wayPoint.GeoPoint);
            }
            return true;
        }

        /// <summary>
        /// Unlike waypoints, a geocache always gets a TimeStamp: a missing waypoint time is
        /// replaced by a fixed fallback date. The description holds the cache name rather than a
        /// comment.
        /// </summary>
        public static bool ExportGeoCache(belnotiaCUdsGeoCache geoCache)
        {
            {
                // Wenn Ordner geocaches noch nicht vorhanden ist, erzeugen
                if (geocachesNode == null)
                {
                    geocachesNode = doc.CreateNode("element", "Folder", "");
                    documentNode.AppendChild(geocachesNode);
                    XmlNode nameNode1 = doc.CreateNode("element", "name", "");
                    nameNode1.InnerText = "GeoCaches";
                    geocachesNode.AppendChild(nameNode1);
                }
                XmlNode placemarkNode = doc.CreateNode("element", "Placemark", "");
                geocachesNode.AppendChild(placemarkNode);
                XmlNode nameNode = doc.CreateNode("element", "name", "");
                nameNode.InnerText = geoCache.WayPoint.Name;
                placemarkNode.AppendChild(nameNode);
                DateTime dateTime = geoCache.WayPoint.TimeStamp.IsNull()? new DateTime (2000,1,1) : geoCache.WayPoint.TimeStamp;
                // Timestamp Objekt erzeugen
                XmlNode timeStampNode = doc.CreateNode("element", "TimeStamp", "");
                placemarkNode.AppendChild(timeStampNode);
                XmlNode whenNode = doc.CreateNode("element", "when", "");
                whenNode.InnerText = (dateTime.ToUniversalTime()).ToString("yyyy-MM-ddTHH:mm:ss");
                timeStampNode.AppendChild(whenNode);
                XmlNode descriptionNode = doc.CreateNode("element", "description", "");
                descriptionNode.InnerText = geoCache.CacheName;
                placemarkNode.AppendChild(descriptionNode);
                ExportGeoPoint(doc, placemarkNode, geoCache.WayPoint.GeoPoint);
            }
            return true;
        }

        /// <summary>
        /// POIs get no TimeStamp element at all.
        /// </summary>
        public static bool ExportPOI(PointOfInterest poi)
        {
            {
                // Wenn Ordner pois noch nicht vorhanden ist, erzeugen
                if (poisNode == null)
                {
                    poisNode = doc.CreateNode("element", "Folder", "");
                    documentNode.AppendChild(poisNode);
                    XmlNode nameNode1 = doc.CreateNode("element", "name", "");
                    nameNode1.InnerText = "POIs";
                    poisNode.AppendChild(nameNode1);
                }
                XmlNode placemarkNode = doc.CreateNode("element", "Placemark", "");
                poisNode.AppendChild(placemarkNode);
                XmlNode nameNode = doc.CreateNode("element", "name", "");
                nameNode.InnerText = poi.Name;
                placemarkNode.AppendChild(nameNode);
                XmlNode descriptionNode = doc.CreateNode("element", "description", "");
                // A null description leaves the element empty but it is still appended.
                if (!poi.Description.IsNull())
                    descriptionNode.InnerText = poi.Description;
                placemarkNode.AppendChild(descriptionNode);
                ExportGeoPoint(doc, placemarkNode, poi.GeoPoint);
            }
            return true;
        }

        /// <summary>
        /// Writes a route as one Placemark whose LineString joins the via points of every segment
        /// in order, so segment boundaries are not kept. The TimeStamp is the latest via-point time
        /// found, or absent if none has one.
        /// </summary>
        public static bool ExportRoute(belnotiaCUdsRoute route)
        {
            {
                // KML XML erzeugen

                // Wenn Ordner routes noch nicht vorhanden ist, erzeugen
                if (routesNode == null)
                {
                    // On the first route the folder also receives a Style with id lineStyle, which
                    // each route Placemark references through styleUrl further down.
                    routesNode = doc.CreateNode("element", "Folder", "");
                    documentNode.AppendChild(routesNode);
                    XmlNode nameNode1 = doc.CreateNode("element", "name", "");
                    nameNode1.InnerText = "Routes";
                    routesNode.AppendChild(nameNode1);
                    // Style erzeugen
                    XmlNode styleNode = doc.CreateNode("element", "Style", "");
                    XmlAttribute idAttribute = doc.CreateAttribute("id");
                    idAttribute.Value = "lineStyle";
                    styleNode.Attributes.Append(idAttribute);
                    routesNode.AppendChild(styleNode);
                    XmlNode lineStyleNode = doc.CreateNode("element", "LineStyle", "");
                    styleNode.AppendChild(lineStyleNode);
                    XmlNode colorNode = doc.CreateNode("element", "color", "");
                    // A KML hex color string and a line width, applied to every line that
                    // references this style.
                    colorNode.InnerText = "64eeee17";
                    lineStyleNode.AppendChild(colorNode);
                    XmlNode widthNode = doc.CreateNode("element", "width", "");
                    widthNode.InnerText = "6";
                    lineStyleNode.AppendChild(widthNode);
                }
                XmlNode placemarkNode = doc.CreateNode("element", "Placemark", "");
                routesNode.AppendChild(placemarkNode);
                XmlNode nameNode = doc.CreateNode("element", "name", "");
                nameNode.InnerText = route.Name;
                placemarkNode.AppendChild(nameNode);
                XmlNode descriptionNode = doc.CreateNode("element", "description", "");
                descriptionNode.InnerText = route.Comment.IsNull()? "" : route.Comment;
                placemarkNode.AppendChild(descriptionNode);
                XmlNode styleUrlNode = doc.CreateNode("element", "styleUrl", "");
                // The leading hash makes this a reference to the Style id inside this same
                // document.
                styleUrlNode.InnerText = "#lineStyle";
                placemarkNode.AppendChild(styleUrlNode);
                // Für Timestamp-Ermittlung
                DateTime timeStamp = DateTime.MinValue;
                XmlNode lineStringNode = doc.CreateNode("element", "LineString", "");
                placemarkNode.AppendChild(lineStringNode);
                XmlNode coordinatesNode = doc.CreateNode("element", "coordinates", "");
                coordinatesNode.InnerText = "";
                // Every segment's points go into the same coordinates text, so two segments of
                // three points each give one line of six tuples.
                foreach (belnotiaCUdsRouteSegment routeSegment in route.RouteSegments())
                {
                    foreach (belnotiaCUdsViaPoint seg in routeSegment.ViaPointList)
                    {
                        belnotiaCUdsGeoPoint point = seg.GeoPoint;
                        // Punkt Einlesen
                        string altitudeString = point.Fix.IsNull() || point.Fix.Altitude.IsNull() ? "0" : ((int)point.Fix.Altitude).ToString(gpxFormatProvider);
                        // Each tuple is longitude, latitude, altitude separated by commas and
                        // followed by a space. The text thus ends with a trailing space, which the
                        // importer's whitespace split with RemoveEmptyEntries ignores.
                        coordinatesNode.InnerText += point.Longitude.ToString(gpxFormatProvider) + "," + point.Latitude.ToString(gpxFormatProvider) + "," + altitudeString + " ";
                        // Keeps the latest via-point timestamp, skipping null stamps.
                        if (!seg.TimeStamp.IsNull() && timeStamp < seg.TimeStamp)
                            timeStamp = seg.TimeStamp;
                    }
                }
                lineStringNode.AppendChild(coordinatesNode);

                if (timeStamp != DateTime.MinValue)
                {
                    // Timestamp Objekt erzeugen
                    XmlNode timeStampNode = doc.CreateNode("element", "TimeStamp", "");
                    placemarkNode.AppendChild(timeStampNode);
                    XmlNode whenNode = doc.CreateNode("element", "when", "");
                    whenNode.InnerText = (timeStamp.ToUniversalTime()).ToString("yyyy-MM-ddTHH:mm:ss");
                    timeStampNode.AppendChild(whenNode);
                }

            }
            return true;
        }

        /// <summary>
        /// Same layout as ExportRoute, but the points come from track segments, altitude sits on
        /// the track point itself, and the folder is named Tracks.
        /// </summary>
        public static bool ExportTrack(mgnCUdsTrack track)
        {
            {
                if (tracksNode == null)
                {
                    tracksNode = doc.CreateNode("element", "Folder", "");
                    documentNode.AppendChild(tracksNode);
                    XmlNode nameNode1 = doc.CreateNode("element", "name", "");
                    nameNode1.InnerText = "Tracks";
                    tracksNode.AppendChild(nameNode1);
                    // Style erzeugen
                    XmlNode styleNode = doc.CreateNode("element", "Style", "");
                    XmlAttribute idAttribute = doc.CreateAttribute("id");
                    idAttribute.Value = "lineStyle";
                    styleNode.Attributes.Append(idAttribute);
                    tracksNode.AppendChild(styleNode);
                    XmlNode lineStyleNode = doc.CreateNode("element", "LineStyle", "");
                    styleNode.AppendChild(lineStyleNode);
                    XmlNode colorNode = doc.CreateNode("element", "color", "");
                    colorNode.InnerText = "64eeee17";
                    lineStyleNode.AppendChild(colorNode);
                    XmlNode widthNode = doc.CreateNode("element", "width", "");
                    widthNode.InnerText = "6";
                    lineStyleNode.AppendChild(widthNode);
                }
                XmlNode placemarkNode = doc.CreateNode("element", "Placemark", "");
                tracksNode.AppendChild(placemarkNode);
                XmlNode nameNode = doc.CreateNode("element", "name", "");
                nameNode.InnerText = track.Name;
                placemarkNode.AppendChild(nameNode);
                XmlNode descriptionNode = doc.CreateNode("element", "description", "");
                descriptionNode.InnerText = track.Comment.IsNull()? "" : track.Comment;
                placemarkNode.AppendChild(descriptionNode);
                XmlNode styleUrlNode = doc.CreateNode("element", "styleUrl", "");
                styleUrlNode.InnerText = "#lineStyle";
                placemarkNode.AppendChild(styleUrlNode);
                // Für Timestamp-Ermittlung
                DateTime timeStamp = DateTime.MinValue;
                XmlNode lineStringNode = doc.CreateNode("element", "LineString", "");
                placemarkNode.AppendChild(lineStringNode);
                XmlNode coordinatesNode = doc.CreateNode("element", "coordinates", "");
                coordinatesNode.InnerText = "";
                foreach (mgnCUdsTrackSegment seg in track.TrackSegments())
                {
                    foreach (mgnCUdsTrackPoint point in seg.TrackPoints())
                    {
                        // Punkt Einlesen
                        string altitudeString = point.Altitude.IsNull() ? "0" : ((int)point.Altitude).ToString(gpxFormatProvider);
                        coordinatesNode.InnerText += point.Longitude.ToString(gpxFormatProvider) + "," + point.Latitude.ToString(gpxFormatProvider) + "," + altitudeString + " ";
                        // Aktuelleren TimeStamp suchen
                        if (timeStamp < point.TimeStamp && ((DateTime)point.TimeStamp).Year > 1601)
                            timeStamp = point.TimeStamp;
                    }
                }
                lineStringNode.AppendChild(coordinatesNode);

                if (timeStamp != DateTime.MinValue)
                {
                    // Timestamp Objekt erzeugen
                    XmlNode timeStampNode = doc.CreateNode("element", "TimeStamp", "");
                    placemarkNode.AppendChild(timeStampNode);
                    XmlNode whenNode = doc.CreateNode("element", "when", "");
                    whenNode.InnerText = (timeStamp.ToUniversalTime()).ToString("yyyy-MM-ddTHH:mm:ss");
                    timeStampNode.AppendChild(whenNode);
                }

            }
            return true;
        }

        /// <summary>
        /// Writes a single tuple with no trailing space under a Point element. It always produces
        /// exactly three comma-separated parts, which is the count ImportPointObject requires when
        /// reading a Point back.
        /// </summary>
        static private void ExportGeoPoint(XmlDocument doc, XmlNode parentNode, belnotiaCUdsGeoPoint geoPoint)
        {
            XmlNode pointNode = doc.CreateNode("element", "Point", "");
            parentNode.AppendChild(pointNode);
            XmlNode coordinatesNode = doc.CreateNode("element", "coordinates", "");
            string altitudeString = geoPoint.Fix.IsNull() || geoPoint.Fix.Altitude.IsNull() ? "0" : ((int)geoPoint.Fix.Altitude).ToString(gpxFormatProvider);
            coordinatesNode.InnerText = geoPoint.Longitude.ToString(gpxFormatProvider) + "," + geoPoint.Latitude.ToString(gpxFormatProvider) + "," + altitudeString;
            pointNode.AppendChild(coordinatesNode);
        }
    }
}
