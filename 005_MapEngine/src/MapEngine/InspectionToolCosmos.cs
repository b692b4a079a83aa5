/*
 * Inspection tool that MapView2 uses for map modes other than Normal3D and Normal2D, working over
 * a native CMapDisplay.
 */
using System.Runtime.InteropServices;


namespace MapEngine
{
	public partial class InspectionToolCosmos : InspectionTool
    {
        private unsafe CMapDisplay* mapDisplay;

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool IsCorrectCoordinates(MPoint3D world_point)
        {
            // Uses the same strict bounds as InspectionTool3D.
            return (world_point.pos.x < 200.0 && world_point.pos.x > -200.0 && world_point.pos.y < 100.0 && world_point.pos.y > -100.0);
        }
    }
}
