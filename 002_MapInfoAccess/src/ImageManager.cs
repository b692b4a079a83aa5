/*
 * Reads a map's cvg_map.msf metadata, a text of KEY=VALUE lines, and returns it as a dictionary or
 * an XML description. The data comes either from a remote device through the RAPI wrapper or from
 * mapPath alone. GetImageFileStream yields a stream, ParseFile splits it into trimmed pairs, and
 * MakeDocument maps selected keys onto a ValnotixGPS element tree. MakeDocument returns null when
 * there is no metadata or no identifying key. Remote open and read failures surface as
 * FileProcessingException.
 */
namespace MapInfoAccess {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;
    using RAPIWrapper;

    public partial class ImageManager {
        /// <summary>
        /// Builds the XML from the remote cvg_map.msf entry of mapPath. If GetUnitSerialNo returns
        /// a value, it is appended as a SerialNumber child of the root. A null document skips the
        /// serial lookup.
        /// </summary>
        public static XmlDocument GetImageInfo(string mapPath, tnCRemoteAPIWrapper rapiWrapper) {
            Stream stream = GetImageFileStream(mapPath + ":cvg_map.msf", rapiWrapper);
            Dictionary<string, string> msfDict = stream == null ? null : ParseFile(stream);

            XmlDocument document = MakeDocument(msfDict, Path.GetFileName(mapPath));

            if (document != null) {
                string serialNumber = GetUnitSerialNo(rapiWrapper);

                if (serialNumber != null) {
                    // MakeDocument creates this root in every document it returns, so the lookup
                    // finds it.
                    XmlNode mapInfoNode = document.SelectSingleNode("ValnotixGPS");
                    XmlNode serialNode = document.CreateNode("element", "SerialNumber", "");

                    serialNode.InnerText = serialNumber;
                    mapInfoNode.AppendChild(serialNode);
                }
            }

            return document;
        }

        /// <summary>
        /// Same as the remote overload, but reads from mapPath alone and adds no serial number.
        /// </summary>
        public static XmlDocument GetImageInfo(string mapPath) {
            Stream stream = GetImageFileStream(mapPath);
            Dictionary<string, string> msfDict = stream == null ? null : ParseFile(stream);

            return MakeDocument(msfDict, Path.GetFileName(mapPath));
        }

        /// <summary>
        /// Returns the raw key/value pairs of the remote entry, or null when no stream was
        /// obtained.
        /// </summary>
        public static Dictionary<string, string> GetParsedMSFFile(string mapPath, tnCRemoteAPIWrapper rapiWrapper) {
            Stream stream = GetImageFileStream(mapPath + ":cvg_map.msf", rapiWrapper);

            if (stream == null) {
                return null;
            }

            return ParseFile(stream);
        }

        public static Dictionary<string, string> GetParsedMSFFile(string mapPath) {
            Stream stream = GetImageFileStream(mapPath);

            if (stream == null) {
                return null;
            }

            return ParseFile(stream);
        }

        /// <summary>
        /// Copies the whole remote file into a MemoryStream rewound to position 0. It reads chunks
        /// of up to 98304 bytes through one unmanaged buffer. A successful read reporting zero
        /// bytes marks end of file, and only that path closes the handle and returns. A handle of
        /// uint.MaxValue throws CannotOpen, and a failed ReadFile throws CannotRead.
        /// </summary>
        private static unsafe Stream GetImageFileStream(string mapPath, tnCRemoteAPIWrapper rapiWrapper) {
            uint file = rapiWrapper.CreateFileA(mapPath, 3U, 0U, 4U, 0U);

            if (file == uint.MaxValue) {
                throw new FileProcessingException(ErrorCode.CannotOpen);
            }

            MemoryStream stream = new MemoryStream();
            IntPtr oppElement = Marshal.AllocHGlobal(98304);
            uint length = 0;

            if (rapiWrapper.ReadFile(file, ref oppElement, 98304U, ref length)) {
                do {
                    if (length == 0U) {
                        // Rewinds so that readers start at the first byte, not at the end left by
                        // writing.
                        stream.Seek(0L, SeekOrigin.Begin);
                        Marshal.FreeHGlobal(oppElement);
                        rapiWrapper.CloseHandle(file);
                        return stream;
                    }

                    for (uint i = 0U; i < length; ++i) {
                        // The sbyte-to-byte cast keeps each byte's bit pattern.
                        stream.WriteByte((byte)((sbyte*)oppElement.ToPointer())[(int)i]);
                    }

                    length = 0U;
                }
                while (rapiWrapper.ReadFile(file, ref oppElement, 98304U, ref length));
            }

            Marshal.FreeHGlobal(oppElement);
            throw new FileProcessingException(ErrorCode.CannotRead);
        }

        /// <summary>
        /// Returns null for a null or empty dictionary. Any key that is absent stays an empty
        /// string.
        /// </summary>
        private static XmlDocument MakeDocument(Dictionary<string, string> MSFDict, string mapName) {
            if (MSFDict != null && MSFDict.Count != 0) {
                string str1 = "";
                string str2 = str1;
                string str3 = str1;
                string str4 = str1;
                string str5 = str1;

                if (MSFDict.ContainsKey("PRODUCT_ID")) {
                    str2 = MSFDict["PRODUCT_ID"];
                }

                if (MSFDict.ContainsKey("PRODUCT_VERSION")) {
                    str3 = MSFDict["PRODUCT_VERSION"];
                }

                if (MSFDict.ContainsKey("AGILE_PART_NO")) {
                    str4 = MSFDict["AGILE_PART_NO"];
                }

                if (MSFDict.ContainsKey("BUILD")) {
                    str5 = MSFDict["BUILD"];
                }

                // Runs when PRODUCT_ID or PRODUCT_VERSION is empty. A BUILD of
                // bm_nrbm_namx_0002.00 in any case gets a fixed ID and version 1.0. Otherwise
                // PRODUCT_ID or AGILE_PART_NO must be present, and the version is forced to 1.0.
                // For example, an empty PRODUCT_ID with PRODUCT_VERSION 3.2 gives version 1.0.
                if (str2 == "" || str3 == "") {
                    if (str5.ToLower() == "bm_nrbm_namx_0002.00") {
                        str2 = "2600108";
                        str3 = "1.0";
                    } else {
                        if (!(str2 != "") && !(str4 != "")) {
                            return null;
                        }

                        str3 = "1.0";
                    }
                }

                XmlDocument document = new XmlDocument();

                document.AppendChild((XmlNode)document.CreateXmlDeclaration("1.0", "UTF-8", (string)null));

                XmlNode node1 = document.AppendChild((XmlNode)document.CreateElement("ValnotixGPS"));

                XmlNode newChild = document.CreateNode("element", "ModelName", "");

                newChild.InnerText = mapName;
                node1.AppendChild(newChild);

                // ModelNumber and ID both take PRODUCT_ID.
                XmlNode node2 = document.CreateNode("element", "ModelNumber", "");

                node2.InnerText = str2;
                node1.AppendChild(node2);

                XmlNode node3 = document.CreateNode("element", "ID", "");

                node3.InnerText = str2;
                node1.AppendChild(node3);

                XmlNode node4 = document.CreateNode("element", "AgilePartNo", "");

                node4.InnerText = str4;
                node1.AppendChild(node4);

                XmlNode node5 = document.CreateNode("element", "Application", "");
                XmlNode node6 = document.CreateNode("element", "Version", "");
                // Splits the version at its first dot: 1.0 gives Major 1 and Minor 0, 12.3.4 gives
                // 12 and 3.4, and 7 gives 7 and an empty Minor. A leading dot at index 0 is not
                // split, so .5 stays whole in Major.
                int length = str3.IndexOf('.');
                string str6;

                if (length > 0) {
                    str6 = str3.Substring(0, length);
                } else {
                    str6 = str3;
                }

                string str7;

                if (length > 0) {
                    str7 = str3.Substring(length + 1, str3.Length - length - 1);
                } else {
                    str7 = "";
                }

                XmlNode node7 = document.CreateNode("element", "Major", "");

                node7.InnerText = str6;
                node6.AppendChild(node7);

                XmlNode node8 = document.CreateNode("element", "Minor", "");

                node8.InnerText = str7;
                node6.AppendChild(node8);

                // Internal and Build stay empty; the BUILD key is not written to the document.
                XmlNode node9 = document.CreateNode("element", "Internal", "");

                node6.AppendChild(node9);

                XmlNode node10 = document.CreateNode("element", "Build", "");

                node6.AppendChild(node10);
                node5.AppendChild(node6);
                node1.AppendChild(node5);
                return document;
            }

            return null;
        }

        /// <summary>
        /// Splits each line at its first '=' into a trimmed key and value, so "A = b=c" gives A and
        /// b=c. Lines without '=' are skipped, and empty input gives an empty dictionary.
        /// Dictionary.Add throws ArgumentException on a repeated key.
        /// </summary>
        private static Dictionary<string, string> ParseFile(Stream inFile) {
            if (inFile == null) {
                return null;
            }

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            StreamReader streamReader = new StreamReader(inFile, Encoding.GetEncoding(0));
            string str = streamReader.ReadLine();

            if (str != null) {
                do {
                    int length = str.IndexOf("=");

                    if (length != -1) {
                        string index = str.Substring(0, length).Trim();
                        string str2 = str.Substring(length + 1).Trim();

                        dictionary.Add(index, str2);
                    }

                    str = streamReader.ReadLine();
                }
                while (str != null);
            }

            return dictionary;
        }
    }
}
