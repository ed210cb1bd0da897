namespace JalriVo
{
    partial class CtrlActivate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlActivate));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pictureBoxEnableManual = new System.Windows.Forms.PictureBox();
            this.linkLabelBuyNow = new System.Windows.Forms.LinkLabel();
            this.labelTrialDaysNumber = new DevComponents.DotNetBar.LabelX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelXInstallationID = new DevComponents.DotNetBar.LabelX();
            this.textBoxInstallationID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXDeActivate = new DevComponents.DotNetBar.ButtonX();
            this.labelXLicenseStatus = new DevComponents.DotNetBar.LabelX();
            this.labelXLicenseNumber = new DevComponents.DotNetBar.LabelX();
            this.buttonXActivate = new DevComponents.DotNetBar.ButtonX();
            this.textBoxLicenseNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pictureBoxCloseManual = new System.Windows.Forms.PictureBox();
            this.labelXUnlockCode = new DevComponents.DotNetBar.LabelX();
            this.buttonXUnlock = new DevComponents.DotNetBar.ButtonX();
            this.labelXPanel2Message = new DevComponents.DotNetBar.LabelX();
            this.textBoxXUnlockCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.backgroundWorkerActivate = new System.ComponentModel.BackgroundWorker();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnableManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseManual)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(547, 430);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.pictureBoxEnableManual);
            this.groupPanel1.Controls.Add(this.linkLabelBuyNow);
            this.groupPanel1.Controls.Add(this.labelTrialDaysNumber);
            this.groupPanel1.Controls.Add(this.pictureBox1);
            this.groupPanel1.Controls.Add(this.labelXInstallationID);
            this.groupPanel1.Controls.Add(this.textBoxInstallationID);
            this.groupPanel1.Controls.Add(this.buttonXDeActivate);
            this.groupPanel1.Controls.Add(this.labelXLicenseStatus);
            this.groupPanel1.Controls.Add(this.labelXLicenseNumber);
            this.groupPanel1.Controls.Add(this.buttonXActivate);
            this.groupPanel1.Controls.Add(this.textBoxLicenseNumber);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanel1.Location = new System.Drawing.Point(12, 14);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(523, 185);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Activation Status";
            // 
            // pictureBoxEnableManual
            // 
            this.pictureBoxEnableManual.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEnableManual.Image")));
            this.pictureBoxEnableManual.Location = new System.Drawing.Point(498, 138);
            this.pictureBoxEnableManual.Name = "pictureBoxEnableManual";
            this.pictureBoxEnableManual.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxEnableManual.TabIndex = 12;
            this.pictureBoxEnableManual.TabStop = false;
            this.pictureBoxEnableManual.Click += new System.EventHandler(this.pictureBoxEnableManual_Click);
            // 
            // linkLabelBuyNow
            // 
            this.linkLabelBuyNow.AutoSize = true;
            this.linkLabelBuyNow.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuyNow.Location = new System.Drawing.Point(427, 49);
            this.linkLabelBuyNow.Name = "linkLabelBuyNow";
            this.linkLabelBuyNow.Size = new System.Drawing.Size(71, 16);
            this.linkLabelBuyNow.TabIndex = 10;
            this.linkLabelBuyNow.TabStop = true;
            this.linkLabelBuyNow.Text = "BUY NOW";
            this.linkLabelBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuyNow_LinkClicked);
            // 
            // labelTrialDaysNumber
            // 
            this.labelTrialDaysNumber.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrialDaysNumber.Location = new System.Drawing.Point(245, 13);
            this.labelTrialDaysNumber.Name = "labelTrialDaysNumber";
            this.labelTrialDaysNumber.Size = new System.Drawing.Size(146, 26);
            this.labelTrialDaysNumber.TabIndex = 9;
            this.labelTrialDaysNumber.Text = "30";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(17, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // labelXInstallationID
            // 
            this.labelXInstallationID.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXInstallationID.Location = new System.Drawing.Point(72, 71);
            this.labelXInstallationID.Name = "labelXInstallationID";
            this.labelXInstallationID.Size = new System.Drawing.Size(153, 23);
            this.labelXInstallationID.TabIndex = 7;
            this.labelXInstallationID.Text = "Installation ID";
            this.labelXInstallationID.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxInstallationID
            // 
            // 
            // 
            // 
            this.textBoxInstallationID.Border.Class = "TextBoxBorder";
            this.textBoxInstallationID.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInstallationID.Location = new System.Drawing.Point(245, 71);
            this.textBoxInstallationID.Name = "textBoxInstallationID";
            this.textBoxInstallationID.ReadOnly = true;
            this.textBoxInstallationID.Size = new System.Drawing.Size(157, 23);
            this.textBoxInstallationID.TabIndex = 6;
            this.textBoxInstallationID.WordWrap = false;
            // 
            // buttonXDeActivate
            // 
            this.buttonXDeActivate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDeActivate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDeActivate.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXDeActivate.Location = new System.Drawing.Point(213, 110);
            this.buttonXDeActivate.Name = "buttonXDeActivate";
            this.buttonXDeActivate.Size = new System.Drawing.Size(90, 28);
            this.buttonXDeActivate.TabIndex = 1;
            this.buttonXDeActivate.Text = "DE-ACTIVATE";
            this.buttonXDeActivate.Click += new System.EventHandler(this.buttonXDeActivate_Click);
            // 
            // labelXLicenseStatus
            // 
            this.labelXLicenseStatus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLicenseStatus.Location = new System.Drawing.Point(72, 13);
            this.labelXLicenseStatus.Name = "labelXLicenseStatus";
            this.labelXLicenseStatus.Size = new System.Drawing.Size(167, 26);
            this.labelXLicenseStatus.TabIndex = 4;
            this.labelXLicenseStatus.Text = "Trial Days Remaining:";
            // 
            // labelXLicenseNumber
            // 
            this.labelXLicenseNumber.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLicenseNumber.Location = new System.Drawing.Point(72, 42);
            this.labelXLicenseNumber.Name = "labelXLicenseNumber";
            this.labelXLicenseNumber.Size = new System.Drawing.Size(153, 26);
            this.labelXLicenseNumber.TabIndex = 2;
            this.labelXLicenseNumber.Text = "License Number";
            this.labelXLicenseNumber.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXActivate
            // 
            this.buttonXActivate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXActivate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXActivate.Location = new System.Drawing.Point(208, 110);
            this.buttonXActivate.Name = "buttonXActivate";
            this.buttonXActivate.Size = new System.Drawing.Size(100, 28);
            this.buttonXActivate.TabIndex = 1;
            this.buttonXActivate.Text = "ACTIVATE";
            this.buttonXActivate.Click += new System.EventHandler(this.buttonXActivate_Click);
            // 
            // textBoxLicenseNumber
            // 
            // 
            // 
            // 
            this.textBoxLicenseNumber.Border.Class = "TextBoxBorder";
            this.textBoxLicenseNumber.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLicenseNumber.Location = new System.Drawing.Point(245, 42);
            this.textBoxLicenseNumber.MaxLength = 20;
            this.textBoxLicenseNumber.Name = "textBoxLicenseNumber";
            this.textBoxLicenseNumber.Size = new System.Drawing.Size(157, 23);
            this.textBoxLicenseNumber.TabIndex = 0;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.pictureBoxCloseManual);
            this.groupPanel2.Controls.Add(this.labelXUnlockCode);
            this.groupPanel2.Controls.Add(this.buttonXUnlock);
            this.groupPanel2.Controls.Add(this.labelXPanel2Message);
            this.groupPanel2.Controls.Add(this.textBoxXUnlockCode);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanel2.Location = new System.Drawing.Point(12, 224);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(523, 164);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 22;
            this.groupPanel2.Text = "Unlock";
            // 
            // pictureBoxCloseManual
            // 
            this.pictureBoxCloseManual.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCloseManual.Image")));
            this.pictureBoxCloseManual.Location = new System.Drawing.Point(498, 3);
            this.pictureBoxCloseManual.Name = "pictureBoxCloseManual";
            this.pictureBoxCloseManual.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCloseManual.TabIndex = 11;
            this.pictureBoxCloseManual.TabStop = false;
            this.pictureBoxCloseManual.Click += new System.EventHandler(this.pictureBoxCloseManual_Click);
            // 
            // labelXUnlockCode
            // 
            this.labelXUnlockCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXUnlockCode.Location = new System.Drawing.Point(59, 63);
            this.labelXUnlockCode.Name = "labelXUnlockCode";
            this.labelXUnlockCode.Size = new System.Drawing.Size(166, 23);
            this.labelXUnlockCode.TabIndex = 10;
            this.labelXUnlockCode.Text = "Unlock Code";
            this.labelXUnlockCode.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonXUnlock
            // 
            this.buttonXUnlock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUnlock.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXUnlock.Location = new System.Drawing.Point(208, 106);
            this.buttonXUnlock.Name = "buttonXUnlock";
            this.buttonXUnlock.Size = new System.Drawing.Size(100, 28);
            this.buttonXUnlock.TabIndex = 2;
            this.buttonXUnlock.Text = "UNLOCK";
            this.buttonXUnlock.Click += new System.EventHandler(this.buttonXUnlock_Click);
            // 
            // labelXPanel2Message
            // 
            this.labelXPanel2Message.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXPanel2Message.Location = new System.Drawing.Point(17, 16);
            this.labelXPanel2Message.Name = "labelXPanel2Message";
            this.labelXPanel2Message.Size = new System.Drawing.Size(460, 41);
            this.labelXPanel2Message.TabIndex = 8;
            this.labelXPanel2Message.Text = "Enter Unlock Code";
            this.labelXPanel2Message.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXPanel2Message.WordWrap = true;
            this.labelXPanel2Message.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXPanel2Message_MarkupLinkClick);
            // 
            // textBoxXUnlockCode
            // 
            // 
            // 
            // 
            this.textBoxXUnlockCode.Border.Class = "TextBoxBorder";
            this.textBoxXUnlockCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXUnlockCode.Location = new System.Drawing.Point(245, 63);
            this.textBoxXUnlockCode.MaxLength = 15;
            this.textBoxXUnlockCode.Name = "textBoxXUnlockCode";
            this.textBoxXUnlockCode.Size = new System.Drawing.Size(157, 23);
            this.textBoxXUnlockCode.TabIndex = 9;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // backgroundWorkerActivate
            // 
            this.backgroundWorkerActivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerActivate_DoWork);
            this.backgroundWorkerActivate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerActivate_RunWorkerCompleted);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Trial.png");
            this.imageList1.Images.SetKeyName(1, "Activated.png");
            this.imageList1.Images.SetKeyName(2, "NotActivated.png");
            this.imageList1.Images.SetKeyName(3, "NotActivated.png");
            this.imageList1.Images.SetKeyName(4, "Progress.png");
            this.imageList1.Images.SetKeyName(5, "Progress.png");
            // 
            // CtrlActivate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlActivate";
            this.Size = new System.Drawing.Size(547, 430);
            this.Load += new System.EventHandler(this.CtrlActivate_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnableManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseManual)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX buttonXActivate;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLicenseNumber;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonX buttonXDeActivate;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelXLicenseStatus;
        private DevComponents.DotNetBar.LabelX labelXLicenseNumber;
        private DevComponents.DotNetBar.LabelX labelXInstallationID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxInstallationID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXUnlockCode;
        private DevComponents.DotNetBar.LabelX labelXPanel2Message;
        private DevComponents.DotNetBar.ButtonX buttonXUnlock;
        private DevComponents.DotNetBar.LabelX labelXUnlockCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX labelTrialDaysNumber;
        private System.ComponentModel.BackgroundWorker backgroundWorkerActivate;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel linkLabelBuyNow;
        private System.Windows.Forms.PictureBox pictureBoxCloseManual;
        private System.Windows.Forms.PictureBox pictureBoxEnableManual;

    }
}
