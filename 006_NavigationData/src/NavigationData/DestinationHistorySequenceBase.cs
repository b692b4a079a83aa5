/*
 * Wraps a native destination history list held in m_pList and passes it to one Module1 function
 * per operation. Status codes below 0 are sent to manageUDSException; MoveNext, MoveUp and
 * MoveDown also return a bool that is true only for status 0. Reset and Checkpoint go through the
 * generic single-list entry points, and Dispose destroys the list and clears the pointer.
 */
using System;
using System.Collections;

namespace NavigationData
{

public partial class DestinationHistorySequenceBase : IEnumerator, IEnumerable, IDisposable
{
    protected unsafe DestinationHistoryList* m_pList;

    private void Destroy()
    {
        ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (m_pList != null)
        {
            DestinationHistoryList* list = m_pList;
            if (list != null)
            {
                Module1.DestroyEkObject(list, 1u);
            }
            // With m_pList cleared, a further Dispose finds null and destroys nothing.
            m_pList = null;
        }
    }

    public virtual unsafe bool MoveNext()
    {
        // The second argument is null; status 0 returns true and any positive status returns
        // false.
        int result = Module1.CompareDestinationHistoryNode(m_pList, null);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
        return result == 0;
    }

    public virtual unsafe void Reset()
    {
        // m_pList is passed as a belnotiaBCUdsSingleList so the shared list entry point can be
        // used; nothing comes back to the caller.
        Module1.belnotiaBCUdsSingleList_Reset((belnotiaBCUdsSingleList*)m_pList);
    }

    public unsafe void Insert(belnotiaCUdsDestinationHistory obj)
    {
        // Passes the item's native pointer to FindDestinationHistoryEntry; a non-negative status
        // is discarded.
        int result = Module1.FindDestinationHistoryEntry(m_pList, obj.GetNativePointer());
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
    }

    public unsafe void Delete()
    {
        int result = Module1.CountDestinationHistoryEntries(m_pList);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
    }

    public unsafe bool MoveUp(int N)
    {
        // For N = 1 this calls ResizeDestinationHistory(m_pList, 1) and returns true only if that
        // yields 0.
        int result = Module1.ResizeDestinationHistory(m_pList, N);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
        return result == 0;
    }

    public unsafe bool MoveDown(int N)
    {
        int result = Module1.TrimDestinationHistory(m_pList, N);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
        return result == 0;
    }

    public unsafe void PushBack(belnotiaCUdsDestinationHistory obj)
    {
        // The item's native pointer goes in with a third argument of true.
        int result = Module1.InsertDestinationHistoryEntry(m_pList, obj.GetNativePointer(), true);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
    }

    public unsafe void PushFront(belnotiaCUdsDestinationHistory obj)
    {
        int result = Module1.RemoveDestinationHistoryEntry(m_pList, obj.GetNativePointer());
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
    }

    public unsafe void Checkpoint()
    {
        Module1.belnotiaBCUdsSingleList_Checkpoint((belnotiaBCUdsSingleList*)m_pList);
    }

    public unsafe void Confirm()
    {
        // Only a negative status is acted on; Confirm returns nothing, as do Delete and Revert.
        int result = Module1.ClearDestinationHistory(m_pList);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
    }

    public unsafe void Revert()
    {
        int result = Module1.GetDestinationHistoryLength(m_pList);
        if (result < 0)
        {
            Module1.manageUDSException(result);
        }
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
