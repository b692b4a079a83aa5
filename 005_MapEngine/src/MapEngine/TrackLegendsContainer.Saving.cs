/*
 * Writes TracksLegends.xml under the data folder, with a TracksLegends root and one
 * TrackLegendInfo element per local track holding its ID and whatever the legend adds through its
 * own Save. Does nothing when no data folder is set, and leaves out tracks of any other origin.
 */
using System.Collections.Generic;
using System.Xml;

namespace MapEngine
{
    public partial class TrackLegendsContainer
    {
        /// <summary>Writes the legends of the local tracks as Load reads them back.</summary>
        private void Save()
        {
            if (MapEngine2.DataFolder == null)
                return;
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("TracksLegends"));
            foreach (KeyValuePair<TrackFullID, TrackLegendInfo> legend in legendsInfo)
            {
                if (legend.Key.origin != UserDataOrigin.LocalUDSData)
                    continue;
                XmlNode track_node = root.AppendChild(doc.CreateElement("TrackLegendInfo"));
                track_node.AppendChild(doc.CreateElement("ID")).InnerText = legend.Key.id.ToString();
                legend.Value.Save(doc, track_node);
            }
            // The file name is appended directly, so DataFolder must already end with a path
            // separator.
            doc.Save(MapEngine2.DataFolder + "TracksLegends.xml");
        }
    }
}
