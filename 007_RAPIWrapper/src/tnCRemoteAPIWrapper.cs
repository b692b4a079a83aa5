/*
 * Wraps a native remote API object. Each method checks that the native pointer is set, converts
 * string arguments to ANSI buffers through the shared Conversion, and forwards to the matching
 * Module1 function.
 */
using System;
using System.Runtime.InteropServices;

namespace RAPIWrapper
{
	public partial class tnCRemoteAPIWrapper : IDisposable
	{
		protected unsafe mgnCRemoteAPI* m_pRapi;

		private unsafe HKEY__* m_hToolBarKey;

		private uint m_dwProgress;

		private Conversion m_conversion;

		public static uint hkey_valnotix_root = 2281701376U;

		/// <summary>
		/// Both sentinels are uint.MaxValue, so they compare equal to each other.
		/// </summary>
		public static uint invalid_nandle_value = uint.MaxValue;

		public static uint InvalidSetFilePointer = uint.MaxValue;

		public unsafe int Initialize(string p_host)
		{
			if (this.m_pRapi == null)
			{
				// With no native object, 1 is returned without calling native code.
				return 1;
			}
			return Module1.mgnCRemoteAPI_Initialize((mgnCCommAPI*)this.m_pRapi, this.m_conversion.ConvertStringTomgnS08_t(p_host));
		}

		public unsafe void Terminate()
		{
			mgnCRemoteAPI* pRapi;
			if ((pRapi = this.m_pRapi) != null)
			{
				Module1.mgnCRemoteAPI_Terminate((mgnCCommAPI*)pRapi);
			}
		}

		public unsafe uint OpenConnection(string p_lpszConnectionString, ref uint p_error)
		{
			if (this.m_pRapi == null)
			{
				// Zero is returned when there is no native object, and p_error is left unchanged.
				return 0U;
			}
			// Pinning p_error gives the native call a stable address, so it can write its error
			// code into the caller's variable.
			fixed (uint* error = &p_error)
			{
				return Module1.mgnCRemoteAPI_OpenConnection((mgnCCommAPI*)this.m_pRapi, this.m_conversion.ConvertStringTomgnS08_t(p_lpszConnectionString), error);
			}
		}

		public unsafe void CloseConnection()
		{
			mgnCRemoteAPI* pRapi;
			if ((pRapi = this.m_pRapi) != null)
			{
				Module1.mgnCRemoteAPI_CloseConnection((mgnCCommAPI*)pRapi);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool BeginFirmwareUpdate(belnotiaFwUpdateType fwUpdateType)
		{
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CommitFirmwareUpdate()
		{
			return true;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public enum MoveMethod : uint
		{
			FileEnd = 2U,
			FileCurrent = 1U,
			FileBegin = 0U
		}
	}
}
