/*
 * Covers starting the program and signing in. Form1 shows the login dialog, whose answers decide
 * the server, and the title panel names the open page and the server in use. The tests check what
 * is remembered in the user settings, and how a wrong password, an unreachable share, an empty
 * name and Cancel are handled. They also check that switching servers rebuilds the pages, and that
 * the installed program seeds the user settings file only when it is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace JalriVo.Tests
{
    /// <summary>
    /// Log in, Switch Server and the first page (Form1 with FormLogin).
    /// </summary>
    public class LoginTests : UiTest
    {
        private static string Title(Form1 myForm)
        {
            // The title reads as the page's name, then "on", then the server's name, so one string
            // shows both which page opened and which server is in use.
            return Ui.Get<PanelEx>(myForm, "panelExTitle").Text;
        }

        [Fact]
        public void LoginWithTheServerOfTheCommandLineOpensActivationAndRemembersTheServer()
        {
            using (Server myServer = new Server())
            {
                Form1 myForm = Ui.Start(myServer);
                Assert.True(myForm.Visible);
                // With service settings present, Activation is the first page.
                Assert.Equal("Activation on " + myServer.sName, Title(myForm));

                // The file is read back through the program's own settings class, from the user
                // settings file's folder with a trailing slash added.
                XMLUserSettings mySettings = new XMLUserSettings(Path.GetDirectoryName(Ui.sUserSettings) + "/");
                Assert.Equal(myServer.sName, mySettings.sServer);
                Assert.Equal(Ui.sPassword, mySettings.sPassword);
                // The server list holds the one server used, once.
                Assert.Equal(new object[] { myServer.sName }, mySettings.ServerList.ToArray());
                myForm.Dispose();
            }
        }

        [Fact]
        public void AWrongPasswordOrAShareOutOfReachIsRefusedAndTheDialogStaysOpen()
        {
            using (Server myServer = new Server())
            {
                Ui.NewUserSettings();
                Form1 myForm = new Form1(null);
                // Each answer handles one dialog in turn: the login, its error, the second login,
                // its error and the last login. So texts[1] and texts[3] are the two error
                // messages.
                var texts = Ui.Answer(myForm.Show,
                    Ui.Login("tmp\\no-such-server", Ui.sPassword), Ui.Press(DialogResult.OK),
                    Ui.Login(myServer.sName, "wrong"), Ui.Press(DialogResult.OK),
                    Ui.Login(myServer.sName, Ui.sPassword));

                // The entered name appears in the error as the UNC path of the server's jobs
                // share.
                Assert.Equal("Unable to access the server \\\\tmp\\no-such-server\\BRIROTECJobs\\", texts[1]);
                Assert.Equal("The password is not correct.", texts[3]);
                // Only the third attempt signs in, and the first page then opens.
                Assert.Equal("Activation on " + myServer.sName, Title(myForm));
                myForm.Dispose();
            }
        }

        [Fact]
        public void AnEmptyServerAtStartIsThisMachine()
        {
            // The server is created under this machine's name, so it can be reached by an empty
            // name at login.
            using (Server myServer = new Server(true, Environment.MachineName))
            {
                Ui.NewUserSettings();
                Form1 myForm = new Form1(null);
                Ui.Answer(myForm.Show, Ui.Login("", Ui.sPassword));
                Assert.Equal("Activation on " + Environment.MachineName, Title(myForm));
                myForm.Dispose();
            }
        }

        [Fact]
        public void CancelAtStartClosesTheProgram()
        {
            Ui.NewUserSettings();
            Form1 myForm = new Form1(null);
            Ui.Answer(myForm.Show, Ui.Press(DialogResult.Cancel));
            // Polled, and either a disposed or a hidden form counts as closed.
            Assert.True(Ui.WaitFor(() => myForm.IsDisposed || !myForm.Visible));
        }

        [Fact]
        public void WithoutServiceSettingsInfoOpensAndActivationIsHidden()
        {
            using (Server myServer = new Server(false))
            {
                // Without the service settings file, Info becomes the first page and the
                // Activation button is hidden.
                File.Delete(myServer.sShare + "PTServiceSettings.xml");
                Form1 myForm = Ui.Start(myServer);
                Assert.Equal("Info on " + myServer.sName, Title(myForm));
                Assert.False(Ui.Get<ButtonItem>(myForm, "buttonItemActivate").Visible);
                myForm.Dispose();
            }
        }

        [Fact]
        public void SwitchServerKeepsTheServerOnCancelOrAnEmptyNameAndRebuildsThePagesForANewOne()
        {
            using (Server myFirst = new Server())
            using (Server mySecond = new Server())
            {
                // The second server's admin settings are the first's with anna renamed to zoe, so
                // its user list tells which server the Users page read.
                File.WriteAllText(mySecond.sShare + "PTAdminSettings.xml", myFirst.Read("PTAdminSettings.xml").Replace("anna", "zoe"));
                Form1 myForm = Ui.Start(myFirst);
                ButtonItem mySwitch = Ui.Get<ButtonItem>(myForm, "buttonItemSwitchServer");
                Ui.Get<ButtonItem>(myForm, "buttonItemUsers").RaiseClick();
                CtrlUsers myUsers = Ui.Get<CtrlUsers>(myForm, "ctrlUsers1");

                // Cancel, and a login with an empty name and password, both leave the first server
                // in place. The Users page is still the same object, so nothing was rebuilt.
                Ui.Answer(mySwitch.RaiseClick, Ui.Press(DialogResult.Cancel));
                Ui.Answer(mySwitch.RaiseClick, Ui.Login("", ""));
                Assert.Equal("Users on " + myFirst.sName, Title(myForm));
                Assert.Same(myUsers, Ui.Get<CtrlUsers>(myForm, "ctrlUsers1"));

                // A successful switch disposes the old pages and reopens on Activation.
                Ui.Answer(mySwitch.RaiseClick, Ui.Login(mySecond.sName, Ui.sPassword));
                Assert.Equal("Activation on " + mySecond.sName, Title(myForm));
                Assert.True(myUsers.IsDisposed);
                Ui.Get<ButtonItem>(myForm, "buttonItemUsers").RaiseClick();
                ListBox myList = Ui.Get<ListBox>(Ui.Get<CtrlUsers>(myForm, "ctrlUsers1"), "listBoxUsers");
                // The rebuilt Users page lists the second server's users.
                Assert.Equal(new object[] { "zoe", "marek" }, myList.Items.Cast<object>().ToArray());
                myForm.Dispose();
            }
        }

        [Fact]
        public void TheUserSettingsAreSeededFromTheInstallFolderOnlyWhenMissing()
        {
            // With the file gone, the program copies the one from its install folder, which
            // carries the update address checked below.
            File.Delete(Ui.sUserSettings);
            StartAndStopTheProgram();
            Assert.Contains("<WEB_UPDATE>http://localhost:8000/</WEB_UPDATE>", File.ReadAllText(Ui.sUserSettings));

            // An existing file with another address is kept, not overwritten.
            Ui.NewUserSettings("http://localhost:9/");
            StartAndStopTheProgram();
            Assert.Contains("<WEB_UPDATE>http://localhost:9/</WEB_UPDATE>", File.ReadAllText(Ui.sUserSettings));
        }

        // The program from the install folder, as a user starts it; stopped at its login dialog,
        // when its constructor has written the language into the user settings.
        private static void StartAndStopTheProgram()
        {
            // Write times are compared with a second's slack against this start, so only a file
            // written by this run counts.
            DateTime myStart = DateTime.Now;
            using (Process myProgram = Server.Run("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JalriVo.exe")))
            {
                Assert.True(Ui.WaitFor(() => File.Exists(Ui.sUserSettings) && File.GetLastWriteTime(Ui.sUserSettings) >= myStart.AddSeconds(-1) && File.ReadAllText(Ui.sUserSettings).Contains("<LANGUAGE>")));
                // Killed once the file holds a LANGUAGE element; nothing else is needed from the
                // process.
                myProgram.Kill();
            }
        }
    }
}
