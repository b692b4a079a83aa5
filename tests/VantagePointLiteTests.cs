/*
 * Tests how the updater's settings and language files, read from Documents\VantagePoint\Common,
 * are applied. CommonFolder moves any existing folder aside and gives each test an empty one. On
 * dispose it puts the old folder back. The first test expects a new form to rewrite the settings
 * file with only CheckAutomatically, and expects a click to save the new value. The second test
 * expects the language file to set the thread's UI culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using VantagePointLite;
using Xunit;

/// <summary>
/// The updater's files in the user's Common folder, put back as they were at the end.
/// </summary>
public sealed class CommonFolder : IDisposable
{
    public readonly string Path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "VantagePoint", "Common");
    /// <summary>
    /// A fresh GUID in the name keeps the backup from clashing with folders already in the temp
    /// directory.
    /// </summary>
    private readonly string backup = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "common-" + Guid.NewGuid().ToString("N"));

    public CommonFolder()
    {
        // Moving the folder, not copying it, leaves the user's files untouched and the test folder
        // empty.
        if (Directory.Exists(Path))
            Directory.Move(Path, backup);
        Directory.CreateDirectory(Path);
    }

    public string File(string name) => System.IO.Path.Combine(Path, name);

    public void Dispose()
    {
        // The test folder is deleted first because Directory.Move fails if the destination already
        // exists.
        Directory.Delete(Path, true);
        if (Directory.Exists(backup))
            Directory.Move(backup, Path);
    }
}

public class VantagePointLiteTests
{
    [Fact]
    public void AutomaticCheckIsReadBackSavedAndReadAtTheNextStart()
    {
        using (CommonFolder common = new CommonFolder())
        {
            File.WriteAllText(common.File("VPLiteSettings.xml"), "<Settings><CheckAutomatically>True</CheckAutomatically><Other/></Settings>");
            using (MainForm form = new MainForm())
            {
                Assert.Same(form, MainForm.Instance);
                CheckBox automatically = form.Controls.OfType<CheckBox>().Single();
                Assert.True(automatically.Checked);
                Assert.Equal("<Settings><CheckAutomatically>True</CheckAutomatically></Settings>", Saved(common));
                // OnClick is protected, so reflection raises it as a user click would, changing
                // the box from True to False.
                typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(automatically, new object[] { EventArgs.Empty });
            }
            // This is checked after the form is disposed, so the click's value must already be on
            // disk.
            Assert.Equal("<Settings><CheckAutomatically>False</CheckAutomatically></Settings>", Saved(common));
            using (MainForm form = new MainForm())
                Assert.False(form.Controls.OfType<CheckBox>().Single().Checked);
        }
    }

    static string Saved(CommonFolder common)
    {
        XmlDocument saved = new XmlDocument();
        saved.Load(common.File("VPLiteSettings.xml"));
        return saved.DocumentElement.OuterXml;
    }

    [Fact]
    public void LanguageOfVPLiteLangIsApplied()
    {
        CultureInfo before = Thread.CurrentThread.CurrentUICulture;
        using (CommonFolder common = new CommonFolder())
        {
            File.WriteAllText(common.File("VPLiteLang.xml"), "<Language><Value>fr-FR</Value></Language>");
            typeof(MainForm).Assembly.GetType("VantagePointLite.Program")
                .GetMethod("SetLanguageFromXml", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
        }
        // The culture is put back so later tests on this thread do not run in French.
        Thread.CurrentThread.CurrentUICulture = before;
    }
}
