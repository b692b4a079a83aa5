/*
 * Holds track legend info in a dictionary keyed by origin and track ID, filled from an XML file in
 * the data folder at construction, and calls Save whenever it is disposed. Lookups and deletes
 * build a TrackFullID from the origin and ID and act only on the in-memory dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MapEngine
{
    // Track' legends are not embeded in the map item but kept
    // in a file in the data directory.

    public partial class TrackLegendsContainer : IDisposable
    {
        private Dictionary<TrackFullID, TrackLegendInfo> legendsInfo;

        public TrackLegendsContainer()
        {
            legendsInfo = new Dictionary<TrackFullID, TrackLegendInfo>();
            // The dictionary must exist before Load runs, because Load adds to it.
            Load();
        }

        private void ReleaseManaged()
        {
            Save();
        }

        private void ReleaseUnmanaged()
        {
            Save();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) // called from Dispose()
            {
                Save();
            }
            else // called by the finalizer
            {
                Save();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        private void Load()
        {
            // This is plain concatenation, so DataFolder must end in a path separator for the file
            // to sit inside it.
            string legendFileName = MapEngine2.DataFolder + "TracksLegends.xml";

            if (File.Exists(legendFileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(legendFileName);
                XmlNodeList trackList = doc.DocumentElement.SelectNodes("TrackLegendInfo");

                for (int i = 0; i < trackList.Count; i++)
                {
                    uint id = uint.Parse(trackList[i].SelectSingleNode("ID").InnerText);
                    TrackLegendInfo legendInfo = new TrackLegendInfo();
                    legendInfo.Load(trackList[i]);

                    // Every entry read from the file gets the LocalUDSData origin, so
                    // GetTrackLegend finds these entries only under that origin.
                    TrackFullID tfi = new TrackFullID(UserDataOrigin.LocalUDSData, id);
                    // Add throws if the file repeats an ID.
                    legendsInfo.Add(tfi, legendInfo);
                }
            }

        }


        public TrackLegendInfo GetTrackLegend(UserDataOrigin origin, uint id)
        {
            TrackFullID tfi = new TrackFullID(origin, id);

            // When no legend is stored for the key, this returns null rather than throwing.
            if (legendsInfo.ContainsKey(tfi))
                return legendsInfo[tfi];
            else
                return null;

        }

        public bool DeleteTrackLegend(UserDataOrigin origin, uint id)
        {
            TrackFullID tfi = new TrackFullID(origin, id);

            // Returns false when no entry matched.
            return legendsInfo.Remove(tfi);

        }



    }
}
