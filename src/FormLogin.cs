using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace JalriVo
{
    /// <summary>
    /// Asks for the server to administer and its admin password. The remembered servers come
    /// from the user settings, and a successful login is saved back to them.
    /// </summary>
    public class FormLogin : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// The chosen server; "" means this machine at start, and keeps the current server at
        /// Switch Server.
        /// </summary>
        public string sServer;
        private XMLUserSettings mySettings;
        private StringHandler myStringHandler;
        private bool fAtStartup;

        public FormLogin(XMLUserSettings mySettingsIn, StringHandler myStringHandlerIn, string sServerLaunch, bool fAtStartupIn)
        {
            InitializeComponent();
            mySettings = mySettingsIn;
            myStringHandler = myStringHandlerIn;
            fAtStartup = fAtStartupIn;
            sServer = null;

            Text = myStringHandler.GetString("fLoginTitle");
            labelXServer.Text = myStringHandler.GetString("fLoginServer");
            labelXPassword.Text = myStringHandler.GetString("fLoginPassword");
            buttonXOK.Text = myStringHandler.GetString("cOK");
            buttonXCancel.Text = myStringHandler.GetString("cCancel");

            foreach (string sName in mySettings.ServerList)
            {
                comboBoxExServer.Items.Add(sName);
            }
            // A server given on the command line comes before the remembered one.
            comboBoxExServer.Text = sServerLaunch ?? mySettings.sServer;
            textBoxXPassword.Text = mySettings.sPassword;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelXServer = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExServer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXPassword = new DevComponents.DotNetBar.LabelX();
            this.textBoxXPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelXServer
            // 
            this.labelXServer.Location = new System.Drawing.Point(12, 15);
            this.labelXServer.Name = "labelXServer";
            this.labelXServer.Size = new System.Drawing.Size(90, 23);
            this.labelXServer.Text = "Server";
            // 
            // comboBoxExServer
            // 
            this.comboBoxExServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxExServer.Location = new System.Drawing.Point(108, 15);
            this.comboBoxExServer.Name = "comboBoxExServer";
            this.comboBoxExServer.Size = new System.Drawing.Size(190, 21);
            this.comboBoxExServer.TabIndex = 0;
            // 
            // labelXPassword
            // 
            this.labelXPassword.Location = new System.Drawing.Point(12, 47);
            this.labelXPassword.Name = "labelXPassword";
            this.labelXPassword.Size = new System.Drawing.Size(90, 23);
            this.labelXPassword.Text = "Password";
            // 
            // textBoxXPassword
            // 
            this.textBoxXPassword.Border.Class = "TextBoxBorder";
            this.textBoxXPassword.Location = new System.Drawing.Point(108, 47);
            this.textBoxXPassword.Name = "textBoxXPassword";
            this.textBoxXPassword.Size = new System.Drawing.Size(190, 20);
            this.textBoxXPassword.TabIndex = 1;
            this.textBoxXPassword.UseSystemPasswordChar = true;
            // 
            // buttonXOK
            // 
            this.buttonXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXOK.Location = new System.Drawing.Point(108, 85);
            this.buttonXOK.Name = "buttonXOK";
            this.buttonXOK.Size = new System.Drawing.Size(90, 28);
            this.buttonXOK.TabIndex = 2;
            this.buttonXOK.Text = "OK";
            this.buttonXOK.Click += new System.EventHandler(this.buttonXOK_Click);
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXCancel.Location = new System.Drawing.Point(208, 85);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonXCancel.TabIndex = 3;
            this.buttonXCancel.Text = "Cancel";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.buttonXOK;
            this.CancelButton = this.buttonXCancel;
            this.ClientSize = new System.Drawing.Size(314, 126);
            this.Controls.Add(this.labelXServer);
            this.Controls.Add(this.comboBoxExServer);
            this.Controls.Add(this.labelXPassword);
            this.Controls.Add(this.textBoxXPassword);
            this.Controls.Add(this.buttonXOK);
            this.Controls.Add(this.buttonXCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.Text = "Login";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Checks that the server's share can be reached and that the password is the server's
        /// admin password. On failure a message is shown and the dialog stays open.
        /// </summary>
        private void buttonXOK_Click(object sender, EventArgs e)
        {
            string sName = comboBoxExServer.Text.Trim();

            // At Switch Server an empty name keeps the current server, so there is nothing to check.
            if (sName.Length == 0 && !fAtStartup)
            {
                sServer = "";
                DialogResult = DialogResult.OK;
                return;
            }

            // At start an empty name means this machine.
            string sShare = "\\\\" + (sName.Length > 0 ? sName : Environment.MachineName) + "\\BRIROTECJobs\\";
            if (!Directory.Exists(sShare))
            {
                MessageBoxEx.Show(this, myStringHandler.GetString("fActErrorCannotAccess") + " " + sShare, myStringHandler.GetString("cError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, true);
                return;
            }

            XMLSettingsPage myAdminSettings = new XMLSettingsPage(sShare);
            myAdminSettings.Refresh();
            if (textBoxXPassword.Text != myAdminSettings.sPassword)
            {
                MessageBoxEx.Show(this, myStringHandler.GetString("fLoginErrorPassword"), myStringHandler.GetString("cError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, true);
                return;
            }

            sServer = sName;
            mySettings.sServer = sName;
            mySettings.sPassword = textBoxXPassword.Text;
            mySettings.UpdateLogin();

            // The last server logged in to heads the list.
            if (sName.Length > 0)
            {
                mySettings.ServerList.Remove(sName);
                mySettings.ServerList.Insert(0, sName);
                mySettings.UpdateXMLServerList();
            }
            DialogResult = DialogResult.OK;
        }

        private LabelX labelXServer;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExServer;
        private LabelX labelXPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXPassword;
        private ButtonX buttonXOK;
        private ButtonX buttonXCancel;
    }
}
