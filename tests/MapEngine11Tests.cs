using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MapEngine;
using Xunit;

public class MapEngine11Tests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "gpx-" + Guid.NewGuid().ToString("N"));

    public MapEngine11Tests()
    {
        Directory.CreateDirectory(Path.Combine(folder, "photos"));
        Directory.CreateDirectory(Path.Combine(folder, "trip"));
        File.WriteAllText(Path.Combine(folder, "photos", "a.jpg"), "jpeg");
        File.WriteAllText(Path.Combine(folder, "photos", "b.png"), "png");
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// trip/trip.gpx, one waypoint a link.
    /// </summary>
    private string Gpx(params string[] hrefs)
    {
        string gpx = Path.Combine(folder, "trip", "trip.gpx");
        File.WriteAllText(gpx, "<gpx version=\"1.1\" xmlns=\"http://www.topografix.com/GPX/1/1\">"
            + string.Concat(hrefs.Select(href => "<wpt lat=\"48.85\" lon=\"2.35\"><link href=\"" + href + "\"/></wpt>")) + "</gpx>");
        return gpx;
    }

    private static string[] Links(string gpx)
    {
        XmlDocument document = new XmlDocument();
        document.Load(gpx);
        return document.GetElementsByTagName("link", "*").Cast<XmlElement>().Select(link => link.GetAttribute("href")).ToArray();
    }

    [Fact]
    public void CopyImagesCopiesLinkedImagesNextToTheGpx()
    {
        string gpx = Gpx("../photos/a.jpg", Path.Combine(folder, "photos", "b.png"), "http://example.com/c.jpg", "notes.txt");
        using (GPXProcessingWrapper processor = new GPXProcessingWrapper())
        {
            processor.CopyImages(gpx, Path.GetDirectoryName(gpx), false, null);
            Assert.Equal(ECopyingImagesState.ECIS_FINISHED, processor.GetCopyingImagesState());
            Assert.Equal(ECopyingImagesResult.ECIR_OK, processor.GetCopyingImagesResult());
            Assert.Equal(2, processor.GetQtyOfImagesToLoad());
            Assert.Equal(2, processor.GetCurLoadedImagesQty());
        }
        Assert.Equal("jpeg", File.ReadAllText(Path.Combine(folder, "trip", "a.jpg")));
        Assert.Equal("png", File.ReadAllText(Path.Combine(folder, "trip", "b.png")));
        Assert.Equal(new[] { "a.jpg", "b.png", "http://example.com/c.jpg", "notes.txt" }, Links(gpx));
    }

    [Fact]
    public void CopyImagesGoesOnPastAMissingImageAndReportsAnUnreadableGpx()
    {
        string gpx = Gpx("../photos/missing.jpg", "../photos/a.jpg");
        string card = Path.Combine(folder, "card");
        using (GPXProcessingWrapper processor = new GPXProcessingWrapper())
        {
            processor.CopyImages(gpx, card, true, null);
            Assert.Equal(ECopyingImagesResult.ECIR_NOT_ALL_COPIED, processor.GetCopyingImagesResult());
            Assert.Equal(2, processor.GetQtyOfImagesToLoad());
            Assert.Equal(1, processor.GetCurLoadedImagesQty());
            Assert.Equal(new[] { "../photos/missing.jpg", Path.Combine(card, "a.jpg") }, Links(gpx));

            processor.CopyImages(Path.Combine(folder, "none.gpx"), card, true, null);
            Assert.Equal(ECopyingImagesState.ECIS_FINISHED, processor.GetCopyingImagesState());
            Assert.Equal(ECopyingImagesResult.ECIR_GPX_ERROR, processor.GetCopyingImagesResult());
        }
    }

    [Fact]
    public void SetWindowForegroundActivatesTheWindowOfThatTitle()
    {
        string id = Guid.NewGuid().ToString("N");
        using (Form target = new Form { Text = "Target " + id })
        using (Form other = new Form { Text = "Other " + id })
        {
            target.Show();
            other.Show();
            foreach (Form form in new[] { other, target })
            {
                FileOperationWrapper.SetWindowForeground(form.Text);
                for (int i = 0; i < 100 && Form.ActiveForm != form; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Same(form, Form.ActiveForm);
            }
        }
    }
}
