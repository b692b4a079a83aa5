/*
 * Public root wrapper that hands the native root pointer straight to RootHandle.
 */
#nullable enable

namespace NavigationData;

public class pelneRaRoot : RootHandle
{
	public unsafe pelneRaRoot(belnotiaCUdsRoot *Root)
		: base(Root)
	{
	}
}
