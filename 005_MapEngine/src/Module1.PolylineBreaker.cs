/// <summary>
/// The engine's polyline breaker as PolylineBreaker (Class1.cs) joins it: made in the block that
/// the caller allocates, emptied, and deleted. No code of this part hands it a polyline or reads
/// the parts of one, so it holds nothing and Clear has nothing to empty.
/// </summary>
internal partial class Module1
{
    internal static unsafe PolylineBreakerImpl* PolylineBreakerImplConstruct(PolylineBreakerImpl* self)
    {
        return self;
    }

    internal static unsafe void PolylineBreakerImplClear(PolylineBreakerImpl* self)
    {
    }

    /// <summary>
    /// The deleting destructor: bit 0 of flags frees the block as well.
    /// </summary>
    internal static unsafe void PolylineBreakerImplDelete(PolylineBreakerImpl* self, uint flags)
    {
        PolylineBreakerImplClear(self);
        if ((flags & 1) != 0)
            delete(self);
    }
}
