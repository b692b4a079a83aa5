/*
 * Holds four unsigned identifiers: map, layer, cell number and number within the cell.
 */
namespace MapEngine
{
	public class ObjDescr
	{
		public uint map_id;
		public uint layer_id;
		public uint cell_number;
		public uint number_in_cell;
		
		public ObjDescr() {}
	}
}
