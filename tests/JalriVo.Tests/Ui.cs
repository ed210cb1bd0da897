// Test helpers: a stand-in job server per test, the program's main window logged in to it,
// and the modal dialogs a test answers while an action runs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalriVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalriVo.Tests
{
    /// <summary>
    /// The job server's stand-in (stubs/jobserver.py) serving a fresh share under /tmp.
    /// With MONO_IOMAP=all the server name tmp\NAME maps \\tmp\NAME\BRIROTECJobs\ to that folder.
    /// </summary>
    public sealed class Server : IDisposable
    {
        public static readonly string sRepo = FindRepo();
        public readonly string sName;
        public readonly string sShare;
        private Process myService;

        public Server(bool fRunning = true, string sNameIn = null)
        {
            sName = sNameIn ?? "tmp\\jalrivo-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            sShare = "/" + sName.Replace('\\', '/') + "/BRIROTECJobs/";
            myService = Run("python3", "stubs/jobserver.py " + sName.Replace('\\', '/'), true);
            // The stand-in says it is serving once it has laid out the share.
            Assert.StartsWith("serving", myService.StandardOutput.ReadLine());
            if (!fRunning)
            {
                Stop();
            }
        }

        public static Process Run(string sFile, string sArgs, bool fReadOutput = false)
        {
            ProcessStartInfo myInfo = new ProcessStartInfo(sFile, sArgs) { WorkingDirectory = sRepo, UseShellExecute = false, RedirectStandardOutput = fReadOutput };
            return Process.Start(myInfo);
        }

        public void Stop()
        {
            if (!myService.HasExited)
            {
                myService.Kill();
                myService.WaitForExit();
            }
        }

        public string Read(string sFile)
        {
            return File.ReadAllText(sShare + sFile);
        }

        /// <summary>
        /// A value of the share's PTAdminSettings.xml.
        /// </summary>
        public string Setting(string sPath)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(Read("PTAdminSettings.xml"));
            return xmlDoc.DocumentElement.SelectSingleNode(sPath).InnerText;
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(sShare, true);
            if (Directory.GetFileSystemEntries(Path.GetDirectoryName(sShare.TrimEnd('/'))).Length == 0)
                Directory.Delete(Path.GetDirectoryName(sShare.TrimEnd('/')));
        }

        private static string FindRepo()
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(sDir, "stubs", "jobserver.py")))
            {
                sDir = Path.GetDirectoryName(sDir);
            }
            return sDir;
        }
    }

    /// <summary>
    /// The update site's stand-in: a copy of stubs/update-site served on a port of this machine.
    /// </summary>
    public sealed class UpdateSite : IDisposable
    {
        public readonly string sFolder = Path.Combine(Path.GetTempPath(), "jalrivo-site-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public readonly string sUrl = "http://localhost:8765/";
        private Process mySite;

        public UpdateSite()
        {
            Directory.CreateDirectory(sFolder);
            foreach (string sFile in Directory.GetFiles(Path.Combine(Server.sRepo, "stubs", "update-site")))
                File.Copy(sFile, Path.Combine(sFolder, Path.GetFileName(sFile)));
            mySite = Server.Run("python3", "-m http.server 8765 --bind 127.0.0.1 --directory " + sFolder);
            Assert.True(Ui.WaitFor(() => { try { new System.Net.WebClient().DownloadString(sUrl + "Versions.xml"); return true; } catch (System.Net.WebException) { return false; } }));
        }

        /// <summary>
        /// Changes Versions.xml: each pair is an element and its new text.
        /// </summary>
        public void Set(params string[] values)
        {
            string sVersions = File.ReadAllText(Path.Combine(sFolder, "Versions.xml"));
            for (int i = 0; i < values.Length; i += 2)
                sVersions = System.Text.RegularExpressions.Regex.Replace(sVersions, "<" + values[i] + ">[^<]*<", "<" + values[i] + ">" + values[i + 1] + "<");
            File.WriteAllText(Path.Combine(sFolder, "Versions.xml"), sVersions);
        }

        public void Dispose()
        {
            mySite.Kill();
            mySite.WaitForExit();
            Directory.Delete(sFolder, true);
        }
    }

    /// <summary>
    /// Disposes the windows a test left open, also when it failed, so the next test starts clean.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        public void Dispose()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                Application.OpenForms[i].Dispose();
        }
    }

    public static class Ui
    {
        public const string sPassword = "AdminUtil1";
        public static readonly string sUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/PTI/JalriVo/PTAdminUserSettings.xml";

        public static T Get<T>(object owner, string sField)
        {
            return (T)owner.GetType().GetField(sField, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks the side panel's button and returns the page it opened.
        /// </summary>
        public static T Open<T>(Form1 myForm, string sButton, string sPage)
        {
            Get<DevComponents.DotNetBar.ButtonItem>(myForm, sButton).RaiseClick();
            return Get<T>(myForm, sPage);
        }

        /// <summary>
        /// Calls an event handler of the page, as its control would.
        /// </summary>
        public static void Call(object owner, string sMethod, EventArgs e = null)
        {
            owner.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the message loop until the condition holds; false after the time-out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int nMilliseconds = 15000)
        {
            Stopwatch myWatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (myWatch.ElapsedMilliseconds > nMilliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Writes the user settings the program reads at start: English, and the update site.
        /// </summary>
        public static void NewUserSettings(string sWebUpdate = "http://localhost:1/")
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sUserSettings));
            File.WriteAllText(sUserSettings, "<USER_SETTINGS><APP_SETTINGS><LANGUAGE>0</LANGUAGE><WEB_UPDATE>" + sWebUpdate + "</WEB_UPDATE></APP_SETTINGS></USER_SETTINGS>");
        }

        /// <summary>
        /// Starts the program's main window as Main does, with new user settings, and logs in to
        /// the server.
        /// </summary>
        public static Form1 Start(Server myServer, string sWebUpdate = "http://localhost:1/")
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            NewUserSettings(sWebUpdate);
            Form1 myForm = new Form1(myServer.sName);
            Answer(myForm.Show, Login(myServer.sName, sPassword));
            return myForm;
        }

        /// <summary>
        /// Fills in the login dialog and presses OK.
        /// </summary>
        public static Action<Form> Login(string sServer, string sPasswordIn)
        {
            return f =>
            {
                Get<Control>(f, "comboBoxExServer").Text = sServer;
                Get<Control>(f, "textBoxXPassword").Text = sPasswordIn;
                // Mono's timer does not tick again inside its own Tick, so a message box that
                // OK opens must be answered from outside it.
                f.BeginInvoke((Action)Get<Button>(f, "buttonXOK").PerformClick);
            };
        }

        public static Action<Form> Press(DialogResult myResult)
        {
            return f => f.DialogResult = myResult;
        }

        /// <summary>
        /// Runs the action and hands each modal dialog that opens meanwhile to the next answer.
        /// Returns the dialogs' texts (a message box's message) in the order they opened.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            List<string> texts = new List<string>();
            Queue<Action<Form>> myAnswers = new Queue<Action<Form>>(answers);
            System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer { Interval = 100 };
            myTimer.Tick += delegate
            {
                Form myDialog = TopDialog();
                if (myDialog != null && myAnswers.Count > 0)
                {
                    texts.Add(TextOf(myDialog));
                    myAnswers.Dequeue()(myDialog);
                }
            };
            myTimer.Start();
            try
            {
                action();
                Assert.True(WaitFor(() => myAnswers.Count == 0 && TopDialog() == null, 40000), "dialogs left: " + myAnswers.Count);
            }
            finally
            {
                myTimer.Dispose();
            }
            return texts;
        }

        private static Form TopDialog()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form myForm = Application.OpenForms[i];
                if (myForm.Modal && myForm.Visible && myForm.DialogResult == DialogResult.None)
                    return myForm;
            }
            return null;
        }

        // Mono's message box paints its message, which it keeps in a private field.
        private static string TextOf(Form myDialog)
        {
            FieldInfo myField = myDialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return myField != null ? (string)myField.GetValue(myDialog) : myDialog.Text;
        }
    }
}
