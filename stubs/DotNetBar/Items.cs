// Stand-in for DevComponents DotNetBar, a commercial WinForms control library that no registry
// serves here. The side item panel and its items: each item is shown by a WinForms control that
// the panel stacks in order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An item of an ItemPanel, shown by ItemControl.
    /// </summary>
    public abstract class BaseItem : Component
    {
        public event EventHandler Click;
        public string Name;

        public abstract Control ItemControl { get; }

        public string Text
        {
            get { return ItemControl.Text; }
            set { ItemControl.Text = value; }
        }

        public bool Visible
        {
            get { return ItemControl.Visible; }
            set { ItemControl.Visible = value; }
        }

        public bool Enabled
        {
            get { return ItemControl.Enabled; }
            set { ItemControl.Enabled = value; }
        }

        public void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// A button that stays pressed while Checked.
    /// </summary>
    public class ButtonItem : BaseItem
    {
        private CheckBox myButton = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Height = 30 };
        public eButtonStyle ButtonStyle;
        public int ImagePaddingHorizontal;

        public ButtonItem()
        {
            myButton.Click += delegate { RaiseClick(); };
        }

        public override Control ItemControl
        {
            get { return myButton; }
        }

        public Image Image
        {
            get { return myButton.Image; }
            set { myButton.Image = value; }
        }

        public bool Checked
        {
            get { return myButton.Checked; }
            set { myButton.Checked = value; }
        }
    }

    /// <summary>
    /// A drop-down list. Click is raised when the selection changes.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        private ComboBox myComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public string WatermarkText;

        public ComboBoxItem()
        {
            myComboBox.SelectedIndexChanged += delegate { RaiseClick(); };
        }

        public override Control ItemControl
        {
            get { return myComboBox; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return myComboBox.Items; }
        }

        public int SelectedIndex
        {
            get { return myComboBox.SelectedIndex; }
            set { myComboBox.SelectedIndex = value; }
        }

        public int DropDownHeight
        {
            get { return myComboBox.DropDownHeight; }
            set { myComboBox.DropDownHeight = value; }
        }

        public int ItemHeight
        {
            get { return myComboBox.ItemHeight; }
            set { myComboBox.ItemHeight = value; }
        }
    }

    public class SubItemsCollection
    {
        private List<BaseItem> myItems = new List<BaseItem>();
        private ItemPanel myPanel;

        public SubItemsCollection(ItemPanel panel)
        {
            myPanel = panel;
        }

        public int Count
        {
            get { return myItems.Count; }
        }

        public BaseItem this[int nIndex]
        {
            get { return myItems[nIndex]; }
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                myItems.Add(item);
                item.ItemControl.Margin = new Padding(2);
                myPanel.Controls.Add(item.ItemControl);
            }
            myPanel.PerformLayout();
        }
    }

    /// <summary>
    /// Stacks its items' controls, each as wide as the panel.
    /// </summary>
    public class ItemPanel : FlowLayoutPanel
    {
        public readonly ElementStyle BackgroundStyle = new ElementStyle();
        public readonly SubItemsCollection Items;
        public string LicenseKey;

        public ItemPanel()
        {
            Items = new SubItemsCollection(this);
            WrapContents = false;
        }

        public eOrientation LayoutOrientation
        {
            get { return FlowDirection == FlowDirection.TopDown ? eOrientation.Vertical : eOrientation.Horizontal; }
            set { FlowDirection = value == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (Control myControl in Controls)
            {
                myControl.Width = ClientSize.Width - myControl.Margin.Horizontal;
            }
            base.OnLayout(e);
        }
    }
}
