/*
 * Overview map built on MapView2. It does not hook the owner's Paint event and hides the scale
 * bar. After drawing the base map it overlays the main map's area when one is set.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MapEngine
{
	/// <summary>
    /// Represents an overview map, belonging to a certain MapEngine2
	/// </summary>
	public partial class MapViewOverview2: MapView2
    {
        protected MVisibleRect main_map_rect;

        public MapViewOverview2(Control owner, MapEngine2 map_engine, int cs_mode) :
            base(owner, map_engine, cs_mode, false, false)
        {
            bool ok = false;
            try
            {
                main_map_rect = null;
                m_options.DisplayScaleBar = false;
                ok = true;
            }
            finally
            {
                if (!ok) Dispose(true);
            }
        }

        #region Public Methods and Properties

        /// <summary>
        /// Nothing is drawn while the owner is hidden. The base map is drawn with present false, so
        /// the overlay lands in the same frame before the single Present.
        /// </summary>
        public override unsafe void DrawMap([MarshalAs(UnmanagedType.I1)] bool present)
        {
            if (m_owner.Visible)
            {
                base.DrawMap(false);
                if (main_map_rect != null)
                    DrawMainMapArea(DirectXDrawingSurface.GetD3DDevice());
                if (present)
                {
                    Present();
                }
            }
        }

        #endregion
	}
}
