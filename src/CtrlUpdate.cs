using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace JalriVo
{
    public partial class CtrlUpdate : UserControl
    {
        private XMLWebUpdate myWebUpdate;
        public string sAppVersion;
        private Bitmap criticalUpdate;
        private Bitmap recommendedUpdate;
        private Bitmap optionalUpdate;
        private Bitmap uptoDate;
        private string sLinkPath;
        public string sServer;
        private StringHandler myStringHandler;
        private XMLServiceSettings myServiceSettings;
        private string sWebUpdate;
        private FormUpdateProcessing fUpdateInProcess;
        bool m_fActivationFound = false;

        /// <summary>
        /// The activation flag is only stored here and passed to XMLWebUpdate at Load.
        /// </summary>
        public CtrlUpdate(StringHandler myStringHandlerIn, string sWebUpdateIn, bool fActivationFound)
        {
            // Required designer variable.
            InitializeComponent();

            // Pass the string handling class
            this.myStringHandler = myStringHandlerIn;
            this.sWebUpdate = sWebUpdateIn;
            this.m_fActivationFound = fActivationFound;

            // Create the Updating in progress status form
            this.fUpdateInProcess = new FormUpdateProcessing(myStringHandler.GetString("fUpdateMsg"), myStringHandler.GetString("fUpdateMsg2"));
        }

        private void CtrlUpdate_Load(object sender, EventArgs e)
        {
            // Used as a prefix. "Versions.xml" and the update file name are appended directly, so
            // it must end with a separator.
            this.sLinkPath = this.sWebUpdate;

            // Create the XMLWebUpdate class to look for updates from the web site
            // The second parameter is the current software version
            this.myWebUpdate = new XMLWebUpdate(this.sLinkPath + "Versions.xml", "1.0.0.0", this.m_fActivationFound);

            // Load the different types of update images
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null for a name that is not embedded, and the
            // Bitmap constructor then throws. Renaming these resources breaks Load.
            this.uptoDate = new Bitmap(myAssembly.GetManifestResourceStream("JalriVo.Bitmaps.Update.UptoDate.png"));
            this.criticalUpdate = new Bitmap(myAssembly.GetManifestResourceStream("JalriVo.Bitmaps.Update.DownloadError.png"));
            this.recommendedUpdate = new Bitmap(myAssembly.GetManifestResourceStream("JalriVo.Bitmaps.Update.DownloadWarning.png"));
            this.optionalUpdate = new Bitmap(myAssembly.GetManifestResourceStream("JalriVo.Bitmaps.Update.Download.png"));

            // Seeded with the prefix only, so the first UpdateUI call finds no version in them.
            // That call stops an idle timer and skips the close, because the form is not visible
            // yet.
            this.labelXUpdateCurrentVer.Text = myStringHandler.GetString("fUpdateInstalledVersion") + "(BRIROTEC) ";
            this.labelXUpdateCurrentVerLCD.Text = myStringHandler.GetString("fUpdateInstalledVersion") + "(LCD) ";
            this.labelXUpdateLatestVer.Text = "";
            this.labelXUpdateLatestVerLCD.Text = "";

            // Create the access point to the server settings
            this.myServiceSettings = new XMLServiceSettings(@"\\" + this.sServer + "\\BRIROTECJobs\\");
            // UpdateUI reads the installed versions from these settings, so they must be loaded
            // before the UpdateUI calls below. sServer is a public field that must be set before
            // Load.
            this.myServiceSettings.Refresh();


            // UpdateStrings calls UpdateUI itself, so UpdateUI runs twice on load. The second run
            // sees labels that already hold versions.
            this.UpdateStrings();

            // Update the UI with the newest information
            this.UpdateUI();
        }

        /// <summary>
        /// Reapplies all localized text and refreshes the status, so it can be called again after
        /// the language changes.
        /// </summary>
        public void UpdateStrings()
        {
            this.groupPanelVersions.Text = myStringHandler.GetString("fUpdateStatus");
            this.buttonXUpdateXRn.Text = myStringHandler.GetString("cUpdate");

            // Create the Super Tooltip
            this.superTooltip1.SetSuperTooltip(this.buttonXUpdateXRn, new SuperTooltipInfo(this.buttonXUpdateXRn.Text, "", myStringHandler.GetString("fUpdateUpdateTT"), null, null, eTooltipColor.Lemon));


            // Update the UI with changes
            this.UpdateUI();
        }

        private void UpdateUI()
        {
            // Assign the current versions that are in the service settings xml file
            string sBRIROTECServiceVersion = this.myServiceSettings.sBRIROTECServiceVersion;
            string sLCDVersion = this.myServiceSettings.sLCDVersion;

            // Check to see if we are waiting for an install and if it was completed
            if (!labelXUpdateCurrentVer.Text.Contains(sBRIROTECServiceVersion) || (!labelXUpdateCurrentVerLCD.Text.Contains(sLCDVersion) && !string.Equals(sLCDVersion, "0.0.0.0")))
            {
                // The new version number is present
                timerCheckVersion.Stop();

                // Close the Updating in progress subform if it is still up
                if (this.fUpdateInProcess.Visible == true)
                {
                    this.fUpdateInProcess.Close();
                }
            }

            // Check to see if a new version of the software is available
            if (this.myWebUpdate.fNetworkConnected == true)
            {
                // Checks the version number of the BRIROTECService (BRIROTEC Server)
                VersionCompare vcCompare = UtilityFunctions.CompareVersion(sBRIROTECServiceVersion, this.myWebUpdate.sCurrentVersion);

                // Checks the version number of the LCD
                VersionCompare vcCompareLCD = UtilityFunctions.CompareVersion(sLCDVersion, this.myWebUpdate.sCurrentLCDVersion);

                // Compare the version numbers to be sure that the install version isn't old or the same as the version on the update web site
                if ((vcCompare == VersionCompare.SECOND_HIGHER && sBRIROTECServiceVersion != null) ||
                    (vcCompareLCD == VersionCompare.SECOND_HIGHER && sLCDVersion != null && !string.Equals(sLCDVersion, "0.0.0.0")))
                {
                    // The supplied version number is higher, a new version of the software is available
                    if (this.myWebUpdate.nUpdateType == UpdateType.UPDATE_CRITICAL)
                    {
                        // Critical Update
                        this.panelExUpdateTitle.Text = "          " + this.myStringHandler.GetString("fUpdateCritical");

                        if (this.criticalUpdate != null)
                        {
                            panelExUpdateTitle.Style.BackgroundImage = criticalUpdate;
                        }
                    }
                    else if (this.myWebUpdate.nUpdateType == UpdateType.UPDATE_RECOMMENDED)
                    {
                        // Recommended Update
                        this.panelExUpdateTitle.Text = "          " + this.myStringHandler.GetString("fUpdateRecommended");

                        if (this.recommendedUpdate != null)
                        {
                            panelExUpdateTitle.Style.BackgroundImage = recommendedUpdate;
                        }
                    }
                    else
                    {
                        // Optional Update
                        this.panelExUpdateTitle.Text = "          " + this.myStringHandler.GetString("fUpdateOptional");

                        if (this.optionalUpdate != null)
                        {
                            panelExUpdateTitle.Style.BackgroundImage = optionalUpdate;
                        }
                    }

                    // Allow the update!
                    this.buttonXUpdateXRn.Enabled = true;

                    // Update the update details label
                    this.labelXUpdateDetails.Text = this.myWebUpdate.sUpdateChanges;

                }
                else
                {
                    // No new version of the software is available
                    this.panelExUpdateTitle.Text = "          " + this.myStringHandler.GetString("fUpdateUptoDate");

                    if (this.uptoDate != null)
                    {

                        panelExUpdateTitle.Style.BackgroundImage = uptoDate;
                    }

                    // Remove the ability to update, no need if already up to date
                    this.buttonXUpdateXRn.Enabled = false;

                    // Update the update details label
                    this.labelXUpdateDetails.Text = this.myStringHandler.GetString("fUpdateUptoDate");

                }

                // Update what the user has installed and the latest version if they have access to the update site

                this.labelXUpdateCurrentVer.Text = this.myStringHandler.GetString("fUpdateInstalledVersion") + "(BRIROTEC) " + sBRIROTECServiceVersion;
                this.labelXUpdateLatestVer.Text = this.myStringHandler.GetString("fUpdateLatestVersion") + "(BRIROTEC) " + this.myWebUpdate.sCurrentVersion;

                if (!string.Equals(sLCDVersion, "0.0.0.0"))
                {
                    this.labelXUpdateCurrentVerLCD.Text = this.myStringHandler.GetString("fUpdateInstalledVersion") + "(LCD) " + sLCDVersion;
                    this.labelXUpdateLatestVerLCD.Text = this.myStringHandler.GetString("fUpdateLatestVersion") + "(LCD) " + this.myWebUpdate.sCurrentLCDVersion;
                }
                else
                {
                    this.labelXUpdateCurrentVerLCD.Hide();
                    this.labelXUpdateLatestVerLCD.Hide();
                }
            }
            else
            {
                // Error unable to connect to the internet

                this.panelExUpdateTitle.Text = "          " + this.myStringHandler.GetString("fUpdateUnableToAccessNet");

                if (this.criticalUpdate != null)
                {
                    panelExUpdateTitle.Style.BackgroundImage = criticalUpdate;
                }

                this.labelXUpdateDetails.Text = this.myStringHandler.GetString("fUpdateUnableToAccessNet");

                // Update what the user has installed and the latest version if they have access to the update site
                this.labelXUpdateCurrentVer.Text = this.myStringHandler.GetString("fUpdateInstalledVersion") + "(BRIROTEC) " + sBRIROTECServiceVersion;
                // No latest version is known without the update site.
                this.labelXUpdateLatestVer.Text = "";

                if (!string.Equals(sLCDVersion, "0.0.0.0"))
                {
                    this.labelXUpdateCurrentVerLCD.Text = this.myStringHandler.GetString("fUpdateInstalledVersion") + "(LCD) " + sLCDVersion;
                    this.labelXUpdateLatestVerLCD.Text = "";
                }
                else
                {
                    this.labelXUpdateCurrentVerLCD.Hide();
                    this.labelXUpdateLatestVerLCD.Hide();
                }

                // Remove the ability to update
                this.buttonXUpdateXRn.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true as soon as any direct subfolder of Clients holds a *.ptpi file. Deeper
        /// folders are not searched, and an empty Clients folder gives false. GetDirectories throws
        /// if the Clients folder does not exist.
        /// </summary>
        private bool JobsRunningOnServer()
        {
            // Create the directory info for client folder
            DirectoryInfo provDir = new DirectoryInfo(@"\\" + this.sServer + "\\BRIROTECJobs\\Clients");

            // Loop for each provider directory
            foreach (DirectoryInfo provSubDir in provDir.GetDirectories())
            {
                FileInfo[] filesPTPijob = provSubDir.GetFiles(@"*.ptpi");

                // Loop for each file in the current device
                if (filesPTPijob.Length != 0)
                {
                    return true;
                }
            }

            return false;
        }

        private void buttonXUpdateXRn_Click(object sender, EventArgs e)
        {
            // Check to see if there are jobs in the queue.  Display warning that updating will stop processing.
            if (JobsRunningOnServer() == true)
            {
                // Answering No leaves the timer, the worker and the processing form untouched.
                if (DevComponents.DotNetBar.MessageBoxEx.Show(this.myStringHandler.GetString("fUpdateWarnJobRunning"), "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // They selected No
                    return;
                }
            }

            // The form is shown before the worker starts so the user sees it while the download
            // runs.
            this.fUpdateInProcess.Show();
            // Polls every 3000 ms. It is started before the download begins so the wait covers the
            // whole download and install.
            this.timerCheckVersion.Start();
            this.backgroundWorkerGetUpdate.RunWorkerAsync();
        }
        
        private void backgroundWorkerGetUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Create a new WebClient instance.
            WebClient myWebClient = new WebClient();
            try
            {
                // Download latest version of BRIROTEC to the server
                string updateFolder = Path.GetFullPath(@"\\" + sServer + "\\BRIROTECJobs\\Updates\\");
                // GetFullPath resolves ".." segments, so the StartsWith check below rejects an
                // update file name that would escape the Updates folder. Returning there leaves
                // e.Result null, and the completed handler reports a failure.
                string fileSavePath = Path.GetFullPath(@"\\" + sServer + "\\BRIROTECJobs\\Updates\\" + this.myWebUpdate.sUpdateFile);

                // The update file has to be saved inside the updates folder
                if (!fileSavePath.StartsWith(updateFolder, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // Check to see if the updates folder has been created and create it if it isn't there.
                DirectoryInfo updateDir = new DirectoryInfo(@"\\" + sServer + "\\BRIROTECJobs\\Updates");
                // CreateDirectory also creates any missing parent folders on the share.
                if (!updateDir.Exists)
                {
                    System.IO.Directory.CreateDirectory(updateDir.FullName);
                }

                // The file goes straight from the update site onto the server share. The local
                // machine only relays the download.
                myWebClient.DownloadFile(sLinkPath + this.myWebUpdate.sUpdateFile, fileSavePath);

                // Send a message to have the update installed!
                XMLNetMessage myTransferMessage = new XMLNetMessage();
                // This message asks the server to install the file. sParam carries the full UNC
                // path so the server can locate it.
                myTransferMessage.dwMessageType = MessageTypes.MSG_UPDATESOFTWARE;
                myTransferMessage.sClient = System.Environment.MachineName;
                myTransferMessage.sParam = fileSavePath;
                myTransferMessage.SendMessage(@"\\" + this.sServer);
                // Set only after the install message has gone out. Any earlier return or exception
                // leaves it null, and that null is the failure signal.
                e.Result = true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so e.Error stays null and only the missing e.Result
                // marks the failure.
                string sTemp = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread. On success nothing is closed here; the timer keeps polling until
        /// UpdateUI sees the new version and closes the processing form.
        /// </summary>
        private void backgroundWorkerGetUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Without the request sent nothing will be installed, so the wait ends here.
            if (e.Result == null)
            {
                // The timer is stopped first so no later tick can call UpdateUI against a closed
                // form.
                this.timerCheckVersion.Stop();
                this.fUpdateInProcess.Close();
                DevComponents.DotNetBar.MessageBoxEx.Show(this.myStringHandler.GetString("fUpdateUnableToAccessNet"), this.myStringHandler.GetString("cError"), MessageBoxButtons.OK);
            }
        }

        private void timerCheckVersion_Tick(object sender, EventArgs e)
        {
            // Keep the service settings up to date with the latest info
            try
            {
                // If the server cannot be read mid-install, this tick is skipped and the timer
                // keeps polling.
                this.myServiceSettings.Refresh();
            }
            catch
            {
                return;
            }

            this.UpdateUI();
        }
 
    }
}
