/*
 * Holds a native contact collection in m_pColl. Create builds it from a context and an optional
 * query, ResetEnum rewinds it, Next advances it, and Dispose releases it. ResetEnum and Next
 * expect Create to have run.
 */
using System;

namespace NavigationData
{

public partial class ContactListBase : IDisposable
{
    protected unsafe CollectionSlot04* m_pColl;

    private void Destroy()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (m_pColl != null)
        {
            CollectionSlot04* coll = m_pColl;
            if (coll != null)
            {
                Module1.DestroyEiObject(coll, 1u);
            }
            // Resetting to null means repeated Dispose calls destroy the collection only once.
            m_pColl = null;
        }
    }

    /// <summary>
    /// Assigning m_pColl inside the call, ahead of InitContactCollection, keeps a partly built
    /// collection reachable if init throws.
    /// </summary>
    public unsafe void Create(pelneRaContextBase ctxt, pelneRaQuery query)
    {
        // The native context pointer is read from one pointer past the start of the context's UDS
        // block.
        Module1.InitContactCollection(m_pColl = Module1.New<CollectionSlot04>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*)query.UDS());
    }

    public unsafe void Create(pelneRaContextBase ctxt)
    {
        // Same as the query overload but with a null query; the pointer-sized offset is 8 bytes in
        // 64-bit processes.
        Module1.InitContactCollection(m_pColl = Module1.New<CollectionSlot04>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), null);
    }

    public unsafe void ResetEnum()
    {
        Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)m_pColl);
    }

    public unsafe bool Next()
    {
        // Only a result of exactly 0 yields true; negative results also reach manageUDSException,
        // and positive ones just yield false.
        int result = Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)m_pColl);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
        return result == 0;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
