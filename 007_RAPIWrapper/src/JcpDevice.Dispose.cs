/*
 * Frees the native device block once and nulls the pointer, so a repeated Dispose frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace RAPIWrapper
{
	public partial class JcpDevice
	{
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			if (this.m_pDev != null)
			{
				Marshal.FreeHGlobal((IntPtr)this.m_pDev);
				this.m_pDev = null;
			}
		}
	}
}
