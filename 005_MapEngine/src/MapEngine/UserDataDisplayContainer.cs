/*
 * Holds cached user objects and a native display record, draws the objects whose kind is not
 * hidden, and finds those near a screen point. IsShown turns an object's type into a flag bit of
 * the record, and Points turns the object into longitude-latitude pairs; Draw and FindObjects both
 * go through these two. The record keeps a weak handle back to this container, so native code
 * holding the record can reach the container through FromNative.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MapEngine
{
    /// <summary>
    /// The user data shown on the maps. Its native record holds the display flags (a set bit
    /// hides a kind: 1 waypoints, 2 geocaches, 4 user POIs, 64 routes, 128 tracks), the front
    /// object id that UserDisplayOptions writes, and the way back to this container.
    /// </summary>
    public class UserDataDisplayContainer
    {
        private unsafe UserDisplayData* m_user_data;
        private List<UDSCachedData> m_objects = new List<UDSCachedData>();

        public unsafe UserDataDisplayContainer()
        {
            // AllocHGlobal does not zero memory, so the record is overwritten with a default value
            // before any field is set.
            m_user_data = (UserDisplayData*)Marshal.AllocHGlobal(sizeof(UserDisplayData));
            *m_user_data = new UserDisplayData();
            // The weak handle does not keep the container alive; once the container is collected,
            // FromNative returns null.
            m_user_data->container = GCHandle.ToIntPtr(GCHandle.Alloc(this, GCHandleType.Weak));
        }

        internal static unsafe UserDataDisplayContainer FromNative(UserDisplayData* user_data)
        {
            return (UserDataDisplayContainer)GCHandle.FromIntPtr(user_data->container).Target;
        }

        public unsafe UserDisplayData* GetNativeObject()
        {
            return m_user_data;
        }

        public void Add(UDSCachedData data)
        {
            m_objects.Add(data);
        }

        public void Clear()
        {
            m_objects.Clear();
        }

        private unsafe bool IsShown(UDSCachedData data)
        {
            // The numeric UDSType indexes this table. Value 3 is hidden by bit 64, so flags of 64
            // hide it while flags of 1 do not; values of 5 or more are never shown.
            int[] hidden_bits = { 1, 2, 4, 64, 128 };
            return (int)data.UDSType < hidden_bits.Length && (m_user_data->flags & hidden_bits[(int)data.UDSType]) == 0;
        }

        private static List<PointF> Points(UDSCachedData data)
        {
            List<PointF> points = new List<PointF>();
            // Routes and tracks yield no points until their geometry is loaded, so until then they
            // are neither drawn nor found.
            if (data is WaypointCachedData)
                points.Add(new PointF((float)((WaypointCachedData)data).Longitude, (float)((WaypointCachedData)data).Latitude));
            else if (data is GeocacheCachedData)
                points.Add(new PointF((float)((GeocacheCachedData)data).Longitude, (float)((GeocacheCachedData)data).Latitude));
            else if (data is UserPOICachedData)
                points.Add(new PointF((float)((UserPOICachedData)data).Longitude, (float)((UserPOICachedData)data).Latitude));
            else if (data is RouteCachedData && data.IsGeometryLoaded)
                ((RouteCachedData)data).Points.ForEach(p => points.Add(new PointF((float)p.lon, (float)p.lat)));
            else if (data is TrackCachedData && data.IsGeometryLoaded)
                ((TrackCachedData)data).Points.ForEach(p => points.Add(new PointF((float)p.lon, (float)p.lat)));
            return points;
        }

        /// <summary>Draws the shown objects onto the device's render target: points as squares, routes and tracks as lines.</summary>
        internal unsafe void Draw(CoordinateSystemBase* cs, IDirect3DDevice9* device)
        {
            foreach (UDSCachedData data in m_objects)
            {
                if (!IsShown(data))
                    continue;
                PointF[] screen = Points(data).ConvertAll(p => cs->ToScreen(p.X, p.Y)).ToArray();
                // A point at screen (100, 50) becomes a line from (96, 50) to (104, 50) drawn 8
                // wide, which fills an 8 by 8 square around the point.
                if (screen.Length > 1)
                    device->DrawLines(screen, data.UDSType == UserDataType.Route ? Color.Purple : Color.Orange);
                else if (screen.Length == 1)
                    device->DrawLines(new[] { new PointF(screen[0].X - 4, screen[0].Y), new PointF(screen[0].X + 4, screen[0].Y) }, Color.Blue, 8);
            }
        }

        /// <summary>The shown objects within radius pixels of a screen point, nearest first.</summary>
        internal unsafe List<UserObjectDesc> FindObjects(CoordinateSystemBase* cs, Point point, double radius)
        {
            List<KeyValuePair<double, UserObjectDesc>> found = new List<KeyValuePair<double, UserObjectDesc>>();
            foreach (UDSCachedData data in m_objects)
            {
                // best stays at double.MaxValue for an object without points, so that object never
                // passes the radius test.
                double best = double.MaxValue;
                foreach (PointF p in Points(data))
                {
                    PointF s = cs->ToScreen(p.X, p.Y);
                    best = Math.Min(best, Math.Sqrt((s.X - point.X) * (s.X - point.X) + (s.Y - point.Y) * (s.Y - point.Y)));
                }
                if (IsShown(data) && best <= radius)
                    found.Add(new KeyValuePair<double, UserObjectDesc>(best, new UserObjectDesc(data.ID, data.UDSType, data.Origin)));
            }
            // Sorting by distance puts the nearest first. List.Sort is not stable, so objects at
            // equal distance may come back in any order.
            found.Sort((a, b) => a.Key.CompareTo(b.Key));
            return found.ConvertAll(f => f.Value);
        }
    }

    /// <summary>Display options of the vector maps; the stand-in engine draws one style.</summary>
    public class MapDisplayOptions
    {
    }
}
