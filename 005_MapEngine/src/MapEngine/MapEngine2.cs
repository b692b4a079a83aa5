/*
 * Manages the native map engine objects (map sessions, workspace, data providers, tiles manager,
 * routing session) together with their managed helpers and the list of open MapView2 views. A
 * single MapsInfoManager over the search session is created lazily by whichever method needs it
 * first, then shared by the address searcher and the visibility code. Changes to elevation
 * exaggeration or the measure system flush the tiles cache and redraw every view through
 * ReinitAllViews. SetPOIVisibility and SetLayersVisibility walk the map list with a running region
 * offset and either push saved visibility into the VisibilityManager or rebuild the saved data
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Xml;
using System.Windows.Forms;
using System.Threading;

namespace MapEngine
{
	public partial class MapEngine2: IDisposable
    {
        public event EventHandler MapDataChanged;

        public event EventHandler MapClosing;

        public event EventHandler DeviceCreated;



        #region ManagedMapEngine
		unsafe protected CMapSession* m_vector_maps_prv_session;
		unsafe protected CMapWorkspace* m_map_workspace;
		unsafe protected SMemoryResources* m_mem_resources;
		unsafe protected CMapSession* m_search_session;
		unsafe protected CMapSession* m_inspection_session;
		unsafe protected CMapSession* m_map_objects_session;
		unsafe protected CMapSession* m_topo_maps_prv_session;
		unsafe protected CRoutingSession* m_rte_session;

		/// <summary>
		/// Null until first needed; CreateAddressSearcher, CreateMapsInfoManager and the visibility
		/// methods create it from m_search_session on demand and then reuse that one instance.
		/// </summary>
		protected MapsInfoManager m_maps_info_man;
		unsafe protected VectorMapsDataProvider* m_vector_maps_provider;
		unsafe protected TopoDataProvider* m_topo_provider;
		unsafe protected TilesManager* m_tiles_manager;
		protected UserDataDisplayContainer m_user_display_data;
		protected ManagedAddressSearcher m_addr_searcher;
		protected MapDisplayOptions m_map_display_options;
		protected UserDisplayOptions m_user_display_options;
		protected List<MapView2> m_map_view_container;
		protected CoordinateTransformFactory coordinateTransformFactory;

		protected VisibilityManager m_visibility_man;

		private void DestroyEngine()
		{
			ReleaseEngineResources();
		}

		/// <summary>
		/// Returns false and does nothing without a tiles manager; otherwise flushes the cache and,
		/// if asked, redraws every view with multithreaded loading off.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool ClearTilesCache([MarshalAs(UnmanagedType.U1)] bool reinitViews)
		{
            if (m_tiles_manager == null)
            {
                return false;
            }
			m_tiles_manager->Flush();
            if (reinitViews)
            {
                ReinitAllViews();
            }
			return true;
		}

		protected MapMode m_activeMapMode;

		/// <summary>
		/// Unlike ReinitAllViews, each view is redrawn with its own MultithreadedLoading setting
		/// untouched.
		/// </summary>
		public void RedrawAllMaps()
		{
			for (int i = 0; i < m_map_view_container.Count; i++)
            {
				((MapView2)(m_map_view_container[i])).DrawMap(true);
            }
        }

		unsafe public string GetIconName(int mnemonic_number)
		{
			return new string(IconsData(mnemonic_number));
		}

		/// <summary>
		/// Built once and cached; later calls return the same searcher, which shares the engine's
		/// MapsInfoManager.
		/// </summary>
		unsafe public ManagedAddressSearcher CreateAddressSearcher()
		{
			if (m_addr_searcher == null)
            {
				if (m_maps_info_man == null)
                {
					m_maps_info_man = new MapsInfoManager(m_search_session);
                }
				MapsInfoManager local_info_man = m_maps_info_man;
				m_addr_searcher = new ManagedAddressSearcher(m_search_session, local_info_man);
            }
			return m_addr_searcher;
		}

		unsafe public MapsInfoManager CreateMapsInfoManager()
		{
			if (m_maps_info_man == null)
			{
				m_maps_info_man = new MapsInfoManager(m_search_session);
			}
			return m_maps_info_man;
		}

		/// <summary>
		/// A non-null Direct3D device means success, and the description fetched on that path is
		/// discarded; otherwise the engine's numeric error code is cast straight to DeviceError.
		/// </summary>
		unsafe public static DeviceError CheckDeviceCreation()
		{
			if (GlobalEngine.GetD3DDevice() != null)
            {
				GlobalEngine.GetErrorDescription();
				return DeviceError.NoError;
            }
			else
			{
				return (DeviceError)GlobalEngine.GetErrorCode();
			}
		}

		unsafe public bool IsRoutingAvailable
        {
			[return: MarshalAs(UnmanagedType.U1)]
			get
            {
				return m_rte_session != null;
            }
        }



		/// <summary>
		/// Static, so one data folder is shared by every engine instance and by
		/// ManagedCoordSystem.Save.
		/// </summary>
		protected static string dataFolder;
		public static string DataFolder
		{
			get 
			{
				return dataFolder;
			}
		}

		public bool IsTopoAvailable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return TopoIsAvailable();
			}
		}
			
		public bool IsTopoFromDetailedMap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return TopoIsFromDetailedMap();
			}
		}


		/// <summary>
		/// Returns null under the same condition IsRoutingAvailable reports as false; each call
		/// wraps the one routing session in a new StreetRoute.
		/// </summary>
		unsafe public StreetRoute CreateStreetRoute()
		{
			if (m_rte_session != null)
			{
				return new StreetRoute(m_rte_session);
			}
			return null;
		}

		public UserDataDisplayContainer GetUserDataDisplayContainer()
		{
			return m_user_display_data;
		}

		unsafe public TilesManager* GetTilesManager()
		{
			return m_tiles_manager;
		}

		public MapDisplayOptions mapDisplayOptions
		{
			get
			{
				return m_map_display_options;
			}
		}

		public UserDisplayOptions userDisplayOptions
		{
			get
			{
				return m_user_display_options;
			}
		}

		public MapMode ActiveMapMode
		{
			get
			{
				return m_activeMapMode;
			}
		}

		/// <summary>
		/// Active means only that the engine returns a non-null raster data folder pointer; the
		/// folder itself is not checked.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool RasterDataProviderIsActive()
		{
			sbyte* data_folder = GlobalEngine.GetRasterDataFolder();
			return data_folder != null;
		}

		public List<MapView2> MapViewContainer
		{
			get
			{
				return m_map_view_container;
			}
		}

		public VisibilityManager VisMgr
		{
			get
			{
				return m_visibility_man;
			}
		}

        public void CreatePrintImage(PrintPageEventArgs rect, string project_name, string copyright)
        {
            DrawPrintImage(rect, project_name, copyright);
        }

		unsafe public CMapSession* GetInspectionSession()
        {
            return m_inspection_session;
        }

		/// <summary>
		/// Each call asks the workspace for a new session with the all-threads policy;
		/// m_map_workspace must already be set, as it is dereferenced directly.
		/// </summary>
		unsafe public CMapSession* CreateMapSession()
		{
			return m_map_workspace->CreateMapSession(CMapWorkspace.E_MULTITHREAD_POLICY.MULTITHREAD_POLICY_ALL);
		}

		/// <summary>
		/// Order matters: the views' elevations are read before the global factor changes and
		/// written back after it; flush and redraw happen only if a tiles manager exists.
		/// </summary>
		unsafe public void SetElevationExaggeration(double new_exxaggeration)
        {
            List<double> elevations = StoreMapViewElevations();
            GlobalEngine.SetElevationExaggeration(new_exxaggeration);
            RestoreMapViewElevations(elevations);

            if (m_tiles_manager != null)
            {
                m_tiles_manager->Flush();
                ReinitAllViews();
            }
        }

		unsafe public double GetElevationExaggeration()
		{
			return GlobalEngine.GetElevationExaggeration();
		}

		unsafe private void OnMeasureSystemChanged(object sender, EventArgs e)
        {
            byte isMetric;
            // METRIC and NAUTICAL_MT both count as metric; every other measure system is
            // non-metric.
            if (MeasureSystem.CurrentMeasureSystem == MeasureEnum.METRIC || MeasureSystem.CurrentMeasureSystem == MeasureEnum.NAUTICAL_MT)
            {
				isMetric = (byte)1;
            }
            else
            {
				isMetric = (byte)0;
            }
            // The cache is flushed and views redrawn only when SetMetricPolicy returns true and a
            // tiles manager exists.
            if (m_vector_maps_provider->SetMetricPolicy(isMetric != 0))
            {
                if (m_tiles_manager != null)
                {
                    m_tiles_manager->Flush();
                    ReinitAllViews();
                }
            }
        }

		protected void ReinitAllViews()
        {
            for (int i = 0; i < m_map_view_container.Count; i++)
            {
                MapView2 view = m_map_view_container[i];
                // Multithreaded loading is switched off for this redraw and the view's own setting
                // restored afterwards, so each view ends with the option it started with.
                bool is_multithreaded = view.Options.MultithreadedLoading;
                view.Options.MultithreadedLoading = false;
                view.DrawMap(true);

                view.Options.MultithreadedLoading = is_multithreaded;
            }
        }

		unsafe protected void InitShaders()
        {
			XmlDocument xml_document = new XmlDocument();
			xml_document.XmlResolver = null;
			// shaders.xml is read from the application folder; each configuration element needs vs
			// and ps attributes naming shader files in that folder, and a missing attribute throws
			// a NullReferenceException.
			xml_document.Load(Application.StartupPath + "\\shaders.xml");

			XmlNodeList xnl = (XmlNodeList)xml_document.DocumentElement.SelectNodes("configuration");

			IDirect3DDevice9* device = GlobalEngine.GetD3DDevice();
			// Without a Direct3D device no shaders are set up, though the XML has already been
			// loaded and parsed.
			if (device != null)
            {
                for (int i = 0; i < xnl.Count; i++)
                {
                    String filename1 = Application.StartupPath + "\\" + xnl[i].Attributes.GetNamedItem("vs").Value;
                    IntPtr filename2_ptr = Marshal.StringToHGlobalAnsi(Application.StartupPath + "\\" + xnl[i].Attributes.GetNamedItem("ps").Value);
                    IntPtr filename1_ptr = Marshal.StringToHGlobalAnsi(filename1);
                    // One shader_manager_init call per configuration element, given the ANSI
                    // vertex then pixel shader paths.
                    GlobalEngine.shader_manager_init((sbyte*)filename1_ptr.ToPointer(), (sbyte*)filename2_ptr.ToPointer(), device);// create all the shaders we need
                }
            }
        }

		unsafe protected void InitRouting()
        {
            InitRoutingDB();
            InitConnection();
            InitExplication();
            InitRoutingAlgorithm();
        }


		unsafe protected E_MAP_LANGUAGE GetLanguageForCosmos()
        {
            // The full UI culture name must match exactly, so regional variants such as de-AT or
            // en-GB fall back to English; Norwegian is matched only by the neutral name no.
            String curr_culture = Thread.CurrentThread.CurrentUICulture.Name;
            int result;
            if (curr_culture == "en-US")
            {
                result = (int)E_MAP_LANGUAGE.ENGLISH_LANG;
            }
            else if (curr_culture == "da-DK")
            {
                result = (int)E_MAP_LANGUAGE.DANISH_LANG;
            }
            else if (curr_culture == "de-DE")
            {
                result = (int)E_MAP_LANGUAGE.GERMAN_LANG;
            }
            else if (curr_culture == "es-ES")
            {
                result = (int)E_MAP_LANGUAGE.SPANISH_LANG; 
            }
            else if (curr_culture == "fi-FI")
            {
                result = (int)E_MAP_LANGUAGE.FINNISH_LANG;
            }
            else if (curr_culture == "fr-FR")
            {
				result = (int)E_MAP_LANGUAGE.FRENCH_LANG;
            }
            else if (curr_culture == "it-IT")
            {
                result = (int)E_MAP_LANGUAGE.ITALIAN_LANG;
            }
            else if (curr_culture == "nl-NL")
            {
                result = (int)E_MAP_LANGUAGE.HOLLAND_LANG;
            }
            else if (curr_culture == "no")
            {
                result = (int)E_MAP_LANGUAGE.NORSK_LANG;
            }
            else if (curr_culture == "pt-PT")
            {
                result = (int)E_MAP_LANGUAGE.PORTUGUESE;
            }
            else if (curr_culture == "sv-SE")
            {
                result = (int)E_MAP_LANGUAGE.SWEDISH_LANG;
            }
            else
            {
                result = (int)E_MAP_LANGUAGE.ENGLISH_LANG;
            }
            return (E_MAP_LANGUAGE)result;
        }

		/// <summary>
		/// cur_map_region_offset indexes regions of active maps only, since inactive maps are
		/// skipped before it moves. Example: A, active Detailed with 2 regions, uses offsets 0 and
		/// 1; B, inactive with 3, adds nothing; C, active of another type with 1, moves the offset
		/// to 3; D, active POI, then starts at 3.
		/// </summary>
		unsafe protected void SetPOIVisibility(MapsContainer maps)
        {
            if (m_maps_info_man == null)
				m_maps_info_man = new MapsInfoManager(m_search_session);

			MapsInfoManager local_info_man = m_maps_info_man;
            int cur_map_region_offset = 0;

            for (int map = 0; map < maps.Size; map++)
            { 
                MapInfo current = maps.At(map);
                if (!current.active)
                    continue;

                if (current.map_type != MapType.Detailed
					&& current.map_type != MapType.POI
					&& current.map_type != MapType.Unknown)
                {
                    cur_map_region_offset += current.regions_qty;
                    continue;
                }

                // Saved data matching the native POI layout is pushed into the VisibilityManager
                // for every region of the map; category and subcategory names are refreshed only
                // while handling the first region.
                if (current.POIVisData != null && IsPOIVisibiltyDataCompatible(current, cur_map_region_offset))
                {
                    for (int reg = 0; reg < current.regions_qty; ++reg)
                    {
                        for (int cats_ind = 0; cats_ind < current.POIVisData.Count; cats_ind++)
                        {
                            POICat cat = current.POIVisData[cats_ind];
							m_visibility_man.SetCatVisibility((uint)cur_map_region_offset, (uint)cat.catOrd, cat.isVisible);
                            List<POISubcat> subcats = cat.subcats;
                            if (subcats != null)
							{
                                for (int sub = 0; sub < subcats.Count; sub++)
								{
                                    POISubcat subcat = cat.subcats[sub];
									m_visibility_man.SetSubcatVisibility((uint)cur_map_region_offset, (uint)cat.catOrd, (uint)subcat.subcatOrd, subcat.isVisible);
                                    if (reg == 0)
                                        subcat.name = local_info_man.GetPOIInfoForMap((uint)cur_map_region_offset).GetPOISubcatName((uint)cat.catOrd, (uint)subcat.subcatOrd);
                                }
							}
                            if (reg == 0)
                                cat.name = local_info_man.GetPOIInfoForMap((uint)(cur_map_region_offset)).GetPOICatName((uint)cat.catOrd);
                        }
                        ++cur_map_region_offset;
                    }
                }
                else
                {
					// Otherwise the saved list is rebuilt from the map's first region, each
					// category and subcategory taking its name from the POI info and its current
					// visibility from the VisibilityManager.
					ManPoiInMapInfo region_0_POIInfo = local_info_man.GetPOIInfoForMap((uint)cur_map_region_offset);

					// If that region has no POI info or no categories, POIVisData keeps its
					// previous value and only the offset advances.
					if (region_0_POIInfo != null && region_0_POIInfo.POICatsQty > 0)
					{
						current.POIVisData = new System.Collections.Generic.List<POICat>();
						for (uint cat = 0; cat < region_0_POIInfo.POICatsQty; ++cat)
						{
							POICat newCat = new POICat();
							newCat.catOrd = (int)cat;
							newCat.name = region_0_POIInfo.GetPOICatName(cat);
							newCat.isVisible = m_visibility_man.IsCatVisible((uint)cur_map_region_offset, cat);
							newCat.subcats = null;

							int sub_qty = (int)region_0_POIInfo.GetSubcatsQty(cat);
							if (sub_qty > 0)
							{
								for (int subcat = 0; subcat < sub_qty; ++subcat)
								{
									string name = region_0_POIInfo.GetPOISubcatName(cat, (uint)subcat);

									// Subcategories whose name contains nosub in any letter case
									// are left out, and subcats stays null when none remain;
									// IsPOIVisibiltyDataCompatible applies the same filter.
									if (!name.ToLower().Contains("nosub"))
									{
										POISubcat newSubcat = new POISubcat();
										newSubcat.subcatOrd = subcat;
										newSubcat.name = name;
										newSubcat.isVisible = m_visibility_man.IsSubcatVisible((uint)cur_map_region_offset, cat, (uint)subcat);

										if (newCat.subcats == null)
											newCat.subcats = new System.Collections.Generic.List<POISubcat>();

										newCat.subcats.Add(newSubcat);
									}
								}
							}
							current.POIVisData.Add(newCat);
						}
					}
          
					cur_map_region_offset += current.regions_qty;
                }
                current.SortPOIVisData();
            }
        }

		/// <summary>
		/// mapID is the region offset of the map's first region. Compatible means no saved data and
		/// no native categories, or equal category counts with each category's saved subcategory
		/// count equal to the native count minus nosub entries; a null subcats list passes only
		/// when that count is 0. Example: 4 native subcategories, one named NoSub, need exactly 3
		/// saved ones.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe protected bool IsPOIVisibiltyDataCompatible(MapInfo map, int mapID)
        {
            if (m_maps_info_man == null)
				m_maps_info_man = new MapsInfoManager(m_search_session);

			ManPoiInMapInfo POIInfo = m_maps_info_man.GetPOIInfoForMap((uint)mapID);

			List<POICat> POIVisData = map.POIVisData;
            if (POIVisData == null)
            {
                return POIInfo == null || POIInfo.POICatsQty == 0;
            }
			if (POIInfo != null && POIInfo.POICatsQty > 0)
			{
				if (POIVisData.Count != POIInfo.POICatsQty)
					return false;

				for (uint cat = 0; cat < POIInfo.POICatsQty; ++cat)
				{
					// The native subcategory count is looked up by the saved entry's catOrd, not
					// by the loop position.
					int subQty = (int)POIInfo.GetSubcatsQty((uint)(map.POIVisData[(int)cat].catOrd));
					for (uint sub = 0; sub < POIInfo.GetSubcatsQty((uint)(map.POIVisData[(int)cat].catOrd)); ++sub)
					{
						if (POIInfo.GetPOISubcatName((uint)(map.POIVisData[(int)cat].catOrd), sub).ToLower().Contains("nosub"))
							--subQty;
					}

					if (map.POIVisData[(int)cat].subcats == null)
					{
						if (subQty > 0)
							return false;
					}
					else if (map.POIVisData[(int)cat].subcats.Count != subQty)
						return false;
				}

				return true;
			}

			return false; // there is POI data (vis data) but POIInfo is null or POICatsQty == 0 => not compatible
        }

		/// <summary>
		/// Uses the same active-map region offset walk as SetPOIVisibility. Saved layer data is
		/// applied region by region, but only to regions whose layer count equals the saved list's
		/// length; other regions are skipped while the offset still advances.
		/// </summary>
		unsafe protected void SetLayersVisibility(MapsContainer maps)
        {
            if (m_maps_info_man == null)
				m_maps_info_man = new MapsInfoManager(m_search_session);

			MapsInfoManager local_info_man = m_maps_info_man;
            int cur_map_region_offset = 0;
            for (int map = 0; map < maps.Size; ++map)
            {
                MapInfo current = maps.At(map);
                if (current.active == false)
                    continue;

                if (current.map_type != MapType.Detailed
					&& current.map_type != MapType.POI
					&& current.map_type != MapType.Unknown)
                {
                    cur_map_region_offset += current.regions_qty;
                    continue;
                }

                if (current.layer_vis_data != null)
                {
                    for (int reg = 0; reg < current.regions_qty; ++reg)
                    {
                        if (current.layer_vis_data.Count == (int)local_info_man.GetLayersQtyInMap((uint)cur_map_region_offset))
                        {
                            for (int vis_layer_ind = 0; vis_layer_ind < current.layer_vis_data.Count; vis_layer_ind++)
                            {
                                // Entries with layer_id -1 are skipped; others are mapped from the
                                // map-local id to the absolute layer index the VisibilityManager
                                // uses.
                                if (current.layer_vis_data[vis_layer_ind].layer_id != -1)
                                {
                                    uint abs_lay_ind = local_info_man.GetAbsLayNoInMap((uint)cur_map_region_offset, (uint)(current.layer_vis_data[vis_layer_ind].layer_id));
									m_visibility_man.SetLayerVisibility(abs_lay_ind, current.layer_vis_data[vis_layer_ind].isVisible);
                                }
                            }
                        }
                        ++cur_map_region_offset;
                    }
                }
                else
                {
					// Without saved data the list is built from the first region only, layer_id
					// being the local layer index and visibility read from the VisibilityManager.
					uint layers_qty = local_info_man.GetLayersQtyInMap((uint)cur_map_region_offset);
                    current.layer_vis_data = new System.Collections.Generic.List<Layer>((int)layers_qty);
					for (uint layer = 0; layer < layers_qty; ++layer)
					{
						uint abs_lay_ind = local_info_man.GetAbsLayNoInMap((uint)cur_map_region_offset, layer);
						Layer newLay = new Layer();
						newLay.name = local_info_man.GetLayerNameInMap((uint)cur_map_region_offset, layer);
						newLay.layer_id = (int)layer;
						newLay.isVisible = m_visibility_man.IsLayerVisible(abs_lay_ind);

						current.layer_vis_data.Add(newLay);
					}

					cur_map_region_offset += current.regions_qty;
                }
            }
        }

		/// <summary>
		/// The disposing flag makes no difference; both paths call ReleaseEngineResources.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ReleaseEngineResources();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion ManagedMapEngine
	}
}
