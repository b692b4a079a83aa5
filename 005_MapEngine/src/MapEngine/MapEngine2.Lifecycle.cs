using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace MapEngine
{
    public partial class MapEngine2
    {
        /// <summary>
        /// Opens the engine over the data folder (MapSession.xml and the other settings live there):
        /// the workspace and its sessions, the maps data provider, the tile manager and the device.
        /// </summary>
        public unsafe MapEngine2(string data_folder)
        {
            dataFolder = data_folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? data_folder : data_folder + Path.DirectorySeparatorChar;
            m_map_view_container = new List<MapView2>();
            m_map_workspace = CMapWorkspace.Create();
            m_vector_maps_prv_session = CreateMapSession();
            m_search_session = CreateMapSession();
            m_inspection_session = CreateMapSession();
            m_map_objects_session = CreateMapSession();
            m_vector_maps_provider = VectorMapsDataProvider.Create(m_vector_maps_prv_session);
            m_tiles_manager = TilesManager.Create(m_vector_maps_provider);
            m_visibility_man = new VisibilityManager(m_vector_maps_prv_session, m_vector_maps_provider);
            RMPCreator.SetDataProvider(m_vector_maps_provider);
            m_user_display_data = new UserDataDisplayContainer();
            m_user_display_options = new UserDisplayOptions(m_user_display_data.GetNativeObject());
            m_map_display_options = new MapDisplayOptions();
            InitShaders();
            InitRouting();
            MeasureSystem.CurrentMeasureSystemChanged += OnMeasureSystemChanged;
            if (CheckDeviceCreation() == DeviceError.NoError && DeviceCreated != null)
                DeviceCreated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the active maps of the map set in its order, applies their stored POI and layer
        /// visibility (or records the maps' own), then raises MapDataChanged and redraws the views.
        /// </summary>
        public unsafe void LoadMaps(MapsContainer maps)
        {
            if (MapClosing != null)
                MapClosing(this, EventArgs.Empty);
            m_map_workspace->CloseMaps();
            for (int i = 0; i < maps.Size; i++)
            {
                if (maps.At(i).active)
                    m_map_workspace->OpenMap(maps.At(i).map_path);
            }
            m_tiles_manager->Flush();
            SetPOIVisibility(maps);
            SetLayersVisibility(maps);
            if (MapDataChanged != null)
                MapDataChanged(this, EventArgs.Empty);
            RedrawAllMaps();
        }

        /// <summary>
        /// Raises MapClosing, saves the camera of the first view and the user display options in
        /// MapSession.xml, disposes the views, then frees the native
        /// objects; a second call finds nothing to free.
        /// </summary>
        protected unsafe void ReleaseEngineResources()
        {
            if (m_map_workspace == null)
                return;
            if (MapClosing != null)
                MapClosing(this, EventArgs.Empty);
            if (m_map_view_container.Count > 0)
                m_map_view_container[0].coordinateSystem.Save();
            m_user_display_options.Dispose();
            // The views belong to the engine and draw from its objects.
            foreach (MapView2 view in m_map_view_container.ToArray())
                view.Dispose();
            MeasureSystem.CurrentMeasureSystemChanged -= OnMeasureSystemChanged;
            StandInHandle.Free(m_tiles_manager);
            StandInHandle.Free(m_vector_maps_provider);
            StandInHandle.Free(m_vector_maps_prv_session);
            StandInHandle.Free(m_search_session);
            StandInHandle.Free(m_inspection_session);
            StandInHandle.Free(m_map_objects_session);
            StandInHandle.Free(m_rte_session);
            StandInHandle.Free(m_map_workspace);
            m_rte_session = null;
            m_tiles_manager = null;
            m_vector_maps_provider = null;
            m_map_workspace = null;
        }

        /// <summary>
        /// Prints the area of the main view (the first) into the page's margins, the project name
        /// above it and the copyright below.
        /// </summary>
        private unsafe void DrawPrintImage(PrintPageEventArgs page, string project_name, string copyright)
        {
            if (m_map_view_container.Count == 0)
                return;
            Rectangle area = page.MarginBounds;
            CoordinateSystemBase cs = *m_map_view_container[0].coordinateSystem.GetNativeObject();
            cs.SetScreenSize(area.Width, area.Height);
            using (Bitmap image = RenderArea(m_tiles_manager, &cs, m_user_display_data))
                page.Graphics.DrawImage(image, area);
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                page.Graphics.DrawString(project_name, font, Brushes.Black, area.Left, area.Top - font.Height);
                page.Graphics.DrawString(copyright, font, Brushes.Black, area.Left, area.Bottom);
            }
        }

        /// <summary>Draws the maps and the user data under a camera into a new image of its screen size.</summary>
        internal static unsafe Bitmap RenderArea(TilesManager* tiles_manager, CoordinateSystemBase* cs, UserDataDisplayContainer user_data)
        {
            ThreadsInteraction.LockGraphics();
            IDirect3DDevice9* device = GlobalEngine.GetD3DDevice();
            IDirect3DSurface9* old_target = device->GetRenderTarget();
            IDirect3DSwapChain9* chain = device->CreateAdditionalSwapChain(cs->screen_width, cs->screen_height);
            IDirect3DSurface9* surface = chain->GetBackBuffer();
            device->SetRenderTarget(surface);
            device->Clear(Color.White);
            tiles_manager->BTreeQuery(cs, 0, false);
            tiles_manager->ReadResultsForBTree();
            tiles_manager->Draw(cs, device);
            if (user_data != null)
                user_data.Draw(cs, device);
            Bitmap image = new Bitmap(surface->Bitmap);
            device->SetRenderTarget(old_target);
            if (old_target != null)
                old_target->Release();
            surface->Release();
            chain->Release();
            ThreadsInteraction.UnlockGraphics();
            return image;
        }

        /// <summary>The name of a POI category of the first map, by its number.</summary>
        protected unsafe char* IconsData(int mnemonic_number)
        {
            return m_vector_maps_prv_session->GetIconName(mnemonic_number);
        }

        /// <summary>The stand-in engine has no elevation data.</summary>
        protected unsafe bool TopoIsAvailable()
        {
            return m_topo_provider != null;
        }

        protected unsafe bool TopoIsFromDetailedMap()
        {
            return false;
        }

        protected unsafe void InitRoutingDB()
        {
            m_rte_session = CRoutingSession.Create(m_map_workspace);
        }

        /// <summary>The stand-in's routing session connects, routes and explains by itself.</summary>
        protected void InitConnection()
        {
        }

        protected void InitExplication()
        {
        }

        protected void InitRoutingAlgorithm()
        {
        }

        protected unsafe List<double> StoreMapViewElevations()
        {
            List<double> elevations = new List<double>();
            foreach (MapView2 view in m_map_view_container)
                elevations.Add(view.coordinateSystem.Elevation);
            return elevations;
        }

        protected void RestoreMapViewElevations(List<double> elevations)
        {
            for (int i = 0; i < elevations.Count; i++)
                m_map_view_container[i].coordinateSystem.Elevation = elevations[i];
        }
    }
}
