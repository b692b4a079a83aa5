namespace MapInfoAccess {
    using System.ComponentModel;
    using System.IO;
    using System.Xml;
    using RAPIWrapper;

    public partial class ImageManager {
        /// <summary>
        /// The unit's GUID document, which holds its serial number.
        /// </summary>
        public const string UnitGUIDPath = @"\HDD\APP_DATA\GUID.xml";

        /// <summary>
        /// The system's text for an error code of the remote link.
        /// </summary>
        public static string GetErrorMessage(uint errorCode) {
            return new Win32Exception((int)errorCode).Message;
        }

        /// <summary>
        /// The SerialNumber of the unit's GUID document; null when the unit has none.
        /// </summary>
        public static string GetUnitSerialNo(tnCRemoteAPIWrapper rapiWrapper) {
            XmlDocument unitGUID = new XmlDocument();

            try {
                unitGUID.Load(GetImageFileStream(UnitGUIDPath, rapiWrapper));
            } catch (FileProcessingException) {
                return null;
            }

            XmlNode serialNode = unitGUID.SelectSingleNode("/ValnotixGPS/SerialNumber");
            return serialNode == null ? null : serialNode.InnerText;
        }

        /// <summary>
        /// Opens the cvg_map.msf member of a map image on the desktop; null when it has none.
        /// </summary>
        private static Stream GetImageFileStream(string mapPath) {
            string memberPath = mapPath + ":cvg_map.msf";

            if (!File.Exists(memberPath)) {
                return null;
            }

            return new MemoryStream(File.ReadAllBytes(memberPath));
        }
    }
}
