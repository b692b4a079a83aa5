/*
 * ManGroupInfo exposes read-only properties over its private fields. ManPoiInMapInfo holds a map's
 * POI category names and their subcategory names, with lookups that treat uint.MaxValue as "no
 * index" and answer null or uint.MaxValue. The constructor fills only the map id and the names, so
 * the mnemonic and record-index arrays start out null and their getters then answer uint.MaxValue.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MapEngine
{
    public class ManGroupInfo
    {

        private bool is_poi_group;
        private bool is_addr_info_present;
        private uint[] ind_lays;
        private string name;
        private uint rec_type_ind;
        private uint records_qty;
	    	
	    public bool IsPOIGroup {
		    // The bool is marshaled as a single byte for native callers.
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return this.is_poi_group; }
	    }
	    public bool IsAddrInfoPresent {
		    [return: MarshalAs(UnmanagedType.U1)]
		    get { return this.is_addr_info_present; }
	    }

	    public string Name {
		    get { return this.name; }
	    }

	    public uint RecTypeInd {
		    get { return this.rec_type_ind; }
	    }

	    public uint RecordsQty {
		    get { return this.records_qty; }
	    }
    }

    public class ManPoiInMapInfo
    {
        public enum EMapType
        {
            EMT_BASE = 0,
            EMT_DET,
            EMT_POI
        }

        private EMapType m_type;

        internal ManPoiInMapInfo(uint map_id, string[] cats_names, string[][] subcat_names)
        {
            m_map_id = map_id;
            m_cats_names = cats_names;
            m_subcat_names = subcat_names;
        }

        private uint m_map_id;
        private uint m_poi_map_id;
        private uint m_poi_group_num;
        private uint m_cats_qty;
        private string[] m_cats_names;
        private uint[] m_cats_mnemonics; 
        private uint[]  m_cats_rec_inds;
        private string[][] m_subcat_names;
        private uint[][] m_subcat_mnemonics;
	
	public uint MapId {
		get { return this.m_map_id; }
	}
	public uint POIMapId {
		get { return this.m_poi_map_id; }
	}

	public uint POIGroupNumber {
		get { return this.m_poi_group_num; }
	}

        public uint POICatsQty {
            // A null name array counts as zero categories.
            get { return this.m_cats_names == null? 0 : (uint)this.m_cats_names.Length; }
        }

        public string GetPOICatName(uint index) 
        {
            // Indexes other than uint.MaxValue are not range-checked, so one past the end throws.
            if (index==uint.MaxValue) 
                return null;
            return this.m_cats_names[(int)index];
        }

        public uint GetPOICatMnemonic(uint index) 
        {
            // If there are three mnemonics, index 5 and index uint.MaxValue both give
            // uint.MaxValue instead of throwing.
            return index == uint.MaxValue ? uint.MaxValue : this.m_cats_mnemonics != null && m_cats_mnemonics.Length > (int)index ? this.m_cats_mnemonics[(int)index] : uint.MaxValue;
        }
        
        public uint GetPOICatRecTypeInd(uint index) 
        {
            // Unlike the mnemonic lookup, there is no length check here, so an index past the end
            // of a non-null array throws.
            return index == uint.MaxValue ? uint.MaxValue : (this.m_cats_rec_inds == null ? uint.MaxValue : m_cats_rec_inds[(int)index]);
        }

        public uint GetSubcatsQty(uint cat_index)
        {
            // A category without a subcategory array counts as having none.
            return this.m_subcat_names == null || this.m_subcat_names[(int)cat_index] == null ? 0 : (uint)this.m_subcat_names[(int)cat_index].Length;
        }

        public string GetPOISubcatName(uint cat_index, uint subcat_index) 
        {
            // The answer is null when either index is uint.MaxValue or the category has no names;
            // a subcategory index past the end throws.
            return cat_index == uint.MaxValue || subcat_index == uint.MaxValue ? null : this.m_subcat_names != null && this.m_subcat_names[(int)cat_index] != null? this.m_subcat_names[(int)cat_index][(int)subcat_index] : null;
        }

        public uint GetPOISubcatMnemonic(uint cat_index, uint subcat_index)
        {
            // Every miss (either index absent, a null array or a short array) falls through to
            // uint.MaxValue.
            if (cat_index!=uint.MaxValue && subcat_index!=uint.MaxValue) 
            {
                uint[][] national_mnemonics = this.m_subcat_mnemonics;
                if (national_mnemonics != null  && (national_mnemonics[(int)cat_index]!=null))
                {
                    uint[] cat_mnemonics = national_mnemonics[(int)cat_index];
                    if (cat_mnemonics.Length>(int)subcat_index)
                        return cat_mnemonics[(int)subcat_index];
                }
            }
            return uint.MaxValue;
        }
    }
}
#pragma warning restore
