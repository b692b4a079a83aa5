using System;
using System.Runtime.InteropServices;

namespace MapEngine
{
    public partial class GPXProcessingWrapper
    {
        ~GPXProcessingWrapper()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees the processor's block; a second call does nothing.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (m_native_processor != null)
            {
                Marshal.FreeHGlobal(new IntPtr(m_native_processor));
                m_native_processor = null;
            }
        }
    }
}
