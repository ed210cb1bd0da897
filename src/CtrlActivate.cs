/*
 * A settings page for licensing: it shows the license state that the service writes to a settings
 * file in the shared folder, and starts activation, de-activation or unlock-code activation by
 * sending a network message to the server. sServer and sSharedFolder must be set before the
 * control loads, because Load builds the settings objects from sSharedFolder. After a message is
 * sent, a BackgroundWorker re-reads the settings about once a second until the state changes, an
 * error is reported or about 22 seconds pass. The UI thread then shows any error and refreshes.
 * UpdateControlUI turns the shared fields myActivationState, myActivationType, myActivationAction
 * and nActivationError into what is visible and what the labels say.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;
using DevComponents.DotNetBar;

namespace JalriVo
{
    ///<summary>
    ///Class CtrlActivate
    ///<para>Handle activation and de-activation</para>
    ///</summary>

    public partial class CtrlActivate : System.Windows.Forms.UserControl
    {
        string sFile;
        XmlDocument xmlDoc;

        /// <summary>
        /// sServer is a bare host name, since a double backslash is put in front of it for UNC
        /// paths. sSharedFolder has file names appended with no separator, so it needs a trailing
        /// backslash.
        /// </summary>
        public string sServer = null;
        public string sSharedFolder = null;
        private StringHandler myStringHandler =null;
        private XMLSettingsPage mySettingsPage = null;


        /// <summary>
        /// Its numeric value is used directly as an index into imageList1 in UpdateUI, so every
        /// state that reaches that line must map to one of the list's six entries.
        /// </summary>
        private ActivationState myActivationState;
        private ActivationType myActivationType;

        /// <summary>
        /// 0 means no error. Negative codes come either from the service through the settings file,
        /// or from the poll loop itself (-4000 and -4001). The worker thread writes this field and
        /// the UI thread reads it after completion.
        /// </summary>
        private int nActivationError = 0;
        /// <summary>
        /// Set before the worker starts. CheckForActivation reads this field, not the argument the
        /// worker was given.
        /// </summary>
        private ActivationAction myActivationAction;
        /// <summary>
        /// Created in Load. Every method that calls Refresh or ClearActivateError on it depends on
        /// Load having run first.
        /// </summary>
        private XMLServiceSettings myServiceSettings =null;

        /// <summary>
        /// The string handler supplies every localized text and tooltip, so it must not be null.
        /// </summary>
        public CtrlActivate(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            myStringHandler = myStringHandlerIn;
 
        }

        //
        //Handle startup
        //
        private void CtrlActivate_Load(object sender, EventArgs e)
        {
            

            // Plain concatenation, so the path is only correct when sSharedFolder ends with a
            // separator.
            sFile = sSharedFolder + @"PTServiceSettings.xml";
            mySettingsPage = new XMLSettingsPage(sSharedFolder);
            mySettingsPage.Refresh();

            myServiceSettings = new XMLServiceSettings(sSharedFolder);
            myServiceSettings.Refresh();

            // The address stored as link data is what linkLabelBuyNow_LinkClicked later reads back
            // from e.Link.LinkData.
            linkLabelBuyNow.Links.Add(0, 10, myServiceSettings.sBuyNowLink);

            // Starts in online mode, which keeps the unlock panel hidden until the user picks
            // manual activation.
            myActivationType = ActivationType.Online;

            InitStrings();
            UpdateControlUI();
        }

        //
        //Init controls strings for selected language
        //
        private void InitStrings()
        {
            labelXLicenseNumber.Text = myStringHandler.GetString("fActLicNumber");
            labelXInstallationID.Text = myStringHandler.GetString("fActInstallationID");
            labelXUnlockCode.Text = myStringHandler.GetString("fActUnlockCode");
            groupPanel2.Text = myStringHandler.GetString("fActAltActivation");
            groupPanel1.Text = myStringHandler.GetString("fActStatus");

            buttonXUnlock.Text = myStringHandler.GetString("fActUnlock");
            // The anchor markup makes the label raise MarkupLinkClick, which
            // labelXPanel2Message_MarkupLinkClick handles by starting the href.
            string sLink = "<a href=\"www.internetactivation.com\">www.internetactivation.com</a>";
            labelXPanel2Message.Text = myStringHandler.GetString("fActEnterCode1") + " " + sLink + "  " + myStringHandler.GetString("fActEnterCode2");

            //
            //Set tooltips
            //
            superTooltip1.SetSuperTooltip(textBoxLicenseNumber, new SuperTooltipInfo(labelXLicenseNumber.Text, "", myStringHandler.GetString("fActLicNumberTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));

            // Each tooltip title is taken from the control's text at this moment. The labels
            // localized just above show their new text; buttons not localized here keep their
            // designer text.
            superTooltip1.SetSuperTooltip(linkLabelBuyNow, new SuperTooltipInfo(linkLabelBuyNow.Text, "", myStringHandler.GetString("fActBuyNowTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(buttonXActivate, new SuperTooltipInfo(this.buttonXActivate.Text, "", myStringHandler.GetString("fActActivateTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(buttonXDeActivate, new SuperTooltipInfo(this.buttonXDeActivate.Text, "", myStringHandler.GetString("fActDeactivateTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003)); 




            superTooltip1.SetSuperTooltip(this.buttonXUnlock, new SuperTooltipInfo(buttonXUnlock.Text, "", myStringHandler.GetString("fActUnlockTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(textBoxXUnlockCode, new SuperTooltipInfo(textBoxXUnlockCode.Text, "", myStringHandler.GetString("fActUnlockCodeTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));

            superTooltip1.SetSuperTooltip(this.pictureBoxEnableManual, new SuperTooltipInfo(this.pictureBoxEnableManual.Text, "", myStringHandler.GetString("fActManualEnable"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(this.pictureBoxCloseManual, new SuperTooltipInfo(this.pictureBoxCloseManual.Text, "", myStringHandler.GetString("fActCloseManual"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
        }

        //
        //Apply state change to controls
        //
        public void UpdateControlUI()
        {
            // UpdateUI must run first, because it may replace myActivationState with the state
            // read from the settings, and UpdateStrings chooses its text from that state.
            UpdateUI();
            UpdateStrings();

 
        }

        //
        //Update control texts for various states
        //
        public void UpdateStrings()
        {
            // The status label's text and colour follow the state: green when activated, orange in
            // trial, red when activation is needed or failed, gray while work is in progress.
            if (myActivationState == ActivationState.Activated)
            {
                labelXLicenseStatus.Text = myStringHandler.GetString("fActStateActivated");
                labelXLicenseStatus.ForeColor = System.Drawing.Color.Green;
            }
            else if (myActivationState == ActivationState.Trial)
            {
                labelXLicenseStatus.Text = myStringHandler.GetString("fActStateTrial");
                labelXLicenseStatus.ForeColor = System.Drawing.Color.Orange;
            }
            else if (myActivationState == ActivationState.NotActivated)
            {
                labelXLicenseStatus.Text = myStringHandler.GetString("fActStateNeedsActivation");
                labelXLicenseStatus.ForeColor = System.Drawing.Color.Red;
            }
            else if (myActivationState == ActivationState.Activating)
            {
                labelXLicenseStatus.Text = myStringHandler.GetString("fActStateActivating");
                labelXLicenseStatus.ForeColor = System.Drawing.Color.Gray;
            }
            else if (myActivationState == ActivationState.DeActivating)
            {
                labelXLicenseStatus.Text = myStringHandler.GetString("fActStateDeactivating");
                labelXLicenseStatus.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                labelXLicenseStatus.Text = myStringHandler.GetString("fActStateError");
                labelXLicenseStatus.ForeColor = System.Drawing.Color.Red;
            }





        }

        //
        //Update control visibility for various activation states
        //
        private void UpdateUI()
        {
            // Reloads from disk on every call, so the UI reflects whatever the service wrote last.
            myServiceSettings.Refresh();

            // While an activation or de-activation is in flight, the in-memory state is kept
            // rather than read from the file, so the progress state stays on screen. Any other
            // state, including ActivationError and Unknown, is overwritten here.
            if (myActivationState != ActivationState.Activating && myActivationState != ActivationState.DeActivating)
            {
                // Fills the license box only when it is empty, so text the user has typed is not
                // replaced on refresh.
                if (textBoxLicenseNumber.Text == "")
                {
                    textBoxLicenseNumber.Text = myServiceSettings.sLicenseNumber;
                }
                
                labelTrialDaysNumber.Text = myServiceSettings.sTrialDaysNumber;
                textBoxInstallationID.Text=myServiceSettings.sInstallationID;


                // This is an exact, case-sensitive match. Any other status, empty included, falls
                // to NotActivated.
                if (myServiceSettings.sLicenseStatus == "Activated")
                {
                    myActivationState = ActivationState.Activated;
                }
                else if (myServiceSettings.sLicenseStatus == "Trial")
                {
                    myActivationState = ActivationState.Trial;
                }
                else
                {
                    myActivationState = ActivationState.NotActivated;
                }
            }

            // The first block sets visibility by state. The manual-mode block below can then
            // override these choices.
            if (myActivationState == ActivationState.Activated || myActivationState == ActivationState.DeActivating)
            {
                labelTrialDaysNumber.Hide();
                groupPanel2.Hide();
                buttonXActivate.Hide();
                buttonXDeActivate.Show();

                labelXInstallationID.Hide();
                textBoxInstallationID.Hide();
            }
            else if (myActivationState == ActivationState.Trial)
            {
                groupPanel2.Hide();
                labelTrialDaysNumber.Show();
                labelXLicenseNumber.Show();
                buttonXActivate.Show();
                buttonXDeActivate.Hide();

                labelXInstallationID.Hide();
                textBoxInstallationID.Hide();
            }
            else if ((myActivationState == ActivationState.NotActivated) || (myActivationState == ActivationState.Activating))
            {
                labelTrialDaysNumber.Hide();
                groupPanel2.Hide();
                labelXLicenseNumber.Show();
                buttonXActivate.Show();
                buttonXDeActivate.Hide();

                labelXInstallationID.Hide();
                textBoxInstallationID.Hide();

            }

            // Manual mode shows the unlock panel and installation ID, and hides the Activate
            // button, whatever the state is.
            if (myActivationType == ActivationType.Manual)
            {
                groupPanel2.Show();
                labelXInstallationID.Show();
                textBoxInstallationID.Show();
                buttonXActivate.Hide();

                linkLabelBuyNow.Hide();

                labelXUnlockCode.Show();
                textBoxXUnlockCode.Show();

                pictureBoxEnableManual.Hide();
                pictureBoxCloseManual.Show();

            }
            else
            {
                groupPanel2.Hide();
                labelXInstallationID.Hide();
                textBoxInstallationID.Hide();
                // The buy link and the manual-mode icon are only offered when the product is not
                // activated and nothing is in progress.
                if (myActivationState == ActivationState.Activated || myActivationState == ActivationState.DeActivating || myActivationState == ActivationState.Activating)
                {
                    linkLabelBuyNow.Hide();
                    pictureBoxEnableManual.Hide();
                }
                else
                {
                    linkLabelBuyNow.Show();
                    pictureBoxEnableManual.Show();
                }

            }
            

            // For example, Trial indexes the entry keyed "Trial.png" only if the enum value for
            // Trial is 0, which matches the order the designer gave the images.
            pictureBox1.Image = imageList1.Images[(int)myActivationState];
        }

        //
        // Handle activation start event
        //
        private void buttonXActivate_Click(object sender, EventArgs e)
        {

            // Dashes are stripped before the length check. For example, "ABCDEF-GHIJKL-MNOPQR"
            // becomes 18 characters and passes; the box's MaxLength of 20 leaves room for two
            // dashes.
            string sLicense = textBoxLicenseNumber.Text.Replace("-", "");
            if (sLicense.Length != 18)
            {
                MessageBoxEx.Show(myStringHandler.GetString("fActErrorLicenseLength"), myStringHandler.GetString("cError"), MessageBoxButtons.OK);
                return;
            }


            // The shared folder is checked first because the result is read back from files there,
            // and without access the poll could never see a change.
            if (!IsSharedFolderFound())
            {
                MessageBoxEx.Show(this, myStringHandler.GetString("fActErrorCannotAccess") + " " + sServer, myStringHandler.GetString("cError"),
                MessageBoxButtons.OK, MessageBoxIcon.Error,
                 MessageBoxDefaultButton.Button1, true);

                return;
            }

            StartActivate(MessageTypes.MSG_ACTIVATE_INTERNET, sLicense);

        }

        /// <summary>
        /// Shared by online activation and unlock-code activation; only the message type and
        /// parameter differ. If sending throws, the catch only restores the cursor, so the state is
        /// left unchanged and no poll starts.
        /// </summary>
        private void StartActivate(MessageTypes myMessageType, string sParam)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Clearing the old error before sending matters: a stale non-"0" error in the
                // settings would otherwise end the poll on its first check.
                ClearActivateError();
                XMLNetMessage myNetMessage = new XMLNetMessage()
                {
                    dwMessageType = myMessageType,
                    sClient = Environment.MachineName,
                    dwParam = 0,
                    sParam = sParam
                };

                // The message is addressed to the server as a UNC root.
                myNetMessage.SendMessage("\\\\" + sServer);

                myActivationAction = ActivationAction.Activate;

                // The Activating state stops UpdateUI from overwriting the state with file
                // contents until the worker has finished.
                myActivationState = ActivationState.Activating;
                buttonXActivate.Enabled = false;

                UpdateControlUI();

                this.Invalidate();

                // The action is passed as the worker argument, and the worker casts it back to
                // ActivationAction.
                backgroundWorkerActivate.RunWorkerAsync(myActivationAction);


            }
            catch (Exception Ex)
            {
                this.Cursor = Cursors.Default;
                string sErr1 = Ex.Message;
            }
        }

        //
        // Handle de-activation start event
        //
        private void buttonXDeActivate_Click(object sender, EventArgs e)
        {
            // The shared folder is checked before asking the user, so an unreachable server is
            // reported without a confirmation prompt.
            if (!IsSharedFolderFound())
            {
                MessageBoxEx.Show(this, myStringHandler.GetString("fActErrorCannotAccess") + " " + sServer, myStringHandler.GetString("cError"),
                MessageBoxButtons.OK, MessageBoxIcon.Error,
                 MessageBoxDefaultButton.Button1, true);

                return;
            }

            ClearActivateError();

            if (MessageBoxEx.Show(myStringHandler.GetString("fActDeactivateQuestion"), myStringHandler.GetString("fActDeactivate"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    ClearActivateError();
                    // The license box text is sent as typed, with any dashes, unlike the
                    // activation path, which strips them.
                    XMLNetMessage myNetMessage = new XMLNetMessage
                    {
                        dwMessageType = MessageTypes.MSG_DEACTIVATE,
                        sClient = Environment.MachineName,
                        dwParam = 0,
                        sParam = textBoxLicenseNumber.Text
                    };

                    myNetMessage.SendMessage("\\\\" + sServer);

                    myActivationAction = ActivationAction.DeActivate;

                    // Showing DeActivating keeps the activated layout, with the De-activate button
                    // visible, while the request runs.
                    myActivationState = ActivationState.DeActivating;
                    buttonXDeActivate.Enabled = false;

                    UpdateControlUI();

                    this.Invalidate();

                    backgroundWorkerActivate.RunWorkerAsync(myActivationAction);


                }
                catch (Exception Ex)
                {
                    this.Cursor = Cursors.Default;
                    string sErr1 = Ex.Message;
                }
            }
        }

        //
        // Start background activataion/de-activation state change
        //
        private void backgroundWorkerActivate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread. Checks happen for i = 0 through 21, each failure sleeping
            // one second, so at most 22 checks and about 22 seconds pass before giving up.
            int i = 0;
            ActivationAction myAction = (ActivationAction)e.Argument;
            bool bDone = false;
            while (!bDone && i <= 21)
            {
                // CheckForActivation also rewrites myActivationState and may set nActivationError
                // from this thread. The UI only picks these up after completion.
                if (CheckForActivation(myAction))
                {
                    bDone = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                    i++;
                }
            }

            //
            // Check for timeout/other errors
            //
            if (!bDone)
            {
                //Handle activation error
                if (File.Exists(@"\\" + sServer + @"\BRIROTECJobs\Clients\" + SystemInformation.ComputerName + @"\Message.ptmsg"))
                {
                    nActivationError = -4001;
                }
                else
                {
                    nActivationError = -4000;
                }
            }
        }

        //
        // Handle background state change
        //
        private void backgroundWorkerActivate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {


            // Runs after DoWork returns, on the thread that started the worker.
            this.Cursor = Cursors.Default;
            HandleActivationResult();
            UpdateControlUI();

        }

        //
        // Check activation results
        //
        private void HandleActivationResult()
        {
            // ActivationError and Unknown are short-lived: the UpdateControlUI call that follows
            // replaces them with the state read from the settings.
            if (nActivationError != 0)
            {
                myActivationState = ActivationState.ActivationError;
                ShowActivationError();
            }
            else
            {
                myActivationState = ActivationState.Unknown;
            }

            // Both buttons are re-enabled whichever operation ran, undoing the disable done when
            // it started.
            buttonXActivate.Enabled = true;
            buttonXDeActivate.Enabled = true;
        }

        //
        // Handle activation/de-activation error
        //
        private void ShowActivationError()
        {
            string sCaption = myStringHandler.GetString("cError");
            // Unknown codes keep this prefix and get the general text added. For example, -7 gives
            // a newline, the error word, " -7", another newline and then the general message, with
            // Yes/No buttons.
            string sText = "\n"+ myStringHandler.GetString("cError") + " "+ nActivationError.ToString() + "\n";
            MessageBoxButtons myButtons = MessageBoxButtons.OK;

            switch (nActivationError)
            {
                case -4001:
                    sText = myStringHandler.GetString("fActErrorServiceStopped");
                    break;

                case -4000:
                    sText = myStringHandler.GetString("fActErrorTimeOut");
                    myButtons = MessageBoxButtons.YesNo;
                    break;

                case -68:
                    sText = myStringHandler.GetString("fActErrorNoInternet");
                    myButtons = MessageBoxButtons.YesNo;
                    break;

                case -3:
                    sText = myStringHandler.GetString("fActErrorInvalideUnlockCode");
                    break;

                case -20:
                    sText = myStringHandler.GetString("fActErrorInvalidLic");
                    break;

                case -23:
                    sText = myStringHandler.GetString("fActErrorAlreadyInUse");
                    break;

                default:
                    sText += myStringHandler.GetString("fActErrorGeneral");
                    myButtons = MessageBoxButtons.YesNo;
                    break;
            }
            
            // Already in manual mode, or during de-activation, only OK is offered, so the switch
            // to manual below can't happen. Otherwise every Yes/No case gets the manual-activation
            // question added.
            if(myActivationType == ActivationType.Manual || myActivationAction == ActivationAction.DeActivate)  // Disable manual for deactivate
            {
                myButtons = MessageBoxButtons.OK;
            }
            else if (myButtons == MessageBoxButtons.YesNo)
            {
                sText += "\n" + myStringHandler.GetString("fActManualActivationQuestion") + "\n" + myStringHandler.GetString("fActManualActivationQuestion2");
            }
            if (MessageBox.Show(sText, sCaption, myButtons) == DialogResult.Yes)
            {
                // This switch to manual mode shows up on screen through the UpdateControlUI call
                // that follows in RunWorkerCompleted.
                myActivationType = ActivationType.Manual;
                Process.Start("http://www.internetactivation.com");
            }

        }

        //
        //Check if activation state has changed
        //
        private bool CheckForActivation(ActivationAction myAction)
        {
            // Returns true when the settings show the requested outcome: "Activated" for an
            // activation, or any other status for a de-activation. Any non-"0" error code also
            // returns true and sets nActivationError; a value Convert.ToInt32 can't parse throws
            // out of here.
            bool bStateChanged = false;


            xmlDoc = new XmlDocument();

            //Configs are refreshed every time to get the update settings from the service
            myServiceSettings.Refresh();

            // Replaced below in every branch; the in-flight state is dropped here on the worker
            // thread.
            myActivationState = ActivationState.NotActivated;

            if (myServiceSettings.sLicenseStatus == "Activated")
            {
                myActivationState = ActivationState.Activated;
                if (myActivationAction == ActivationAction.Activate)
                {
                    bStateChanged = true;
                }
            }
            else if (myServiceSettings.sLicenseStatus == "Trial")
            {
                myActivationState = ActivationState.Trial;
                if (myActivationAction == ActivationAction.DeActivate)
                {
                    bStateChanged = true;
                }
            }
            else
            {
                myActivationState = ActivationState.NotActivated;
                if (myActivationAction == ActivationAction.DeActivate)
                {
                    bStateChanged = true;
                }
            }
            if (myServiceSettings.sActivateError != "0")
            {
                myActivationState = ActivationState.ActivationError;
                nActivationError = Convert.ToInt32(myServiceSettings.sActivateError);
                bStateChanged = true;
            }




            return bStateChanged;
        }

        //
        //Clear activation errors
        //
        private void ClearActivateError()
        {
            // Resets both the local code and the error held by the settings object, so local state
            // and file agree before a new request.
            nActivationError = 0;
            myServiceSettings.ClearActivateError();
        }

        //
        //Handle Buy Now link
        //
        private void linkLabelBuyNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the clicked link as visited so the label draws it in the visited colour.
            linkLabelBuyNow.Links[linkLabelBuyNow.Links.IndexOf(e.Link)].Visited = true;

            // Navigate to the link target
            string myListing = e.Link.LinkData as string;
            if (myListing != null)
            {
                // Only data beginning with "www" or "http" is opened. Anything else, such as a
                // null or other text, is ignored.
                if ((myListing.StartsWith("www") == true) || (myListing.StartsWith("http") == true))
                {
                    Process.Start(myListing);
                }
            }
        }



        //
        //Check if service is running
        //
        private bool IsServiceRunning()
        {
            // Judges the service alive if its status file's write time changes within five
            // seconds. This blocks the calling thread for that time, and a missing file or any
            // exception gives false.
            bool bRunning = false;
            string sStatusFile = sSharedFolder + @"Status\BRIROTEC_Status.xml";

            try
            {
                if (File.Exists(sStatusFile))
                {
                    DateTime t = System.IO.File.GetLastWriteTime(sStatusFile);

                    System.Threading.Thread.Sleep(5000);

                    DateTime t1 = System.IO.File.GetLastWriteTime(sStatusFile);
                    t1 = System.IO.File.GetLastWriteTime(sStatusFile);
                    if (t != t1)
                    {
                        bRunning = true;
                    }

                }

            }
            catch
            {

            }
            return bRunning;
        }

        //
        //Check if connection can be made to service shared folder
        //
        private bool IsSharedFolderFound()
        {
            bool bFound = false;
            try
            {
                // Directory.Exists returns false rather than throwing for a null or unreachable
                // path, and the catch turns any other failure into false as well.
                if (Directory.Exists(sSharedFolder))
                {
                    bFound = true;
                }

            }
            catch
            {

            }
            return bFound;
        }

        //
        //Handle unlock
        //
        private void buttonXUnlock_Click(object sender, EventArgs e)
        {
            // Check the unlock code length
            if (textBoxXUnlockCode.Text.Length != 15)
            {
                // The box's MaxLength is 15, so only shorter codes reach this message.
                DevComponents.DotNetBar.MessageBoxEx.Show(myStringHandler.GetString("fActErrorUnlockLength"), myStringHandler.GetString("cError"), MessageBoxButtons.OK);
                return;
            }
            // Back to online mode before sending, so the refresh inside StartActivate hides the
            // unlock panel while the code is being processed.
            myActivationType = ActivationType.Online;
            StartActivate(MessageTypes.MSG_ACTIVATE_LOCAL, textBoxXUnlockCode.Text);
        }

        //
        // Hide manual mode controls
        //
        private void buttonCloseUnlock_Click(object sender, EventArgs e)
        {
            myActivationType = ActivationType.Online;
            UpdateControlUI();
        }

        //
        // Hide manual mode controls
        //
        private void pictureBoxCloseManual_Click(object sender, EventArgs e)
        {
            // Leaving manual mode only changes the type; UpdateControlUI then rebuilds visibility
            // from the current state.
            myActivationType = ActivationType.Online;
            UpdateControlUI();
        }

        //
        // Show manual mode controls
        //
        private void pictureBoxEnableManual_Click(object sender, EventArgs e)
        {
            // The manual-mode icon is only visible when not activated and nothing is in progress,
            // so this is reached only from those states.
            myActivationType = ActivationType.Manual;
            UpdateControlUI();
        }

        //
        //Open URL's
        //
        private void labelXPanel2Message_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // The href comes from the markup set in InitStrings.
            Process.Start(e.HRef);
        }


    }
}
