using Microsoft.Win32;

using RAPIWrapper;

namespace RAPIWrapper
{
	/// <summary>
	/// Consecutive integer codes, listed from highest to lowest, 28677 down to 28672.
	/// </summary>
	public enum formatType : int
	{
		FT_BELNOTIA_DETAIL_MAPDATA	= 28677,
		FT_BELNOTIA_APPDATA			= 28676,
		FT_BELNOTIA_APPFOLDER		= 28675,
		FT_BELNOTIA_USBUPDATE		= 28674,
		FT_BELNOTIA_UDSDATA			= 28673,
		FT_BELNOTIA_MAPDATA			= 28672,
	} ;

	/// <summary>
	/// Zero and one select between the two update kinds.
	/// </summary>
	public enum belnotiaFwUpdateType : int
	{
		fwuOS		= 0,
		fwuSoftware	= 1,
	} ;
};
