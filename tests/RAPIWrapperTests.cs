using System;
using System.IO;
using System.Runtime.InteropServices;
using RAPIWrapper;
using Xunit;

public class RAPIWrapperTests
{
    [Fact]
    public void NoUnitFolderMakesRapiInitExFail()
    {
        Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", Path.Combine(Path.GetTempPath(), "no-unit-" + Guid.NewGuid()));
        using (tnCRemoteAPIWrapper rapi = new tnCRemoteAPIWrapper())
        {
            Assert.NotEqual(0, rapi.RapiInitEx());
            Assert.NotEqual(5u, rapi.GetLastError());
            Assert.Equal(tnCRemoteAPIWrapper.invalid_nandle_value, rapi.CreateFileA(@"\HDD\MAP_DATA\BM_NA_MX.mgi", FileAccess.Read, FileShare.ReadWrite, FileMode.Open, FileOptions.None));
        }
        Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", null);
    }

    [Fact]
    public void FileOnTheUnitIsReadToItsEnd()
    {
        using (UnitFolder unit = new UnitFolder())
        using (tnCRemoteAPIWrapper rapi = new tnCRemoteAPIWrapper())
        {
            unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi", "abc");
            uint f = rapi.CreateFileA(@"\HDD\MAP_DATA\BM_NA_MX.mgi", FileAccess.Read, FileShare.ReadWrite, FileMode.Open, FileOptions.None);
            IntPtr buffer = Marshal.AllocHGlobal(16);
            uint read = 0;
            Assert.True(rapi.ReadFile(f, ref buffer, 16, ref read));
            Assert.Equal("abc", Marshal.PtrToStringAnsi(buffer, (int)read));
            Assert.True(rapi.ReadFile(f, ref buffer, 16, ref read));
            Assert.Equal(0u, read);
            Assert.True(rapi.CloseHandle(f));
            Assert.False(rapi.ReadFile(f, ref buffer, 16, ref read));
            Marshal.FreeHGlobal(buffer);
        }
    }
}
