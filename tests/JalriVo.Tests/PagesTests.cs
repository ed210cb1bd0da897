/*
 * Exercises the Info, Users and Notifications pages, each opened from its toolbar button on a
 * started form. The tests change controls and check the values stored in the share's admin
 * settings, read with Server.Setting by element path. They then start the program again to see
 * those values shown. Each page also gets its settings file deleted, to check the message Info
 * shows in place of the versions, or that a save builds the sections from scratch.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace JalriVo.Tests
{
    /// <summary>
    /// The Info, Users and Notifications pages against the stand-in server's share.
    /// </summary>
    public class PagesTests : UiTest
    {
        [Fact]
        public void InfoShowsTheServiceSettingsOrThatTheyCannotBeRead()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlInfo myInfo = Ui.Open<CtrlInfo>(myForm, "buttonItemInfo", "ctrlInfo1");
                // The version labels prefix the versions read from the share's service settings.
                Assert.Equal("Installed version (BRIROTEC) 2.0.0.0", Ui.Get<LabelX>(myInfo, "labelXServiceVersion").Text);
                Assert.Equal("Installed version (LCD) 1.1.0.0", Ui.Get<LabelX>(myInfo, "labelXLCDVersion").Text);
                // The Info status puts its own label in front of the same text the Activation page
                // shows.
                Assert.Equal("Activation Status: Trial Days Remaining: 30", Ui.Get<LabelX>(myInfo, "labelXLicenseStatus").Text);

                File.Delete(myServer.sShare + "PTServiceSettings.xml");
                // After Refresh the labels report the missing file, so the page reads the settings
                // again when refreshed.
                myInfo.Refresh();
                Assert.Equal("Unable to read the service settings in \\\\" + myServer.sName + "\\BRIROTECJobs\\", Ui.Get<LabelX>(myInfo, "labelXServiceVersion").Text);
                // The status label is emptied, not left with the old status.
                Assert.Equal("", Ui.Get<LabelX>(myInfo, "labelXLicenseStatus").Text);
                myForm.Dispose();
            }
        }

        [Fact]
        public void UsersOptionAndPasswordAreSavedAndShownAgainAtTheNextStart()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlUsers myUsers = Ui.Open<CtrlUsers>(myForm, "buttonItemUsers", "ctrlUsers1");
                TextBox myUser = Ui.Get<TextBox>(myUsers, "textBoxXUser");
                ListBox myList = Ui.Get<ListBox>(myUsers, "listBoxUsers");

                // A blank name is not added. The list starts with anna and marek, so adding zoe
                // and then removing index 0, anna, leaves marek and zoe.
                myUser.Text = "  ";
                Ui.Get<ButtonX>(myUsers, "buttonXAdd").PerformClick();
                myUser.Text = "zoe";
                Ui.Get<ButtonX>(myUsers, "buttonXAdd").PerformClick();
                myList.SelectedIndex = 0;
                Ui.Get<ButtonX>(myUsers, "buttonXRemove").PerformClick();
                // Choosing the password option stores 2 as the selected option; the list option
                // stores 1, as the last part shows.
                Ui.Get<RadioButton>(myUsers, "radioButtonPassword").PerformClick();
                Ui.Get<TextBox>(myUsers, "textBoxXPassword").Text = "secret";
                Ui.Get<ButtonX>(myUsers, "buttonXSetPassword").PerformClick();

                Assert.Equal("marek zoe", string.Join(" ", myList.Items.Cast<string>()));
                Assert.Equal("2", myServer.Setting("USERS_PAGE/SELECTED_OPTION"));
                Assert.Equal("secret", myServer.Setting("USERS_PAGE/PASSWORD"));
                myForm.Dispose();

                // A second start shows the list, the option and the password again.
                myForm = Ui.Start(myServer);
                myUsers = Ui.Open<CtrlUsers>(myForm, "buttonItemUsers", "ctrlUsers1");
                Assert.Equal("marek zoe", string.Join(" ", Ui.Get<ListBox>(myUsers, "listBoxUsers").Items.Cast<string>()));
                Assert.True(Ui.Get<RadioButton>(myUsers, "radioButtonPassword").Checked);
                Assert.Equal("secret", Ui.Get<TextBox>(myUsers, "textBoxXPassword").Text);
                myForm.Dispose();

                // A new settings file holds no password and gets the users' section at the first save.
                File.Delete(myServer.sShare + "PTAdminSettings.xml");
                myForm = Ui.Start(myServer);
                myUsers = Ui.Open<CtrlUsers>(myForm, "buttonItemUsers", "ctrlUsers1");
                Assert.Equal("", Ui.Get<TextBox>(myUsers, "textBoxXPassword").Text);
                Ui.Get<TextBox>(myUsers, "textBoxXUser").Text = "zoe";
                Ui.Get<ButtonX>(myUsers, "buttonXAdd").PerformClick();
                Ui.Get<RadioButton>(myUsers, "radioButtonList").PerformClick();
                Ui.Get<TextBox>(myUsers, "textBoxXPassword").Text = "secret";
                Ui.Get<ButtonX>(myUsers, "buttonXSetPassword").PerformClick();
                // The users element holds only zoe: the first save built the section from scratch
                // and kept nothing from the deleted file.
                Assert.Equal("zoe", myServer.Setting("USERS_PAGE/USERS"));
                Assert.Equal("1", myServer.Setting("USERS_PAGE/SELECTED_OPTION"));
                Assert.Equal("secret", myServer.Setting("USERS_PAGE/PASSWORD"));
                myForm.Dispose();
            }
        }

        [Fact]
        public void NotificationsAreSavedUnderTheSettingsPageAndReadBack()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlNotificationUser myPage = Ui.Open<CtrlNotificationUser>(myForm, "buttonItemNotifications", "ctrlNotificationUsers1");
                // The discs threshold shows 10 before anything is saved.
                Assert.Equal(10, Ui.Get<NumericUpDown>(myPage, "numericUpDownDiscs").Value);
                Ui.Get<NumericUpDown>(myPage, "numericUpDownDiscs").Value = 25;
                Ui.Get<NumericUpDown>(myPage, "numericUpDownCarts").Value = 1;
                Ui.Get<TextBox>(myPage, "textBoxXSmtp").Text = "localhost";
                // One Apply saves all three values: the two thresholds under WARNINGS and the SMTP
                // server under EMAIL.
                Ui.Get<ButtonX>(myPage, "buttonXApplyChanges").PerformClick();

                Assert.Equal("25", myServer.Setting("SETTINGS_PAGE/WARNINGS/NOTIFY_ONDISCSNUM"));
                Assert.Equal("1", myServer.Setting("SETTINGS_PAGE/WARNINGS/NOTIFY_ONCARTSNUM"));
                Assert.Equal("localhost", myServer.Setting("SETTINGS_PAGE/EMAIL/SMTP_SERVER"));
                myForm.Dispose();

                myForm = Ui.Start(myServer);
                myPage = Ui.Open<CtrlNotificationUser>(myForm, "buttonItemNotifications", "ctrlNotificationUsers1");
                // A second start shows all three values again.
                Assert.Equal(25, Ui.Get<NumericUpDown>(myPage, "numericUpDownDiscs").Value);
                Assert.Equal(1, Ui.Get<NumericUpDown>(myPage, "numericUpDownCarts").Value);
                Assert.Equal("localhost", Ui.Get<TextBox>(myPage, "textBoxXSmtp").Text);
                myForm.Dispose();

                // With the admin settings gone, Apply must create the e-mail section itself.
                File.Delete(myServer.sShare + "PTAdminSettings.xml");
                myForm = Ui.Start(myServer);
                myPage = Ui.Open<CtrlNotificationUser>(myForm, "buttonItemNotifications", "ctrlNotificationUsers1");
                Ui.Get<TextBox>(myPage, "textBoxXSmtp").Text = "localhost";
                Ui.Get<ButtonX>(myPage, "buttonXApplyChanges").PerformClick();
                Assert.Equal("localhost", myServer.Setting("SETTINGS_PAGE/EMAIL/SMTP_SERVER"));
                myForm.Dispose();
            }
        }
    }
}
