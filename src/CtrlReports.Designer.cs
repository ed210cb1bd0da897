namespace JalriVo
{
    partial class CtrlReports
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
            this.buttonXGenReport = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonXDelete = new DevComponents.DotNetBar.ButtonX();
            this.buttonXEmail = new DevComponents.DotNetBar.ButtonX();
            this.listViewExReports = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderReport = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonXGenReport);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.buttonXDelete);
            this.panelEx1.Controls.Add(this.buttonXEmail);
            this.panelEx1.Controls.Add(this.listViewExReports);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(547, 398);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // buttonXGenReport
            // 
            this.buttonXGenReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXGenReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXGenReport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXGenReport.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXGenReport.Location = new System.Drawing.Point(107, 248);
            this.buttonXGenReport.Name = "buttonXGenReport";
            this.buttonXGenReport.Size = new System.Drawing.Size(333, 62);
            this.buttonXGenReport.TabIndex = 4;
            this.buttonXGenReport.Text = "Generate Report!";
            this.buttonXGenReport.Click += new System.EventHandler(this.buttonXGenReport_Click);
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(21, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(393, 31);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Reports on Server";
            // 
            // buttonXDelete
            // 
            this.buttonXDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXDelete.Location = new System.Drawing.Point(122, 175);
            this.buttonXDelete.Name = "buttonXDelete";
            this.buttonXDelete.Size = new System.Drawing.Size(82, 32);
            this.buttonXDelete.TabIndex = 2;
            this.buttonXDelete.Text = "Delete";
            this.buttonXDelete.Click += new System.EventHandler(this.buttonXDelete_Click);
            // 
            // buttonXEmail
            // 
            this.buttonXEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXEmail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXEmail.Location = new System.Drawing.Point(34, 175);
            this.buttonXEmail.Name = "buttonXEmail";
            this.buttonXEmail.Size = new System.Drawing.Size(82, 32);
            this.buttonXEmail.TabIndex = 1;
            this.buttonXEmail.Text = "Email";
            this.buttonXEmail.Click += new System.EventHandler(this.buttonXEmail_Click);
            // 
            // listViewExReports
            // 
            this.listViewExReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewExReports.Border.Class = "ListViewBorder";
            this.listViewExReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderReport,
            this.columnHeaderDateTime});
            this.listViewExReports.Location = new System.Drawing.Point(34, 41);
            this.listViewExReports.MultiSelect = false;
            this.listViewExReports.Name = "listViewExReports";
            this.listViewExReports.Size = new System.Drawing.Size(482, 128);
            this.listViewExReports.TabIndex = 0;
            this.listViewExReports.UseCompatibleStateImageBehavior = false;
            this.listViewExReports.View = System.Windows.Forms.View.Details;
            this.listViewExReports.SelectedIndexChanged += new System.EventHandler(this.listViewExReports_SelectedIndexChanged);
            // 
            // columnHeaderReport
            // 
            this.columnHeaderReport.Text = "Report";
            this.columnHeaderReport.Width = 305;
            // 
            // columnHeaderDateTime
            // 
            this.columnHeaderDateTime.Text = "Date\\Time";
            this.columnHeaderDateTime.Width = 143;
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
            // 
            // CtrlReports
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlReports";
            this.Size = new System.Drawing.Size(547, 398);
            this.Load += new System.EventHandler(this.CtrlReports_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonXDelete;
        private DevComponents.DotNetBar.ButtonX buttonXEmail;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewExReports;
        private DevComponents.DotNetBar.ButtonX buttonXGenReport;
        private System.Windows.Forms.ColumnHeader columnHeaderReport;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
    }
}
