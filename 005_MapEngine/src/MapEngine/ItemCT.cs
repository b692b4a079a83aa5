/*
 * Pairs a coordinate system's WKT text with an optional name and CustomCoordinateTransform. The
 * unsafe constructor builds the transform from two native coordinate-system records and copies its
 * WKT and name from it. The string constructor keeps only the WKT.
 */
using MapEngine;

namespace MapEngine
{
    public class ItemCT
    {
        private string name;
        private string wkt;
        private CustomCoordinateTransform customCT = null;

        unsafe public ItemCT(CS_CoordinateSystem* cs_info, CS_CoordinateSystem* geogrWGS84)
        {
            CustomCoordinateTransform ct = new CustomCoordinateTransform(cs_info, geogrWGS84);
            customCT = ct;
            // WKT and name come from the transform just built, so they describe the same system.
            wkt = ct.WKT;
            this.name = customCT.Name;
        }

        /// <summary>
        /// An item built this way returns null from Name and from CoordinateTransform.
        /// </summary>
        public ItemCT(string wktString)
        {
            this.wkt = wktString;
            name = null;
            customCT = null;
        }

        public string Name
        {
            get { return name; }
        }

        public string WKT
        {
            get { return wkt; }
        }

        public CustomCoordinateTransform CoordinateTransform
        {
            get
            {
                return customCT;
            }
        }
    }

}
