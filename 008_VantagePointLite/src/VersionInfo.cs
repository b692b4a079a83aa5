/*
 * Holds a four-part version number and puts two such numbers in order. The values are set directly
 * or read from an XML document. For the XML case, each of Major, Minor, Internal and Build is
 * looked up on its own: the FirmwarePackage version element is used when it exists, and the
 * Application one otherwise. Compare checks the parts from most to least significant, and the <
 * and > operators are built on its result.
 */
using System;
using System.Xml;

namespace VantagePointLite
{
    // store application version info
    public class VersionInfo
    {
        /// <summary>
        /// These fields are public and mutable, and they start at 0. The XML constructor leaves a
        /// part at 0 when its element is missing or its text is empty.
        /// </summary>
        public int Major;
        public int Minor;
        public int Internal;
        public int Build;

        // set values manually
        public VersionInfo(int Major, int Minor, int Internal, int Build)
        {
            this.Major = Major;
            this.Minor = Minor;
            this.Internal = Internal;
            this.Build = Build;
        }

        // read values from XML document this way: in Firmware if present, otherwise from Application
        public VersionInfo(XmlDocument GUID, bool update)
        {
            // read firmware version info if present
            string firmware = "/ValnotixGPS/FirmwarePackage/Version/";
            // The fallback happens separately for each part, so one result can mix sources. For
            // example, Major can come from the firmware path while Minor comes from the
            // application path when the firmware element has no Minor.
            string app = "/ValnotixGPS/Application/Version/";
            // Major
            XmlNode node = GUID.SelectSingleNode(firmware + "Major");
            if (node == null)
            {
                // read from Application
                node = GUID.SelectSingleNode(app + "Major");
            }
            try
            {
                if (node != null && node.InnerText.Length > 0)
                {
                    // Int32.Parse throws on text such as "1.2" or "99999999999". The catch below
                    // then sets the part to 0 instead of letting the constructor fail.
                    Major = Int32.Parse(node.InnerText);
                }
            }
            catch
            {
                Major = 0;
            }
            // Minor
            node = GUID.SelectSingleNode(firmware + "Minor");
            if (node == null)
            {
                // read from Application
                node = GUID.SelectSingleNode(app + "Minor");
            }
            try
            {
                if (node != null && node.InnerText.Length > 0)
                {
                    Minor = Int32.Parse(node.InnerText);
                }
            }
            catch
            {
                Minor = 0;
            }
            // Internal
            node = GUID.SelectSingleNode(firmware + "Internal");
            if (node == null)
            {
                // read from Application
                node = GUID.SelectSingleNode(app + "Internal");
            }
            try
            {
                if (node != null && node.InnerText.Length > 0)
                {
                    Internal = Int32.Parse(node.InnerText);
                }
            }
            catch
            {
                Internal = 0;
            }
            // Build
            node = GUID.SelectSingleNode(firmware + "Build");
            if (node == null)
            {
                // read from Application
                node = GUID.SelectSingleNode(app + "Build");
            }
            try
            {
                if (node != null && node.InnerText.Length > 0)
                {
                    Build = Int32.Parse(node.InnerText);
                }
            }
            catch
            {
                Build = 0;
            }
        }

        // returns 1 if this > other, -1 if this < other, 0 if this == other
        public int Compare(VersionInfo other)
        {
            // Major
            if (this.Major < other.Major) return -1;
            if (this.Major > other.Major) return 1;
            // Minor
            if (this.Minor < other.Minor) return -1;
            if (this.Minor > other.Minor) return 1;
            // Internal
            if (this.Internal < other.Internal) return -1;
            if (this.Internal > other.Internal) return 1;
            // Build
            if (this.Build < other.Build) return -1;
            if (this.Build > other.Build) return 1;
            // equality
            return 0;
        }

        // <
        public static bool operator <(VersionInfo a, VersionInfo b)
        {
            // If a is null, the call throws NullReferenceException. If b is null, Compare throws
            // when it reads other.Major.
            return (a.Compare(b) < 0);
        }

        // >
        public static bool operator >(VersionInfo a, VersionInfo b)
        {
            return (a.Compare(b) > 0);
        }

        // check whether the version is equal to 0.0.0.0
        public bool IsZero()
        {
            // This also returns true when every part was missing, empty or unparsable in the XML
            // constructor, since each of those cases leaves the part at 0.
            return (Major == 0 && Minor == 0 && Internal == 0 && Build == 0);
        }
    } // class VersionInfo
}
