using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace JalriVo
{
    /// <summary>
    /// Shown while the server installs an update. Closing only hides it, so the one instance
    /// CtrlUpdate keeps can be shown again for the next update.
    /// </summary>
    public class FormUpdateProcessing : DevComponents.DotNetBar.Office2007Form
    {
        public FormUpdateProcessing(string sLine1, string sLine2)
        {
            InitializeComponent();
            labelXLine1.Text = sLine1;
            labelXLine2.Text = sLine2;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelXLine1 = new DevComponents.DotNetBar.LabelX();
            this.labelXLine2 = new DevComponents.DotNetBar.LabelX();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelXLine1
            // 
            this.labelXLine1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLine1.Location = new System.Drawing.Point(12, 12);
            this.labelXLine1.Name = "labelXLine1";
            this.labelXLine1.Size = new System.Drawing.Size(360, 23);
            // 
            // labelXLine2
            // 
            this.labelXLine2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLine2.Location = new System.Drawing.Point(12, 40);
            this.labelXLine2.Name = "labelXLine2";
            this.labelXLine2.Size = new System.Drawing.Size(360, 40);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 88);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 20);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FormUpdateProcessing
            // 
            this.ClientSize = new System.Drawing.Size(384, 120);
            this.ControlBox = false;
            this.Controls.Add(this.labelXLine1);
            this.Controls.Add(this.labelXLine2);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUpdateProcessing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private LabelX labelXLine1;
        private LabelX labelXLine2;
        private ProgressBar progressBar1;
    }
}
