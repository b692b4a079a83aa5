using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MapEngine;
using Xunit;

public class MapEngineViewTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
    private readonly MapsContainer maps = new MapsContainer();
    private readonly Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(200, 200), TopMost = true };

    public MapEngineViewTests()
    {
        Directory.CreateDirectory(folder);
        // Two maps: a road along latitude 50 and a POI north of it.
        AddMap("roads.xml", "<Map><Layer name='Roads'><Line name='High Street' points='9.9,50 10.1,50'/></Layer></Map>");
        AddMap("pois.xml", "<Map><POICategory name='Food'/><POI name='Cafe' cat='0' point='10,50.005'/></Map>");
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
        maps.AddMap(new MapInfo { map_name = file, map_path = Path.Combine(folder, file), map_type = MapType.Detailed, active = true });
    }

    private MapView2 OpenView(MapEngine2 engine)
    {
        MapView2 view = new MapView2(form, engine, 1, true, false);
        engine.LoadMaps(maps);
        Application.DoEvents();
        return view;
    }

    private Color ScreenPixel(Control control, int x, int y)
    {
        using (Bitmap pixel = new Bitmap(1, 1))
        {
            using (Graphics g = Graphics.FromImage(pixel))
                g.CopyFromScreen(control.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
            return pixel.GetPixel(0, 0);
        }
    }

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
            view.coordinateSystem.Center = new MPoint(10, 50);
            view.coordinateSystem.Elevation = 1000;
            view.DrawMap(true);
            Assert.False(IsBackground(ScreenPixel(form, 100, 100)));
            // The POI lies 0.005 degrees north of the centre: 557 m, 56 pixels up at this height.
            Assert.False(IsBackground(ScreenPixel(form, 100, 44)));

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
            double width = view.VisibleRect.GetRightMargin() - view.VisibleRect.GetLeftMargin();
            view.coordinateSystem.Zoom(2);
            Assert.Equal(width / 2, view.VisibleRect.GetRightMargin() - view.VisibleRect.GetLeftMargin(), 9);

            int changes = 0;
            view.VisibleAreaChanged += (s, e) => changes++;
            view.coordinateSystem.Move(50, 0);
            Assert.Equal(1, changes);
            Assert.True(view.coordinateSystem.Center.x < 10);
        }
        MPoint moved;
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
            MapViewOverview2 overview = new MapViewOverview2(panel, engine, 1);
            overview.coordinateSystem.Center = new MPoint(10, 50);
            overview.coordinateSystem.Elevation = 2000;
            overview.MainMapRect = main.VisibleRect;
            overview.DrawMap(true);
            // The main view's left edge, 1000 m west of the centre, is a quarter of the overview.
            Color frame = ScreenPixel(panel, 50, 70);
            Assert.True(frame.B > 200 && frame.R < 50, frame.ToString());
        }
    }
}
