/*
 * Finds a top-level window by its exact title through FindWindowA, brings it to the foreground and
 * shows it, using direct user32 calls.
 */
using System;
using System.Runtime.InteropServices;

namespace MapEngine
{
	public class FileOperationWrapper
	{
		public FileOperationWrapper()
		{
		}

		[DllImport("user32.dll")]
		private static extern IntPtr FindWindowA(IntPtr lpClassName, IntPtr lpWindowName);

		[DllImport("user32.dll")]
		private static extern int SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int IsZoomed(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int IsIconic(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <param name="name">Window title</param>
		public static void SetWindowForeground( string name )
		{
            IntPtr name_ptr = Marshal.StringToHGlobalAnsi(name);
            IntPtr hwnd = FindWindowA(IntPtr.Zero, name_ptr);	// Ascii
            Marshal.FreeHGlobal(name_ptr);
			if( hwnd != IntPtr.Zero )
			{
                SetForegroundWindow(hwnd);
				// A window that is neither maximized nor minimized is shown normally. A maximized
				// or minimized window is shown maximized, so a minimized window comes back
				// maximized.
				if( IsZoomed(hwnd) == 0 && IsIconic(hwnd) == 0 )
                    ShowWindow(hwnd, 1/*SW_SHOWNORMAL*/);
				else
                    ShowWindow(hwnd, 3/*SW_SHOWMAXIMIZED*/);
			}
		}
	}
}
