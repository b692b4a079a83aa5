/*
 * Mutable holder for a raw native CMapObject pointer, which starts null.
 */
namespace MapEngine
{
	public class MapObjectWrap
	{
		public unsafe CMapObject* data;

		public MapObjectWrap() {}
	}
}
