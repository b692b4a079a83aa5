// Stand-in for the third-party MSPLibrary downloader: only the members the download form calls.
// It downloads an http or file URL into a folder, shows its progress on a ProgressBarEx and
// unzips the package into a folder of the package's name.
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using ExtendedDotNET.Controls;

namespace MSPLibrary
{
    public class Downloader : IDisposable
    {
        private readonly string timeRemainFormat, speedFormat, speedUnits, percentFormat;
        private string url, folder, file;
        private ProgressBarEx progressBar;
        private bool autoExecute, autoUncompress, autoDeleteFile, autoCloseProgressBar;
        private WebClient client;
        private DateTime started;
        private volatile bool inProgress;

        public Downloader(string timeRemainFormat, string speedFormat, string speedUnits, string percentFormat)
        {
            this.timeRemainFormat = timeRemainFormat;
            this.speedFormat = speedFormat;
            this.speedUnits = speedUnits;
            this.percentFormat = percentFormat;
        }

        /// <summary>False when the download failed or was cancelled.</summary>
        public bool UncompressSuccesfully { get; private set; }

        /// <summary>The folder the package was unzipped into; null when it could not be unzipped.</summary>
        public string UncompressDir { get; private set; }

        public void setFile(string url, string folder)
        {
            this.url = url;
            this.folder = folder;
        }

        public void setProgressBar(ProgressBarEx progressBar) { this.progressBar = progressBar; }

        public void setAutoExecute(bool value) { autoExecute = value; }

        public void setAutoUncompress(bool value) { autoUncompress = value; }

        public void setAutoDeleteFile(bool value) { autoDeleteFile = value; }

        public void setAutoCloseProgressBar(bool value) { autoCloseProgressBar = value; }

        /// <summary>Pages of the download are not shown here.</summary>
        public void setWebBrowser(WebBrowser browser) { }

        public bool IsInProgress() { return inProgress; }

        public void start()
        {
            Uri uri = new Uri(url);
            file = Path.Combine(folder, Path.GetFileName(uri.LocalPath));
            UncompressSuccesfully = false;
            UncompressDir = null;
            inProgress = true;
            started = DateTime.Now;
            client = new WebClient();
            client.DownloadProgressChanged += OnProgress;
            client.DownloadFileCompleted += OnCompleted;
            client.DownloadFileAsync(uri, file);
        }

        public void Dispose()
        {
            if (client != null)
                client.CancelAsync();
            inProgress = false;
        }

        private void OnProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            if (progressBar == null)
                return;
            double seconds = Math.Max((DateTime.Now - started).TotalSeconds, 0.001);
            double speed = e.BytesReceived / 1024.0 / seconds;
            string caption = string.Format(percentFormat, e.ProgressPercentage) + "  " + string.Format(speedFormat, speed) + " " + speedUnits;
            if (e.TotalBytesToReceive > 0 && speed > 0)
                caption += "  " + string.Format(timeRemainFormat, (int)((e.TotalBytesToReceive - e.BytesReceived) / 1024.0 / speed));
            progressBar.Value = e.ProgressPercentage;
            progressBar.Caption = caption;
        }

        private void OnCompleted(object sender, AsyncCompletedEventArgs e)
        {
            UncompressSuccesfully = e.Error == null && !e.Cancelled;
            if (UncompressSuccesfully)
            {
                if (progressBar != null)
                    progressBar.Value = progressBar.Maximum;
                UncompressDir = folder;
                if (autoUncompress)
                    UncompressDir = Uncompress();
                if (autoDeleteFile)
                    File.Delete(file);
            }
            if (autoCloseProgressBar && progressBar != null)
                progressBar.Hide();
            inProgress = false;
        }

        private string Uncompress()
        {
            string dir = Path.Combine(folder, Path.GetFileNameWithoutExtension(file));
            try
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
                ZipFile.ExtractToDirectory(file, dir);
                return dir;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
