/*
 * Reads a KML file and writes its placemarks to the device through the given context. The root's
 * xmlns value is bound to the prefix root so the XPath queries match the namespaced elements. The
 * walk starts at Document when present, else at the root, and recurses into nested Folders. Each
 * named Placemark becomes a waypoint or POI if it has a Point, or a route if it has a LineString;
 * the three flags choose which kinds are stored. Each write runs in its own transaction, aborted
 * and rethrown on failure, so objects written before an error stay committed.
 */
using System;
using System.Xml;
using System.IO;

namespace ImportExportKML
{
    using NavigationData;

    public class ImportKML
    {
        /// <summary>
        /// Matches the export side, so coordinates are parsed with a dot as decimal separator
        /// regardless of the current culture.
        /// </summary>
        static CGPXFormatProvider gpxFormatProvider = new CGPXFormatProvider();

        /// <summary>
        /// Throws a bare Exception when the file does not exist. The root must carry an xmlns
        /// attribute; without one the Attributes lookup returns null and reading InnerText throws.
        /// </summary>
        public static void Import(string fileName, pelneRaContext UDSContext, bool waypoints, bool pois, bool routes)
        {
            // KML XML-Datei Laden
            if (!File.Exists(fileName))
            {
                throw new Exception();
            }
            // XML öffnen
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // Namespace für XML Objekte bestimmen
            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            // The file's own default namespace is used rather than a fixed value, so files with a
            // different KML namespace string are read the same way.
            string ns = doc.DocumentElement.Attributes["xmlns"].InnerText;
            manager.AddNamespace("root", ns);

            // KML-Struktur lesen
            XmlNode documentNode = doc.DocumentElement.SelectSingleNode("root:Document", manager);
            if (documentNode == null)
            {
                ImportData(doc.DocumentElement, UDSContext, waypoints, pois, routes, manager);
                return;
            }

            ImportData(documentNode, UDSContext, waypoints, pois, routes, manager);
        }

        /// <summary>
        /// Handles this node's direct Placemark children first, then recurses into each direct
        /// Folder. Placemarks are thus imported depth-first, with each folder's own placemarks
        /// before its subfolders.
        /// </summary>
        private static void ImportData(XmlNode node, pelneRaContext UDSContext, bool waypoints, bool pois, bool routes, XmlNamespaceManager manager)
        {
            XmlNodeList placemarkNodes = node.SelectNodes("root:Placemark", manager);
            ImportPlacemarks(UDSContext, placemarkNodes, waypoints, pois, routes, manager);

            XmlNodeList folderNodes = node.SelectNodes("root:Folder", manager);
            foreach (XmlNode folderNode in folderNodes)
            {
                ImportData(folderNode, UDSContext, waypoints, pois, routes, manager);
            }
        }

        /// <summary>
        /// A Placemark without a name is skipped silently. Any other failure in a Placemark
        /// propagates and stops the whole import, leaving the earlier placemarks already written.
        /// </summary>
        private static void ImportPlacemarks(pelneRaContext UDSContext, XmlNodeList placemarkNodes, bool waypoints, bool pois, bool routes, XmlNamespaceManager manager)
        {
            foreach (XmlNode placemarkNode in placemarkNodes)
            {
                try
                {
                    // Namensnode muss gefunden werden
                    XmlNode nameNode = placemarkNode.SelectSingleNode("root:name", manager);
                    if (nameNode == null)
                    {
                        continue;
                    }
                    // Punkt Einlesen
                    XmlNode pointNode = placemarkNode.SelectSingleNode("root:Point", manager);
                    XmlNode lineStringNode = placemarkNode.SelectSingleNode("root:LineString", manager);
                    // A Point takes precedence when a Placemark has both a Point and a LineString.
                    // Points are passed on regardless of the flags, and ImportPointObject decides
                    // what to store.
                    if (pointNode != null)
                    {
                        ImportPointObject(UDSContext, placemarkNode, nameNode, pointNode, waypoints, pois, manager);
                    }
                    else
                        if (lineStringNode != null)
                        {
                            if (routes)
                                ImportLineObject(UDSContext, placemarkNode, nameNode, lineStringNode, routes, manager);
                        }
                }
                catch (Exception e)
                {
                    throw e;
                    
                }
            }
        }

        /// <summary>
        /// Validates and converts the Point, then creates a waypoint if waypoints is set, otherwise
        /// a POI if pois is set. With both flags set only the waypoint is made; with neither,
        /// nothing is stored and the parsing was done for nothing.
        /// </summary>
        private static void ImportPointObject(pelneRaContext UDSContext, XmlNode placemarkNode, XmlNode nameNode, XmlNode pointNode, bool waypoints, bool pois, XmlNamespaceManager manager)
        {
            // Koordinatenstring holen
            XmlNode coordinatesNode = pointNode.SelectSingleNode("root:coordinates", manager);
            if (coordinatesNode == null)
            {
                throw new Exception();
            }
            string coords = coordinatesNode.InnerText;
            // Koordinatenstring splitten
            string[] coordsString = coords.Split(',');
            if (coordsString.Length != 3)
            {
                throw new Exception();
            }
            double longitude = Convert.ToDouble(coordsString[0], gpxFormatProvider);
            double latitude = Convert.ToDouble(coordsString[1], gpxFormatProvider);
            // Rounds half up: 412.5 becomes 413 and -3.5 becomes -3.
            int altitude = (int)Math.Floor(Convert.ToDouble(coordsString[2], gpxFormatProvider) + 0.5);

            // Koordinatenbereich überprüfen
            if (longitude < -180.0 || longitude > 180.0 || latitude < -90.0 || latitude > 90.0)
            {
                // Out-of-range values throw, e.g. a longitude of 190 or a latitude of -91.
                throw new Exception();
            }
            string name = nameNode.InnerText;
            XmlNode descriptionNode = placemarkNode.SelectSingleNode("root:description", manager);
            string description = descriptionNode == null ? null : descriptionNode.InnerText;
            // MaxValue marks no timestamp here; ImportWayPoint checks for it and then leaves the
            // waypoint's TimeStamp unset.
            DateTime timeStamp = DateTime.MaxValue;
            XmlNode timeStampNode = placemarkNode.SelectSingleNode("root:TimeStamp", manager);
            if (timeStampNode != null)
            {
                XmlNode timeStampWhenNode = timeStampNode.SelectSingleNode("root:when", manager);
                if (timeStampWhenNode != null)
                {
                    // DateTime.Parse uses the current culture. Text without a zone, as ExportKML
                    // writes it, is read as unspecified and ToLocalTime treats it as UTC; text
                    // ending in Z is already local after parsing and stays unchanged.
                    timeStamp = DateTime.Parse(timeStampWhenNode.InnerText).ToLocalTime();
                }
            }
            belnotiaCUdsGeoPoint geoPoint = new belnotiaCUdsGeoPoint(UDSContext);
            geoPoint.Longitude = longitude;
            geoPoint.Latitude = latitude;
            belnotiaCUdsGpsFix fix = new belnotiaCUdsGpsFix(UDSContext);
            fix.Altitude = (int)Math.Floor(altitude + 0.5);
            fix.GeoPoint = geoPoint;
            if (waypoints)
            {
                // Waypoints get a fixed symbol name, while POIs go to the Default category.
                ImportWayPoint("Flag Orange", name, description, timeStamp, geoPoint, UDSContext);
                return;
            }
            if (pois)
            {
                ImportPOI("Default", name, description, geoPoint, UDSContext);
                return;
            }
        }

        /// <summary>
        /// The coordinates text is split on whitespace into tuples; empty entries from repeated or
        /// trailing spaces are dropped. Each tuple is parsed later in ImportRoute, where a bad one
        /// is skipped rather than failing the placemark.
        /// </summary>
        private static void ImportLineObject(pelneRaContext UDSContext, XmlNode placemarkNode, XmlNode nameNode, XmlNode lineStringNode, bool routes, XmlNamespaceManager manager)
        {
            // Koordinatenstring holen
            XmlNode coordinatesNode = lineStringNode.SelectSingleNode("root:coordinates", manager);
            if (coordinatesNode == null)
            {
                throw new Exception();
            }
            string coords = coordinatesNode.InnerText;
            // Koordinatenstring splitten
            string[] coordsString = coords.Split(new char[] { ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            string name = nameNode.InnerText;
            XmlNode descriptionNode = placemarkNode.SelectSingleNode("root:description", manager);
            string description = descriptionNode == null ? null : descriptionNode.InnerText;
            // MinValue means no timestamp, the value ImportRoute checks before stamping via
            // points.
            DateTime timeStamp = DateTime.MinValue;
            XmlNode timeStampNode = placemarkNode.SelectSingleNode("root:TimeStamp", manager);
            if (timeStampNode != null)
            {
                XmlNode timeStampWhenNode = timeStampNode.SelectSingleNode("root:when", manager);
                if (timeStampWhenNode != null)
                {
                    timeStamp = DateTime.Parse(timeStampWhenNode.InnerText).ToLocalTime();
                }
            }
            ImportRoute(UDSContext, name, description, timeStamp, coordsString);
        }

        /// <summary>
        /// Writes one waypoint in its own transaction: Abort and rethrow on failure, Commit
        /// otherwise. A dateTime of MaxValue leaves TimeStamp unset.
        /// </summary>
        private static void ImportWayPoint(string iconName, string name, string comment, DateTime dateTime, belnotiaCUdsGeoPoint geoPoint, pelneRaContext UDSContext)
        {
            belnotiaCUdsWayPoint waypoint = new belnotiaCUdsWayPoint(UDSContext);
            waypoint.GeoPoint = geoPoint;
            waypoint.Name = name;
            waypoint.SymbolName = iconName;
            waypoint.Comment = comment;
            if (dateTime != DateTime.MaxValue)
            {
                waypoint.TimeStamp = dateTime;
            }
            UDSContext.BeginTrans();
            try
            {
                waypoint.Write();
            }
            catch (Exception e)
            {
                UDSContext.Abort();
                throw e;
            }
            UDSContext.Commit();
        }

        /// <summary>
        /// Finds or creates a category for iconName, then writes the POI under it. A new category
        /// gets two alerts, at distances 1000 and 300 with tones 0 and 2; they are written only
        /// when the category itself is new.
        /// </summary>
        private static void ImportPOI(string iconName, string name, string description, belnotiaCUdsGeoPoint geoPoint, pelneRaContext UDSContext)
        {
            // Kategorie-Standardeinstellungen
            belnotiaCUdsCategory category = new belnotiaCUdsCategory(UDSContext);
            // Wenn nicht vorhanden Standard
            if (iconName == null)
            {
                category.Name = "Default";
            }
            else
            {
                category.Name = iconName;
            }
            category.Display = true;
            belnotiaCUdsAlerts alert = new belnotiaCUdsAlerts(UDSContext);
            alert.Category = category;
            belnotiaCUdsAlerts alert2 = new belnotiaCUdsAlerts(UDSContext);
            alert2.Category = category;
            alert.Distance = 1000.0;
            alert2.Distance = 300.0;
            alert.Tone = 0;
            alert2.Tone = 2;
            alert.Angle = 90;
            alert2.Angle = 90;
            belnotiaCUdsIcons icon = new belnotiaCUdsIcons(UDSContext);
            icon.Name = iconName;
            category.Icons = icon;

            // Gibt es eine übereinstimmende Kategorie
            belnotiaCUdsCategoryList categoryList = UDSContext.Category();
            categoryList.Reset();
            // write stays true unless an existing category can be reused, in which case nothing
            // but the POI is written.
            bool write = true;
            // Names are compared case-insensitively. A match with the same icon reuses the stored
            // category. A match by name only reuses a numbered category with the same icon, or
            // else gets a new numbered name.
            bool nameTaken = false;
            while (categoryList.MoveNext())
            {
                // Example: a stored category Default with icon Default matches an incoming DEFAULT
                // with icon Default and is reused.
                if (categoryList.Get().Name.ToLower() == category.Name.ToLower() && categoryList.Get().Icons.Name == category.Icons.Name)
                {
                    category = categoryList.Get();
                    write = false;
                    break;
                }
                if (categoryList.Get().Name.ToLower() == category.Name.ToLower())
                {
                    nameTaken = true;
                }

            }
            // The name exists only with other icons, so numbered names are tried. With Default and
            // Default_1 both holding other icons and no Default_2, the loop stops at 2, nothing is
            // reused, and GetCategoryName returns Default_2 for a new category.
            if (write && nameTaken)
            {
                int i = 1;
                belnotiaCUdsCategory numbered = GetCategoryByName(category.Name + "_" + i.ToString(), UDSContext);
                while (numbered != null && numbered.Icons.Name != category.Icons.Name)
                {
                    i++;
                    numbered = GetCategoryByName(category.Name + "_" + i.ToString(), UDSContext);
                }
                if (numbered != null)
                {
                    category = numbered;
                    write = false;
                }
                else
                {
                    category.Name = GetCategoryName(category.Name, UDSContext);
                }
            }
            if (write)
            {
                // Alerts and the new category go into one transaction; a failure in any of the
                // three aborts all of them.
                UDSContext.BeginTrans();

                #region Write to device
                try
                {
                    alert2.Write();
                    alert.Write();
                    category.Write();
                }
                catch (Exception e)
                {
                    UDSContext.Abort();
                    throw e;
                }
                #endregion

                UDSContext.Commit();
            }
            // The POI is written in a separate transaction, so a newly committed category stays
            // even if the POI write then fails.
            PointOfInterest poi = new PointOfInterest(UDSContext);
            poi.Name = name;
            poi.Description = description;
            poi.GeoPoint = geoPoint;
            poi.Category = category;
            UDSContext.BeginTrans();

            #region write to device
            try
            {
                poi.Write();
            }
            catch (Exception e)
            {
                UDSContext.Abort();
                throw e;
            }
            #endregion

            UDSContext.Commit();
        }

        /// <summary>
        /// Builds one route segment from all tuples and attaches it to a new route. Each via point
        /// gets the placemark's timestamp, if there is one, so they all carry the same time.
        /// </summary>
        private static void ImportRoute(pelneRaContext UDSContext, string name, string comment, DateTime dateTime, string[] coordsString)
        {
            belnotiaCUdsRoute route = new belnotiaCUdsRoute(UDSContext);
            route.Name = name;
            route.Comment = comment;
            belnotiaCUdsRouteSegment routeSegment = new belnotiaCUdsRouteSegment(UDSContext);
            #region Routenpunkte erstellen
            // Auswertung der Koordinaten
            foreach (string coords in coordsString)
            {
                // A malformed tuple is dropped without error, so a route can end up with fewer
                // points than the file has.
                try
                {
                    // Stützpunkt erstellen
                    belnotiaCUdsViaPoint point = new belnotiaCUdsViaPoint(UDSContext);

                    // Koordinatenstring splitten
                    string[] parts = coords.Split(',');
                    belnotiaCUdsGeoPoint geoPoint = new belnotiaCUdsGeoPoint(UDSContext);
                    // parts[0] is longitude and parts[1] latitude, in KML order; a tuple with
                    // fewer than two parts throws here and is skipped by the empty catch.
                    geoPoint.Longitude = Convert.ToDouble(parts[0], gpxFormatProvider);
                    geoPoint.Latitude = Convert.ToDouble(parts[1], gpxFormatProvider);
                    belnotiaCUdsGpsFix fix = new belnotiaCUdsGpsFix(UDSContext);
                    // Altitude is optional here, unlike in a Point; it is rounded half up, so 99.5
                    // gives 100.
                    if (parts.Length > 2)
                    {
                        fix.Altitude = (int)Math.Floor(Convert.ToDouble(parts[2], gpxFormatProvider) + 0.5);
                    }
                    fix.GeoPoint = geoPoint;
                    point.GeoPoint = geoPoint;
                    point.RouteSegment = routeSegment;

                    if (dateTime != DateTime.MinValue)
                    {
                        point.TimeStamp = dateTime;
                    }

                    // Points are appended in file order, which becomes the route's order.
                    routeSegment.ViaPointList.PushBack(point);
                }
                catch
                {
                }
            }
            #endregion
            // The segment is attached to the route only after all points are added; route.Write is
            // the only write call, made in one transaction.
            routeSegment.Route = route;
            UDSContext.BeginTrans();

            #region write to device
            try
            {
                route.Write();
            }
            catch (Exception e)
            {
                UDSContext.Abort();
                throw e;
            }
            #endregion

            UDSContext.Commit();
        }

        /// <summary>
        /// Case-insensitive linear scan after Reset; returns the first matching category or null.
        /// </summary>
        private static belnotiaCUdsCategory GetCategoryByName(string categoryName, pelneRaContext UDSContext)
        {
            belnotiaCUdsCategoryList lstCategorie = UDSContext.Category();
            lstCategorie.Reset();
            while (lstCategorie.MoveNext())
            {
                belnotiaCUdsCategory c = lstCategorie.Get();
                if (c.Name.ToLower() == categoryName.ToLower())
                {
                    //  Gefunden also Referenz auf Kategorieobjekt übernehmen
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first free name startName_i for i counting from 1, compared
        /// case-insensitively; with Default_1 and Default_2 taken it returns Default_3.
        /// </summary>
        private static string GetCategoryName(string startName, pelneRaContext UDSContext)
        {
            int i = 1;
            string name = startName + "_" + i.ToString();
            while (GetCategoryByName(name, UDSContext) != null)
            {
                i++;
                name = startName + "_" + i.ToString();
            }
            return name;
        }
    }
}
