/*
 * Downloads one product update into a temp folder and reports the outcome. Showing the form starts
 * the Downloader and a 200 ms timer. Each tick checks whether the transfer is still running; once
 * it stops, the form records any failure in Result, switches UpdateDirectory to the uncompressed
 * folder, raises DownloadFinished and closes. Cancel takes the same finishing path with Result set
 * to Cancel. Minimizing hides the window and raises the static DownloadIsHidden event, and a tray
 * icon click shows it again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ExtendedDotNET.Controls;
using MSPLibrary;

namespace VantagePointLite
{
    public partial class DownloadForm : Form
    {
        #region Fields (private)
        private ProductVersionInfo update;
        private Downloader downloader;
        private string updateDir;
        private DownloadResult result;
        /// <summary>
        /// Backing field of the static DownloadIsHidden event, so its handlers are shared by every
        /// DownloadForm instance.
        /// </summary>
        private static DownloadIsHiddenEventHandler d;
        /// <summary>
        /// Polls the downloader; its Enabled state also marks that a download has already been
        /// started.
        /// </summary>
        private Timer timer = new Timer();
        private DownloadFinishedEventHandler f;
        #endregion

        #region Construction/Destruction
        public DownloadForm(ProductVersionInfo update)
        {
            InitializeComponent();

            Icon = Properties.Resources.VantagePoint;
            this.update = update;

            timer.Tick += timer_Tick;
            downloader = new Downloader(Properties.Resources.stringDownloaderTimeRemain,
                                        Properties.Resources.stringDownloaderSpeed,
                                        Properties.Resources.stringDownloaderSpeedUnits,
                                        Properties.Resources.stringDownloaderPercent);

            // Folder the download is saved into; CompleteDownload may replace it with the
            // uncompressed folder.
            updateDir = Path.GetTempPath() + "\\MVP_Downloads\\";

            if (!Directory.Exists(updateDir))
            {
                Directory.CreateDirectory(updateDir);
            }

            // Lets a tray click reopen a hidden form; FinishWork removes this handler again.
            MainForm.Instance.TrayIconClicked += OnTrayIconClicked;
        }
        #endregion

        #region Public events
        public static event DownloadIsHiddenEventHandler DownloadIsHidden
        {
            add { d += value; }
            remove { d -= value; }
        }

        public event DownloadFinishedEventHandler DownloadFinished
        {
            add { f += value; }
            remove { f -= value; }
        }
        #endregion

        #region Public methods
        public DownloadResult Result
        {
            get { return result; }
        }

        public string UpdateDirectory
        {
            get { return updateDir; }
        }
        #endregion

        #region Private methods
        private void DownloadProduct()
        {

            labelProductName.Text = update.name + " v." + update.version;

            string productUrl = update.url;
            if (!productUrl.StartsWith("http") && !productUrl.StartsWith("file") && !productUrl.StartsWith("ftp"))
            {
                productUrl = "http://" + productUrl;
            }

            // The archive is uncompressed after download and kept on disk, and the downloader
            // neither runs it nor closes the progress bar.
            downloader.setFile(productUrl, updateDir);
            downloader.setProgressBar(progressBarDownloadUpdate);
            downloader.setAutoExecute(false);
            downloader.setAutoUncompress(true);
            downloader.setAutoDeleteFile(false);
            downloader.setAutoCloseProgressBar(false);
            downloader.setWebBrowser(null);
            downloader.start();
            timer.Interval = 200;
            timer.Start();

        }

        /// <summary>
        /// Runs after the downloader stops: a failed uncompress maps to DownloadFail and a null
        /// uncompress folder to UncompressFail; on success UpdateDirectory now points at the
        /// uncompressed files.
        /// </summary>
        private bool CompleteDownload()
        {
            if (!downloader.UncompressSuccesfully)
            {
                result = DownloadResult.DownloadFail;
                return false;
            }
            updateDir = downloader.UncompressDir;
            if (updateDir == null)
            {
                result = DownloadResult.UncompressFail;
                return false;
            }
            return true;
        }

        private void FinishWork()
        {
            MainForm.Instance.TrayIconClicked -= OnTrayIconClicked;
            // DownloadFinished is raised with null event args, so the outcome is only available
            // through Result and UpdateDirectory on the sender.
            if (f != null)
            {
                f(this, null);
            }            
        }
        #endregion

        #region Event Handlers (private)
        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown again when the hidden download is shown from the tray: it goes on
            if (!timer.Enabled)
                DownloadProduct();
        }

        private void OnTrayIconClicked(object sender, EventArgs e)
        {
            if (!IsDisposed && !Visible)
            {
                Visible = true;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Ends the polling once the transfer stops; the timer is stopped first so a later tick
            // cannot run the finishing steps twice.
            if (downloader != null && !downloader.IsInProgress())
            {
                timer.Stop();
                CompleteDownload();
                FinishWork();
                Close();
            }
        }

        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            Hide();
            d(this, null);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Stopping the timer before disposing the downloader keeps timer_Tick from running the
            // normal finishing path on the cancelled download.
            timer.Stop();
            downloader.Dispose();
            result = DownloadResult.Cancel;
            FinishWork();
            Close();
        }
        #endregion
    }
}
