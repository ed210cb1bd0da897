/*
 * Edits the disc and cartridge warning counts and the SMTP server name kept by XMLSettingsPage for
 * sServer. On Load the page object is built, UpdateUI reads it into the controls, and
 * UpdateStrings sets the captions, so sServer must be set before the control first loads. Apply
 * writes three options by section and key and then calls UpdateUI again, so the controls show what
 * the file holds afterwards.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace JalriVo
{
    /// <summary>
    /// The warning counts for discs and cartridges and the SMTP server that mails go through,
    /// saved under SETTINGS_PAGE of the share's PTAdminSettings.xml. sServer is the share path.
    /// </summary>
    public class CtrlNotificationUser : UserControl
    {
        /// <summary>
        /// Read only in the Load handler, so changing it after the control has loaded has no effect
        /// here.
        /// </summary>
        public string sServer;
        private StringHandler myStringHandler;
        /// <summary>
        /// Null until Load runs; UpdateUI and the Apply handler both depend on it.
        /// </summary>
        private XMLSettingsPage mySettingsPage;

        public CtrlNotificationUser(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            myStringHandler = myStringHandlerIn;
            sServer = "";
        }

        #region Component Designer generated code

        /// <summary>
        /// Both counters take whole numbers from 0, the NumericUpDown default minimum, up to the
        /// Maximum of 65535 set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelWarnings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelXDiscs = new DevComponents.DotNetBar.LabelX();
            this.numericUpDownDiscs = new System.Windows.Forms.NumericUpDown();
            this.labelXCarts = new DevComponents.DotNetBar.LabelX();
            this.numericUpDownCarts = new System.Windows.Forms.NumericUpDown();
            this.groupPanelEmail = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelXSmtp = new DevComponents.DotNetBar.LabelX();
            this.textBoxXSmtp = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXApplyChanges = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.groupPanelWarnings.SuspendLayout();
            this.groupPanelEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.groupPanelWarnings);
            this.panelEx1.Controls.Add(this.groupPanelEmail);
            this.panelEx1.Controls.Add(this.buttonXApplyChanges);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.TabIndex = 0;
            // 
            // groupPanelWarnings
            // 
            this.groupPanelWarnings.Controls.Add(this.labelXDiscs);
            this.groupPanelWarnings.Controls.Add(this.numericUpDownDiscs);
            this.groupPanelWarnings.Controls.Add(this.labelXCarts);
            this.groupPanelWarnings.Controls.Add(this.numericUpDownCarts);
            this.groupPanelWarnings.Location = new System.Drawing.Point(10, 10);
            this.groupPanelWarnings.Name = "groupPanelWarnings";
            this.groupPanelWarnings.Size = new System.Drawing.Size(525, 110);
            this.groupPanelWarnings.Text = "Warnings";
            // 
            // labelXDiscs
            // 
            this.labelXDiscs.Location = new System.Drawing.Point(20, 5);
            this.labelXDiscs.Name = "labelXDiscs";
            this.labelXDiscs.Size = new System.Drawing.Size(380, 30);
            // 
            // numericUpDownDiscs
            // 
            this.numericUpDownDiscs.Location = new System.Drawing.Point(410, 8);
            this.numericUpDownDiscs.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownDiscs.Name = "numericUpDownDiscs";
            this.numericUpDownDiscs.Size = new System.Drawing.Size(90, 23);
            // 
            // labelXCarts
            // 
            this.labelXCarts.Location = new System.Drawing.Point(20, 45);
            this.labelXCarts.Name = "labelXCarts";
            this.labelXCarts.Size = new System.Drawing.Size(380, 30);
            // 
            // numericUpDownCarts
            // 
            this.numericUpDownCarts.Location = new System.Drawing.Point(410, 48);
            this.numericUpDownCarts.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownCarts.Name = "numericUpDownCarts";
            this.numericUpDownCarts.Size = new System.Drawing.Size(90, 23);
            // 
            // groupPanelEmail
            // 
            this.groupPanelEmail.Controls.Add(this.labelXSmtp);
            this.groupPanelEmail.Controls.Add(this.textBoxXSmtp);
            this.groupPanelEmail.Location = new System.Drawing.Point(10, 130);
            this.groupPanelEmail.Name = "groupPanelEmail";
            this.groupPanelEmail.Size = new System.Drawing.Size(525, 75);
            this.groupPanelEmail.Text = "E-mail";
            // 
            // labelXSmtp
            // 
            this.labelXSmtp.Location = new System.Drawing.Point(20, 5);
            this.labelXSmtp.Name = "labelXSmtp";
            this.labelXSmtp.Size = new System.Drawing.Size(200, 30);
            // 
            // textBoxXSmtp
            // 
            this.textBoxXSmtp.Border.Class = "TextBoxBorder";
            this.textBoxXSmtp.Location = new System.Drawing.Point(230, 8);
            this.textBoxXSmtp.Name = "textBoxXSmtp";
            this.textBoxXSmtp.Size = new System.Drawing.Size(270, 23);
            // 
            // buttonXApplyChanges
            // 
            this.buttonXApplyChanges.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXApplyChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXApplyChanges.Location = new System.Drawing.Point(167, 240);
            this.buttonXApplyChanges.Name = "buttonXApplyChanges";
            this.buttonXApplyChanges.Size = new System.Drawing.Size(200, 42);
            this.buttonXApplyChanges.Text = "Apply Changes";
            this.buttonXApplyChanges.Click += new System.EventHandler(this.buttonXApplyChanges_Click);
            // 
            // CtrlNotificationUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlNotificationUser";
            this.Size = new System.Drawing.Size(547, 398);
            this.Load += new System.EventHandler(this.CtrlNotificationUser_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanelWarnings.ResumeLayout(false);
            this.groupPanelEmail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void CtrlNotificationUser_Load(object sender, EventArgs e)
        {
            mySettingsPage = new XMLSettingsPage(sServer);
            UpdateUI();
            UpdateStrings();
        }

        public void UpdateStrings()
        {
            groupPanelWarnings.Text = myStringHandler.GetString("fNotifyWarningsGrp");
            labelXDiscs.Text = myStringHandler.GetString("fNotifyDiscs");
            labelXCarts.Text = myStringHandler.GetString("fNotifyCarts");
            groupPanelEmail.Text = myStringHandler.GetString("fNotifyEmailGrp");
            labelXSmtp.Text = myStringHandler.GetString("fNotifySmtpServer");
            buttonXApplyChanges.Text = myStringHandler.GetString("cApplyChanges");
        }

        /// <summary>
        /// Shows what the settings file holds.
        /// </summary>
        private void UpdateUI()
        {
            mySettingsPage.Refresh();
            // The assigned count must lie in 0 to 65535, or the NumericUpDown throws
            // ArgumentOutOfRangeException.
            numericUpDownDiscs.Value = mySettingsPage.nWarnDiscs;
            numericUpDownCarts.Value = mySettingsPage.nWarnCarts;
            textBoxXSmtp.Text = mySettingsPage.sSmtpServer;
        }

        private void buttonXApplyChanges_Click(object sender, EventArgs e)
        {
            // With no decimal places the value prints as a plain integer, so 5 is saved as "5".
            mySettingsPage.SetAppOption2("WARNINGS", "NOTIFY_ONDISCSNUM", numericUpDownDiscs.Value.ToString());
            mySettingsPage.SetAppOption2("WARNINGS", "NOTIFY_ONCARTSNUM", numericUpDownCarts.Value.ToString());
            // Trimmed before saving, so "  mail " is stored as "mail".
            mySettingsPage.SetAppOption2("EMAIL", "SMTP_SERVER", textBoxXSmtp.Text.Trim());
            // Rereads the file so the controls show the saved values.
            UpdateUI();
        }

        private PanelEx panelEx1;
        private GroupPanel groupPanelWarnings;
        private LabelX labelXDiscs;
        private NumericUpDown numericUpDownDiscs;
        private LabelX labelXCarts;
        private NumericUpDown numericUpDownCarts;
        private GroupPanel groupPanelEmail;
        private LabelX labelXSmtp;
        private TextBoxX textBoxXSmtp;
        private ButtonX buttonXApplyChanges;
    }
}
