/*
 * Rebuilds a map's POI and layer visibility from its XML node. Each list is created only when its
 * root node exists, so a null list means nothing was saved for that map.
 */
using System.Collections.Generic;
using System.Xml;

namespace MapEngine
{
    public partial class MapsContainer
    {
        /// <summary>
        /// Reads back what SavePOIVisibilityForMap wrote; POIVisData stays null without it.
        /// </summary>
        protected void LoadPOIVisibilityForMap(XmlNode map_node, MapInfo map_info)
        {
            XmlNode root_node = map_node.SelectSingleNode("POI_Visibility");
            if (root_node == null)
                return;

            // The list is created only when the root node exists, so a null list and an empty list
            // mean different things.
            map_info.POIVisData = new List<POICat>();
            foreach (XmlNode cat_node in root_node.SelectNodes("category"))
            {
                POICat cat = new POICat();
                // Every category must have a cat_ord node holding an integer and a cat_visibility
                // node.
                cat.catOrd = int.Parse(cat_node.SelectSingleNode("cat_ord").InnerText);
                // Any text other than "Visible", including a different case, reads as hidden.
                cat.isVisible = cat_node.SelectSingleNode("cat_visibility").InnerText == "Visible";

                XmlNodeList subcat_nodes = cat_node.SelectNodes("sub_category");
                // subcats stays null when the category has no sub_category nodes.
                if (subcat_nodes.Count > 0)
                {
                    cat.subcats = new List<POISubcat>();
                    foreach (XmlNode subcat_node in subcat_nodes)
                    {
                        POISubcat subcat = new POISubcat();
                        subcat.subcatOrd = int.Parse(subcat_node.SelectSingleNode("subcat_ord").InnerText);
                        subcat.isVisible = subcat_node.SelectSingleNode("subcat_visibility").InnerText == "Visible";
                        cat.subcats.Add(subcat);
                    }
                }
                map_info.POIVisData.Add(cat);
            }
        }

        /// <summary>
        /// Reads back what SaveLayersVisibilityForMap wrote; layer_vis_data stays null without it.
        /// </summary>
        protected void LoadLayersVisibilityForMap(XmlNode map_node, MapInfo map_info)
        {
            XmlNode root_node = map_node.SelectSingleNode("Layers_Visibility");
            if (root_node == null)
                return;

            map_info.layer_vis_data = new List<Layer>();
            foreach (XmlNode layer_node in root_node.SelectNodes("layer"))
            {
                Layer layer = new Layer();
                layer.name = layer_node.SelectSingleNode("name").InnerText;
                layer.layer_id = int.Parse(layer_node.SelectSingleNode("layer_id").InnerText);
                // As with categories, only the exact text "Visible" makes a layer visible.
                layer.isVisible = layer_node.SelectSingleNode("visibility").InnerText == "Visible";
                map_info.layer_vis_data.Add(layer);
            }
        }
    }
}
