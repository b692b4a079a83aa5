using System;
using System.Runtime.InteropServices;

namespace NavigationData
{
  /// <summary>
  /// Baseclass for managed filters. A subclass performs filtering on the
  /// managed objects it is applied to.
  /// </summary>
  public abstract partial class pelneRaFilterBase : IDisposable
  {
#pragma warning disable 0414
    private unsafe NativeFilterHost* m_pHost;
    /// <summary>
    /// Subclasses decide the FilterStatus for each managed object the filter is applied to.
    /// </summary>
    public abstract FilterStatus ApplyFilter( object o );
#pragma warning restore 0414

    /// <summary>
    /// Cleans up the filter on explicite disposal.
    /// </summary>
    private void FinalizeFilter()
    {
        unmanagedOnly();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
        // Explicit disposal and finalization run the same native cleanup here.
        if (b) { FinalizeFilter(); }
        else
        {
            unmanagedOnly();
        }
    }

    ~pelneRaFilterBase() { this.Dispose(false); }

    /// <summary>
    /// Suppressing finalization after explicit disposal keeps the cleanup from running twice.
    /// </summary>
    public void Dispose() { this.Dispose(true); GC.SuppressFinalize(this); }
  }
}
