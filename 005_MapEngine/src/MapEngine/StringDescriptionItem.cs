/*
 * Name and value pair of strings, as returned by GetTextualDescriptionOfObject.
 */
namespace MapEngine
{
	public class StringDescriptionItem
	{
		public string name;
		public string value;

		public StringDescriptionItem() {}
	}
}
