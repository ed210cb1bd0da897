/*
 * Edits who may send jobs, the user list and the password held by XMLUserPage for sServer. As on
 * the other pages, Load builds the page object and fills the controls, so sServer must be set
 * first. Each handler changes one part of the page object and calls the matching Update method to
 * save it. UpdateUI then rereads the file and rebuilds the list and the radio states. The radio
 * handler saves only when the checked option differs from the stored one. Checked values that
 * UpdateUI sets to match the file therefore never write again.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace JalriVo
{
    /// <summary>
    /// Who may send jobs to the server: any user (option 0), only the listed users (1), or users
    /// who give the password (2). Each change is saved at once into USERS_PAGE of the share's
    /// PTAdminSettings.xml. sServer is the share path.
    /// </summary>
    public class CtrlUsers : UserControl
    {
        public string sServer;
        private StringHandler myStringHandler;
        /// <summary>
        /// Null until Load; only the radio handler checks for that, while the button handlers
        /// assume Load has run.
        /// </summary>
        private XMLUserPage myUserPage;

        public CtrlUsers(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            myStringHandler = myStringHandlerIn;
            sServer = "";
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelOption = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioButtonAny = new System.Windows.Forms.RadioButton();
            this.radioButtonList = new System.Windows.Forms.RadioButton();
            this.radioButtonPassword = new System.Windows.Forms.RadioButton();
            this.groupPanelUsers = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.listBoxUsers = new System.Windows.Forms.ListBox();
            this.textBoxXUser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXAdd = new DevComponents.DotNetBar.ButtonX();
            this.buttonXRemove = new DevComponents.DotNetBar.ButtonX();
            this.groupPanelPassword = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxXPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXSetPassword = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.groupPanelOption.SuspendLayout();
            this.groupPanelUsers.SuspendLayout();
            this.groupPanelPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.groupPanelOption);
            this.panelEx1.Controls.Add(this.groupPanelUsers);
            this.panelEx1.Controls.Add(this.groupPanelPassword);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.TabIndex = 0;
            // 
            // groupPanelOption
            // 
            this.groupPanelOption.Controls.Add(this.radioButtonAny);
            this.groupPanelOption.Controls.Add(this.radioButtonList);
            this.groupPanelOption.Controls.Add(this.radioButtonPassword);
            this.groupPanelOption.Location = new System.Drawing.Point(10, 8);
            this.groupPanelOption.Name = "groupPanelOption";
            this.groupPanelOption.Size = new System.Drawing.Size(525, 105);
            this.groupPanelOption.Text = "Users";
            // 
            // radioButtonAny
            // 
            this.radioButtonAny.Location = new System.Drawing.Point(20, 3);
            this.radioButtonAny.Name = "radioButtonAny";
            this.radioButtonAny.Size = new System.Drawing.Size(480, 24);
            this.radioButtonAny.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonList
            // 
            this.radioButtonList.Location = new System.Drawing.Point(20, 29);
            this.radioButtonList.Name = "radioButtonList";
            this.radioButtonList.Size = new System.Drawing.Size(480, 24);
            this.radioButtonList.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonPassword
            // 
            this.radioButtonPassword.Location = new System.Drawing.Point(20, 55);
            this.radioButtonPassword.Name = "radioButtonPassword";
            this.radioButtonPassword.Size = new System.Drawing.Size(480, 24);
            this.radioButtonPassword.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupPanelUsers
            // 
            this.groupPanelUsers.Controls.Add(this.listBoxUsers);
            this.groupPanelUsers.Controls.Add(this.textBoxXUser);
            this.groupPanelUsers.Controls.Add(this.buttonXAdd);
            this.groupPanelUsers.Controls.Add(this.buttonXRemove);
            this.groupPanelUsers.Location = new System.Drawing.Point(10, 120);
            this.groupPanelUsers.Name = "groupPanelUsers";
            this.groupPanelUsers.Size = new System.Drawing.Size(525, 180);
            this.groupPanelUsers.Text = "Users";
            // 
            // listBoxUsers
            // 
            this.listBoxUsers.Location = new System.Drawing.Point(20, 3);
            this.listBoxUsers.Name = "listBoxUsers";
            this.listBoxUsers.Size = new System.Drawing.Size(300, 150);
            // 
            // textBoxXUser
            // 
            this.textBoxXUser.Border.Class = "TextBoxBorder";
            this.textBoxXUser.Location = new System.Drawing.Point(335, 3);
            this.textBoxXUser.Name = "textBoxXUser";
            this.textBoxXUser.Size = new System.Drawing.Size(175, 23);
            // 
            // buttonXAdd
            // 
            this.buttonXAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAdd.Location = new System.Drawing.Point(335, 35);
            this.buttonXAdd.Name = "buttonXAdd";
            this.buttonXAdd.Size = new System.Drawing.Size(175, 28);
            this.buttonXAdd.Text = "Add";
            this.buttonXAdd.Click += new System.EventHandler(this.buttonXAdd_Click);
            // 
            // buttonXRemove
            // 
            this.buttonXRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRemove.Location = new System.Drawing.Point(335, 70);
            this.buttonXRemove.Name = "buttonXRemove";
            this.buttonXRemove.Size = new System.Drawing.Size(175, 28);
            this.buttonXRemove.Text = "Delete";
            this.buttonXRemove.Click += new System.EventHandler(this.buttonXRemove_Click);
            // 
            // groupPanelPassword
            // 
            this.groupPanelPassword.Controls.Add(this.textBoxXPassword);
            this.groupPanelPassword.Controls.Add(this.buttonXSetPassword);
            this.groupPanelPassword.Location = new System.Drawing.Point(10, 307);
            this.groupPanelPassword.Name = "groupPanelPassword";
            this.groupPanelPassword.Size = new System.Drawing.Size(525, 80);
            this.groupPanelPassword.Text = "Password";
            // 
            // textBoxXPassword
            // 
            this.textBoxXPassword.Border.Class = "TextBoxBorder";
            this.textBoxXPassword.Location = new System.Drawing.Point(20, 8);
            this.textBoxXPassword.Name = "textBoxXPassword";
            this.textBoxXPassword.Size = new System.Drawing.Size(300, 23);
            // 
            // buttonXSetPassword
            // 
            this.buttonXSetPassword.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetPassword.Location = new System.Drawing.Point(335, 5);
            this.buttonXSetPassword.Name = "buttonXSetPassword";
            this.buttonXSetPassword.Size = new System.Drawing.Size(175, 28);
            this.buttonXSetPassword.Text = "Set Password";
            this.buttonXSetPassword.Click += new System.EventHandler(this.buttonXSetPassword_Click);
            // 
            // CtrlUsers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlUsers";
            this.Size = new System.Drawing.Size(547, 398);
            this.Load += new System.EventHandler(this.CtrlUsers_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanelOption.ResumeLayout(false);
            this.groupPanelUsers.ResumeLayout(false);
            this.groupPanelPassword.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void CtrlUsers_Load(object sender, EventArgs e)
        {
            myUserPage = new XMLUserPage(sServer);
            UpdateUI();
            UpdateStrings();
        }

        public void UpdateStrings()
        {
            groupPanelOption.Text = myStringHandler.GetString("fMainUsers");
            radioButtonAny.Text = myStringHandler.GetString("fUsersOptAny");
            radioButtonList.Text = myStringHandler.GetString("fUsersOptList");
            radioButtonPassword.Text = myStringHandler.GetString("fUsersOptPassword");
            groupPanelUsers.Text = myStringHandler.GetString("fUsersListGrp");
            buttonXAdd.Text = myStringHandler.GetString("cAdd");
            buttonXRemove.Text = myStringHandler.GetString("cDelete");
            groupPanelPassword.Text = myStringHandler.GetString("fLoginPassword");
            buttonXSetPassword.Text = myStringHandler.GetString("fUsersSetPassword");
        }

        /// <summary>
        /// Shows what the settings file holds, so a change that could not be saved is not shown.
        /// </summary>
        private void UpdateUI()
        {
            myUserPage.Refresh();
            listBoxUsers.Items.Clear();
            foreach (string sUser in myUserPage.Users)
            {
                listBoxUsers.Items.Add(sUser);
            }
            // Each assignment raises CheckedChanged, but the button set true matches the stored
            // option, so nothing is saved. A stored option outside 0 to 2 leaves all three
            // unchecked.
            radioButtonAny.Checked = myUserPage.nUsersSelectedOption == 0;
            radioButtonList.Checked = myUserPage.nUsersSelectedOption == 1;
            radioButtonPassword.Checked = myUserPage.nUsersSelectedOption == 2;
            textBoxXPassword.Text = myUserPage.password;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton myButton = (RadioButton)sender;
            // The option number is the button's position in groupPanelOption.Controls. Any, List
            // and Password are added in that order and give 0, 1 and 2. Reordering those
            // Controls.Add calls in InitializeComponent would change the saved numbers.
            UInt16 nOption = (UInt16)groupPanelOption.Controls.IndexOf(myButton);
            // The button being unchecked also raises this event; the Checked test skips it, so one
            // click saves once.
            if (myButton.Checked && myUserPage != null && nOption != myUserPage.nUsersSelectedOption)
            {
                myUserPage.nUsersSelectedOption = nOption;
                myUserPage.UpdateUserOption();
            }
        }

        private void buttonXAdd_Click(object sender, EventArgs e)
        {
            string sUser = textBoxXUser.Text.Trim();
            // Names that are empty after trimming or already listed are ignored silently, and the
            // typed text stays in the box.
            if (sUser.Length == 0 || myUserPage.Users.Contains(sUser))
            {
                return;
            }
            myUserPage.Users.Add(sUser);
            myUserPage.UpdateUsers();
            // The box is cleared only after the name has been added and saved.
            textBoxXUser.Text = "";
            UpdateUI();
        }

        private void buttonXRemove_Click(object sender, EventArgs e)
        {
            if (listBoxUsers.SelectedIndex < 0)
            {
                return;
            }
            // The list box is filled from Users in order and is not sorted, so its selected index
            // names the same entry in Users.
            myUserPage.Users.RemoveAt(listBoxUsers.SelectedIndex);
            myUserPage.UpdateUsers();
            UpdateUI();
        }

        private void buttonXSetPassword_Click(object sender, EventArgs e)
        {
            // Taken as typed, without trimming, unlike user names; an empty box is saved as an
            // empty password.
            myUserPage.password = textBoxXPassword.Text;
            myUserPage.UpdatePassword();
            UpdateUI();
        }

        private PanelEx panelEx1;
        private GroupPanel groupPanelOption;
        private RadioButton radioButtonAny;
        private RadioButton radioButtonList;
        private RadioButton radioButtonPassword;
        private GroupPanel groupPanelUsers;
        private ListBox listBoxUsers;
        private TextBoxX textBoxXUser;
        private ButtonX buttonXAdd;
        private ButtonX buttonXRemove;
        private GroupPanel groupPanelPassword;
        private TextBoxX textBoxXPassword;
        private ButtonX buttonXSetPassword;
    }
}
