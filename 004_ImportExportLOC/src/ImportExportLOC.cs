/*
 * Writes geocaches to an XML file with a loc root element, and reads such files back into new
 * geocache, waypoint and geopoint objects. Export keeps its state in static fields. StartExport
 * creates the document and its root, each ExportGeoCache call appends one waypoint element under
 * that root, and EndExport saves the file and clears both fields. The calls must therefore come in
 * that order, and only one export can be in progress at a time. Import needs no earlier call: it
 * parses each waypoint child of the root and writes one geocache per entry through the given
 * context.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Xml;
using System.IO;

namespace ImportExportLOC
{
  using NavigationData;

  public class ImportExportLOC
  {
    /// <summary>
    /// Format Provider für die Umwandlung von double in GPX Rohdatencode
    /// und zurück
    /// </summary>
    private static CGPXFormatProvider gpxFormatProvider = new CGPXFormatProvider();
    /// <summary>
    /// Document under construction, null outside a StartExport/EndExport pair.
    /// </summary>
    private static XmlDocument doc = null;
    /// <summary>
    /// Root loc element of doc; ExportGeoCache appends its waypoint elements here.
    /// </summary>
    private static XmlNode locNode = null;

    public static void StartExport()
    {
      // Each call starts a fresh document and discards any unsaved export begun earlier.
      doc = new XmlDocument();
      XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
      doc.AppendChild(xmldecl);

      //<loc version="1.0" src="VantagePoint">
      locNode = doc.AppendChild(doc.CreateElement("loc"));

      XmlAttribute attr = doc.CreateAttribute("version");
      attr.Value = "1.0";
      locNode.Attributes.Append(attr);

      attr = doc.CreateAttribute("src");
      attr.Value = "VantagePoint";
      locNode.Attributes.Append(attr);

      attr = doc.CreateAttribute("xmlns:tortedor");
      attr.Value = "http://www.valnotixgps.com";
      locNode.Attributes.Append(attr);
    }

    public static void EndExport(string fileName)
    {
      // If StartExport was never called, nothing is written and no file is created.
      if (doc != null)
      {
        doc.Save(fileName);
      }

      // Clearing both fields ends the export, so further ExportGeoCache calls need a new
      // StartExport first.
      doc = null;
      locNode = null;
    }

    /// <summary>
    /// Appends one waypoint element to the open document and returns true, or returns false for a
    /// null cache without touching the document. StartExport must have been called since the last
    /// EndExport.
    /// </summary>
    public static bool ExportGeoCache( belnotiaCUdsGeoCache geoCache)
    {
      if( geoCache == null) return false;

      // <waypoint>
      XmlNode waypointNode = doc.CreateNode("element", "waypoint", "");
      locNode.AppendChild(waypointNode);

      //		<name> <![CDATA[DS-0690P2 ]]> </name>
      //		<coord lat="44.1515" lon="-92.8940"/>
      //		<type>Geocache</type>
      //		<link text="Cache Details">http://www.geocaching.com/seek/cache_details.aspx?wp=DS-0690P2</link>

      XmlNode namefonode = doc.CreateNode("element", "name", "");
      // The waypoint name goes into the id attribute and the cache name becomes the CDATA content;
      // Import reads them back in the same split.
      XmlAttribute attr = doc.CreateAttribute("id");
      attr.Value = (string)geoCache.WayPoint.Name;
      namefonode.Attributes.Append(attr);

      XmlNode namenode = doc.CreateCDataSection((string)geoCache.CacheName);
      namefonode.AppendChild(namenode);
      waypointNode.AppendChild(namefonode);

      // PunktWert
      XmlNode pointnode = doc.CreateNode("element", "coord", "");
      XmlAttribute pointattr = doc.CreateAttribute("lat");
      XmlAttribute pointattr3 = doc.CreateAttribute("lon");

      // The provider supplies invariant formatting, so a latitude of 44.1515 becomes "44.1515"
      // even under a culture that uses a decimal comma.
      pointattr.Value = ((double)geoCache.WayPoint.GeoPoint.Latitude).ToString(gpxFormatProvider);
      pointattr3.Value = ((double)geoCache.WayPoint.GeoPoint.Longitude).ToString(gpxFormatProvider);

      pointnode.Attributes.Append(pointattr);
      pointnode.Attributes.Append(pointattr3);
      waypointNode.AppendChild(pointnode);

      // Typ
      XmlNode typenode = doc.CreateNode("element", "type", "");
      typenode.InnerText = "Geocache";
      waypointNode.AppendChild(typenode);

      // URL
      {
        // The link element is written only when a URL exists, and its text attribute falls back to
        // a fixed label when no URL name is set.
        if (! geoCache.WayPoint.URL.IsNull())
        {
          XmlNode urlanode = doc.CreateNode("element", "link", "");
          XmlAttribute urlattr = doc.CreateAttribute("text");
          if (! geoCache.WayPoint.UrlName.IsNull())
          {
            urlattr.Value = (string)geoCache.WayPoint.UrlName;
          }
          else
          {
            urlattr.Value = "Cache Details";
          }
          urlanode.Attributes.Append(urlattr);

          urlanode.InnerText = (string)geoCache.WayPoint.URL;
          waypointNode.AppendChild(urlanode);
        }
      }

      return true;
    }

    /// <summary>
    /// Creates and writes one geocache for each waypoint element in the file. Entries written
    /// before a failing one stay written, because the exception propagates and ends the loop.
    /// </summary>
    public static void Import(string fileName, pelneRaContext UDSContext)
    {
      if (!File.Exists(fileName))
      {
        // File does not exist
        throw new Exception();
      }

      //DocumentNodes einlesen
      XmlDocument gpxDocument = new XmlDocument();
      // With no resolver, external DTDs or entities referenced by the file are not fetched.
      gpxDocument.XmlResolver = null;
      gpxDocument.Load(fileName);

      // Waypoint Nodes holen
      XmlNodeList waypointListe = gpxDocument.DocumentElement.SelectNodes("waypoint");

      // Alle Punkte iterieren
      foreach (XmlNode waypointNode in waypointListe)
      {
        try
        {
          // Punkt Name
          XmlNode waypointNameNode = waypointNode.SelectSingleNode("name");

          if (waypointNameNode == null) throw new Exception();

          string id = waypointNameNode.Attributes["id"].InnerText;
          string name = waypointNameNode.InnerText;

          if ((id == null) || (name == null)) throw new Exception();

          // Punkt Coordinaten
          XmlNode geoPointNode = waypointNode.SelectSingleNode("coord");

          if (geoPointNode == null) throw new Exception();

          string breitengrad = geoPointNode.Attributes["lat"].InnerText;
          string Laengengrad = geoPointNode.Attributes["lon"].InnerText;

          if ((breitengrad == null) || (Laengengrad == null)) throw new Exception();

          // URL
          string url = null;
          string urlName = null;
          XmlNode link = waypointNode.SelectSingleNode("link");
          if (link != null)
          {
            url = link.InnerText;
            if (link.Attributes["text"] != null)
            {
              urlName = link.Attributes["text"].InnerText;
            }
          }

          // Erzeuge GeoPoint
          belnotiaCUdsGeoPoint newGeoPoint = new belnotiaCUdsGeoPoint(UDSContext);
          // Parsing with the invariant provider mirrors the export, so "44.1515" gives 44.1515
          // whatever the current culture is.
          newGeoPoint.Longitude = Convert.ToDouble(Laengengrad, gpxFormatProvider);
          newGeoPoint.Latitude = Convert.ToDouble(breitengrad, gpxFormatProvider);

          // Erzeuge Waypoint
          belnotiaCUdsWayPoint newWayPoint = new belnotiaCUdsWayPoint(UDSContext);
          newWayPoint.GeoPoint = newGeoPoint;
          // The id serves as both the waypoint name and the cache ID, matching the waypoint name
          // that ExportGeoCache stored in the id attribute.
          newWayPoint.Name = id;
          if (url != null)
          {
            newWayPoint.URL = url;
          }
          if( urlName != null)
          {
            newWayPoint.UrlName = urlName;
          }

          // Erzeuge Cache
          belnotiaCUdsGeoCache newGeoCache = new belnotiaCUdsGeoCache(UDSContext);
          newGeoCache.CacheName = name;
          newGeoCache.WayPoint = newWayPoint;
          newGeoCache.CacheID = id;
          // The file carries no cache type, so every imported cache is marked as a traditional
          // cache.
          newGeoCache.CacheType = "Traditional Cache";
          // Each cache is written right away, before the next waypoint element is read.
          newGeoCache.Write();
        }
        catch (Exception e)
        {
          // Doch nicht schreiben...
          throw e;
        }
      }
    }

  }
}
