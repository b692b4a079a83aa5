using System.Collections.Generic;

namespace MapEngine
{
    /// <summary>A line drawn over the map, such as a street route (MapView2.Add3DLine).</summary>
    public class LinearObject3D
    {
        public List<MPoint> Nodes = new List<MPoint>();

        public void AddNode(MPoint node)
        {
            Nodes.Add(node);
        }
    }
}
