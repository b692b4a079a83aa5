namespace MapEngine
{
	/// <summary>
	/// 2d point, definded by lat/lon doubles
	/// </summary>
	public struct MPoint
	{
        #region Element Variables
		/// <summary>
		/// Invalid point
		/// </summary>
		public static MPoint Invalid = new MPoint(-1000, -1000);
		/// <summary>
		/// longitude
		/// </summary>
		public double x;
		/// <summary>
		/// latitude
		/// </summary>
        public double y;
        #endregion 

        #region Public methods

        /// <summary>
		/// Constructor
		/// </summary>
		/// <param name="x">Longitude</param>
		/// <param name="y">Latitude</param>
		public MPoint(double x, double y)
		{
			this.x = x;
			this.y = y;
		}
		/// <summary>
		/// IsValid method
		/// </summary>
		public bool IsValid()
		{
			// Bounds are inclusive, so the poles and the ±180 meridian count as valid.
			if(x >= -180 && x <= 180 && y >= -90 && y <= 90)
				return true;
			else
				return false;
        }

        /// <summary>
        /// Invalidate method
        /// </summary>
        public void Invalidate()
        {
            // Sets both to float.MaxValue rather than Invalid's -1000; either way IsValid returns
            // false.
            this.x = float.MaxValue;
            this.y = float.MaxValue;
        } 
        #endregion 
    }

    /// <summary>
	/// 2d, 3d: lat. lon, and elevation
	/// </summary>
    public struct MPoint3D
	{
        #region Element Variables
		/// <summary>
		/// Point location (2d)
		/// </summary>
		public MPoint pos;

		/// <summary>
		/// vertical elevation
		/// </summary>
        public double elevation;
        #endregion 

        #region Public methods
        /// <summary>
		/// IsValid implementation
		/// </summary>
		/// <returns>true, if pos is valid</returns>
        public bool IsValid()
        {
            // Elevation is not checked; any value passes.
            return pos.IsValid();
        } 
        #endregion 
    }
}
