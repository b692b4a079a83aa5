/*
 * Wraps a native AdventureChainList pointer as a .NET enumerator and adds editing and checkpoint
 * operations. Each operation forwards to a single Module1 function on that pointer. Every
 * status-returning call treats a negative value as an error and hands it to manageUDSException.
 * Dispose frees the native list once, through DestroyEfObject.
 */
using System;
using System.Collections;
namespace NavigationData
{
	public partial class AdventureChainLinkedList : IEnumerator, IEnumerable, IDisposable
	{
		protected unsafe AdventureChainList* m_pList;
		private void OnDispose()
		{
			OnFinalize();
		}
		private unsafe void OnFinalize()
		{
			// The pointer is nulled after release, so repeated Dispose calls free the list at most
			// once.
			if (this.m_pList != null)
			{
				AdventureChainList* pList = this.m_pList;
				void* ptr = (pList != null) ? Module1.DestroyEfObject(pList, 1U) : null;
				this.m_pList = null;
			}
		}
		public virtual unsafe bool MoveNext()
		{
			// Null is passed as the second argument to CompareChainListNode. MoveNext returns true
			// only for status 0 and false for any positive status.
			int num = Module1.CompareChainListNode(this.m_pList, null);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
			return num == 0;
		}
		public virtual unsafe void Reset()
		{
			Module1.belnotiaBCUdsSingleList_Reset((belnotiaBCUdsSingleList*)this.m_pList);
		}
		public unsafe void Insert(belnotiaCUdsAdventureChain obj)
		{
			int num = Module1.FindChainListEntry(this.m_pList, obj.UDS());
			// Only a negative status is acted on. A zero or positive status from
			// FindChainListEntry is discarded, so Insert reports no result.
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
		}
		public unsafe void Delete()
		{
			int num = Module1.CountChainListEntries(this.m_pList);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
		}
		public unsafe bool MoveUp(int N)
		{
			// MoveUp and MoveDown pass N straight to the native call and return true only when it
			// reports status 0.
			int num = Module1.ResizeChainList(this.m_pList, N);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
			return num == 0;
		}
		public unsafe bool MoveDown(int N)
		{
			int num = Module1.TrimChainList(this.m_pList, N);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
			return num == 0;
		}
		public unsafe void PushBack(belnotiaCUdsAdventureChain obj)
		{
			// The third argument is true. PushFront, by contrast, forwards to RemoveChainListEntry
			// with no flag.
			int num = Module1.InsertChainListEntry(this.m_pList, obj.UDS(), true);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
		}
		public unsafe void PushFront(belnotiaCUdsAdventureChain obj)
		{
			int num = Module1.RemoveChainListEntry(this.m_pList, obj.UDS());
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
		}
		public unsafe virtual object Current
		{
			// Each read builds a new belnotiaCUdsAdventureChain wrapper around the pointer from
			// SingleListCurrent, so two reads return distinct managed objects.
			get { return new belnotiaCUdsAdventureChain((global::belnotiaCUdsAdventureChain*)Module1.SingleListCurrent((belnotiaBCUdsSingleList*)this.m_pList)); }
		}
		public unsafe void Checkpoint()
		{
			Module1.belnotiaBCUdsSingleList_Checkpoint((belnotiaBCUdsSingleList*)this.m_pList);
		}
		public unsafe void Confirm()
		{
			// Confirm and Revert each check only for a negative status. Their non-negative results
			// are not returned.
			int num = Module1.ClearChainList(this.m_pList);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
		}
		public unsafe void Revert()
		{
			int num = Module1.GetChainListLength(this.m_pList);
			if (num < 0)
			{
				Module1.manageUDSException(num);
			}
		}
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
				this.OnDispose();
			}
			else
			{
				this.OnFinalize();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
