/*
 * Display options for a MapView2, held as six public flags. All default to true except Force2D.
 */
using System;

namespace MapEngine
{
	public class MapView2Options : IDisposable
	{
		public bool Labels;
		public bool Icons;
		public bool DisplayScaleBar;
		public bool MultithreadedLoading;
		public bool Force2D;
		public bool AllowExternalDrawing;

		/// <summary>
		/// MapViewOverview2 sets DisplayScaleBar to false right after construction.
		/// </summary>
		public MapView2Options()
		{
			Labels = true;
			Icons = true;
			MultithreadedLoading = true;
			Force2D = false;
			DisplayScaleBar = true;
			AllowExternalDrawing = true;
		}

        /// <summary>
        /// Copies all six flags from other, which must not be null. Keep this list in step with the
        /// fields when adding a flag.
        /// </summary>
        public void Apply(MapView2Options other)
        {
            Labels = other.Labels;
            Icons = other.Icons;
            MultithreadedLoading = other.MultithreadedLoading;
            Force2D = other.Force2D;
            DisplayScaleBar = other.DisplayScaleBar;
            AllowExternalDrawing = other.AllowExternalDrawing;
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {            
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
