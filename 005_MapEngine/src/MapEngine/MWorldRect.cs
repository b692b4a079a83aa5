namespace MapEngine
{
	/// <summary>
	/// Rectangular region on corrdinates
	/// </summary>
	public struct MWorldRect
	{
        #region Element Variables
		/// <summary>
		/// left
		/// </summary>
		public double x0;
		/// <summary>
		/// right
		/// </summary>
		public double x1;
		/// <summary>
		/// bottom
		/// </summary>
		public double y0;
		/// <summary>
		/// top
		/// </summary>
        public double y1;
        #endregion 

        #region Public methods

        /// <summary>
		/// Constructor
		/// </summary>
		/// <param name="x0">left</param>
		/// <param name="y0">bottom</param>
		/// <param name="x1">right</param>
		/// <param name="y1">top</param>
		public MWorldRect(double x0, double y0, double x1, double y1)
		{
			this.x0= x0; this.x1 = x1; this.y0 = y0; this.y1 = y1;
		}

		/// <summary>
		/// IsValid method
		/// </summary>
		public bool IsValid()
		{
			// A zero-width or zero-height rectangle still counts as valid.
			if(this.x1 >= this.x0 && this.y1 >= this.y0)
				return true;
			else
				return false;
        }

        /// <summary>
        /// Invalidate method
        /// </summary>
        public void Invalidate()
        {
            // Min above max on both axes makes IsValid false, and any first point grown into it
            // sets the true bounds.
            this.x0 = 180;
            this.x1 = -180;
            this.y0 = 90;
            this.y1 = -90;
        }

        /// <summary>
        /// Inflate method
        /// </summary>
        /// <param name="value"></param>
        public void Inflate(double value)
        {
            // Scales about the centre by value: 1 keeps the size, 2 doubles width and height, 0
            // collapses to the centre.
            double ptX = (x0 + x1) / 2;
            double ptY = (y0 + y1) / 2;

            double xw = (x1 - x0) / 2;
            double yw = (y1 - y0) / 2;

            // Example: x0=0, x1=10, value 1.5 gives centre 5, half width 5, delta 7.5, so x spans
            // -2.5 to 12.5.
            double wdelt = xw * value;
            double hdelt = yw * value;

            x0 = ptX - wdelt;
            x1 = ptX + wdelt;
            y0 = ptY - hdelt;
            y1 = ptY + hdelt;
        } 
        #endregion 
    }
}
