/*
 * Replaces C runtime and Win32 calls with managed equivalents: memory comes from Marshal's HGlobal
 * heap, text conversion uses System.Text.Encoding, and atomic updates use Interlocked. Every block
 * from malloc, calloc, _recalloc or @new ends in FreeHGlobal through free, delete or ght, so those
 * functions must be used in pairs. Failures are raised as exceptions rather than returned as
 * codes. The only exceptions to that are wcscpy_s and a too-small buffer in WideCharToMultiByte.
 * IntervalLength adds a great-circle distance on top of the runtime helpers.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using MapEngine;

/// <summary>
/// The C runtime and Win32 helpers that the code calls, doing their work here, and the distance
/// the engine computed.
/// </summary>
internal partial class Module1
{
    internal static double TimeUnitsPerDay;
    internal static double TimeUnitsPerHour;
    internal static uint thunkInitState;
    internal static bool isWin9x;
    internal static double czo;
    /// <summary>
    /// Static, so it starts null, and CDispMapManager has no fields, so the pointer can be passed
    /// on but not read by member name.
    /// </summary>
    internal static unsafe CDispMapManager* cmk;

    /// <summary>
    /// Length in metres of the great-circle arc between two points given latitude first, on a
    /// sphere of the earth's mean radius.
    /// </summary>
    internal static double IntervalLength(double lat0, double lon0, double lat1, double lon1)
    {
        // Haversine form, where a is the squared half-chord on a unit sphere and 2·asin(√a) is the
        // central angle. For example, lat 0 to 1 with equal longitudes gives a = sin²(0.5°) and an
        // angle of π/180, so the result is earthAverRadius × π/180.
        double toRadians = Math.PI / 180.0;
        double sinLat = Math.Sin((lat1 - lat0) * toRadians / 2.0);
        double sinLon = Math.Sin((lon1 - lon0) * toRadians / 2.0);
        double a = sinLat * sinLat + Math.Cos(lat0 * toRadians) * Math.Cos(lat1 * toRadians) * sinLon * sinLon;
        // Rounding can push √a slightly above 1 for nearly antipodal points, and Asin would then
        // return NaN, so it is clamped.
        return 2.0 * Calculations.earthAverRadius * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));
    }

    internal static unsafe void* malloc(uint size)
    {
        // AllocHGlobal throws OutOfMemoryException instead of returning null, and the bytes are
        // not cleared.
        return Marshal.AllocHGlobal((IntPtr)size).ToPointer();
    }

    internal static unsafe void* calloc(uint count, uint size)
    {
        // Zeroed here one byte at a time because malloc leaves the memory as it finds it.
        byte* memory = (byte*)malloc(count * size);
        for (uint i = 0; i < count * size; ++i)
            memory[i] = 0;
        return memory;
    }

    internal static unsafe void* _recalloc(void* memory, uint count, uint size)
    {
        // A null block takes the calloc path, so a first allocation comes back zeroed.
        if (memory == null)
            return calloc(count, size);
        // The block may move, so only the returned pointer stays valid, and bytes added by growing
        // are not cleared on this path.
        return Marshal.ReAllocHGlobal((IntPtr)memory, (IntPtr)(count * size)).ToPointer();
    }

    internal static unsafe void free(void* memory)
    {
        // Null is ignored, so delete and ght on a null pointer do nothing.
        if (memory != null)
            Marshal.FreeHGlobal((IntPtr)memory);
    }

    /// <summary>
    /// An address kept in a 32-bit slot, as the decompiled code keeps them.
    /// </summary>
    internal static unsafe void free(uint memory)
    {
        free((void*)memory);
    }

    internal static unsafe void* @new(uint size)
    {
        return malloc(size);
    }

    internal static unsafe void delete(void* memory)
    {
        free(memory);
    }

    internal static unsafe void delete(uint memory)
    {
        free(memory);
    }

    /// <summary>
    /// The array form of delete.
    /// </summary>
    internal static unsafe void ght(void* memory)
    {
        free(memory);
    }

    internal static unsafe void ght(uint memory)
    {
        free(memory);
    }

    /// <summary>
    /// The placement form: the memory was not allocated, so nothing is freed.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }

    internal static unsafe int memmove_s(void* dest, uint destSize, void* src, uint count)
    {
        // An oversized count throws, so the 0 returned below always means all count bytes were
        // copied.
        if (count > destSize)
            _invalid_parameter_noinfo();
        Buffer.MemoryCopy(src, dest, destSize, count);
        return 0;
    }

    internal static void _invalid_parameter_noinfo()
    {
        throw new ArgumentException("invalid parameter");
    }

    internal static unsafe int InterlockedIncrement(int* addend)
    {
        // Returns the incremented value, not the old one.
        return Interlocked.Increment(ref *addend);
    }

    /// <summary>
    /// Exchanges the pointer-sized slot at target.
    /// </summary>
    internal static unsafe void* InterlockedExchange(int* target, void* value)
    {
        // Returns the slot's previous contents.
        return Interlocked.Exchange(ref *(IntPtr*)target, (IntPtr)value).ToPointer();
    }

    /// <summary>
    /// Converts UTF-16 text into the given code page; with no output buffer, returns the length.
    /// </summary>
    internal static unsafe int WideCharToMultiByte(uint codePage, uint flags, ushort* text, int length, sbyte* output, int outputSize, sbyte* defaultChar, int* usedDefault)
    {
        return WideCharToMultiByte(codePage, flags, (char*)text, length, output, outputSize, defaultChar, usedDefault);
    }

    internal static unsafe int WideCharToMultiByte(uint codePage, uint flags, char* text, int length, sbyte* output, int outputSize, sbyte* defaultChar, int* usedDefault)
    {
        // Code page 0 selects Encoding.Default, and any other number goes to Encoding.GetEncoding.
        Encoding encoding = codePage == 0 ? Encoding.Default : Encoding.GetEncoding((int)codePage);
        // A negative length means null-terminated and counts the terminator too, so "ab" gives
        // length 3 and a terminated output.
        if (length < 0)
            length = lstrlenW(text) + 1;
        int needed = encoding.GetByteCount(text, length);
        // With no output buffer only the byte count is computed, which lets callers size the
        // buffer first.
        if (output == null)
            return needed;
        // A buffer that is too small gets 0 and nothing is written.
        if (needed > outputSize)
            return 0;
        return encoding.GetBytes(text, length, (byte*)output, outputSize);
    }

    internal static unsafe int lstrlenW(char* text)
    {
        int length = 0;
        // A null pointer counts as length 0.
        while (text != null && text[length] != '\0')
            ++length;
        return length;
    }

    internal static unsafe int lstrlenW(ushort* text)
    {
        return lstrlenW((char*)text);
    }

    internal static unsafe int wcscpy_s(ushort* dest, uint destSize, ushort* src)
    {
        return wcscpy_s((char*)dest, destSize, (char*)src);
    }

    internal static unsafe int wcscpy_s(char* dest, uint destSize, char* src)
    {
        int length = lstrlenW(src);
        // destSize is in characters and must also hold the terminator: "abc" fails with destSize 3
        // and copies with 4. On failure 22 is returned and dest is left untouched.
        if (dest == null || src == null || length >= destSize)
            return 22;
        // The <= bound copies the terminator as well.
        for (int i = 0; i <= length; ++i)
            dest[i] = src[i];
        return 0;
    }

    internal static void Sleep(uint milliseconds)
    {
        // The cast turns uint.MaxValue into -1, which Thread.Sleep treats as an infinite wait.
        Thread.Sleep((int)milliseconds);
    }

    internal static uint GetLastError()
    {
        // Reports the error saved by the last P/Invoke that set one, not by the helpers here.
        return (uint)Marshal.GetLastWin32Error();
    }

    internal static unsafe int atoi(sbyte* text)
    {
        int value;
        // TryParse leaves 0 on failure, so " 42 " gives 42, while text that is not wholly an
        // integer, or that overflows, gives 0.
        int.TryParse(new string(text).Trim(), out value);
        return value;
    }

    internal static int isdigit(byte c)
    {
        return c >= '0' && c <= '9' ? 1 : 0;
    }

    /// <summary>
    /// 0 when the file exists, -1 when it does not.
    /// </summary>
    internal static unsafe int _access(sbyte* filename, int mode)
    {
        string path = new string(filename);
        // A directory also counts as present.
        return File.Exists(path) || Directory.Exists(path) ? 0 : -1;
    }

    internal static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException();
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int hr)
    {
        // hr becomes the exception's HResult.
        throw new COMException(null, hr);
    }
}
