/*
 * Checks the interface languages. Picking one in Form1's combo relabels the form and every open
 * page and stores its number in the user settings, and the next start reads that number back. A
 * first start with no stored language follows the system culture. Every culture the form declares
 * must find a resource table holding every key the sources pass to GetString.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace JalriVo.Tests
{
    /// <summary>
    /// The interface languages: Form1's language combo and the string tables.
    /// </summary>
    public class LanguageTests : UiTest
    {
        [Fact]
        public void ChoosingALanguageSwitchesTheOpenPagesAndTheNextStartOpensInIt()
        {
            using (Server myServer = new Server(false))
            {
                Form1 myForm = Ui.Start(myServer);
                // Two pages are opened first so that the switch is seen to reach pages that are
                // already built, not only the toolbar.
                CtrlUsers myUsers = Ui.Open<CtrlUsers>(myForm, "buttonItemUsers", "ctrlUsers1");
                CtrlInfo myInfo = Ui.Open<CtrlInfo>(myForm, "buttonItemInfo", "ctrlInfo1");
                ComboBoxItem myLanguages = Ui.Get<ComboBoxItem>(myForm, "comboBoxItemLang");

                // The combo's index equals the Languages value, so German is chosen by casting
                // LANG_GERMAN, and it is stored as 2.
                myLanguages.SelectedIndex = (int)Languages.LANG_GERMAN;
                Assert.Equal("Benutzer", Ui.Get<ButtonItem>(myForm, "buttonItemUsers").Text);
                Assert.Equal("Hinzufügen", Ui.Get<ButtonX>(myUsers, "buttonXAdd").Text);
                Assert.StartsWith("Installierte Version", Ui.Get<LabelX>(myInfo, "labelXServiceVersion").Text);
                Assert.Contains("<LANGUAGE>2</LANGUAGE>", File.ReadAllText(Ui.sUserSettings));

                // Choosing the language in use changes nothing.
                System.DateTime myWritten = File.GetLastWriteTimeUtc(Ui.sUserSettings);
                // The pause lets a rewrite show up as a later write time even where file times are
                // kept to the second.
                Thread.Sleep(1100);
                myLanguages.RaiseClick();
                Assert.Equal(myWritten, File.GetLastWriteTimeUtc(Ui.sUserSettings));
                myForm.Dispose();

                // The thread is set back to English before the restart, so German after login can
                // only come from the stored setting, which also sets the UI culture to de-DE.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                myForm = new Form1(myServer.sName);
                Ui.Answer(myForm.Show, Ui.Login(myServer.sName, Ui.sPassword));
                Assert.Equal("Benutzer", Ui.Get<ButtonItem>(myForm, "buttonItemUsers").Text);
                Assert.Equal(CultureInfo.GetCultureInfo("de-DE"), Thread.CurrentThread.CurrentUICulture);
                myForm.Dispose();
            }
        }

        [Fact]
        public void AFirstStartFollowsTheSystemsLanguage()
        {
            // User settings with no LANGUAGE element send the constructor to the current UI
            // culture; French is stored as 3.
            File.WriteAllText(Ui.sUserSettings, "<USER_SETTINGS></USER_SETTINGS>");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            // Constructing the form is enough; it is never shown.
            new Form1(null).Dispose();
            Assert.Contains("<LANGUAGE>3</LANGUAGE>", File.ReadAllText(Ui.sUserSettings));
        }

        /// <summary>
        /// Each of Form1's cultures finds a table of its own that holds every key the code asks for.
        /// </summary>
        [Fact]
        public void EveryLanguagesTableHoldsEveryKeyTheCodeAsksFor()
        {
            // Keys are the string literals passed as GetString("...") in the top-level source
            // files; keys built at run time are not found. Requiring more than 100 keys guards
            // against a pattern that matches nothing.
            string[] keys = Directory.GetFiles(Path.Combine(Server.sRepo, "src"), "*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetString\\(\"([^\"]+)\"\\)").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToArray();
            Assert.True(keys.Length > 100);

            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Ui.NewUserSettings();
            Form1 myForm = new Form1(null);
            ResourceManager myResources = myForm.m_ResourceManager;
            // Each public CultureInfo field of Form1 counts as a supported language, and there
            // must be eleven of them.
            CultureInfo[] cultures = typeof(Form1).GetFields().Where(f => f.FieldType == typeof(CultureInfo)).Select(f => (CultureInfo)f.GetValue(myForm)).ToArray();
            myForm.Dispose();
            Assert.Equal(11, cultures.Length);

            foreach (CultureInfo myCulture in cultures)
            {
                CultureInfo myTable = myCulture;
                // Walks up the parent chain, de-DE to de to invariant, until a table loads.
                // tryParents is false, so each step tests only that culture's own table.
                while (myTable != CultureInfo.InvariantCulture && myResources.GetResourceSet(myTable, true, false) == null)
                    myTable = myTable.Parent;
                // Only en-US may fall back to the neutral table; any other culture that reaches it
                // has no translation of its own.
                Assert.True(myCulture.Name == "en-US" || myTable != CultureInfo.InvariantCulture, myCulture.Name + " has no table");
                ResourceSet mySet = myResources.GetResourceSet(myTable, true, false);
                // Each key must give a non-empty string from the table the culture resolved to.
                Assert.DoesNotContain(keys, k => string.IsNullOrEmpty(mySet.GetString(k)));
            }
        }
    }
}
