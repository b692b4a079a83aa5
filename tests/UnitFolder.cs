using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A unit for the remote API stand-in: a fresh folder named by RAPI_UNIT_DIR, removed at the end.
/// </summary>
public sealed class UnitFolder : IDisposable
{
    public readonly string Root = Path.Combine(Path.GetTempPath(), "unit-" + Guid.NewGuid().ToString("N"));

    public UnitFolder()
    {
        Directory.CreateDirectory(Root);
        Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", Root);
    }

    /// <summary>Writes a file at a device path such as \HDD\MAP_DATA\x.mgi.</summary>
    public string Write(string devicePath, string text)
    {
        string path = Path.Combine(Root, devicePath.Replace('\\', '/').TrimStart('/'));
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", null);
        Directory.Delete(Root, true);
    }
}
