using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ImportExportTests
{
    // Inside the namespace, so that the store's classes win over the native structs of the same
    // name in the global namespace.
    using NavigationData;

    public class ImportExportTests : IDisposable
    {
        private const string Kml = "<kml xmlns=\"http://earth.google.com/kml/2.2\"><Document>"
            + "<Placemark><name>Home</name><description>x</description><Point><coordinates>8.5,47.3,410</coordinates></Point></Placemark>"
            + "<Placemark><name>Work</name><Point><coordinates>8.625,47.375,420</coordinates></Point></Placemark>"
            + "<Folder><name>Trips</name><Placemark><name>Walk</name>"
            + "<LineString><coordinates>8.5,47.3,410 8.51,47.31,415 8.52,47.32,416</coordinates></LineString></Placemark></Folder>"
            + "</Document></kml>";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "impexp-" + Guid.NewGuid().ToString("N"));
        private readonly List<pelneRaContext> contexts = new List<pelneRaContext>();

        public ImportExportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            foreach (pelneRaContext ctx in contexts)
                ctx.Dispose();
            Directory.Delete(folder, true);
        }

        private pelneRaContext Open(string name)
        {
            pelneRaContext ctx = new pelneRaContext();
            contexts.Add(ctx);
            ctx.Open(folder, name, "", 0, 0);
            return ctx;
        }

        private string File(string name, string text)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        // Each waypoint as "name lon,lat,alt", each route as "name" and its "lon,lat,alt" points.
        private static List<string> Contents(pelneRaContext ctx)
        {
            List<string> found = new List<string>();
            foreach (belnotiaCUdsWayPoint wp in ctx.WayPoint())
                found.Add((string)wp.Name + " " + (double)wp.GeoPoint.Longitude + "," + (double)wp.GeoPoint.Latitude + "," + (int)wp.GeoPoint.Fix.Altitude);
            foreach (belnotiaCUdsRoute route in ctx.Route())
                foreach (belnotiaCUdsRouteSegment segment in route.RouteSegments())
                    found.Add((string)route.Name + string.Concat(segment.ViaPointList.Cast<belnotiaCUdsViaPoint>()
                        .Select(vp => " " + (double)vp.GeoPoint.Longitude + "," + (double)vp.GeoPoint.Latitude + "," + (int)vp.GeoPoint.Fix.Altitude)));
            return found;
        }

        [Fact]
        public void KmlImportedExportedAndImportedAgainKeepsNamesAndCoordinates()
        {
            pelneRaContext ctx = Open("first.uds");
            ImportExportKML.ImportKML.Import(File("in.kml", Kml), ctx, true, false, true);
            List<string> imported = Contents(ctx);
            Assert.Equal(new List<string> { "Home 8.5,47.3,410", "Work 8.625,47.375,420", "Walk 8.5,47.3,410 8.51,47.31,415 8.52,47.32,416" }, imported);

            ImportExportKML.ExportKML.StartExport();
            foreach (belnotiaCUdsWayPoint wp in ctx.WayPoint())
                ImportExportKML.ExportKML.ExportWayPoint(wp);
            foreach (belnotiaCUdsRoute route in ctx.Route())
                ImportExportKML.ExportKML.ExportRoute(route);
            string exported = Path.Combine(folder, "out.kml");
            ImportExportKML.ExportKML.EndExport(exported);

            pelneRaContext again = Open("again.uds");
            ImportExportKML.ImportKML.Import(exported, again, true, false, true);
            Assert.Equal(imported, Contents(again));

            // A line's points may stand on lines of their own and leave out the altitude.
            pelneRaContext lines = Open("lines.uds");
            ImportExportKML.ImportKML.Import(File("lines.kml", Kml.Replace("8.5,47.3,410 8.51,47.31,415 8.52,47.32,416", "\n\t8.5,47.3\n\t8.51,47.31\n")), lines, false, false, true);
            Assert.Equal(new[] { "8.5,47.3", "8.51,47.31" }, lines.Route().Cast<belnotiaCUdsRoute>().Single().RouteSegments().Cast<belnotiaCUdsRouteSegment>()
                .SelectMany(s => s.ViaPointList.Cast<belnotiaCUdsViaPoint>()).Select(vp => (double)vp.GeoPoint.Longitude + "," + (double)vp.GeoPoint.Latitude));
        }

        [Fact]
        public void KmlPointsBecomePoisOfOneDefaultCategory()
        {
            pelneRaContext ctx = Open("user.uds");
            ImportExportKML.ImportKML.Import(File("in.kml", Kml), ctx, false, true, false);

            belnotiaCUdsCategory category = ctx.Category().Cast<belnotiaCUdsCategory>().Single();
            Assert.Equal("Default", (string)category.Name);
            Assert.Equal("Default", (string)category.Icons.Name);
            Assert.Equal(new[] { 300.0, 1000.0 }, ctx.Alerts().Cast<belnotiaCUdsAlerts>().Select(a => (double)a.Distance).OrderBy(d => d));
            Assert.Equal(new[] { "Home", "Work" }, ctx.POI().Cast<PointOfInterest>().Select(p => (string)p.Name + (p.Category == category ? "" : "?")));
            Assert.Empty(ctx.Route());

            // Beside a category of that name with another icon, all the points share one numbered category.
            pelneRaContext other = Open("other.uds");
            belnotiaCUdsCategory taken = new belnotiaCUdsCategory(other);
            taken.Name = "default";
            taken.Icons = new belnotiaCUdsIcons(other) { Name = "Flag" };
            taken.Write();
            ImportExportKML.ImportKML.Import(File("in.kml", Kml), other, false, true, false);
            Assert.Equal(new[] { "default", "Default_1" }, other.Category().Cast<belnotiaCUdsCategory>().Select(c => (string)c.Name));
            Assert.Equal(new[] { "Default_1", "Default_1" }, other.POI().Cast<PointOfInterest>().Select(p => (string)p.Category.Name));
        }

        [Fact]
        public void KmlWithoutNamespaceOrWithTwoCoordinatesFails()
        {
            pelneRaContext ctx = Open("user.uds");
            Assert.Throws<NullReferenceException>(() => ImportExportKML.ImportKML.Import(File("plain.kml", Kml.Replace(" xmlns=\"http://earth.google.com/kml/2.2\"", "")), ctx, true, true, true));

            // The placemark before the bad one stays, the ones after it are not read.
            Exception e = Assert.Throws<Exception>(() => ImportExportKML.ImportKML.Import(File("two.kml", Kml.Replace("8.625,47.375,420", "8.625,47.375")), ctx, true, false, true));
            Assert.Equal(new[] { "Home" }, ctx.WayPoint().Cast<belnotiaCUdsWayPoint>().Select(wp => (string)wp.Name));
            Assert.Empty(ctx.Route());
        }

        [Fact]
        public void LocCachesAreImportedAndExported()
        {
            pelneRaContext ctx = Open("user.uds");
            ImportExportLOC.ImportExportLOC.Import(File("in.loc", "<loc version=\"1.0\" src=\"EasyGPS\">"
                + "<waypoint><name id=\"GC1234\"><![CDATA[Old Mill]]></name><coord lat=\"44.1515\" lon=\"-92.894\"/><type>Geocache</type>"
                + "<link text=\"Cache Details\">http://example.org/?wp=GC1234</link></waypoint>"
                + "<waypoint><name id=\"GC5678\">New Bridge</name><coord lat=\"45.5\" lon=\"-93.25\"/></waypoint></loc>"), ctx);

            ImportExportLOC.ImportExportLOC.StartExport();
            foreach (belnotiaCUdsGeoCache cache in ctx.GeoCache())
                ImportExportLOC.ImportExportLOC.ExportGeoCache(cache);
            string exported = Path.Combine(folder, "out.loc");
            ImportExportLOC.ImportExportLOC.EndExport(exported);

            pelneRaContext again = Open("again.uds");
            ImportExportLOC.ImportExportLOC.Import(exported, again);
            List<string> caches = again.GeoCache().Cast<belnotiaCUdsGeoCache>().Select(c => (string)c.CacheID + " " + (string)c.CacheName + " " + (string)c.CacheType + " "
                + (double)c.WayPoint.GeoPoint.Latitude + "," + (double)c.WayPoint.GeoPoint.Longitude + " " + (c.WayPoint.URL.IsNull() ? "-" : (string)c.WayPoint.UrlName + " " + (string)c.WayPoint.URL)).ToList();
            Assert.Equal(new List<string> {
                "GC1234 Old Mill Traditional Cache 44.1515,-92.894 Cache Details http://example.org/?wp=GC1234",
                "GC5678 New Bridge Traditional Cache 45.5,-93.25 -" }, caches);
        }

        [Fact]
        public void CategoryNameIsTheFirstFreeNumberCaseIgnored()
        {
            pelneRaContext ctx = Open("user.uds");
            Assert.Equal("Start_1", ImportExportCALDAREL.ImportExportCALDAREL.GetCategoryName("Start", ctx));
            belnotiaCUdsCategory category = new belnotiaCUdsCategory(ctx);
            category.Name = "START_1";
            category.Write();
            Assert.Equal("Start_2", ImportExportCALDAREL.ImportExportCALDAREL.GetCategoryName("Start", ctx));
        }
    }
}
