using System;
using System.Collections.Generic;

namespace MapEngine
{
    /// <summary>
    /// Coordinate transform into a custom coordinate system
    /// </summary>
    public partial class CustomCoordinateTransform : CoordinateTransform
    {
        /// <summary>
        /// Converts the point and returns its rounded easting and northing
        /// </summary>
        /// <param name="x">Longitude</param>
        /// <param name="y">Latitude</param>
        public override List<string> GetCoordinatesInfo(double x, double y)
        {
            string easting = "";
            string northing = "";

            MPoint source = new MPoint(x, y);
            MPoint converted = new MPoint();
            ConvertCoordinatesToCurrentCS(source, ref converted);

            // Rounds half up to the nearest whole unit: 1234.5 becomes 1235, -1234.5 becomes
            // -1234.
            int east = (int)Math.Floor(converted.x + 0.5);
            // The output looks like "1235E" and "5678N", with no unit or separator.
            easting += east.ToString() + "E";
            int north = (int)Math.Floor(converted.y + 0.5);
            northing += north.ToString() + "N";

            List<string> result = new List<string>();
            result.Add(easting);
            result.Add(northing);
            return result;
        }

        /// <summary>
        /// Returns easting and northing as one line
        /// </summary>
        /// <param name="x">Longitude</param>
        /// <param name="y">Latitude</param>
        public override string GetCoordinatesString(double x, double y)
        {
            List<string> info = GetCoordinatesInfo(x, y);
            // Guards derived types whose GetCoordinatesInfo may return fewer than two entries.
            if (info.Count < 2)
                return "";
            // Example: "1235E, 5678N".
            return info[0] + ", " + info[1];
        }

        /// <summary>
        /// Transform type
        /// </summary>
        public override CoordinateTransformType Type
        {
            get { return CoordinateTransformType.Custom; }
        }
    }
}
