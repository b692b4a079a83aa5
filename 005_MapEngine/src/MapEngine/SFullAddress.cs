/*
 * Plain holder for an address's string parts, from house up to country and zip, all initially
 * null.
 */
namespace MapEngine
{
	public class SFullAddress
	{
		public string house;
		public string street;
		public string settlement;
		public string city;
		public string state;
		public string country;
		public string zip;

		public SFullAddress(){}
	}
}
