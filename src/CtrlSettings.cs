/*
 * A WinForms user control for viewing and editing each robot's bin-selection and kiosk-mode
 * options, which are held in an XMLSettingsPage. On Load it builds that settings object for
 * sServer, fills the bin and robot lists, and enables the option groups only when robot settings
 * exist. Picking a robot copies that robot's stored values into the controls through UpdateUI.
 * Apply Changes writes the control values back and then reloads them. sServer is read only in
 * Load, so it must be assigned before the control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace JalriVo
{
    public class CtrlSettings : UserControl
    {
        /// <summary>
        /// sServer starts empty, and callers may assign it before the Load event passes it to
        /// XMLSettingsPage.
        /// </summary>
        public CtrlSettings(StringHandler myStringHandlerIn)
        {
            InitializeComponent();
            myStringHandler = myStringHandlerIn;
            sServer = "";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXApplyChanges = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxExRobots = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXRobot = new DevComponents.DotNetBar.LabelX();
            this.groupPanelKioskMode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxXKioskMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanelBinSel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxEnableBinSel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelRightBinType = new DevComponents.DotNetBar.LabelX();
            this.labelLeftBinType = new DevComponents.DotNetBar.LabelX();
            this.labelDefBin = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExRightBin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExLeftBin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxExDefaultBin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            this.groupPanelKioskMode.SuspendLayout();
            this.groupPanelBinSel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonXApplyChanges);
            this.panelEx1.Controls.Add(this.comboBoxExRobots);
            this.panelEx1.Controls.Add(this.labelXRobot);
            this.panelEx1.Controls.Add(this.groupPanelKioskMode);
            this.panelEx1.Controls.Add(this.groupPanelBinSel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(547, 398);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // comboBoxExRobots
            // 
            this.comboBoxExRobots.DisplayMember = "Text";
            this.comboBoxExRobots.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExRobots.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExRobots.ItemHeight = 16;
            this.comboBoxExRobots.Location = new System.Drawing.Point(88, 9);
            this.comboBoxExRobots.Name = "comboBoxExRobots";
            this.comboBoxExRobots.Size = new System.Drawing.Size(291, 22);
            this.comboBoxExRobots.TabIndex = 5;
            this.comboBoxExRobots.SelectedIndexChanged += new System.EventHandler(this.comboBoxExRobots_SelectedIndexChanged);
            // 
            // labelXRobot
            // 
            this.labelXRobot.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXRobot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelXRobot.Location = new System.Drawing.Point(10, 12);
            this.labelXRobot.Name = "labelXRobot";
            this.labelXRobot.Size = new System.Drawing.Size(95, 19);
            this.labelXRobot.TabIndex = 4;
            this.labelXRobot.Text = "Robot";
            this.labelXRobot.Visible = false;
            this.labelXRobot.Click += new System.EventHandler(this.labelX1_Click);
            // 
            // groupPanelKioskMode
            // 
            this.groupPanelKioskMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelKioskMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelKioskMode.Controls.Add(this.checkBoxXKioskMode);
            this.groupPanelKioskMode.DrawTitleBox = false;
            this.groupPanelKioskMode.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanelKioskMode.Location = new System.Drawing.Point(10, 263);
            this.groupPanelKioskMode.Name = "groupPanelKioskMode";
            this.groupPanelKioskMode.Size = new System.Drawing.Size(504, 84);
            // 
            // 
            // 
            this.groupPanelKioskMode.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelKioskMode.Style.BackColorGradientAngle = 90;
            this.groupPanelKioskMode.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelKioskMode.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelKioskMode.Style.BorderBottomWidth = 1;
            this.groupPanelKioskMode.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelKioskMode.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelKioskMode.Style.BorderLeftWidth = 1;
            this.groupPanelKioskMode.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelKioskMode.Style.BorderRightWidth = 1;
            this.groupPanelKioskMode.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelKioskMode.Style.BorderTopWidth = 1;
            this.groupPanelKioskMode.Style.CornerDiameter = 4;
            this.groupPanelKioskMode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelKioskMode.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelKioskMode.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelKioskMode.TabIndex = 1;
            this.groupPanelKioskMode.Text = "Kiosk Mode";
            // 
            // checkBoxXKioskMode
            // 
            this.checkBoxXKioskMode.AutoSize = true;
            this.checkBoxXKioskMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXKioskMode.Location = new System.Drawing.Point(36, 15);
            this.checkBoxXKioskMode.Name = "checkBoxXKioskMode";
            this.checkBoxXKioskMode.Size = new System.Drawing.Size(144, 18);
            this.checkBoxXKioskMode.TabIndex = 1;
            this.checkBoxXKioskMode.Text = "Enable Kiosk Mode";
            this.checkBoxXKioskMode.CheckedChanged += new System.EventHandler(this.checkBoxXKioskMode_CheckedChanged);
            // 
            // groupPanelBinSel
            // 
            this.groupPanelBinSel.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelBinSel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelBinSel.Controls.Add(this.checkBoxEnableBinSel);
            this.groupPanelBinSel.Controls.Add(this.labelRightBinType);
            this.groupPanelBinSel.Controls.Add(this.labelLeftBinType);
            this.groupPanelBinSel.Controls.Add(this.labelDefBin);
            this.groupPanelBinSel.Controls.Add(this.comboBoxExRightBin);
            this.groupPanelBinSel.Controls.Add(this.comboBoxExLeftBin);
            this.groupPanelBinSel.Controls.Add(this.comboBoxExDefaultBin);
            this.groupPanelBinSel.DrawTitleBox = false;
            this.groupPanelBinSel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanelBinSel.Location = new System.Drawing.Point(10, 47);
            this.groupPanelBinSel.Name = "groupPanelBinSel";
            this.groupPanelBinSel.Size = new System.Drawing.Size(504, 198);
            // 
            // 
            // 
            this.groupPanelBinSel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelBinSel.Style.BackColorGradientAngle = 90;
            this.groupPanelBinSel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelBinSel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBinSel.Style.BorderBottomWidth = 1;
            this.groupPanelBinSel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelBinSel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBinSel.Style.BorderLeftWidth = 1;
            this.groupPanelBinSel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBinSel.Style.BorderRightWidth = 1;
            this.groupPanelBinSel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBinSel.Style.BorderTopWidth = 1;
            this.groupPanelBinSel.Style.CornerDiameter = 4;
            this.groupPanelBinSel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelBinSel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelBinSel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelBinSel.TabIndex = 0;
            this.groupPanelBinSel.Text = "Bin Selection";
            // 
            // checkBoxEnableBinSel
            // 
            this.checkBoxEnableBinSel.AutoSize = true;
            this.checkBoxEnableBinSel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableBinSel.Location = new System.Drawing.Point(23, 3);
            this.checkBoxEnableBinSel.Name = "checkBoxEnableBinSel";
            this.checkBoxEnableBinSel.Size = new System.Drawing.Size(155, 18);
            this.checkBoxEnableBinSel.TabIndex = 0;
            this.checkBoxEnableBinSel.Text = "Enable Bin Selection";
            this.checkBoxEnableBinSel.CheckedChanged += new System.EventHandler(this.checkBoxEnableBinSel_CheckedChanged);
            // 
            // labelRightBinType
            // 
            this.labelRightBinType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRightBinType.Location = new System.Drawing.Point(302, 78);
            this.labelRightBinType.Name = "labelRightBinType";
            this.labelRightBinType.Size = new System.Drawing.Size(199, 35);
            this.labelRightBinType.TabIndex = 5;
            this.labelRightBinType.Text = "Right Bin";
            this.labelRightBinType.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelLeftBinType
            // 
            this.labelLeftBinType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeftBinType.Location = new System.Drawing.Point(36, 78);
            this.labelLeftBinType.Name = "labelLeftBinType";
            this.labelLeftBinType.Size = new System.Drawing.Size(236, 35);
            this.labelLeftBinType.TabIndex = 4;
            this.labelLeftBinType.Text = "Left Bin";
            this.labelLeftBinType.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelDefBin
            // 
            this.labelDefBin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDefBin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDefBin.Location = new System.Drawing.Point(174, 25);
            this.labelDefBin.Name = "labelDefBin";
            this.labelDefBin.Size = new System.Drawing.Size(143, 19);
            this.labelDefBin.TabIndex = 3;
            this.labelDefBin.Text = "Default Bin";
            this.labelDefBin.Visible = false;
            // 
            // comboBoxExRightBin
            // 
            this.comboBoxExRightBin.DisplayMember = "Text";
            this.comboBoxExRightBin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExRightBin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExRightBin.ItemHeight = 16;
            this.comboBoxExRightBin.Location = new System.Drawing.Point(318, 119);
            this.comboBoxExRightBin.Name = "comboBoxExRightBin";
            this.comboBoxExRightBin.Size = new System.Drawing.Size(136, 22);
            this.comboBoxExRightBin.TabIndex = 3;
            this.comboBoxExRightBin.SelectedIndexChanged += new System.EventHandler(this.comboBoxExRightBin_SelectedIndexChanged);
            // 
            // comboBoxExLeftBin
            // 
            this.comboBoxExLeftBin.DisplayMember = "Text";
            this.comboBoxExLeftBin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExLeftBin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExLeftBin.ItemHeight = 16;
            this.comboBoxExLeftBin.Location = new System.Drawing.Point(62, 119);
            this.comboBoxExLeftBin.Name = "comboBoxExLeftBin";
            this.comboBoxExLeftBin.Size = new System.Drawing.Size(136, 22);
            this.comboBoxExLeftBin.TabIndex = 2;
            this.comboBoxExLeftBin.SelectedIndexChanged += new System.EventHandler(this.comboBoxExLeftBin_SelectedIndexChanged);
            // 
            // comboBoxExDefaultBin
            // 
            this.comboBoxExDefaultBin.DisplayMember = "Text";
            this.comboBoxExDefaultBin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExDefaultBin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExDefaultBin.ItemHeight = 16;
            this.comboBoxExDefaultBin.Location = new System.Drawing.Point(189, 50);
            this.comboBoxExDefaultBin.Name = "comboBoxExDefaultBin";
            this.comboBoxExDefaultBin.Size = new System.Drawing.Size(136, 22);
            this.comboBoxExDefaultBin.TabIndex = 1;
            this.comboBoxExDefaultBin.Visible = false;
            this.comboBoxExDefaultBin.WatermarkText = "Default Bin";
            this.comboBoxExDefaultBin.SelectedIndexChanged += new System.EventHandler(this.comboBoxExDefaultBin_SelectedIndexChanged);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // buttonXApplyChanges
            // 
            this.buttonXApplyChanges.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXApplyChanges.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXApplyChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXApplyChanges.Location = new System.Drawing.Point(167, 353);
            this.buttonXApplyChanges.Name = "buttonXApplyChanges";
            this.buttonXApplyChanges.Size = new System.Drawing.Size(163, 42);
            this.buttonXApplyChanges.TabIndex = 6;
            this.buttonXApplyChanges.Text = "Apply Changes";
            this.buttonXApplyChanges.Click += new System.EventHandler(this.buttonXApplyChanges_Click);
            // 
            // CtrlSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlSettings";
            this.Size = new System.Drawing.Size(547, 398);
            this.Load += new System.EventHandler(this.CtrlSettings_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanelKioskMode.ResumeLayout(false);
            this.groupPanelKioskMode.PerformLayout();
            this.groupPanelBinSel.ResumeLayout(false);
            this.groupPanelBinSel.PerformLayout();
            this.ResumeLayout(false);

        }        

		#endregion

        private void CtrlSettings_Load(object sender, EventArgs e)
        {
            // mySettings is created only here, so UpdateUI and UpdateRobotSettings would hit a
            // null reference if called before Load.
            mySettings = new XMLSettingsPage(sServer);
            mySettings.Refresh();

            // Index 0 is left and index 1 is right, which matches how UpdateUI casts nDefaultBin
            // to a selected index.
            comboBoxExDefaultBin.Items.Add(myStringHandler.GetString("cLeft"));
            comboBoxExDefaultBin.Items.Add(myStringHandler.GetString("cRight"));

            // Both bin lists get the same five entries in the same order, because the stored bin
            // types are the selected indexes. For example, index 2 is "Dual Layer DVD" in either
            // list.
            comboBoxExLeftBin.Items.Add("CD");
            comboBoxExLeftBin.Items.Add("DVD");
            comboBoxExLeftBin.Items.Add("Dual Layer DVD");
            comboBoxExLeftBin.Items.Add("Blu-Ray");
            comboBoxExLeftBin.Items.Add("Blu-Ray DL");

            comboBoxExRightBin.Items.Add("CD");
            comboBoxExRightBin.Items.Add("DVD");
            comboBoxExRightBin.Items.Add("Dual Layer DVD");
            comboBoxExRightBin.Items.Add("Blu-Ray");
            comboBoxExRightBin.Items.Add("Blu-Ray DL");

            // With no robot settings, the robot list stays empty and both option groups are
            // disabled.
            if (mySettings.RobotSettings != null)
            {
                foreach (XMLRobotSettings robot in mySettings.RobotSettings)
                {
                    comboBoxExRobots.Items.Add(robot.sRobot);
                }
                if (comboBoxExRobots.Items.Count > 0)
                {
                    // Selecting index 0 raises SelectedIndexChanged, which runs UpdateUI. UpdateUI
                    // therefore runs once here and again at the end of Load.
                    comboBoxExRobots.SelectedIndex = 0;
                }
                groupPanelBinSel.Enabled = true;
                groupPanelKioskMode.Enabled = true;
            }
            else
            {
                groupPanelBinSel.Enabled = false;
                groupPanelKioskMode.Enabled = false;
            }

            UpdateStrings();
            UpdateUI();
        }

        public void UpdateStrings()
        {
            labelDefBin.Text = myStringHandler.GetString("fSettingsDefaultBin");
            labelLeftBinType.Text = myStringHandler.GetString("fSettingsLeftBinType");
            labelRightBinType.Text = myStringHandler.GetString("fSettingsRightBinType");
            labelXRobot.Text = myStringHandler.GetString("cRobot");
            groupPanelBinSel.Text = myStringHandler.GetString("fSettingsBinSelGrp");

            // Tooltip titles reuse the caption text, so these calls must come after the label
            // texts above are set.
            superTooltip1.SetSuperTooltip(checkBoxEnableBinSel, new SuperTooltipInfo(checkBoxEnableBinSel.Text, "", myStringHandler.GetString("fSettingsBinSelChkTT"), null, null, (eTooltipColor)18));
            superTooltip1.SetSuperTooltip(comboBoxExDefaultBin, new SuperTooltipInfo(labelDefBin.Text, "", myStringHandler.GetString("fSettingsBinSelDefBinTT"), null, null, (eTooltipColor)18));
            superTooltip1.SetSuperTooltip(comboBoxExLeftBin, new SuperTooltipInfo(labelLeftBinType.Text, "", myStringHandler.GetString("fSettingsBinSelBinTT"), null, null, (eTooltipColor)18));
            superTooltip1.SetSuperTooltip(comboBoxExRightBin, new SuperTooltipInfo(labelRightBinType.Text, "", myStringHandler.GetString("fSettingsBinSelBinTT"), null, null, (eTooltipColor)18));
        }

        /// <summary>
        /// Rereads the settings and copies the selected robot's values into the controls. It relies
        /// on robot list positions matching RobotSettings positions, since Load fills the list in
        /// the same order.
        /// </summary>
        public void UpdateUI()
        {
            mySettings.Refresh();
            if (comboBoxExRobots.Items.Count > 0 && comboBoxExRobots.Visible)
            {
                XMLRobotSettings robot = mySettings.RobotSettings[comboBoxExRobots.SelectedIndex] as XMLRobotSettings;
                checkBoxEnableBinSel.Checked = robot.fEnableBinSel;
                // Setting Checked raises CheckedChanged only when the value changes, so this call
                // makes sure the enabled states are updated even when it stays the same.
                UpdateBinSel();
                comboBoxExDefaultBin.SelectedIndex = (int)robot.nDefaultBin;
                comboBoxExLeftBin.SelectedIndex = (int)robot.nLeftBinType;
                comboBoxExRightBin.SelectedIndex = (int)robot.nRightBinType;
                // UpdateBinSel forces the kiosk box to follow bin selection, but this line then
                // overwrites it with the stored kiosk value. The kiosk group's enabled state still
                // follows bin selection.
                checkBoxXKioskMode.Checked = robot.fEnableKioskMode;
            }
        }

        /// <summary>
        /// Writes the control values for the selected robot and does nothing when no robot is
        /// selected. Booleans are stored as "True" or "False", and an unselected combo stores "-1".
        /// </summary>
        private void UpdateRobotSettings()
        {
            if (comboBoxExRobots.SelectedIndex < 0)
                return;

            XMLRobotSettings robot = mySettings.RobotSettings[comboBoxExRobots.SelectedIndex] as XMLRobotSettings;
            mySettings.SetRobotOption2(robot.sRobot, "BIN_SELECTION", "ENABLED", checkBoxEnableBinSel.Checked.ToString());
            mySettings.SetRobotOption2(robot.sRobot, "BIN_SELECTION", "DEFAULT_BIN", comboBoxExDefaultBin.SelectedIndex.ToString());
            mySettings.SetRobotOption2(robot.sRobot, "BIN_SELECTION", "LEFTBIN_TYPE", comboBoxExLeftBin.SelectedIndex.ToString());
            mySettings.SetRobotOption2(robot.sRobot, "BIN_SELECTION", "RIGHTBIN_TYPE", comboBoxExRightBin.SelectedIndex.ToString());
            mySettings.SetRobotOption(robot.sRobot, "KIOSK_MODE", checkBoxXKioskMode.Checked.ToString());
            UpdateBinSel();
            // Reloading from the refreshed settings shows what was actually stored.
            UpdateUI();
        }

        private void checkBoxEnableBinSel_CheckedChanged(object sender, EventArgs e)
        {
            UpdateBinSel();
        }

        /// <summary>
        /// When bin selection is on, the bin combos are enabled and the kiosk group is disabled
        /// with its box checked. When it is off, the reverse happens and the box is cleared.
        /// </summary>
        private void UpdateBinSel()
        {
            if (checkBoxEnableBinSel.Checked)
            {
                comboBoxExDefaultBin.Enabled = true;
                comboBoxExLeftBin.Enabled = true;
                comboBoxExRightBin.Enabled = true;
                groupPanelKioskMode.Enabled = false;
                checkBoxXKioskMode.Checked = true;
            }
            else
            {
                comboBoxExDefaultBin.Enabled = false;
                comboBoxExLeftBin.Enabled = false;
                comboBoxExRightBin.Enabled = false;
                groupPanelKioskMode.Enabled = true;
                checkBoxXKioskMode.Checked = false;
            }
        }

        private void comboBoxExDefaultBin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxExLeftBin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxExRightBin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxXKioskMode_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void labelX1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switching robots discards unapplied edits, because UpdateUI reloads the controls from
        /// the stored settings.
        /// </summary>
        private void comboBoxExRobots_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Pressing this button is the only way edits in this control are written to the settings.
        /// </summary>
        private void buttonXApplyChanges_Click(object sender, EventArgs e)
        {
            UpdateRobotSettings();
        }

        private PanelEx panelEx1;
        private GroupPanel groupPanelBinSel;
        private ComboBoxEx comboBoxExDefaultBin;
        private ComboBoxEx comboBoxExLeftBin;
        private ComboBoxEx comboBoxExRightBin;
        private LabelX labelDefBin;
        private LabelX labelLeftBinType;
        private LabelX labelRightBinType;
        /// <summary>
        /// Stays null until CtrlSettings_Load runs.
        /// </summary>
        private XMLSettingsPage mySettings;
        private CheckBoxX checkBoxEnableBinSel;
        public String sServer;
        StringHandler myStringHandler;
        private SuperTooltip superTooltip1;
        private GroupPanel groupPanelKioskMode;
        private CheckBoxX checkBoxXKioskMode;
        private LabelX labelXRobot;
        private ComboBoxEx comboBoxExRobots;
        private ButtonX buttonXApplyChanges;
        private System.ComponentModel.Container components;
    }
}
