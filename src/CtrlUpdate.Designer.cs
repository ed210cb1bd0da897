namespace JalriVo
{
    partial class CtrlUpdate
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelVersions;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelXUpdateLatestVer;
        private DevComponents.DotNetBar.LabelX labelXUpdateCurrentVer;
        private DevComponents.DotNetBar.ButtonX buttonXUpdateXRn;
        private DevComponents.DotNetBar.LabelX labelXUpdateDetails;
        private DevComponents.DotNetBar.PanelEx panelExUpdateTitle;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGetUpdate;
        private System.Windows.Forms.Timer timerCheckVersion;
        private DevComponents.DotNetBar.LabelX labelXUpdateLatestVerLCD;
        private DevComponents.DotNetBar.LabelX labelXUpdateCurrentVerLCD;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupPanelVersions = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelXUpdateLatestVerLCD = new DevComponents.DotNetBar.LabelX();
            this.labelXUpdateCurrentVerLCD = new DevComponents.DotNetBar.LabelX();
            this.labelXUpdateDetails = new DevComponents.DotNetBar.LabelX();
            this.labelXUpdateLatestVer = new DevComponents.DotNetBar.LabelX();
            this.labelXUpdateCurrentVer = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelExUpdateTitle = new DevComponents.DotNetBar.PanelEx();
            this.buttonXUpdateXRn = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.backgroundWorkerGetUpdate = new System.ComponentModel.BackgroundWorker();
            this.timerCheckVersion = new System.Windows.Forms.Timer(this.components);
            this.groupPanelVersions.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelVersions
            // 
            this.groupPanelVersions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelVersions.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelVersions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelVersions.Controls.Add(this.labelXUpdateLatestVerLCD);
            this.groupPanelVersions.Controls.Add(this.labelXUpdateCurrentVerLCD);
            this.groupPanelVersions.Controls.Add(this.labelXUpdateDetails);
            this.groupPanelVersions.Controls.Add(this.labelXUpdateLatestVer);
            this.groupPanelVersions.Controls.Add(this.labelXUpdateCurrentVer);
            this.groupPanelVersions.DrawTitleBox = false;
            this.groupPanelVersions.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanelVersions.Location = new System.Drawing.Point(27, 72);
            this.groupPanelVersions.Name = "groupPanelVersions";
            this.groupPanelVersions.Size = new System.Drawing.Size(494, 238);
            this.groupPanelVersions.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelVersions.Style.BackColorGradientAngle = 90;
            this.groupPanelVersions.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelVersions.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVersions.Style.BorderBottomWidth = 1;
            this.groupPanelVersions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelVersions.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVersions.Style.BorderLeftWidth = 1;
            this.groupPanelVersions.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVersions.Style.BorderRightWidth = 1;
            this.groupPanelVersions.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVersions.Style.BorderTopWidth = 1;
            this.groupPanelVersions.Style.CornerDiameter = 4;
            this.groupPanelVersions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelVersions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelVersions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelVersions.TabIndex = 10;
            this.groupPanelVersions.Text = "Update Status";
            // 
            // labelXUpdateLatestVerLCD
            // 
            this.labelXUpdateLatestVerLCD.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUpdateLatestVerLCD.Location = new System.Drawing.Point(11, 75);
            this.labelXUpdateLatestVerLCD.Name = "labelXUpdateLatestVerLCD";
            this.labelXUpdateLatestVerLCD.Size = new System.Drawing.Size(437, 18);
            this.labelXUpdateLatestVerLCD.TabIndex = 15;
            this.labelXUpdateLatestVerLCD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelXUpdateCurrentVerLCD
            // 
            this.labelXUpdateCurrentVerLCD.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUpdateCurrentVerLCD.Location = new System.Drawing.Point(11, 56);
            this.labelXUpdateCurrentVerLCD.Name = "labelXUpdateCurrentVerLCD";
            this.labelXUpdateCurrentVerLCD.Size = new System.Drawing.Size(437, 20);
            this.labelXUpdateCurrentVerLCD.TabIndex = 13;
            this.labelXUpdateCurrentVerLCD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelXUpdateDetails
            // 
            this.labelXUpdateDetails.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUpdateDetails.Location = new System.Drawing.Point(10, 112);
            this.labelXUpdateDetails.Name = "labelXUpdateDetails";
            this.labelXUpdateDetails.Size = new System.Drawing.Size(437, 64);
            this.labelXUpdateDetails.TabIndex = 14;
            this.labelXUpdateDetails.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelXUpdateLatestVer
            // 
            this.labelXUpdateLatestVer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUpdateLatestVer.Location = new System.Drawing.Point(10, 20);
            this.labelXUpdateLatestVer.Name = "labelXUpdateLatestVer";
            this.labelXUpdateLatestVer.Size = new System.Drawing.Size(437, 18);
            this.labelXUpdateLatestVer.TabIndex = 13;
            this.labelXUpdateLatestVer.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelXUpdateCurrentVer
            // 
            this.labelXUpdateCurrentVer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUpdateCurrentVer.Location = new System.Drawing.Point(10, 1);
            this.labelXUpdateCurrentVer.Name = "labelXUpdateCurrentVer";
            this.labelXUpdateCurrentVer.Size = new System.Drawing.Size(437, 20);
            this.labelXUpdateCurrentVer.TabIndex = 12;
            this.labelXUpdateCurrentVer.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.panelExUpdateTitle);
            this.panelEx1.Controls.Add(this.buttonXUpdateXRn);
            this.panelEx1.Controls.Add(this.groupPanelVersions);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(547, 399);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 11;
            // 
            // panelExUpdateTitle
            // 
            this.panelExUpdateTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExUpdateTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExUpdateTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExUpdateTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelExUpdateTitle.Location = new System.Drawing.Point(0, 0);
            this.panelExUpdateTitle.Margin = new System.Windows.Forms.Padding(100, 0, 0, 0);
            this.panelExUpdateTitle.Name = "panelExUpdateTitle";
            this.panelExUpdateTitle.Size = new System.Drawing.Size(547, 48);
            this.panelExUpdateTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExUpdateTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExUpdateTitle.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.TopLeft;
            this.panelExUpdateTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExUpdateTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExUpdateTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExUpdateTitle.Style.GradientAngle = 90;
            this.panelExUpdateTitle.TabIndex = 12;
            this.panelExUpdateTitle.Text = "Update Details";
            // 
            // buttonXUpdateXRn
            // 
            this.buttonXUpdateXRn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUpdateXRn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonXUpdateXRn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXUpdateXRn.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXUpdateXRn.Location = new System.Drawing.Point(198, 334);
            this.buttonXUpdateXRn.Name = "buttonXUpdateXRn";
            this.buttonXUpdateXRn.Size = new System.Drawing.Size(167, 53);
            this.buttonXUpdateXRn.TabIndex = 11;
            this.buttonXUpdateXRn.Text = "Update";
            this.buttonXUpdateXRn.Click += new System.EventHandler(this.buttonXUpdateXRn_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // backgroundWorkerGetUpdate
            // 
            this.backgroundWorkerGetUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetUpdate_DoWork);
            this.backgroundWorkerGetUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetUpdate_RunWorkerCompleted);
            // 
            // timerCheckVersion
            // 
            this.timerCheckVersion.Interval = 3000;
            this.timerCheckVersion.Tick += new System.EventHandler(this.timerCheckVersion_Tick);
            // 
            // CtrlUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlUpdate";
            this.Size = new System.Drawing.Size(547, 399);
            this.Load += new System.EventHandler(this.CtrlUpdate_Load);
            this.groupPanelVersions.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
