/*
 * Checks how MapsContainer keeps a set of maps, and checks two geodesy helpers. Each test gets a
 * fresh temporary folder of dummy map files built by Map, plus a default base map file beside the
 * program. The constructor creates that base map only when none exists, and Dispose removes it
 * only in that case. The map tests call SetDefault and CheckBasemap before saving, loading or
 * switching maps, since the default base map then sits at index 0. The last two tests measure a
 * distance on the ellipsoid and project a point between two coordinate systems given as text in
 * unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MapEngine;
using Xunit;

public class MapEngineTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "maps-" + Guid.NewGuid().ToString("N"));
    private readonly string basemap = Path.Combine(Application.StartupPath, "Basemap.mgi");
    /// <summary>
    /// Records whether the constructor created Basemap.mgi, so Dispose never deletes a base map
    /// file that was there before the test.
    /// </summary>
    private readonly bool basemapMade;

    public MapEngineTests()
    {
        Directory.CreateDirectory(folder);
        // MapsContainer keeps the default base map beside the program.
        basemapMade = !File.Exists(basemap);
        if (basemapMade)
            File.WriteAllText(basemap, "image");
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
        if (basemapMade)
            File.Delete(basemap);
    }

    /// <summary>
    /// Builds a map description whose file really exists in the test folder, with a fixed box whose
    /// y1 is 55; the load test reads that value back.
    /// </summary>
    private MapInfo Map(string file, MapType type, bool active)
    {
        MapInfo map = new MapInfo();
        map.map_name = file;
        map.map_path = Path.Combine(folder, file);
        map.map_type = type;
        map.active = active;
        map.map_bbox = new MWorldRect(-10, 40, 5, 55);
        File.WriteAllText(map.map_path, "image");
        return map;
    }

    [Fact]
    public void MapSetIsSavedAndLoadedWhole()
    {
        MapsContainer maps = new MapsContainer();
        maps.SetDefault("World");
        MapInfo detailed = maps.AddMap(Map("Europe.mgi", MapType.Detailed, true));
        // The msf data goes under the map's path plus ":cvg_map.msf". After the load, IMG_DATE's
        // value is expected at the same index in msf_info_values as its key holds in
        // msf_info_titles.
        File.WriteAllText(detailed.map_path + ":cvg_map.msf", "PRODUCT_ID=2600300\nIMG_DATE=01/02/2008\n");
        POICat food = new POICat { catOrd = 3, isVisible = false, subcats = new List<POISubcat>() };
        food.subcats.Add(new POISubcat { subcatOrd = 1, isVisible = true });
        food.subcats.Add(new POISubcat { subcatOrd = 2, isVisible = false });
        detailed.POIVisData = new List<POICat> { food, new POICat { catOrd = 4, isVisible = true } };
        detailed.layer_vis_data = new List<Layer> { new Layer { name = "Roads", layer_id = 0, isVisible = true }, new Layer { name = "Rivers", layer_id = 1, isVisible = false } };
        maps.AddMap(Map("Relief.jpg", MapType.Raster, true));
        maps.AddMap(Map("City.b3d", MapType.Buildings3D, true));
        // Gone.mgi is saved inactive and its file is deleted after Save. The test expects the load
        // to leave it out, keeping the default base map and the three other maps in the order they
        // were added.
        maps.AddMap(Map("Gone.mgi", MapType.Detailed, false));
        Assert.True(maps.CheckBasemap());
        string file = Path.Combine(folder, "MapsContainer.xml");
        maps.Save(file);
        File.Delete(Path.Combine(folder, "Gone.mgi"));

        MapsContainer loaded = new MapsContainer();
        loaded.SetDefault("World");
        Assert.True(loaded.Load(file));
        Assert.True(loaded.CheckBasemap());

        Assert.Equal(4, loaded.Size);
        Assert.Equal(new[] { MapType.Base, MapType.Detailed, MapType.Raster, MapType.Buildings3D }, new[] { loaded.At(0).map_type, loaded.At(1).map_type, loaded.At(2).map_type, loaded.At(3).map_type });
        // Backslashes become slashes so the saved path compares equal to the full path of
        // Basemap.mgi where '/' is the separator.
        Assert.Equal(basemap, Path.GetFullPath(loaded.At(0).map_path.Replace('\\', '/')));
        Assert.True(loaded.At(0).active && loaded.At(1).active && loaded.At(2).active);
        Assert.Equal(1, loaded.GetActiveMapsNumber(MapType.Base));

        MapInfo europe = loaded.FindByName("Europe.mgi");
        Assert.Equal(55.0, europe.map_bbox.y1);
        Assert.Equal("01/02/2008", europe.msf_info_values[europe.msf_info_titles.IndexOf("IMG_DATE")]);
        Assert.Equal(2, europe.POIVisData.Count);
        Assert.Equal(3, europe.POIVisData[0].catOrd);
        Assert.False(europe.POIVisData[0].isVisible);
        Assert.Equal(new[] { true, false }, europe.POIVisData[0].subcats.ConvertAll(s => s.isVisible).ToArray());
        Assert.Equal(2, europe.POIVisData[0].subcats[1].subcatOrd);
        Assert.True(europe.POIVisData[1].isVisible);
        // A category saved without subcategories comes back with a null list, not an empty one.
        Assert.Null(europe.POIVisData[1].subcats);
        Assert.Equal("Rivers", europe.layer_vis_data[1].name);
        Assert.Equal(1, europe.layer_vis_data[1].layer_id);
        Assert.False(europe.layer_vis_data[1].isVisible);
        // Index 2 is Relief.jpg, the raster map, which was never given POI visibility data.
        Assert.Null(loaded.At(2).POIVisData);

        // Load reports a file that does not exist by returning false, with no exception.
        Assert.False(new MapsContainer().Load(Path.Combine(folder, "none.xml")));
    }

    [Fact]
    public void ChangeMapStateKeepsOneBaseAndOneDetailedMap()
    {
        MapsContainer maps = new MapsContainer();
        maps.SetDefault("World");
        // CheckBasemap puts the default map named World at index 0, which the next line takes as
        // the base map to switch.
        maps.CheckBasemap();
        MapInfo world = maps.At(0);
        MapInfo second = maps.AddMap(Map("Second.mgi", MapType.Base, false));
        MapInfo europe = maps.AddMap(Map("Europe.mgi", MapType.Detailed, true));
        MapInfo france = maps.AddMap(Map("France.mgi", MapType.Detailed, false));

        // The default base map cannot be switched off.
        Assert.False(maps.ChangeMapState(world, false, false));
        Assert.True(world.active);

        // A second base map takes the place of the first, never beside it.
        Assert.True(maps.ChangeMapState(second, true, false));
        Assert.True(second.active);
        Assert.False(world.active);
        Assert.Equal(1, maps.GetActiveMapsNumber(MapType.Base));
        Assert.Equal(MapType.Base, maps.ChangedMapType);

        // Switching it off hands the place back to the default one.
        Assert.True(maps.ChangeMapState(second, false, false));
        Assert.True(world.active);
        Assert.False(second.active);

        // Detailed maps follow the same rule: switching France on turns Europe, the active
        // detailed map, off.
        Assert.True(maps.ChangeMapState(france, true, false));
        Assert.True(france.active);
        Assert.False(europe.active);
        Assert.Equal(1, maps.GetActiveMapsNumber(MapType.Detailed));
    }

    [Fact]
    public void TaggedRasterMapsSwitchAsAGroup()
    {
        MapsContainer maps = new MapsContainer();
        MapInfo north = maps.AddMap(Map("North.jpg", MapType.Raster, false));
        MapInfo south = maps.AddMap(Map("South.jpg", MapType.Raster, false));
        MapInfo other = maps.AddMap(Map("Other.jpg", MapType.Raster, false));
        // North and South share both provider and product, so they switch as a group. Other
        // differs in product only, yet stays out of the group.
        north.tags = new Dictionary<string, string> { { "provider", "P" }, { "product", "Topo" } };
        south.tags = new Dictionary<string, string> { { "provider", "P" }, { "product", "Topo" } };
        other.tags = new Dictionary<string, string> { { "provider", "P" }, { "product", "Sea" } };

        Assert.True(maps.ChangeMapState(north, true, false));
        Assert.True(north.active && south.active);
        Assert.False(other.active);

        // Before a delete only the map itself goes off.
        Assert.True(maps.ChangeMapState(north, false, true));
        Assert.False(north.active);
        Assert.True(south.active);
    }

    [Fact]
    public void DistanceParisLondon()
    {
        // 343.9 km on the WGS84 ellipsoid.
        double length = Calculations.GetIntervalLength(2.3522, 48.8566, -0.1276, 51.5072);
        // The range allows 0.5 per cent either way, from 342177.5 m to 345616.5 m.
        Assert.InRange(length, 343897 * 0.995, 343897 * 1.005);
    }

    [Fact]
    public unsafe void WGS84PointInUTM()
    {
        const string wgs84 = "GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]]";
        const string utm31 = "PROJCS[\"WGS 84 / UTM zone 31N\"," + wgs84 + ",PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\",3],PARAMETER[\"scale_factor\",0.9996],PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1]]";
        // ItemCT takes raw CS_CoordinateSystem pointers, so both texts are copied to unmanaged
        // ANSI memory. The finally block frees them only after the last use of item, the projected
        // system first and the geographic one second.
        IntPtr cs = Marshal.StringToHGlobalAnsi(utm31);
        IntPtr geographic = Marshal.StringToHGlobalAnsi(wgs84);
        try
        {
            ItemCT item = new ItemCT((CS_CoordinateSystem*)cs, (CS_CoordinateSystem*)geographic);
            Assert.Equal("WGS 84 / UTM zone 31N", item.Name);

            // Paris: 452482.5 E, 5411717.2 N.
            List<string> info = item.CoordinateTransform.GetCoordinatesInfo(2.3522, 48.8566);
            Assert.InRange(int.Parse(info[0].TrimEnd('E')), 452482.5 - 1, 452482.5 + 1);
            Assert.InRange(int.Parse(info[1].TrimEnd('N')), 5411717.2 - 1, 5411717.2 + 1);
            // The string form is the two info parts joined by a comma and a space.
            Assert.Equal(info[0] + ", " + info[1], item.CoordinateTransform.GetCoordinatesString(2.3522, 48.8566));
        }
        finally
        {
            Marshal.FreeHGlobal(cs);
            Marshal.FreeHGlobal(geographic);
        }
    }
}
