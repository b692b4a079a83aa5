/*
 * Copies a managed string into unmanaged memory as a null-terminated UTF-16 buffer and hands it
 * out as a UInt16 pointer. The buffer lives until Dispose or the finalizer runs Free.
 */
using System;
using System.Runtime.InteropServices;

namespace NavigationData
{
    public class belnotiaCStringConverter : IDisposable
    {
        private IntPtr m_ip;
        public belnotiaCStringConverter(String str)
        {
            Assign(str);
        }
        ~belnotiaCStringConverter()
        {
            Free();
        }

        /// <summary>
        /// The pointer is null when no buffer is held, for example after Dispose or when built from
        /// a null string, so it must not be used past disposal.
        /// </summary>
        unsafe public static implicit operator UInt16* (belnotiaCStringConverter str)
        {
            return str.m_ip == IntPtr.Zero ? null : (UInt16*)str.m_ip.ToPointer();
        }
        private void Free()
        {
            if (m_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_ip);
                // Zeroing the handle makes repeated Free calls do nothing.
                m_ip = IntPtr.Zero;
            }
        }
        private void Assign(string str)
        {
            IntPtr ip = Marshal.StringToHGlobalUni(str);
            m_ip = ip;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]Boolean b)
        {
            if (b)
            {
                Free();
            }
            else
            {
                Free();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
