/*
 * Drives the program's Reports and Update pages through xUnit facts, plus one direct check of
 * UtilityFunctions.CompareVersion. Each UI fact starts a Server (and, for updates, an UpdateSite),
 * logs in with Ui.Start and opens a page with Ui.Open. It then reads or clicks the page's private
 * controls by field name through Ui.Get. Modal dialogs are answered in the order they open through
 * Ui.Answer, using the Mail and Press answers, and their texts are asserted. Background work is
 * awaited with Ui.WaitFor, which pumps the message loop, and each fact disposes its main window at
 * the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace JalriVo.Tests
{
    /// <summary>
    /// The Reports and Update Server pages against the stand-in server, update site and SMTP server.
    /// </summary>
    public class ReportsUpdateTests : UiTest
    {
        /// <summary>
        /// Returns the item texts in list order, so an assertion checks both which reports are
        /// listed and their order.
        /// </summary>
        private static string[] Reports(ListView myList)
        {
            return myList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void GenerateReportAsksTheServerAndItsReportAppearsSelected()
        {
            // The server process is left running here (fRunning defaults to true), whereas the
            // email fact passes false and works only on the share's files.
            using (Server myServer = new Server())
            {
                // Only the .zip is expected in the list below, so the .txt file checks that other
                // files in the Reports folder are not listed.
                File.WriteAllText(myServer.sShare + "Reports/Old.zip", "");
                File.WriteAllText(myServer.sShare + "Reports/notes.txt", "");
                Form1 myForm = Ui.Start(myServer);
                CtrlReports myPage = Ui.Open<CtrlReports>(myForm, "buttonItemReports", "ctrlReports1");
                ListView myList = Ui.Get<ListView>(myPage, "listViewExReports");
                Assert.Equal(new[] { "Old.zip" }, Reports(myList));

                Ui.Get<ButtonX>(myPage, "buttonXGenReport").PerformClick();
                // Generating is asynchronous, so the wait needs two items, exactly one of them
                // selected and not the old one, which proves the new report was added and
                // selected.
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 2 && myList.SelectedItems.Count == 1 && myList.SelectedItems[0].Text != "Old.zip"));
                string sReport = myList.SelectedItems[0].Text;
                // The report's name starts with Report_, this machine's name and an underscore.
                Assert.StartsWith("Report_" + Environment.MachineName + "_", sReport);
                Assert.True(File.Exists(myServer.sShare + "Reports/" + sReport));
                // A selected report enables the Email button.
                Assert.True(Ui.Get<ButtonX>(myPage, "buttonXEmail").Enabled);

                // Delete removes both the selected report's file and its list entry, leaving the
                // old report as the only item.
                Ui.Get<ButtonX>(myPage, "buttonXDelete").PerformClick();
                Assert.False(File.Exists(myServer.sShare + "Reports/" + sReport));
                Assert.Equal(new[] { "Old.zip" }, Reports(myList));
                myForm.Dispose();
            }
        }

        /// <summary>
        /// Builds the answer for the email dialog: it fills sender, recipient and description, then
        /// presses OK, so it must be the first answer passed to Ui.Answer.
        /// </summary>
        private static Action<Form> Mail(string sFrom, string sTo)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "textBoxXFrom").Text = sFrom;
                Ui.Get<TextBox>(f, "textBoxXTo").Text = sTo;
                Ui.Get<TextBox>(f, "textBoxXDesc").Text = "The robot stops.";
                Ui.Get<Button>(f, "buttonXOK").PerformClick();
            };
        }

        [Fact]
        public void EmailSendsTheReportThroughTheServersSmtpServerOrTellsWhyItCannot()
        {
            // Server(false) stops the server process once the share is laid out; sending e-mail
            // needs only the share's settings and report files.
            using (Server myServer = new Server(false))
            {
                // A unique folder for the SMTP script's saved messages, deleted at the end of the
                // fact.
                string sMail = Path.Combine(Path.GetTempPath(), "jalrivo-mail-" + Guid.NewGuid().ToString("N"));
                File.WriteAllText(myServer.sShare + "Reports/Report_1.zip", "zip data");
                Form1 myForm = Ui.Start(myServer);
                CtrlReports myPage = Ui.Open<CtrlReports>(myForm, "buttonItemReports", "ctrlReports1");
                ButtonX myEmail = Ui.Get<ButtonX>(myPage, "buttonXEmail");

                // texts[0] is the email dialog's own text and texts[1] is the error message box,
                // which Press(OK) closes.
                var texts = Ui.Answer(myEmail.PerformClick, Mail("admin@example.com", "support@example.com"), Ui.Press(DialogResult.OK));
                // With an empty SMTP_SERVER setting, the message ends with a bare trailing space
                // where the host name would go.
                Assert.Equal("Unable to send the e-mail through the SMTP server ", texts[1]);

                // Naming localhost as the SMTP server makes the message name the host, while
                // nothing listens on port 25 yet, so sending still fails.
                File.WriteAllText(myServer.sShare + "PTAdminSettings.xml", myServer.Read("PTAdminSettings.xml").Replace("<SMTP_SERVER></SMTP_SERVER>", "<SMTP_SERVER>localhost</SMTP_SERVER>"));
                texts = Ui.Answer(myEmail.PerformClick, Mail("admin@example.com", "support@example.com"), Ui.Press(DialogResult.OK));
                Assert.Equal("Unable to send the e-mail through the SMTP server localhost", texts[1]);

                // Starts an SMTP listener on port 25 that writes each received message into the
                // mail folder.
                using (var mySmtp = Server.Run("python3", "stubs/smtpserver.py " + sMail + " 25"))
                {
                    // Waits until port 25 accepts a TCP connection, so the send below does not
                    // race the listener's start-up.
                    Assert.True(Ui.WaitFor(() => { try { new System.Net.Sockets.TcpClient("127.0.0.1", 25).Close(); return true; } catch (System.Net.Sockets.SocketException) { return false; } }));
                    // Only the email dialog gets an answer here; the single-text assertion after
                    // the listener is killed proves no error box opened.
                    texts = Ui.Answer(myEmail.PerformClick, Mail("admin@example.com", "support@example.com"));
                    mySmtp.Kill();
                }
                Assert.Single(texts);
                // The first message the listener receives is saved as 1.eml.
                string sSent = File.ReadAllText(Path.Combine(sMail, "1.eml"));
                Assert.Contains("Subject: Tech Support Report from admin@example.com", sSent);
                Assert.Contains("To: support@example.com", sSent);
                Assert.Contains("Report_1.zip", sSent);
                // The attachment appears base64-encoded, so the file's exact bytes are compared in
                // that form.
                Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("zip data")), sSent);
                // The report is closed again once sent, so it can be deleted.
                new FileStream(myServer.sShare + "Reports/Report_1.zip", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                Directory.Delete(sMail, true);
                myForm.Dispose();
            }
        }

        /// <summary>
        /// Trims the control's text so labels padded with spaces compare equal.
        /// </summary>
        private static string Text(CtrlUpdate myPage, string sControl)
        {
            return Ui.Get<Control>(myPage, sControl).Text.Trim();
        }

        // The site offers 2.2.0.0 while its update file carries 2.1.0.0 at first, so the page
        // offers a second update after the first is installed.
        [Fact]
        public void UpdateDownloadsTheUpdateAndTheServerInstallsItTwiceInASession()
        {
            // Both objects are disposed in reverse order: the update site's process and folder
            // first, then the server.
            using (Server myServer = new Server())
            using (UpdateSite mySite = new UpdateSite())
            {
                // VERSION_2 is the site's version that is compared while the service settings
                // exist; the fact below that deletes them shows VERSION is used otherwise.
                mySite.Set("VERSION_2", "2.2.0.0");
                // The site URL goes into the user settings as WEB_UPDATE, which the page reads
                // when it checks for updates.
                Form1 myForm = Ui.Start(myServer, mySite.sUrl);
                CtrlUpdate myPage = Ui.Open<CtrlUpdate>(myForm, "buttonItemUpdateXRn", "ctrlUpdate1");
                Assert.Equal("A recommended update is available", Text(myPage, "panelExUpdateTitle"));
                // The installed version comes from the share's PTServiceSettings.xml, where
                // another fact changes it by rewriting 2.0.0.0.
                Assert.Equal("Installed version (BRIROTEC) 2.0.0.0", Text(myPage, "labelXUpdateCurrentVer"));
                Assert.Equal("Latest version (BRIROTEC) 2.2.0.0", Text(myPage, "labelXUpdateLatestVer"));
                Assert.Equal("Latest version (LCD) 1.2.0.0", Text(myPage, "labelXUpdateLatestVerLCD"));
                ButtonX myUpdate = Ui.Get<ButtonX>(myPage, "buttonXUpdateXRn");
                // The progress window is a field of the page, so its visibility can be watched
                // while the update runs.
                Form myProgress = Ui.Get<Form>(myPage, "fUpdateInProcess");

                myUpdate.PerformClick();
                // The progress window is shown synchronously by the click, before any download
                // finishes.
                Assert.True(myProgress.Visible);
                // The window hides once the installed version changes; up to 30 seconds are
                // allowed for download and install.
                Assert.True(Ui.WaitFor(() => !myProgress.Visible, 30000));
                Assert.Equal("Installed version (BRIROTEC) 2.1.0.0", Text(myPage, "labelXUpdateCurrentVer"));
                Assert.Equal("Installed version (LCD) 1.2.0.0", Text(myPage, "labelXUpdateCurrentVerLCD"));
                // The running server logs receipt of the update request, which proves the page
                // asked it to install.
                Assert.Contains("MSG_UPDATESOFTWARE received", myServer.Read("Log/BRIROTECService.log"));
                Assert.True(myUpdate.Enabled);

                File.WriteAllText(mySite.sFolder + "/ServiceUpdate.upd", File.ReadAllText(mySite.sFolder + "/ServiceUpdate.upd").Replace("2.1.0.0", "2.2.0.0"));
                myUpdate.PerformClick();
                Assert.True(myProgress.Visible);
                Assert.True(Ui.WaitFor(() => !myProgress.Visible, 30000));
                Assert.Equal("The server is up to date", Text(myPage, "panelExUpdateTitle"));
                Assert.Equal("Installed version (BRIROTEC) 2.2.0.0", Text(myPage, "labelXUpdateCurrentVer"));
                Assert.False(myUpdate.Enabled);
                myForm.Dispose();
            }
        }

        [Fact]
        public void CompareVersionComparesPartByPart()
        {
            Assert.Equal(VersionCompare.SECOND_HIGHER, UtilityFunctions.CompareVersion("1.9.5.0", "1.10.0.0"));
            Assert.Equal(VersionCompare.FIRST_HIGHER, UtilityFunctions.CompareVersion("2.0.0.1", "2.0.0.0"));
            // A version with fewer parts equals the same version padded with zeros.
            Assert.Equal(VersionCompare.EQUAL, UtilityFunctions.CompareVersion("2.1", "2.1.0.0"));
            Assert.Equal(VersionCompare.SECOND_HIGHER, UtilityFunctions.CompareVersion("0.0.0.0", "1.9.0.0"));
        }

        /// <summary>
        /// Each call starts a new main window; callers dispose it through the page's FindForm.
        /// </summary>
        private static CtrlUpdate OpenUpdate(Server myServer, string sUrl)
        {
            Form1 myForm = Ui.Start(myServer, sUrl);
            return Ui.Open<CtrlUpdate>(myForm, "buttonItemUpdateXRn", "ctrlUpdate1");
        }

        [Fact]
        public void TheTitleFollowsTheUpdateTypeAndTheVersionComparedFollowsTheServiceSettings()
        {
            // With the server process stopped, nothing changes the installed version, so the
            // progress test below controls it by hand.
            using (Server myServer = new Server(false))
            using (UpdateSite mySite = new UpdateSite())
            {
                // UPDATE_TYPE 3 gives a critical update and 1 an optional one.
                mySite.Set("UPDATE_TYPE", "3");
                CtrlUpdate myPage = OpenUpdate(myServer, mySite.sUrl);
                Assert.Equal("A critical update is available", Text(myPage, "panelExUpdateTitle"));
                myPage.FindForm().Dispose();

                mySite.Set("UPDATE_TYPE", "1");
                myPage = OpenUpdate(myServer, mySite.sUrl);
                Assert.Equal("An optional update is available", Text(myPage, "panelExUpdateTitle"));
                myPage.FindForm().Dispose();

                // Nothing answers on port 1, so the page reports the site as unreachable and
                // disables the update button.
                myPage = OpenUpdate(myServer, "http://localhost:1/");
                Assert.Equal("Unable to reach the update site", Text(myPage, "panelExUpdateTitle"));
                Assert.False(Ui.Get<ButtonX>(myPage, "buttonXUpdateXRn").Enabled);
                myPage.FindForm().Dispose();

                // Without an LCD (0.0.0.0) the progress stays up until the service's version changes.
                File.WriteAllText(myServer.sShare + "PTServiceSettings.xml", myServer.Read("PTServiceSettings.xml").Replace("1.1.0.0", "0.0.0.0"));
                // The update file is served as usual; only the service's LCD version now reads as
                // absent.
                myPage = OpenUpdate(myServer, mySite.sUrl);
                Form myProgress = Ui.Get<Form>(myPage, "fUpdateInProcess");
                Ui.Get<ButtonX>(myPage, "buttonXUpdateXRn").PerformClick();
                // Waits only for the download worker to finish, so the timer checks below run with
                // the download done.
                Assert.True(Ui.WaitFor(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(myPage, "backgroundWorkerGetUpdate").IsBusy));
                // Calling the tick handler directly checks the version at once instead of waiting
                // for the timer's interval.
                Ui.Call(myPage, "timerCheckVersion_Tick");
                Assert.True(myProgress.Visible);
                // Changing the service's version is what the next tick must notice to hide the
                // progress window.
                File.WriteAllText(myServer.sShare + "PTServiceSettings.xml", myServer.Read("PTServiceSettings.xml").Replace("2.0.0.0", "2.1.0.0"));
                Ui.Call(myPage, "timerCheckVersion_Tick");
                Assert.False(myProgress.Visible);
                myPage.FindForm().Dispose();

                // Without the service settings the site's VERSION is compared, not VERSION_2.
                File.Delete(myServer.sShare + "PTServiceSettings.xml");
                myPage = OpenUpdate(myServer, mySite.sUrl);
                // With the service settings gone, the latest version shown is the site's VERSION,
                // 1.9.0.0.
                Assert.Equal("Latest version (BRIROTEC) 1.9.0.0", Text(myPage, "labelXUpdateLatestVer"));
                myPage.FindForm().Dispose();
            }
        }

        [Fact]
        public void UpdateWarnsWhileJobsRunAndSavesTheDownloadOnlyInTheUpdatesFolder()
        {
            using (Server myServer = new Server())
            using (UpdateSite mySite = new UpdateSite())
            {
                // A .ptpi file under a client folder counts as a running job.
                Directory.CreateDirectory(myServer.sShare + "Clients/PC7");
                File.WriteAllText(myServer.sShare + "Clients/PC7/Job9.ptpi", "");
                CtrlUpdate myPage = OpenUpdate(myServer, mySite.sUrl);
                ButtonX myUpdate = Ui.Get<ButtonX>(myPage, "buttonXUpdateXRn");
                // Answering No to the warning cancels the update, so the progress window never
                // shows.
                var texts = Ui.Answer(myUpdate.PerformClick, Ui.Press(DialogResult.No));
                Assert.Equal("Jobs are running on the server and will be stopped. Do you want to continue?", texts.Single());
                Assert.False(Ui.Get<Form>(myPage, "fUpdateInProcess").Visible);
                myPage.FindForm().Dispose();

                // An update that cannot be downloaded or saved ends the wait with an error.
                File.Delete(myServer.sShare + "Clients/PC7/Job9.ptpi");
                // One name is absent from the site and the other climbs out of the folder; both
                // must end the wait with the error and write nothing to the share's root.
                foreach (string sFile in new[] { "Missing.upd", "../ServiceUpdate.upd" })
                {
                    mySite.Set("UPDATE_FILE", sFile);
                    myPage = OpenUpdate(myServer, mySite.sUrl);
                    texts = Ui.Answer(Ui.Get<ButtonX>(myPage, "buttonXUpdateXRn").PerformClick, Ui.Press(DialogResult.OK));
                    Assert.Equal("Unable to reach the update site", texts.Single());
                    Assert.False(Ui.Get<Form>(myPage, "fUpdateInProcess").Visible);
                    // The progress window is disposed separately from the main window.
                    Ui.Get<Form>(myPage, "fUpdateInProcess").Dispose();
                    myPage.FindForm().Dispose();
                }
                Assert.False(File.Exists(myServer.sShare + "ServiceUpdate.upd"));
                // The log never receives the update request, so the server was not asked to
                // install.
                Assert.DoesNotContain("MSG_UPDATESOFTWARE", myServer.Read("Log/BRIROTECService.log"));
            }
        }
    }
}
