using System;
using System.Drawing;
using System.Windows.Forms;
using VantagePointLite.Communication;
using VantagePointLite.Properties;

namespace VantagePointLite
{
	/// <summary>
	/// The updater's window and tray icon: checks now on request, and on its timer when asked to.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Set by the constructor, so it refers to the most recently created form.
		/// </summary>
		public static MainForm Instance;

		private UpdateManager manager;
		private NotifyIcon trayIcon = new NotifyIcon();
		private Button buttonCheck = new Button();
		private CheckBox checkBoxAutomatically = new CheckBox();
		private bool isNeedToRestart = false;
		/// <summary>
		/// True after the updates balloon and false after the hidden-download balloon.
		/// </summary>
		private bool balloonOffersUpdates = false;

		public event EventHandler TrayIconClicked;

		public MainForm()
		{
			Instance = this;

			Text = Resources.stringValnotixUpdates;
			Icon = Resources.VantagePoint;
			ClientSize = new Size(360, 150);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;

			buttonCheck.Text = Resources.stringUpdateExplorist;
			buttonCheck.SetBounds(12, 12, 336, 40);
			buttonCheck.Click += buttonCheck_Click;
			checkBoxAutomatically.Text = Resources.stringCheckAutomatically;
			checkBoxAutomatically.SetBounds(12, 64, 336, 22);
			checkBoxAutomatically.Click += checkBoxAutomatically_Click;
			Label labelCopyright = new Label();
			labelCopyright.Text = string.Format(Resources.stringCopyright, UpdateManager.Version);
			labelCopyright.SetBounds(12, 100, 336, 40);
			Controls.AddRange(new Control[] { buttonCheck, checkBoxAutomatically, labelCopyright });

			trayIcon.Icon = Resources.VantagePoint;
			trayIcon.Text = Resources.stringVPLite;
			trayIcon.Visible = true;
			trayIcon.MouseClick += trayIcon_MouseClick;
			trayIcon.BalloonTipClicked += trayIcon_BalloonTipClicked;

			manager = new UpdateManager(false);
			manager.UpdateAvailable += manager_UpdateAvailable;
			// A static event keeps a reference to this form; Dispose unhooks it so a disposed form
			// is no longer reached or called.
			DownloadForm.DownloadIsHidden += DownloadForm_DownloadIsHidden;
			// Loading comes before UpdateInterfaceState so the check box shows the saved value,
			// not its default.
			manager.LoadSettings();
			UpdateInterfaceState();
		}

		public bool IsNeedToRestart
		{
			get { return isNeedToRestart; }
		}

		public bool CheckUpdatesEnabled
		{
			// Write-only: it enables or disables only the manual-check button.
			set { buttonCheck.Enabled = value; }
		}

		public void UpdateInterfaceState()
		{
			checkBoxAutomatically.Checked = manager.CheckAutomatically;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DownloadForm.DownloadIsHidden -= DownloadForm_DownloadIsHidden;
				// The tray icon is not in Controls, so base.Dispose would not dispose it.
				trayIcon.Dispose();
			}
			base.Dispose(disposing);
		}

		private void buttonCheck_Click(object sender, EventArgs e)
		{
			// Ignores the click while the manager reports busy, so two checks or a check and a
			// download don't overlap.
			if (manager.IsBusy)
				return;
			// Connect closes the connection before it returns, so nothing stays open here.
			ConnectionData connectionData = ConnectHelper.Connect();
			// The busy port only adds a warning; the update check still runs below without unit
			// GUIDs.
			if (connectionData.status == ConnectionResult.PortBusy)
			{
				MessageBox.Show(Resources.stringGPSErrPortBusy, Resources.stringWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Unit GUIDs go to the manager only when linked. For example, DeviceNotFound after the
			// session opened but no GUID was read drops any map GUIDs too, and both arguments are
			// null.
			bool linked = connectionData.status == ConnectionResult.GPSLinked;
			switch (manager.CheckUpdatesAvailability(linked ? connectionData.gpsGUID : null, linked ? connectionData.mapsGUIDs : null))
			{
				case LookForUpdateResult.Available:
					manager.OfferToUpdate();
					break;
				case LookForUpdateResult.NotAvailable:
					MessageBox.Show(Resources.stringNoUpdates, Resources.stringVPLite, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				// Both ServerFail and InternalError end here with the server-connection error.
				default:
					MessageBox.Show(Resources.stringConnectToServerFail, Resources.stringError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
		}

		private void checkBoxAutomatically_Click(object sender, EventArgs e)
		{
			// Click is raised after the check box has toggled Checked, so the new state is the one
			// stored.
			manager.CheckAutomatically = checkBoxAutomatically.Checked;
		}

		private void manager_UpdateAvailable(object sender, UpdateAvailableEventArgs e)
		{
			balloonOffersUpdates = true;
			// Stays up to 10 seconds; the text depends on whether the updates are for the last
			// connected unit rather than a current one.
			trayIcon.ShowBalloonTip(10000, Resources.stringValnotixUpdates,
				e.isAvailForLastConnectedDevice ? Resources.stringBalloonUpdateForDisconnectedUnit : Resources.stringBalloonUpdateAvailable,
				ToolTipIcon.Info);
		}

		private void trayIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			// Only the balloon of available updates offers them; the one of a hidden download only tells of it
			if (balloonOffersUpdates)
				manager.OfferToUpdate();
		}

		private void trayIcon_MouseClick(object sender, MouseEventArgs e)
		{
			// Restores and focuses the window before TrayIconClicked subscribers run.
			Show();
			Activate();
			if (TrayIconClicked != null)
			{
				TrayIconClicked(this, EventArgs.Empty);
			}
		}

		private void DownloadForm_DownloadIsHidden(object sender, EventArgs e)
		{
			balloonOffersUpdates = false;
			trayIcon.ShowBalloonTip(5000, Resources.stringValnotixUpdates, Resources.stringDownloadProcess, ToolTipIcon.Info);
		}
	}
}
