/*
 * Displays the service version, the LCD version and the licence status read through
 * XMLServiceSettings for sServer. Refresh builds a new settings object and keeps whether its read
 * succeeded in fSettingsFound. UpdateStrings then fills the three labels from that flag and that
 * object. UpdateStrings is public and can run on its own. Before any Refresh the flag is false, so
 * it takes the no-settings branch and never touches the still-null settings object.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace JalriVo
{
    /// <summary>
    /// Shows what the server's service settings say: the service and LCD versions and the
    /// licence status, or that the settings cannot be read. sServer is the share path.
    /// </summary>
    public class CtrlInfo : UserControl
    {
        /// <summary>
        /// Must be set before Refresh, since it builds the settings object and also ends the
        /// no-settings message.
        /// </summary>
        public string sServer;
        private StringHandler myStringHandler;
        private XMLServiceSettings myServiceSettings;
        /// <summary>
        /// Result of the last settings read; false until Refresh runs, which keeps UpdateStrings
        /// away from a null myServiceSettings.
        /// </summary>
        private bool fSettingsFound;

        public CtrlInfo(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            myStringHandler = myStringHandlerIn;
            sServer = "";
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelXServiceVersion = new DevComponents.DotNetBar.LabelX();
            this.labelXLCDVersion = new DevComponents.DotNetBar.LabelX();
            this.labelXLicenseStatus = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.labelXServiceVersion);
            this.panelEx1.Controls.Add(this.labelXLCDVersion);
            this.panelEx1.Controls.Add(this.labelXLicenseStatus);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.TabIndex = 0;
            // 
            // labelXServiceVersion
            // 
            this.labelXServiceVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXServiceVersion.Location = new System.Drawing.Point(30, 30);
            this.labelXServiceVersion.Name = "labelXServiceVersion";
            this.labelXServiceVersion.Size = new System.Drawing.Size(480, 40);
            // 
            // labelXLCDVersion
            // 
            this.labelXLCDVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLCDVersion.Location = new System.Drawing.Point(30, 75);
            this.labelXLCDVersion.Name = "labelXLCDVersion";
            this.labelXLCDVersion.Size = new System.Drawing.Size(480, 23);
            // 
            // labelXLicenseStatus
            // 
            this.labelXLicenseStatus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLicenseStatus.Location = new System.Drawing.Point(30, 110);
            this.labelXLicenseStatus.Name = "labelXLicenseStatus";
            this.labelXLicenseStatus.Size = new System.Drawing.Size(480, 23);
            // 
            // CtrlInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlInfo";
            this.Size = new System.Drawing.Size(547, 398);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Reads the service settings again and shows them.
        /// </summary>
        public override void Refresh()
        {
            // A fresh object on every call, so a changed sServer is used from the next Refresh on.
            myServiceSettings = new XMLServiceSettings(sServer);
            fSettingsFound = myServiceSettings.Refresh();
            UpdateStrings();
            // Repaints the control after the label texts have changed.
            base.Refresh();
        }

        public void UpdateStrings()
        {
            if (!fSettingsFound)
            {
                labelXServiceVersion.Text = myStringHandler.GetString("fInfoNoSettings") + " " + sServer;
                // Cleared so values from an earlier successful read do not stay next to the
                // no-settings message.
                labelXLCDVersion.Text = "";
                labelXLicenseStatus.Text = "";
                return;
            }

            labelXServiceVersion.Text = myStringHandler.GetString("fUpdateInstalledVersion") + "(BRIROTEC) " + myServiceSettings.sBRIROTECServiceVersion;
            // 0.0.0.0 means the server has no LCD.
            labelXLCDVersion.Text = "";
            if (myServiceSettings.sLCDVersion != "0.0.0.0")
            {
                labelXLCDVersion.Text = myStringHandler.GetString("fUpdateInstalledVersion") + "(LCD) " + myServiceSettings.sLCDVersion;
            }

            // The same states as the Activation page: anything but Activated or Trial needs activation.
            string sStatus = myStringHandler.GetString("fActStateNeedsActivation");
            // Exact string comparisons, so a status such as "Trial " with a trailing space falls
            // through to the needs-activation text.
            if (myServiceSettings.sLicenseStatus == "Activated")
            {
                sStatus = myStringHandler.GetString("fActStateActivated");
            }
            else if (myServiceSettings.sLicenseStatus == "Trial")
            {
                // The day count follows a single space, so a count of 30 gives the trial text
                // followed by " 30".
                sStatus = myStringHandler.GetString("fActStateTrial") + " " + myServiceSettings.sTrialDaysNumber;
            }
            labelXLicenseStatus.Text = myStringHandler.GetString("fActStatus") + ": " + sStatus;
        }

        private PanelEx panelEx1;
        private LabelX labelXServiceVersion;
        private LabelX labelXLCDVersion;
        private LabelX labelXLicenseStatus;
    }
}
