namespace JalriVo
{
    partial class CtrlLogging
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlLogging));
            this.listViewLogViewer = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTimeDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMsg = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewLogViewer
            // 
            this.listViewLogViewer.Border.Class = "ListViewBorder";
            this.listViewLogViewer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderType,
            this.columnHeaderTimeDate,
            this.columnHeaderMsg});
            this.listViewLogViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLogViewer.FullRowSelect = true;
            this.listViewLogViewer.Location = new System.Drawing.Point(0, 0);
            this.listViewLogViewer.MultiSelect = false;
            this.listViewLogViewer.Name = "listViewLogViewer";
            this.listViewLogViewer.Size = new System.Drawing.Size(547, 398);
            this.listViewLogViewer.SmallImageList = this.imageList1;
            this.listViewLogViewer.TabIndex = 0;
            this.listViewLogViewer.UseCompatibleStateImageBehavior = false;
            this.listViewLogViewer.View = System.Windows.Forms.View.Details;
            this.listViewLogViewer.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewLogViewer_ColumnClick);
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            // 
            // columnHeaderTimeDate
            // 
            this.columnHeaderTimeDate.Text = "Time/Date";
            this.columnHeaderTimeDate.Width = 112;
            // 
            // columnHeaderMsg
            // 
            this.columnHeaderMsg.Text = "Message";
            this.columnHeaderMsg.Width = 344;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Error.png");
            this.imageList1.Images.SetKeyName(1, "Information.png");
            this.imageList1.Images.SetKeyName(2, "Job.png");
            this.imageList1.Images.SetKeyName(3, "Warning.png");
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.listViewLogViewer);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(547, 398);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // CtrlLogging
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx2);
            this.Name = "CtrlLogging";
            this.Size = new System.Drawing.Size(547, 398);
            this.Load += new System.EventHandler(this.CtrlLogging_Load);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ListViewEx listViewLogViewer;
        private System.Windows.Forms.ColumnHeader columnHeaderTimeDate;
        private System.Windows.Forms.ColumnHeader columnHeaderMsg;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
