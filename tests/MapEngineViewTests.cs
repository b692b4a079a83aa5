/*
 * Drives MapEngine2 with real windows over three small XML maps in a temporary folder: a road, a
 * POI, and two more roads, one of which joins the first at its east end. Most tests open an engine
 * on the folder, attach a view to the shown form through OpenView, place the camera and draw. They
 * then check screen pixels, inspection hits, address search, routing, printing, RMP export or
 * restored settings. ScreenPixel copies from the real screen, so the form is borderless, topmost
 * and at the screen origin. The MemoryLine, media stream and legend tests use only the folder or
 * an engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MapEngine;
using Xunit;

public class MapEngineViewTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts from this container holding
    /// the constructor's three maps and loads it into its own engine.
    /// </summary>
    private readonly MapsContainer maps = new MapsContainer();
    /// <summary>
    /// A 200 by 200 client area makes (100, 100) the centre pixel read by the drawing tests.
    /// </summary>
    private readonly Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(200, 200), TopMost = true };

    public MapEngineViewTests()
    {
        Directory.CreateDirectory(folder);
        // Two maps: a road along latitude 50 and a POI north of it.
        AddMap("roads.xml", "<Map><Layer name='Roads'><Line name='High Street' points='9.9,50 10.1,50'/></Layer></Map>");
        AddMap("pois.xml", "<Map><POICategory name='Food'/><POI name='Cafe' cat='0' point='10,50.005'/></Map>");
        // Hill Road joins High Street at its east end; Island Road is joined to nothing.
        AddMap("more.xml", "<Map><Layer name='Roads'><Line name='Hill Road' points='10.1,50 10.1,50.01'/><Line name='Island Road' points='11,51 11.01,51'/></Layer></Map>");
        // The form is shown before any view draws, because the pixel checks read what is actually
        // on screen.
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    private void AddMap(string file, string xml)
    {
        File.WriteAllText(Path.Combine(folder, file), xml);
        // Every map is Detailed and active, so all three are drawn, searched and routed;
        // layer_vis_data is left unset here, and the first test expects LoadMaps to fill it.
        maps.AddMap(new MapInfo { map_name = file, map_path = Path.Combine(folder, file), map_type = MapType.Detailed, active = true });
    }

    private MapView2 OpenView(MapEngine2 engine)
    {
        // The view is attached to the form before the maps are loaded, and DoEvents then runs the
        // window messages queued by both steps before the test goes on.
        MapView2 view = new MapView2(form, engine, 1, true, false);
        engine.LoadMaps(maps);
        Application.DoEvents();
        return view;
    }

    /// <summary>
    /// Reads one pixel of the screen rather than of the control's own drawing, after turning the
    /// control point into screen coordinates.
    /// </summary>
    private Color ScreenPixel(Control control, int x, int y)
    {
        using (Bitmap pixel = new Bitmap(1, 1))
        {
            using (Graphics g = Graphics.FromImage(pixel))
                g.CopyFromScreen(control.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
            return pixel.GetPixel(0, 0);
        }
    }

    /// <summary>
    /// Only pure white counts as background; alpha is ignored, so any other colour, even near
    /// white, counts as drawn.
    /// </summary>
    private static bool IsBackground(Color c)
    {
        return c.R == 255 && c.G == 255 && c.B == 255;
    }

    [Fact]
    public void ViewDrawsBothMapsAndNotAHiddenLayer()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            MapView2 view = OpenView(engine);
            // At elevation 1000 the view shows about 10 m per pixel (557 m over 56 pixels), so the
            // 200-pixel form covers about 2 km, and High Street at latitude 50 crosses the centre
            // pixel.
            view.coordinateSystem.Center = new MPoint(10, 50);
            view.coordinateSystem.Elevation = 1000;
            view.DrawMap(true);
            Assert.False(IsBackground(ScreenPixel(form, 100, 100)));
            // The POI lies 0.005 degrees north of the centre: 557 m, 56 pixels up at this height.
            Assert.False(IsBackground(ScreenPixel(form, 100, 44)));

            // At(0) is roads.xml, the first map added, whose layer 0 is Roads. Hiding it and
            // reloading leaves the centre blank, since nothing else lies there.
            maps.At(0).layer_vis_data[0].isVisible = false;
            engine.LoadMaps(maps);
            view.DrawMap(true);
            Assert.True(IsBackground(ScreenPixel(form, 100, 100)));
            Assert.False(engine.VisMgr.IsLayerVisible(0));
        }
    }

    [Fact]
    public void ViewZoomsPansAndGetsItsCameraBackFromTheSession()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            MapView2 view = OpenView(engine);
            view.coordinateSystem.Center = new MPoint(10, 50);
            // Width in degrees between the visible margins; Zoom(2) must halve it to nine
            // decimals.
            double width = view.VisibleRect.GetRightMargin() - view.VisibleRect.GetLeftMargin();
            view.coordinateSystem.Zoom(2);
            Assert.Equal(width / 2, view.VisibleRect.GetRightMargin() - view.VisibleRect.GetLeftMargin(), 9);

            int changes = 0;
            // The handler is added after the zoom, so only the move is counted, and one Move must
            // raise VisibleAreaChanged exactly once.
            view.VisibleAreaChanged += (s, e) => changes++;
            // A 50-pixel move to the right is expected to shift the centre west, as dragging the
            // map would.
            view.coordinateSystem.Move(50, 0);
            Assert.Equal(1, changes);
            Assert.True(view.coordinateSystem.Center.x < 10);
        }
        MPoint moved;
        // A second engine over the same folder is expected to start where the first one left the
        // camera: west of 10 at the same latitude 50.
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            MapView2 view = OpenView(engine);
            moved = view.coordinateSystem.Center;
            Assert.True(moved.x < 10);
            Assert.Equal(50, moved.y, 9);
        }
    }

    [Fact]
    public void OverviewFramesTheMainViewArea()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            MapView2 main = OpenView(engine);
            main.coordinateSystem.Center = new MPoint(10, 50);
            main.coordinateSystem.Elevation = 1000;
            Panel panel = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            Application.DoEvents();
            // The overview is built on the panel after DoEvents has laid it out, over the same
            // engine as the main view.
            MapViewOverview2 overview = new MapViewOverview2(panel, engine, 1);
            overview.coordinateSystem.Center = new MPoint(10, 50);
            // At elevation 2000 the overview shows about 20 m per pixel. The main view's 2 km
            // square therefore becomes a 100-pixel frame from 50 to 150 on both axes, and (50, 70)
            // lies on its left edge.
            overview.coordinateSystem.Elevation = 2000;
            overview.MainMapRect = main.VisibleRect;
            overview.DrawMap(true);
            // The main view's left edge, 1000 m west of the centre, is a quarter of the overview.
            Color frame = ScreenPixel(panel, 50, 70);
            // The frame pixel must be strongly blue with little red; the colour goes into the
            // failure message.
            Assert.True(frame.B > 200 && frame.R < 50, frame.ToString());
        }
    }

    [Fact]
    public void ClickFindsTheObjectsUnderItAndAStoreWaypointAndPOIHideWithTheirOptions()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            MapView2 view = OpenView(engine);
            view.coordinateSystem.Center = new MPoint(10, 50);
            view.coordinateSystem.Elevation = 1000;
            // Writes a waypoint and a user POI to a user data store in the folder within one
            // transaction. Every stored waypoint and POI is then wrapped for display and added to
            // the engine's container, and the store is closed only after both loops.
            NavigationData.pelneRaContext ctx = new NavigationData.pelneRaContext();
            ctx.Open(folder, "user.uds", "", 0, 0);
            ctx.BeginTrans();
            NavigationData.belnotiaCUdsGeoPoint point = new NavigationData.belnotiaCUdsGeoPoint(ctx);
            point.Longitude = 10.005;
            point.Latitude = 49.995;
            NavigationData.belnotiaCUdsWayPoint written = new NavigationData.belnotiaCUdsWayPoint(ctx);
            written.GeoPoint = point;
            written.Name = "Camp";
            written.Write();
            NavigationData.belnotiaCUdsGeoPoint wellPoint = new NavigationData.belnotiaCUdsGeoPoint(ctx);
            wellPoint.Longitude = 9.995;
            wellPoint.Latitude = 49.995;
            NavigationData.PointOfInterest well = new NavigationData.PointOfInterest(ctx);
            well.GeoPoint = wellPoint;
            well.Name = "Well";
            well.Write();
            ctx.Commit();
            foreach (NavigationData.belnotiaCUdsWayPoint wp in ctx.WayPoint())
                engine.GetUserDataDisplayContainer().Add(new WaypointCachedData(wp));
            foreach (NavigationData.PointOfInterest poi in ctx.POI())
                engine.GetUserDataDisplayContainer().Add(new UserPOICachedData(poi));
            ctx.Terminate();
            view.DrawMap(true);

            // Inspection takes a screen point, a 5-pixel radius and the kinds of object to search.
            // (101, 45) is within 5 pixels of the Cafe, 56 pixels above the centre.
            List<InspectionInfoBase> cafe = view.inspectionTool.ExecuteObjectsInspection(new Point(101, 45), 5, InspectionTool.ObjectsType.UserAndMapObjects);
            Assert.Equal("Cafe", cafe[0].mapObjectInfo.Name);
            // (160, 160) is more than 5 pixels from every drawn object, so nothing is found there.
            Assert.Empty(view.inspectionTool.ExecuteObjectsInspection(new Point(160, 160), 5, InspectionTool.ObjectsType.UserAndMapObjects));
            // The waypoint lies 56 pixels east and south of the centre, on the road's side.
            List<InspectionInfoBase> camp = view.inspectionTool.ExecuteObjectsInspection(new Point(156, 156), 5, InspectionTool.ObjectsType.UserAndMapObjects);
            Assert.Equal(written.WPID, camp[0].userObjectDesc.id);
            Assert.False(IsBackground(ScreenPixel(form, 156, 156)));
            // The POI lies 56 pixels west and south of the centre.
            UserObjectDesc found = view.inspectionTool.ExecuteObjectsInspection(new Point(44, 156), 5, InspectionTool.ObjectsType.UserAndMapObjects)[0].userObjectDesc;
            Assert.Equal(UserDataType.UserPOI, found.type);
            Assert.Equal(well.POIID, found.id);

            // Hiding waypoints removes them from both drawing and inspection, while the user POI
            // at (44, 156) stays drawn.
            engine.userDisplayOptions.WayPointsVisible = false;
            view.DrawMap(true);
            Assert.True(IsBackground(ScreenPixel(form, 156, 156)));
            // UserObjects limits inspection to user data, so no map object can fill the list.
            Assert.Empty(view.inspectionTool.ExecuteObjectsInspection(new Point(156, 156), 5, InspectionTool.ObjectsType.UserObjects));
            Assert.False(IsBackground(ScreenPixel(form, 44, 156)));

            // UserPOIsVisible acts the same way for user POIs.
            engine.userDisplayOptions.UserPOIsVisible = false;
            view.DrawMap(true);
            Assert.True(IsBackground(ScreenPixel(form, 44, 156)));
            Assert.Empty(view.inspectionTool.ExecuteObjectsInspection(new Point(44, 156), 5, InspectionTool.ObjectsType.UserObjects));
        }
    }

    [Fact]
    public void AddressSearchFindsAStreetAndListsAPrefix()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            OpenView(engine);
            ManagedAddressSearcher searcher = engine.CreateAddressSearcher();
            // With true, the text must match a whole street name, letter case aside, so "high
            // street" finds only High Street, at latitude 50.
            Assert.True(searcher.SearchByString("high street", true, 10));
            Assert.Equal(1u, searcher.GetResultCount());
            Assert.Equal("High Street", searcher.GetAddress(0).street);
            Assert.Equal(50, searcher.GetSearchPoint(0).y, 6);
            // With false, the text is a prefix, and "Hi" matches both High Street and Hill Road;
            // as a whole name it matches nothing.
            Assert.True(searcher.SearchByString("Hi", false, 10));
            Assert.Equal(2u, searcher.GetResultCount());
            Assert.False(searcher.SearchByString("Hi", true, 10));
        }
    }

    [Fact]
    public void StreetRouteFollowsJoinedRoadsAndFailsBetweenUnjoinedOnes()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            OpenView(engine);
            StreetRoute route = engine.CreateStreetRoute();
            // The route runs east along High Street and turns north at 10.1, 50, the only joint.
            // The two legs sum to about 15.4 km, which gives about 18.5 minutes at 50 km/h.
            Assert.Equal(ERoutingCalcResult.ERCR_NO_ERRORS, route.CalculateRoute(new List<MPoint> { new MPoint(9.9, 50), new MPoint(10.1, 50.01) }, default(EStreetRouteMode)));
            // 0.2 degrees of longitude at 50 N and 0.01 of latitude: about 14.3 km and 1.1 km.
            Assert.InRange(route.TravelDistance, 15000, 15800);
            // At 50 km/h, in minutes.
            Assert.Equal(route.TravelDistance / 1000 / 50 * 60, route.TravelTime, 1);
            // Three maneuvers are expected, index 1 being the turn onto Hill Road.
            Assert.Equal(3u, route.ManeuversQty);
            Assert.Equal(EManeuverNo.EMN_TURN, route.GetManeuverNo(1));
            Assert.Equal("Hill Road", route.GetNextRoadName(1));
            // FillLinearObject copies the route into a line whose last node is the end point at
            // latitude 50.01.
            LinearObject3D line = new LinearObject3D();
            route.FillLinearObject(line);
            Assert.Equal(new MPoint(10.1, 50.01).y, line.Nodes[line.Nodes.Count - 1].y, 5);

            // (11, 51) lies on Island Road, which joins no other road, so no route is found. (12,
            // 52) lies on no road at all, which gives a failed connection instead, counted once in
            // FailedConnectionsQty.
            Assert.Equal(ERoutingCalcResult.ERCR_ROUTE_NOT_FOUND, route.CalculateRoute(new List<MPoint> { new MPoint(9.9, 50), new MPoint(11, 51) }, default(EStreetRouteMode)));
            Assert.Equal(ERoutingCalcResult.ERCR_CONNECTION_FAILED, route.CalculateRoute(new List<MPoint> { new MPoint(9.9, 50), new MPoint(12, 52) }, default(EStreetRouteMode)));
            Assert.Equal(1, route.FailedConnectionsQty);
        }
    }

    [Fact]
    public void MemoryLineSimplifiesAZigZagAndKeepsItsPeak()
    {
        // Nine points 70 m apart along latitude 50, wavering by a metre, with or without a 110 m peak in the middle.
        Func<bool, MemoryLine> zigzag = peak =>
        {
            List<MemoryPoint> points = new List<MemoryPoint>();
            for (int i = 0; i < 9; i++)
                points.Add(new MemoryPoint(10 + i * 0.001, 50 + (peak && i == 4 ? 0.001 : i % 2 * 0.00001), 0, DateTime.Now, 0));
            return new MemoryLine(new List<List<MemoryPoint>> { points });
        };
        MemoryLine line = zigzag(false);
        // A 10 m tolerance exceeds the 1.1 m waver, so only the two ends remain; at 0.5 m every
        // point stays, yet Simplify still returns true.
        Assert.True(line.Simplify(10.0));
        Assert.Equal(2, line.GetSegment(0).GetPointsCount());
        line = zigzag(false);
        Assert.True(line.Simplify(0.5));
        Assert.Equal(9, line.GetSegment(0).GetPointsCount());

        line = zigzag(true);
        // At 3 m the waver goes but the 111 m peak stays, leaving the two ends and the peak at
        // index 1.
        Assert.True(line.Simplify(3));
        Assert.Equal(3, line.GetSegment(0).GetPointsCount());
        Assert.Equal(50.001, line.GetSegment(0).GetPoint(1).latitude, 9);
        // Deleting index 1 removes the peak; on the two points left, Simplify returns false.
        line.DeletePoints(new List<int> { 1 });
        Assert.Equal(2, line.GetSegment(0).GetPointsCount());
        Assert.False(line.Simplify(2));
    }

    [Fact]
    public void PrintedPageShowsTheMainViewArea()
    {
        using (MapEngine2 engine = new MapEngine2(folder))
        using (Bitmap page = new Bitmap(400, 300))
        using (Graphics g = Graphics.FromImage(page))
        {
            MapView2 view = OpenView(engine);
            view.coordinateSystem.Center = new MPoint(10, 50);
            view.coordinateSystem.Elevation = 1000;
            // The first rectangle is the margin area, 300 by 200 at (50, 50), and the second is
            // the whole 400 by 300 page. (200, 150) is the centre of the margin area, where the
            // view's centre line, High Street, falls.
            engine.CreatePrintImage(new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(50, 50, 300, 200), new Rectangle(0, 0, 400, 300), null), "Town", "(c) nobody");
            // High Street crosses the middle of the printed area; the margin stays blank.
            Color road = page.GetPixel(200, 150);
            Assert.True(road.A == 255 && !IsBackground(road), road.ToString());
            // A new Bitmap starts fully transparent, so alpha 0 at (200, 20), inside the top
            // margin, means nothing was drawn there.
            Assert.Equal(0, page.GetPixel(200, 20).A);
        }
    }

    [Fact]
    public void RmpFileHoldsTheAreaAtEachLevel()
    {
        string rmp = Path.Combine(folder, "town.rmp");
        double progress = 0;
        // ProgressChanged is static, so the handler is removed after the test and stops receiving
        // later progress.
        RMPCreator.RMPProgressChanged handler = p => progress = p;
        RMPCreator.ProgressChanged += handler;
        using (MapEngine2 engine = new MapEngine2(folder))
        {
            OpenView(engine);
            RMPCreator.CreateRMPFile(rmp, new MWorldRect(9.95, 49.99, 10.05, 50.01), 1, 2, "UNIT1");
            // Polls up to 100 times, 100 ms apart (10 s in all), for progress 100 and the file,
            // while the engine is still open.
            for (int i = 0; i < 100 && !(progress == 100 && File.Exists(rmp)); i++)
                System.Threading.Thread.Sleep(100);
        }
        RMPCreator.ProgressChanged -= handler;
        System.Threading.Thread.Sleep(200);
        // The RMP file is read as a zip archive with one PNG per level, L1 and L2. Level 2 is 512
        // pixels wide, and its middle row falls on High Street.
        using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(rmp))
        using (Bitmap level2 = new Bitmap(zip.GetEntry("L2.png").Open()))
        {
            Assert.NotNull(zip.GetEntry("L1.png"));
            Assert.Equal(512, level2.Width);
            // High Street runs along the middle of the area.
            Assert.False(IsBackground(level2.GetPixel(256, level2.Height / 2)));
        }
    }

    [Fact]
    public unsafe void MediaStreamReadsBackWhatTheFileHolds()
    {
        string file = Path.Combine(folder, "media.bin");
        byte[] bytes = new byte[100];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = (byte)i;
        File.WriteAllBytes(file, bytes);
        // Wraps the native stream opened on a 100-byte file whose byte i holds the value i.
        using (CosmosMediaStream stream = new CosmosMediaStream(CMediaStream.Open(file)))
        {
            Assert.Equal(100, stream.Length);
            // Reading five bytes from offset 10 gives 10 to 14 and leaves Position at 15, where
            // the next read starts.
            stream.Seek(10, SeekOrigin.Begin);
            byte[] read = new byte[5];
            Assert.Equal(5, stream.Read(read, 0, 5));
            Assert.Equal(new byte[] { 10, 11, 12, 13, 14 }, read);
            Assert.Equal(15, stream.Position);
            // Read at an offset fills the buffer from there, without skipping in the stream.
            Assert.Equal(3, stream.Read(read, 2, 3));
            Assert.Equal(new byte[] { 10, 11, 15, 16, 17 }, read);
            // Two bytes before the end leaves only bytes 98 and 99, so a five-byte read returns 2.
            stream.Seek(-2, SeekOrigin.End);
            Assert.Equal(2, stream.Read(read, 0, 5));
        }
        // Disposing closes the file.
        File.WriteAllBytes(file, bytes);
    }

    [Fact]
    public void TrackLegendsAreSavedForTheNextStart()
    {
        using (new MapEngine2(folder))
        {
            // The legend file goes into the engine's folder while the engine is open. Each
            // container is disposed before the next one is created, and each is expected to start
            // from what the previous one left: a red entry at 50 after the first, and no legend 7
            // after the second deletes it.
            File.WriteAllText(Path.Combine(folder, "TracksLegends.xml"), "<TracksLegends><TrackLegendInfo><ID>7</ID></TrackLegendInfo></TracksLegends>");
            using (TrackLegendsContainer legends = new TrackLegendsContainer())
                legends.GetTrackLegend(UserDataOrigin.LocalUDSData, 7).GetDataInfo(LegendMode.Speed).AddData(Color.Red, 50);
            using (TrackLegendsContainer legends = new TrackLegendsContainer())
            {
                DataInfo speed = legends.GetTrackLegend(UserDataOrigin.LocalUDSData, 7).GetDataInfo(LegendMode.Speed);
                Assert.Equal(Color.Red.ToArgb(), speed.GetColor(0).ToArgb());
                Assert.True(legends.DeleteTrackLegend(UserDataOrigin.LocalUDSData, 7));
            }
            using (TrackLegendsContainer legends = new TrackLegendsContainer())
                Assert.Null(legends.GetTrackLegend(UserDataOrigin.LocalUDSData, 7));
        }
    }
}
