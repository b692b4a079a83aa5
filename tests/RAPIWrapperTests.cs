/*
 * With RAPI_UNIT_DIR pointed at a folder that doesn't exist, this test checks that starting a
 * session, opening a file and OpenConnection all report failure.
 */
using System;
using System.IO;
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
            uint error = 0;
            Assert.Equal(0u, rapi.OpenConnection("", ref error));
            Assert.NotEqual(0u, error);
        }
        // The variable is cleared afterwards so that later tests do not see the missing folder.
        Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", null);
    }
}
