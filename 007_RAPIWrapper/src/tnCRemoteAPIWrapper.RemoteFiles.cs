using System;
using System.IO;
using System.Runtime.InteropServices;

namespace RAPIWrapper
{
	public partial class tnCRemoteAPIWrapper
	{
		public unsafe tnCRemoteAPIWrapper()
		{
			this.m_pRapi = (mgnCRemoteAPI*)Marshal.AllocHGlobal(sizeof(mgnCCommAPI)).ToPointer();
			((mgnCCommAPI*)this.m_pRapi)->m_connected = 0;
			this.m_conversion = new Conversion();
		}

		/// <summary>
		/// 0 when the unit is found; otherwise GetLastError tells why (5: the port is busy).
		/// </summary>
		public int RapiInitEx()
		{
			return RemoteApi.CeRapiInitEx();
		}

		public void RapiUninit()
		{
			RemoteApi.CeRapiUninit();
		}

		public uint GetLastError()
		{
			return RemoteApi.CeGetLastError();
		}

		/// <summary>
		/// Opens a file on the unit; returns invalid_nandle_value when it can't be opened.
		/// </summary>
		public uint CreateFileA(string p_lpFileName, FileAccess p_access, FileShare p_share, FileMode p_mode, FileOptions p_options)
		{
			return this.CreateFileA(p_lpFileName, (uint)p_access, (uint)p_share, (uint)p_mode, (uint)p_options);
		}

		/// <summary>
		/// The same with the FileAccess, FileShare, FileMode and FileOptions values as numbers.
		/// </summary>
		public uint CreateFileA(string p_lpFileName, uint p_access, uint p_share, uint p_mode, uint p_options)
		{
			return RemoteApi.CeCreateFile(p_lpFileName, p_access, p_share, p_mode, p_options);
		}

		/// <summary>
		/// Reads up to p_size bytes into the buffer p_buffer points to; true with nothing read is
		/// the end of the file.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ReadFile(uint p_hFile, ref IntPtr p_buffer, uint p_size, ref uint p_read)
		{
			return RemoteApi.CeReadFile(p_hFile, p_buffer, p_size, out p_read);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CloseHandle(uint p_hFile)
		{
			return RemoteApi.CeCloseHandle(p_hFile);
		}

		/// <summary>
		/// The device paths of the files that match a pattern such as \HDD\MAP_DATA\*.mgi.
		/// </summary>
		public string[] FindAllFiles(string p_pattern)
		{
			return RemoteApi.CeFindAllFiles(p_pattern);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			if (this.m_pRapi != null)
			{
				Module1.mgnCRemoteAPI_CloseConnection((mgnCCommAPI*)this.m_pRapi);
				Marshal.FreeHGlobal((IntPtr)this.m_pRapi);
				this.m_pRapi = null;
			}
			if (t)
			{
				this.m_conversion.Dispose();
			}
		}
	}
}
