/*
 * Wraps a native via-point list held in m_pList. Each public method passes m_pList, and where a
 * belnotiaCUdsViaPoint is given its NativeViaPointPointer, to one Module1 function, and it hands
 * any negative return code to manageUDSException. MoveNext, Current and Reset enumerate through
 * the list, with Current and Reset using the single-list functions. Dispose frees the list through
 * DestroyEzObject. The derived class forwards each call to the base and adds MoveUp and MoveDown
 * overloads that pass a step of 1.
 */
using System;
using System.Collections;

namespace NavigationData
{
    public unsafe partial class ViaPointSequenceBase : IEnumerator, IEnumerable, IDisposable
    {
        /// <summary>
        /// Null after ReleaseList. The null check there makes a second Dispose a no-op.
        /// </summary>
        protected ViaPointList* m_pList;

        private void Cleanup()
        {
            ReleaseList();
        }

        private void ReleaseList()
        {
            if (m_pList != null)
            {
                Module1.DestroyEzObject(m_pList, 1u);
                m_pList = null;
            }
        }

        /// <summary>
        /// A negative native result goes to manageUDSException; any other result is ignored.
        /// </summary>
        public void Insert(belnotiaCUdsViaPoint obj)
        {
            int ierr;
            // A null obj throws when NativeViaPointPointer is called, before the native function
            // runs.
            ierr=Module1.FindViaPointEntry(m_pList,obj.NativeViaPointPointer());
            if (ierr < 0) Module1.manageUDSException(ierr);
        }

        public void Delete()
        {
            int ierr;
            // Only the sign of the returned value is used; any value of zero or more is dropped.
            ierr=Module1.CountViaPointEntries(m_pList);
            if (ierr < 0) Module1.manageUDSException(ierr);
        }

        /// <summary>
        /// Returns true only when the native call returns 0. A negative value goes to manageUDSException,
        /// and a positive value returns false.
        /// </summary>
        public bool MoveUp(int N)
        {
            int ierr;
            ierr=Module1.ResizeViaPointList(m_pList,N);
            if (ierr < 0) Module1.manageUDSException(ierr);
            return (ierr==0) ? true:false;
        }

        /// <summary>
        /// Same result mapping as MoveUp: 0 gives true, a negative value goes to manageUDSException, and a
        /// positive value gives false.
        /// </summary>
        public bool MoveDown(int N)
        {
            int ierr;
            ierr=Module1.TrimViaPointList(m_pList,N);
            if (ierr < 0) Module1.manageUDSException(ierr);
            return (ierr==0) ? true:false;
        }

        public void PushBack(belnotiaCUdsViaPoint obj)
        {
            int ierr;
            // The third argument is fixed to true. PushFront calls a different native function
            // that takes no such flag.
            ierr=Module1.InsertViaPointEntry(m_pList,obj.NativeViaPointPointer(),true);
            if (ierr < 0) Module1.manageUDSException(ierr);
        }

        public void PushFront(belnotiaCUdsViaPoint obj)
        {
            int ierr;
            ierr=Module1.RemoveViaPointEntry(m_pList,obj.NativeViaPointPointer());
            if (ierr < 0) Module1.manageUDSException(ierr);
        }

        /// <summary>
        /// Each read builds a new belnotiaCUdsViaPoint around the pointer that SingleListCurrent
        /// returns at that moment, so two reads give two distinct wrapper objects. The cast to
        /// belnotiaBCUdsSingleList* changes only the pointer's type.
        /// </summary>
        public virtual object Current
        {get { return new belnotiaCUdsViaPoint((global::belnotiaCUdsViaPoint*)Module1.SingleListCurrent((belnotiaBCUdsSingleList*)m_pList)); }}

        /// <summary>
        /// Passes null as the second argument to the native call. Native 0 gives true, a negative
        /// value goes to manageUDSException, and a positive value gives false.
        /// </summary>
        public virtual bool MoveNext()
        {
            int ierr;
            ierr=Module1.CompareViaPointNode(m_pList,null);
            if (ierr < 0) Module1.manageUDSException(ierr);
            return (ierr==0) ? true:false;
        }

        public virtual void Reset()
        {
            Module1.belnotiaBCUdsSingleList_Reset((belnotiaBCUdsSingleList*)m_pList);
        }

        public void Checkpoint()
		{
            // No result is checked, so unlike Confirm and Revert, nothing reaches
            // manageUDSException from here.
            Module1.belnotiaBCUdsSingleList_Checkpoint((belnotiaBCUdsSingleList*)m_pList);
		}

		/// <summary>
		/// A negative native result goes to manageUDSException.
		/// </summary>
		public void Confirm()
		{
            int ierr;
			ierr=Module1.ClearViaPointList(m_pList);
			if (ierr < 0) Module1.manageUDSException(ierr);
		}

		public void Revert()
		{
            int ierr;
			// As in Delete, only a negative value has any effect; any other value is discarded.
			ierr=Module1.GetViaPointListLength(m_pList);
			if (ierr < 0) Module1.manageUDSException(ierr);
		}

        /// <summary>
        /// Both branches call ReleaseList, so the flag does not change what is freed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                ReleaseList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

	/// <summary>
	/// belnotiaCUdsViaPointSequence Class
	/// </summary>
	public class belnotiaCUdsViaPointSequence:ViaPointSequenceBase
	{
        /// <summary>
        /// Passes an existing list pointer to the base constructor; nothing is allocated here.
        /// </summary>
        public unsafe belnotiaCUdsViaPointSequence(ViaPointList* lst):base(lst)
		{
            
		}

		public belnotiaCUdsViaPointSequence ():base ()
		{}


        #region overrides of methods an IEnumerator and wanting a strong hathc on the T_type (viapoints)
        /// <summary>
        /// Overrides the virtual base MoveNext, so enumeration through an IEnumerator reference
        /// reaches this method, which returns the base result unchanged.
        /// </summary>
        public override bool MoveNext()
        {
            bool bMove =  base.MoveNext ();
            return bMove;
        }

        /// <summary>
        /// This method and the ones after it hide the base members with the same signature and add
        /// nothing. Calls through either type reach the same native function.
        /// </summary>
        public void Insert(belnotiaCUdsViaPoint obj)
        {
            base.Insert (obj);
        }

        public void PushBack(belnotiaCUdsViaPoint obj)
        {
            base.PushBack (obj);
        }

        public void PushFront(belnotiaCUdsViaPoint obj)
        {
            base.PushFront (obj);
        }

        public void Delete()
        {
            base.Delete();
        }

        public bool MoveUp(int N)
        {
            bool bMove = base.MoveUp (N);
            return bMove;
        }

        /// <summary>
        /// Trace: MoveUp() is MoveUp(1), which passes 1 to ResizeViaPointList; a native return of 0
        /// gives true.
        /// </summary>
        public bool MoveUp()
        {
            bool bMove = base.MoveUp (1);
            return bMove;
        }

        public bool MoveDown(int N)
        {
            bool bMove = base.MoveDown (N);
            return bMove;
        }

        /// <summary>
        /// Equivalent to MoveDown(1), which calls TrimViaPointList with 1.
        /// </summary>
        public bool MoveDown()
        {
            bool bMove = base.MoveDown (1);
            return bMove;
        }

        public void Checkpoint()
        {
            base.Checkpoint ();
        }

        public void Confirm()
        {
            base.Confirm();
        }

        public void Revert()
        {
            base.Revert ();
        }
        #endregion

    }
}
