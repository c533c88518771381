// Stand-in for DevExpress XtraNavBar (the navigation bar of the DevExpress WinForms suite), which no
// registry serves. Built on System.Windows.Forms: the bar shows a button for each visible group and,
// under them, the active group's links (LinkLabels) or its control container. One link can be
// selected in each group; clicking a link selects it and raises its item's LinkClicked.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum LinkSelectionModeType { None, OneInGroup, OneInControl }

    public enum NavBarDragDrop { None, Default, AllowDrag, AllowDrop, AllowOuterDrop }

    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public bool ShowOverflowButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
        public bool ShowSplitter { get; set; } = true;
        public bool ShowExpandButton { get; set; } = true;
    }

    public class NavBarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Image SmallImage { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
    }

    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarGroup group, NavBarItem item) { Group = group; Item = item; }

        public NavBarGroup Group { get; private set; }
        public NavBarItem Item { get; private set; }
        public string Caption { get { return Item.Caption; } }

        /// <summary>Selects the link in its group and raises its item's LinkClicked.</summary>
        public void PerformClick()
        {
            if (!Item.Enabled) return;
            Group.SelectedLink = this;
            Item.RaiseLinkClicked(this);
        }
    }

    public class NavBarItemLinkCollection : Collection<NavBarItemLink>
    {
        private readonly NavBarGroup group;

        internal NavBarItemLinkCollection(NavBarGroup group) { this.group = group; }

        public NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(group, item);
            Add(link);
            return link;
        }

        public void Remove(NavBarItem item)
        {
            foreach (NavBarItemLink link in this.Where(l => l.Item == item).ToList()) Remove(link);
        }

        protected override void InsertItem(int index, NavBarItemLink item) { base.InsertItem(index, item); group.OnChanged(); }
        protected override void RemoveItem(int index)
        {
            if (group.SelectedLink == this[index]) group.SelectedLink = null;
            base.RemoveItem(index);
            group.OnChanged();
        }
        protected override void ClearItems() { group.SelectedLink = null; base.ClearItems(); group.OnChanged(); }
    }

    public class NavBarGroup : Component
    {
        private bool visible = true;

        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }

        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Expanded has no effect on the view here, and only the active group's links are ever
        /// listed, whereas DevExpress opens and closes groups by it in explorer-bar style.
        /// </summary>
        public bool Expanded { get; set; }
        /// <summary>
        /// Neither LargeImage nor the items' SmallImage is drawn: the buttons and links show
        /// captions only.
        /// </summary>
        public Image LargeImage { get; set; }
        public object Tag { get; set; }
        public bool NavigationPaneVisible { get; set; } = true;
        public int GroupClientHeight { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public NavBarItemLinkCollection ItemLinks { get; private set; }
        public NavBarItemLink SelectedLink { get; set; }
        public NavBarControl NavBar { get; internal set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        internal void OnChanged() { NavBar?.RebuildView(); }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl navBar;

        internal NavBarGroupCollection(NavBarControl navBar) { this.navBar = navBar; }

        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup group in groups) Add(group); }

        protected override void InsertItem(int index, NavBarGroup item) { item.NavBar = navBar; base.InsertItem(index, item); navBar.RebuildView(); }
        protected override void RemoveItem(int index)
        {
            NavBarGroup group = this[index];
            base.RemoveItem(index);
            if (navBar.ActiveGroup == group) navBar.ActiveGroup = Count > 0 ? this[0] : null;
            navBar.RebuildView();
        }
        protected override void ClearItems() { base.ClearItems(); navBar.ActiveGroup = null; navBar.RebuildView(); }
    }

    public class NavBarGroupControlContainer : Panel
    {
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        private NavBarGroup activeGroup;
        private readonly FlowLayoutPanel groupsPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly FlowLayoutPanel linksPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Controls.Add(linksPanel);
            Controls.Add(groupsPanel);
        }

        public NavBarGroupCollection Groups { get; private set; }
        /// <summary>
        /// LinkSelectionMode is never read: PerformClick selects the clicked link even when the
        /// mode is None, which in DevExpress keeps links from being selected.
        /// </summary>
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public NavBarDragDrop DragDropFlags { get; set; }
        public int NavigationPaneMaxVisibleGroups { get; set; } = -1;
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        /// <summary>
        /// PaintStyleKind, DragDropFlags and the navigation-pane settings above are stored only;
        /// the bar always draws as one column of buttons over a list of links, whatever these say.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }

        public event NavBarGroupEventHandler ActiveGroupChanged;

        public NavBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                RebuildView();
                ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }

        /// <summary>The selected link of the active group.</summary>
        public NavBarItemLink SelectedLink
        {
            get { return activeGroup == null ? null : activeGroup.SelectedLink; }
            set { if (value != null) value.Group.SelectedLink = value; else if (activeGroup != null) activeGroup.SelectedLink = null; }
        }

        public void BeginInit() { }
        public void EndInit() { RebuildView(); }

        internal void RebuildView()
        {
            groupsPanel.Controls.Clear();
            linksPanel.Controls.Clear();

            foreach (NavBarGroup group in Groups.Where(g => g.Visible))
            {
                NavBarGroup target = group;
                Button button = new Button { Text = group.Caption, AutoSize = true };
                button.Click += (sender, e) => ActiveGroup = target;
                groupsPanel.Controls.Add(button);
            }

            if (activeGroup == null) return;

            if (activeGroup.GroupStyle == NavBarGroupStyle.ControlContainer && activeGroup.ControlContainer != null)
            {
                activeGroup.ControlContainer.Dock = DockStyle.Fill;
                if (activeGroup.ControlContainer.Parent != this) Controls.Add(activeGroup.ControlContainer);
                activeGroup.ControlContainer.BringToFront();
                return;
            }

            foreach (NavBarItemLink link in activeGroup.ItemLinks)
            {
                NavBarItemLink target = link;
                LinkLabel label = new LinkLabel { Text = link.Caption, AutoSize = true, Enabled = link.Item.Enabled };
                label.LinkClicked += (sender, e) => target.PerformClick();
                linksPanel.Controls.Add(label);
            }
        }
    }
}
