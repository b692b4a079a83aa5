using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using VantagePointLite;
using VantagePointLite.Communication;
using Xunit;

/// <summary>
/// The update service stand-in, running on 127.0.0.1 over a catalogue of the given products, with
/// UrlSettings.xml beside the program pointing at it.
/// </summary>
public sealed class UpdateService : IDisposable
{
    public readonly int Port = FreePort();
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N"));
    private readonly Process server;

    public UpdateService(params string[] products)
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(Path.Combine(Folder, "catalogue.xml"), "<Catalogue>" + string.Join("", products) + "</Catalogue>");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "AUService.exe") + "\" \"" + Path.Combine(Folder, "catalogue.xml") + "\" " + Port);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        server = Process.Start(start);
        server.StandardOutput.ReadLine();
        PointTo(Port);
    }

    public static int FreePort()
    {
        System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public static string Product(string id, string version, string type, string name, string file)
    {
        return "<Product id='" + id + "' version='" + version + "' file='" + file + "'><SoftwareType>" + type + "</SoftwareType><ProductName>" + name + "</ProductName></Product>";
    }

    public static void PointTo(int port)
    {
        File.WriteAllText(Path.Combine(Application.StartupPath, "UrlSettings.xml"), "<UrlSettings><AutoUpdate>http://127.0.0.1:" + port + "/Service.asmx</AutoUpdate></UrlSettings>");
    }

    /// <summary>A zip package served by the stand-in, of files given as name, text or bytes, name, …</summary>
    public void Package(string zip, params object[] files)
    {
        using (ZipArchive archive = ZipFile.Open(Path.Combine(Folder, zip), ZipArchiveMode.Create))
            for (int i = 0; i < files.Length; i += 2)
                using (Stream entry = archive.CreateEntry((string)files[i]).Open())
                {
                    byte[] data = files[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)files[i + 1]);
                    entry.Write(data, 0, data.Length);
                }
    }

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
        Directory.Delete(Folder, true);
    }
}

/// <summary>
/// Answers the program's dialogs as a user would: each step is tried on the open forms until it
/// takes one, then the next step waits for its form.
/// </summary>
public static class User
{
    public static void Will(params Func<Form, bool>[] steps)
    {
        Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(steps);
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (queue.Count > 0 && queue.Peek()(form))
                    queue.Dequeue();
            if (queue.Count == 0)
                timer.Dispose();
        };
        timer.Start();
    }

    /// <summary>In the list of updates, checks only the products whose text holds one of the names, then presses the button.</summary>
    public static Func<Form, bool> Choose(string button, params string[] names)
    {
        return form =>
        {
            if (!(form is UpdatesListForm) || !form.Visible)
                return false;
            CheckedListBox list = form.Controls.OfType<CheckedListBox>().Single();
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, names.Any(n => list.Items[i].ToString().Contains(n)));
            form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            return true;
        };
    }

    /// <summary>Presses a button of a form, a message box among them, that shows the given text.</summary>
    public static Func<Form, bool> Press(string button, string text, List<string> seen = null)
    {
        return form =>
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string shown = (message == null ? "" : message.GetValue(form)) + " " + form.Text;
            Button found = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button && b.Visible);
            if (found == null || !shown.Contains(text))
                return false;
            if (seen != null)
                seen.Add(shown);
            found.PerformClick();
            return true;
        };
    }

    public static void WaitFor(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
        }
        Assert.True(done());
    }
}

public class UpdaterJobsTests
{
    const string VPKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\{1D21ED4F-3C5E-45C3-9795-8C8CB2AB31DC}";

    static string Guid(string id, string major, string minor, string part = "Application")
    {
        return "<ValnotixGPS><ModelName>" + id + "</ModelName><ID>" + id + "</ID><" + part + "><Version><Major>" + major + "</Major><Minor>" + minor
            + "</Minor><Internal>0</Internal><Build>0</Build></Version></" + part + "></ValnotixGPS>";
    }

    static void PlugUnit(UnitFolder unit, string mapVersion)
    {
        unit.Write(@"\HDD\APP_DATA\GUID.xml", Guid("UNIT-100", "1", "0", "FirmwarePackage"));
        unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi", "map " + mapVersion);
        unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi:cvg_map.msf", "PRODUCT_ID=2600108\nPRODUCT_VERSION=" + mapVersion + "\n");
    }

    static LookForUpdateResult CheckNow(UpdateManager manager)
    {
        ConnectionData data = ConnectHelper.Connect();
        bool linked = data.status == ConnectionResult.GPSLinked;
        return manager.CheckUpdatesAvailability(linked ? data.gpsGUID : null, linked ? data.mapsGUIDs : null);
    }

    [Fact]
    public void CheckListsWhatTheCatalogueHasNewerForEachProduct()
    {
        string vp = Path.Combine(Path.GetTempPath(), "vp-" + System.Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(vp + "Data");
        File.WriteAllText(vp + "Data/GUID.xml", Guid("VP-1", "2", "0"));
        File.WriteAllText(Path.Combine(Application.StartupPath, "VPLite.xml"), Guid("VPL-1", "1", "80"));
        Registry.LocalMachine.CreateSubKey(VPKey).SetValue("InstallLocation", vp);
        try
        {
            using (new CommonFolder())
            using (UnitFolder unit = new UnitFolder())
            using (UpdateService service = new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip"), UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip"),
                UpdateService.Product("VP-1", "2.1", "sw", "VantagePoint", "vp.zip"), UpdateService.Product("VPL-1", "1.81", "sw", "Lite", "lite.zip")))
            {
                PlugUnit(unit, "1.0");
                UpdateManager manager = new UpdateManager(false);
                Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
                UpdateAvailableInfo found = manager.AvailableUpdates;
                Assert.Equal(new[] { "Firmware", "VantagePoint", "Lite", "Basemap" }, new[] { found.firmware.name, found.VantagePoint.name, found.VPLite.name, found.maps.Single().name });
                Assert.Equal(ProductType.Map, found.maps[0].type);
                Assert.Equal(@"\HDD\MAP_DATA\BM_NA_MX.mgi", found.maps[0].pathOfFileToBeUpdated);
                Assert.Equal("http://127.0.0.1:" + service.Port + "/files/fw.zip", found.firmware.url);
            }
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(VPKey);
            File.Delete(Path.Combine(Application.StartupPath, "VPLite.xml"));
            Directory.Delete(vp, true);
        }
    }

    [Fact]
    public void NothingNewerOrUnknownProductsGiveNoUpdates()
    {
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.0.0.0", "fw", "Firmware", "fw.zip")))
        {
            PlugUnit(unit, "1.0");
            Assert.Equal(LookForUpdateResult.NotAvailable, CheckNow(new UpdateManager(false)));
        }
    }

    [Fact]
    public void ServiceDownIsAServerFailure()
    {
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        {
            PlugUnit(unit, "1.0");
            UpdateService.PointTo(UpdateService.FreePort());
            Assert.Equal(LookForUpdateResult.ServerFail, CheckNow(new UpdateManager(false)));
        }
    }

    [Fact]
    public void TimerTellsOfUpdatesForTheUnitConnectedLastTime()
    {
        using (CommonFolder common = new CommonFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip")))
        {
            File.WriteAllText(common.File("LastDeviceGUID.xml"), Guid("UNIT-100", "1", "0", "FirmwarePackage"));
            Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", null);
            UpdateManager manager = new UpdateManager(true);
            manager.LoadSettings();
            List<bool> told = new List<bool>();
            manager.UpdateAvailable += (sender, e) => told.Add(e.isAvailForLastConnectedDevice);
            typeof(UpdateManager).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { true }, told);
        }
    }

    [Fact]
    public void MapChosenInTheListIsDownloadedAndInstalledOnTheUnit()
    {
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "MapUpdate.exe"), true);
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (UpdateService service = new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip"), UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            service.Package("map.zip", "BM_NA_MX.mgi", "map 1.1", "BM_NA_MX.mgi:cvg_map.msf", "PRODUCT_ID=2600108\nPRODUCT_VERSION=1.1\n");
            UpdateManager manager = new UpdateManager(false);
            Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));

            User.Will(User.Choose("Install", "Basemap"));
            manager.OfferToUpdate();

            User.WaitFor(() => File.ReadAllText(Path.Combine(unit.Root, "HDD/MAP_DATA/BM_NA_MX.mgi")) == "map 1.1");
            Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
            Assert.Null(manager.AvailableUpdates.maps);
        }
    }

    [Fact]
    public void FailedDownloadAndUnzipAreShownAndTheOtherUpdatesGoOn()
    {
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (UpdateService service = new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "missing.zip"), UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            File.WriteAllText(Path.Combine(service.Folder, "map.zip"), "not a zip");
            UpdateManager manager = new UpdateManager(false);
            Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
            List<string> seen = new List<string>();
            User.Will(User.Choose("Install", "Firmware", "Basemap"), User.Press("Yes", "could not be downloaded", seen), User.Press("OK", "could not be unpacked", seen));
            manager.OfferToUpdate();
            User.WaitFor(() => seen.Count == 2);
            Assert.Contains("continue", seen[0]);
        }
    }

    [Fact]
    public void CloseKeepsRemindingAndDontRemindStopsTheAutomaticCheck()
    {
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            UpdateManager manager = new UpdateManager(true);
            Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
            User.Will(User.Choose("Close"));
            manager.OfferToUpdate();
            Assert.True(manager.CheckAutomatically);
            User.Will(User.Choose("Don't remind me"));
            manager.OfferToUpdate();
            Assert.False(manager.CheckAutomatically);
        }
    }

    [Fact]
    public void DownloadHiddenToTheTrayComesBackOnATrayClickAndCancels()
    {
        System.Net.Sockets.TcpListener stalled = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        stalled.Start();
        string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)stalled.LocalEndpoint).Port + "/fw.zip";
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip").Replace("</Product>", "<FilePath>" + url + "</FilePath></Product>")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            UpdateManager manager = new UpdateManager(false);
            Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
            DownloadForm download = null;
            User.Will(User.Choose("Install", "Firmware"), f => (download = f as DownloadForm) != null && User.Press("Minimize", "")(f));
            manager.OfferToUpdate();
            Assert.False(download.Visible);
            typeof(MainForm).GetMethod("trayIcon_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            Assert.True(download.Visible);
            download.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
            Assert.Equal(DownloadResult.Cancel, download.Result);
            Assert.True(download.IsDisposed);
            Assert.Contains("<Major>1</Major><Minor>0</Minor>", File.ReadAllText(Path.Combine(unit.Root, "HDD/APP_DATA/GUID.xml")));
        }
        stalled.Stop();
    }

    [Fact]
    public void FirmwareAfterABasemapBackupAndTheDesktopProgramAreInstalled()
    {
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "MapUpdate.exe"), true);
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "Update.exe"), true);
        string vp = Path.Combine(Path.GetTempPath(), "vp-" + System.Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(vp + "Data");
        File.WriteAllText(vp + "Data/GUID.xml", Guid("VP-1", "2", "0"));
        Registry.LocalMachine.CreateSubKey(VPKey).SetValue("InstallLocation", vp);
        try
        {
            using (new CommonFolder())
            using (UnitFolder unit = new UnitFolder())
            using (UpdateService service = new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip"), UpdateService.Product("VP-1", "2.1", "sw", "VantagePoint", "vp.zip")))
            using (MainForm form = new MainForm())
            {
                PlugUnit(unit, "1.0");
                service.Package("fw.zip", "mgnfwupd.exe", File.ReadAllBytes(Path.Combine(Application.StartupPath, "Updater.exe")), "GUID.xml", Guid("UNIT-100", "1", "1", "FirmwarePackage"));
                service.Package("vp.zip", "Data/GUID.xml", Guid("VP-1", "2", "1"));
                UpdateManager manager = new UpdateManager(false);
                Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
                User.Will(User.Choose("Install", "Firmware", "VantagePoint"), User.Press("Yes", "back it up"));
                manager.OfferToUpdate();
                User.WaitFor(() => File.ReadAllText(vp + "Data/GUID.xml").Contains("<Minor>1</Minor>"));
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Backup", "BM_NA_MX.mgi")));
                Assert.Equal(LookForUpdateResult.NotAvailable, CheckNow(manager));
            }
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(VPKey);
            Directory.Delete(vp, true);
        }
    }

    [Fact]
    public void TheUpdaterUpdatesItselfAndTellsSoAtTheNextStart()
    {
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "Update.exe"), true);
        File.WriteAllText(Path.Combine(Application.StartupPath, "VPLite.xml"), Guid("VPL-1", "1", "80"));
        using (CommonFolder common = new CommonFolder())
        using (UpdateService service = new UpdateService(UpdateService.Product("VPL-1", "1.81", "sw", "Lite", "lite.zip")))
        {
            service.Package("lite.zip", "VPLite.xml", Guid("VPL-1", "1", "81"));
            using (MainForm form = new MainForm())
            {
                UpdateManager manager = new UpdateManager(false);
                Assert.Equal(LookForUpdateResult.Available, CheckNow(manager));
                User.Will(User.Choose("Install", "Lite"));
                manager.OfferToUpdate();
                User.WaitFor(() => File.ReadAllText(Path.Combine(Application.StartupPath, "VPLite.xml")).Contains("<Minor>81</Minor>"));
            }
            List<string> seen = new List<string>();
            User.Will(User.Press("OK", "updated", seen));
            new MainForm().Dispose();
            Assert.Contains("1.80", seen.Single());
        }
        File.Delete(Path.Combine(Application.StartupPath, "VPLite.xml"));
    }
}
