/*
 * Turns managed strings into ANSI or UTF-16 buffers allocated with CoTaskMem and returns raw
 * pointers for native calls. The field keeps the latest buffer, which Dispose(true) frees before
 * setting the field back to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace RAPIWrapper
{
	internal class Conversion : IDisposable
	{
		protected IntPtr aString;

		public Conversion()
		{
			this.aString = IntPtr.Zero;
		}

		public unsafe sbyte* ConvertStringTomgnS08_t(string StringToConvert)
		{
			IntPtr ptr = Marshal.StringToCoTaskMemAnsi(StringToConvert);
			this.aString = ptr;
			return (sbyte*)this.aString.ToPointer();
		}

		public unsafe ushort* ConvertStringToLPCWSTR(string StringToConvert)
		{
			IntPtr ptr = Marshal.StringToCoTaskMemUni(StringToConvert);
			this.aString = ptr;
			return (ushort*)this.aString.ToPointer();
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			if (t)
			{
				// The null check makes a second Dispose do nothing, because the first one already
				// set the field to zero.
				if (this.aString.ToPointer() != null)
				{
					Marshal.FreeCoTaskMem(this.aString);
					this.aString = IntPtr.Zero;
				}
				return;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
