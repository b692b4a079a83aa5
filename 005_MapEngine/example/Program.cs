/*
 * Builds a window with a large map view and a narrow overview panel that share one MapEngine2,
 * loads one map, and adds the waypoints of user.uds to the engine's user-data display container.
 * Every input handler only moves or zooms the main view's coordinate system. The follow handler
 * then copies that camera into the overview, four times higher, and redraws both views; it runs
 * when the form is first shown and whenever the main view's visible area changes. The engine is
 * disposed once Application.Run returns, when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MapEngine;

namespace MapEngineExample
{
    /// <summary>
    /// The example of 005_MapEngine: a map view and its overview over the stand-in map file
    /// Town.xml beside the program, with the waypoints of the store user.uds of the data folder
    /// (the first argument, or a temporary folder; two are written into a new store). Arrow keys
    /// or dragging pan, +/- or the wheel zoom, a click names the object under it in the title;
    /// the camera is kept in MapSession.xml of the data folder.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // The folder is created up front because both the session file and the waypoint store
            // are read from it.
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "MapEngineExample");
            Directory.CreateDirectory(folder);
            // This is tested before the engine opens the folder; when no session file exists yet,
            // the camera is placed by hand further down.
            bool first_start = !File.Exists(Path.Combine(folder, "MapSession.xml"));
            MapsContainer maps = new MapsContainer();
            maps.AddMap(new MapInfo { map_name = "Town", map_path = Path.Combine(Application.StartupPath, "Town.xml"), map_type = MapType.Detailed, active = true });

            Form form = new Form { Text = "MapEngine example", ClientSize = new Size(800, 500), KeyPreview = true };
            Panel main = new Panel { Dock = DockStyle.Fill };
            Panel small = new Panel { Dock = DockStyle.Right, Width = 200 };
            // main is added before small, so small sits at the back of the z-order and is docked
            // first; Fill then takes only the space left over. Swapping the two Add calls would
            // let main cover the overview.
            form.Controls.Add(main);
            form.Controls.Add(small);
            using (MapEngine2 engine = new MapEngine2(folder))
            {
                MapView2 view = new MapView2(main, engine, 1, true, false);
                MapViewOverview2 overview = new MapViewOverview2(small, engine, 1);
                engine.LoadMaps(maps);
                // The returned map turns a clicked user object's id back into its waypoint name.
                Dictionary<uint, string> waypoints = ShowWaypoints(engine, folder);
                if (first_start)
                {
                    // This center lies between the two seeded waypoints (10.006, 50.0008 and
                    // 9.996, 50.004), so both are in view on the first run.
                    view.coordinateSystem.Center = new MPoint(10.002, 50.002);
                    view.coordinateSystem.Elevation = 1000;
                }
                // An elevation of 1000 in the main view gives 4000 in the overview, so the
                // overview shows a wider area around the same center, with the main view's visible
                // rectangle passed in as MainMapRect.
                EventHandler follow = (s, e) =>
                {
                    overview.coordinateSystem.Center = view.coordinateSystem.Center;
                    overview.coordinateSystem.Elevation = view.coordinateSystem.Elevation * 4;
                    overview.MainMapRect = view.VisibleRect;
                    view.DrawMap(true);
                    overview.DrawMap(true);
                };
                view.VisibleAreaChanged += follow;
                // Running follow on Shown draws both views once, even before anything has moved
                // the camera.
                form.Shown += follow;
                // A repaint of the panel only calls Present; new content is drawn by follow.
                small.Paint += (s, e) => overview.Present();
                form.KeyDown += (s, e) =>
                {
                    switch (e.KeyCode)
                    {
                        // The signs match dragging: Left moves the map as a 50-pixel drag to the
                        // right would.
                        case Keys.Left: view.coordinateSystem.Move(50, 0); break;
                        case Keys.Right: view.coordinateSystem.Move(-50, 0); break;
                        case Keys.Up: view.coordinateSystem.Move(0, 50); break;
                        case Keys.Down: view.coordinateSystem.Move(0, -50); break;
                        case Keys.Add: case Keys.Oemplus: view.coordinateSystem.Zoom(2); break;
                        case Keys.Subtract: case Keys.OemMinus: view.coordinateSystem.Zoom(0.5); break;
                    }
                };
                // Only the direction of the wheel counts, so each event doubles or halves the
                // zoom, whatever its Delta.
                form.MouseWheel += (s, e) => view.coordinateSystem.Zoom(e.Delta > 0 ? 2 : 0.5);
                Point drag = Point.Empty;
                main.MouseDown += (s, e) => drag = e.Location;
                main.MouseClick += (s, e) =>
                {
                    // At most one object is asked for; a hit carries either a user object
                    // description or map object info.
                    List<InspectionInfoBase> found = view.inspectionTool.ExecuteObjectsInspection(e.Location, 1, InspectionTool.ObjectsType.UserAndMapObjects);
                    form.Text = "MapEngine example" + (found.Count == 0 ? "" : " - " + (found[0].userObjectDesc != null ? waypoints[found[0].userObjectDesc.id] : found[0].mapObjectInfo.Name));
                };
                main.MouseMove += (s, e) =>
                {
                    if (e.Button != MouseButtons.Left)
                        return;
                    // Only the step since the last event is applied, and then the anchor is reset.
                    // Pressing at (100,100) and moving to (110,95) calls Move(10,-5).
                    view.coordinateSystem.Move(e.X - drag.X, e.Y - drag.Y);
                    drag = e.Location;
                };
                Application.Run(form);
            }
        }

        /// <summary>
        /// Opens the store, seeds two waypoints when it is empty, registers every waypoint with the
        /// engine, closes the store and returns the waypoints' names by id.
        /// </summary>
        private static Dictionary<uint, string> ShowWaypoints(MapEngine2 engine, string folder)
        {
            NavigationData.pelneRaContext ctx = new NavigationData.pelneRaContext();
            ctx.Open(folder, "user.uds", "", 0, 0);
            // The store counts as empty when the enumerator has no first element.
            if (!ctx.WayPoint().GetEnumerator().MoveNext())
            {
                // Both seed waypoints are written in a single transaction, committed together.
                ctx.BeginTrans();
                AddWaypoint(ctx, "Bus stop", 10.006, 50.0008);
                AddWaypoint(ctx, "Old oak", 9.996, 50.004);
                ctx.Commit();
            }
            Dictionary<uint, string> names = new Dictionary<uint, string>();
            foreach (NavigationData.belnotiaCUdsWayPoint wp in ctx.WayPoint())
            {
                WaypointCachedData data = new WaypointCachedData(wp);
                engine.GetUserDataDisplayContainer().Add(data);
                names[data.ID] = data.Name;
            }
            ctx.Terminate();
            return names;
        }

        private static void AddWaypoint(NavigationData.pelneRaContext ctx, string name, double longitude, double latitude)
        {
            // Longitude is x and latitude is y, as with the MPoint centers used elsewhere.
            NavigationData.belnotiaCUdsGeoPoint point = new NavigationData.belnotiaCUdsGeoPoint(ctx);
            point.Longitude = longitude;
            point.Latitude = latitude;
            NavigationData.belnotiaCUdsWayPoint wp = new NavigationData.belnotiaCUdsWayPoint(ctx);
            wp.GeoPoint = point;
            wp.Name = name;
            wp.Write();
        }
    }
}
