// Stand-in for DevExpress.XtraTab (the tab control of the DevExpress WinForms suite), which no registry
// serves: tab pages under a header strip whose custom buttons raise CustomHeaderButtonClick.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl : UserControl
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStrip headerStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        private readonly CustomHeaderButtonCollection customHeaderButtons;

        public XtraTabControl()
        {
            customHeaderButtons = new CustomHeaderButtonCollection(AddHeaderButton);
            Controls.Add(tabControl);
            Controls.Add(headerStrip);
        }

        public XtraTabPageCollection TabPages { get { return tabPages ?? (tabPages = new XtraTabPageCollection(tabControl.TabPages)); } }
        public CustomHeaderButtonCollection CustomHeaderButtons { get { return customHeaderButtons; } }

        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        private void AddHeaderButton(CustomHeaderButton button)
        {
            ToolStripButton item = new ToolStripButton(button.Caption, button.Image) { ToolTipText = button.ToolTip, Enabled = button.Enabled, Alignment = ToolStripItemAlignment.Right };
            item.Click += (s, e) => OnCustomHeaderButtonClick(new CustomHeaderButtonEventArgs(button));
            headerStrip.Items.Add(item);
            headerStrip.Visible = true;
        }

        protected virtual void OnCustomHeaderButtonClick(CustomHeaderButtonEventArgs e)
        {
            CustomHeaderButtonClick?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }

        public string Caption { get; set; }
    }

    public class CustomHeaderButtonCollection : IEnumerable<CustomHeaderButton>
    {
        private readonly List<CustomHeaderButton> buttons = new List<CustomHeaderButton>();
        private readonly Action<CustomHeaderButton> added;

        public CustomHeaderButtonCollection(Action<CustomHeaderButton> added) { this.added = added; }

        public int Count { get { return buttons.Count; } }
        public CustomHeaderButton this[int index] { get { return buttons[index]; } }

        public void Add(CustomHeaderButton button)
        {
            buttons.Add(button);
            added(button);
        }

        public IEnumerator<CustomHeaderButton> GetEnumerator() { return buttons.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button) { Button = button; }

        public CustomHeaderButton Button { get; private set; }
    }

    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}
