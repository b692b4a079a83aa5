/*
 * Base for typed filters: it passes typeof(T), a pelneRaObjectBaseRoot subtype, to
 * pelneRaFilterBase.
 */
namespace NavigationData;

public abstract class pelneRaFilter<T> : pelneRaFilterBase where T : pelneRaObjectBaseRoot
{
	public pelneRaFilter()
		: base(typeof(T))
	{
	}
}
