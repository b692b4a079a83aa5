// Stand-in for the native map engine of 005_MapEngine (map workspace and sessions, vector maps
// data provider, tile manager, Direct3D 9 device, swap chains and surfaces, screen icons, Cosmos
// map display, measure system), compiled into MapEngine as the native half was. It is not a
// rebuilt engine: it reads a plain stand-in map file, keeps its objects in memory, answers what
// 005's code asks and draws with GDI+ in place of Direct3D.
//
// Map file (XML, longitude/latitude in invariant numbers):
//   <Map>
//     <Layer name="Roads"><Line name="High Street" points="10,50 10.01,50"/><Area name="Park" points="..."/></Layer>
//     <POICategory name="Food"><Subcategory name="Restaurant"/></POICategory>
//     <POI name="Cafe" cat="0" subcat="0" point="10.005,50.001" house="1" street="High Street" city="Town" state="" zip="12345"/>
//   </Map>
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace MapEngine
{
    internal class StandInMapObject
    {
        public string Name, House, Street, City, State, Zip;
        public int Map, Layer = -1, Cat = -1, Subcat = -1;
        public bool IsArea;
        public PointF[] Points;
        public IntPtr Native;

        public unsafe CMapObject* GetNative()
        {
            if (Native == IntPtr.Zero)
                Native = (IntPtr)StandInHandle.New<CMapObject>(this);
            return (CMapObject*)Native;
        }

        /// <summary>Screen distance from a point: 0 inside an area.</summary>
        public unsafe double Distance(CoordinateSystemBase* cs, PointF p)
        {
            PointF[] screen = Array.ConvertAll(Points, q => cs->ToScreen(q.X, q.Y));
            if (IsArea)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddPolygon(screen);
                    if (path.IsVisible(p))
                        return 0;
                }
            }
            double best = double.MaxValue;
            for (int i = 0; i < screen.Length; i++)
            {
                PointF a = screen[i], b = screen[Math.Min(i + 1, screen.Length - 1)];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
                double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
                best = Math.Min(best, Math.Sqrt(Math.Pow(a.X + t * dx - p.X, 2) + Math.Pow(a.Y + t * dy - p.Y, 2)));
            }
            return best;
        }
    }

    internal class StandInMap
    {
        public List<string> Layers = new List<string>();
        public List<string> Cats = new List<string>();
        public List<List<string>> Subcats = new List<List<string>>();
        public List<bool> CatVisible = new List<bool>();
        public List<List<bool>> SubcatVisible = new List<List<bool>>();
        public List<StandInMapObject> Objects = new List<StandInMapObject>();

        public static StandInMap Read(string path, int map)
        {
            StandInMap result = new StandInMap();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement cat in doc.DocumentElement.SelectNodes("POICategory"))
            {
                result.Cats.Add(cat.GetAttribute("name"));
                result.CatVisible.Add(true);
                List<string> subcats = new List<string>();
                foreach (XmlElement sub in cat.SelectNodes("Subcategory"))
                    subcats.Add(sub.GetAttribute("name"));
                result.Subcats.Add(subcats);
                result.SubcatVisible.Add(subcats.ConvertAll(name => true));
            }
            foreach (XmlElement layer in doc.DocumentElement.SelectNodes("Layer"))
            {
                foreach (XmlElement shape in layer.ChildNodes)
                    result.Objects.Add(ReadObject(shape, map, result.Layers.Count, shape.GetAttribute("points")));
                result.Layers.Add(layer.GetAttribute("name"));
            }
            foreach (XmlElement poi in doc.DocumentElement.SelectNodes("POI"))
            {
                StandInMapObject obj = ReadObject(poi, map, -1, poi.GetAttribute("point"));
                obj.Cat = int.Parse(poi.GetAttribute("cat"));
                obj.Subcat = poi.HasAttribute("subcat") ? int.Parse(poi.GetAttribute("subcat")) : -1;
                result.Objects.Add(obj);
            }
            return result;
        }

        private static StandInMapObject ReadObject(XmlElement e, int map, int layer, string points)
        {
            StandInMapObject obj = new StandInMapObject();
            obj.Name = e.GetAttribute("name"); obj.House = e.GetAttribute("house"); obj.Street = e.GetAttribute("street");
            obj.City = e.GetAttribute("city"); obj.State = e.GetAttribute("state"); obj.Zip = e.GetAttribute("zip");
            obj.Map = map; obj.Layer = layer; obj.IsArea = e.Name == "Area";
            obj.Points = Array.ConvertAll(points.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), p =>
            {
                string[] xy = p.Split(',');
                return new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
            });
            return obj;
        }
    }

    /// <summary>The maps open in the workspace, with the visibility of their layers and POIs.</summary>
    internal class StandInWorkspace
    {
        public List<StandInMap> Maps = new List<StandInMap>();
        public List<bool> LayerVisible = new List<bool>();
        public bool Metric = true;
        public Dictionary<string, IntPtr> IconNames = new Dictionary<string, IntPtr>();

        public int FirstLayer(int map)
        {
            int first = 0;
            for (int i = 0; i < map; i++)
                first += Maps[i].Layers.Count;
            return first;
        }

        public bool IsVisible(StandInMapObject obj)
        {
            StandInMap map = Maps[obj.Map];
            if (obj.Layer >= 0)
                return LayerVisible[FirstLayer(obj.Map) + obj.Layer];
            return map.CatVisible[obj.Cat] && (obj.Subcat < 0 || map.SubcatVisible[obj.Cat][obj.Subcat]);
        }
    }

    /// <summary>A native object stands for a managed one through a handle at its start.</summary>
    internal static unsafe class StandInHandle
    {
        public static T* New<T>(object target) where T : unmanaged
        {
            IntPtr* p = (IntPtr*)Marshal.AllocHGlobal(sizeof(T));
            for (int i = 0; i < sizeof(T); i++) ((byte*)p)[i] = 0;
            *p = GCHandle.ToIntPtr(GCHandle.Alloc(target));
            return (T*)p;
        }

        public static object Target(IntPtr handle)
        {
            return GCHandle.FromIntPtr(handle).Target;
        }

        public static void Free(void* p)
        {
            GCHandle.FromIntPtr(*(IntPtr*)p).Free();
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>The Direct3D device: a render target bitmap.</summary>
    internal class StandInDevice
    {
        public Bitmap Target;
    }

    public static unsafe class GlobalEngine
    {
        private static IDirect3DDevice9* device = StandInHandle.New<IDirect3DDevice9>(new StandInDevice());
        private static double elevation_exaggeration = 1.0;

        public static IDirect3DDevice9* GetD3DDevice() { return device; }
        public static string GetErrorDescription() { return ""; }
        public static int GetErrorCode() { return 0; }
        public static void SetElevationExaggeration(double value) { elevation_exaggeration = value; }
        public static double GetElevationExaggeration() { return elevation_exaggeration; }
        /// <summary>No raster maps in the stand-in.</summary>
        public static sbyte* GetRasterDataFolder() { return null; }
        /// <summary>The stand-in draws without shaders.</summary>
        public static void shader_manager_init(sbyte* vs_file, sbyte* ps_file, IDirect3DDevice9* device) { }
    }

    public static unsafe class DirectXDrawingSurface
    {
        public static IDirect3DDevice9* GetD3DDevice() { return GlobalEngine.GetD3DDevice(); }
    }

    public static class ThreadsInteraction
    {
        private static readonly object graphics = new object();
        public static void LockGraphics() { Monitor.Enter(graphics); }
        public static void UnlockGraphics() { Monitor.Exit(graphics); }
    }
}

/// <summary>
/// The camera: a point, a height in metres (a width of twice the height is seen) and angles; the
/// stand-in looks straight down. The offsets follow Module1 (world point +8, camera +32, bounds +72).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 128)]
public unsafe struct CoordinateSystemBase
{
    [FieldOffset(0)] public int mode;
    [FieldOffset(8)] public double x;
    [FieldOffset(16)] public double y;
    [FieldOffset(24)] public double elevation;
    [FieldOffset(32)] public double theta;
    [FieldOffset(40)] public double phi;
    [FieldOffset(48)] public double alpha;
    [FieldOffset(56)] public int screen_width;
    [FieldOffset(60)] public int screen_height;
    [FieldOffset(72)] public double left;
    [FieldOffset(80)] public double right;
    [FieldOffset(88)] public double top;
    [FieldOffset(96)] public double bottom;
    [FieldOffset(112)] public double min_zoom;
    [FieldOffset(120)] public double max_zoom;

    private const double MetresPerDegree = 111320.0;

    public void SetScreenSize(int width, int height)
    {
        screen_width = Math.Max(width, 1);
        screen_height = Math.Max(height, 1);
        UpdateBounds();
    }

    public void UpdateBounds()
    {
        double half_width = elevation / MetresPerDegree;
        double half_height = half_width * screen_height / screen_width;
        fixed (CoordinateSystemBase* self = &this)
            Module1.SetCoordinateBounds(self, x - half_width, y + half_height, x + half_width, y - half_height);
    }

    public PointF ToScreen(double lon, double lat)
    {
        return new PointF((float)((lon - left) / (right - left) * screen_width), (float)((top - lat) / (top - bottom) * screen_height));
    }

    public MapEngine.MPoint ToWorld(double sx, double sy)
    {
        return new MapEngine.MPoint(left + sx / screen_width * (right - left), top - sy / screen_height * (top - bottom));
    }
}

public unsafe struct CMapWorkspace
{
    internal IntPtr handle;
    internal MapEngine.StandInWorkspace Workspace { get { return (MapEngine.StandInWorkspace)MapEngine.StandInHandle.Target(handle); } }

    public enum E_MULTITHREAD_POLICY { MULTITHREAD_POLICY_NONE, MULTITHREAD_POLICY_ALL }

    public static CMapWorkspace* Create() { return MapEngine.StandInHandle.New<CMapWorkspace>(new MapEngine.StandInWorkspace()); }

    public CMapSession* CreateMapSession(E_MULTITHREAD_POLICY policy) { return MapEngine.StandInHandle.New<CMapSession>(Workspace); }

    public void OpenMap(string path)
    {
        MapEngine.StandInMap map = MapEngine.StandInMap.Read(path, Workspace.Maps.Count);
        Workspace.Maps.Add(map);
        foreach (string layer in map.Layers)
            Workspace.LayerVisible.Add(true);
    }

    public void CloseMaps()
    {
        Workspace.Maps.Clear();
        Workspace.LayerVisible.Clear();
    }
}

/// <summary>A session over the workspace's maps; a map id is the order of the map in it.</summary>
public unsafe struct CMapSession
{
    internal IntPtr handle;
    internal MapEngine.StandInWorkspace Workspace { get { return (MapEngine.StandInWorkspace)MapEngine.StandInHandle.Target(handle); } }

    public uint GetLayersQty(uint map) { return (uint)Workspace.Maps[(int)map].Layers.Count; }
    public uint GetFirstLayer(uint map) { return (uint)Workspace.FirstLayer((int)map); }
    public string GetLayerName(uint map, uint layer) { return Workspace.Maps[(int)map].Layers[(int)layer]; }
    public string[] GetPOICatNames(uint map) { return Workspace.Maps[(int)map].Cats.ToArray(); }
    public string[][] GetPOISubcatNames(uint map) { return Workspace.Maps[(int)map].Subcats.ConvertAll(s => s.ToArray()).ToArray(); }

    /// <summary>The visible objects within radius pixels of a screen point, nearest first.</summary>
    public List<IntPtr> FindObjects(CoordinateSystemBase* cs, PointF point, double radius, int max)
    {
        List<MapEngine.StandInMapObject> found = new List<MapEngine.StandInMapObject>();
        MapEngine.StandInWorkspace workspace = Workspace;
        foreach (MapEngine.StandInMap map in workspace.Maps)
            found.AddRange(map.Objects.FindAll(o => workspace.IsVisible(o) && o.Distance(cs, point) <= radius));
        found.Sort((a, b) => a.Distance(cs, point).CompareTo(b.Distance(cs, point)));
        return found.GetRange(0, Math.Min(max, found.Count)).ConvertAll(o => (IntPtr)o.GetNative());
    }

    /// <summary>
    /// Roads named like street and POIs with matching address parts (empty parts match all);
    /// exact compares whole names, otherwise the start.
    /// </summary>
    public List<IntPtr> SearchAddresses(string house, string street, string city, string state, string zip, bool exact, int max)
    {
        Func<string, string, bool> match = (value, wanted) => string.IsNullOrEmpty(wanted) || value != null &&
            (exact ? string.Equals(value, wanted, StringComparison.OrdinalIgnoreCase) : value.StartsWith(wanted, StringComparison.OrdinalIgnoreCase));
        List<IntPtr> found = new List<IntPtr>();
        foreach (MapEngine.StandInMap map in Workspace.Maps)
            foreach (MapEngine.StandInMapObject o in map.Objects)
                if (found.Count < max && !o.IsArea && match(o.Layer >= 0 ? o.Name : o.Street, street)
                    && match(o.House, house) && match(o.City, city) && match(o.State, state) && match(o.Zip, zip))
                    found.Add((IntPtr)o.GetNative());
        return found;
    }

    /// <summary>Icons are named after the POI categories of the first map, by their number.</summary>
    public char* GetIconName(int mnemonic)
    {
        string name = Workspace.Maps.Count > 0 && mnemonic < Workspace.Maps[0].Cats.Count ? Workspace.Maps[0].Cats[mnemonic] : "";
        if (!Workspace.IconNames.ContainsKey(name))
            Workspace.IconNames[name] = Marshal.StringToHGlobalUni(name);
        return (char*)Workspace.IconNames[name];
    }
}

public unsafe struct VectorMapsDataProvider
{
    internal IntPtr handle;
    internal MapEngine.StandInWorkspace Workspace { get { return (MapEngine.StandInWorkspace)MapEngine.StandInHandle.Target(handle); } }

    public static VectorMapsDataProvider* Create(CMapSession* session) { return MapEngine.StandInHandle.New<VectorMapsDataProvider>(session->Workspace); }

    /// <summary>True when the policy changed.</summary>
    public bool SetMetricPolicy(bool metric)
    {
        bool changed = Workspace.Metric != metric;
        Workspace.Metric = metric;
        return changed;
    }
}

/// <summary>Tiles are the objects found in the visible rectangle by the last query.</summary>
public unsafe struct TilesManager
{
    internal IntPtr handle;
    private Tiles Self { get { return (Tiles)MapEngine.StandInHandle.Target(handle); } }

    private class Tiles
    {
        public MapEngine.StandInWorkspace Workspace;
        public List<MapEngine.StandInMapObject> Query = new List<MapEngine.StandInMapObject>();
        public List<MapEngine.StandInMapObject> Loaded = new List<MapEngine.StandInMapObject>();
    }

    public static TilesManager* Create(VectorMapsDataProvider* provider) { return MapEngine.StandInHandle.New<TilesManager>(new Tiles { Workspace = provider->Workspace }); }

    public void Flush() { Self.Query.Clear(); Self.Loaded.Clear(); }

    public void BTreeQuery(CoordinateSystemBase* cs, int level, bool prefetch)
    {
        Self.Query.Clear();
        RectangleF visible = RectangleF.FromLTRB((float)cs->left, (float)cs->bottom, (float)cs->right, (float)cs->top);
        foreach (MapEngine.StandInMap map in Self.Workspace.Maps)
            foreach (MapEngine.StandInMapObject obj in map.Objects)
                if (Array.Exists(obj.Points, visible.Contains) || obj.Points.Length > 1 && Bounds(obj.Points).IntersectsWith(visible))
                    Self.Query.Add(obj);
    }

    public void ReadResultsForBTree() { Self.Loaded = new List<MapEngine.StandInMapObject>(Self.Query); }

    /// <summary>All tiles are in memory, so nothing is left to load.</summary>
    public bool InitializationQueryForErrorQuadTree(CoordinateSystemBase* cs, HWND__* window) { return false; }

    public double GetPrefetchFilesProgress() { return 1.0; }

    /// <summary>Draws the loaded, visible objects onto the device's render target.</summary>
    public void Draw(CoordinateSystemBase* cs, IDirect3DDevice9* device)
    {
        using (Graphics g = Graphics.FromImage(device->Self.Target))
        using (Pen road = new Pen(Color.DimGray, 3))
        {
            foreach (MapEngine.StandInMapObject obj in Self.Loaded)
            {
                if (!Self.Workspace.IsVisible(obj))
                    continue;
                PointF[] screen = Array.ConvertAll(obj.Points, p => cs->ToScreen(p.X, p.Y));
                if (obj.IsArea)
                    g.FillPolygon(Brushes.LightGreen, screen);
                else if (screen.Length > 1)
                    g.DrawLines(road, screen);
                else
                    g.FillEllipse(Brushes.Red, screen[0].X - 4, screen[0].Y - 4, 9, 9);
            }
        }
    }

    private static RectangleF Bounds(PointF[] points)
    {
        float l = float.MaxValue, t = float.MaxValue, r = float.MinValue, b = float.MinValue;
        foreach (PointF p in points)
        {
            l = Math.Min(l, p.X); t = Math.Min(t, p.Y); r = Math.Max(r, p.X); b = Math.Max(b, p.Y);
        }
        return RectangleF.FromLTRB(l, t, Math.Max(r, l + 1e-6f), Math.Max(b, t + 1e-6f));
    }
}

public unsafe struct IDirect3DDevice9
{
    internal IntPtr handle;
    internal MapEngine.StandInDevice Self { get { return (MapEngine.StandInDevice)MapEngine.StandInHandle.Target(handle); } }

    /// <summary>
    /// Each call wraps the current bitmap in a newly allocated handle that the caller releases, and
    /// gives null when no target is set; Direct3D 9's GetRenderTarget takes a target index and
    /// hands back the existing surface with its reference count raised.
    /// </summary>
    public IDirect3DSurface9* GetRenderTarget() { return Self.Target == null ? null : MapEngine.StandInHandle.New<IDirect3DSurface9>(Self.Target); }
    /// <summary>
    /// Always null in this stub, so no depth buffer exists. Direct3D 9 returns the device's
    /// depth-stencil surface, or fails with D3DERR_NOTFOUND when the device has none.
    /// </summary>
    public IDirect3DSurface9* GetDepthStencilSurface() { return null; }
    /// <summary>
    /// Takes no render target index, and a null surface just leaves the device without a target, so
    /// GetRenderTarget then gives null. Direct3D 9 does not accept null for render target 0.
    /// </summary>
    public void SetRenderTarget(IDirect3DSurface9* surface) { Self.Target = surface == null ? null : surface->Bitmap; }
    /// <summary>
    /// Fills the colour of the whole bitmap only. Direct3D 9's Clear can be limited to rectangles
    /// and can also clear the depth and stencil buffers. Here Graphics.FromImage throws when no
    /// render target is set.
    /// </summary>
    public void Clear(Color color) { using (Graphics g = Graphics.FromImage(Self.Target)) g.Clear(color); }

    public void DrawLines(PointF[] points, Color color, float width = 2)
    {
        using (Graphics g = Graphics.FromImage(Self.Target))
        using (Pen pen = new Pen(color, width))
            if (points.Length > 1)
                g.DrawLines(pen, points);
    }

    /// <summary>
    /// Takes only a size, each side raised to at least 1, and backs the swap chain with a plain
    /// bitmap. Direct3D 9 takes full presentation parameters for an additional swap chain.
    /// </summary>
    public IDirect3DSwapChain9* CreateAdditionalSwapChain(int width, int height)
    {
        return MapEngine.StandInHandle.New<IDirect3DSwapChain9>(new Bitmap(Math.Max(width, 1), Math.Max(height, 1)));
    }
}

public unsafe struct IDirect3DSwapChain9
{
    internal IntPtr handle;
    private Bitmap BackBuffer { get { return (Bitmap)MapEngine.StandInHandle.Target(handle); } }

    /// <summary>
    /// Allocates a new surface handle over the same bitmap on each call. Direct3D 9's GetBackBuffer
    /// also takes a back buffer index and type, and returns the existing surface with a raised
    /// reference count.
    /// </summary>
    public IDirect3DSurface9* GetBackBuffer() { return MapEngine.StandInHandle.New<IDirect3DSurface9>(BackBuffer); }

    /// <summary>Copies the back buffer into the window.</summary>
    public void Present(HWND__* window)
    {
        using (Graphics g = Graphics.FromHwnd((IntPtr)window))
            g.DrawImageUnscaled(BackBuffer, 0, 0);
    }

    /// <summary>
    /// Disposes the back buffer and frees the handle in a single call, so any surface got from
    /// GetBackBuffer then wraps a disposed bitmap. A Direct3D 9 Release only lowers a reference
    /// count and destroys the swap chain when that count reaches zero.
    /// </summary>
    public void Release()
    {
        BackBuffer.Dispose();
        fixed (IDirect3DSwapChain9* self = &this)
            MapEngine.StandInHandle.Free(self);
    }
}

public unsafe struct IDirect3DSurface9
{
    internal IntPtr handle;
    internal Bitmap Bitmap { get { return (Bitmap)MapEngine.StandInHandle.Target(handle); } }

    /// <summary>
    /// Frees only the handle, not the bitmap it wraps, and the pointer is no longer valid after
    /// this one call. Direct3D 9 counts references here, so each Release only lowers the count.
    /// </summary>
    public void Release()
    {
        fixed (IDirect3DSurface9* self = &this)
            MapEngine.StandInHandle.Free(self);
    }
}

public unsafe struct MeasureSyst
{
    public enum MEASURE_SYST
    {
        MEASURE_SYST_NONE,
        MEASURE_SYST_METRIC,
        MEASURE_SYST_EN,
        MEASURE_SYST_NAUTICAL_MT,
        MEASURE_SYST_NAUTICAL_EN
    }

    internal static MEASURE_SYST reference;
    internal int units_in_meters;

    public static void SetReferenceMeasureSystem(MEASURE_SYST syst) { reference = syst; }
    public void SetUnitsInMeters(int value) { units_in_meters = value; }
}

/// <summary>The Cosmos display draws the same maps; its camera is a coordinate system.</summary>
public unsafe struct CMapDisplay
{
    internal CoordinateSystemBase* cs;
    internal CMapSession* session;
    internal MeasureSyst measure;
    internal LAYERRECT rect;

    public static CMapDisplay* Create(CoordinateSystemBase* cs, CMapSession* session)
    {
        CMapDisplay* display = (CMapDisplay*)Marshal.AllocHGlobal(sizeof(CMapDisplay));
        *display = new CMapDisplay();
        display->cs = cs;
        display->session = session;
        return display;
    }

    public LAYERRECT* GetVisibleRect()
    {
        rect.x0 = cs->left; rect.y0 = cs->bottom; rect.x1 = cs->right; rect.y1 = cs->top;
        fixed (LAYERRECT* r = &rect)
            return r;
    }

    public MeasureSyst* GetMeasureSyst()
    {
        fixed (MeasureSyst* m = &measure)
            return m;
    }

    public void GetCameraPosition(ref MapEngine.MPoint pos) { pos = new MapEngine.MPoint(cs->x, cs->y); }

    public void Release()
    {
        fixed (CMapDisplay* self = &this)
            Marshal.FreeHGlobal((IntPtr)self);
    }
}

/// <summary>An object of a map: a road or an area of a layer, or a POI.</summary>
public unsafe struct CMapObject
{
    internal IntPtr handle;
    internal MapEngine.StandInMapObject Self { get { return (MapEngine.StandInMapObject)MapEngine.StandInHandle.Target(handle); } }

    public string GetName() { return Self.Name; }
    public string[] GetAddress() { return new[] { Self.House, Self.Layer >= 0 ? Self.Name : Self.Street, Self.City, Self.State, Self.Zip }; }
    public PointF GetPoint() { return Self.Points[Self.Points.Length / 2]; }

    public LAYERRECT GetBounds()
    {
        LAYERRECT r = new LAYERRECT { x0 = double.MaxValue, y0 = double.MaxValue, x1 = double.MinValue, y1 = double.MinValue };
        foreach (PointF p in Self.Points)
        {
            r.x0 = Math.Min(r.x0, p.X); r.y0 = Math.Min(r.y0, p.Y); r.x1 = Math.Max(r.x1, p.X); r.y1 = Math.Max(r.y1, p.Y);
        }
        return r;
    }
}

/// <summary>An icon drawn centred on a world point.</summary>
public unsafe struct ScreenIconCentered
{
    internal IntPtr handle;
    internal double x, y;
    private Image Image { get { return (Image)MapEngine.StandInHandle.Target(handle); } }

    public static ScreenIconCentered* Create(string file)
    {
        ScreenIconCentered* icon = MapEngine.StandInHandle.New<ScreenIconCentered>(Image.FromFile(file));
        icon->x = icon->y = -1000;
        return icon;
    }

    /// <summary>False when the point is off the screen.</summary>
    public bool Draw(TilesManager* tiles_manager, CoordinateSystemBase* cs, IDirect3DDevice9* device, bool selected)
    {
        PointF p = cs->ToScreen(x, y);
        if (p.X < 0 || p.Y < 0 || p.X >= cs->screen_width || p.Y >= cs->screen_height)
            return false;
        using (Graphics g = Graphics.FromImage(device->Self.Target))
            g.DrawImage(Image, p.X - Image.Width / 2, p.Y - Image.Height / 2);
        return true;
    }

    public void Release()
    {
        Image.Dispose();
        fixed (ScreenIconCentered* self = &this)
            MapEngine.StandInHandle.Free(self);
    }
}

internal partial class Module1
{
    /// <summary>The session's index of a map id, uint.MaxValue for an unknown one.</summary>
    internal static unsafe uint elk(CMapSession* session, uint map_id)
    {
        return map_id < session->Workspace.Maps.Count ? map_id : uint.MaxValue;
    }

    internal static unsafe bool gzt(VectorMapsDataProvider* provider, uint map, uint cat)
    {
        return provider->Workspace.Maps[(int)map].CatVisible[(int)cat];
    }

    internal static unsafe bool gzs(VectorMapsDataProvider* provider, uint map, uint cat, uint subcat)
    {
        return provider->Workspace.Maps[(int)map].SubcatVisible[(int)cat][(int)subcat];
    }

    internal static unsafe void gzr(VectorMapsDataProvider* provider, uint map, uint cat, bool visible)
    {
        provider->Workspace.Maps[(int)map].CatVisible[(int)cat] = visible;
    }

    internal static unsafe void gzq(VectorMapsDataProvider* provider, uint map, uint cat, uint subcat, bool visible)
    {
        provider->Workspace.Maps[(int)map].SubcatVisible[(int)cat][(int)subcat] = visible;
    }

    internal static unsafe bool gzp(VectorMapsDataProvider* provider, uint layer)
    {
        return provider->Workspace.LayerVisible[(int)layer];
    }

    internal static unsafe void gzo(VectorMapsDataProvider* provider, uint layer, bool visible)
    {
        provider->Workspace.LayerVisible[(int)layer] = visible;
    }

    /// <summary>The stand-in serves no raster web services.</summary>
    internal static unsafe uint GetWebServicesCount() { return 0; }
    internal static unsafe void* GetWebServiceAt(uint index) { throw new ArgumentOutOfRangeException("index"); }
    internal static unsafe sbyte* GetWebServiceName(void* service) { throw new ArgumentNullException("service"); }

    internal static unsafe IDirect3DDevice9* gnl()
    {
        return MapEngine.GlobalEngine.GetD3DDevice();
    }
}

/// <summary>
/// The router over the road lines of the open maps: lines that share a point are joined there;
/// a point connects to the nearest road point within 300 m; the path is the shortest.
/// </summary>
public unsafe struct CRoutingSession
{
    internal IntPtr handle;
    private MapEngine.StandInWorkspace Workspace { get { return (MapEngine.StandInWorkspace)MapEngine.StandInHandle.Target(handle); } }

    public static CRoutingSession* Create(CMapWorkspace* workspace) { return MapEngine.StandInHandle.New<CRoutingSession>(workspace->Workspace); }

    private void Graph(out List<PointF> nodes, out Dictionary<int, Dictionary<int, string>> edges)
    {
        List<PointF> n = new List<PointF>();
        Dictionary<int, Dictionary<int, string>> e = new Dictionary<int, Dictionary<int, string>>();
        Func<PointF, int> node = p =>
        {
            int i = n.IndexOf(p);
            if (i < 0) { n.Add(p); i = n.Count - 1; e[i] = new Dictionary<int, string>(); }
            return i;
        };
        foreach (MapEngine.StandInMap map in Workspace.Maps)
            foreach (MapEngine.StandInMapObject o in map.Objects)
                for (int i = 0; o.Layer >= 0 && !o.IsArea && i + 1 < o.Points.Length; i++)
                {
                    int a = node(o.Points[i]), b = node(o.Points[i + 1]);
                    e[a][b] = e[b][a] = o.Name;
                }
        nodes = n;
        edges = e;
    }

    private static double Length(PointF a, PointF b) { return MapEngine.Calculations.GetIntervalLength(a.X, a.Y, b.X, b.Y); }

    /// <summary>The nearest road point within 300 m, or -1.</summary>
    public int Connect(MapEngine.MPoint point)
    {
        List<PointF> nodes; Dictionary<int, Dictionary<int, string>> edges;
        Graph(out nodes, out edges);
        int best = -1;
        for (int i = 0; i < nodes.Count; i++)
            if (Length(nodes[i], new PointF((float)point.x, (float)point.y)) <= 300 && (best < 0 ||
                Length(nodes[i], new PointF((float)point.x, (float)point.y)) < Length(nodes[best], new PointF((float)point.x, (float)point.y))))
                best = i;
        return best;
    }

    /// <summary>
    /// Writes the maneuvers of the shortest path through the connected points: a start, a turn
    /// where the road changes, a via point (25) at each middle point, a finish. False when two
    /// points are not joined by roads.
    /// </summary>
    public bool Explicate(List<int> stops, CManeuversList* list, out double length)
    {
        List<PointF> nodes; Dictionary<int, Dictionary<int, string>> edges;
        Graph(out nodes, out edges);
        List<int> path = new List<int> { stops[0] };
        List<int> via = new List<int>();
        for (int s = 1; s < stops.Count; s++)
        {
            Dictionary<int, double> dist = new Dictionary<int, double> { { stops[s - 1], 0 } };
            Dictionary<int, int> from = new Dictionary<int, int>();
            List<int> open = new List<int> { stops[s - 1] };
            while (open.Count > 0 && !from.ContainsKey(stops[s]) && stops[s] != stops[s - 1])
            {
                open.Sort((a, b) => dist[a].CompareTo(dist[b]));
                int at = open[0];
                open.RemoveAt(0);
                foreach (int next in edges[at].Keys)
                    if (!dist.ContainsKey(next) || dist[at] + Length(nodes[at], nodes[next]) < dist[next])
                    {
                        dist[next] = dist[at] + Length(nodes[at], nodes[next]);
                        from[next] = at;
                        open.Add(next);
                    }
            }
            if (!from.ContainsKey(stops[s]) && stops[s] != stops[s - 1])
            {
                length = 0;
                return false;
            }
            List<int> leg = new List<int>();
            for (int at = stops[s]; at != stops[s - 1]; at = from[at])
                leg.Insert(0, at);
            path.AddRange(leg);
            via.Add(path.Count - 1);
        }
        List<int> at_path = new List<int> { 0 };
        List<int> types = new List<int> { 1 };
        for (int i = 1; i < path.Count; i++)
        {
            bool last = i == path.Count - 1, turn = !last && edges[path[i - 1]][path[i]] != edges[path[i]][path[i + 1]];
            if (last || turn || via.Contains(i))
            {
                at_path.Add(i);
                types.Add(last ? 3 : via.Contains(i) ? 25 : 2);
            }
        }
        list->Clear();
        list->first = (CManeuverPathElt*)Marshal.AllocHGlobal(sizeof(CManeuverPathElt) * at_path.Count);
        list->count = (ushort)at_path.Count;
        length = 0;
        for (int m = 0; m < at_path.Count; m++)
        {
            CManeuverPathElt* elt = list->first + m;
            *elt = new CManeuverPathElt();
            int i = at_path[m], begin = m == 0 ? 0 : at_path[m - 1];
            string road = i + 1 < path.Count ? edges[path[i]][path[i + 1]] : "";
            byte[] name = System.Text.Encoding.Default.GetBytes(road);
            for (int c = 0; c < Math.Min(name.Length, 47); c++)
                elt->name[c] = (sbyte)name[c];
            elt->x = nodes[path[i]].X;
            elt->y = nodes[path[i]].Y;
            elt->maneuver_type = types[m];
            elt->points_qty = i - begin + 1;
            elt->points = (double*)Marshal.AllocHGlobal(16 * elt->points_qty);
            for (int p = begin; p <= i; p++)
            {
                elt->points[2 * (p - begin)] = nodes[path[p]].X;
                elt->points[2 * (p - begin) + 1] = nodes[path[p]].Y;
                if (p > begin)
                    elt->length += (float)Length(nodes[path[p - 1]], nodes[path[p]]);
            }
            elt->time = elt->length / (50 / 3.6f) / 60;
            length += elt->length;
        }
        return true;
    }
}

/// <summary>A maneuver record; its fields lie where Module1.5 reads them, none is a pointer before +128.</summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public unsafe struct CManeuverPathElt
{
    [FieldOffset(0)] public fixed sbyte name[48];
    [FieldOffset(48)] public double x;
    [FieldOffset(56)] public double y;
    [FieldOffset(68)] public int maneuver_type;
    [FieldOffset(108)] public float length;
    [FieldOffset(112)] public float time;
    [FieldOffset(124)] public int points_qty;
    [FieldOffset(128)] public double* points;
}

/// <summary>The maneuvers of a path: a vector (three pointers after the table) and a 16-bit count.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CManeuversList
{
    public void* table;
    public CManeuverPathElt* first;
    public CManeuverPathElt* last;
    public CManeuverPathElt* end;
    public int flags;
    public ushort count;

    public void Clear()
    {
        for (int i = 0; i < count; i++)
            Marshal.FreeHGlobal((IntPtr)first[i].points);
        if (first != null)
            Marshal.FreeHGlobal((IntPtr)first);
        first = null;
        count = 0;
    }
}

/// <summary>A point of the route tied to a road point of the router.</summary>
public struct CRteConnection
{
    public int node;
}

/// <summary>The connected points of the route in their order.</summary>
public struct CIntermediatePointsContainer
{
    public int count;
}

/// <summary>A media file of the Cosmos display, read as a stream.</summary>
public unsafe struct CMediaStream
{
    internal IntPtr handle;
    private System.IO.Stream Self { get { return (System.IO.Stream)MapEngine.StandInHandle.Target(handle); } }

    public enum SEEK_TYPE { SEEK_SET, SEEK_CUR, SEEK_END }

    public static CMediaStream* Open(string path) { return MapEngine.StandInHandle.New<CMediaStream>(System.IO.File.OpenRead(path)); }

    public long GetSize() { return Self.Length; }
    public long GetSeekPosition() { return Self.Position; }
    public long Seek(int offset, SEEK_TYPE type) { return Self.Seek(offset, (System.IO.SeekOrigin)type); }

    public uint Read(byte* buffer, uint count)
    {
        byte[] bytes = new byte[count];
        int read = Self.Read(bytes, 0, (int)count);
        Marshal.Copy(bytes, 0, (IntPtr)buffer, read);
        return (uint)read;
    }

    public void Release()
    {
        Self.Dispose();
        fixed (CMediaStream* self = &this)
            MapEngine.StandInHandle.Free(self);
    }
}
