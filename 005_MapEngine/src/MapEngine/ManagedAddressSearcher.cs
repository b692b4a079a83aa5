using System;
using System.Collections.Generic;

namespace MapEngine
{
    /// <summary>Searches the addresses of the session's maps: streets, and POIs by their address.</summary>
    public class ManagedAddressSearcher
    {
        private unsafe CMapSession* m_session;
        private MapsInfoManager m_info_man;
        private List<IntPtr> m_results = new List<IntPtr>();

        public unsafe ManagedAddressSearcher(CMapSession* session, MapsInfoManager info_man)
        {
            m_session = session;
            m_info_man = info_man;
        }

        /// <summary>A street name, whole when is_exact, else its start; true when something is found.</summary>
        public unsafe bool SearchByString(string text, bool is_exact, int max_results)
        {
            m_results = m_session->SearchAddresses(null, text, null, null, null, is_exact, max_results);
            return m_results.Count > 0;
        }

        /// <summary>Every part given must match the start of the address's part.</summary>
        public unsafe bool SearchByAddressParts(string house, string street, string city, string state, string zip, int max_results)
        {
            m_results = m_session->SearchAddresses(house, street, city, state, zip, false, max_results);
            return m_results.Count > 0;
        }

        public uint GetResultCount()
        {
            return (uint)m_results.Count;
        }

        public unsafe SFullAddress GetAddress(int index)
        {
            string[] parts = ((CMapObject*)m_results[index])->GetAddress();
            SFullAddress address = new SFullAddress();
            address.house = parts[0];
            address.street = parts[1];
            address.city = parts[2];
            address.state = parts[3];
            address.zip = parts[4];
            return address;
        }

        /// <summary>A point of the street, or the POI.</summary>
        public unsafe MPoint GetSearchPoint(int index)
        {
            System.Drawing.PointF p = ((CMapObject*)m_results[index])->GetPoint();
            return new MPoint(p.X, p.Y);
        }
    }
}
