/*
 * Lists the .zip reports in the Reports folder of a server share and lets the user email or delete
 * the selected one, or ask the server to make a new one. On load the folder is created if it is
 * missing, the watcher is pointed at it and UpdateUI fills the list. Each new .zip then calls
 * UpdateUI again with its name, so the new report is selected. Email reads the SMTP server from
 * the share's settings and sends the report as an attachment.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using System.Net.Mail;

namespace JalriVo
{
    public partial class CtrlReports : UserControl
    {
        /// <summary>
        /// Supplies the error text shown when sending fails.
        /// </summary>
        StringHandler myStringHandler;
        /// <summary>
        /// Server name used to build the \\server\BRIROTECJobs paths. It has to be set before the
        /// control loads.
        /// </summary>
        public string sServer;

        public CtrlReports(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            this.sServer = "";
            myStringHandler = myStringHandlerIn;
        }

        private void CtrlReports_Load(object sender, EventArgs e)
        {
            this.UpdateStrings();

            // CreateDirectory also creates any missing folder above Reports, so the watcher gets a
            // path that exists.
            if (!Directory.Exists(@"\\" + sServer + @"\BRIROTECJobs\Reports"))
            {
                Directory.CreateDirectory(@"\\" + sServer + @"\BRIROTECJobs\Reports");
            }

            fileSystemWatcher1.Path = new DirectoryInfo(@"\\" + sServer + @"\BRIROTECJobs\Reports").FullName;
            UpdateUI(null);
        }

        /// <summary>
        /// Rebuilds the list from scratch on every call and shows only files whose extension is
        /// exactly .zip; the comparison is case-sensitive, so .ZIP files are left out. Given a
        /// name, it selects the row with that file name, or none if no row matches. Given null, it
        /// selects the first row.
        /// </summary>
        private void UpdateUI(string sFileAdded)
        {
            this.listViewExReports.Items.Clear();

            DirectoryInfo myDir = new DirectoryInfo(@"\\" + sServer + @"\BRIROTECJobs\Reports");
            FileInfo[] files = myDir.GetFiles();

            foreach (FileInfo file in files)
            {
                if (file.Extension == ".zip")
                {
                    // Column 0 holds the bare file name; Email and Delete rebuild the full path
                    // from it.
                    ListViewItem currentItem = new ListViewItem(new string[] { file.Name, file.CreationTime.ToString() });
                    this.listViewExReports.Items.Add(currentItem);
                }
            }

            this.listViewExReports.Focus();
            if (this.listViewExReports.Items.Count > 0)
            {
                if (sFileAdded != null)
                {
                    for (int count = 0; count < this.listViewExReports.Items.Count; count++)
                    {
                        if (this.listViewExReports.Items[count].SubItems[0].Text == sFileAdded)
                        {
                            this.listViewExReports.Focus();
                            this.listViewExReports.Items[count].Selected = true;
                            break;
                        }
                    }
                }
                else
                {
                    this.listViewExReports.Focus();
                    this.listViewExReports.Items[0].Selected = true;
                }
                this.listViewExReports.Invalidate();
            }
        }

        public void UpdateStrings()
        {

        }

        /// <summary>
        /// Works on the first selected row only and does nothing if that file is gone or the dialog
        /// is cancelled. The settings are read again on each click. A missing SMTP server and any
        /// exception while sending both show the same error text followed by the server name.
        /// </summary>
        private void buttonXEmail_Click(object sender, EventArgs e)
        {
            if (this.listViewExReports.SelectedItems.Count > 0)
            {
                string fullFileName = @"\\" + sServer + @"\BRIROTECJobs\Reports\" + this.listViewExReports.SelectedItems[0].SubItems[0].Text;
                if (File.Exists(fullFileName))
                {
                    FormEmail formEmail = new FormEmail();
                    if (formEmail.ShowDialog() == DialogResult.OK)
                    {
                        // Get the server settings
                        XMLSettingsPage serverSettings = new XMLSettingsPage(@"\\" + this.sServer + @"\BRIROTECJobs\");
                        serverSettings.Refresh();
                        if (!String.IsNullOrEmpty(serverSettings.sSmtpServer))
                        {
                            try
                            {
                                this.SendEmail(serverSettings.sSmtpServer, formEmail.sFrom, formEmail.sTo, "Tech Support Report from " + formEmail.sFrom, formEmail.sDesc, fullFileName);
                            }
                            catch
                            {
                                MessageBoxEx.Show(myStringHandler.GetString("ERREmail") + " " + serverSettings.sSmtpServer);
                                return;
                            }
                        }
                        else
                        {
                            MessageBoxEx.Show(myStringHandler.GetString("ERREmail") + " " + serverSettings.sSmtpServer);
                            return;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected report without asking, then rebuilds the list, which selects the
        /// first remaining row.
        /// </summary>
        private void buttonXDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewExReports.SelectedItems.Count > 0)
            {
                string fullFileName = @"\\" + sServer + @"\BRIROTECJobs\Reports\" + this.listViewExReports.SelectedItems[0].SubItems[0].Text;
                if (File.Exists(fullFileName))
                {
                    File.Delete(fullFileName);
                    UpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Builds and sends one message with an optional attachment. Any exception from Send
        /// reaches the caller after the finally block has disposed of the attachments, message and
        /// client.
        /// </summary>
        public void SendEmail(string sSmtpServer, string sFrom, string sTo, string sSubject, string sBody, string sFile)
        {
            MailMessage objMail = new MailMessage();
            objMail.From = new MailAddress(sFrom, sFrom);
            objMail.To.Add(new MailAddress(sTo));
            objMail.Subject = sSubject;
            objMail.Body = sBody;

            SmtpClient smtp = new SmtpClient(sSmtpServer);

            if (!string.IsNullOrEmpty(sFile))
            {
                objMail.Attachments.Add(new Attachment(sFile));
            }
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            try
            {
                smtp.Send(objMail);
            }
            finally
            {
                // Disposing the attachments closes the report, so it can be deleted.
                objMail.Attachments.Dispose();
                objMail.Dispose();
                smtp.Dispose();
            }
        }

        /// <summary>
        /// Only sends the request; the new .zip shows up through the watcher's Created event, not
        /// through this handler.
        /// </summary>
        private void buttonXGenReport_Click(object sender, EventArgs e)
        {
            XMLNetMessage Message = new XMLNetMessage();
            Message.dwMessageType = MessageTypes.MSG_GENERATEREPORT;
            Message.SendMessage(@"\\" + sServer);
        }

        private void fileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            // Files with other extensions leave the list as it is.
            if (Path.GetExtension(e.Name) == ".zip")
            {
                UpdateUI(e.Name);
            }
        }

        private void listViewExReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Email and Delete buttons are enabled only while a row is selected.
            if (this.listViewExReports.SelectedItems.Count > 0)
            {
                this.buttonXDelete.Enabled = true;
                this.buttonXEmail.Enabled = true;
            }
            else
            {
                this.buttonXEmail.Enabled = false;
                this.buttonXDelete.Enabled = false;
            }
        }
    }
}
