/*
 * Ties a WinForms control to a MapEngine2 map and renders it with Direct3D through native map
 * objects. The constructor subscribes to the owner's Paint and Resize events, the engine's
 * MapClosing and MapDataChanged events and the static measure-system event, and registers the view
 * in the engine's MapViewContainer. Behaviour branches on the engine's ActiveMapMode: Normal3D and
 * Normal2D use the tiles manager and ManagedCoordSystem, and any other mode uses the native
 * CMapDisplay. Map changes and closing reset the cached inspection tool so it is rebuilt for the
 * current mode. Resizing, map position changes and measure-system changes lead to redraws or
 * VisibleAreaChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MapEngine
{
    public partial class MapView2 : IDisposable
    {
        /// <summary>
        /// CoordSystemModeMap is used in Normal3D and CoordSystemModeCosmos in every other mode, as
        /// chosen in OnMapDataChanged.
        /// </summary>
        private const int CoordSystemModeMap = 1;
        private const int CoordSystemModeCosmos = 2;

        public event EventHandler VisibleAreaChanged;
        public event EventHandler ScenePresented;
        public event EventHandler BeforeRedraw;

        public MemoryLine memoryLine;

        protected MapEngine2 m_map_engine;
        protected Control m_owner;
        protected ManagedCoordSystem m_cs;
        protected InspectionTool m_insp_tool;
        protected MapView2Options m_options;
        protected List<LinearObject3D> m_3d_lines;
        /// <summary>
        /// Native display for modes other than Normal3D and Normal2D. OnMapDataChanged creates it,
        /// and OnMapClosing releases it and sets it to null. It is null in a freshly built view.
        /// </summary>
        protected unsafe CMapDisplay* m_map_display;
        protected double m_map_display_coslat_scale;
        protected IconPointer m_location_pointer;
        protected IconPointer m_profile_pointer;
        protected IconPointer m_custom_pointer;
        protected MeshModel m_mesh_model;
        protected double m_download_progress;
        protected unsafe _D3DLIGHT9* light;

        protected unsafe IDirect3DSwapChain9* m_swap_chain;
        protected unsafe IDirect3DSurface9* m_z_buffer;
        protected unsafe IDirect3DSurface9* m_cosmos_surface;
        protected unsafe IDirect3DSurface9* back_buffer;
        protected unsafe IDirect3DSurface9* old_surface;
        protected unsafe IDirect3DSurface9* old_z_buffer;

        protected unsafe _D3DPRESENT_PARAMETERS_* m_d3dpp;
        protected unsafe LabelsManager* m_labels_manager;

        protected int real_sm_in_screen_sm;

        /// <summary>
        /// Starts as a 640 by 480 rectangle at the origin.
        /// </summary>
        public Rectangle rmpScreenRect;

        /// <summary>
        /// The delegates subscribed in the constructor are kept here. Removing a handler from an
        /// event needs an equal delegate, and these fields supply it.
        /// </summary>
        private EventHandler m_map_closing_handler;
        private EventHandler m_map_changing_handler;
        private EventHandler m_measure_changed_handler;
        private unsafe CDispMapManager* disp_manager;

        #region Constructors

        /// <summary>
        /// The static MeasureSystem subscription keeps this view reachable until the handler is
        /// removed. draw_needed decides whether Paint presents the scene, and MapViewOverview2
        /// passes false.
        /// </summary>
        public unsafe MapView2(Control owner, MapEngine2 map_engine, int cs_mode, bool draw_needed, bool own_thread)
        {
            m_map_closing_handler = new EventHandler(OnMapClosing);
            m_map_changing_handler = new EventHandler(OnMapDataChanged);
            m_measure_changed_handler = new EventHandler(OnMeasureSystemChanged);
            m_labels_manager = null;
            m_map_engine = map_engine;
            rmpScreenRect = new Rectangle(0, 0, 640, 480);
            m_map_display = null;
            m_insp_tool = null;
            m_options = new MapView2Options();
            m_cs = new ManagedCoordSystem(cs_mode);
            m_cs.MapPositionChanged += new MapPositionChangedEventHandler(OnMapPositionChanged);

            m_3d_lines = new List<LinearObject3D>();

            m_owner = owner;
            if (draw_needed)
                m_owner.Paint += new PaintEventHandler(OnPaint);
            m_owner.Resize += new EventHandler(OnSize);
            m_owner.AllowDrop = true;

            m_map_engine.MapClosing += m_map_closing_handler;
            m_map_engine.MapDataChanged += m_map_changing_handler;
            // The engine's container holds a reference to the view from construction on.
            m_map_engine.MapViewContainer.Add(this);
            m_location_pointer = new IconPointer();
            m_profile_pointer = new IconPointer();
            m_custom_pointer = new IconPointer();
            memoryLine = new MemoryLine();

            MeasureSystem.CurrentMeasureSystemChanged += m_measure_changed_handler;
        }

        #endregion

        private void ReleaseMapView()
        {
            // Same teardown as Dispose(bool): both end in Dispose_core.
            Dispose_core();
        }

        /// <summary>
        /// Redraws and presents only when UpdateTilesQuery returns false.
        /// </summary>
        public void QueryFinished()
        {
            if (!UpdateTilesQuery())
                DrawMap(true);
        }

        public unsafe IDirect3DSurface9* GetBackBuffer()
        {
            IDirect3DSwapChain9* swap_chain = m_swap_chain;
            // Returns null when no swap chain exists yet, so callers must check before using the
            // surface.
            return (swap_chain == null) ? null : swap_chain->GetBackBuffer();
        }

        public unsafe double CalculateObjectVisScale(CommonMapObjectInfo @object)
        {
            Size screen_size = m_owner.ClientSize;
            // Uses the object's first native map object (index 0) and the owner's current client
            // size.
            return inspectionTool.CalculateObjectVisScale(@object.GetMapObject(0), screen_size);
        }

        public unsafe void InitMapSkin(string skin_file)
        {
            if (skin_file != null && skin_file.Length > 0)
            {
                // fixed pins the string and yields its UTF-16 characters, which are passed on as
                // Int16 values. The pin lasts only for the call. A null or empty name sends null
                // instead.
                fixed (char* skin = skin_file)
                    InitMapSkinFile((Int16*)skin);
            }
            else
                InitMapSkinFile(null);
        }

        public void Add3DLine(LinearObject3D line)
        {
            m_3d_lines.Add(line);
        }

        public void Remove3DLine(LinearObject3D line)
        {
            m_3d_lines.Remove(line);
        }

        #region Public Methods and Properties

        public ManagedCoordSystem coordinateSystem { get { return m_cs; } }

        public unsafe InspectionTool inspectionTool
        {
            // Built lazily for the mode active at first access: InspectionToolCosmos for any mode
            // other than Normal3D and Normal2D, otherwise InspectionTool3D. OnMapClosing and
            // OnMapDataChanged reset it to null, so the next access matches the new map.
            get
            {
                if (m_insp_tool == null)
                {
                    MapEngine2 map = m_map_engine;
                    if (map.ActiveMapMode != MapMode.Normal3D && map.ActiveMapMode != MapMode.Normal2D)
                        m_insp_tool = new InspectionToolCosmos(m_map_display, map.GetUserDataDisplayContainer().GetNativeObject());
                    else
                        m_insp_tool = new InspectionTool3D(map.GetInspectionSession(), map.GetTilesManager(), m_cs.GetNativeObject(), map.GetUserDataDisplayContainer().GetNativeObject());
                }
                return m_insp_tool;
            }
        }

        public unsafe MVisibleRect VisibleRect
        {
            get
            {
                MapEngine2 map = m_map_engine;
                // In modes other than Normal3D and Normal2D this dereferences m_map_display, so it
                // needs the display that OnMapDataChanged creates.
                if (map.ActiveMapMode != MapMode.Normal3D && map.ActiveMapMode != MapMode.Normal2D)
                    return new MVisibleRect(m_map_display->GetVisibleRect());
                else
                    return m_cs.GetVisibleRect();
            }
        }

        public MapView2Options Options { get { return m_options; } }

        public Int32 Scale { get { return real_sm_in_screen_sm; } }

        public IconPointer Pointer { get { return m_location_pointer; } }

        public IconPointer Profile_Pointer { get { return m_profile_pointer; } }

        public IconPointer CustomPointer { get { return m_custom_pointer; } }

        public MeshModel Model
        {
            get
            {
                // Created on first access. DrawMeshModelCosmos draws only after this has happened.
                if (m_mesh_model == null)
                    m_mesh_model = new MeshModel();
                return m_mesh_model;
            }
        }

        public unsafe double RasterDownloadProgress
        {
            get
            {
                MapEngine2 map = m_map_engine;
                // Other modes report the stored m_download_progress. Normal3D and Normal2D ask the
                // tiles manager for its prefetch progress.
                if (map.ActiveMapMode != MapMode.Normal3D && map.ActiveMapMode != MapMode.Normal2D)
                    return m_download_progress;
                else
                    return map.GetTilesManager()->GetPrefetchFilesProgress();
            }
        }

        #endregion

        #region Protected event handlers

        /// <summary>
        /// Each raise_ helper invokes its event only when it has subscribers.
        /// </summary>
        protected void raise_VisibleAreaChanged(object value0, EventArgs value1)
        {
            if (VisibleAreaChanged != null)
                VisibleAreaChanged(value0, value1);
        }

        protected void raise_ScenePresented(object value0, EventArgs value1)
        {
            if (ScenePresented != null)
                ScenePresented(value0, value1);
        }

        protected void raise_BeforeRedraw(object value0, EventArgs value1)
        {
            if (BeforeRedraw != null)
                BeforeRedraw(value0, value1);
        }
		#endregion
		
        #region Private Methods

        private void OnPaint(object sender, PaintEventArgs e)
        {
            Present();
        }

        private void OnSize(object sender, EventArgs e)
        {
            // VisibleAreaChanged handlers run only after the resized view has been redrawn.
            DrawMap(true);
            EventHandler handler = VisibleAreaChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private unsafe void OnMapClosing(object sender, EventArgs e)
        {
            // The inspection tool is dropped first because the Cosmos variant was built from the
            // display pointer released here.
            m_insp_tool = null;
            if (m_map_display != null)
                m_map_display->Release();
            m_map_display = null;
        }

        private void OnMapDataChanged(object sender, EventArgs e)
        {
            m_insp_tool = null;
            MapEngine2 engine = m_map_engine;
            // Any mode other than Normal3D needs the Cosmos coordinate system, and Normal3D needs
            // the map one. A switch happens only when the current setting differs. Example: with
            // Normal2D active and mode 1 set, the view switches to mode 2 but creates no
            // CMapDisplay below, because display creation is limited to modes other than Normal3D
            // and Normal2D.
            if (engine.ActiveMapMode != MapMode.Normal3D && m_cs.CoordSystemMode != CoordSystemModeCosmos)
                m_cs.SwitchCordinateSystem(CoordSystemModeCosmos);
            else if (engine.ActiveMapMode == MapMode.Normal3D && m_cs.CoordSystemMode != CoordSystemModeMap)
                m_cs.SwitchCordinateSystem(CoordSystemModeMap);
            m_cs.CheckCameraPos(true, false);
            if (engine.ActiveMapMode != MapMode.Normal3D && engine.ActiveMapMode != MapMode.Normal2D)
                CreateMapDisplay();
        }

        private void OnMapPositionChanged(object sender, MapPositionChangedEventArgs e)
        {
            EventHandler handler = VisibleAreaChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private unsafe void OnMeasureSystemChanged(object sender, EventArgs e)
        {
            // Native units flag: 1 for METRIC and NAUTICAL_MT, 0 for the others. It is applied
            // only when a display and its measure system both exist.
            if (m_map_display != null && m_map_display->GetMeasureSyst() != null)
            {
                int units_in_meters;
                if (MeasureSystem.CurrentMeasureSystem == MeasureEnum.METRIC || MeasureSystem.CurrentMeasureSystem == MeasureEnum.NAUTICAL_MT)
                    units_in_meters = 1;
                else
                    units_in_meters = 0;
                m_map_display->GetMeasureSyst()->SetUnitsInMeters(units_in_meters);
            }
            MeasureSyst.MEASURE_SYST syst;
            // Same enum mapping as SetMeasureSystemForMapDisplay, so a new measure system must be
            // added to both. For example, NAUTICAL_US maps to MEASURE_SYST_NAUTICAL_EN, and an
            // unknown value maps to MEASURE_SYST_NONE.
            switch (MeasureSystem.CurrentMeasureSystem)
            {
                case MeasureEnum.METRIC: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_METRIC; break;
                case MeasureEnum.US: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_EN; break;
                case MeasureEnum.NAUTICAL_MT: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_NAUTICAL_MT; break;
                case MeasureEnum.NAUTICAL_US: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_NAUTICAL_EN; break;
                default: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_NONE; break;
            }
            MeasureSyst.SetReferenceMeasureSystem(syst);
            DrawMap(true);
        }

        [return:MarshalAs(UnmanagedType.I1)]protected unsafe bool UpdateTilesQuery()
        {
            // The whole tile query runs under the graphics lock. It runs the B-tree query, reads
            // its results, then runs the error quad-tree query for the owner's window and returns
            // that query's result.
            ThreadsInteraction.LockGraphics();
            TilesManager* tiles_manager = m_map_engine.GetTilesManager();
            tiles_manager->BTreeQuery(m_cs.GetNativeObject(), 0, false);
            tiles_manager->ReadResultsForBTree();
            bool result = tiles_manager->InitializationQueryForErrorQuadTree(m_cs.GetNativeObject(), (HWND__*)m_owner.Handle.ToPointer());
            ThreadsInteraction.UnlockGraphics();
            return result;
        }


        #endregion

        #region Protected Methods

        protected unsafe void SaveRenderTarget()
        {
            IDirect3DDevice9* device = DirectXDrawingSurface.GetD3DDevice();
            // Keeps the device's current render target and depth-stencil surface in old_surface
            // and old_z_buffer.
            old_surface = device->GetRenderTarget();
            old_z_buffer = device->GetDepthStencilSurface();
        }

        protected void OnDeviceCreated(object sender, EventArgs e)
        {
            DrawMap(true);
        }

        protected void SetMeasureSystemForMapDisplay()
        {
            MeasureSyst.MEASURE_SYST syst;
            switch (MeasureSystem.CurrentMeasureSystem)
            {
                case MeasureEnum.METRIC: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_METRIC; break;
                case MeasureEnum.US: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_EN; break;
                case MeasureEnum.NAUTICAL_MT: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_NAUTICAL_MT; break;
                case MeasureEnum.NAUTICAL_US: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_NAUTICAL_EN; break;
                default: syst = MeasureSyst.MEASURE_SYST.MEASURE_SYST_NONE; break;
            }
            MeasureSyst.SetReferenceMeasureSystem(syst);
        }        

        protected unsafe void DrawIconPointer(IconPointer icon_pointer, TilesManager* tiles_manager, IDirect3DDevice9* device)
        {
            if (icon_pointer != null && icon_pointer.IsValid)
            {
                // IsVisible follows the result of the latest Draw. A null or invalid pointer is
                // skipped and keeps its previous flag.
                if (icon_pointer.Icon->Draw(tiles_manager, m_cs.GetNativeObject(), device, false))
                    icon_pointer.IsVisible = true;
                else
                    icon_pointer.IsVisible = false;
            }
        }

        protected unsafe void DrawMeshModelCosmos(IDirect3DDevice9* device)
        {
            // Draws only if the model exists. The camera position comes from m_map_display, which
            // must already be created.
            if (m_mesh_model != null)
            {
                MPoint pos = new MPoint();
                m_map_display->GetCameraPosition(ref pos);
                m_mesh_model.DrawCosmos(device, pos);
            }
        }

        #endregion

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            // The flag is ignored: every call takes the same Dispose_core path.
            Dispose_core();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
