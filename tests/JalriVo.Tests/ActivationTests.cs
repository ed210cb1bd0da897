/*
 * Drives the Activation page through Form1 as a user would. Each test starts the program against a
 * temporary server share and opens the page with its toolbar button. It then fills fields, clicks
 * buttons or calls handlers by name, and checks the status label, which controls are visible, the
 * dialog texts and the service's log. Dialogs are answered through Ui.Answer, which returns their
 * texts in the order they appeared. Each test disposes its form inside the using block, before the
 * server is disposed.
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
    /// The Activation page (CtrlActivate) against the job server's stand-in, whose license server
    /// refuses every request.
    /// </summary>
    public class ActivationTests : UiTest
    {
        /// <summary>
        /// Clicks the Activation toolbar button and returns the page it shows. Calling it again on
        /// an open page returns the same page, which then shows settings rewritten on the share in
        /// the meantime; the first test relies on this.
        /// </summary>
        private static CtrlActivate Open(Form1 myForm)
        {
            return Ui.Open<CtrlActivate>(myForm, "buttonItemActivate", "ctrlActivate1");
        }

        /// <summary>
        /// The status label carries each state the tests check: the trial text, Needs Activation
        /// and the in-progress text.
        /// </summary>
        private static string Status(CtrlActivate myPage)
        {
            return Ui.Get<LabelX>(myPage, "labelXLicenseStatus").Text;
        }

        /// <summary>
        /// Control.Visible is false whenever a parent is hidden, so this also tells whether the
        /// page itself is on screen.
        /// </summary>
        private static bool Shown(CtrlActivate myPage, string sControl)
        {
            return Ui.Get<Control>(myPage, sControl).Visible;
        }

        /// <summary>
        /// A fresh share's service settings hold a Trial licence with 30 days left. The page shows
        /// the day count and the picture, offers Activate and hides Deactivate.
        /// </summary>
        [Fact]
        public void TheStatusIsReadFromTheServersSettings()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlActivate myPage = Open(myForm);
                Assert.Equal("Trial Days Remaining:", Status(myPage));
                Assert.Equal("30", Ui.Get<LabelX>(myPage, "labelTrialDaysNumber").Text);
                Assert.True(Shown(myPage, "buttonXActivate") && !Shown(myPage, "buttonXDeActivate"));
                Assert.NotNull(Ui.Get<PictureBox>(myPage, "pictureBox1").Image);

                // Swaps the licence state in the share's service settings from Trial to
                // NotActivated. Reopening the page below is what makes it show the new state.
                File.WriteAllText(myServer.sShare + "PTServiceSettings.xml", myServer.Read("PTServiceSettings.xml").Replace(">Trial<", ">NotActivated<"));
                Open(myForm);
                Assert.Equal("Needs Activation", Status(myPage));
                // Without a trial there is no day count, so the number label is hidden.
                Assert.False(Shown(myPage, "labelTrialDaysNumber"));
                myForm.Dispose();
            }
        }

        [Fact]
        public void ActivateSendsTheLicenseNumberAndShowsTheLicenseServersRefusal()
        {
            using (Server myServer = new Server())
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlActivate myPage = Open(myForm);
                // Two dashes plus 18 letters: with the dashes removed this meets the length rule,
                // so the request passes the local checks and reaches the service.
                Ui.Get<TextBox>(myPage, "textBoxLicenseNumber").Text = "ABCDEF-GHIJKL-MNOPQR";

                // The status is checked inside the answered action, right after the click returns,
                // while it still reads the in-progress text. Once the refusal is answered it is
                // back to the trial text, as checked below.
                var texts = Ui.Answer(() =>
                {
                    Ui.Get<ButtonX>(myPage, "buttonXActivate").PerformClick();
                    Assert.Equal("Activating...", Status(myPage));
                }, Ui.Press(DialogResult.OK));

                Assert.Equal(new[] { "The license number is not valid." }, texts);
                // The service logged the internet activation message, so the number really went
                // out through the share before the refusal came back.
                Assert.Contains("MSG_ACTIVATE_INTERNET received", myServer.Read("Log/BRIROTECService.log"));
                Assert.Equal("Trial Days Remaining:", Status(myPage));
                myForm.Dispose();
            }
        }

        [Fact]
        public void ALicenseNumberOfAnotherLengthOrAShareOutOfReachIsRefusedBeforeSending()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlActivate myPage = Open(myForm);
                TextBox myLicense = Ui.Get<TextBox>(myPage, "textBoxLicenseNumber");
                ButtonX myActivate = Ui.Get<ButtonX>(myPage, "buttonXActivate");

                // Six, six and five letters give 17 characters once the dashes are dropped, one
                // short of the required 18.
                myLicense.Text = "ABCDEF-GHIJKL-MNOPQ";
                var texts = Ui.Answer(myActivate.PerformClick, Ui.Press(DialogResult.OK));
                Assert.Equal("The license number must have 18 characters, not counting dashes.", texts.Single());

                myLicense.Text = "ABCDEFGHIJKLMNOPQR";
                // Renaming the share makes it unreachable for this click only. It is moved back
                // before the asserts so that the Clients folder can be read.
                Directory.Move(myServer.sShare, myServer.sShare.TrimEnd('/') + "-moved");
                texts = Ui.Answer(myActivate.PerformClick, Ui.Press(DialogResult.OK));
                Directory.Move(myServer.sShare.TrimEnd('/') + "-moved", myServer.sShare);
                Assert.Equal("Unable to access the server " + myServer.sName, texts.Single());
                // No client folder was created, so neither refusal wrote a request to the share.
                Assert.Empty(Directory.GetDirectories(myServer.sShare + "Clients"));
                myForm.Dispose();
            }
        }

        [Fact]
        public void WhenNothingAnswersThePageTellsWhetherTheRequestWasTaken()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlActivate myPage = Open(myForm);
                // Eighteen characters with no dashes also meet the length rule.
                Ui.Get<TextBox>(myPage, "textBoxLicenseNumber").Text = "ABCDEFGHIJKLMNOPQR";
                ButtonX myActivate = Ui.Get<ButtonX>(myPage, "buttonXActivate");

                // Nobody takes the request.
                var texts = Ui.Answer(myActivate.PerformClick, Ui.Press(DialogResult.OK));
                Assert.Equal("The service on the server did not take the request. Check that it is running.", texts.Single());

                // The request is taken, but no answer comes: manual activation is offered.
                string sMessage = myServer.sShare + "Clients/" + Environment.MachineName + "/Message.ptmsg";
                // The first click left its message file in this machine's client folder. Deleting
                // it lets the wait below see the next one appear.
                File.Delete(sMessage);
                texts = Ui.Answer(() =>
                {
                    myActivate.PerformClick();
                    // Deleting the message as soon as it appears is what the page takes as the
                    // request being accepted. No answer follows, so the page times out and asks
                    // about manual activation.
                    Assert.True(Ui.WaitFor(() => File.Exists(sMessage)));
                    File.Delete(sMessage);
                }, Ui.Press(DialogResult.No));
                // Only the opening of the question is checked; pressing No ends it.
                Assert.StartsWith("The server did not answer in time.\nDo you want to activate manually?", texts.Single());
                myForm.Dispose();
            }
        }

        [Fact]
        public void ManualModeShowsTheInstallationIdAndUnlockSendsACodeOfFifteenCharacters()
        {
            using (Server myServer = new Server())
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlActivate myPage = Open(myForm);
                // The handler is called by name, as a click on the picture would call it. It swaps
                // Activate for the manual panel with the installation ID.
                Ui.Call(myPage, "pictureBoxEnableManual_Click");
                Assert.True(Shown(myPage, "groupPanel2") && Shown(myPage, "textBoxInstallationID") && !Shown(myPage, "buttonXActivate"));
                // The ID on screen matches the INSTALLATION_ID element in the share's service
                // settings.
                Assert.Contains("<INSTALLATION_ID>" + Ui.Get<TextBox>(myPage, "textBoxInstallationID").Text + "<", myServer.Read("PTServiceSettings.xml"));

                TextBox myCode = Ui.Get<TextBox>(myPage, "textBoxXUnlockCode");
                ButtonX myUnlock = Ui.Get<ButtonX>(myPage, "buttonXUnlock");
                // Fourteen digits, one short of fifteen, are refused by the length rule.
                myCode.Text = "12345678901234";
                var texts = Ui.Answer(myUnlock.PerformClick, Ui.Press(DialogResult.OK));
                Assert.Equal("The unlock code must have 15 characters.", texts.Single());

                myCode.Text = "123456789012345";
                texts = Ui.Answer(myUnlock.PerformClick, Ui.Press(DialogResult.OK));
                Assert.Equal("The unlock code is not valid.", texts.Single());
                // The fifteen-character code reaches the service as a local activation, which
                // refuses it.
                Assert.Contains("MSG_ACTIVATE_LOCAL received", myServer.Read("Log/BRIROTECService.log"));

                // The panel is opened again before closing it, so the close is checked from an
                // open panel. Closing hides the panel and brings Activate back.
                Ui.Call(myPage, "pictureBoxEnableManual_Click");
                Ui.Call(myPage, "pictureBoxCloseManual_Click");
                Assert.False(Shown(myPage, "groupPanel2"));
                Assert.True(Shown(myPage, "buttonXActivate"));
                myForm.Dispose();
            }
        }

        // The Deactivate button shows only when the server's license is activated, which the
        // license server's stand-in never grants; its handler is called as the button would. On a
        // server that is not activated the request counts as done at once.
        [Fact]
        public void DeactivateAsksFirstThenSendsTheRequest()
        {
            using (Server myServer = new Server())
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlActivate myPage = Open(myForm);

                // Answering No to the confirmation sends nothing, as the log shows.
                var texts = Ui.Answer(() => Ui.Call(myPage, "buttonXDeActivate_Click"), Ui.Press(DialogResult.No));
                Assert.Equal("Do you want to de-activate the software on this server?", texts.Single());
                Assert.DoesNotContain("MSG_DEACTIVATE", myServer.Read("Log/BRIROTECService.log"));

                Ui.Answer(() => Ui.Call(myPage, "buttonXDeActivate_Click"), Ui.Press(DialogResult.Yes));
                // The log and the status are polled with WaitFor rather than checked at once,
                // since both may change only after the handler returns.
                Assert.True(Ui.WaitFor(() => myServer.Read("Log/BRIROTECService.log").Contains("MSG_DEACTIVATE received")));
                Assert.True(Ui.WaitFor(() => Status(myPage) == "Trial Days Remaining:"));
                myForm.Dispose();
            }
        }

        [Fact]
        public void BuyNowCarriesTheServersLink()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                // The Buy Now link's data comes from the server's settings, not from the page, and
                // it is the link's only entry.
                LinkLabel myBuyNow = Ui.Get<LinkLabel>(Open(myForm), "linkLabelBuyNow");
                Assert.Equal(new object[] { "http://localhost:8000/" }, myBuyNow.Links.Cast<LinkLabel.Link>().Select(l => l.LinkData).ToArray());
                myForm.Dispose();
            }
        }
    }
}
