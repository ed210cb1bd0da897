/*
 * Lists the archived jobs kept on a server share and shows how much of the allowed archive space
 * they use. On Load the control reads two settings objects from \\server\BRIROTECJobs\, sets the
 * slider range, and starts a background thread that scans the archive folder for .ptpt job files.
 * Each job found is passed to the UI thread through Invoke and added to the list, and the usage
 * bar is recomputed from the running KB total dwTotalSize, which both threads touch. Moving the
 * slider saves JOB_FREE_SPACE and redraws the bar, and Delete removes a job's folder and file from
 * the share.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using System.Threading;

namespace JalriVo
{
    public partial class CtrlSavedJobs : UserControl
    {
        XMLSharedJobsPage mySettings;
        /// <summary>
        /// Server name used to build every UNC path. It must be set before Load runs, because the
        /// settings paths are built there from it.
        /// </summary>
        public String sServer;
        StringHandler myStringHandler;

        /// <summary>
        /// Sum of all listed job sizes in KB. The background scan resets it and adds to it, and the
        /// UI thread reads it to draw the usage bar.
        /// </summary>
        uint dwTotalSize;
        XMLServiceSettings myServiceSettings;
        public CtrlSavedJobs(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            sServer = "";
            myStringHandler = myStringHandlerIn;
            dwTotalSize = 0;
        }
              
        private void UpdateDriveSpaceUI()
        {
            myServiceSettings.Refresh();

            // Divides the reported drive total by 1024 * 1024 to get the figure shown as GB. The
            // same value is the slider's maximum.
            uint nFreeSpaceOtherJobsGB = (uint)(myServiceSettings.nDriveTotalSpace / (1024 * 1024));

            labelXJobSpace.Text = myStringHandler.GetString("fArchiveJobSpace") + "\n" + mySettings.nJobFreeSpace.ToString() + " GB";
            listView1.Columns[3].Text = myStringHandler.GetString("cSize") + " (MB)";

            uint nPercentFull;
            // The job size limit is the drive total minus the space the slider reserves. For
            // example, a total of 500 with a slider at 100 gives a limit of 400.
            uint nSizeLimitGB = (uint)(nFreeSpaceOtherJobsGB-slider1.Value);
            // dwTotalSize is in KB, so dividing by 1024 * 1024 gives whole GB. For example,
            // 104857600 KB is 100 GB, which is 25% of a 400 GB limit.
            uint nSizeGB = (dwTotalSize / (1024*1024) );

            // A zero limit would divide by zero, so it is shown as full instead.
            if (nSizeLimitGB == 0)
                nPercentFull = 100;
            else
                nPercentFull = (nSizeGB * 100) / nSizeLimitGB;


            // Anything over 100% is drawn in red to flag that the archive is over its limit.
            if (nPercentFull > 100)
            {
                progressBarX1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                progressBarX1.ForeColor = System.Drawing.Color.Black;
            }
            progressBarX1.Value = (int)nPercentFull;

            progressBarX1.Text = nPercentFull.ToString() + "% " + myStringHandler.GetString("cFull") + " (" + nSizeGB.ToString() + " "+myStringHandler.GetString("cOf")+" " + nSizeLimitGB.ToString() + " GB)";
        }

        private void CtrlSavedJobs_Load(object sender, EventArgs e)
        {
            UpdateStrings();

            // Both settings objects must be built and refreshed before the slider is set, because
            // setting its value raises ValueChanged, which reads mySettings.
            myServiceSettings = new XMLServiceSettings("\\\\" + sServer + "\\BRIROTECJobs\\");
            myServiceSettings.Refresh();

            mySettings = new XMLSharedJobsPage("\\\\" + sServer + "\\BRIROTECJobs\\");
            mySettings.Refresh();

            uint nFreeSpaceOtherJobsGB = (uint)(myServiceSettings.nDriveTotalSpace / (1024 * 1024));
            labelXMin.Text = "20 GB";
            labelXMax.Text = nFreeSpaceOtherJobsGB.ToString() + " GB";
            // This overwrites the plain label text set by UpdateStrings with the label plus the
            // current value.
            labelXJobSpace.Text = myStringHandler.GetString("fArchiveJobSpace") + "\n" + mySettings.nJobFreeSpace.ToString() + " GB";

            slider1.Minimum = 20;
            slider1.Maximum = (int)nFreeSpaceOtherJobsGB;

            // Setting the value here raises ValueChanged, but the value equals nJobFreeSpace, so
            // nothing is written back.
            slider1.Value = (int)mySettings.nJobFreeSpace;

            progressBarX1.Minimum = 0;
            progressBarX1.Maximum = 100;

            // The share is scanned off the UI thread. All list changes from that thread go through
            // Invoke.
            Thread myJobThread = new Thread(UpdateAllJobs);
            myJobThread.Start();
        }

        /// <summary>
        /// Lets the scan thread run AddToListView on the UI thread through Invoke.
        /// </summary>
        public delegate void AddToListViewCallback(ListViewItem myItem);
        /// <summary>
        /// Runs once for each job found, so the selection and the usage bar are refreshed after
        /// every item while the scan is still in progress.
        /// </summary>
        private void AddToListView(ListViewItem myItem)
        {
            listView1.Items.Add(myItem);

            UpdateUI();
            UpdateDriveSpaceUI();

            listView1.Invalidate();

        }

        public void UpdateStrings()
        {
            groupPanelArchivedJobs.Text = myStringHandler.GetString("fArchJobsGrp");
            buttonDelete.Text = myStringHandler.GetString("cDelete");
            this.columnHeaderDesc.Text = myStringHandler.GetString("cDescription");
            this.columnHeaderFrom.Text = myStringHandler.GetString("cFrom");
            this.columnHeaderJobName.Text = myStringHandler.GetString("cJob");
            this.columnHeaderSize.Text = myStringHandler.GetString("cSize");
            
            groupPanelSettings.Text = myStringHandler.GetString("fArchJobsSettingsGrp");
            labelXJobSpace.Text = myStringHandler.GetString("fArchJobsSpace");

            superTooltip1.SetSuperTooltip(buttonDelete, new DevComponents.DotNetBar.SuperTooltipInfo(buttonDelete.Text,
            "", myStringHandler.GetString("fArchDeleteTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            superTooltip1.SetSuperTooltip(progressBarX1, new DevComponents.DotNetBar.SuperTooltipInfo(myStringHandler.GetString("fArchPercentage"),
            "", myStringHandler.GetString("fArchPercentageTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            superTooltip1.SetSuperTooltip(slider1, new DevComponents.DotNetBar.SuperTooltipInfo(myStringHandler.GetString("fArchJobsSpace"),
            "", myStringHandler.GetString("fArchJobsSpaceTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));



        }

        /// <summary>
        /// Runs on the worker thread started in Load. The list is cleared through Invoke, while
        /// dwTotalSize is reset directly on this thread.
        /// </summary>
        private void UpdateAllJobs()
        {
            uint nJobSizeKB = 0;

            mySettings.Refresh();

            listView1.Invoke(new MethodInvoker(listView1.Items.Clear));
            dwTotalSize = 0;
            DirectoryInfo dirArchivedJobs = new DirectoryInfo("\\\\" + sServer + "\\" + mySettings.sPath);
            if (dirArchivedJobs.Exists)
            {
                FileInfo[] files = dirArchivedJobs.GetFiles();
                foreach (FileInfo file in files)
                {
                    // FileInfo.Extension includes the dot and == compares case-sensitively, so
                    // only files ending exactly in ".ptpt" are listed.
                    if (file.Extension == ".ptpt")
                    {
                        XMLJobFile myArchivedJob = new XMLJobFile();
                        myArchivedJob.LoadJobFile(file.FullName);
                        
                        // A nonzero size stored in the job file is used as is. Otherwise the size
                        // of the job's folder, named after the file without its extension, is
                        // measured on disk.
                        if (myArchivedJob.nDataSize != 0)
                        {
                            nJobSizeKB = myArchivedJob.nDataSize;
                        }
                        else
                        {
                            nJobSizeKB = this.GetArchivedJobSize(System.IO.Path.GetFileNameWithoutExtension(file.Name));
                        }

                        dwTotalSize += nJobSizeKB;

                        // Shown in whole MB, rounded down. For example, 3000 KB shows as 2.
                        uint nJobSizeMB = nJobSizeKB / 1024;


                        ListViewItem myTempItem = new ListViewItem(new String[] { file.Name, myArchivedJob.sArchiveSubmittedBy, myArchivedJob.sArchiveDescription, nJobSizeMB.ToString() }, -1);
                        
                        listView1.Invoke( new AddToListViewCallback(this.AddToListView), new object[] {myTempItem});
                    }
                }
            }
         }

        public void UpdateUI()
        {
            // MultiSelect is off, so this makes the first item the only selection. Because it runs
            // after each add, the selection moves back to the top every time.
            if (listView1.Items.Count > 0)
            {
                listView1.SelectedIndices.Add(0);
                listView1.Invalidate();
            }
                      
            UpdateDriveSpaceUI();
        }

        private Boolean JobsRunningOnServer()
        {
            // A job counts as running when any subfolder of BRIROTECJobs\Clients holds at least one
            // .ptpi file. The first match ends the scan.
            String sClientPath = "\\\\" + sServer + "\\BRIROTECJobs\\Clients";
            DirectoryInfo dirClients = new DirectoryInfo(sClientPath);
            // Only the direct subfolders of Clients are checked, and GetFiles with a pattern does
            // not search deeper. GetDirectories throws if the Clients folder does not exist.
            DirectoryInfo[] subDirs = dirClients.GetDirectories();
            foreach (DirectoryInfo dir in subDirs)
            {
                FileInfo[] fileTP = dir.GetFiles("*.ptpi");
                if (fileTP.Length > 0)
                    return true;
            }

            return false;
        }
        
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The delete confirmation comes first. The running-jobs check and its warning still
            // run even if the user answers No here.
            DialogResult myResult = DevComponents.DotNetBar.MessageBoxEx.Show(myStringHandler.GetString("fArchDeleteMsg"),
                        myStringHandler.GetString("cNotice"), MessageBoxButtons.YesNo);
            if (JobsRunningOnServer())
            {

                if (DevComponents.DotNetBar.MessageBoxEx.Show(myStringHandler.GetString("fUpdateWarnJobRunning"),
                "Warning", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // Nothing is deleted unless the first answer was Yes and a row is selected.
            if( myResult == DialogResult.Yes && listView1.SelectedItems.Count > 0)
            {            
                String sArchivedJob = listView1.SelectedItems[0].SubItems[0].Text;
                // For a row named "Job1.ptpt", the folder \\server\sPath\Job1 is removed with all
                // its contents, and then the file \\server\sPath\Job1.ptpt is deleted.
                DirectoryInfo dirArchive = new DirectoryInfo("\\\\" + sServer + "\\" + mySettings.sPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(sArchivedJob));
                if (dirArchive.Exists)
                    System.IO.Directory.Delete(dirArchive.FullName, true);

                FileInfo fileArchivedJob = new FileInfo("\\\\" + sServer + "\\" + mySettings.sPath + "\\" + sArchivedJob);
                if( fileArchivedJob.Exists)
                    System.IO.File.Delete(fileArchivedJob.FullName);

            
                listView1.Items.RemoveAt(listView1.SelectedItems[0].Index);
                
                UpdateUI();
            }

        }

        private void buttonSetPassword_Click(object sender, EventArgs e)
        {

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the recursive size of the job's folder in KB, rounded down, or 0 when the folder
        /// does not exist.
        /// </summary>
        public uint GetArchivedJobSize(String sJob)
        {
            uint nSize = 0;
            DirectoryInfo dirArchive = new DirectoryInfo("\\\\" + sServer + "\\" + mySettings.sPath + "\\" + sJob);

            if (dirArchive.Exists)
                nSize = (uint)(DirSize(dirArchive)/1024);

            return nSize;
		 }

         // Return size of the folder consider all sub folder size using recursive
        public static long DirSize(DirectoryInfo d)
        {
            // Adds up file lengths in bytes, depth first through every subfolder.
            long Size = 0;
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                Size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                Size += DirSize(di);
            }
            return (Size);
        }

        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            // Writes only when the value really changed, so the assignment made in Load does not
            // save the loaded value again.
            if (slider1.Value != mySettings.nJobFreeSpace)
            {
                // The in-memory value changes only if the write succeeds. The bar is redrawn
                // either way, using the slider's current value, so a larger reserve shrinks the
                // limit: with a total of 500, moving from 100 to 150 gives a limit of 350.
                if( mySettings.SetAppOption( "JOB_FREE_SPACE", slider1.Value.ToString() ))
                {
                    mySettings.nJobFreeSpace = (uint)slider1.Value;
                   
                }
                UpdateDriveSpaceUI();
            }
        }
    }
}
