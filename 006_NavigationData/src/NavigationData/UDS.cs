/*
 * Supplies UDS.Null, a default belnotiaNullVal that pelneRaField converts into a null field.
 */
#nullable enable

namespace NavigationData;

public struct UDS
{
	public static belnotiaNullVal Null
	{
		get
		{
			belnotiaNullVal result = default(belnotiaNullVal);
			return result;
		}
	}
}
