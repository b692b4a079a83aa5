// Stand-in for the desktop's remote API library that reaches a Windows CE unit over USB.
// The unit is a folder named by the environment variable RAPI_UNIT_DIR: a device path such as
// \HDD\MAP_DATA\x.mgi is the file HDD/MAP_DATA/x.mgi in it, and a member of a map image
// (x.mgi:cvg_map.msf) is the file of that name beside the image. No folder: no unit connected.
// Compiled into RAPIWrapper in place of the native library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal static class RemoteApi
{
    private const uint InvalidHandle = 0xFFFFFFFF;
    private const uint ErrorFileNotFound = 2, ErrorInvalidHandle = 6, ErrorReadFault = 30, ErrorDeviceNotConnected = 1167;

    private static readonly Dictionary<uint, FileStream> files = new Dictionary<uint, FileStream>();
    private static uint nextHandle = 1;
    private static uint lastError;

    private static string UnitFolder
    {
        get
        {
            string dir = Environment.GetEnvironmentVariable("RAPI_UNIT_DIR");
            return !string.IsNullOrEmpty(dir) && Directory.Exists(dir) ? dir : null;
        }
    }

    /// <summary>0 when the unit is connected, else E_FAIL with the reason in CeGetLastError.</summary>
    public static int CeRapiInitEx()
    {
        if (UnitFolder != null)
            return 0;
        lastError = ErrorDeviceNotConnected;
        return unchecked((int)0x80004005);
    }

    public static int CeRapiUninit()
    {
        return 0;
    }

    public static uint CeGetLastError()
    {
        return lastError;
    }

    /// <summary>The device paths of the files matching a pattern such as \HDD\MAP_DATA\*.mgi.</summary>
    public static string[] CeFindAllFiles(string pattern)
    {
        string unit = UnitFolder;
        int slash = pattern.LastIndexOf('\\');
        string dir = unit == null ? null : Path.Combine(unit, pattern.Substring(0, slash + 1).Replace('\\', '/').TrimStart('/'));
        if (dir == null || !Directory.Exists(dir))
            return new string[0];
        string[] found = Directory.GetFiles(dir, pattern.Substring(slash + 1));
        for (int i = 0; i < found.Length; i++)
            found[i] = pattern.Substring(0, slash + 1) + Path.GetFileName(found[i]);
        return found;
    }

    /// <summary>access, share and mode are FileAccess, FileShare and FileMode values.</summary>
    public static uint CeCreateFile(string devicePath, uint access, uint share, uint mode, uint options)
    {
        string unit = UnitFolder;
        if (unit == null)
        {
            lastError = ErrorDeviceNotConnected;
            return InvalidHandle;
        }
        string path = Path.Combine(unit, devicePath.Replace('\\', '/').TrimStart('/'));
        int member = Path.GetFileName(path).IndexOf(':');
        // A member lives only inside an existing image.
        if (member > 0 && !File.Exists(path.Substring(0, path.Length - Path.GetFileName(path).Length + member)))
        {
            lastError = ErrorFileNotFound;
            return InvalidHandle;
        }
        try
        {
            FileStream stream = new FileStream(path, (FileMode)mode, (FileAccess)access, (FileShare)share);
            lock (files)
            {
                files[nextHandle] = stream;
                return nextHandle++;
            }
        }
        catch (IOException)
        {
            lastError = ErrorFileNotFound;
        }
        return InvalidHandle;
    }

    public static bool CeReadFile(uint handle, IntPtr buffer, uint size, out uint read)
    {
        read = 0;
        FileStream stream;
        lock (files)
        {
            if (!files.TryGetValue(handle, out stream))
            {
                lastError = ErrorInvalidHandle;
                return false;
            }
        }
        byte[] data = new byte[size];
        try
        {
            read = (uint)stream.Read(data, 0, data.Length);
        }
        catch (IOException)
        {
            lastError = ErrorReadFault;
            return false;
        }
        Marshal.Copy(data, 0, buffer, (int)read);
        return true;
    }

    public static bool CeCloseHandle(uint handle)
    {
        FileStream stream;
        lock (files)
        {
            if (!files.TryGetValue(handle, out stream))
            {
                lastError = ErrorInvalidHandle;
                return false;
            }
            files.Remove(handle);
        }
        stream.Dispose();
        return true;
    }
}
