using System.Collections.Generic;

namespace MapEngine
{
    /// <summary>
    /// Converts longitude and latitude into the text of a coordinate system.
    /// </summary>
    public abstract class CoordinateTransform
    {
        public abstract List<string> GetCoordinatesInfo(double x, double y);

        public abstract string GetCoordinatesString(double x, double y);

        public abstract CoordinateTransformType Type { get; }
    }

    /// <summary>
    /// Makes the coordinate transforms of the engine.
    /// </summary>
    public class CoordinateTransformFactory
    {
    }
}
