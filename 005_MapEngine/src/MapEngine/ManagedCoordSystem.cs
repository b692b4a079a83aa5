/*
 * Wraps a native CoordinateSystemBase pointer: the zoom limits read and write its fields directly,
 * and Save writes its center and camera values into MapSession.xml under MapEngine2.DataFolder.
 * Save loads an existing file first and only creates or updates its own elements, so other
 * sections of the session file survive. Dispose and the finalizer both release the native object
 * through ReleaseCoordSystem.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace MapEngine
{
    public partial class ManagedCoordSystem : IDisposable
    {
        public event MapPositionChangedEventHandler MapPositionChanged;

        private Timer m_timer;
        unsafe private CoordinateSystemBase* m_coord_system;
        private MapEngine2 m_map_engine;

        unsafe public double MinZoom
        {
            get { return m_coord_system->min_zoom; }
            set { m_coord_system->min_zoom = value; }
        }

        unsafe public double MaxZoom
        {
            get { return m_coord_system->max_zoom; }
            set { m_coord_system->max_zoom = value; }
        }

		unsafe public CoordinateSystemBase* GetNativeObject()
        {
            return m_coord_system;
        }

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Save()
		{
			// With XmlResolver null, loading the session file resolves no external DTDs or
			// entities.
			XmlDocument xml_doc = new XmlDocument();
			xml_doc.XmlResolver = null;
			// DataFolder is concatenated without a separator, so it must end with one for the file
			// to land inside that folder.
			String xml_path = MapEngine2.DataFolder + "MapSession.xml";

			XmlNode session_root_node;
			XmlNode coordSysNode;

			// A new file gets an XML declaration naming the system default encoding and a
			// MapSession root; an existing file is loaded and its root reused, and a malformed one
			// throws from Load.
			if (File.Exists(xml_path))
			{
				xml_doc.Load(xml_path);
				session_root_node = xml_doc.DocumentElement;
			}
			else
			{
				xml_doc.AppendChild(xml_doc.CreateXmlDeclaration("1.0", System.Text.Encoding.Default.BodyName, null));
				session_root_node = xml_doc.AppendChild(xml_doc.CreateElement("MapSession"));
			}

			{
				// Each level is looked up as a direct child and created only when absent, so
				// repeated saves overwrite the same elements instead of appending duplicates:
				// CoordinateSystemData/Center/{XPosition, YPosition, Elevation} and
				// CoordinateSystemData/CameraParams/{Theta, Phi, Angle}.
				String path = "CoordinateSystemData";
				coordSysNode = session_root_node.SelectSingleNode(path);
				if (coordSysNode == null)
				{
					coordSysNode = xml_doc.CreateNode(XmlNodeType.Element, path, "");
					session_root_node.AppendChild(coordSysNode);
				}
			}

			XmlNode mapCenterNode;
			{
				String path = "Center";
				mapCenterNode = coordSysNode.SelectSingleNode(path);
				if (mapCenterNode == null)
				{
					mapCenterNode = xml_doc.CreateNode(XmlNodeType.Element, path, "");
					coordSysNode.AppendChild(mapCenterNode);
				}
			}

			XmlNode xPositionNode;
			{
				String path = "XPosition";
				xPositionNode = mapCenterNode.SelectSingleNode(path);
				if (xPositionNode == null)
				{
					xPositionNode = xml_doc.CreateNode(XmlNodeType.Element, path, "");
					mapCenterNode.AppendChild(xPositionNode);
				}
			}
			// double.ToString() uses the current culture, so the written decimal separator depends
			// on the machine, for example 12,5 instead of 12.5.
			xPositionNode.InnerText = m_coord_system->x.ToString();

			XmlNode yPositionNode;
			{
				String path = "YPosition";
				yPositionNode = mapCenterNode.SelectSingleNode(path);
				if (yPositionNode == null)
				{
					yPositionNode = xml_doc.CreateNode(XmlNodeType.Element, path, "");
					mapCenterNode.AppendChild(yPositionNode);
				}
			}
			yPositionNode.InnerText = m_coord_system->y.ToString();

			XmlNode elevationNode = Module1.GetOrCreateXmlElement(xml_doc, mapCenterNode, "Elevation");
			elevationNode.InnerText = m_coord_system->elevation.ToString();

			XmlNode cameraParamsNode = Module1.GetOrCreateXmlElement(xml_doc, coordSysNode, "CameraParams");
			XmlNode ThetaNode = Module1.GetOrCreateXmlElement(xml_doc, cameraParamsNode, "Theta");
			ThetaNode.InnerText = m_coord_system->theta.ToString();

			XmlNode PhiNode = Module1.GetOrCreateXmlElement(xml_doc, cameraParamsNode, "Phi");
			PhiNode.InnerText = m_coord_system->phi.ToString();

			XmlNode AngleNode = Module1.GetOrCreateXmlElement(xml_doc, cameraParamsNode, "Angle");
			// The Angle element is filled from the native alpha field.
			AngleNode.InnerText = m_coord_system->alpha.ToString();

			xml_doc.Save(xml_path);

			// Load or save errors surface as exceptions, never as false.
			return true;
		}

        private void DestroyCoordSystem()
        {
            ReleaseCoordSystem();
        }

        unsafe ~ManagedCoordSystem()
        {
            Dispose(false);
        }
        /// <summary>
        /// The disposing flag is ignored; the explicit and the finalizer paths release the native
        /// coordinate system the same way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseCoordSystem();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
