/*
 * Wraps a ProjNet transformation built from two WKT texts. The constructor parses the target
 * system and WGS84 and builds a transformation from WGS84 into the target, which
 * ConvertCoordinatesToCurrentCS applies to single points. Name and WKT report the target system.
 */
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace MapEngine
{
    public partial class CustomCoordinateTransform
    {
        private readonly CoordinateSystem coordinateSystem;
        private readonly ICoordinateTransformation transformation;

        /// <summary>
        /// From WGS84 (geogrWGS84) into cs_info; the projection work is ProjNET's.
        /// </summary>
        public unsafe CustomCoordinateTransform(CS_CoordinateSystem* cs_info, CS_CoordinateSystem* geogrWGS84)
        {
            CoordinateSystemFactory factory = new CoordinateSystemFactory();
            // The pointer is read as null-terminated text; text that is not valid WKT makes the
            // constructor throw.
            coordinateSystem = factory.CreateFromWkt(new string((sbyte*)cs_info));
            CoordinateSystem wgs84 = factory.CreateFromWkt(new string((sbyte*)geogrWGS84));
            // The argument order sets the direction: source first, target second.
            transformation = new CoordinateTransformationFactory().CreateFromCoordinateSystems(wgs84, coordinateSystem);
        }

        public string Name
        {
            get { return coordinateSystem.Name; }
        }

        public string WKT
        {
            get { return coordinateSystem.WKT; }
        }

        /// <summary>
        /// source is longitude and latitude; converted gets easting and northing.
        /// </summary>
        public void ConvertCoordinatesToCurrentCS(MPoint source, ref MPoint converted)
        {
            // The array is x then y, and the result comes back in the same order.
            double[] point = transformation.MathTransform.Transform(new double[] { source.x, source.y });
            converted.x = point[0];
            converted.y = point[1];
        }
    }
}
