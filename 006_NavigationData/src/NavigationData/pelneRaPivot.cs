/*
 * Owns a native pivot pointer, which UDS() exposes to native calls, and frees it through the
 * dispose pattern, either on Dispose or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace NavigationData
{
    public class pelneRaPivot : IDisposable
    {
#pragma warning disable 0414
        private
        unsafe
#pragma warning restore 0414
        belnotiaCUdsPivot* m_pPivot;

        /// <summary>
        /// The pointer starts null, so UDS() returns null for a newly built pivot.
        /// </summary>
        public unsafe pelneRaPivot()
        {
            this.m_pPivot = null;
        }

        /// <summary>
        /// Cleans up the instance.
        /// </summary>
        private void FinalizePivot()
        {
            unmanagedOnly();
        }

        /// <summary>
        /// Resetting the pointer to null after deletion means a second call finds null and deletes
        /// nothing.
        /// </summary>
        unsafe private void unmanagedOnly()
        {
            if (this.m_pPivot != null) Module1.DeletePivot(this.m_pPivot, 1u);
            this.m_pPivot = null;
        }

        /// <summary>
        /// Safe pointer cast to belnotiaCUdsPivot for usage with UDS APIs where an belnotiaCUdsPivot is needed.
        /// </summary>
        public unsafe belnotiaCUdsPivot* UDS()
        {
            return m_pPivot;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            // Both branches end in unmanagedOnly, so disposing and finalizing free the pivot the
            // same way.
            if (b) { FinalizePivot(); }
            else
            {
                unmanagedOnly();
            }
        }

        ~pelneRaPivot() { this.Dispose(false); }

        public void Dispose() { this.Dispose(true); GC.SuppressFinalize(this); }
    }
}
