/*
 * Keeps an ANSI copy of a managed string in a block of unmanaged global memory and frees that
 * block on Dispose or, if Dispose is never called, in the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace MapEngine
{
    class ANSIString : IDisposable
    {
        private IntPtr hGlobal;

        public ANSIString(string str)
        {
            IntPtr hGlobal = Marshal.StringToHGlobalAnsi(str);
            this.hGlobal = hGlobal;
        }

        ~ANSIString()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The block is already freed, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposed)
        {
            if (hGlobal != IntPtr.Zero)
                Marshal.FreeHGlobal(hGlobal);

            // Zeroing the handle makes a second Dispose, or the later finalizer, skip FreeHGlobal.
            hGlobal = IntPtr.Zero;
        }

        static public ANSIString Convert(string str)
        {
            return new ANSIString(str);
        }
    }
}
