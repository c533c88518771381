// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite, not served): the check button (a button
// that stays pressed) and the list box item drawing of a combo box, as 026's dictionaries and look-up
// managers call them.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A button that toggles Checked on each click and tells of the change.</summary>
    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? System.Windows.Forms.FlatStyle.Flat : System.Windows.Forms.FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>An item of a list about to be drawn: its handlers may change its appearance.</summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(object item, int index, Rectangle bounds, AppearanceObject appearance)
        {
            Item = item;
            Index = index;
            Bounds = bounds;
            Appearance = appearance ?? new AppearanceObject();
        }

        public object Item { get; private set; }
        public int Index { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ShowDropDown
    {
        SingleClick,
        DoubleClick,
        Never
    }

    public partial class ComboBoxItemCollection
    {
        public void AddRange(System.Collections.ICollection range) { foreach (object o in range) Add(o); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
        public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();
        public bool AutoComplete { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public DevExpress.XtraEditors.Controls.ShowDropDown ShowDropDown { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class ListBoxControl
    {
        public int ItemCount { get { return Items.Count; } }
    }

    public partial class SplitContainerControl
    {
        /// <summary>True: the panels stand side by side.</summary>
        public bool Horizontal
        {
            get { return Orientation == System.Windows.Forms.Orientation.Vertical; }
            set { Orientation = value ? System.Windows.Forms.Orientation.Vertical : System.Windows.Forms.Orientation.Horizontal; }
        }
    }

    /// <summary>The drop-down of a combo box: opening asks QueryPopUp, then tells Popup; items are drawn
    /// through DrawItem; the items are shown through the display format.</summary>
    public partial class ComboBoxEdit
    {
        private readonly System.Windows.Forms.ToolTip comboToolTip = new System.Windows.Forms.ToolTip();
        private string toolTipText;
        private bool comboHooked;

        private System.ComponentModel.CancelEventHandler queryPopUp;
        private EventHandler popup;
        private EventHandler selectedIndexChanged;
        private ListBoxDrawItemEventHandler drawItem;

        public event System.ComponentModel.CancelEventHandler QueryPopUp { add { HookCombo(); queryPopUp += value; } remove { queryPopUp -= value; } }
        public event EventHandler Popup { add { HookCombo(); popup += value; } remove { popup -= value; } }
        public event EventHandler SelectedIndexChanged { add { HookCombo(); selectedIndexChanged += value; } remove { selectedIndexChanged -= value; } }

        public event ListBoxDrawItemEventHandler DrawItem
        {
            add { HookCombo(); drawItem += value; comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; }
        }

        public bool ShowToolTips { get; set; } = true;

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; comboToolTip.SetToolTip(comboBox, ShowToolTips ? value : null); }
        }

        public bool IsPopupOpen { get { return comboBox.DroppedDown; } }

        public void ShowPopup()
        {
            HookCombo();
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
            queryPopUp?.Invoke(this, args);
            if (args.Cancel) return;
            comboBox.DroppedDown = true;
        }

        public void ClosePopup() { comboBox.DroppedDown = false; }

        public void SelectAll() { comboBox.SelectAll(); }

        private void HookCombo()
        {
            if (comboHooked) return;
            comboHooked = true;
            comboBox.DropDown += (s, e) => popup?.Invoke(this, EventArgs.Empty);
            comboBox.SelectedIndexChanged += (s, e) => selectedIndexChanged?.Invoke(this, EventArgs.Empty);
            comboBox.Format += (s, e) =>
            {
                if (Properties != null && Properties.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Custom)
                    e.Value = Properties.DisplayFormat.GetDisplayText(e.ListItem);
            };
            comboBox.DrawItem += (s, e) =>
            {
                if (e.Index < 0) return;
                object item = comboBox.Items[e.Index];
                ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(item, e.Index, e.Bounds, new DevExpress.Utils.AppearanceObject { ForeColor = e.ForeColor, BackColor = e.BackColor });
                drawItem?.Invoke(this, args);
                // The background is painted from the WinForms item state after the handlers have
                // run, so a BackColor that a handler sets on Appearance is not shown here; only
                // Appearance.ForeColor reaches the text. DevExpress draws the item with the
                // handler's appearance.
                e.DrawBackground();
                // In this stub, Handled only skips the text: the background and the focus frame
                // are still drawn, and the arguments give a handler nothing to draw with.
                // DevExpress leaves the whole item to a handler that sets Handled.
                if (!args.Handled)
                    using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(args.Appearance.ForeColor))
                        e.Graphics.DrawString(comboBox.GetItemText(item), e.Font, brush, e.Bounds);
                e.DrawFocusRectangle();
            };
        }
    }
}
