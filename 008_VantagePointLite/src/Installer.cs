namespace VantagePointLite
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VantagePointLite.Communication;
    using VantagePointLite.Properties;

    /// <summary>
    /// Installs the chosen products one at a time. Each product gets a modal DownloadForm, and a
    /// successful download starts an external updater. That updater's Exited event moves on to the
    /// next product. UpdatesProcessed is raised once the list runs out or the process is stopped.
    /// </summary>
    public class Installer
    {
        private UpdateManager manager;
        private List<ProductVersionInfo> toInstall;
        private DownloadForm downloadForm;
        /// <summary>
        /// Starts at -1 so that the first UpdateNext call moves it to index 0.
        /// </summary>
        private int currentProductNo = -1;
        public event UpdatesProcessedEventHandler UpdatesProcessed;

        public Installer(UpdateManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Returns false only when the list is empty, and in that case UpdatesProcessed has already
        /// been raised. The event arguments are always null.
        /// </summary>
        public bool ProcessUpdates(List<ProductVersionInfo> toInstall)
        {
            this.toInstall = toInstall;

            if (!UpdateNext()) // no more updates to install
            {
                // To notify the caller
                // that updates are finished
                if (UpdatesProcessed != null)
                {
                    UpdatesProcessed(this, null);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves to the next product and shows its download dialog. Returns false once the index is
        /// past the end, so every caller must treat false as "nothing left".
        /// </summary>
        private bool UpdateNext()
        {
            currentProductNo++;

            if (currentProductNo >= toInstall.Count) // The end of the list
            {
                return false;
            }
            // New instance of the downloading form
            downloadForm = new DownloadForm(toInstall[currentProductNo]);
            downloadForm.DownloadFinished += new DownloadFinishedEventHandler(this.OnDownloadFinished);
            // Blocks until the dialog closes.
            downloadForm.ShowDialog();
            return true;
        }

        // If this is last update, asks to close the manager
        // Otherwise asks to continue or stop the update process
        private bool ShowErrorMessage(string message, bool isLastUpdate)
        {
            if (isLastUpdate)
            {
                MessageBox.Show(message,
                                Resources.stringError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            DialogResult res =
                MessageBox.Show(message + "\r\n" + Resources.stringContinueQuestion,
                                Resources.stringError,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Error);
            if (res == DialogResult.Yes) // To process the rest updates
            {
                return true;
            }

            return false; // To stop the manager
        }
        /// <summary>
        /// A product type without a case here counts as a failed install.
        /// </summary>
        private bool Install(ProductVersionInfo product, string updateDir)
        {
            switch (product.type)
            {
                case ProductType.Firmware:
                    return UpdateFirmware(updateDir); // starts update by executable
                case ProductType.VantagePoint:
                    return UpdateSoftware(updateDir, false); // starts update by executable
                case ProductType.VantagePointLite:
                    return UpdateSoftware(updateDir, true);
                case ProductType.Map:
                    return UpdateMap(updateDir, product.pathOfFileToBeUpdated); // starts update by executable
                default:
                    return false;
            }
        }
        // asks user to backup basemap before the firmware update
        // if user says no, returns true
        // if user asks for backup, starts mapUpdate program and waits until it is finished
        
        // return false (break installation process) if
        // user closes RetryCancel message box
        private bool PromptBasemapBackup()
        {
            RAPIWrapper.tnCRemoteAPIWrapper info = null;
            
            // look for a device (display messagebox while RapiInitEx fails)
            while(true)
            {
                info = new RAPIWrapper.tnCRemoteAPIWrapper();
                if (info.RapiInitEx() == 0)
                    break; // device has been found
                else
                {
                    string error = ""; // failed to connected
                    // Error code 5 is reported to the user as a busy port. Any other failure is
                    // reported as "not connected".
                    if (info.GetLastError() == 5) // port busy
						error = Resources.stringGPSErrPortBusyRetry;
					else // not connected
						error = Resources.stringGPSErrNotConnected;
                    
                    if (MessageBox.Show(error, Resources.stringError, MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Error) != DialogResult.Retry)
						return false;
					else // loop will find another device
					{
						// 3 last calls are from CloseConnection() - don't remove!
						info.CloseConnection();
						info.Terminate();
						info.RapiUninit();
						info.Dispose();
					}
                }
            }

            // check if basemap present
            uint f = info.CreateFileA(@"\HDD\MAP_DATA\BM_NA_MX.mgi",
                System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite, System.IO.FileMode.Open, System.IO.FileOptions.None);

            // 0xFFFFFFFF is the invalid-handle result, so a basemap that cannot be opened is
            // treated as absent and no backup is offered.
            if (f == 0xFFFFFFFF) // basemap is not in device, proceed with firmware update
            {
                // disconnect from device
                ConnectHelper.Disconnect(info);
                return true;
            }
            else // basemap is in device, ask to backup
            {
                // The handle was only needed to prove the file exists, so it is closed before the
                // user is asked.
                info.CloseHandle(f);
                
                // prompt user
                DialogResult answer = MessageBox.Show(Resources.stringBackupBMforFW, Resources.stringWarning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                // disconnect always, connection not needed
                ConnectHelper.Disconnect(info);
                
                if (answer != DialogResult.Yes)
                {
                    return true; // No - proceed with firmware update
                }
                else
                {
                    // run MapUpdate.exe ru-RU BACKUP_ONLY "\HDD\MAP_DATA\BM_NA_MX.mgi"
                    string fileName = Application.StartupPath + "\\MapUpdate.exe";
                    // The first argument is the UI culture name, for example "en-US", followed by
                    // the mode and the quoted device path.
                    string args = System.Threading.Thread.CurrentThread.CurrentUICulture + " BACKUP_ONLY \"\\HDD\\MAP_DATA\\BM_NA_MX.mgi\"";
                    System.Diagnostics.Process backup = System.Diagnostics.Process.Start(fileName, args);

                    // wait until it's finished
                    while (!backup.HasExited)
                    {
						// The UI thread is stuck in this loop. Repainting the download dialog
						// every 200 ms keeps it drawn while the backup tool runs.
						System.Threading.Thread.Sleep(200);
						if (null != downloadForm && !downloadForm.IsDisposed)
							downloadForm.Update();
					}
                    
                    ConnectHelper.Disconnect(null);

                    return true; // proceed with firmware update
                }
            }
        }

        // returns false if actual update can't be started  
        private bool UpdateFirmware(string updateDir)
        {
            // The package is checked before any device work, so no backup is offered for a package
            // that cannot be installed.
            string updateExecPath = GetUpdateExecutable(updateDir);
            if (updateExecPath == null)
            {
                MessageBox.Show(Resources.stringUpdateIncorrect,
                                Resources.stringError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            if (!PromptBasemapBackup())
            	return false;

            System.Diagnostics.Process updater = System.Diagnostics.Process.Start(updateExecPath);
            updater.EnableRaisingEvents = true;
            updater.SynchronizingObject = MainForm.Instance; // Exited runs on the window's thread
            // The next product is started only after the firmware updater exits.
            updater.Exited += new EventHandler(UpdateProcess_Exited);
            return true;
        }

        // launching own update process for VPLite
        // starting update process for VP (if VP is not running)
        // returns false if actual update can't be started  
        private bool UpdateSoftware(string updateDir, bool isVPLite)
        {
            // The VantagePoint updater is started only when no process named VantagePoint is left.
            // Retry checks again, and Cancel skips this product.
            if (!isVPLite) // for VP software check if nothing is running
            {
                System.Diagnostics.Process[] processCollection;
                do
                {
                    processCollection = System.Diagnostics.Process.GetProcessesByName("VantagePoint");
                    if (processCollection.Length > 0)
                    {
                        DialogResult retry =
                            MessageBox.Show(Resources.stringVPShutDown,
                                            Resources.stringWarning,
                                            MessageBoxButtons.RetryCancel,
                                            MessageBoxIcon.Warning);
                        if (retry == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                } while (processCollection.Length != 0);
            }

            // New update process starts
            string arguments = Resources.stringUpdateLanguage;
            arguments = arguments + " \"" + updateDir + "\"";
			
			if (isVPLite)
			{
				arguments = arguments + " \"" + Application.ExecutablePath + "\""; // vplite executable path (to restart after update)
			}
			else
			{
				string vpInstallPath = "";
				Microsoft.Win32.RegistryKey registryEntry = Microsoft.Win32.Registry.LocalMachine
					.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{1D21ED4F-3C5E-45C3-9795-8C8CB2AB31DC}", false);

				if (registryEntry != null)
				{
					vpInstallPath = (string)registryEntry.GetValue("InstallLocation", "defVal");
					// "defVal" comes back only when InstallLocation is missing. Without it the
					// updater could not restart the program, so the product is skipped.
					if (vpInstallPath == "defVal")
						return false;
					
					// InstallLocation is joined to the file name with no separator, so it must
					// already end in a backslash.
					arguments = arguments + " \"" + vpInstallPath + "VantagePoint.exe\""; // VantagePoint executable path (to restart after update)				
				}
				else
				{
					return false;
				}
			}

			// an update executable downloaded with the files is preferred
			string fileName = Application.StartupPath + "\\Update.exe";
			
			// An updater shipped inside the package wins over the copy next to this program.
			if (isVPLite)
			{
				if (System.IO.File.Exists(updateDir + "\\Update.exe"))
				{
					fileName = updateDir + "\\Update.exe";
				}
			}
			else
			{
				if (System.IO.File.Exists(updateDir + "\\VPUpdate.exe"))
				{
					fileName = updateDir + "\\VPUpdate.exe";
				}				
			}
			
			
            System.Diagnostics.ProcessStartInfo startInfo =
                new System.Diagnostics.ProcessStartInfo(fileName, arguments);
            try
            {
                // No Exited handler is hooked here because this program quits instead. Any product
                // after VPLite would never be installed, which is why OfferToUpdate always queues
                // VPLite last.
                if (isVPLite) // run update.exe, close VPLite app
                {
                    // Writes the Updated tag before the updater starts, so the next launch shows
                    // the "updated" message. LoadSettings shows it once and then rewrites the file
                    // without it.
                    manager.SaveSettings(true);
                    System.Diagnostics.Process.Start(startInfo);
                    // Exits once the download dialog is gone, so that the main loop ends too (under
                    // Mono an Exit inside the dialog's loop ends only that loop)
                    Timer exit = new Timer();
                    exit.Tick += delegate { if (!downloadForm.IsHandleCreated) { exit.Dispose(); Application.Exit(); } };
                    exit.Start();
                }
                else
                {
                    // run the update executable and proceed when it exits
                    System.Diagnostics.Process updater = System.Diagnostics.Process.Start(startInfo);
                    updater.EnableRaisingEvents = true;
                    updater.SynchronizingObject = MainForm.Instance; // Exited runs on the window's thread
                    updater.Exited += new EventHandler(UpdateProcess_Exited);
                }
            }
            catch
            {
                string appName = isVPLite ? Resources.stringVPLite : Resources.stringVantagePoint;
                string message = string.Format(Resources.stringUpdateError, appName);

                MessageBox.Show(message,
                                Resources.stringError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        // returns false if actual update can't be started
        private bool UpdateMap(string updateDir, string pathOnDevice)
        {
            string arguments = Resources.stringUpdateLanguage;
            arguments = arguments + " \"" + updateDir + "\""; // by default new maps files are in update folder, and old maps files from device will be deleted
            arguments = arguments + " \"" + pathOnDevice + "\"";
            
            // Check for specific maps update
            string fileName = Application.StartupPath + "\\MapUpdate.exe";
            // A map-specific updater inside the package replaces the default MapUpdate.exe.
            if (System.IO.File.Exists(updateDir + "\\SpecMapUpdate.exe"))
            {
				fileName = updateDir + "\\SpecMapUpdate.exe";
			}
			
            System.Diagnostics.ProcessStartInfo startInfo =
                new System.Diagnostics.ProcessStartInfo(fileName, arguments);
            try
            {
                // Start mapUpdate.exe process and wait for its exit
                System.Diagnostics.Process updater = System.Diagnostics.Process.Start(startInfo);
                updater.EnableRaisingEvents = true;
                updater.SynchronizingObject = MainForm.Instance; // Exited runs on the window's thread
                updater.Exited += new EventHandler(UpdateProcess_Exited);
            }
            catch
            {
                string mapName = System.IO.Path.GetFileNameWithoutExtension(pathOnDevice);
                string message = string.Format(Resources.stringUpdateError,
                                               Resources.stringMap + mapName);
                MessageBox.Show(message,
                                Resources.stringError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Searches the package and its subfolders. A single .exe is returned whatever its name.
        /// With several, the first one named mgnfwupd (in any case) is chosen, and otherwise the
        /// first one found. Returns null when there are none.
        /// </summary>
        private string GetUpdateExecutable(string updatePackageFolder)
        {
            string[] executables = System.IO.Directory.GetFiles(updatePackageFolder,"*.exe",System.IO.SearchOption.AllDirectories);
            if(executables.Length > 0)
            {
                int updaterExec = 0;
                if(executables.Length > 1)
                {
                    for(int i = 0; i < executables.Length; i++)
                    {
                        string exeName = executables[i];
                        if(System.IO.Path.GetFileNameWithoutExtension(exeName).ToLower() == "mgnfwupd")
                        {
                            updaterExec = i;
                            break;
                        }
                    }
                }
                return executables[updaterExec];
            }
            return null;
        }

        // Event method to proceed with installation
        private void UpdateProcess_Exited(object sender, EventArgs e)
        {
            if (!UpdateNext())
            {
                // To notify the caller
                // that updates are finished
                if (UpdatesProcessed != null)
                {
                    UpdatesProcessed(this, null);
                }
            }
        }

        /// <summary>
        /// Decides whether to go on with the next product or end the whole run. UpdatesProcessed is
        /// raised here only when the run stops. A started updater raises it later through
        /// UpdateProcess_Exited.
        /// </summary>
        private void OnDownloadFinished(object sender, EventArgs e)
        {
            bool shutDown = false;
            switch (downloadForm.Result)
            {
                case DownloadResult.DownloadFail: // shows error message, sends dialog to ask about stopping process
                    shutDown =
                        !ShowErrorMessage(Resources.stringDownloadFail,
                                          (currentProductNo == toInstall.Count - 1));
                    if (!shutDown)
                    {
                        shutDown = !UpdateNext(); // process the rest updates
                    }
                    break;

                case DownloadResult.UncompressFail:
                    shutDown =
                        !ShowErrorMessage(Resources.stringUncompressFail,
                                          (currentProductNo == toInstall.Count - 1));
                    if (!shutDown)
                    {
                        shutDown = !UpdateNext();
                    }
                    break;

                case DownloadResult.OK: // starts updating
                    if (!Install(toInstall[currentProductNo], downloadForm.UpdateDirectory))
                    {
                        // A failed install of the last product ends the run without asking.
                        // Earlier products just move on to the next one.
                        shutDown = (currentProductNo == toInstall.Count - 1);
                        if (!shutDown)
                            shutDown = !UpdateNext();
                    }
                    // else - update process started
                    break;

                case DownloadResult.Cancel: // close all
                    shutDown = true;
                    break;
            }
            // Each DownloadForm is a new instance, so its handler is removed once its result has
            // been handled.
            downloadForm.DownloadFinished -= new DownloadFinishedEventHandler(this.OnDownloadFinished);
            if (shutDown && UpdatesProcessed != null)
            {
                UpdatesProcessed(this, null);
            }
        }
    }
}
