/*
 * Wraps a native collection built by CreateTrackPointCollection so that managed code can enumerate
 * it. A constructor allocates the object with Module1.New into m_pColl and fills it from a context
 * and an optional query. MoveNext and Reset drive the native enumerator through Next and
 * ResetEnum, and Current reads through Get. Dispose, or a constructor that fails, destroys the
 * object and sets m_pColl to null.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace NavigationData
{
  public partial class TrackPointListBase : IDisposable
  {
    protected unsafe CollectionSlot24* m_pColl;

    void DisposeManaged()
    {
      this.ReleaseCollection();
    }

    /// <summary>
    /// Destroys the collection and nulls the field, so a second call, such as a repeated Dispose,
    /// finds null and does nothing.
    /// </summary>
    unsafe void ReleaseCollection()
    {
      if (this.m_pColl != null)
      {
        CollectionSlot24* coll = this.m_pColl;
        void* released;
        if (coll != null)
        {
          released = Module1.DestroyFeObject(coll, 1U);
        }
        else
        {
          released = null;
        }

        this.m_pColl = null;
      }
    }

    /// <summary>
    /// m_pColl is assigned before the context and query pointers are read, because C# evaluates
    /// arguments from left to right. If a read throws, the constructor's cleanup can still destroy
    /// the new object.
    /// </summary>
    public unsafe void Create(pelneRaContextBase ctxt, pelneRaQuery query)
    {
      // The native context pointer is read one pointer into the block returned by UDS(), not at
      // its start.
      Module1.CreateTrackPointCollection(this.m_pColl = Module1.New<CollectionSlot24>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*)query.UDS());
    }

    public unsafe void Create(pelneRaContextBase ctxt)
    {
      Module1.CreateTrackPointCollection(this.m_pColl = Module1.New<CollectionSlot24>(), Module1.ReadUdsContextPtr((NativeContext*)((byte*)ctxt.UDS() + sizeof(nint))), (belnotiaBCUdsQuery*)((void*)null));
    }

    public unsafe void ResetEnum()
    {
      Module1.belnotiaBCUdsCollectionRW_ResetEnum((belnotiaBCUdsCollectionRW*)this.m_pColl);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Next()
    {
      // A status of 0 gives true, meaning an item is ready. A positive status gives false and ends
      // the enumeration. A negative status, such as -1, goes to manageUDSException first; if that
      // call returns, the result is also false.
      int num = Module1.belnotiaBCUdsCollectionRW_Next((belnotiaBCUdsCollectionRW*)this.m_pColl);
      if (num < 0)
      {
        Module1.manageUDSException(num);
      }

      bool isOk;
      if (num == 0)
      {
        isOk = true;
      }
      else
      {
        isOk = false;
      }

      bool result = isOk;
      return result;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.DisposeManaged();
        return;
      }
      this.ReleaseCollection();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  public partial class belnotiaCUdsTrackPointList : TrackPointListBase, IEnumerable, IEnumerator
  {
    public belnotiaCUdsTrackPointList(pelneRaContextBase ctxt, pelneRaQuery query)
    {
      // If Create throws, created stays false and the finally block disposes the object before the
      // exception leaves. The native object from New is then not left behind.
      bool created = false;
      try
      {
        this.Create(ctxt, query);
        created = true;
      }
      finally
      {
        if (!created)
        {
          base.Dispose(true);
        }
      }
    }

    public belnotiaCUdsTrackPointList(pelneRaContextBase ctxt)
    {
      bool created = false;
      try
      {
        this.Create(ctxt);
        created = true;
      }
      finally
      {
        if (!created)
        {
          base.Dispose(true);
        }
      }
    }

    public unsafe belnotiaCUdsTrackPointList(CollectionSlot24* coll) : base(coll)
    {
    }

    public belnotiaCUdsTrackPointList()
    {
    }

    public virtual void Reset()
    {
      this.ResetEnum();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      bool moved = this.Next();
      return moved;
    }

    public virtual object Current
    {
      get
      {
        object item = this.Get();
        return item;
      }
    }
  }
}
