/*
 * Keeps one view's camera in a native CoordinateSystemBase block that the constructor allocates,
 * fills with defaults and then overwrites with any values saved in MapSession.xml. The Center and
 * Elevation setters store the new value and then call CheckCameraPos, which clamps the camera,
 * recomputes its bounds and raises MapPositionChanged. Move and Zoom work only through those
 * setters, so they get the same clamping and notification. GetVisibleRect reads the bounds that
 * the last UpdateBounds call left behind. ReleaseCoordSystem frees the block, and no member may be
 * used after it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace MapEngine
{
    /// <summary>
    /// The camera of a view: its centre (longitude, latitude), its height in metres and its angles,
    /// restored from MapSession.xml where Save wrote them.
    /// </summary>
    public partial class ManagedCoordSystem
    {
        public unsafe ManagedCoordSystem(int cs_mode)
        {
            // The block is unmanaged memory that the garbage collector does not track, so a
            // default-constructed value is written over it before any field is set.
            m_coord_system = (CoordinateSystemBase*)Marshal.AllocHGlobal(sizeof(CoordinateSystemBase));
            *m_coord_system = new CoordinateSystemBase();
            m_coord_system->mode = cs_mode;
            // The default height of 1,000,000 lies inside the 10 to 20,000,000 zoom range, so the
            // first check leaves it unchanged.
            m_coord_system->elevation = 1000000;
            m_coord_system->min_zoom = 10;
            m_coord_system->max_zoom = 20000000;
            // This size holds until SetScreenSize passes in the view's real size.
            m_coord_system->SetScreenSize(640, 480);
            // Restore runs last so saved values win over the defaults. It does not go through
            // CheckCameraPos, so a restored height outside the zoom range stays until the next
            // check.
            Restore();
        }

        public unsafe int CoordSystemMode { get { return m_coord_system->mode; } }

        /// <summary>Keeps the camera; only the mode changes.</summary>
        public unsafe void SwitchCordinateSystem(int cs_mode)
        {
            m_coord_system->mode = cs_mode;
        }

        /// <summary>
        /// Keeps the camera height between MinZoom and MaxZoom and the centre on the globe, and
        /// tells whether it had to move the camera; raises MapPositionChanged when notify is set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CheckCameraPos([MarshalAs(UnmanagedType.U1)] bool check_zoom, [MarshalAs(UnmanagedType.U1)] bool notify)
        {
            // A full copy of the struct, compared afterwards to tell whether clamping moved
            // anything.
            CoordinateSystemBase old = *m_coord_system;
            if (check_zoom)
                m_coord_system->elevation = Math.Min(Math.Max(m_coord_system->elevation, m_coord_system->min_zoom), m_coord_system->max_zoom);
            // Longitude 200 becomes 180 and latitude -95 becomes -90, whatever check_zoom says.
            m_coord_system->x = Math.Min(Math.Max(m_coord_system->x, -180), 180);
            m_coord_system->y = Math.Min(Math.Max(m_coord_system->y, -90), 90);
            // The bounds must follow the clamped centre and height, because GetVisibleRect reads
            // them.
            m_coord_system->UpdateBounds();
            // The event is raised even when nothing moved; the return value is what tells the
            // caller.
            if (notify && MapPositionChanged != null)
                MapPositionChanged(this, new MapPositionChangedEventArgs(MapPositionChangedState.Changed));
            return old.x != m_coord_system->x || old.y != m_coord_system->y || old.elevation != m_coord_system->elevation;
        }

        public unsafe MVisibleRect GetVisibleRect()
        {
            LAYERRECT rect = new LAYERRECT();
            rect.x0 = m_coord_system->left;
            rect.y0 = m_coord_system->bottom;
            rect.x1 = m_coord_system->right;
            rect.y1 = m_coord_system->top;
            return new MVisibleRect(&rect);
        }

        public unsafe MPoint Center
        {
            get { return new MPoint(m_coord_system->x, m_coord_system->y); }
            // Setting the centre does not clamp the height.
            set { m_coord_system->x = value.x; m_coord_system->y = value.y; CheckCameraPos(false, true); }
        }

        public unsafe double Elevation
        {
            get { return m_coord_system->elevation; }
            set { m_coord_system->elevation = value; CheckCameraPos(true, true); }
        }

        /// <summary>Moves the map by a distance in screen pixels.</summary>
        public unsafe void Move(int dx, int dy)
        {
            // Both screen points are converted so that the current scale turns the pixel offset
            // into a world offset. The centre then moves by the opposite of that offset.
            MPoint origin = m_coord_system->ToWorld(0, 0);
            MPoint moved = m_coord_system->ToWorld(dx, dy);
            Center = new MPoint(m_coord_system->x - (moved.x - origin.x), m_coord_system->y - (moved.y - origin.y));
        }

        /// <summary>A factor of 2 shows half the width.</summary>
        public void Zoom(double factor)
        {
            // A factor of 2 turns 1,000,000 into 500,000. A factor of 0 gives infinity, which the
            // setter clamps to max_zoom.
            Elevation = Elevation / factor;
        }

        internal unsafe void SetScreenSize(int width, int height)
        {
            m_coord_system->SetScreenSize(width, height);
        }

        /// <summary>Reads back what Save wrote; a missing file or node leaves the camera as it is.</summary>
        private unsafe void Restore()
        {
            string xml_path = MapEngine2.DataFolder + "MapSession.xml";
            // Concatenating a null folder does not throw, and the null check then returns before
            // the file is used.
            if (MapEngine2.DataFolder == null || !File.Exists(xml_path))
                return;
            XmlDocument xml_doc = new XmlDocument();
            // With no resolver, external references in the file are not fetched while it loads.
            xml_doc.XmlResolver = null;
            xml_doc.Load(xml_path);
            XmlNode coordSysNode = xml_doc.DocumentElement.SelectSingleNode("CoordinateSystemData");
            if (coordSysNode == null)
                return;
            // Each value falls back to the current one, so a file with only some nodes keeps the
            // defaults for the rest.
            m_coord_system->x = ReadValue(coordSysNode, "Center/XPosition", m_coord_system->x);
            m_coord_system->y = ReadValue(coordSysNode, "Center/YPosition", m_coord_system->y);
            m_coord_system->elevation = ReadValue(coordSysNode, "Center/Elevation", m_coord_system->elevation);
            m_coord_system->theta = ReadValue(coordSysNode, "CameraParams/Theta", m_coord_system->theta);
            m_coord_system->phi = ReadValue(coordSysNode, "CameraParams/Phi", m_coord_system->phi);
            m_coord_system->alpha = ReadValue(coordSysNode, "CameraParams/Angle", m_coord_system->alpha);
            m_coord_system->UpdateBounds();
        }

        private static double ReadValue(XmlNode node, string path, double value)
        {
            XmlNode value_node = node.SelectSingleNode(path);
            // double.Parse uses the current culture, and text that does not parse throws.
            return value_node == null ? value : double.Parse(value_node.InnerText);
        }

        private unsafe void ReleaseCoordSystem()
        {
            if (m_coord_system != null)
                Marshal.FreeHGlobal((IntPtr)m_coord_system);
            // Setting the pointer to null means a second call frees nothing.
            m_coord_system = null;
        }
    }
}
