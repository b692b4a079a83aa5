/*
 * Lets the GeoCacheAttributeListBase collection be walked as an IEnumerator. Reset goes through
 * ResetEnum, MoveNext through Next, and Current through Get. Both context constructors call Create
 * and dispose of the object if it throws, so the allocated slot is not left behind.
 */
using System.Collections;

namespace NavigationData
{
public partial class belnotiaCUdsGeoCacheAttributeList : GeoCacheAttributeListBase, IEnumerable, IEnumerator
{
    public belnotiaCUdsGeoCacheAttributeList(pelneRaContextBase ctxt, pelneRaQuery query) : base()
    {
        // Create stores the slot in m_pColl before initializing it, so on an exception success
        // stays false and Dispose(true) releases it before the exception moves on.
        bool success = false;
        try
        {
            Create(ctxt, query);
            success = true;
        }
        finally
        {
            if (!success)
            {
                Dispose(true);
            }
        }
    }

    public belnotiaCUdsGeoCacheAttributeList(pelneRaContextBase ctxt) : base()
    {
        bool success = false;
        try
        {
            Create(ctxt);
            success = true;
        }
        finally
        {
            if (!success)
            {
                Dispose(true);
            }
        }
    }

    public unsafe belnotiaCUdsGeoCacheAttributeList(CollectionSlot09* coll) : base(coll)
    {
    }

    public belnotiaCUdsGeoCacheAttributeList() : base()
    {
    }

    public virtual void Reset()
    {
		ResetEnum();
    }

    public virtual bool MoveNext()
    {
        bool bRes = Next();
        return bRes;
    }

    public virtual object Current
    {
        get
        {
            object o = Get();
            return o;
        }
    }
}
}
