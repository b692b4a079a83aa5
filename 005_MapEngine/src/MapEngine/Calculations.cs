namespace MapEngine
{
    /// <summary>
    /// Contains math calculations
    /// </summary>
    public class Calculations
    {
        /// <summary>
        /// Radius of Earth (geometric mean)
        /// </summary>
        public static double earthAverRadius = 6370000;

        /// <summary>
        /// Calculates length in meters of geodetic interval using WGS84 coordinates.
        /// </summary>
        /// <param name="x0">First point longitude</param>
        /// <param name="y0">First point latitude</param>
        /// <param name="x1">Second point longitude</param>
        /// <param name="y1">Second point latitude</param>
        public static double GetIntervalLength(double x0, double y0, double x1, double y1)
        {
            // The native routine takes latitude before longitude, so each pair is passed swapped.
            return Module1.IntervalLength(y0, x0, y1, x1);
        }
    }
}
