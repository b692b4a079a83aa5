/*
 * Checks a web service for newer firmware, VantagePoint, VantagePointLite and map packages, offers
 * them in a dialog and passes the chosen ones to an Installer. UpdateManager keeps the GUIDs it
 * last used, and the result of the last check, in fields: CheckUpdatesAvailability fills them, and
 * OfferToUpdate and the timer read them later. A 15-minute timer runs the check while automatic
 * checking is on and raises UpdateAvailable when something is found. The isBusy flag and the timer
 * being stopped keep a timed check from running while a check or the offer dialog is in progress.
 * The automatic-check flag and the last device GUID are stored as XML files in the user's Personal
 * folder.
 */
namespace VantagePointLite
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using VantagePointLite.Properties;
    using VantagePointLite.Communication;

    /// <summary>
    /// Holds the result of one check: a null field means that product has no update, and maps stays
    /// null unless at least one map has an update.
    /// </summary>
    public class UpdateAvailableInfo
    {
        public ProductVersionInfo firmware = null;
        public ProductVersionInfo VantagePoint = null;
        public ProductVersionInfo VPLite = null;
        public List<ProductVersionInfo> maps = null;

        public UpdateAvailableInfo(ProductVersionInfo firmware,
                                   ProductVersionInfo VP,
                                   ProductVersionInfo VPLite,
                                   List<ProductVersionInfo> maps)
        {
            this.firmware = firmware;
            this.VantagePoint = VP;
            this.VPLite = VPLite;
            this.maps = maps;
        }
    }

    /// <summary>
    /// The flag is true only when the update was found from the stored GUID of a device that is no
    /// longer connected, and false for a normal check.
    /// </summary>
    public class UpdateAvailableEventArgs
    {
        public bool isAvailForLastConnectedDevice;

        public UpdateAvailableEventArgs(bool isAvailForLastDev)
        {
            isAvailForLastConnectedDevice = isAvailForLastDev;
        }
    }

    public class UpdateManager
    {
        private bool checkAutomatically;
        /// <summary>
        /// The timer ticks only while checkAutomatically is true; SuspendChecking and
        /// ResumeChecking pause it around the offer dialog.
        /// </summary>
        private Timer timer = new Timer();
        public event UpdateAvailableEventHandler UpdateAvailable;

        private UpdatesListForm updatesForm;
        /// <summary>
        /// Kept between checks and loaded from LastDeviceGUID.xml, so firmware can still be checked
        /// after the device is unplugged.
        /// </summary>
        private XmlDocument deviceGUID;
        private XmlDocument VantagePointGUID;
        private XmlDocument LiteGUID;
        private List<MapGUIDInfo> mapGUIDs;
        private AUServiceWrapper updatesChecker;
        private UpdateAvailableInfo availableUpdateInfo = null;
        /// <summary>
        /// True while a check or the offer dialog is running; timer_Tick skips its check while it
        /// is set.
        /// </summary>
        private bool isBusy = false;

        public UpdateManager(bool checkAutomatically)
        {
            this.checkAutomatically = checkAutomatically;
            this.updatesChecker = new AUServiceWrapper();
            // 15 * 60 * 1000 = 900000 ms, so a check runs every 15 minutes.
            timer.Interval = 15 * 60 * 1000;
            timer.Tick += new EventHandler(timer_Tick);
            if (checkAutomatically)
            {
                timer.Start();
            }
        }

        public static string Version
        {
            get
            {
                return "1.80";
            }
        }

        public bool CheckAutomatically
        {
            get
            {
                return checkAutomatically;
            }
            set
            {
                // The timer is started or stopped only when the value actually changes, but the
                // settings are saved and the interface is refreshed on every assignment, including
                // the one made by LoadSettings.
                if (value && !checkAutomatically)
                {
                    checkAutomatically = true;
                    timer.Start();
                }
                else if (!value && checkAutomatically)
                {
                    checkAutomatically = false;
                    timer.Stop();
                }
                // Save new settings
                this.SaveSettings(false);
                MainForm.Instance.UpdateInterfaceState();
            }
        }

        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }
        }

        public UpdateAvailableInfo AvailableUpdates
        {
            get
            {
                return this.availableUpdateInfo;
            }
        }

        /// <summary>
        /// Checks only firmware, using the device GUID stored by an earlier connection or by
        /// LoadSettings, and replaces availableUpdateInfo with a firmware-only result when an
        /// update exists.
        /// </summary>
        public LookForUpdateResult CheckUpdatesAvailabilityForRemovedDevice()
        {
            if (this.deviceGUID == null)
            {
                return LookForUpdateResult.NotAvailable;
            }

            ProductVersionInfo firmware = null;
            try
            {
                // A ServerFail is passed back to the caller, while an exception from the service
                // or from parsing its answer is treated the same as no update.
                LookForUpdateResult firmwareResult = this.updatesChecker.IsUpdateAvailable(this.deviceGUID);
                if (firmwareResult == LookForUpdateResult.Available)
                {
                    firmware = GUIDProvider
                        .GetProductVerInfo(this.updatesChecker.GetProductInfo(this.deviceGUID));
                    firmware.type = ProductType.Firmware;
                }
                else if (firmwareResult == LookForUpdateResult.ServerFail)
                {
                    // Clears isBusy on each return path, although this method never sets it.
                    isBusy = false;
                    return LookForUpdateResult.ServerFail;
                }
            }
            catch (Exception)
            {
                firmware = null;
            }

            if (firmware != null)
            {
                this.availableUpdateInfo = new UpdateAvailableInfo(firmware, null, null, null);
                isBusy = false;
                return LookForUpdateResult.Available;
            }
            else
            {
                isBusy = false;
                return LookForUpdateResult.NotAvailable;
            }
        }

        /// <summary>
        /// Each product is checked in its own try block, so a failure for one product does not hide
        /// updates for the others. Only a ServerFail on the firmware check stops the whole check
        /// early.
        /// </summary>
        public LookForUpdateResult CheckUpdatesAvailability(XmlDocument gpsGUID, List<MapGUIDInfo> mapsGUIDs)
        {
            this.isBusy = true;

            bool deviceConnected = false;
            // A null gpsGUID keeps the previously stored device GUID instead of clearing it, and
            // that stored GUID is what CheckUpdatesAvailabilityForRemovedDevice relies on.
            if (gpsGUID != null)
            {
                this.deviceGUID = gpsGUID;
                deviceConnected = true;
            }
            this.mapGUIDs = mapsGUIDs;

            this.VantagePointGUID = GUIDProvider.GetVPGUID();
            this.LiteGUID = GUIDProvider.GetLiteGUID();

            // Cleared first so that a check that returns ServerFail or NotAvailable leaves no
            // stale offer for OfferToUpdate.
            this.availableUpdateInfo = null;

            ProductVersionInfo firmware = null;
            ProductVersionInfo VantagePoint = null;
            ProductVersionInfo VPLite = null;
            List<ProductVersionInfo> maps = null;

            if (deviceConnected)
            {
                try
                {
                    LookForUpdateResult firmwareResult = this.updatesChecker.IsUpdateAvailable(this.deviceGUID);
                    if (firmwareResult == LookForUpdateResult.Available)
                    {
                        firmware = GUIDProvider
                            .GetProductVerInfo(this.updatesChecker.GetProductInfo(this.deviceGUID));
                        firmware.type = ProductType.Firmware;
                    }
                    else if (firmwareResult == LookForUpdateResult.ServerFail)
                    {
                        isBusy = false;
                        return LookForUpdateResult.ServerFail;
                    }
                }
                catch (Exception)
                {
                    firmware = null;
                }
            }

            try
            {
                // Here only Available counts, so a ServerFail for VantagePoint or VantagePointLite
                // is treated as no update and does not end the check.
                if (this.updatesChecker.IsUpdateAvailable(this.VantagePointGUID) == LookForUpdateResult.Available)
                {
                    VantagePoint = GUIDProvider
                        .GetProductVerInfo(this.updatesChecker.GetProductInfo(this.VantagePointGUID));
                    VantagePoint.type = ProductType.VantagePoint;
                }
            }
            catch (Exception)
            {
                VantagePoint = null;
            }

            try
            {
                if (this.updatesChecker.IsUpdateAvailable(this.LiteGUID) == LookForUpdateResult.Available)
                {
                    VPLite = GUIDProvider
                        .GetProductVerInfo(this.updatesChecker.GetProductInfo(this.LiteGUID));
                    VPLite.type = ProductType.VantagePointLite;
                }
            }
            catch (Exception)
            {
                VPLite = null;
            }

            if ((this.mapGUIDs != null) && (this.mapGUIDs.Count > 0))
            {
                foreach (MapGUIDInfo guid in this.mapGUIDs)
                {
                    try
                    {
                        if (this.updatesChecker.IsUpdateAvailable(guid.GUID) == LookForUpdateResult.Available)
                        {
                            // The list is created only when the first map update is found, which
                            // keeps maps null rather than empty when no map has an update.
                            if (maps == null)
                            {
                                maps = new List<ProductVersionInfo>();
                            }
                            ProductVersionInfo mapInfo = GUIDProvider
                                .GetProductVerInfo(this.updatesChecker.GetProductInfo(guid.GUID));
                            mapInfo.type = ProductType.Map;
                            // The device path goes with the map so that the installer can pass it
                            // to the map update program.
                            mapInfo.pathOfFileToBeUpdated = guid.pathOnDevice;
                            maps.Add(mapInfo);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // Any single product update is enough to report Available.
            if (firmware != null ||
                VantagePoint != null ||
                VPLite != null ||
                maps != null)
            {
                this.availableUpdateInfo = new UpdateAvailableInfo(firmware,
                                                                   VantagePoint,
                                                                   VPLite,
                                                                   maps);
                isBusy = false;
                return LookForUpdateResult.Available;
            }

            isBusy = false;
            return LookForUpdateResult.NotAvailable;
        }

        /// <summary>
        /// Shows the offer dialog modally and acts on the button the user chose. It returns at once
        /// when a check is running, a dialog is already open, or the last check found nothing.
        /// </summary>
        public void OfferToUpdate()
        {
            // Update checking is busy and no window is active
            if (isBusy || (updatesForm != null) || (availableUpdateInfo == null))
            {
                return;
            }

            isBusy = true;

            // Stop checking for a while
            SuspendChecking();

            // Show update list form
            updatesForm = new UpdatesListForm(availableUpdateInfo);
            updatesForm.ShowDialog();

            switch (updatesForm.WhatToDo)
            {
                // "Close" was pressed
                case UpdateListFormResult.Close:
                    ResumeChecking();
                    break;

                // Turn off checking automatically
                case UpdateListFormResult.DontRemind:
                    ResumeChecking();
                    // Resuming first restores the main form's check button, then the setter stops
                    // the timer that was just restarted and saves the new setting.
                    CheckAutomatically = false;
                    break;

                // Install updates
                case UpdateListFormResult.Install:
                    {
                        // Order matters: VantagePointLite is added last because installing it
                        // starts Update.exe and then exits this application, so anything queued
                        // after it would never run.
                        List<ProductVersionInfo> toInstall = new List<ProductVersionInfo>();

                        if (updatesForm.ProductsToInstall.firmware != null)
                        {
                            toInstall.Add(updatesForm.ProductsToInstall.firmware);
                        }
                        if (updatesForm.ProductsToInstall.VantagePoint != null)
                        {
                            toInstall.Add(updatesForm.ProductsToInstall.VantagePoint);
                        }
                        if (updatesForm.ProductsToInstall.maps != null &&
                            updatesForm.ProductsToInstall.maps.Count > 0)
                        {
                            foreach (ProductVersionInfo map in updatesForm.ProductsToInstall.maps)
                            {
                                toInstall.Add(map);
                            }
                        }
                        if (updatesForm.ProductsToInstall.VPLite != null)
                        {
                            toInstall.Add(updatesForm.ProductsToInstall.VPLite);
                        }

                        Installer installer = new Installer(this);
                        installer.UpdatesProcessed += new UpdatesProcessedEventHandler(this.OnInstallationFinished);
                        // Only the first download dialog runs inside this call; later items
                        // continue from the updater processes' Exited events, and checking resumes
                        // in OnInstallationFinished once the Installer raises UpdatesProcessed
                        // (immediately when the list is empty).
                        installer.ProcessUpdates(toInstall);
                        break;
                    }
            }
            // The timer stays stopped after an Install choice until OnInstallationFinished, so
            // clearing isBusy here does not start a new check while updates are still being
            // installed.
            updatesForm = null;
            isBusy = false;
        }

        // Only last GUID and checkAutomatically settings are saved
        // beforeVPLiteUpdate - saved the "Updated" tag with true value
        public void SaveSettings(bool beforeVPLiteUpdate)
        {
            // Writes Settings with a CheckAutomatically element, and an Updated element when
            // requested, where bool.ToString gives "True" or "False", which LoadSettings compares
            // against later.
            XmlDocument doc = new XmlDocument();

            XmlNode node = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(node);
            node = doc.CreateElement("Settings");
            doc.AppendChild(node);

            node = doc.CreateNode(XmlNodeType.Element, "CheckAutomatically", "");
            node.InnerText = this.checkAutomatically.ToString();
            doc.SelectSingleNode("Settings").AppendChild(node);
            
            if (beforeVPLiteUpdate) // to inform that program has been updated
            {
				node = doc.CreateNode(XmlNodeType.Element, "Updated", "");
				node.InnerText = true.ToString();
				doc.SelectSingleNode("Settings").AppendChild(node);
			}

            string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                             + "\\VantagePoint\\Common\\";
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            doc.Save(dirPath + "VPLiteSettings.xml");

            // Written only once a device GUID is known, so a device seen in an earlier session can
            // still be checked after a restart.
            if (this.deviceGUID != null)
            {
                this.deviceGUID.Save(dirPath + "LastDeviceGUID.xml");
            }
        }

        public void LoadSettings()
        {
            string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                             + "\\VantagePoint\\Common\\";

            if (File.Exists(dirPath + "LastDeviceGUID.xml"))
            {
                this.deviceGUID = new XmlDocument();
                // With no resolver, external references in the file are not fetched while it is
                // loaded.
                this.deviceGUID.XmlResolver = null;
                this.deviceGUID.Load(dirPath + "LastDeviceGUID.xml");
            }

            string settingsFile = dirPath + "VPLiteSettings.xml";

            if (!File.Exists(settingsFile))
            {
                return;
            }

            System.Xml.XmlDocument settings = new System.Xml.XmlDocument();
            settings.XmlResolver = null;
            settings.Load(settingsFile);
			

            // The Updated tag is written by SaveSettings(true) just before the VantagePointLite
            // updater runs. The message is shown once because the CheckAutomatically assignment
            // below saves the file again without that tag.
            XmlNode node = settings.SelectSingleNode("/Settings/Updated");
            if (node != null)
            {
            	if (node.InnerText == true.ToString())
            	{
					string message = string.Format(Resources.stringUpdatedInfo, Version);
					MessageBox.Show(message,
                                    Resources.stringVPLite,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
				}
            }
            
        
            node = settings.SelectSingleNode("/Settings/CheckAutomatically");
            if (node == null)
            {
                return;
            }
            // Goes through the property, so the timer starts when needed and the settings file is
            // rewritten.
            CheckAutomatically = (node.InnerText.ToLower() == "true");
        }

        /// <summary>
        /// Stops the timer only when automatic checking is on, and disables the main form's manual
        /// check while the dialog or the installation is in progress.
        /// </summary>
        private void SuspendChecking()
        {
            if (checkAutomatically)
            {
                timer.Stop();
            }
            MainForm.Instance.CheckUpdatesEnabled = false;
        }

        private void ResumeChecking()
        {
            if (checkAutomatically)
            {
                timer.Start();
            }
            MainForm.Instance.CheckUpdatesEnabled = true;
        }

        /// <summary>
        /// Connects to the device to get its GUID and map GUIDs. When the device is not linked,
        /// only the software products are checked, and the stored device GUID is checked after
        /// that.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (isBusy)
            {
                return;
            }

            ConnectionData connectionData = ConnectHelper.Connect();
            XmlDocument gpsGUID = (connectionData.status == ConnectionResult.GPSLinked) ?
                connectionData.gpsGUID : null;
            List<MapGUIDInfo> mapsGUIDs = (connectionData.status == ConnectionResult.GPSLinked) ?
                connectionData.mapsGUIDs : null;
            
            LookForUpdateResult res = this.CheckUpdatesAvailability(gpsGUID, mapsGUIDs);

            // Updates were found
            if ((res == LookForUpdateResult.Available) && (UpdateAvailable != null))
            {
                UpdateAvailable(this, new UpdateAvailableEventArgs(false));
            }
            else if((res == LookForUpdateResult.NotAvailable) &&
                    (connectionData.status == ConnectionResult.DeviceNotFound) &&
                    (this.CheckUpdatesAvailabilityForRemovedDevice() == LookForUpdateResult.Available) &&
                    (UpdateAvailable != null))
            {
                // Reached only when nothing was found for the connected software and no device was
                // found, but the stored GUID of the last device has a firmware update.
                UpdateAvailable(this, new UpdateAvailableEventArgs(true));
            }
        }

        /// <summary>
        /// Raised by the Installer when the whole list is processed, cancelled, or stopped after an
        /// error, and restarts the timer paused in OfferToUpdate.
        /// </summary>
        private void OnInstallationFinished(object sender, EventArgs e)
        {
            ResumeChecking();
        }
    }
}
