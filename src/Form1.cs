/*
 * Hosts a Windows Forms admin window that picks a server through a login dialog and then shows one
 * management page at a time in its right-hand content panel. The constructor prepares the
 * per-machine settings folder, loads the user settings and applies a UI language. The Load handler
 * then runs the login, fills the language list and opens the Info or Activation page, based on
 * service settings read from the server's shared jobs folder. Each left-hand button hides the
 * other pages, builds its own page on first use and shows it, so the page fields act as a cache
 * that switching server empties. A language change rebuilds the string handler, swaps the thread's
 * UI culture and asks every page already built to reload its text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DevComponents.DotNetBar;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace JalriVo
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : DevComponents.DotNetBar.Office2007Form
	{
		#region Vars

		private DevComponents.DotNetBar.ItemPanel itemPanel1;
		private DevComponents.DotNetBar.ButtonItem buttonItemLogging;
		private DevComponents.DotNetBar.ButtonItem buttonItemUsers;
		private DevComponents.DotNetBar.ButtonItem buttonItemNotifications;
		private DevComponents.DotNetBar.ButtonItem buttonItemSettings;
		private DevComponents.DotNetBar.PanelEx panelExTitle;
		private DevComponents.DotNetBar.ButtonItem buttonItemSavedJobs;
		/// <summary>
		/// Server name shown in page titles and handed to some pages. It is set by the login dialog
		/// at startup or by switching server, and falls back to the local machine name only at
		/// startup.
		/// </summary>
		private string	sServer;
		/// <summary>
		/// UNC path of the server's shared jobs folder, built as two backslashes, the server name
		/// and the share name with a trailing backslash. Pages that read files on the server get
		/// this instead of sServer.
		/// </summary>
		private string	sSharedFolder;
		/// <summary>
		/// Page controls are created lazily by the button handlers. Null means not built yet, or
		/// disposed by a server switch, and HideControl and SetLanguage skip null ones.
		/// </summary>
		private CtrlNotificationUser ctrlNotificationUsers1;
		private CtrlLogging ctrlLogging1;
		private CtrlSavedJobs ctrlSavedJobs1;
		private CtrlSettings ctrlSettings1;
		private CtrlUpdate ctrlUpdate1;
		private CtrlUsers ctrlUsers1;
		private CtrlInfo ctrlInfo1;
		private CtrlActivate ctrlActivate1;
		private CtrlReports ctrlReports1;
		private DevComponents.DotNetBar.PanelEx panelEx2;
		private DevComponents.DotNetBar.ButtonItem buttonItemSwitchServer;
        private DevComponents.DotNetBar.ButtonItem buttonItemUpdateXRn;
        /// <summary>
        /// User settings loaded from SettingsPath. They hold the stored language number and the web
        /// update setting that is passed to the update page.
        /// </summary>
        public	XMLUserSettings			mySettings;

		//Language vars
		private StringHandler	myStringHandler;
	    /// <summary>
	    /// One culture per supported language; SetLanguage assigns the matching one to the current
	    /// thread's UI culture.
	    /// </summary>
	    public	CultureInfo				m_EnglishCulture	= new	CultureInfo("en-US");
		public	CultureInfo				m_SpanishCulture	= new	CultureInfo("es-ES");
        public	CultureInfo				m_GermanCulture		= new	CultureInfo("de-DE");
		public	CultureInfo				m_FrenchCulture		= new	CultureInfo("fr-FR");
        public	CultureInfo				m_ItalianCulture	= new	CultureInfo("it-IT");
        public	CultureInfo				m_PolishCulture		= new	CultureInfo("pl-PL");
        public	CultureInfo				m_JapaneseCulture	= new	CultureInfo("ja-JP");
        public	CultureInfo				m_ChineseCulture	= new	CultureInfo("zh-CHS");
        public	CultureInfo				m_KoreanCulture		= new	CultureInfo("ko-KR");
		public	CultureInfo				m_ChineseTradCulture= new	CultureInfo("zh-tw");
        public	CultureInfo				m_CzechCulture		= new	CultureInfo("cs-CZ");
		/// <summary>
		/// Looks up the embedded resources named JalriVo.JalriVo in this assembly; every
		/// StringHandler the form creates wraps this same instance.
		/// </summary>
		public	ResourceManager			m_ResourceManager	= new	ResourceManager("JalriVo.JalriVo",Assembly.GetExecutingAssembly());
		/// <summary>
		/// Per-machine settings folder under the common application data folder, set in the
		/// constructor before the settings are loaded.
		/// </summary>
		public	string					SettingsPath;
		// end of Language vars

		private DevComponents.DotNetBar.ButtonItem buttonItemReports;
		private DevComponents.DotNetBar.ButtonItem buttonItemActivate;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.ButtonItem buttonItemInfo;
		private DevComponents.DotNetBar.ComboBoxItem comboBoxItemLang;
		/// <summary>
		/// Result of the last XMLServiceSettings.Refresh. It starts true, decides whether the
		/// Activation button is shown, and is handed to the update page when that page is built.
		/// </summary>
		private bool m_fActivationFound;
		/// <summary>
		/// Server name from the first command-line argument, or null; only used to prefill the
		/// startup login dialog.
		/// </summary>
		private string m_sServerLaunch;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		public Form1(string sServer)
		{
			// Double-buffered user painting reduces flicker while pages are swapped in the content
			// panel.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);


			// The string handler must exist before SetLanguage and UpdateStrings run later in the
			// constructor and in Form1_Load.
			myStringHandler	= new StringHandler(m_ResourceManager);
			RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);

			this.Text	= "PTPublisher Admin Utility";
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// No page is built yet; each button handler creates its page on first click.
			ctrlNotificationUsers1	= null;
			ctrlLogging1			= null;
			ctrlSavedJobs1			= null;
			ctrlSettings1			= null;
			ctrlInfo1				= null;
			ctrlActivate1			= null;
			ctrlReports1			= null;

			m_fActivationFound = true;

		 m_sServerLaunch = sServer;


			// Get settings path
			string	sPath			= Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

			// For example, if common application data is C:\ProgramData, this yields
			// C:\ProgramData\PTI\JalriVo with no trailing backslash, so later paths add one.
			SettingsPath	= sPath + "\\PTI\\JalriVo";

			// check if the dest directory exists
			DirectoryInfo	Dir		= new DirectoryInfo (SettingsPath );
			if ( Dir.Exists == false )
			{
				Directory.CreateDirectory(SettingsPath);
			}
			// copy over the file from the app directory to wherever they point to instead
			FileInfo ExistingFile = new FileInfo(SettingsPath + "\\PTAdminUserSettings.xml");
			// The settings file is seeded only when it is missing, from the copy next to the
			// executable, so an existing file is never replaced. If neither file exists, nothing
			// is copied and XMLUserSettings is still constructed with the folder path.
			if ( ExistingFile.Exists == false )
			{
				string sSrc				= System.Windows.Forms.Application.StartupPath+ "\\PTAdminUserSettings.xml";
				FileInfo SrcFile		= new FileInfo(sSrc);
				if ( SrcFile != null && SrcFile.Exists )
				{				
					System.IO.File.Copy(sSrc, SettingsPath +"\\" +SrcFile.Name, true);		// do like this in case it's read/only
				}
			}

			// The trailing backslash is added here because SettingsPath has none.
			mySettings			= new XMLUserSettings(SettingsPath +"\\");

			// Set strings in selected language

			if ( mySettings.nLanguage == (uint)Languages.LANG_NONE ) 
			{
				// Unitialized, should only happen on first time install, so match up w language settings
				if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" )
				{
					SetLanguage(Languages.LANG_SPANISH);
				}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de" )
				{
					SetLanguage(Languages.LANG_GERMAN);
				}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr" )
				{
					SetLanguage(Languages.LANG_FRENCH);
				}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "it" )
				{
					SetLanguage(Languages.LANG_ITALIAN);
				}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "pl" )
				{
					SetLanguage(Languages.LANG_POLISH);
				}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ja" )
				{
					SetLanguage(Languages.LANG_JAPANESE);
				}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "zh" )
				{
					// Any Chinese UI culture, whatever its region, lands on Simplified Chinese;
					// Traditional Chinese can only be chosen from the language list.
					SetLanguage(Languages.LANG_CHINESE_SIMP);
    			}
				else if ( Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ko" )
				{
					SetLanguage(Languages.LANG_KOREAN);
    			}
				else
				{
					// Every other UI language, Czech included, starts in English until the user
					// changes it in the list.
					SetLanguage(Languages.LANG_ENGLISH);
				}
			}
			else
			{
				// A stored choice wins over the OS culture. The cast takes the stored number as a
				// Languages value, and any value without a branch in SetLanguage ends up as
				// English.
				SetLanguage((Languages)mySettings.nLanguage );
			}
			Invalidate();
		}

		/// <summary>
		/// Reloads the navigation button captions from resource keys, then rebuilds each tooltip
		/// with the new caption as its header, so the tooltip lines must stay after the caption
		/// lines. The Info button keeps its designer caption, and the Reports and Activation
		/// buttons get no tooltip here.
		/// </summary>
		private void UpdateStrings()
		{
			buttonItemNotifications.Text		= myStringHandler.GetString("fMainAdmin");
			buttonItemLogging.Text				= myStringHandler.GetString("fMainLogging");
			buttonItemSavedJobs.Text			= myStringHandler.GetString("fMainArchivedJobs");
			buttonItemSettings.Text				= myStringHandler.GetString("fMainSettings");
			buttonItemSwitchServer.Text			= myStringHandler.GetString("fMainSwitchXRn");
			buttonItemUpdateXRn.Text			= myStringHandler.GetString("fMainUpdateXRn");
			buttonItemUsers.Text				= myStringHandler.GetString("fMainUsers");
			buttonItemActivate.Text				= myStringHandler.GetString("fMainActivation");
			buttonItemReports.Text				= myStringHandler.GetString("fMainReports");

			superTooltip1.SetSuperTooltip( buttonItemNotifications, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemNotifications.Text, "", myStringHandler.GetString("fMainAdminTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemLogging, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemLogging.Text, "", myStringHandler.GetString("fMainLoggingTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemSavedJobs, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemSavedJobs.Text, "", myStringHandler.GetString("fMainArchivedJobsTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemSettings, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemSettings.Text, "", myStringHandler.GetString("fMainSettingsTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemUpdateXRn, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemUpdateXRn.Text, "", myStringHandler.GetString("fMainUpdateXRnTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemInfo, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemInfo.Text, "", myStringHandler.GetString("fMainInfoTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemSwitchServer, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemSwitchServer.Text, "", myStringHandler.GetString("fMainSwitchXRnTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			superTooltip1.SetSuperTooltip( buttonItemUsers, new DevComponents.DotNetBar.SuperTooltipInfo(buttonItemUsers.Text, "", myStringHandler.GetString("fMainUsersTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItemInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUsers = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemNotifications = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSettings = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLogging = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSavedJobs = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemReports = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUpdateXRn = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSwitchServer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemActivate = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxItemLang = new DevComponents.DotNetBar.ComboBoxItem();
            this.panelExTitle = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel1.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel1.BackgroundStyle.PaddingRight = 1;
            this.itemPanel1.BackgroundStyle.PaddingTop = 1;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemInfo,
            this.buttonItemUsers,
            this.buttonItemNotifications,
            this.buttonItemSettings,
            this.buttonItemLogging,
            this.buttonItemSavedJobs,
            this.buttonItemReports,
            this.buttonItemUpdateXRn,
            this.buttonItemSwitchServer,
            this.buttonItemActivate,
            this.comboBoxItemLang});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(159, 470);
            this.itemPanel1.TabIndex = 1;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // buttonItemInfo
            // 
            this.buttonItemInfo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemInfo.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemInfo.Image")));
            this.buttonItemInfo.ImagePaddingHorizontal = 8;
            this.buttonItemInfo.Name = "buttonItemInfo";
            this.buttonItemInfo.Text = "Info";
            this.buttonItemInfo.Click += new System.EventHandler(this.buttonItemInfo_Click);
            // 
            // buttonItemUsers
            // 
            this.buttonItemUsers.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemUsers.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemUsers.Image")));
            this.buttonItemUsers.ImagePaddingHorizontal = 8;
            this.buttonItemUsers.Name = "buttonItemUsers";
            this.buttonItemUsers.Text = "Users";
            this.buttonItemUsers.Click += new System.EventHandler(this.buttonItemUsers_Click);
            // 
            // buttonItemNotifications
            // 
            this.buttonItemNotifications.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemNotifications.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemNotifications.Image")));
            this.buttonItemNotifications.ImagePaddingHorizontal = 8;
            this.buttonItemNotifications.Name = "buttonItemNotifications";
            this.buttonItemNotifications.Text = "Notifications";
            this.buttonItemNotifications.Click += new System.EventHandler(this.buttonItemNotifications_Click);
            // 
            // buttonItemSettings
            // 
            this.buttonItemSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSettings.Image")));
            this.buttonItemSettings.ImagePaddingHorizontal = 8;
            this.buttonItemSettings.Name = "buttonItemSettings";
            this.buttonItemSettings.Text = "Settings";
            this.buttonItemSettings.Click += new System.EventHandler(this.buttonItemSettings_Click);
            // 
            // buttonItemLogging
            // 
            this.buttonItemLogging.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemLogging.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLogging.Image")));
            this.buttonItemLogging.ImagePaddingHorizontal = 8;
            this.buttonItemLogging.Name = "buttonItemLogging";
            this.buttonItemLogging.Text = "Logs/Reports";
            this.buttonItemLogging.Click += new System.EventHandler(this.buttonItemLogging_Click);
            // 
            // buttonItemSavedJobs
            // 
            this.buttonItemSavedJobs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemSavedJobs.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSavedJobs.Image")));
            this.buttonItemSavedJobs.ImagePaddingHorizontal = 8;
            this.buttonItemSavedJobs.Name = "buttonItemSavedJobs";
            this.buttonItemSavedJobs.Text = "Archived Jobs";
            this.buttonItemSavedJobs.Click += new System.EventHandler(this.buttonItemSavedJobs_Click);
            // 
            // buttonItemReports
            // 
            this.buttonItemReports.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemReports.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemReports.Image")));
            this.buttonItemReports.ImagePaddingHorizontal = 8;
            this.buttonItemReports.Name = "buttonItemReports";
            this.buttonItemReports.Text = "Reports";
            this.buttonItemReports.Click += new System.EventHandler(this.buttonItemReports_Click);
            // 
            // buttonItemUpdateXRn
            // 
            this.buttonItemUpdateXRn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemUpdateXRn.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemUpdateXRn.Image")));
            this.buttonItemUpdateXRn.ImagePaddingHorizontal = 8;
            this.buttonItemUpdateXRn.Name = "buttonItemUpdateXRn";
            this.buttonItemUpdateXRn.Text = "Update Server";
            this.buttonItemUpdateXRn.Click += new System.EventHandler(this.buttonItemUpdateXRn_Click);
            // 
            // buttonItemSwitchServer
            // 
            this.buttonItemSwitchServer.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemSwitchServer.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSwitchServer.Image")));
            this.buttonItemSwitchServer.ImagePaddingHorizontal = 8;
            this.buttonItemSwitchServer.Name = "buttonItemSwitchServer";
            this.buttonItemSwitchServer.Text = "Switch Server";
            this.buttonItemSwitchServer.Click += new System.EventHandler(this.buttonItemSwitchServer_Click);
            // 
            // buttonItemActivate
            // 
            this.buttonItemActivate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemActivate.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemActivate.Image")));
            this.buttonItemActivate.ImagePaddingHorizontal = 8;
            this.buttonItemActivate.Name = "buttonItemActivate";
            this.buttonItemActivate.Text = "Activation";
            this.buttonItemActivate.Click += new System.EventHandler(this.buttonItemActivate_Click);
            // 
            // comboBoxItemLang
            // 
            this.comboBoxItemLang.DropDownHeight = 150;
            this.comboBoxItemLang.ItemHeight = 14;
            this.comboBoxItemLang.Name = "comboBoxItemLang";
            this.comboBoxItemLang.WatermarkText = "Languages";
            this.comboBoxItemLang.Click += new System.EventHandler(this.comboBoxItemLang_Click);
            // 
            // panelExTitle
            // 
            this.panelExTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelExTitle.Location = new System.Drawing.Point(159, 0);
            this.panelExTitle.Name = "panelExTitle";
            this.panelExTitle.Size = new System.Drawing.Size(547, 40);
            this.panelExTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExTitle.Style.GradientAngle = 90;
            this.panelExTitle.Style.MarginLeft = 20;
            this.panelExTitle.TabIndex = 0;
            this.panelExTitle.Text = "System Settings";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx2.Location = new System.Drawing.Point(159, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(547, 430);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 4;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(706, 470);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelExTitle);
            this.Controls.Add(this.itemPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Administrator Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

		}

		#endregion

		#region main	

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] argv) 
		{
			// The first command-line argument, if any, is taken as the server to prefill in the
			// login dialog; further arguments are ignored.
			string sServerLaunch = null;
         if(argv.Length != 0)
			{
				sServerLaunch = argv[0];
			}

    		Application.Run(new Form1(sServerLaunch));
		}

				
		#endregion
		
		/// <summary>
		/// Lets each page handler hide every other page without checking which ones have been
		/// built.
		/// </summary>
		private void HideControl(Control ctrl)
		{
			if ( ctrl != null )
			{
				ctrl.Hide();
			}
		}

		/// <summary>
		/// Every branch makes a fresh StringHandler over the shared resource manager, stores the
		/// choice both in nLanguage and through SetAppLanguage, and sets the thread's UI culture. A
		/// value with no branch, such as LANG_NONE or an out-of-range list index, is stored as
		/// English. Built pages reload their strings before the form's own buttons do.
		/// </summary>
		private void SetLanguage(Languages nLanguage)
		{
			bool	fLangChange		= false;

			// This comparison runs before the branches overwrite nLanguage. On first run the
			// stored value is LANG_NONE, so the detected language also counts as a change.
			if ( (uint)nLanguage != mySettings.nLanguage )
			{
				fLangChange			= true;
			}

			if ( nLanguage == Languages.LANG_SPANISH )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_SPANISH;
				mySettings.SetAppLanguage( (uint)Languages.LANG_SPANISH);
				Thread.CurrentThread.CurrentUICulture = m_SpanishCulture;
			}
			else if ( nLanguage == Languages.LANG_GERMAN )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_GERMAN;
				mySettings.SetAppLanguage( (uint)Languages.LANG_GERMAN);
				Thread.CurrentThread.CurrentUICulture = m_GermanCulture;
			}
			else if ( nLanguage == Languages.LANG_FRENCH )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_FRENCH;
				mySettings.SetAppLanguage( (uint)Languages.LANG_FRENCH );
				Thread.CurrentThread.CurrentUICulture = m_FrenchCulture;
			}
			else if ( nLanguage == Languages.LANG_ITALIAN )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_ITALIAN;
				mySettings.SetAppLanguage( (uint)Languages.LANG_ITALIAN );
				Thread.CurrentThread.CurrentUICulture = m_ItalianCulture;
			}
			else if ( nLanguage == Languages.LANG_POLISH )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_POLISH;
				mySettings.SetAppLanguage( (uint)Languages.LANG_POLISH);
				Thread.CurrentThread.CurrentUICulture = m_PolishCulture;
			}
			else if ( nLanguage == Languages.LANG_JAPANESE )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_JAPANESE;
				mySettings.SetAppLanguage( (uint)Languages.LANG_JAPANESE);
				Thread.CurrentThread.CurrentUICulture = m_JapaneseCulture;
			}
			else if ( nLanguage == Languages.LANG_CHINESE_SIMP )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_CHINESE_SIMP;
				mySettings.SetAppLanguage( (uint)Languages.LANG_CHINESE_SIMP);
				Thread.CurrentThread.CurrentUICulture = m_ChineseCulture;
			}
			else if ( nLanguage == Languages.LANG_CHINESE_TRAD )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_CHINESE_TRAD;
				mySettings.SetAppLanguage( (uint)Languages.LANG_CHINESE_TRAD);
				Thread.CurrentThread.CurrentUICulture = m_ChineseTradCulture;
			}
			else if ( nLanguage == Languages.LANG_KOREAN )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_KOREAN;
				mySettings.SetAppLanguage( (uint)Languages.LANG_KOREAN);
				Thread.CurrentThread.CurrentUICulture = m_KoreanCulture;
			}
			else if ( nLanguage == Languages.LANG_CZECH )
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_CZECH;
				mySettings.SetAppLanguage( (uint)Languages.LANG_CZECH);
				Thread.CurrentThread.CurrentUICulture = m_CzechCulture;
			}
			else
			{
				myStringHandler				= new StringHandler(m_ResourceManager);
				mySettings.nLanguage		= (int)Languages.LANG_ENGLISH;
				mySettings.SetAppLanguage( (uint)Languages.LANG_ENGLISH);
				Thread.CurrentThread.CurrentUICulture = m_EnglishCulture;
			}

			// Pages not yet built are skipped; a page built later receives the form's current
			// string handler in its constructor.
			if ( ctrlInfo1 != null )
			{
				ctrlInfo1.UpdateStrings();
				ctrlInfo1.Invalidate();
			}

			if ( ctrlActivate1 != null )
			{
				ctrlActivate1.UpdateStrings();
				ctrlActivate1.Invalidate();
			}

			if ( ctrlLogging1 != null )
			{	
				ctrlLogging1.UpdateStrings();
				ctrlLogging1.Invalidate();
			}
			if ( ctrlNotificationUsers1 != null )
			{	
				ctrlNotificationUsers1.UpdateStrings();
				ctrlNotificationUsers1.Invalidate();
			}
			if ( ctrlSavedJobs1 != null )
			{	
				ctrlSavedJobs1.UpdateStrings();
				ctrlSavedJobs1.Invalidate();
			}
			if ( ctrlSettings1 != null )
			{	
				ctrlSettings1.UpdateStrings();
				ctrlSettings1.Invalidate();
			}
			if ( ctrlUpdate1 != null )
			{	
				ctrlUpdate1.UpdateStrings();
				ctrlUpdate1.Invalidate();
			}
			if ( ctrlUsers1 != null )
			{	
				ctrlUsers1.UpdateStrings();
				ctrlUsers1.Invalidate();
			}
			if ( ctrlReports1 != null )
			{	
				ctrlReports1.UpdateStrings();
				ctrlReports1.Invalidate();
			}

			UpdateStrings();

			// Skipped when the chosen language equals the stored one, so reselecting the current
			// language causes no minimize and restore.
			if ( fLangChange == true )
			{
				// doing this forces the controls to refresh, and are not refreshing without it
				this.WindowState = FormWindowState.Minimized;
				System.Threading.Thread.Sleep(500);
				this.WindowState = FormWindowState.Normal;
			}

		}

		/// <summary>
		/// Shows the users page. It hides every other page, builds this page once with the
		/// shared-folder path and docks it into the content panel. It then titles the header with
		/// the caption, the localized cOn string and the server, and leaves only its own button
		/// checked. The other page handlers follow the same order.
		/// </summary>
		private void buttonItemUsers_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlNotificationUsers1	);
			HideControl(ctrlSavedJobs1 			);
			HideControl(ctrlSettings1 			);
			HideControl(ctrlLogging1 			);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlReports1			);

			// The UI thread blocks for 100 ms between the hides and the repaint request; every
			// page handler repeats this.
			System.Threading.Thread.Sleep(100);
			Invalidate();

			// Built once per server; a server switch disposes and nulls it, so the next click
			// builds it against the new path.
			if ( null == ctrlUsers1 )
			{
				ctrlUsers1			= new CtrlUsers(myStringHandler);
				ctrlUsers1.sServer	= sSharedFolder;
				CreateControl(ctrlUsers1);
			}
			// For example, caption Users, cOn resolving to "on" and server HOST give the header
			// "Users on HOST".
			panelExTitle.Text	= buttonItemUsers.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlUsers1.Show();
			
			DeselectAllItems();
			buttonItemUsers.Checked = true;
			Invalidate();
		}

		/// <summary>
		/// Unchecks every panel item whose name starts with "button". The cast relies on that
		/// prefix meaning ButtonItem, and comboBoxItemLang is left alone because its name starts
		/// differently.
		/// </summary>
		private void DeselectAllItems()
		{
			for( int i = 0; i < itemPanel1.Items.Count; i++  )
			{
				if ( itemPanel1.Items[i].Name.StartsWith("button") )
				{
					((ButtonItem)itemPanel1.Items[i]).Checked = false;
				}
			}
		}

		/// <summary>
		/// Same pattern as the users page, for the notification users page, which also gets the
		/// shared-folder path.
		/// </summary>
		private void buttonItemNotifications_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1				);
			HideControl(ctrlSavedJobs1 			);
			HideControl(ctrlSettings1 			);
			HideControl(ctrlLogging1 			);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlReports1			);

			System.Threading.Thread.Sleep(100);
			Invalidate();

			if ( null == ctrlNotificationUsers1 )
			{
				ctrlNotificationUsers1				= new CtrlNotificationUser(myStringHandler);
				ctrlNotificationUsers1.sServer		= sSharedFolder;
				CreateControl(ctrlNotificationUsers1);
			}
			panelExTitle.Text	= buttonItemNotifications.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlNotificationUsers1.Show();

			DeselectAllItems();
			buttonItemNotifications.Checked = true;
			Invalidate();
		}

		/// <summary>
		/// Runs the startup login, then settles the server, fills the language list and opens the
		/// first page. UpdateStrings runs before the dialog so the buttons behind it are localized,
		/// and runs again after the list is filled.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			UpdateStrings();
			FormLogin FormLogin = new FormLogin(mySettings, myStringHandler, m_sServerLaunch, true);
			FormLogin.StartPosition = FormStartPosition.CenterScreen;
			// Cancelling the login closes the whole window, and nothing after this runs.
			if ( FormLogin.ShowDialog() == DialogResult.Cancel )
			{
				Close();
				return;
			}
			else if ( null == FormLogin.sServer || FormLogin.sServer.Length <= 0 )
			{
				// A missing or empty server from the dialog means the local machine; for example,
				// machine HOST gives sSharedFolder \\HOST\BRIROTECJobs\.
				sServer				= System.Environment.MachineName;
				sSharedFolder		= "\\\\" + System.Environment.MachineName + "\\BRIROTECJobs\\";
			}
			else
			{
				sServer				= FormLogin.sServer;
				sSharedFolder		= "\\\\" + FormLogin.sServer + "\\BRIROTECJobs\\";
			}

			// Item order must follow the Languages numbering, because the list index and the enum
			// value are converted into each other here and in comboBoxItemLang_Click.
			comboBoxItemLang.Items.Add("English");
			comboBoxItemLang.Items.Add("Español");
			comboBoxItemLang.Items.Add("Deutsch");
			comboBoxItemLang.Items.Add("Français");
			comboBoxItemLang.Items.Add("Italiano");
			comboBoxItemLang.Items.Add("Polski");
			comboBoxItemLang.Items.Add("日本語");
			comboBoxItemLang.Items.Add("中文(简体)");
			comboBoxItemLang.Items.Add("한국어");
			comboBoxItemLang.Items.Add("繁體中文");
			comboBoxItemLang.Items.Add("Czech");
			
			// Assumes the stored nLanguage is a valid index into the eleven items just added.
			comboBoxItemLang.SelectedIndex = (int)mySettings.nLanguage;
			UpdateStrings();

			XMLServiceSettings XmlServiceSettings = new XMLServiceSettings(sSharedFolder);

			// Refresh reads the service settings from the shared folder, and its result decides
			// whether activation applies to this server at all.
			m_fActivationFound = XmlServiceSettings.Refresh();
			if (!m_fActivationFound)
			{
				buttonItemActivate.Visible = false;
				buttonItemActivate.Enabled = false;

				// RaiseClick runs buttonItemInfo_Click, which builds and shows the Info page and
				// checks its button.
				buttonItemInfo.RaiseClick();			
			}
			else
			{
				buttonItemActivate.Visible = true;
				buttonItemActivate.Enabled = true;

				// Launch a different page depending on the license state
				if (XmlServiceSettings.sLicenseStatus == "Activated")
				{
					buttonItemInfo.RaiseClick();			
				}
				else
				{
					// Any license status other than the exact string Activated opens the
					// Activation page.
					buttonItemActivate.RaiseClick();			
				}
			}
		}

		/// <summary>
		/// Same pattern, for the settings page, which gets the shared-folder path.
		/// </summary>
		private void buttonItemSettings_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSavedJobs1			);
			HideControl(ctrlLogging1			);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlReports1			);

			System.Threading.Thread.Sleep(100);
			Invalidate();

			if ( null == ctrlSettings1 )
			{
				ctrlSettings1				= new CtrlSettings(myStringHandler);
				ctrlSettings1.sServer		= sSharedFolder;
				CreateControl(ctrlSettings1);
			}
			panelExTitle.Text	= buttonItemSettings.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlSettings1.Show();

			DeselectAllItems();
			buttonItemSettings.Checked = true;
			Invalidate();
		}

		/// <summary>
		/// Same pattern, for the archived jobs page.
		/// </summary>
		private void buttonItemSavedJobs_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSettings1			);
			HideControl(ctrlLogging1			);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlReports1			);

			System.Threading.Thread.Sleep(100);
			Invalidate();

			if ( null == ctrlSavedJobs1 )
			{
				ctrlSavedJobs1				= new CtrlSavedJobs(myStringHandler);
				// This page takes the bare server name, not the BRIROTECJobs share path that the Users,
				// Notifications, Settings and Info pages get.
				ctrlSavedJobs1.sServer		= sServer;
				CreateControl(ctrlSavedJobs1);
			}
			panelExTitle.Text	= buttonItemSavedJobs.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlSavedJobs1.Show();

			DeselectAllItems();
			buttonItemSavedJobs.Checked = true;
			Invalidate();
		}

		/// <summary>
		/// Same pattern, but the logging page gets a full log file path instead of a server, and
		/// Refresh runs only when the page is first built.
		/// </summary>
		private void buttonItemLogging_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSavedJobs1		);
			HideControl(ctrlSettings1		);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlReports1			);

			System.Threading.Thread.Sleep(100);
			Invalidate();		
			
			if ( null == ctrlLogging1 )
			{
				ctrlLogging1					= new CtrlLogging(myStringHandler);
				// With server "HOST" this gives \\HOST\BRIROTECJobs\Log\BRIROTECService.log.
				ctrlLogging1.SetLogFile( sSharedFolder + "Log\\BRIROTECService.log");
				CreateControl(ctrlLogging1);
				ctrlLogging1.Refresh();
			}
			panelExTitle.Text	= buttonItemLogging.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlLogging1.Show();

			DeselectAllItems();
			buttonItemLogging.Checked = true;
			Invalidate();
		}

		/// <summary>
		/// Adds a page to the content panel and makes it fill the panel. This one-parameter method
		/// is an overload separate from the framework's parameterless CreateControl.
		/// </summary>
		private void CreateControl(System.Windows.Forms.Control ctrl)
		{
			panelEx2.Controls.Add(ctrl);
			ctrl.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Lets the user pick another server without restarting. Unlike startup, a cancelled dialog
		/// or an empty server leaves the current server and pages as they are.
		/// </summary>
		private void buttonItemSwitchServer_Click(object sender, System.EventArgs e)
		{
			// Unlike the startup call, no server is prefilled and the last flag is false; what
			// that flag changes is decided inside FormLogin.
			FormLogin FormLogin = new FormLogin(mySettings, myStringHandler, null, false);
			FormLogin.StartPosition = FormStartPosition.CenterScreen;
			if ( FormLogin.ShowDialog() == DialogResult.Cancel )
			{
				return;
			}
			if ( null == FormLogin.sServer || FormLogin.sServer.Length <= 0 )
			{
				return;
			}
			sServer				= FormLogin.sServer;
			sSharedFolder		= "\\\\" + FormLogin.sServer + "\\BRIROTECJobs\\";

			// Every page is disposed and nulled because each one captured the old server or path
			// when it was built. Disposing a control also removes it from panelEx2, and the nulls
			// make the next click rebuild it.
			if ( ctrlInfo1 != null )
			{
				ctrlInfo1.Dispose();
				ctrlInfo1 = null;
			}
			if ( ctrlActivate1 != null )
			{
				ctrlActivate1.Dispose();
				ctrlActivate1 = null;
			}
			if ( ctrlNotificationUsers1 != null )
			{
				ctrlNotificationUsers1.Dispose();
				ctrlNotificationUsers1 = null;
			}
			if ( ctrlLogging1 != null )
			{
				ctrlLogging1.Dispose();
				ctrlLogging1 = null;
			}
			if ( ctrlSettings1 != null )
			{
				ctrlSettings1.Dispose();
				ctrlSettings1 = null;
			}
			if ( ctrlUsers1 != null )
			{
				ctrlUsers1.Dispose();
				ctrlUsers1 = null;
			}
			if ( ctrlUpdate1 != null )
			{
				ctrlUpdate1.Dispose();
				ctrlUpdate1 = null;
			}
			if ( ctrlSavedJobs1 != null )
			{
				ctrlSavedJobs1.Dispose();
				ctrlSavedJobs1 = null;
			}
			if ( ctrlReports1 != null )
			{
				ctrlReports1.Dispose();
				ctrlReports1 = null;
			}


			// Activation is rechecked for the new server, with the same page choice as at startup.
			XMLServiceSettings XmlServiceSettings = new XMLServiceSettings(sSharedFolder);

			m_fActivationFound = XmlServiceSettings.Refresh();
			// Clears the old checked button, whose page was just disposed, before a new page is
			// raised.
			DeselectAllItems();
			if (!m_fActivationFound)
			{
				buttonItemActivate.Visible = false;
				buttonItemActivate.Enabled = false;

				buttonItemInfo.RaiseClick();			
			}
			else
			{
				buttonItemActivate.Visible = true;
				buttonItemActivate.Enabled = true;

				// Launch a different page depending on the license state
				if (XmlServiceSettings.sLicenseStatus == "Activated")
				{
					buttonItemInfo.RaiseClick();			
				}
				else
				{
					buttonItemActivate.RaiseClick();			
				}
			}
			Invalidate();
		}

		/// <summary>
		/// Same pattern, for the server update page. It gets the bare server name, the web update
		/// setting and the activation flag as it stood when the page was first built.
		/// </summary>
		private void buttonItemUpdateXRn_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSavedJobs1		);
			HideControl(ctrlSettings1		);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlLogging1			);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlReports1			);

			System.Threading.Thread.Sleep(100);
			Invalidate();		
			if ( null == ctrlUpdate1 )
			{
				ctrlUpdate1				= new CtrlUpdate(myStringHandler, mySettings.sWebUpdate, m_fActivationFound);
				// The version handed to the page is this fixed literal and is not read from the
				// assembly.
				ctrlUpdate1.sAppVersion	= "1.0.0.0";
				ctrlUpdate1.sServer		= sServer;
				CreateControl(ctrlUpdate1);
				ctrlUpdate1.Refresh();
			}
			panelExTitle.Text	= buttonItemUpdateXRn.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlUpdate1.Show();

			DeselectAllItems();
			buttonItemUpdateXRn.Checked = true;
			Invalidate();
		}

		/// <summary>
		/// Same pattern, for the Info page, which gets the shared-folder path and is refreshed once
		/// after it is built.
		/// </summary>
		private void buttonItemInfo_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSavedJobs1		);
			HideControl(ctrlSettings1		);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlLogging1			);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlActivate1	 		);
			HideControl(ctrlReports1			);

			System.Threading.Thread.Sleep(100);
			Invalidate();

			if ( null == ctrlInfo1 )
			{
				ctrlInfo1					= new CtrlInfo(myStringHandler);
				ctrlInfo1.sServer			= sSharedFolder;
				CreateControl(ctrlInfo1);
				ctrlInfo1.Refresh();
			}
			panelExTitle.Text	= buttonItemInfo.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlInfo1.Show();

			DeselectAllItems();
			buttonItemInfo.Checked	= true;
			Invalidate();
		}

		/// <summary>
		/// Runs on click, not on selection change, and only a different index calls SetLanguage.
		/// The index is cast straight to Languages, so an index of -1 with nothing selected reaches
		/// SetLanguage as an unknown value and resolves to English.
		/// </summary>
		private void comboBoxItemLang_Click(object sender, System.EventArgs e)
		{
			if ( comboBoxItemLang.SelectedIndex != mySettings.nLanguage )
			{
	 			SetLanguage( (Languages)comboBoxItemLang.SelectedIndex );
			}
		}

		/// <summary>
		/// Same pattern, for the reports page, which gets the bare server name.
		/// </summary>
		private void buttonItemReports_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSavedJobs1		);
			HideControl(ctrlSettings1		);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlLogging1			);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlInfo1	 			);
			HideControl(ctrlActivate1	 		);

			System.Threading.Thread.Sleep(100);
			Invalidate();

			if ( null == ctrlReports1 )
			{
				ctrlReports1			= new CtrlReports(myStringHandler);
				ctrlReports1.sServer	= sServer;
				CreateControl(ctrlReports1);
				ctrlReports1.Refresh();
			}
			panelExTitle.Text	= buttonItemReports.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlReports1.Show();

			DeselectAllItems();
			buttonItemReports.Checked	= true;
			Invalidate();
		}

		/// <summary>
		/// Same pattern, for the activation page, which gets both the server name and the
		/// shared-folder path.
		/// </summary>
		private void buttonItemActivate_Click(object sender, System.EventArgs e)
		{
			HideControl(ctrlUsers1);
			HideControl(ctrlSavedJobs1		);
			HideControl(ctrlSettings1		);
			HideControl(ctrlNotificationUsers1 	);
			HideControl(ctrlLogging1			);
			HideControl(ctrlUpdate1	 			);
			HideControl(ctrlReports1			);
			HideControl(ctrlInfo1	 			);

			System.Threading.Thread.Sleep(100);
			Invalidate();

			if ( null == ctrlActivate1 )
			{
				ctrlActivate1			= new CtrlActivate(myStringHandler);
				ctrlActivate1.sServer	= sServer;
				ctrlActivate1.sSharedFolder = sSharedFolder;
				CreateControl(ctrlActivate1);
				ctrlActivate1.Refresh();
			}
			panelExTitle.Text	= buttonItemActivate.Text + " " + myStringHandler.GetString("cOn") + " " + sServer;
			ctrlActivate1.Show();

			DeselectAllItems();
			buttonItemActivate.Checked	= true;
			// Refresh runs once after building, but UpdateControlUI runs on every visit, including
			// the RaiseClick calls from startup and server switching.
			ctrlActivate1.UpdateControlUI();
			Invalidate();
		}
	}
}
