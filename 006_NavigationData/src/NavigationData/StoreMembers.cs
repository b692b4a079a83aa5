/*
 * Connects managed store objects to native ones through Module1: contexts, queries, filter bases
 * and network synchronizations each keep one native pointer created in a constructor. A context is
 * paired with an event handler created from the managed instance and its native context. The
 * release helpers delete the native object and then null the field, so a second call does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace NavigationData
{
  public partial class pelneRaContextBase
  {
    public pelneRaContextBase()
    {
    }

    /// <summary>A second context on the store that pUdsContext has open.</summary>
    public unsafe pelneRaContextBase(pelneRaContextBase pUdsContext)
    {
      this.m_pCtxt = Module1.NewContext(Module1.Target(pUdsContext.UDS()));
      // The handler is created after m_pCtxt, because it needs the new native context.
      this.m_pHandler = Module1.NewEventHandler(this, this.m_pCtxt);
    }

    /// <summary>Opens the store that lives in the file strDbName of the folder strCatalog.</summary>
    public unsafe void Open(string strCatalog, string strDbName, string strLayout, int kbBufferPool, int flags, string strPwd, [MarshalAs(UnmanagedType.U1)] bool bRemote, string strHost, string strConn)
    {
      this.unmanagedOnly();
      this.m_pCtxt = Module1.OpenUdsContext(strCatalog, strDbName, bRemote);
      this.m_pHandler = Module1.NewEventHandler(this, this.m_pCtxt);
    }
  }

  public partial class pelneRaQuery
  {
    public unsafe pelneRaQuery()
    {
      this.m_pQuery = Module1.NewQuery();
    }

    public unsafe void GetParameter<T>(string name, ref T val)
    {
      // A stored value whose type does not fit T makes this cast throw.
      val = (T)Module1.GetQueryParameter(this.m_pQuery, name);
    }

    public unsafe void SetParameter<T>(string name, T val)
    {
      Module1.SetQueryParameter(this.m_pQuery, name, val);
    }

    private unsafe void unmanagedOnly()
    {
      // Nulling after the delete turns repeated calls into no-ops.
      if (this.m_pQuery != null)
      {
        Module1.DeleteQuery(this.m_pQuery);
        this.m_pQuery = null;
      }
    }
  }

  public abstract partial class pelneRaFilterBase
  {
    protected unsafe pelneRaFilterBase(Type type)
    {
      this.m_pHost = Module1.CreateFilterHost(this, type);
    }

    /// <summary>
    /// The host writes its native filter into the caller's pointer.
    /// </summary>
    public unsafe void GetFilter(belnotiaCUDSRecordFilter** ppFilter)
    {
      Module1.GetHostFilter(this.m_pHost, ppFilter);
    }

    private unsafe void unmanagedOnly()
    {
      if (this.m_pHost != null)
      {
        Module1.DeleteFilterHost(this.m_pHost);
        this.m_pHost = null;
      }
    }
  }

  public partial class belnotiaCUdsNetSynchronization
  {
    /// <summary>A synchronization of the record types that flags selects (UdsSynchWayPoint | ...).</summary>
    public unsafe belnotiaCUdsNetSynchronization(uint flags)
    {
      // Builds the native block from this instance and flags, then keeps it as m_pNetSynchCtxt.
      this.m_pNetSynchCtxt = (belnotiaCUdsNetSynchCtxt*)Module1.NewBlock(new object[] { this, flags, null, null }, sizeof(nint));
    }

    private unsafe void Free()
    {
      // Same delete-then-null guard as the query release.
      if (this.m_pNetSynchCtxt != null)
      {
        Module1.delete(this.m_pNetSynchCtxt);
        this.m_pNetSynchCtxt = null;
      }
    }
  }

  /// <summary>The synchronization of two stores (UdsStore.cs).</summary>
  internal static class NativeMethods
  {
    public static unsafe bool udsNetSyncStart(belnotiaCUdsSynchCtxt* pSynch, belnotiaCUdsContext* pPc, belnotiaCUdsContext* pUnit)
    {
      return Module1.NetSyncStart(pSynch, pPc, pUnit);
    }

    public static unsafe void udsNetSyncComplete(belnotiaCUdsSynchCtxt* pSynch, bool bCommit)
    {
      Module1.NetSyncComplete(pSynch, bCommit);
    }
  }
}
