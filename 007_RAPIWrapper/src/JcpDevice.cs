/*
 * Holds a native device pointer and two static flag values.
 */
using System;

namespace RAPIWrapper
{
	public partial class JcpDevice : IDisposable
	{
		private unsafe mgnCJcpDevice* m_pDev;

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public static uint mud_queue = 0U;

		public static uint mud_usb = 1U;
	}
}
