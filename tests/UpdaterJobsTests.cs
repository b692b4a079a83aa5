/*
 * Runs the updater's main window end to end against a local server process that serves a catalogue
 * and zip packages. Each test plugs a unit through UnitFolder and may register a desktop install
 * folder or write VPLite.xml beside the program. It then presses the window's check button while
 * User steps, run by a Windows Forms timer, answer the lists and messages that appear. Those steps
 * run only while the UI thread pumps messages: inside a modal dialog, Application.Run or WaitFor.
 * The tests share files beside the program, a registry key and the RAPI_UNIT_DIR variable, with
 * parallel runs disabled for the assembly.
 */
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
    /// <summary>
    /// Picked once, then used both by the server and in UrlSettings.xml.
    /// </summary>
    public readonly int Port = FreePort();
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N"));
    private readonly Process server;

    public UpdateService(params string[] products)
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(Path.Combine(Folder, "catalogue.xml"), "<Catalogue>" + string.Join("", products) + "</Catalogue>");
        // The server program beside the tests gets the catalogue path and the port as arguments.
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "AUService.exe") + "\" \"" + Path.Combine(Folder, "catalogue.xml") + "\" " + Port);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        server = Process.Start(start);
        // ReadLine blocks until the server writes its first line, so the constructor returns only
        // after that.
        server.StandardOutput.ReadLine();
        PointTo(Port);
    }

    /// <summary>
    /// Binding port 0 lets the system choose a free loopback port, which is read back and released;
    /// ServiceDownIsAServerFailure uses one as a port where nothing listens.
    /// </summary>
    public static int FreePort()
    {
        System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>
    /// Values are inserted without escaping, so they must not contain apostrophes, '&lt;' or
    /// '&amp;'. Tests add a FilePath element by replacing the closing tag.
    /// </summary>
    public static string Product(string id, string version, string type, string name, string file)
    {
        return "<Product id='" + id + "' version='" + version + "' file='" + file + "'><SoftwareType>" + type + "</SoftwareType><ProductName>" + name + "</ProductName></Product>";
    }

    /// <summary>
    /// Overwrites UrlSettings.xml beside the program, so the latest call decides which port the
    /// updater contacts.
    /// </summary>
    public static void PointTo(int port)
    {
        File.WriteAllText(Path.Combine(Application.StartupPath, "UrlSettings.xml"), "<UrlSettings><AutoUpdate>http://127.0.0.1:" + port + "/Service.asmx</AutoUpdate></UrlSettings>");
    }

    /// <summary>A zip package served by the stand-in, of files given as name, text or bytes, name, …</summary>
    public void Package(string zip, params object[] files)
    {
        // Entries must come in pairs, name then content. A byte array is written as is; anything
        // else is cast to string and stored as UTF-8.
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
        // The process is killed and awaited before its folder is deleted.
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
    /// <summary>
    /// On each 100 ms tick, the step at the head of the queue is offered every open form; a step
    /// that takes one is dequeued, so the next step can take a later form in the same tick. The
    /// form list is copied first because clicks can open or close forms. An empty queue disposes
    /// the timer, and callers can dispose it earlier to drop the remaining steps.
    /// </summary>
    public static Timer Will(params Func<Form, bool>[] steps)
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
        return timer;
    }

    /// <summary>In the list of updates, checks only the products whose text holds one of the names, then presses the button.</summary>
    public static Func<Form, bool> Choose(string button, params string[] names)
    {
        return form =>
        {
            // Only a visible list window is taken; Single throws unless the form has exactly one
            // checked list and one button with that text.
            if (!(form is UpdatesListForm) || !form.Visible)
                return false;
            CheckedListBox list = form.Controls.OfType<CheckedListBox>().Single();
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, names.Any(n => list.Items[i].ToString().Contains(n)));
            form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            return true;
        };
    }

    /// <summary>Takes down the products of the list of updates, then closes it.</summary>
    public static Func<Form, bool> List(List<string> listed)
    {
        return form =>
        {
            if (!(form is UpdatesListForm) || !form.Visible)
                return false;
            listed.AddRange(form.Controls.OfType<CheckedListBox>().Single().Items.Cast<object>().Select(item => item.ToString()));
            // Closing goes through Choose with no names, which unchecks everything before pressing
            // Close.
            return Choose("Close")(form);
        };
    }

    /// <summary>Presses a button of a form, a message box among them, that shows the given text.</summary>
    public static Func<Form, bool> Press(string button, string text, List<string> seen = null)
    {
        return form =>
        {
            // A form with a private msgbox_text field is matched on that value together with its
            // title; a form without one is matched on its title alone.
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string shown = (message == null ? "" : message.GetValue(form)) + " " + form.Text;
            // Only a visible button is pressed, and an empty text matches any form that has such a
            // button; seen receives the full text that was matched.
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
        // Pumps messages for up to 300 rounds of 100 ms (30 s), so timers and results can reach
        // the UI thread, then fails if the condition still does not hold.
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
    /// <summary>
    /// Tests that need the desktop program set InstallLocation under this uninstall key to a
    /// temporary folder holding Data/GUID.xml, and delete the key in finally.
    /// </summary>
    const string VPKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\{1D21ED4F-3C5E-45C3-9795-8C8CB2AB31DC}";

    static string Guid(string id, string major, string minor, string part = "Application")
    {
        // The id serves as both ModelName and ID. Part names the element holding the version:
        // Application by default, FirmwarePackage for the unit. Internal and Build are always 0.
        return "<ValnotixGPS><ModelName>" + id + "</ModelName><ID>" + id + "</ID><" + part + "><Version><Major>" + major + "</Major><Minor>" + minor
            + "</Minor><Internal>0</Internal><Build>0</Build></Version></" + part + "></ValnotixGPS>";
    }

    static void PlugUnit(UnitFolder unit, string mapVersion)
    {
        // The unit reports firmware 1.0 and carries a base map whose content is "map " plus its
        // version, so Map can tell when a package has replaced it.
        unit.Write(@"\HDD\APP_DATA\GUID.xml", Guid("UNIT-100", "1", "0", "FirmwarePackage"));
        unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi", "map " + mapVersion);
        unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi:cvg_map.msf", "PRODUCT_ID=2600108\nPRODUCT_VERSION=" + mapVersion + "\n");
    }

    /// <summary>Shows the window and presses its check button, as the user does; the button is returned.</summary>
    static Button Check(MainForm form)
    {
        form.Show();
        // Single requires exactly one button directly on the form. PerformClick runs
        // synchronously, so queued User steps act while any dialog it opens is up.
        Button check = form.Controls.OfType<Button>().Single();
        check.PerformClick();
        return check;
    }

    static string Map(UnitFolder unit)
    {
        return File.ReadAllText(Path.Combine(unit.Root, "HDD/MAP_DATA/BM_NA_MX.mgi"));
    }

    [Fact]
    public void CheckListsWhatTheCatalogueHasNewerForEachProduct()
    {
        string vp = Path.Combine(Path.GetTempPath(), "vp-" + System.Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(vp + "Data");
        // The desktop program is at 2.0 and the catalogue offers 2.1; VPLite.xml says 1.80, and
        // 1.81 is newer because minor 81 is above 80.
        File.WriteAllText(vp + "Data/GUID.xml", Guid("VP-1", "2", "0"));
        File.WriteAllText(Path.Combine(Application.StartupPath, "VPLite.xml"), Guid("VPL-1", "1", "80"));
        Registry.LocalMachine.CreateSubKey(VPKey).SetValue("InstallLocation", vp);
        try
        {
            using (new CommonFolder())
            using (UnitFolder unit = new UnitFolder())
            using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip"), UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip"),
                UpdateService.Product("VP-1", "2.1", "sw", "VantagePoint", "vp.zip"), UpdateService.Product("VPL-1", "1.81", "sw", "Lite", "lite.zip")))
            using (MainForm form = new MainForm())
            {
                PlugUnit(unit, "1.0");
                List<string> listed = new List<string>();
                User.Will(User.List(listed));
                Check(form);
                // Each newer product is listed as "name v.version": unit firmware first, then the
                // desktop program, the base map and the updater's own entry.
                Assert.Equal(new[] { "Firmware v.1.1.0.0", "VantagePoint v.2.1", "Basemap v.1.1", "Lite v.1.81" }, listed);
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
        using (MainForm form = new MainForm())
        {
            // The catalogue's firmware equals the unit's 1.0, and the base map's product is not in
            // the catalogue, so the up-to-date message is the only dialog.
            PlugUnit(unit, "1.0");
            List<string> seen = new List<string>();
            User.Will(User.Press("OK", "up to date", seen));
            Check(form);
            Assert.Single(seen);
        }
    }

    [Fact]
    public void ServiceDownIsAServerFailure()
    {
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            // Points the updater at a free port where nothing listens, so the request fails and
            // the could-not-be-reached message appears once.
            UpdateService.PointTo(UpdateService.FreePort());
            List<string> seen = new List<string>();
            User.Will(User.Press("OK", "could not be reached", seen));
            Check(form);
            Assert.Single(seen);
        }
    }

    [Fact]
    public void TimerTellsOfUpdatesForTheUnitConnectedLastTime()
    {
        using (CommonFolder common = new CommonFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip")))
        {
            // The last connected unit is known only from LastDeviceGUID.xml in the common folder;
            // clearing RAPI_UNIT_DIR leaves no unit connected.
            File.WriteAllText(common.File("LastDeviceGUID.xml"), Guid("UNIT-100", "1", "0", "FirmwarePackage"));
            Environment.SetEnvironmentVariable("RAPI_UNIT_DIR", null);
            UpdateManager manager = new UpdateManager(true);
            manager.LoadSettings();
            List<bool> told = new List<bool>();
            manager.UpdateAvailable += (sender, e) => told.Add(e.isAvailForLastConnectedDevice);
            // timer_Tick is private and is invoked directly through reflection, with no wait for
            // the timer; one event is expected, flagged as being for the last connected unit.
            typeof(UpdateManager).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { true }, told);
        }
    }

    [Fact]
    public void MapChosenInTheListIsDownloadedAndInstalledOnTheUnit()
    {
        // The map installs here expect a copy of Updater.exe beside the program named
        // MapUpdate.exe; the copy overwrites any earlier one.
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "MapUpdate.exe"), true);
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (UpdateService service = new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip"), UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            // The package carries the new image, with content "map 1.1", and its msf data at
            // version 1.1.
            service.Package("map.zip", "BM_NA_MX.mgi", "map 1.1", "BM_NA_MX.mgi:cvg_map.msf", "PRODUCT_ID=2600108\nPRODUCT_VERSION=1.1\n");
            User.Will(User.Choose("Install", "Basemap"));
            Button check = Check(form);

            // The wait needs both the new map and the check button enabled again; the second check
            // then lists only the firmware.
            User.WaitFor(() => Map(unit) == "map 1.1" && check.Enabled);
            List<string> listed = new List<string>();
            User.Will(User.List(listed));
            Check(form);
            Assert.Equal(new[] { "Firmware v.1.1.0.0" }, listed);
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
            // Firmware points at missing.zip, which the server lacks, and map.zip is plain text,
            // so the first fails to download and the second to unpack.
            File.WriteAllText(Path.Combine(service.Folder, "map.zip"), "not a zip");
            List<string> seen = new List<string>();
            // The download failure asks whether to continue, and Yes goes on to the map, whose
            // unpacking error is then acknowledged; both texts land in seen in that order.
            User.Will(User.Choose("Install", "Firmware", "Basemap"), User.Press("Yes", "could not be downloaded", seen), User.Press("OK", "could not be unpacked", seen));
            Check(form);
            User.WaitFor(() => seen.Count == 2);
            Assert.Contains("continue", seen[0]);
        }
    }

    [Fact]
    public void CloseKeepsRemindingAndDontRemindStopsTheAutomaticCheck()
    {
        using (CommonFolder common = new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip")))
        {
            // The settings file turns automatic checking on before the window is built, so the
            // checkbox starts checked.
            File.WriteAllText(common.File("VPLiteSettings.xml"), "<Settings><CheckAutomatically>True</CheckAutomatically></Settings>");
            using (MainForm form = new MainForm())
            {
                PlugUnit(unit, "1.0");
                CheckBox automatically = form.Controls.OfType<CheckBox>().Single();
                User.Will(User.Choose("Close"));
                Check(form);
                Assert.True(automatically.Checked);
                // "Don't remind me" turns the automatic check off, whereas Close left it on.
                User.Will(User.Choose("Don't remind me"));
                Check(form);
                Assert.False(automatically.Checked);
            }
        }
    }

    /// <summary>Steps that hide the download of the product of that name to the tray, once it is shown.</summary>
    static Func<Form, bool> Hide(string product, Action<DownloadForm> hidden)
    {
        return form =>
        {
            // The visible download window whose label names the product is passed to hidden before
            // Minimize is pressed, so the test keeps hold of it once it leaves the screen.
            if (!(form is DownloadForm) || !form.Visible || !form.Controls.OfType<Label>().Any(l => l.Text.Contains(product)))
                return false;
            hidden((DownloadForm)form);
            return User.Press("Minimize", "")(form);
        };
    }

    static void ClickTray(MainForm form, string handler)
    {
        // Calls the private tray handler by name with null sender and arguments, as a tray click
        // would.
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
    }

    [Fact]
    public void DownloadHiddenToTheTrayComesBackOnATrayClickAndCancels()
    {
        // The listener queues incoming connections but never accepts or answers them, so a
        // download from it stays pending until the test acts.
        System.Net.Sockets.TcpListener stalled = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        stalled.Start();
        string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)stalled.LocalEndpoint).Port + "/fw.zip";
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip").Replace("</Product>", "<FilePath>" + url + "</FilePath></Product>")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            DownloadForm download = null;
            User.Will(User.Choose("Install", "Firmware"), Hide("Firmware", f => download = f));
            Check(form);
            // Check returns with the download already hidden, since the steps ran while its
            // dialogs were up.
            Assert.False(download.Visible);
            ClickTray(form, "trayIcon_MouseClick");
            Assert.True(download.Visible);
            // Cancel ends the download with Result Cancel and disposes its window; the unit's
            // GUID.xml still says firmware 1.0.
            download.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
            Assert.Equal(DownloadResult.Cancel, download.Result);
            Assert.True(download.IsDisposed);
            Assert.Contains("<Major>1</Major><Minor>0</Minor>", File.ReadAllText(Path.Combine(unit.Root, "HDD/APP_DATA/GUID.xml")));
        }
        stalled.Stop();
    }

    [Fact]
    public void SecondDownloadHiddenToTheTrayComesBackOnATrayClickAndIsInstalled()
    {
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "MapUpdate.exe"), true);
        System.Net.Sockets.TcpListener stalled = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        stalled.Start();
        string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)stalled.LocalEndpoint).Port + "/map.zip";
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (UpdateService service = new UpdateService(UpdateService.Product("UNIT-100", "1.1.0.0", "fw", "Firmware", "fw.zip"),
            UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip").Replace("</Product>", "<FilePath>" + url + "</FilePath></Product>")))
        using (MainForm form = new MainForm())
        {
            PlugUnit(unit, "1.0");
            // The firmware package carries the updater program as mgnfwupd.exe plus a GUID.xml at
            // 1.1; the map comes from the stalled listener.
            service.Package("fw.zip", "mgnfwupd.exe", File.ReadAllBytes(Path.Combine(Application.StartupPath, "Updater.exe")), "GUID.xml", Guid("UNIT-100", "1", "1", "FirmwarePackage"));
            service.Package("map.zip", "BM_NA_MX.mgi", "map 1.1");
            DownloadForm download = null;
            // No declines the base map backup, and the map download is hidden once shown; WaitFor
            // pumps messages until it is.
            User.Will(User.Choose("Install", "Firmware", "Basemap"), User.Press("No", "back it up"), Hide("Basemap", f => download = f));
            Button check = Check(form);
            User.WaitFor(() => download != null && !download.Visible);

            // The balloon of the hidden download only tells of it; the list of updates stays closed.
            List<string> listed = new List<string>();
            // Disposing the timer at the end of the using drops the List step if no list appeared,
            // so it cannot take a later window.
            using (User.Will(User.List(listed)))
                ClickTray(form, "trayIcon_BalloonTipClicked");
            Assert.Empty(listed);
            // Shown again, the download goes on rather than starting anew over its own file.
            List<string> errors = new List<string>();
            // Ten rounds of 100 ms give any download error a second to appear while the hidden
            // window comes back.
            using (User.Will(User.Press("OK", "could not be downloaded", errors)))
            {
                ClickTray(form, "trayIcon_MouseClick");
                for (int i = 0; i < 10; i++, System.Threading.Thread.Sleep(100))
                    Application.DoEvents();
            }
            Assert.True(download.Visible);
            Assert.Empty(errors);

            byte[] zip = File.ReadAllBytes(Path.Combine(service.Folder, "map.zip"));
            // Accepting the queued connection and writing an HTTP/1.0 200 header with
            // Content-Length, then the zip, completes the pending download; closing the stream
            // ends the response.
            using (System.Net.Sockets.TcpClient client = stalled.AcceptTcpClient())
            using (System.Net.Sockets.NetworkStream stream = client.GetStream())
            {
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + zip.Length + "\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(zip, 0, zip.Length);
            }
            User.WaitFor(() => Map(unit) == "map 1.1" && check.Enabled);
        }
        stalled.Stop();
    }

    [Fact]
    public void FirmwareAfterABasemapBackupAndTheDesktopProgramAreInstalled()
    {
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "MapUpdate.exe"), true);
        // Two copies of Updater.exe go beside the program before the run, as MapUpdate.exe and
        // Update.exe.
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
                // Yes to the backup question has the base map copied into Backup beside the
                // program, which is checked after the wait.
                User.Will(User.Choose("Install", "Firmware", "VantagePoint"), User.Press("Yes", "back it up"));
                Button check = Check(form);
                // The wait ends once the desktop GUID.xml shows minor 1 and the check button is
                // enabled again. A second check must then show only the up-to-date message, so the
                // firmware is at 1.1 too.
                User.WaitFor(() => File.ReadAllText(vp + "Data/GUID.xml").Contains("<Minor>1</Minor>") && check.Enabled);
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Backup", "BM_NA_MX.mgi")));
                List<string> seen = new List<string>();
                User.Will(User.Press("OK", "up to date", seen));
                Check(form);
                Assert.Single(seen);
            }
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(VPKey);
            Directory.Delete(vp, true);
        }
    }

    [Fact]
    public void TheUpdaterUpdatesItselfAfterAMapThenEndsAndTellsSoAtTheNextStart()
    {
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "MapUpdate.exe"), true);
        File.Copy(Path.Combine(Application.StartupPath, "Updater.exe"), Path.Combine(Application.StartupPath, "Update.exe"), true);
        File.WriteAllText(Path.Combine(Application.StartupPath, "VPLite.xml"), Guid("VPL-1", "1", "80"));
        using (new CommonFolder())
        using (UnitFolder unit = new UnitFolder())
        using (UpdateService service = new UpdateService(UpdateService.Product("2600108", "1.1", "mp", "Basemap", "map.zip"), UpdateService.Product("VPL-1", "1.81", "sw", "Lite", "lite.zip")))
        {
            PlugUnit(unit, "1.0");
            service.Package("map.zip", "BM_NA_MX.mgi", "map 1.1");
            service.Package("lite.zip", "VPLite.xml", Guid("VPL-1", "1", "81"));
            bool leftRunning = false;
            using (MainForm form = new MainForm())
            using (Timer guard = new Timer())
            {
                // This test runs a real message loop: ApplicationContext ends it when the form
                // closes, and the check starts once the form is shown.
                ApplicationContext program = new ApplicationContext(form);
                User.Will(User.Choose("Install", "Basemap", "Lite"));
                form.Shown += (sender, e) => Check(form);
                guard.Interval = 30000;
                // If the loop still runs after 30 s, the guard records it, detaches the form and
                // exits the loop, so the test fails without hanging.
                guard.Tick += (sender, e) => { leftRunning = true; program.MainForm = null; Application.ExitThread(); };
                guard.Start();
                Application.Run(program);
            }
            Assert.False(leftRunning);
            Assert.Equal("map 1.1", Map(unit));
            // VPLite.xml may change after Run returns, so the test waits for minor 81 and does not
            // read the file just once.
            User.WaitFor(() => File.ReadAllText(Path.Combine(Application.StartupPath, "VPLite.xml")).Contains("<Minor>81</Minor>"));
            List<string> seen = new List<string>();
            User.Will(User.Press("OK", "updated", seen));
            // Building a new window is enough to bring up the next-start message, which the Press
            // step answers; the message must name the old version 1.80.
            new MainForm().Dispose();
            Assert.Contains("1.80", seen.Single());
        }
        // VPLite.xml is removed after the using blocks so that the next test starts without it.
        File.Delete(Path.Combine(Application.StartupPath, "VPLite.xml"));
    }
}
