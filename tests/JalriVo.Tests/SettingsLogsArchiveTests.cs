/*
 * Drives the program's Settings, Logs and Archived Jobs pages against a fresh job-server share.
 * Every fact creates Server(false), so the server process is stopped and only the share's files
 * matter. Each fact starts the main window with Ui.Start, opens a page with Ui.Open and works its
 * controls through Ui.Get or by calling handlers with Ui.Call. Results are asserted both on the
 * controls and on the share: through Server.Setting for PTAdminSettings.xml, or by file and folder
 * existence. The Robot, Row and Job helpers condense control state into strings or items so one
 * assertion covers a whole row or robot.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace JalriVo.Tests
{
    /// <summary>
    /// The Settings, Logs and Archived Jobs pages against the stand-in server's share.
    /// </summary>
    public class SettingsLogsArchiveTests : UiTest
    {
        /// <summary>
        /// Joins the bin-selection checkbox, the left and right bin indices and the kiosk checkbox
        /// with spaces, e.g. "True 0 1 True".
        /// </summary>
        private static string Robot(CtrlSettings myPage)
        {
            return string.Join(" ", Ui.Get<CheckBoxX>(myPage, "checkBoxEnableBinSel").Checked,
                Ui.Get<ComboBoxEx>(myPage, "comboBoxExLeftBin").SelectedIndex, Ui.Get<ComboBoxEx>(myPage, "comboBoxExRightBin").SelectedIndex,
                Ui.Get<CheckBoxX>(myPage, "checkBoxXKioskMode").Checked);
        }

        [Fact]
        public void TheChosenRobotsSettingsAreShownAndApplyChangesSavesThem()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlSettings myPage = Ui.Open<CtrlSettings>(myForm, "buttonItemSettings", "ctrlSettings1");
                ComboBoxEx myRobots = Ui.Get<ComboBoxEx>(myPage, "comboBoxExRobots");
                // Robots are listed by name, and the first is selected when the page opens.
                Assert.Equal(new[] { "Robot 1", "Robot 2" }, myRobots.Items.Cast<string>());
                Assert.Equal("True 0 1 True", Robot(myPage));

                myRobots.SelectedIndex = 1;
                // Selecting the second robot reloads every control from that robot's settings.
                Assert.Equal("False 3 2 False", Robot(myPage));
                Ui.Get<CheckBoxX>(myPage, "checkBoxEnableBinSel").Checked = true;
                Ui.Get<ComboBoxEx>(myPage, "comboBoxExLeftBin").SelectedIndex = 4;
                Ui.Get<ComboBoxEx>(myPage, "comboBoxExRightBin").SelectedIndex = 0;
                Ui.Get<ButtonX>(myPage, "buttonXApplyChanges").PerformClick();
                // Kiosk mode reads True after applying, because turning bin selection on forces it
                // on.
                Assert.Equal("True 4 0 True", Robot(myPage));
                // The change is saved under the robot chosen by name, not under the first robot.
                Assert.Equal("4", myServer.Setting("ROBOTS_PAGE/ROBOT[NAME='Robot 2']/BIN_SELECTION/LEFTBIN_TYPE"));
                Assert.Equal("True", myServer.Setting("ROBOTS_PAGE/ROBOT[NAME='Robot 2']/KIOSK_MODE"));
                myForm.Dispose();

                // A new window reads the file again, which proves the values were written, not
                // just kept in the controls.
                myForm = Ui.Start(myServer);
                myPage = Ui.Open<CtrlSettings>(myForm, "buttonItemSettings", "ctrlSettings1");
                Ui.Get<ComboBoxEx>(myPage, "comboBoxExRobots").SelectedIndex = 1;
                Assert.Equal("True 4 0 True", Robot(myPage));
                myForm.Dispose();
            }
        }

        [Fact]
        public void BinSelectionLocksKioskModeOnAndTurningItOffFreesIt()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlSettings myPage = Ui.Open<CtrlSettings>(myForm, "buttonItemSettings", "ctrlSettings1");
                CheckBoxX myBinSel = Ui.Get<CheckBoxX>(myPage, "checkBoxEnableBinSel");
                GroupPanel myKiosk = Ui.Get<GroupPanel>(myPage, "groupPanelKioskMode");
                // With bin selection on, the kiosk group is disabled while the bin combo boxes are
                // enabled.
                Assert.True(myBinSel.Checked && !myKiosk.Enabled && Ui.Get<ComboBoxEx>(myPage, "comboBoxExLeftBin").Enabled);

                myBinSel.Checked = false;
                // Turning bin selection off frees the kiosk group and clears its checkbox, and
                // disables the bin combos.
                Assert.True(myKiosk.Enabled && !Ui.Get<CheckBoxX>(myPage, "checkBoxXKioskMode").Checked);
                Assert.False(Ui.Get<ComboBoxEx>(myPage, "comboBoxExLeftBin").Enabled);
                Ui.Get<CheckBoxX>(myPage, "checkBoxXKioskMode").Checked = true;
                myBinSel.Checked = true;
                // Turning bin selection back on disables the kiosk group again while keeping kiosk
                // mode checked.
                Assert.True(!myKiosk.Enabled && Ui.Get<CheckBoxX>(myPage, "checkBoxXKioskMode").Checked);
                myForm.Dispose();
            }
        }

        /// <summary>
        /// Joins every subitem's text with "|" and appends the image index (-1 when none), e.g.
        /// "Info|Unknown|Clock unset|1".
        /// </summary>
        private static string Row(ListViewItem myItem)
        {
            return string.Join("|", myItem.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)) + "|" + myItem.ImageIndex;
        }

        [Fact]
        public void TheLogIsListedWithTypeTimeAndMessageAndAppendedLinesAppear()
        {
            using (Server myServer = new Server(false))
            {
                string sLog = myServer.sShare + "Log/BRIROTECService.log";
                // Log lines are quoted, semicolon-separated fields: the second is the type, the
                // fourth the message and the ninth the time; "--:--" cannot be parsed, so the time
                // shows as "Unknown".
                File.AppendAllText(sLog, "\"0\";\"Information\";\"x\";\"Clock unset\";\"0\";\"\";\"\";\"\";\"--:--\"\n");
                Form1 myForm = Ui.Start(myServer);
                CtrlLogging myPage = Ui.Open<CtrlLogging>(myForm, "buttonItemLogging", "ctrlLogging1");
                ListView myList = Ui.Get<ListView>(myPage, "listViewLogViewer");
                // Nine rows are the share's eight seeded entries plus the appended one, which
                // lands last at index 8.
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 9));
                Assert.Equal("Info|Unknown|Clock unset|1", Row(myList.Items[8]));
                // Information shows as Info with image 1, Warning with image 3 and Error with
                // image 0; times are formatted as DateTime's default string.
                Assert.Equal("Info|" + DateTime.Parse("2026-12-01 08:00:02") + "|Service started|1", Row(myList.Items[0]));
                Assert.Equal("Warning|" + DateTime.Parse("2026-12-01 09:12:40") + "|Left bin is empty|3", Row(myList.Items[2]));
                Assert.Equal("Error|" + DateTime.Parse("2026-12-02 14:06:03") + "|Printer cartridge missing|0", Row(myList.Items[5]));

                // Lines appended while the page is open are picked up; Critical shows as Error,
                // and a five-field line with no time shows "Unknown".
                File.AppendAllText(sLog, "\"9\";\"Critical\";\"Robot 1\";\"Lid open\";\"0\";\"\";\"\";\"\";\"2026-12-13 09:00:00\"\n\"10\";\"Warning\";\"x\";\"Disk low\";\"0\"\n");
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 11));
                Assert.Equal("Error|" + DateTime.Parse("2026-12-13 09:00:00") + "|Lid open|0", Row(myList.Items[9]));
                Assert.Equal("Warning|Unknown|Disk low|3", Row(myList.Items[10]));

                // A short line is skipped and read only once, like every other line.
                File.AppendAllText(sLog, "\"11\";\"Info\"\n\"12\";\"Information\";\"x\";\"Paused\";\"0\";\"\";\"\";\"\";\"--:--\"\n");
                // Two lines were appended but only one row was added, so the two-field line was
                // skipped.
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 12));
                File.AppendAllText(sLog, "\"13\";\"Information\";\"x\";\"Resumed\";\"0\"\n");
                // The next append adds exactly one row, so the skipped line was not read a second
                // time.
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 13));
                Assert.Equal("Info|Unknown|Paused|1 Info|Unknown|Resumed|1", Row(myList.Items[11]) + " " + Row(myList.Items[12]));
                myForm.Dispose();
            }
        }

        [Fact]
        public void ClickingAColumnSortsItAndClickingItAgainReverses()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlLogging myPage = Ui.Open<CtrlLogging>(myForm, "buttonItemLogging", "ctrlLogging1");
                ListView myList = Ui.Get<ListView>(myPage, "listViewLogViewer");
                // Eight rows are the seeded log without any appended line.
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 8));
                // Returns the texts of column n in display order.
                Func<int, string[]> column = n => myList.Items.Cast<ListViewItem>().Select(i => i.SubItems[n].Text).ToArray();

                // The first click on the message column sorts it ascending, ignoring case in the
                // current culture.
                Ui.Call(myPage, "listViewLogViewer_ColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal(column(2).OrderBy(s => s, StringComparer.CurrentCultureIgnoreCase), column(2));
                // A second click on the same column reverses the order.
                Ui.Call(myPage, "listViewLogViewer_ColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal(column(2).OrderByDescending(s => s, StringComparer.CurrentCultureIgnoreCase), column(2));

                // An entry dated before all seeded ones is appended to check that the time column
                // sorts as dates.
                File.AppendAllText(myServer.sShare + "Log/BRIROTECService.log", "\"9\";\"Error\";\"x\";\"Old\";\"0\";\"\";\"\";\"\";\"2025-06-30 23:00:00\"\n");
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 9));
                Ui.Call(myPage, "listViewLogViewer_ColumnClick", new ColumnClickEventArgs(1));
                // Time sorts as dates, not as text, so the earliest entry comes first.
                Assert.Equal(column(1).OrderBy(DateTime.Parse), column(1));
                Assert.Equal("Old", column(2)[0]);
                myForm.Dispose();
            }
        }

        /// <summary>
        /// Finds a job by its text, or null when none is listed.
        /// </summary>
        private static ListViewItem Job(ListView myList, string sName)
        {
            return myList.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == sName);
        }

        [Fact]
        public void TheArchivedJobsAreListedWithTheirSizesAndTheGaugeShowsHowFullTheArchiveIs()
        {
            using (Server myServer = new Server(false))
            {
                // A 3 MiB file (3072 KB) in the job's folder adds 3 to its size column, so sizes
                // show the folder's contents in MB.
                File.WriteAllBytes(myServer.sShare + "Archive/Job_Brochure/disc.iso", new byte[3 * 1024 * 1024]);
                Form1 myForm = Ui.Start(myServer);
                CtrlSavedJobs myPage = Ui.Open<CtrlSavedJobs>(myForm, "buttonItemSavedJobs", "ctrlSavedJobs1");
                ListView myList = Ui.Get<ListView>(myPage, "listView1");
                // The archive holds three .ptpt job files.
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 3));

                // Columns are job file, owner, description and size in MB; the rows carry no
                // image.
                Assert.Equal("Job_Backup.ptpt|marek|Monthly backup, Blu-Ray|8192|-1", Row(Job(myList, "Job_Backup.ptpt")));
                Assert.Equal("Job_Brochure.ptpt|anna|Spring brochure, 25 copies|3|-1", Row(Job(myList, "Job_Brochure.ptpt")));
                Assert.Equal("Job_Training.ptpt|anna|Training videos, DVD|4300|-1", Row(Job(myList, "Job_Training.ptpt")));

                // 8388608 + 3072 + 4404019 KB is 12 GB of the drive's size less the 50 GB kept for new jobs.
                XMLServiceSettings myServiceSettings = new XMLServiceSettings(myServer.sShare);
                myServiceSettings.Refresh();
                long nLimit = (long)myServiceSettings.nDriveTotalSpace / (1024 * 1024) - 50;
                // Percent is integer division: with a 200 GB limit, 12 * 100 / 200 gives "6% Full
                // (12 of 200 GB)".
                Assert.Equal((12 * 100 / nLimit) + "% Full (12 of " + nLimit + " GB)", Ui.Get<ProgressBarX>(myPage, "progressBarX1").Text);
                myForm.Dispose();
            }
        }

        [Fact]
        public void MovingTheSliderSavesTheSpaceKeptForNewJobs()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlSavedJobs myPage = Ui.Open<CtrlSavedJobs>(myForm, "buttonItemSavedJobs", "ctrlSavedJobs1");
                Assert.True(Ui.WaitFor(() => Ui.Get<ListView>(myPage, "listView1").Items.Count == 3));
                // Moving the slider saves at once, without an apply button.
                Ui.Get<Slider>(myPage, "slider1").Value = 60;
                Assert.Equal("60", myServer.Setting("ARCHIVEDJOBS_PAGE/JOB_FREE_SPACE"));
                Assert.Equal("Space for new jobs:\n60 GB", Ui.Get<LabelX>(myPage, "labelXJobSpace").Text);
                myForm.Dispose();

                // A new settings file gets the section at the first save.
                File.Delete(myServer.sShare + "PTAdminSettings.xml");
                // SetAppOption returns true and creates the section in a settings file that did
                // not exist.
                Assert.True(new XMLSharedJobsPage(myServer.sShare).SetAppOption("JOB_FREE_SPACE", "70"));
                Assert.Equal("70", myServer.Setting("ARCHIVEDJOBS_PAGE/JOB_FREE_SPACE"));
            }
        }

        [Fact]
        public void DeleteAsksWarnsWhileAJobIsRunningAndRemovesTheJobFileAndFolder()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                CtrlSavedJobs myPage = Ui.Open<CtrlSavedJobs>(myForm, "buttonItemSavedJobs", "ctrlSavedJobs1");
                ListView myList = Ui.Get<ListView>(myPage, "listView1");
                Assert.True(Ui.WaitFor(() => myList.Items.Count == 3));
                ButtonX myDelete = Ui.Get<ButtonX>(myPage, "buttonDelete");
                // Clears the selection first so only the backup job is selected.
                Action selectBackup = () => { myList.SelectedItems.Clear(); Job(myList, "Job_Backup.ptpt").Selected = true; };

                selectBackup();
                // Answering No to the first question leaves the job untouched.
                var texts = Ui.Answer(myDelete.PerformClick, Ui.Press(DialogResult.No));
                Assert.Equal("Do you want to delete the selected archived job?", texts.Single());

                Directory.CreateDirectory(myServer.sShare + "Clients/PC7");
                File.WriteAllText(myServer.sShare + "Clients/PC7/Job9.ptpi", "");
                // With a job running, a second question follows, and answering No to it keeps the
                // job file.
                texts = Ui.Answer(myDelete.PerformClick, Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.No));
                Assert.Equal("Jobs are running on the server and will be stopped. Do you want to continue?", texts[1]);
                Assert.True(File.Exists(myServer.sShare + "Archive/Job_Backup.ptpt"));

                // Yes to both questions removes the job file, its folder and its list row.
                Ui.Answer(myDelete.PerformClick, Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.Yes));
                Assert.False(File.Exists(myServer.sShare + "Archive/Job_Backup.ptpt"));
                Assert.False(Directory.Exists(myServer.sShare + "Archive/Job_Backup"));
                Assert.Null(Job(myList, "Job_Backup.ptpt"));
                Assert.Equal(2, myList.Items.Count);
                myForm.Dispose();
            }
        }
    }
}
