namespace JalriVo
{
    partial class CtrlSavedJobs
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelXMax = new DevComponents.DotNetBar.LabelX();
            this.labelXMin = new DevComponents.DotNetBar.LabelX();
            this.labelXJobSpace = new DevComponents.DotNetBar.LabelX();
            this.slider1 = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelArchivedJobs = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.buttonDelete = new DevComponents.DotNetBar.ButtonX();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderJobName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFrom = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDesc = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            this.groupPanelSettings.SuspendLayout();
            this.groupPanelArchivedJobs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.groupPanelSettings);
            this.panelEx1.Controls.Add(this.groupPanelArchivedJobs);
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
            this.panelEx1.TabIndex = 1;
            // 
            // groupPanelSettings
            // 
            this.groupPanelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSettings.Controls.Add(this.labelXMax);
            this.groupPanelSettings.Controls.Add(this.labelXMin);
            this.groupPanelSettings.Controls.Add(this.labelXJobSpace);
            this.groupPanelSettings.Controls.Add(this.slider1);
            this.groupPanelSettings.DrawTitleBox = false;
            this.groupPanelSettings.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanelSettings.Location = new System.Drawing.Point(6, 277);
            this.groupPanelSettings.Name = "groupPanelSettings";
            this.groupPanelSettings.Size = new System.Drawing.Size(536, 109);
            this.groupPanelSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelSettings.Style.BackColorGradientAngle = 90;
            this.groupPanelSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSettings.Style.BorderBottomWidth = 1;
            this.groupPanelSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSettings.Style.BorderLeftWidth = 1;
            this.groupPanelSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSettings.Style.BorderRightWidth = 1;
            this.groupPanelSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSettings.Style.BorderTopWidth = 1;
            this.groupPanelSettings.Style.CornerDiameter = 4;
            this.groupPanelSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelSettings.TabIndex = 10;
            this.groupPanelSettings.Text = "Archived Job Settings";
            // 
            // labelXMax
            // 
            this.labelXMax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMax.Location = new System.Drawing.Point(254, 3);
            this.labelXMax.Name = "labelXMax";
            this.labelXMax.Size = new System.Drawing.Size(49, 29);
            this.labelXMax.TabIndex = 3;
            this.labelXMax.Text = "Job Space";
            // 
            // labelXMin
            // 
            this.labelXMin.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMin.Location = new System.Drawing.Point(108, 3);
            this.labelXMin.Name = "labelXMin";
            this.labelXMin.Size = new System.Drawing.Size(49, 29);
            this.labelXMin.TabIndex = 2;
            this.labelXMin.Text = "Job Space";
            // 
            // labelXJobSpace
            // 
            this.labelXJobSpace.AutoSize = true;
            this.labelXJobSpace.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXJobSpace.Location = new System.Drawing.Point(2, 16);
            this.labelXJobSpace.Name = "labelXJobSpace";
            this.labelXJobSpace.Size = new System.Drawing.Size(68, 16);
            this.labelXJobSpace.TabIndex = 1;
            this.labelXJobSpace.Text = "Job Space";
            this.labelXJobSpace.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // slider1
            // 
            this.slider1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slider1.LabelVisible = false;
            this.slider1.LabelWidth = 100;
            this.slider1.Location = new System.Drawing.Point(120, 22);
            this.slider1.Name = "slider1";
            this.slider1.Size = new System.Drawing.Size(165, 35);
            this.slider1.TabIndex = 0;
            this.slider1.Value = 0;
            this.slider1.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // groupPanelArchivedJobs
            // 
            this.groupPanelArchivedJobs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelArchivedJobs.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelArchivedJobs.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelArchivedJobs.Controls.Add(this.progressBarX1);
            this.groupPanelArchivedJobs.Controls.Add(this.buttonDelete);
            this.groupPanelArchivedJobs.Controls.Add(this.listView1);
            this.groupPanelArchivedJobs.DrawTitleBox = false;
            this.groupPanelArchivedJobs.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanelArchivedJobs.Location = new System.Drawing.Point(6, 3);
            this.groupPanelArchivedJobs.Name = "groupPanelArchivedJobs";
            this.groupPanelArchivedJobs.Size = new System.Drawing.Size(536, 225);
            this.groupPanelArchivedJobs.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelArchivedJobs.Style.BackColorGradientAngle = 90;
            this.groupPanelArchivedJobs.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelArchivedJobs.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelArchivedJobs.Style.BorderBottomWidth = 1;
            this.groupPanelArchivedJobs.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelArchivedJobs.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelArchivedJobs.Style.BorderLeftWidth = 1;
            this.groupPanelArchivedJobs.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelArchivedJobs.Style.BorderRightWidth = 1;
            this.groupPanelArchivedJobs.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelArchivedJobs.Style.BorderTopWidth = 1;
            this.groupPanelArchivedJobs.Style.CornerDiameter = 4;
            this.groupPanelArchivedJobs.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelArchivedJobs.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelArchivedJobs.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelArchivedJobs.TabIndex = 1;
            this.groupPanelArchivedJobs.Text = "Archived Jobs";
            // 
            // progressBarX1
            // 
            this.progressBarX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarX1.Location = new System.Drawing.Point(300, 171);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(227, 23);
            this.progressBarX1.TabIndex = 10;
            this.progressBarX1.TextVisible = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonDelete.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete.Location = new System.Drawing.Point(3, 167);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(52, 29);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Border.Class = "ListViewBorder";
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderJobName,
            this.columnHeaderFrom,
            this.columnHeaderDesc,
            this.columnHeaderSize});
            this.listView1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(2, 3);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(525, 162);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeaderJobName
            // 
            this.columnHeaderJobName.Text = "Job";
            this.columnHeaderJobName.Width = 74;
            // 
            // columnHeaderFrom
            // 
            this.columnHeaderFrom.Text = "From";
            this.columnHeaderFrom.Width = 83;
            // 
            // columnHeaderDesc
            // 
            this.columnHeaderDesc.Text = "Description";
            this.columnHeaderDesc.Width = 249;
            // 
            // columnHeaderSize
            // 
            this.columnHeaderSize.Text = "Size";
            this.columnHeaderSize.Width = 88;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            // 
            // CtrlSavedJobs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlSavedJobs";
            this.Size = new System.Drawing.Size(547, 398);
            this.Load += new System.EventHandler(this.CtrlSavedJobs_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanelSettings.ResumeLayout(false);
            this.groupPanelSettings.PerformLayout();
            this.groupPanelArchivedJobs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelArchivedJobs;
        private DevComponents.DotNetBar.ButtonX buttonDelete;
        private System.Windows.Forms.ColumnHeader columnHeaderJobName;
        private System.Windows.Forms.ColumnHeader columnHeaderFrom;
        private System.Windows.Forms.ColumnHeader columnHeaderDesc;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSettings;
        private DevComponents.DotNetBar.Controls.Slider slider1;
        private DevComponents.DotNetBar.LabelX labelXJobSpace;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX labelXMax;
        private DevComponents.DotNetBar.LabelX labelXMin;
    }
}
