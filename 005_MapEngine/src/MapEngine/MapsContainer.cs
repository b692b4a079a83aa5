/*
 * Keeps an ordered list of MapInfo entries, tracks which of them are active, writes the list to an
 * XML file and rebuilds it from one. Load, SetDefault and AddPermanentWebServices all add entries
 * through AddMap, which keeps the list grouped by ascending MapType. ChangeMapState applies a rule
 * for each type: activating a Base, Detailed or Buildings3D map deactivates the others of that
 * type, POI maps toggle freely, and raster maps switch in provider/product groups. Save writes
 * each entry with its bbox and visibility data. Load reads that layout back, skipping entries
 * whose file is gone and the default basemap. The default basemap is Basemap.mgi in the
 * application startup folder, and Base deactivation and CheckBasemap both fall back to it.
 */
using System.Collections.Generic;

namespace MapEngine
{
    public partial class MapsContainer : System.IDisposable
    {
        /// <summary>
        /// Entries stay sorted by ascending MapType through AddMap, and maps of equal type keep
        /// their insertion order. Every lookup below scans this list linearly and returns the first
        /// match.
        /// </summary>
        protected readonly List<MapInfo>  m_maps = new List<MapInfo>();
        /// <summary>
        /// Type of the map last passed to ChangeMapState, recorded even when that call returns
        /// false. Load and SetDefault reset it to MapType.Unknown, and ChangedMapType reads and
        /// overwrites it.
        /// </summary>
        protected MapType       m_changed_map_type;

        public int              Size    {get{return m_maps.Count;}}

        /// <summary>
        /// Matches by map_path only, not by reference, so a different MapInfo object with the same
        /// path removes the stored entry. Only the first match is removed; returns false when no
        /// entry has the path.
        /// </summary>
        public bool             Delete(MapInfo mapInfo)
        {
            int s = 0;
            while ( s<m_maps.Count )
            {
                if ( m_maps[s].map_path == mapInfo.map_path )
                {  
                    m_maps.Remove(m_maps[s]); 
                    return true;
                }
                ++s;
            }
            return false;
        } 

        /// <summary>
        /// Same as At: indexes the sorted list directly, so index must be in 0..Size-1 or List
        /// throws ArgumentOutOfRangeException. A position reflects type order, not the order in
        /// which maps were added.
        /// </summary>
        public MapInfo          op_Subscript(int index)
        {
            return m_maps[index];
        }

        public MapInfo          At(int index)
        {
            return m_maps[index];
        }

        /// <summary>
        /// Sets mapInfo.active to the requested state and adjusts other entries so that type's rule
        /// still holds, returning true when the change was applied. isBeforeDelete matters only for
        /// tagged raster maps. InternetData and types with no case return false without changing
        /// any flag.
        /// </summary>
        public bool              ChangeMapState(MapInfo mapInfo, bool active, bool isBeforeDelete)
        {   
            // Recorded before the switch, so a refused change still updates ChangedMapType.
            m_changed_map_type = mapInfo.map_type;
            switch ( mapInfo.map_type )
            {
                case MapType.Base: 
                {
                    // A Base map can only be switched off by handing the active role to the
                    // default basemap. Example: the list holds Basemap.mgi (inactive) and
                    // World.mgi (active); deactivating World.mgi activates Basemap.mgi, clears
                    // World.mgi and returns true.
                    if ( active == false )
                    {
                        string bm_path = System.Windows.Forms.Application.StartupPath + "\\Basemap.mgi";
                        // The default basemap itself cannot be deactivated, and its flag is left
                        // as it is.
                        if ( mapInfo.map_path == bm_path )
                            return false;

                        int i = 0;
                        while ( i < m_maps.Count )
                        {
                            if ( m_maps[i].map_path == bm_path )
                            {
                                m_maps[i].active = true;
                                mapInfo.active = false;
                                return true;
                            }
                            ++i;
                        }

                        // No default basemap in the list, so the request is refused and mapInfo
                        // keeps its current flag.
                        return false;
                    }
                    else
                    {
                        // Activation clears every other Base entry, compared by path, so mapInfo
                        // ends up as the only active Base map.
                        int i = 0;
                        while ( i < m_maps.Count )
                        {
                            if ( (m_maps[i].map_type==MapType.Base) && 
                                 (m_maps[i].map_path!=mapInfo.map_path) )
                            {
                                m_maps[i].active = false;
                            }
                            ++i;
                        }
                        mapInfo.active = true;
                        return true;
                    }
                }
                case MapType.Detailed: 
                {
                    // Detailed maps may be switched off freely, which can leave no Detailed map
                    // active.
                    if ( active == false )
                        mapInfo.active = false;
                    else
                    {
                        mapInfo.active = true;
            
                        int i = 0;
                        while ( i < m_maps.Count )
                        {
                            if ( (m_maps[i].map_type == MapType.Detailed) && 
                                 (m_maps[i].map_path != mapInfo.map_path) )
                            {
                                m_maps[i].active = false;
                            }
                            ++i;
                        }
                    }
                    return true; 
                }
                case MapType.POI: 
                {
                    // POI overlays are independent, and any number of them may be active at once.
                    mapInfo.active = active;
                    return true; 
                }
                case MapType.Raster: 
                {
                    Dictionary<string, string> tags = mapInfo.tags;
                    // Tagged rasters switch as a group: every raster in the list with the same
                    // provider and product tag values gets the new flag.
                    if(tags!=null && tags.Count>0)
                    {
                        // Just before deletion only this map is turned off, so the rest of its
                        // group keeps its state.
                        if ( (active == false) && (isBeforeDelete == true) )
                        {
                            mapInfo.active = false;
                            return true;
                        }
                        else
                        {
                            int i = 0;
                            while ( i < m_maps.Count )
                            {
                                // A map missing a provider or product key throws
                                // KeyNotFoundException and is skipped. If mapInfo itself lacks
                                // them, every comparison throws and nothing changes, yet true is
                                // still returned.
                                try
                                {
                                    if ( m_maps[i].map_type == MapType.Raster &&
                                         m_maps[i].tags != null &&
                                         m_maps[i].tags.Count > 0 &&
                                         m_maps[i].tags["provider"] == mapInfo.tags["provider"] && 
                                         m_maps[i].tags["product"] == mapInfo.tags["product"])
                                    {
                                        // mapInfo is changed here only if it is one of the list
                                        // entries, because this branch sets no flag on it
                                        // directly.
                                        m_maps[i].active = active;    
                                    }
                                }
                                catch (KeyNotFoundException) { }
                                ++i;
                            }
                            return true;
                        }
                    }

                    // Untagged file-based rasters toggle independently of each other.
                    mapInfo.active = active;

                    // Turning on a web-service raster switches off every other raster that reports
                    // IsWebService, compared by path, so at most one of them is left on.
                    if ( active == true && mapInfo.IsWebService() == true )
                    {
                        int i = 0;
                        while ( i < m_maps.Count )
                        {
                            
                            if ( (m_maps[i].map_type == MapType.Raster) && 
                                 (m_maps[i].map_path != mapInfo.map_path) 
                                 && 
                                 (m_maps[i].IsWebService()) )
                            {
                                m_maps[i].active = false;
                            }
                            ++i;
                        }
                    }
                    return true; 

                }
                // InternetData leaves the switch and returns false with no flag changed.
                case MapType.InternetData: { break; }

                
                // Same rule as Detailed: switching one on turns off the other Buildings3D entries
                // by path, and switching off touches only mapInfo.
                case MapType.Buildings3D:
                    {
                        if (active == false)
                            mapInfo.active = false;
                        else
                        {
                            mapInfo.active = true;

                            int i = 0;
                            while (i < m_maps.Count)
                            {
                                if ((m_maps[i].map_type == MapType.Buildings3D) &&
                                     (m_maps[i].map_path != mapInfo.map_path))
                                {
                                    m_maps[i].active = false;
                                }
                                ++i;
                            }
                        }
                        return true;
                    }
                }

            return false;
        }

        /// <summary>
        /// Counts entries of the given type whose active flag is set, giving 0 for an empty list.
        /// </summary>
        public int               GetActiveMapsNumber(MapType type)
        {
            int number = 0;

            int i = 0;
            while ( i < m_maps.Count )
            {
                if ( (m_maps[i].map_type == type) && (m_maps[i].active == true) )
                {
                    number++;
                }
                ++i;
            }

            return number;
        }

        /// <summary>
        /// Subtype matters only for Detailed maps. IsExists(Base, any subtype) is true when any
        /// Base map exists, while IsExists(Detailed, Marine) needs a Detailed map whose map_subtype
        /// is Marine.
        /// </summary>
        public bool             IsExists(MapType type, MapSubtype subtype)
        {
            int i=0;
            while ( i < m_maps.Count )
            {
                if ( (m_maps[i].map_type==type) && ( type != MapType.Detailed || subtype == m_maps[i].map_subtype ) )
                    return true;
                ++i;
            }
            return false;
        }

        public MapType          ChangedMapType
        {
            get{ return m_changed_map_type;}
            set{ m_changed_map_type = value;}
        }

        /// <summary>
        /// A map counts as usable when its file exists or it is a web service, whose map_path need
        /// not be a file.
        /// </summary>
        public static bool       CheckMap(MapInfo map_info)
        {
            if ( System.IO.File.Exists(map_info.map_path) == false && map_info.IsWebService()==false )
                return false;
            return true;
        }

        /// <summary>
        /// Looks at active maps of every type, and both the Marine and Lakes subtypes count.
        /// </summary>
        public bool             IsMarineChartActive()
        {
            int i = 0;
            while ( i < m_maps.Count )
            {
                if ( (m_maps[i].active == true) && (m_maps[i].map_subtype == MapSubtype.Marine) )
                    return true;
                if ( (m_maps[i].active == true) && (m_maps[i].map_subtype == MapSubtype.Lakes) )
                    return true;
                ++i;
            }
            return false;
        }

        /// <summary>
        /// Exact, case-sensitive name match, returning the first hit in type order or null when
        /// there is none.
        /// </summary>
        public MapInfo          FindByName(string name)
        {
            int i=0;
            while ( i < m_maps.Count )
            {
                if ( m_maps[i].map_name == name )
                    return m_maps[i];
                ++i;
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive path match, unlike the case-insensitive path test in
        /// IsDefaultBaseMap; returns null when no entry matches.
        /// </summary>
        public MapInfo          FindByPath(string path)
        {
            int i=0;
            while ( i < m_maps.Count )
            {
                if ( m_maps[i].map_path == path )
                    return m_maps[i];
                ++i;
            }
            return null;
        }

        /// <summary>
        /// Adds the entries of an XML file written by Save to the current list without clearing it
        /// first. Returns false only when the file does not exist. Malformed XML, or a map_info
        /// element missing a required child such as map_path, throws instead.
        /// </summary>
        public bool             Load(string fileName)
        {
            if ( System.IO.File.Exists(fileName)==false )
                return false;

            MapInfo map_info;

            System.Xml.XmlDocument lMgi = new System.Xml.XmlDocument();
            // With no resolver, external references in the file are not fetched while it loads.
            lMgi.XmlResolver = null;
            lMgi.Load(fileName);

            // Only direct map_info children of the root element are read, which matches the layout
            // Save writes.
            System.Xml.XmlNodeList nodes = lMgi.DocumentElement.SelectNodes("map_info");

            int i = 0;
            while ( i < nodes.Count )
            {
                 map_info = new MapInfo();
            
                System.Xml.XmlNode n = nodes[i].SelectSingleNode("map_name");
                map_info.map_name = n.InnerText;

                string map_path = nodes[i].SelectSingleNode("map_path").InnerText;                
                map_info.map_path = map_path;

                // Entries whose file has disappeared and that are not web services are dropped
                // without notice.
                if (System.IO.File.Exists (map_path) || map_info.IsWebService()) 
                {
                    // Each type name written by Save is read back; an unknown name keeps the
                    // MapInfo default type.
                    string str = nodes[i].SelectSingleNode("map_type").InnerText;
                    if ( str == "Base" )      
                        map_info.map_type = MapType.Base;
                    if ( str == "Detailed" )  
                        map_info.map_type = MapType.Detailed;
                    if ( str == "POI" )       
                        map_info.map_type = MapType.POI;
                    if ( str == "Raster" )    
                        map_info.map_type = MapType.Raster;
                    if ( str == "WebService" )
                        map_info.map_type = MapType.InternetData;
                    if ( str == "Buildings3D" )
                        map_info.map_type = MapType.Buildings3D;

                    // Only the exact text True, as bool.ToString writes it, means active. Anything
                    // else, including lower-case true, loads as inactive.
                    if ( nodes[i].SelectSingleNode("is_active").InnerText == "True" )
                        map_info.active = true;
                    else
                        map_info.active = false;

                    // Files with no imported element load with an empty date.
                    System.Xml.XmlNode imp_date_node = nodes[i].SelectSingleNode("imported");
                    if (imp_date_node!=null)
                        map_info.imported_date = imp_date_node.InnerText;
                    else
                        map_info.imported_date = "";

                    // The bbox is first recomputed from the map itself, and an inverted result (x1
                    // < x0 or y1 < y0) counts as a failure.
                    MWorldRect bbox = MapInfo.GetBBox(map_info.map_path, map_info.map_type);
                    map_info.map_bbox = bbox;
                    if ( map_info.map_bbox.x1 >= map_info.map_bbox.x0 &&
                         map_info.map_bbox.y1 >= map_info.map_bbox.y0 )
                    {
                        // nothing to do
                    }
                    else
                    {
                        // fall back to the bbox stored in the file when GetBBox fails
                        System.Xml.XmlNode bbox_node = nodes[i].SelectSingleNode("bbox");
                        if (bbox_node!=null)
                        {
                            map_info.map_bbox.x0 = System.Convert.ToDouble(bbox_node.SelectSingleNode("x0").InnerText);
                            map_info.map_bbox.y0 = System.Convert.ToDouble(bbox_node.SelectSingleNode("y0").InnerText);
                            map_info.map_bbox.x1 = System.Convert.ToDouble(bbox_node.SelectSingleNode("x1").InnerText);
                            map_info.map_bbox.y1 = System.Convert.ToDouble(bbox_node.SelectSingleNode("y1").InnerText);
                        }
                    }

                    // The subtype is derived only after map_type is set, because it depends on
                    // both the type and the path.
                    map_info.map_subtype = MapInfo.GetMapSubtype(map_info.map_type,map_info.map_path);

                    // Restores the POI and layer visibility that SavePOIVisibilityForMap and
                    // SaveLayersVisibilityForMap wrote under this map_info node.
                    LoadPOIVisibilityForMap(nodes[i], map_info);
                    LoadLayersVisibilityForMap(nodes[i], map_info);

                    if (map_info.ReadInfoFromMSF())
                    {
                        map_info.ReadLogoPicture();
                        map_info.ReadCopyright();
                    }

                    // A saved entry that is the default basemap, or a copy of it, is not added
                    // again, so a basemap already in the list (for example from SetDefault) is not
                    // duplicated.
                    if ( !IsDefaultBaseMap(map_info) )
                        AddMap(map_info);
                }
                ++i;
            }
            // Loading is not a user state change, so ChangedMapType is cleared.
            m_changed_map_type = MapType.Unknown;
            return true;
        }

        /// <summary>
        /// Writes a POI_Visibility element holding one category per POIVisData item, each with
        /// cat_ord, cat_visibility and one sub_category per subcategory. A null POIVisData writes
        /// nothing, and an empty list writes an empty element.
        /// </summary>
        protected void  SavePOIVisibilityForMap(System.Xml.XmlDocument doc, System.Xml.XmlNode map_node, MapInfo map_info)
        {
            if (map_info.POIVisData!=null)
            {
                System.Xml.XmlNode poi_vis_node;

                System.Xml.XmlNode root_node = doc.CreateNode("element", "POI_Visibility", "");
           
                int i = 0;
                while ( i < map_info.POIVisData.Count )
                {
                    POICat cat_item = map_info.POIVisData[i];
                
                               
                    poi_vis_node = doc.CreateNode("element", "category", "");
                    
                    System.Xml.XmlNode poi_cat_ord_node = doc.CreateNode("element", "cat_ord", "");
                    poi_cat_ord_node.InnerText = cat_item.catOrd.ToString();
                    poi_vis_node.AppendChild(poi_cat_ord_node);


                    System.Xml.XmlNode poi_cat_vis_node = doc.CreateNode("element", "cat_visibility", "");
                    string cat_vis;
                    // Visibility is stored as the words Visible or Invisible rather than as bool
                    // text.
                    if ( cat_item.isVisible == true )
                        cat_vis = "Visible";
                    else
                        cat_vis = "Invisible";
                    poi_cat_vis_node.InnerText = cat_vis;
                    poi_vis_node.AppendChild(poi_cat_vis_node);

                    List<POISubcat> subcats = cat_item.subcats;
                    // A category with null subcats is written with no sub_category children.
                    if (subcats!=null)
                    {
                        int ii = 0;
                        while ( ii < subcats.Count )
                        {
                            POISubcat subcat_item = cat_item.subcats[ii];

                            System.Xml.XmlNode poi_vis_subtype_node = doc.CreateNode("element", "sub_category", "");

                            System.Xml.XmlNode poi_subcat_ord_node = doc.CreateNode("element", "subcat_ord", "");
                            poi_subcat_ord_node.InnerText = subcat_item.subcatOrd.ToString();
                            poi_vis_subtype_node.AppendChild(poi_subcat_ord_node);

                            System.Xml.XmlNode poi_subcat_vis_node = doc.CreateNode("element", "subcat_visibility", "");
                            string subcat_vis;
                            if ( subcat_item.isVisible == true )
                                subcat_vis = "Visible";
                            else
                                subcat_vis = "Invisible";
                            poi_subcat_vis_node.InnerText = subcat_vis;
                            poi_vis_subtype_node.AppendChild(poi_subcat_vis_node);

                            poi_vis_node.AppendChild(poi_vis_subtype_node);

                            ++ii;
                        }
                    }

                    root_node.AppendChild(poi_vis_node);

                    ++i;
                }

                map_node.AppendChild(root_node);
            }
        }

        /// <summary>
        /// Same scheme as the POI writer: a Layers_Visibility element with one layer element per
        /// entry, holding name, layer_id and visibility. A null layer_vis_data writes nothing.
        /// </summary>
        protected void SaveLayersVisibilityForMap(System.Xml.XmlDocument doc, System.Xml.XmlNode map_node, MapInfo map_info)
        {
            if (map_info.layer_vis_data != null)
            {
                System.Xml.XmlNode layer_vis_node;

                System.Xml.XmlNode root_node = doc.CreateNode("element", "Layers_Visibility", "");

                int i = 0;
                while (i < map_info.layer_vis_data.Count)
                {
                    Layer layer = map_info.layer_vis_data[i];

                    layer_vis_node = doc.CreateNode("element", "layer", "");

                    System.Xml.XmlNode layer_name_node = doc.CreateNode("element", "name", "");
                    layer_name_node.InnerText = layer.name;
                    layer_vis_node.AppendChild(layer_name_node);

                    System.Xml.XmlNode layer_id_node = doc.CreateNode("element", "layer_id", "");
                    layer_id_node.InnerText = layer.layer_id.ToString();
                    layer_vis_node.AppendChild(layer_id_node);

                    System.Xml.XmlNode layer_vis_val_node = doc.CreateNode("element", "visibility", "");
                    string cat_vis;
                    if (layer.isVisible == true)
                        cat_vis = "Visible";
                    else
                        cat_vis = "Invisible";
                    layer_vis_val_node.InnerText = cat_vis;
                    layer_vis_node.AppendChild(layer_vis_val_node);

                    root_node.AppendChild(layer_vis_node);

                    ++i;
                }

                map_node.AppendChild(root_node);
            }
        }

        /// <summary>
        /// Overwrites fileName with the whole list in type order, one map_info element per entry,
        /// in the layout Load reads. Always returns true; a write failure surfaces as an exception
        /// from XmlDocument.Save.
        /// </summary>
        public bool             Save(string fileName)
        {
            System.Xml.XmlDocument lMgi = new System.Xml.XmlDocument();
            lMgi.AppendChild(lMgi.CreateXmlDeclaration("1.0", "UTF-8", null));

            System.Xml.XmlNode root = lMgi.AppendChild(lMgi.CreateElement("MapsContainerData"));

            // Declared outside the loop, so a type with no case here reuses the previous map's
            // text. A first map of such a type gets null, which gives an empty map_type.
            string str=null;

            int i = 0;
            while ( i < m_maps.Count )
            {
                System.Xml.XmlNode map_node;
                System.Xml.XmlNode map_name_node, map_path_node, map_type_node, map_active_node, imported_node;
                System.Xml.XmlNode map_bbox_node, map_bbox_x0_node, map_bbox_y0_node, map_bbox_x1_node, map_bbox_y1_node;

                string name = "map_info";
                map_node = lMgi.CreateNode("element", name, "");

                map_name_node = lMgi.CreateNode("element", "map_name", "");
                map_name_node.InnerText = m_maps[i].map_name;
                map_node.AppendChild(map_name_node);

                map_path_node = lMgi.CreateNode("element", "map_path", "");
                map_path_node.InnerText = m_maps[i].map_path;
                map_node.AppendChild(map_path_node);

                switch ( m_maps[i].map_type )
                {
                    case MapType.Base :     { str = "Base";         break; }
                    case MapType.Detailed : { str = "Detailed";     break; }
                    case MapType.POI :      { str = "POI";          break; }
                    case MapType.Raster :   { str = "Raster";       break; }
                    case MapType.InternetData:{ str = "WebService"; break; }
                    case MapType.Buildings3D: { str = "Buildings3D"; break; }
                }
                map_type_node = lMgi.CreateNode("element", "map_type" , "");
                map_type_node.InnerText= str;
                map_node.AppendChild(map_type_node);

                map_active_node = lMgi.CreateNode("element", "is_active" , "");
                // bool.ToString gives True or False, the exact text Load tests for.
                map_active_node.InnerText = m_maps[i].active.ToString();
                map_node.AppendChild(map_active_node);

                imported_node = lMgi.CreateNode("element", "imported" , "");
                imported_node.InnerText = m_maps[i].imported_date;
                map_node.AppendChild(imported_node);

                map_bbox_node = lMgi.CreateNode("element", "bbox" , "");
                map_bbox_x0_node = lMgi.CreateNode("element", "x0" , "");
                map_bbox_y0_node = lMgi.CreateNode("element", "y0" , "");
                map_bbox_x1_node = lMgi.CreateNode("element", "x1" , "");
                map_bbox_y1_node = lMgi.CreateNode("element", "y1" , "");
                map_bbox_x0_node.InnerText = m_maps[i].map_bbox.x0.ToString();
                map_bbox_y0_node.InnerText = m_maps[i].map_bbox.y0.ToString();
                map_bbox_x1_node.InnerText = m_maps[i].map_bbox.x1.ToString();
                map_bbox_y1_node.InnerText = m_maps[i].map_bbox.y1.ToString();
                map_bbox_node.AppendChild(map_bbox_x0_node);
                map_bbox_node.AppendChild(map_bbox_y0_node);
                map_bbox_node.AppendChild(map_bbox_x1_node);
                map_bbox_node.AppendChild(map_bbox_y1_node);
                map_node.AppendChild(map_bbox_node);

                // Each helper appends its block inside map_info only when the map has that data.
                SavePOIVisibilityForMap(lMgi, map_node, m_maps[i]);

                SaveLayersVisibilityForMap(lMgi, map_node, m_maps[i]);

                root.AppendChild(map_node);

                ++i;
            }

            lMgi.Save(fileName);

            return true;
        }

        /// <summary>
        /// Adds the default basemap under the given display name and returns true in every case. It
        /// does not check for an existing entry, so calling it twice adds two entries with the same
        /// path.
        /// </summary>
        public bool             SetDefault(string default_bm_name)
        {
            string base_map_path = System.Windows.Forms.Application.StartupPath + "\\Basemap.mgi";
            MapInfo map_info = new MapInfo(default_bm_name, base_map_path, false);
            AddMap(map_info);
            m_changed_map_type = MapType.Unknown;
            return true;
        }

        /// <summary>
        /// Makes a Base map active if any exists. It prefers an already active Base map (left
        /// unchanged), then the default basemap, then the first Base map in the list. Returns false
        /// only when the list holds no Base map.
        /// </summary>
        public bool             CheckBasemap()
        {
            string bm_path = System.Windows.Forms.Application.StartupPath + "\\Basemap.mgi";

            int i=0;
            while ( i < m_maps.Count )
            {
                if ( m_maps[i].map_type==MapType.Base && m_maps[i].active ) 
                    return true;
                ++i;
            }

            i=0;
            while ( i < m_maps.Count )
            {
                if ( m_maps[i].map_type==MapType.Base && m_maps[i].map_path == bm_path ) 
                { 
                    m_maps[i].active = true;
                    return true;
                }
                ++i;
            }

            i=0;
            while ( i < m_maps.Count )
            {
                if ( m_maps[i].map_type==MapType.Base )
                {
                    m_maps[i].active = true;
                    return true;
                }
                ++i;
            }

            return false;
        }

        /// <summary>
        /// Inserts before the first entry whose type compares greater, so the list stays grouped by
        /// ascending MapType value and a new map goes after existing ones of its type. Example:
        /// adding a Base map to types [Base, Base, Detailed] stops at index 2 and gives [Base,
        /// Base, Base, Detailed]. Duplicates are not detected, and the argument is returned.
        /// </summary>
        public MapInfo          AddMap(MapInfo map)
        {
            int i = 0;
            while ( i < m_maps.Count )
            {
                if ( m_maps[i].map_type > map.map_type )
                    break;
                ++i;
            }

            // i equals Count when no greater type exists, so the map goes at the end.
            if ( i < m_maps.Count )
                m_maps.Insert(i, map);
            else
                m_maps.Add(map);

            return map;
        }

        /// <summary>
        /// Adds one inactive raster entry for the web service whose name equals provider_name,
        /// using provider_name as map_path and localization_name as the display name. Only the
        /// first matching service is used, and nothing is added when none matches.
        /// </summary>
        public unsafe void AddPermanentWebServices(string provider_name, string localization_name)
        {
            MapInfo map_info;
            
            uint number = Module1.GetWebServicesCount();

            for (uint i = 0; i < number; ++i )
            {
                // new string on a character pointer copies characters up to the terminating null,
                // so the service name must be null-terminated.
                string service_name = new string(Module1.GetWebServiceName(Module1.GetWebServiceAt(i)));

                if ( service_name == provider_name)
                {
                    map_info = new MapInfo ();
                    map_info.active = false;
                    map_info.map_name = localization_name;
                    map_info.map_path = provider_name;
                    map_info.map_type = MapType.Raster;
                    map_info.map_subtype = MapSubtype.Other;
                    // An inverted box (x0 180 above x1 -180, y0 90 above y1 -90), the same shape
                    // that Load treats as no valid bbox.
                    MWorldRect d; d.x0 = 180.0;  d.x1 = -180.0; d.y0 = 90.0; d.y1 = -90.0;
                    map_info.map_bbox = d;

                    AddMap(map_info);
                    break;
                }
            }
        }

        /// <summary>
        /// Tells whether map_info is the default basemap or a copy of it stored elsewhere. A Base
        /// map at the default path matches case-insensitively. Any other Base map matches only when
        /// the default basemap is in the list, both files have the same length and both carry equal
        /// IMG_DATE values. Any missing piece yields false.
        /// </summary>
        protected bool IsDefaultBaseMap(MapInfo map_info)
        {
            if ( map_info.map_type != MapType.Base )
                return false;

            string bm_path = System.Windows.Forms.Application.StartupPath + "\\Basemap.mgi";

            if ( map_info.map_path.ToLower() == bm_path.ToLower() )
                return true;

            MapInfo cur_bm = FindByPath(bm_path);
            if ( cur_bm == null )
                return false;

            // FileInfo.Length throws FileNotFoundException when either file is missing.
            System.IO.FileInfo file1 = new System.IO.FileInfo(cur_bm.map_path);
            System.IO.FileInfo file2 = new System.IO.FileInfo(map_info.map_path);

            if (file1.Length == file2.Length )
            {
                // Dates are parsed as en-US so the result does not depend on the machine's
                // culture. A malformed IMG_DATE throws FormatException.
                System.Globalization.CultureInfo us_culture = new System.Globalization.CultureInfo("en-US", true);
                // MinValue marks a date that was not found, and a missing date on either side
                // makes the result false.
                System.DateTime date1 = System.DateTime.MinValue;
                System.DateTime date2 = System.DateTime.MinValue;

                int i=0;
                while ( i < cur_bm.msf_info_titles.Count )
                {
                    if ( cur_bm.msf_info_titles[i] == "IMG_DATE" )
                    {
                        date1 = System.DateTime.Parse(cur_bm.msf_info_values[i], us_culture);
                        break;
                    }
                    ++i;
                }

                int ii=0;
                while ( ii < map_info.msf_info_titles.Count )
                {
                    if ( map_info.msf_info_titles[ii] == "IMG_DATE" )
                    {
                        date2 = System.DateTime.Parse(map_info.msf_info_values[ii], us_culture);
                        break;
                    }
                    ++ii;
                }

                if ( date1 != System.DateTime.MinValue && date2 != System.DateTime.MinValue )
                    return (0 == System.DateTime.Compare(date1, date2)) ? true : false;
                else
                    return false;
            }
            else
                return false;
        }

        #region IDisposable Members

        /// <summary>
        /// Holds no resources here, and derived classes override it to release theirs. Dispose
        /// calls it with true and then suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
