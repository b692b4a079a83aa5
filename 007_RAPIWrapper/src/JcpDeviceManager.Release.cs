using System;
using System.Runtime.InteropServices;

namespace RAPIWrapper
{
	public partial class JcpDeviceManager
	{
		/// <summary>
		/// Frees the native device manager once; later calls find nothing to free.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			if (this.m_pJcpMgr != null)
			{
				Marshal.FreeHGlobal((IntPtr)this.m_pJcpMgr);
				this.m_pJcpMgr = null;
			}
		}
	}
}
