// Stand-in for DevExpress.XtraBars' bars, sub-menus and check items and DevExpress.XtraBars.Docking's
// dock manager and panels (DevExpress WinForms suite), which no registry serves. A bar and a sub-menu
// show their links in a ToolStrip (a tool strip, a drop-down); a check item in a group unchecks the
// group's others when it is checked (then raises their CheckedChanged and its own); the dock manager
// keeps its panels, plain panels docked in a form (a panel holding panels shares its height among them).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public partial class BarItem
    {
        private BarItemVisibility visibility;

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                foreach (BarItemLink link in links)
                    if (link.ToolStripItem != null) ShowVisibility(link.ToolStripItem);
            }
        }

        /// <summary>Shows or hides a link's ToolStripItem as the item's Visibility says.</summary>
        internal void ShowVisibility(ToolStripItem item)
        {
            item.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
        }
    }

    public partial class BarItemLink
    {
        private bool beginGroup;

        /// <summary>A separator stands before the link.</summary>
        public bool BeginGroup
        {
            get { return beginGroup; }
            set
            {
                beginGroup = value;
                if (owner == null || toolStripItem == null) return;
                int index = owner.Items.IndexOf(toolStripItem);
                bool hasSeparator = index > 0 && owner.Items[index - 1] is ToolStripSeparator;
                if (value && !hasSeparator) owner.Items.Insert(index, new ToolStripSeparator());
                else if (!value && hasSeparator) owner.Items.RemoveAt(index - 1);
            }
        }

        /// <summary>Shows the link in the tool strip at an index.</summary>
        internal void AttachAt(ToolStrip owner, int index)
        {
            Attach(owner);
            owner.Items.Remove(toolStripItem);
            owner.Items.Insert(Math.Max(0, Math.Min(index, owner.Items.Count)), toolStripItem);
        }

        internal ToolStrip Owner { get { return owner; } }
    }

    /// <summary>A toolbar: its links are shown in a ToolStrip.</summary>
    public partial class Bar : Component
    {
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        public Bar() { }
        public Bar(BarManager manager, string name) { Manager = manager; BarName = name; }

        public BarManager Manager { get; private set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public bool Visible { get { return toolStrip.Visible; } set { toolStrip.Visible = value; } }
        public ToolStrip ToolStrip { get { return toolStrip; } }
        public IList<BarItemLink> ItemLinks { get { return links.AsReadOnly(); } }

        public void BeginUpdate() { toolStrip.SuspendLayout(); }
        public void EndUpdate() { toolStrip.ResumeLayout(); }

        public BarItemLink AddItem(BarItem item)
        {
            BarItemLink link = item.CreateLink();
            link.Attach(toolStrip);
            links.Add(link);
            return link;
        }

        public void RemoveLink(BarItemLink link)
        {
            if (link == null || !links.Remove(link)) return;
            link.BeginGroup = false;
            link.Detach();
        }
    }

    /// <summary>A sub-menu: its links are shown in the drop-down of its menu item.</summary>
    public partial class BarSubItem : BarItem
    {
        private readonly ToolStripDropDownMenu dropDown = new ToolStripDropDownMenu();
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { }

        public BarSubItemLinkCollection ItemLinks { get { return new BarSubItemLinkCollection(this, links); } }

        public BarItemLink AddItem(BarItem item)
        {
            BarItemLink link = item.CreateLink();
            link.Attach(dropDown);
            link.LinkedObject = this;
            links.Add(link);
            return link;
        }

        /// <summary>Inserts the item's link before another link (at the end when that link is not here).</summary>
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item)
        {
            int index = beforeLink != null && beforeLink.ToolStripItem != null ? dropDown.Items.IndexOf(beforeLink.ToolStripItem) : -1;
            if (index > 0 && beforeLink.BeginGroup && dropDown.Items[index - 1] is ToolStripSeparator) index--;
            BarItemLink link = item.CreateLink();
            if (index < 0) link.Attach(dropDown); else link.AttachAt(dropDown, index);
            link.LinkedObject = this;
            int listIndex = beforeLink == null ? -1 : links.IndexOf(beforeLink);
            if (listIndex < 0) links.Add(link); else links.Insert(listIndex, link);
            return link;
        }

        public void RemoveLink(BarItemLink link)
        {
            if (link == null || !links.Remove(link)) return;
            link.BeginGroup = false;
            link.Detach();
        }

        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.DropDown = dropDown;
            item.DropDownOpening += (sender, args) => OnSubMenuOpening();
            return item;
        }
    }

    /// <summary>A check button; checking one of a group (GroupIndex above 0) unchecks the group's others. A group's
    /// states change first, then it raises CheckedChanged of the unchecked items and last of the checked one; a
    /// change that a handler makes meanwhile changes the group's states only (the group is raising its events).</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        private bool raising;

        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool isChecked) : base(manager, null) { this.isChecked = isChecked; }

        public int GroupIndex { get; set; }
        public BorderStyles Border { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                OnItemChanged();
                if (GroupIndex <= 0)
                {
                    CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
                    return;
                }
                List<BarCheckItem> changed = value ? GroupMembers().Where(other => other != this && other.isChecked).Distinct().ToList() : new List<BarCheckItem>();
                foreach (BarCheckItem other in changed)
                {
                    other.isChecked = false;
                    other.OnItemChanged();
                }
                changed.Add(this);
                if (changed.Any(item => item.raising)) return;
                changed.ForEach(item => item.raising = true);
                try
                {
                    foreach (BarCheckItem item in changed)
                        item.CheckedChanged?.Invoke(item, new ItemClickEventArgs(item, null));
                }
                finally
                {
                    changed.ForEach(item => item.raising = false);
                }
            }
        }

        /// <summary>The check items of the same group shown next to this one's links.</summary>
        private IEnumerable<BarCheckItem> GroupMembers()
        {
            foreach (BarItemLink link in Links)
            {
                if (link.Owner == null) continue;
                foreach (ToolStripItem tsi in link.Owner.Items)
                    if (tsi.Tag is BarCheckItem other && other.GroupIndex == GroupIndex) yield return other;
            }
        }

        protected override void OnPressed(BarItemLink link) { Checked = GroupIndex > 0 ? true : !Checked; }

        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem item = base.CreateToolStripItem(link, inMenu);
            item.Tag = this;
            return item;
        }

        protected internal override void UpdateToolStripItem(ToolStripItem item)
        {
            base.UpdateToolStripItem(item);
            if (item is ToolStripButton b) b.Checked = isChecked;
            else if (item is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }

    public enum DockVisibility
    {
        Visible,
        Hidden,
        AutoHide
    }

    /// <summary>A dock panel: a plain panel docked in the form (Float: not docked).</summary>
    public partial class DockPanel : Panel
    {
        private DockingStyle dockStyle = DockingStyle.Left;

        public new DockingStyle Dock
        {
            get { return dockStyle; }
            set
            {
                dockStyle = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public DockVisibility Visibility
        {
            get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; }
            set { Visible = value != DockVisibility.Hidden; }
        }

        public string ID { get; set; }
        public Control ControlContainer { get { return this; } }

        /// <summary>A panel holding dock panels (a container) shares its height among the shown ones,
        /// stacked in their docking order (the last added on top), as panels docked together do.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            List<DockPanel> panels = Controls.OfType<DockPanel>().Where(panel => panel.Visible).Reverse().ToList();
            if (panels.Count == 0)
            {
                base.OnLayout(levent);
                return;
            }
            Rectangle area = DisplayRectangle;
            int top = area.Top;
            for (int i = 0; i < panels.Count; i++)
            {
                int bottom = area.Top + area.Height * (i + 1) / panels.Count;
                ((Control)panels[i]).Dock = DockStyle.None;
                panels[i].Bounds = new Rectangle(area.Left, top, area.Width, bottom - top);
                top = bottom;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) PerformLayout();
        }
    }

    public class DockPanelCollection : List<DockPanel>
    {
    }

    public partial class DockManager : Component
    {
        public DockManager() { }
        public DockManager(IContainer container) { if (container != null) container.Add(this); }

        public ContainerControl Form { get; set; }
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
        public DockPanelCollection RootPanels { get { return Panels; } }

        public DockPanel AddPanel(DockingStyle dock)
        {
            DockPanel panel = new DockPanel();
            panel.Dock = dock;
            Panels.Add(panel);
            if (Form != null) Form.Controls.Add(panel);
            return panel;
        }

        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        /// <summary>Clicks the item without a link.</summary>
        public void PerformClick() { PerformClick(null); }
    }

    /// <summary>A drop-down window holding controls (opened by a drop-down button).</summary>
    public partial class PopupControlContainer : Panel
    {
        public BarManager Manager { get; set; }

        public void ShowPopup(System.Drawing.Point location)
        {
            Visible = true;
            BringToFront();
        }

        public void HidePopup() { Visible = false; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A button with a drop-down control (a popup menu or a popup container).</summary>
    public partial class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
    }

    /// <summary>Two panels split by a movable splitter; Collapsed hides the second panel, and showing it
    /// again shows only what Collapsed hid (not a panel hidden otherwise).</summary>
    public partial class SplitContainerControl : SplitContainer
    {
        private bool collapsed;

        public int SplitterPosition { get { return SplitterDistance; } set { SplitterDistance = value; } }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed != value)
                    Panel2Collapsed = collapsed = value;
            }
        }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        private string hint;

        /// <summary>The tool tip of the item's links.</summary>
        public string Hint
        {
            get { return hint; }
            set
            {
                hint = value;
                foreach (BarItemLink link in links)
                    if (link.ToolStripItem != null) link.ToolStripItem.ToolTipText = value;
            }
        }
    }
}
