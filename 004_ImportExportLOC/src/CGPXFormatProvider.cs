using System;
using System.Globalization;


namespace ImportExportLOC
{
	/// <summary>
	/// Format Provider für die Umwandlung von double in GPX Rohdatencode
	/// und zurück
	/// </summary>
	public class CGPXFormatProvider: IFormatProvider
	{
		/// <summary>
		/// Every format request gets invariant number formatting, so a double is always written and
		/// read with '.' as the decimal separator, whatever the machine culture.
		/// </summary>
		public object GetFormat( Type formatType)
		{
			return NumberFormatInfo.InvariantInfo;
		}
	}
}
