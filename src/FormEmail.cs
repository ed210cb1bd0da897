/*
 * Dialog that collects a sender, a recipient and a description for a report mail; the caller reads
 * sFrom, sTo and sDesc after ShowDialog. The OK button's DialogResult closes the form after its
 * Click handler copies the fields. After Cancel the fields keep their earlier values, which are
 * empty strings on a new form.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace JalriVo
{
    /// <summary>
    /// Asks for the sender, the recipient and a description of the report to mail.
    /// </summary>
    public class FormEmail : DevComponents.DotNetBar.Office2007Form
    {
        public string sFrom;
        public string sTo;
        public string sDesc;

        public FormEmail()
        {
            InitializeComponent();
            sFrom = "";
            sTo = "";
            sDesc = "";
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelXFrom = new DevComponents.DotNetBar.LabelX();
            this.textBoxXFrom = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXTo = new DevComponents.DotNetBar.LabelX();
            this.textBoxXTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXDesc = new DevComponents.DotNetBar.LabelX();
            this.textBoxXDesc = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelXFrom
            // 
            this.labelXFrom.Location = new System.Drawing.Point(12, 12);
            this.labelXFrom.Name = "labelXFrom";
            this.labelXFrom.Size = new System.Drawing.Size(90, 23);
            this.labelXFrom.Text = "From";
            // 
            // textBoxXFrom
            // 
            this.textBoxXFrom.Border.Class = "TextBoxBorder";
            this.textBoxXFrom.Location = new System.Drawing.Point(108, 12);
            this.textBoxXFrom.Name = "textBoxXFrom";
            this.textBoxXFrom.Size = new System.Drawing.Size(260, 20);
            this.textBoxXFrom.TabIndex = 0;
            // 
            // labelXTo
            // 
            this.labelXTo.Location = new System.Drawing.Point(12, 42);
            this.labelXTo.Name = "labelXTo";
            this.labelXTo.Size = new System.Drawing.Size(90, 23);
            this.labelXTo.Text = "To";
            // 
            // textBoxXTo
            // 
            this.textBoxXTo.Border.Class = "TextBoxBorder";
            this.textBoxXTo.Location = new System.Drawing.Point(108, 42);
            this.textBoxXTo.Name = "textBoxXTo";
            this.textBoxXTo.Size = new System.Drawing.Size(260, 20);
            this.textBoxXTo.TabIndex = 1;
            // 
            // labelXDesc
            // 
            this.labelXDesc.Location = new System.Drawing.Point(12, 72);
            this.labelXDesc.Name = "labelXDesc";
            this.labelXDesc.Size = new System.Drawing.Size(90, 23);
            this.labelXDesc.Text = "Description";
            // 
            // textBoxXDesc
            // 
            this.textBoxXDesc.Border.Class = "TextBoxBorder";
            this.textBoxXDesc.Location = new System.Drawing.Point(108, 72);
            this.textBoxXDesc.Multiline = true;
            this.textBoxXDesc.Name = "textBoxXDesc";
            this.textBoxXDesc.Size = new System.Drawing.Size(260, 90);
            this.textBoxXDesc.TabIndex = 2;
            // 
            // buttonXOK
            // 
            this.buttonXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonXOK.Location = new System.Drawing.Point(178, 175);
            this.buttonXOK.Name = "buttonXOK";
            this.buttonXOK.Size = new System.Drawing.Size(90, 28);
            this.buttonXOK.TabIndex = 3;
            this.buttonXOK.Text = "OK";
            this.buttonXOK.Click += new System.EventHandler(this.buttonXOK_Click);
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXCancel.Location = new System.Drawing.Point(278, 175);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonXCancel.TabIndex = 4;
            this.buttonXCancel.Text = "Cancel";
            // 
            // FormEmail
            // 
            this.CancelButton = this.buttonXCancel;
            this.ClientSize = new System.Drawing.Size(384, 215);
            this.Controls.Add(this.labelXFrom);
            this.Controls.Add(this.textBoxXFrom);
            this.Controls.Add(this.labelXTo);
            this.Controls.Add(this.textBoxXTo);
            this.Controls.Add(this.labelXDesc);
            this.Controls.Add(this.textBoxXDesc);
            this.Controls.Add(this.buttonXOK);
            this.Controls.Add(this.buttonXCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Report";
            this.ResumeLayout(false);
        }

        #endregion

        private void buttonXOK_Click(object sender, EventArgs e)
        {
            // Addresses are trimmed, and empty fields are accepted.
            sFrom = textBoxXFrom.Text.Trim();
            sTo = textBoxXTo.Text.Trim();
            // Kept exactly as typed, including line breaks, since the box is multiline.
            sDesc = textBoxXDesc.Text;
        }

        private LabelX labelXFrom;
        private TextBoxX textBoxXFrom;
        private LabelX labelXTo;
        private TextBoxX textBoxXTo;
        private LabelX labelXDesc;
        private TextBoxX textBoxXDesc;
        private ButtonX buttonXOK;
        private ButtonX buttonXCancel;
    }
}
