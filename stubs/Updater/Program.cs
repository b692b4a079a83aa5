// Stand-in for the outside updater programs that the updater runs; copies of it are placed under
// their names (mgnfwupd.exe, VPUpdate.exe, Update.exe, SpecMapUpdate.exe, MapUpdate.exe). It does
// the update's visible effect:
//   (no arguments)                       firmware: the package's GUID.xml becomes the unit's GUID
//   [lang] BACKUP_ONLY <map on the unit> copies the map image from the unit into Backup/ beside it
//   <lang> <package folder> <map on unit> copies the package's map image and its members to the unit
//   <lang> <package folder> <program>    copies the package over the program's folder, then
//                                        starts the program again if it is there
// The unit is the folder named by RAPI_UNIT_DIR, as for the remote API stand-in.
using System;
using System.Diagnostics;
using System.IO;

static class Program
{
    static string OnUnit(string devicePath)
    {
        return Path.Combine(Environment.GetEnvironmentVariable("RAPI_UNIT_DIR"), devicePath.Replace('\\', '/').TrimStart('/'));
    }

    static void Main(string[] args)
    {
        string self = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location.Replace('\\', '/'));
        int backup = Array.IndexOf(args, "BACKUP_ONLY");
        if (args.Length == 0)
        {
            File.Copy(Path.Combine(self, "GUID.xml"), OnUnit(@"\HDD\APP_DATA\GUID.xml"), true);
        }
        else if (backup >= 0)
        {
            Directory.CreateDirectory(Path.Combine(self, "Backup"));
            File.Copy(OnUnit(args[backup + 1]), Path.Combine(self, "Backup", Path.GetFileName(OnUnit(args[backup + 1]))), true);
        }
        else if (args[2].StartsWith("\\"))
        {
            string map = OnUnit(args[2]);
            foreach (string file in Directory.GetFiles(args[1], Path.GetFileName(map) + "*"))
                File.Copy(file, Path.Combine(Path.GetDirectoryName(map), Path.GetFileName(file)), true);
        }
        else
        {
            string target = Path.GetDirectoryName(args[2]);
            foreach (string file in Directory.GetFiles(args[1], "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(target, file.Substring(args[1].TrimEnd('/', '\\').Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
            if (File.Exists(args[2]))
                Process.Start(args[2]);
        }
    }
}
