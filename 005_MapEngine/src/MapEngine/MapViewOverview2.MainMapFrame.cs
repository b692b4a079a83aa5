/*
 * Draws the main view's visible area as a blue outline on the overview. The corners stored in
 * MainMapRect are converted through the overview's own camera into screen points.
 */
using System.Drawing;

namespace MapEngine
{
    public partial class MapViewOverview2
    {
        /// <summary>The area of the main view, drawn as a frame on the overview.</summary>
        public MVisibleRect MainMapRect
        {
            get { return main_map_rect; }
            set { main_map_rect = value; }
        }

        protected unsafe void DrawMainMapArea(IDirect3DDevice9* device)
        {
            CoordinateSystemBase* cs = m_cs.GetNativeObject();
            VisibleRectangle* r = main_map_rect.visible_rect;
            // Five points, the first repeated at the end, close the outline.
            device->DrawLines(new PointF[] {
                cs->ToScreen(r->top_left_x, r->top_left_y), cs->ToScreen(r->top_right_x, r->top_right_y),
                cs->ToScreen(r->bottom_right_x, r->bottom_right_y), cs->ToScreen(r->bottom_left_x, r->bottom_left_y),
                cs->ToScreen(r->top_left_x, r->top_left_y) }, Color.Blue);
        }
    }
}
