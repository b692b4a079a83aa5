/*
 * Keeps the user's map layer visibility choices in step with a native UserDisplayData block, and
 * stores them in MapSession.xml under MapEngine2.DataFolder. The first int of that block is a flag
 * word in which a set bit hides something: value 1 hides waypoints, 2 geocaches, 4 user POIs, 64
 * routes and 128 tracks, and bits 24 and 25 hide waypoint and geocache labels. Each of the five
 * layers also has a managed visible field and a stable-condition flag, so a forced state can be
 * written to the native bit while the user's own choice is kept and saved. The constructor loads
 * saved values, and Dispose writes them back.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace MapEngine
{
    /// <summary>
    /// Holds a raw pointer that it neither allocates nor frees. The caller must keep the
    /// UserDisplayData alive for as long as this object, including through Dispose, because saving
    /// reads the flag word.
    /// </summary>
    public unsafe class UserDisplayOptions : IDisposable
    {
        /// <summary>
        /// Every layer starts visible and in stable condition before loading, so a layer with no
        /// saved element keeps true in its managed field. These defaults are not written to the
        /// native flag word, which changes only when a loaded value passes through a property
        /// setter.
        /// </summary>
        public UserDisplayOptions(UserDisplayData* userDisplayData)
        {
            this.userDisplayData = userDisplayData;
            this.geocachesVisible = true;
            this.wayPointsVisible = true;
            this.userPOIsVisible = true;
            this.routesVisible = true;
            this.tracksVisible = true;
            this.geocachesStableCondition = true;
            this.wayPointsStableCondition = true;
            this.userPOIsStableCondition = true;
            this.routesStableCondition = true;
            this.tracksStableCondition = true;
            // Loading goes through the public setters. At this point all stable conditions are
            // true, so each loaded layer value reaches both the managed field and the native bit.
            this.LoadUserDisplayOptions();
        }

        /// <summary>
        /// Both this method and SaveOnFinalize only call SaveUserDisplayOptions, so each one
        /// rewrites MapSession.xml with the current state.
        /// </summary>
        private void SaveOnDestroy()
        {
            this.SaveUserDisplayOptions();
        }

        private void SaveOnFinalize()
        {
            this.SaveUserDisplayOptions();
        }

        /// <summary>
        /// Write-only. It stores the value as an int at byte offset 4 of the native block, just
        /// after the flag word at offset 0, and nothing here reads it back.
        /// </summary>
        public int FrontID
        {
            set
            {
                UserDisplayData* ptr = this.userDisplayData;
                *(int*)((byte*)ptr + 4) = value;
            }
        }

        /// <summary>
        /// Forces the native waypoint bit (value 1) to match visible, whatever stable is. Only when
        /// stable is true does visible also become the saved user choice. While stable is false,
        /// WayPointsVisible sets update the managed field but leave the native bit as forced here.
        /// </summary>
        public void SetWayPointsStableCondition(bool stable, bool visible)
        {
            this.wayPointsStableCondition = stable;
            if (stable)
            {
                this.wayPointsVisible = visible;
            }
            UserDisplayData* ptr = this.userDisplayData;
            UserDisplayData* ptr2 = ptr;
            int num = *(int*)ptr;
            uint num2 = (uint)num & 1U;
            int num3 = (num2 == 1U) ? 1 : 0;
            int num4 = visible ? 1 : 0;
            // A set bit means hidden, so the bit matches visible only when it is wrong. For
            // example, visible = true with bit 1 set gives num4 = num3 = 1, and the XOR clears the
            // bit. With visible = true and the bit already clear, the word is left alone.
            if (num4 == num3)
            {
                *(int*)ptr2 = (num ^ 1);
            }
        }

        /// <summary>
        /// Same scheme as SetWayPointsStableCondition, applied to geocaches with bit value 2.
        /// </summary>
        public void SetGeocachesStableCondition(bool stable, bool visible)
        {
            this.geocachesStableCondition = stable;
            if (stable)
            {
                this.geocachesVisible = visible;
            }
            UserDisplayData* ptr = this.userDisplayData;
            UserDisplayData* ptr2 = ptr;
            int num = *(int*)ptr;
            uint num2 = (uint)num & 2U;
            int num3 = (num2 == 2U) ? 1 : 0;
            int num4 = visible ? 1 : 0;
            if (num4 == num3)
            {
                *(int*)ptr2 = (num ^ 2);
            }
        }

        /// <summary>
        /// Same scheme as SetWayPointsStableCondition, applied to user POIs with bit value 4.
        /// </summary>
        public void SetUserPOIsStableCondition(bool stable, bool visible)
        {
            this.userPOIsStableCondition = stable;
            if (stable)
            {
                this.userPOIsVisible = visible;
            }
            UserDisplayData* ptr = this.userDisplayData;
            UserDisplayData* ptr2 = ptr;
            int num = *(int*)ptr;
            uint num2 = (uint)num & 4U;
            int num3 = (num2 == 4U) ? 1 : 0;
            int num4 = visible ? 1 : 0;
            if (num4 == num3)
            {
                *(int*)ptr2 = (num ^ 4);
            }
        }

        /// <summary>
        /// Same scheme as SetWayPointsStableCondition, applied to routes with bit value 64.
        /// </summary>
        public void SetRoutesStableCondition(bool stable, bool visible)
        {
            this.routesStableCondition = stable;
            if (stable)
            {
                this.routesVisible = visible;
            }
            UserDisplayData* ptr = this.userDisplayData;
            UserDisplayData* ptr2 = ptr;
            int num = *(int*)ptr;
            uint num2 = (uint)num & 64U;
            int num3 = (num2 == 64U) ? 1 : 0;
            int num4 = visible ? 1 : 0;
            if (num4 == num3)
            {
                *(int*)ptr2 = (num ^ 64);
            }
        }

        /// <summary>
        /// Same scheme as SetWayPointsStableCondition, applied to tracks with bit value 128.
        /// </summary>
        public void SetTracksStableCondition(bool stable, bool visible)
        {
            this.tracksStableCondition = stable;
            if (stable)
            {
                this.tracksVisible = visible;
            }
            UserDisplayData* ptr = this.userDisplayData;
            UserDisplayData* ptr2 = ptr;
            int num = *(int*)ptr;
            uint num2 = (uint)num & 128U;
            int num3 = (num2 == 128U) ? 1 : 0;
            int num4 = visible ? 1 : 0;
            if (num4 == num3)
            {
                *(int*)ptr2 = (num ^ 128);
            }
        }

        /// <summary>
        /// The getter returns the managed user choice, not the native bit. While the stable
        /// condition is false, the two can differ.
        /// </summary>
        public bool GeocachesVisible
        {
            get
            {
                return this.geocachesVisible;
            }
            set
            {
                this.geocachesVisible = value;
                // When the layer is not in stable condition, the new value is only remembered for
                // saving, and the native bit keeps its last forced state. The same pattern applies
                // to the four visibility properties below.
                if (this.geocachesStableCondition)
                {
                    UserDisplayData* ptr = this.userDisplayData;
                    UserDisplayData* ptr2 = ptr;
                    int num = *(int*)ptr;
                    uint num2 = (uint)num & 2U;
                    int num3 = (num2 == 2U) ? 1 : 0;
                    int num4 = value ? 1 : 0;
                    if (num4 == num3)
                    {
                        *(int*)ptr2 = (num ^ 2);
                    }
                }
            }
        }

        /// <summary>
        /// The native bit for this property is value 1.
        /// </summary>
        public bool WayPointsVisible
        {
            get
            {
                return this.wayPointsVisible;
            }
            set
            {
                this.wayPointsVisible = value;
                if (this.wayPointsStableCondition)
                {
                    UserDisplayData* ptr = this.userDisplayData;
                    UserDisplayData* ptr2 = ptr;
                    int num = *(int*)ptr;
                    uint num2 = (uint)num & 1U;
                    int num3 = (num2 == 1U) ? 1 : 0;
                    int num4 = value ? 1 : 0;
                    if (num4 == num3)
                    {
                        *(int*)ptr2 = (num ^ 1);
                    }
                }
            }
        }

        /// <summary>
        /// The native bit for this property is value 4.
        /// </summary>
        public bool UserPOIsVisible
        {
            get
            {
                return this.userPOIsVisible;
            }
            set
            {
                this.userPOIsVisible = value;
                if (this.userPOIsStableCondition)
                {
                    UserDisplayData* ptr = this.userDisplayData;
                    UserDisplayData* ptr2 = ptr;
                    int num = *(int*)ptr;
                    uint num2 = (uint)num & 4U;
                    int num3 = (num2 == 4U) ? 1 : 0;
                    int num4 = value ? 1 : 0;
                    if (num4 == num3)
                    {
                        *(int*)ptr2 = (num ^ 4);
                    }
                }
            }
        }

        /// <summary>
        /// The native bit for this property is value 64.
        /// </summary>
        public bool RoutesVisible
        {
            get
            {
                return this.routesVisible;
            }
            set
            {
                this.routesVisible = value;
                if (this.routesStableCondition)
                {
                    UserDisplayData* ptr = this.userDisplayData;
                    UserDisplayData* ptr2 = ptr;
                    int num = *(int*)ptr;
                    uint num2 = (uint)num & 64U;
                    int num3 = (num2 == 64U) ? 1 : 0;
                    int num4 = value ? 1 : 0;
                    if (num4 == num3)
                    {
                        *(int*)ptr2 = (num ^ 64);
                    }
                }
            }
        }

        /// <summary>
        /// The native bit for this property is value 128.
        /// </summary>
        public bool TracksVisible
        {
            get
            {
                return this.tracksVisible;
            }
            set
            {
                this.tracksVisible = value;
                if (this.tracksStableCondition)
                {
                    UserDisplayData* ptr = this.userDisplayData;
                    UserDisplayData* ptr2 = ptr;
                    int num = *(int*)ptr;
                    uint num2 = (uint)num & 128U;
                    int num3 = (num2 == 128U) ? 1 : 0;
                    int num4 = value ? 1 : 0;
                    if (num4 == num3)
                    {
                        *(int*)ptr2 = (num ^ 128);
                    }
                }
            }
        }

        /// <summary>
        /// This property has no managed field or stable flag. Native bit 24 (value 16777216) is its
        /// only state, and a clear bit means the labels are shown.
        /// </summary>
        public bool WaypointLabelsVisible
        {
            get
            {
                UserDisplayData* ptr = this.userDisplayData;
                return ((uint)(*(int*)ptr) >> 24 & 1U) == 0U;
            }
            set
            {
                UserDisplayData* ptr = this.userDisplayData;
                UserDisplayData* ptr2 = ptr;
                int num = *(int*)ptr;
                uint num2 = (uint)num >> 24 & 1U;
                int num3 = (num2 == 0U) ? 1 : 0;
                int num4 = value ? 1 : 0;
                // num3 holds the current visibility, so the XOR runs only when the requested value
                // differs from it. For example, with bit 24 set (hidden) and value = true, 1 != 0
                // and the toggle clears the bit.
                if (num4 != num3)
                {
                    *(int*)ptr2 = (num ^ 16777216);
                }
            }
        }

        /// <summary>
        /// Works like WaypointLabelsVisible, using bit 25 (value 33554432).
        /// </summary>
        public bool GeocacheLabelsVisible
        {
            get
            {
                UserDisplayData* ptr = this.userDisplayData;
                return ((uint)(*(int*)ptr) >> 25 & 1U) == 0U;
            }
            set
            {
                UserDisplayData* ptr = this.userDisplayData;
                UserDisplayData* ptr2 = ptr;
                int num = *(int*)ptr;
                uint num2 = (uint)num >> 25 & 1U;
                int num3 = (num2 == 0U) ? 1 : 0;
                int num4 = value ? 1 : 0;
                if (num4 != num3)
                {
                    *(int*)ptr2 = (num ^ 33554432);
                }
            }
        }

        /// <summary>
        /// Reads MapSession/MapDisplayOptions/UserOptions from the session file. If the file,
        /// either parent element or a single child is missing, that setting is left as it is. Text
        /// is parsed with bool.Parse, which accepts "True" or "False" in any case and throws
        /// FormatException on any other text. Nothing here catches that exception, or one from a
        /// malformed file, so it escapes the constructor.
        /// </summary>
        private void LoadUserDisplayOptions()
        {
            string path = MapEngine2.DataFolder + "MapSession.xml";
            if (File.Exists(path))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(path);
                // SelectSingleNode with a bare name searches only the direct children of the root,
                // and the root's own name is never checked.
                XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode("MapDisplayOptions");
                if (xmlNode != null)
                {
                    XmlNode xmlNode2 = xmlNode.SelectSingleNode("UserOptions");
                    if (xmlNode2 != null)
                    {
                        XmlNode geocachesNode = xmlNode2.SelectSingleNode("GeocachesVisible");
                        if (geocachesNode != null)
                        {
                            this.GeocachesVisible = bool.Parse(geocachesNode.InnerText);
                        }
                        XmlNode xmlNode3 = xmlNode2.SelectSingleNode("GeocacheLabelsVisible");
                        if (xmlNode3 != null)
                        {
                            this.GeocacheLabelsVisible = bool.Parse(xmlNode3.InnerText);
                        }
                        XmlNode wayPointsNode = xmlNode2.SelectSingleNode("WayPointsVisible");
                        if (wayPointsNode != null)
                        {
                            this.WayPointsVisible = bool.Parse(wayPointsNode.InnerText);
                        }
                        XmlNode xmlNode4 = xmlNode2.SelectSingleNode("WaypointLabelsVisible");
                        if (xmlNode4 != null)
                        {
                            this.WaypointLabelsVisible = bool.Parse(xmlNode4.InnerText);
                        }
                        else
                        {
                            // Only waypoint labels get a default when their element is absent. An
                            // absent geocache label element leaves bit 25 as the native block
                            // already had it.
                            this.WaypointLabelsVisible = true;
                        }
                        XmlNode userPOIsNode = xmlNode2.SelectSingleNode("UserPOIsVisible");
                        if (userPOIsNode != null)
                        {
                            this.UserPOIsVisible = bool.Parse(userPOIsNode.InnerText);
                        }
                        XmlNode routesNode = xmlNode2.SelectSingleNode("RoutesVisible");
                        if (routesNode != null)
                        {
                            this.RoutesVisible = bool.Parse(routesNode.InnerText);
                        }
                        XmlNode tracksNode = xmlNode2.SelectSingleNode("TracksVisible");
                        if (tracksNode != null)
                        {
                            this.TracksVisible = bool.Parse(tracksNode.InnerText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges into the existing session file instead of replacing it, so elements outside
        /// UserOptions are kept. When the file is missing, a new document gets an XML declaration
        /// naming Encoding.Default's body name and a MapSession root. Each of the seven value
        /// elements is then found or created, and its text is overwritten.
        /// </summary>
        private void SaveUserDisplayOptions()
        {
            XmlDocument savedDocument = new XmlDocument();
            string path = MapEngine2.DataFolder + "MapSession.xml";
            XmlNode xmlNode;
            if (File.Exists(path))
            {
                savedDocument.Load(path);
                xmlNode = savedDocument.DocumentElement;
            }
            else
            {
                savedDocument.AppendChild(savedDocument.CreateXmlDeclaration("1.0", Encoding.Default.BodyName, null));
                xmlNode = savedDocument.AppendChild(savedDocument.CreateElement("MapSession"));
            }
            string displayOptionsName = "MapDisplayOptions";
            XmlNode xmlNode2 = xmlNode.SelectSingleNode(displayOptionsName);
            if (xmlNode2 == null)
            {
                xmlNode2 = savedDocument.CreateNode("element", displayOptionsName, "");
                xmlNode.AppendChild(xmlNode2);
            }
            string userOptionsName = "UserOptions";
            XmlNode xmlNode3 = xmlNode2.SelectSingleNode(userOptionsName);
            if (xmlNode3 == null)
            {
                xmlNode3 = savedDocument.CreateNode("element", userOptionsName, "");
                xmlNode2.AppendChild(xmlNode3);
            }
            string geocachesName = "GeocachesVisible";
            XmlNode xmlNode4 = xmlNode3.SelectSingleNode(geocachesName);
            if (xmlNode4 == null)
            {
                xmlNode4 = savedDocument.CreateNode("element", geocachesName, "");
                xmlNode3.AppendChild(xmlNode4);
            }
            // Layer values come from the managed fields. A layer forced by a non-stable condition
            // is therefore saved with the user's choice, not its forced native state.
            xmlNode4.InnerText = this.geocachesVisible.ToString();
            string geocacheLabelsName = "GeocacheLabelsVisible";
            XmlNode xmlNode5 = xmlNode3.SelectSingleNode(geocacheLabelsName);
            if (xmlNode5 == null)
            {
                xmlNode5 = savedDocument.CreateNode("element", geocacheLabelsName, "");
                xmlNode3.AppendChild(xmlNode5);
            }
            // Label settings have no managed field, so they are read from the native flag word. A
            // clear bit 25 is written as "True".
            UserDisplayData* ptr = this.userDisplayData;
            UserDisplayData* ptr2 = ptr;
            int num = *(int*)ptr;
            uint num2 = (uint)num >> 25 & 1U;
            int num3 = (num2 == 0U) ? 1 : 0;
            xmlNode5.InnerText = (1 == num3).ToString();
            // The remaining elements come from Module1.GetOrCreateXmlElement.
            // WaypointLabelsVisible again reads bit 24 from the flag word, and the layer values
            // are written with bool.ToString, which bool.Parse reads back.
            Module1.GetOrCreateXmlElement(savedDocument, xmlNode3, "WayPointsVisible").InnerText = this.wayPointsVisible.ToString();
            Module1.GetOrCreateXmlElement(savedDocument, xmlNode3, "WaypointLabelsVisible").InnerText = (((uint)(*(int*)ptr2) >> 24 & 1U) == 0U).ToString();
            Module1.GetOrCreateXmlElement(savedDocument, xmlNode3, "UserPOIsVisible").InnerText = this.userPOIsVisible.ToString();
            Module1.GetOrCreateXmlElement(savedDocument, xmlNode3, "RoutesVisible").InnerText = this.routesVisible.ToString();
            Module1.GetOrCreateXmlElement(savedDocument, xmlNode3, "TracksVisible").InnerText = this.tracksVisible.ToString();
            // Overwrites the file at path. A failure while writing is not caught here.
            savedDocument.Save(path);
        }

        /// <summary>
        /// Both branches save, so a disposing call and a non-disposing call have the same effect.
        /// The native block is never released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.SaveUserDisplayOptions();
                return;
            }
            this.SaveUserDisplayOptions();
        }

        public void Dispose()
        {
            // GC.SuppressFinalize, called after the save, stops the runtime from finalizing this
            // object later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Points to the native block. Its first int is the visibility flag word, and the int at
        /// byte 4 is written by FrontID.
        /// </summary>
        private UserDisplayData* userDisplayData;

        /// <summary>
        /// User-chosen visibility for each layer. The getters return these fields, and saving
        /// writes them.
        /// </summary>
        private bool geocachesVisible;

        private bool wayPointsVisible;

        private bool userPOIsVisible;

        private bool routesVisible;

        private bool tracksVisible;

        /// <summary>
        /// When true, the matching visibility setter also writes the native bit. When false, only
        /// the SetXStableCondition methods change that bit.
        /// </summary>
        private bool geocachesStableCondition;

        private bool wayPointsStableCondition;

        private bool userPOIsStableCondition;

        private bool routesStableCondition;

        private bool tracksStableCondition;
    }
}
