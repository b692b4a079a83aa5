/*
 * Inspection tool that MapView2 uses in the Normal3D and Normal2D map modes, holding native
 * session, tiles, coordinate-system and display-manager pointers.
 */
using System.Runtime.InteropServices;

namespace MapEngine
{
    public partial class InspectionTool3D : InspectionTool
    {
        private unsafe CMapSession* map_session;
        private unsafe TilesManager* m_tiles_manager;
        private unsafe CoordinateSystemBase* m_coordinate_system;
        private unsafe CDispMapManager* m_disp_manager;

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool IsCorrectCoordinates(MPoint3D world_point)
        {
            // The bounds are strict: x in (-200, 200) and y in (-100, 100). So (199.9, 0) passes
            // and (200, 0) fails.
            return (world_point.pos.x < 200.0 && world_point.pos.x > -200.0 && world_point.pos.y < 100.0 && world_point.pos.y > -100.0);
        }
    }
}
