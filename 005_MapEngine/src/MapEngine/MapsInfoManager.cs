namespace MapEngine
{
    /// <summary>What the maps of a session hold: their layers and POI categories, by map id.</summary>
    public class MapsInfoManager
    {
        private unsafe CMapSession* m_session;

        public unsafe MapsInfoManager(CMapSession* session)
        {
            m_session = session;
        }

        /// <summary>Null for a map the session does not hold.</summary>
        public unsafe ManPoiInMapInfo GetPOIInfoForMap(uint map_id)
        {
            if (Module1.elk(m_session, map_id) == uint.MaxValue)
                return null;
            return new ManPoiInMapInfo(map_id, m_session->GetPOICatNames(map_id), m_session->GetPOISubcatNames(map_id));
        }

        public unsafe uint GetLayersQtyInMap(uint map_id)
        {
            return Module1.elk(m_session, map_id) == uint.MaxValue ? 0 : m_session->GetLayersQty(map_id);
        }

        /// <summary>Layers are numbered across the maps of the session, in their order.</summary>
        public unsafe uint GetAbsLayNoInMap(uint map_id, uint layer)
        {
            return m_session->GetFirstLayer(map_id) + layer;
        }

        public unsafe string GetLayerNameInMap(uint map_id, uint layer)
        {
            return m_session->GetLayerName(map_id, layer);
        }
    }
}
