/*
 * InspectionTool3D turns a screen point into the user objects and map objects lying within Radius
 * pixels of it, turns screen points into world positions, and computes a camera height that fits
 * an object. InspectionToolCosmos passes every call to an inner InspectionTool3D built from its
 * display's session and coordinate system. Each result is an InspectionInfo that carries either a
 * map object, wrapped in CommonMapObjectInfo, or a user object description.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MapEngine
{
    /// <summary>A map object found by an inspection.</summary>
    public class CommonMapObjectInfo
    {
        /// <summary>
        /// These are native object pointers held as IntPtr; Name reads only the first one, so an
        /// empty list makes it throw.
        /// </summary>
        private List<IntPtr> m_objects;

        internal CommonMapObjectInfo(List<IntPtr> objects)
        {
            m_objects = objects;
        }

        public unsafe CMapObject* GetMapObject(int index)
        {
            return (CMapObject*)m_objects[index];
        }

        public unsafe string Name { get { return GetMapObject(0)->GetName(); } }
    }

    /// <summary>One inspection result: a map object or a user object.</summary>
    public class InspectionInfo : InspectionInfoBase
    {
        /// <summary>
        /// In the results InspectionTool3D builds, exactly one of these two is non-null.
        /// </summary>
        private CommonMapObjectInfo m_map_object;
        private UserObjectDesc m_user_object;

        public InspectionInfo(CommonMapObjectInfo map_object, UserObjectDesc user_object)
        {
            m_map_object = map_object;
            m_user_object = user_object;
        }

        public override CommonMapObjectInfo mapObjectInfo { get { return m_map_object; } }
        public override UserObjectDesc userObjectDesc { get { return m_user_object; } }
    }

    public partial class InspectionTool3D
    {
        /// <summary>Objects within this many pixels of the point are under it.</summary>
        private const double Radius = 6;

        public unsafe InspectionTool3D(CMapSession* session, TilesManager* tiles_manager, CoordinateSystemBase* coordinate_system, UserDisplayData* user_data) : base(user_data)
        {
            map_session = session;
            m_tiles_manager = tiles_manager;
            m_coordinate_system = coordinate_system;
        }

        /// <summary>User objects come before map objects, each kind nearest first.</summary>
        public override unsafe List<InspectionInfoBase> ExecuteObjectsInspection(ValueType point, int objectsCount, ObjectsType objectsType)
        {
            // The point must be a boxed System.Drawing.Point; any other type throws
            // InvalidCastException.
            Point p = (Point)point;
            List<InspectionInfoBase> result = new List<InspectionInfoBase>();
            // UserAndMapObjects passes both this test and the next one, so both kinds are
            // searched.
            if (objectsType != ObjectsType.MapObjects)
            {
                foreach (UserObjectDesc desc in UserDataDisplayContainer.FromNative(user_data).FindObjects(m_coordinate_system, p, Radius))
                    result.Add(new InspectionInfo(null, desc));
            }
            if (objectsType != ObjectsType.UserObjects)
            {
                // Map objects are capped at objectsCount by the search itself, while user objects
                // are capped only by the trim below.
                foreach (IntPtr found in map_session->FindObjects(m_coordinate_system, p, Radius, objectsCount))
                    result.Add(new InspectionInfo(new CommonMapObjectInfo(new List<IntPtr> { found }), null));
            }
            // With objectsCount 1, two user hits and one map hit, only the first user object is
            // returned. A negative count makes GetRange throw.
            return result.GetRange(0, Math.Min(objectsCount, result.Count));
        }

        public override unsafe MPoint3D GetCoordinates(ValueType point)
        {
            Point p = (Point)point;
            MPoint3D result = new MPoint3D();
            // Only pos is filled; the other fields of MPoint3D keep their defaults.
            result.pos = m_coordinate_system->ToWorld(p.X, p.Y);
            return result;
        }

        /// <summary>The stand-in's maps are flat, so the tile gives the same point.</summary>
        public override MPoint3D GetTileInfo(ValueType point)
        {
            return GetCoordinates(point);
        }

        /// <summary>The camera height that shows the whole object with a margin.</summary>
        public override unsafe double CalculateObjectVisScale(CMapObject* @object, Size screen_size)
        {
            LAYERRECT rect = @object->GetBounds();
            // The height is scaled by the screen's aspect ratio so that tall objects fit too.
            // Bounds 0.01 wide and 0.02 high on an 800x400 screen give max(0.01, 0.02*800/400) =
            // 0.04. The Max(...,1) guards against a zero screen height.
            double width = Math.Max(rect.x1 - rect.x0, (rect.y1 - rect.y0) * screen_size.Width / Math.Max(screen_size.Height, 1));
            // Continuing the example: 0.04 * 111320 / 2 * 1.2 = 2671.68, unless min_zoom is
            // larger.
            return Math.Max(width * 111320.0 / 2 * 1.2, m_coordinate_system->min_zoom);
        }

        /// <summary>
        /// Writes into the caller's buffer and returns that same pointer.
        /// </summary>
        public override unsafe LAYERRECT* GetRectForMapObject(LAYERRECT* p0, CMapObject* @object, Size screen_size)
        {
            *p0 = @object->GetBounds();
            return p0;
        }
    }

    /// <summary>The Cosmos display looks through a coordinate system: it inspects as the 3D tool does.</summary>
    public partial class InspectionToolCosmos
    {
        private InspectionTool3D m_tool;

        public unsafe InspectionToolCosmos(CMapDisplay* display, UserDisplayData* user_data) : base(user_data)
        {
            mapDisplay = display;
            // Passing a null tiles manager is harmless, because InspectionTool3D never reads
            // m_tiles_manager.
            m_tool = new InspectionTool3D(display->session, null, display->cs, user_data);
        }

        public override List<InspectionInfoBase> ExecuteObjectsInspection(ValueType point, int objectsCount, ObjectsType objectsType)
        {
            return m_tool.ExecuteObjectsInspection(point, objectsCount, objectsType);
        }

        public override MPoint3D GetCoordinates(ValueType point) { return m_tool.GetCoordinates(point); }
        public override MPoint3D GetTileInfo(ValueType point) { return m_tool.GetTileInfo(point); }
        public override unsafe double CalculateObjectVisScale(CMapObject* @object, Size screen_size) { return m_tool.CalculateObjectVisScale(@object, screen_size); }
        public override unsafe LAYERRECT* GetRectForMapObject(LAYERRECT* p0, CMapObject* @object, Size screen_size) { return m_tool.GetRectForMapObject(p0, @object, screen_size); }
    }
}
