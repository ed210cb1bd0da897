/*
 * Shows a semicolon-delimited log file in a sortable list, one row per line with a type icon, a
 * time and a message, and keeps the list current as the file grows. SetLogFile points the file
 * watcher at the file. On load, a background thread runs UpdateCompleteLog, which reads every line
 * and hands each row to the UI thread through Invoke. While that read runs, fUpdateThreadRunning
 * is true and watcher events are ignored. Afterwards each Changed event calls RefreshLog, which
 * appends only the lines after nLinesRead.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace JalriVo
{
    public partial class CtrlLogging : UserControl
    {
        /// <summary>
        /// Both readers open the log by this path, so SetLogFile is to be called before the control
        /// loads.
        /// </summary>
        public string sLogFile;
        /// <summary>
        /// Compares rows whenever the list sorts; column clicks change its column and order.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        private StringHandler myStringHandler;

        /// <summary>
        /// Set on load and cleared when UpdateCompleteLog finishes; while it is set, Changed events
        /// do not call RefreshLog, so the two readers do not both add the same lines.
        /// </summary>
        public bool fUpdateThreadRunning;

        /// <summary>
        /// Lines of the log read so far, listed or skipped; the index of the first unread line.
        /// </summary>
        private int nLinesRead;

        public CtrlLogging(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            fUpdateThreadRunning = false;
            lvwColumnSorter = new ListViewColumnSorter();
            this.listViewLogViewer.ListViewItemSorter = lvwColumnSorter;
            // Kept for UpdateStrings, which runs on load and can be called again later.
            myStringHandler = myStringHandlerIn;
        }

        public void UpdateStrings()
        {
            // Replaces the design-time English headers with texts looked up by key.
            columnHeaderMsg.Text = myStringHandler.GetString("cMessage");
            columnHeaderTimeDate.Text = myStringHandler.GetString("cTimeDate");
            columnHeaderType.Text = myStringHandler.GetString("cType");
        }

        /// <summary>
        /// The watcher is pointed at the file only if the file exists when this is called;
        /// otherwise the path is stored but the watcher keeps its old path and filter. Only
        /// LastWrite changes raise Changed.
        /// </summary>
        public void SetLogFile(string sFile)
        {
            sLogFile = sFile;
            FileInfo myFileInfo = new FileInfo(sLogFile);
            if (myFileInfo.Exists)
            {
                this.fileSystemWatcher1.Path = myFileInfo.Directory.ToString();
                this.fileSystemWatcher1.Filter = myFileInfo.Name;
                this.fileSystemWatcher1.NotifyFilter = NotifyFilters.LastWrite;
            }
        }

        /// <summary>
        /// Reads the whole log from its start, resets nLinesRead and counts every line, skipped or
        /// not, so that RefreshLog knows where to go on. Lines of one character or less, and lines
        /// with fewer than five fields, add no row.
        /// </summary>
        private void UpdateCompleteLog()
        {
            string sDelimiter = ";";
            string sLogLine;
            bool fDateTime = false;

            if (new FileInfo(sLogFile).Exists)
            {
                // FileShare.ReadWrite lets the log be opened while its writer still holds it open
                // for writing.
                FileStream fs = new FileStream(sLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader sr;
                try
                {
                    sr = new StreamReader(fs, System.Text.Encoding.ASCII);
                }
                catch (System.Exception excep)
                {
                    string st = excep.Message;
                    fs.Close();
                    return;
                }

                nLinesRead = 0;
                while ((sLogLine = sr.ReadLine()) != null)
                {
                    nLinesRead++;
                    if (sLogLine.Length > 1)
                    {
                        string[] lineItems = sLogLine.Split(sDelimiter.ToCharArray());
                        if (lineItems.Length != 0)
                        {
                            // Field 1 holds the level, field 3 the message and field 8 the time,
                            // each possibly wrapped in double quotes. Five fields are enough for a
                            // row, and the time is tried only when there are at least nine.
                            // Example: "x";"Warning";"a";"Disk full";"b" gives five fields, so the
                            // row is Warning, icon 3, time Unknown, message Disk full.
                            if (lineItems.Length > 4)
                            {
                                DateTime dt = new DateTime();
                                fDateTime = false;

                                if (lineItems.Length > 8)
                                {
                                    // TrimStart and TrimEnd strip every leading and trailing
                                    // double quote; if parsing fails, the row shows Unknown
                                    // instead of a time.
                                    fDateTime = DateTime.TryParse(lineItems[8].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }), out dt);
                                }

                                // Indexes follow imageList1: 0 Error, 1 Information, 3 Warning.
                                // Critical and Error both map to Error, and any other level,
                                // including one not recognised, shows as Info.
                                int nImage = 1;
                                string type = "Info";
                                if ((lineItems[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) == LogLevels.Critical.ToString()) ||
                                    (lineItems[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) == LogLevels.Error.ToString()))
                                {
                                    nImage = 0;
                                    type = "Error";
                                }
                                else if (lineItems[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) == LogLevels.Warning.ToString())
                                {
                                    type = "Warning";
                                    nImage = 3;
                                }

                                string[] items;
                                if (fDateTime)
                                {
                                    items = new string[] { type, dt.ToString(), lineItems[3].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) };
                                }
                                else
                                {
                                    items = new string[] { type, "Unknown", lineItems[3].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) };
                                }

                                ListViewItem curItem = new ListViewItem(items, nImage);

                                // Invoke blocks this thread until the UI thread has added the row.
                                this.listViewLogViewer.Invoke(new AddToListViewCallback(this.AddToListView), new object[] { curItem });
                            }
                        }
                    }
                }

                sr.Close();
                // From here on, watcher events reach RefreshLog again.
                fUpdateThreadRunning = false;
            }
        }

        public delegate void AddToListViewCallback(ListViewItem myItem);

        /// <summary>
        /// The full read runs on its own thread, so loading a long log does not hold up the UI.
        /// </summary>
        private void CtrlLogging_Load(object sender, EventArgs e)
        {
            this.listViewLogViewer.Items.Clear();

            fUpdateThreadRunning = true;
            Thread updateLogUpdateThread = new Thread(new ThreadStart(UpdateCompleteLog));
            updateLogUpdateThread.Start();

            this.UpdateStrings();
        }

        /// <summary>
        /// Clicking the sorted column flips its order; clicking another column sorts by it
        /// ascending. Example: sorted by column 1 ascending, clicking column 1 gives descending,
        /// and clicking column 2 then gives column 2 ascending.
        /// </summary>
        private void listViewLogViewer_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            this.listViewLogViewer.Sort();

        }

        /// <summary>
        /// Target of the Invoke in UpdateCompleteLog, so rows from the background read are added on
        /// the UI thread.
        /// </summary>
        private void AddToListView(ListViewItem myItem)
        {
            this.listViewLogViewer.Items.Add(myItem);
        }

        /// <summary>
        /// Appends lines written since the last read. Runs on the UI thread because the watcher's
        /// SynchronizingObject is this control. Reading goes on from the first unread line, and lines
        /// with fewer than five fields are skipped. If the file cannot be opened, the list is left
        /// unchanged.
        /// </summary>
        private void RefreshLog()
        {
            StreamReader f;
            string sDelimiter = ";";
            bool fDateTime = false;

            try
            {
                f = new StreamReader(new FileStream(sLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.ASCII);
            }
            catch (System.Exception excep)
            {
                string st = excep.Message;
                return;
            }

            // The whole file is read again each time, but only pieces from nLinesRead on become
            // rows.
            string sLine = f.ReadToEnd();

            // Splitting on '\n' leaves one last piece after the final newline, either empty or a
            // line still being written; it is never read, so Length - 1 counts the complete lines.
            // Example: "a\nb\nc" gives three pieces and two complete lines. Pieces keep any '\r'.
            string[] logLines = sLine.Split('\n');

            this.listViewLogViewer.BeginUpdate();

            // More lines read than complete lines means the file has become shorter, so the list
            // is rebuilt from scratch.
            if (nLinesRead > logLines.Length - 1)
            {
                // UpdateCompleteLog runs here on the UI thread; it resets nLinesRead and re-adds
                // every row.
                this.listViewLogViewer.Items.Clear();
                this.UpdateCompleteLog();
            }
            else
            {
                for (int idx = nLinesRead; idx < logLines.Length - 1; idx++)
                {

                    string sLogLine = logLines[idx];

                    string[] lineItems = sLogLine.Split(sDelimiter.ToCharArray());
                    // There is no length check as in UpdateCompleteLog; an empty line splits into
                    // one field and fails this test.
                    if (lineItems.Length > 4)
                    {
                        DateTime dt = new DateTime();
                        fDateTime = false;

                        if (lineItems.Length >= 9)
                        {
                            fDateTime = DateTime.TryParse(lineItems[8].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }), out dt);
                        }

                        int nImage = 1;
                        string type = "Info";
                        if ((lineItems[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) == LogLevels.Critical.ToString()) ||
                            (lineItems[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) == LogLevels.Error.ToString()))
                        {
                            nImage = 0;
                            type = "Error";
                        }
                        else if (lineItems[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) == LogLevels.Warning.ToString())
                        {
                            type = "Warning";
                            nImage = 3;
                        }

                        string[] items;
                        if (fDateTime)
                        {
                            items = new string[] { type, dt.ToString(), lineItems[3].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) };
                        }
                        else
                        {
                            items = new string[] { type, "Unknown", lineItems[3].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' }) };
                        }

                        ListViewItem curItem = new ListViewItem(items, nImage);
                        this.listViewLogViewer.Items.Add(curItem);
                    }
                }
                // Skipped lines count as read too, so they are not looked at again.
                nLinesRead = logLines.Length - 1;
            }
            f.Close();

            // Re-sorts so that appended rows take their place under the current column and order.
            this.listViewLogViewer.Sort();
            this.listViewLogViewer.EndUpdate();
            this.listViewLogViewer.Invalidate();
        }

        /// <summary>
        /// A single write can raise several Changed events. Each refresh only adds lines beyond the
        /// lines already read.
        /// </summary>
        private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {
            // Events that come while the load thread reads are dropped, not queued.
            if (!fUpdateThreadRunning)
            {
                RefreshLog();
            }
        }
    }
}
