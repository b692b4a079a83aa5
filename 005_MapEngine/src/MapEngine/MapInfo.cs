using System;
using System.Collections.Generic;
using MapInfoAccess;

namespace MapEngine
{
    /// <summary>
    /// One map of a map set: its file, type, state and extent, the visibility kept for its POI
    /// categories and layers, and the identity read from its cvg_map.msf.
    /// </summary>
    public class MapInfo
    {
        public string map_name;
        public string map_path;
        public MapType map_type = MapType.Unknown;
        public MapSubtype map_subtype;
        public bool active;
        public MWorldRect map_bbox;
        public Dictionary<string, string> tags;
        public List<POICat> POIVisData;
        public List<Layer> layer_vis_data;
        public int regions_qty = 1;
        public List<string> msf_info_titles = new List<string>();
        public List<string> msf_info_values = new List<string>();
        public string imported_date = "";

        public MapInfo()
        {
        }

        /// <summary>
        /// A vector map file: a base map unless is_detailed, inactive, with its identity read.
        /// </summary>
        public MapInfo(string name, string path, bool is_detailed)
        {
            map_name = name;
            map_path = path;
            map_type = is_detailed ? MapType.Detailed : MapType.Base;
            map_subtype = GetMapSubtype(map_type, path);
            map_bbox = GetBBox(path, map_type);
            ReadInfoFromMSF();
        }

        /// <summary>
        /// A web service has no file: its path is the name of a service the engine lists.
        /// </summary>
        public unsafe bool IsWebService()
        {
            uint number = Module1.GetWebServicesCount();
            for (uint i = 0; i < number; ++i)
            {
                if (new string(Module1.GetWebServiceName(Module1.GetWebServiceAt(i))) == map_path)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the titles and values of the map's cvg_map.msf; false when it has none.
        /// </summary>
        public bool ReadInfoFromMSF()
        {
            Dictionary<string, string> msf = ImageManager.GetParsedMSFFile(map_path);
            msf_info_titles.Clear();
            msf_info_values.Clear();
            if (msf == null || msf.Count == 0)
                return false;
            foreach (KeyValuePair<string, string> entry in msf)
            {
                msf_info_titles.Add(entry.Key);
                msf_info_values.Add(entry.Value);
            }
            return true;
        }

        /// <summary>
        /// The map's logo is drawn by the engine, which is not here; nothing is read.
        /// </summary>
        public void ReadLogoPicture()
        {
        }

        /// <summary>
        /// The map's copyright is shown by the engine, which is not here; nothing is read.
        /// </summary>
        public void ReadCopyright()
        {
        }

        /// <summary>
        /// Orders the categories, and the subcategories of each, by their order in the map.
        /// </summary>
        public void SortPOIVisData()
        {
            if (POIVisData == null)
                return;
            POIVisData.Sort((a, b) => a.catOrd.CompareTo(b.catOrd));
            foreach (POICat cat in POIVisData)
            {
                if (cat.subcats != null)
                    cat.subcats.Sort((a, b) => a.subcatOrd.CompareTo(b.subcatOrd));
            }
        }

        /// <summary>
        /// The extent is read from the map data by the engine, which is not here: the box is
        /// invalid, and MapsContainer.Load takes the stored one.
        /// </summary>
        public static MWorldRect GetBBox(string path, MapType type)
        {
            MWorldRect bbox = new MWorldRect();
            bbox.Invalidate();
            return bbox;
        }

        /// <summary>
        /// Marine and lake charts are told apart by the engine, which is not here: every map is
        /// of the Other subtype.
        /// </summary>
        public static MapSubtype GetMapSubtype(MapType type, string path)
        {
            return MapSubtype.Other;
        }
    }

    /// <summary>
    /// The visibility of a POI category of a map, with its subcategories.
    /// </summary>
    public class POICat
    {
        public int catOrd;
        public string name;
        public bool isVisible;
        public List<POISubcat> subcats;
    }

    public class POISubcat
    {
        public int subcatOrd;
        public string name;
        public bool isVisible;
    }

    /// <summary>
    /// The visibility of a layer of a map; layer_id -1 marks a layer to skip.
    /// </summary>
    public class Layer
    {
        public string name;
        public int layer_id;
        public bool isVisible;
    }
}
