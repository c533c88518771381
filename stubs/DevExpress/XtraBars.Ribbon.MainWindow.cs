// Stand-in for DevExpress.XtraBars.Ribbon and .Docking (DevExpress WinForms suite, not served), the parts
// that 028's main window calls: the ribbon's quick access toolbar (its links, where it stands, its layout
// saved to and restored from a stream as the names of the items it shows), the page-changing event (raised
// as the page tab changes; the customization-menu event is not raised), the status bar, the application
// menu, static bar items and dock panel containers, the item styles; the ribbon's visible pages shown as
// tabs of tool strips of their visible groups' links (shown anew as pages, groups, links or their
// visibility change), the application button (left of the tabs) opening the application menu. Nothing is
// drawn beyond plain WinForms controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils.Serializing;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonQuickAccessToolbarLocation
    {
        Default,
        Above,
        Below,
        Hidden
    }

    public partial class RibbonControl
    {
        private RibbonQuickAccessToolbar toolbar;

        public RibbonQuickAccessToolbar Toolbar { get { return toolbar ?? (toolbar = new RibbonQuickAccessToolbar(this)); } }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        private PopupControl applicationMenu;
        private Button applicationButton;

        /// <summary>The menu of the application button (the button left of the page tabs shows it).</summary>
        public PopupControl ApplicationButtonDropDownControl
        {
            get { return applicationMenu; }
            set { applicationMenu = value; if (applicationButton != null) applicationButton.Visible = value != null; }
        }

        /// <summary>Opens the application menu under its button.</summary>
        public void ShowApplicationButtonContentControl()
        {
            if (applicationMenu == null) return;
            Point corner = applicationButton != null && applicationButton.IsHandleCreated
                ? applicationButton.PointToScreen(new Point(0, applicationButton.Height)) : PointToScreen(Point.Empty);
            applicationMenu.ShowPopup(corner, this);
        }

        private TabControl tabs;
        private readonly List<BarItemLink> shownLinks = new List<BarItemLink>();
        private bool refreshing;

        /// <summary>Shows the pages once the ribbon is on screen.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (tabs != null) return;
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.Selecting += Tabs_Selecting;
            Controls.Add(tabs);
            applicationButton = new Button { Text = "Menu", Dock = DockStyle.Left, Width = 56, Visible = applicationMenu != null, FlatStyle = FlatStyle.Flat };
            applicationButton.Click += (s, a) => ShowApplicationButtonContentControl();
            Controls.Add(applicationButton);
            RefreshPages();
        }

        /// <summary>Shows the pages as they are now: a tab a visible page, each a tool strip of its visible
        /// groups' links (the links work as bar item links do); the page shown stays shown while visible.</summary>
        internal void RefreshPages()
        {
            if (tabs == null || initCount > 0) return;
            RibbonPage selected = tabs.SelectedTab?.Tag as RibbonPage;
            refreshing = true;
            tabs.SuspendLayout();
            try
            {
                shownLinks.ForEach(link => link.Detach());
                shownLinks.Clear();
                TabPage[] old = tabs.TabPages.Cast<TabPage>().ToArray();
                tabs.TabPages.Clear();
                foreach (TabPage tab in old) tab.Dispose();
                foreach (RibbonPage page in Pages.Where(page => page.Visible))
                {
                    var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
                    foreach (RibbonPageGroup group in page.Groups.Where(group => group.Visible))
                    {
                        if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                        foreach (BarItemLink link in group.ItemLinks.Where(link => link.ToolStripItem == null))
                        {
                            link.Attach(strip);
                            shownLinks.Add(link);
                        }
                    }
                    var tab = new TabPage(page.Text) { Tag = page };
                    tab.Controls.Add(strip);
                    tabs.TabPages.Add(tab);
                    if (page == selected) tabs.SelectedTab = tab;
                }
            }
            finally
            {
                tabs.ResumeLayout();
                refreshing = false;
            }
        }

        /// <summary>A user's change of the page tab: SelectedPageChanging (its Cancel keeps the page).</summary>
        private void Tabs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (refreshing || SelectedPageChanging == null) return;
            var args = new RibbonPageChangingEventArgs(e.TabPage?.Tag as RibbonPage);
            SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        /// <summary>A user's page change; a right click on an item (the stand-in draws no menus: not raised).</summary>
        public event RibbonPageChangingEventHandler SelectedPageChanging;
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;
    }

    /// <summary>The quick access toolbar: links to ribbon items; its layout is the names of their items.</summary>
    public class RibbonQuickAccessToolbar : ISupportXtraSerializer
    {
        private readonly RibbonControl ribbon;

        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { this.ribbon = ribbon; }

        public Collection<BarItemLink> ItemLinks { get; } = new Collection<BarItemLink>();

        public void SaveLayoutToStream(Stream stream)
        {
            var layout = new XElement("toolbar", ItemLinks.Select(link => new XElement("item", link.Item.Name ?? string.Empty)));
            var writer = new StreamWriter(stream);
            writer.Write(layout.ToString());
            writer.Flush();
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement layout = XElement.Parse(new StreamReader(stream).ReadToEnd());
            ItemLinks.Clear();
            foreach (XElement element in layout.Elements("item"))
            {
                BarItem item = ribbon.Items.FirstOrDefault(candidate => candidate.Name == element.Value);
                if (item != null) ItemLinks.Add(item.CreateLink());
            }
        }
    }

    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }

        public RibbonPage Page { get; private set; }
    }

    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(BarItemLink link) { Link = link; }

        public BarItemLink Link { get; private set; }
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    /// <summary>The status bar under the ribbon: a strip of bar item links.</summary>
    public class RibbonStatusBar : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            Controls.Add(strip);
            ItemLinks = new BarItemLinkCollection(strip) { Owner = this };
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    /// <summary>The ribbon's application menu: a popup menu.</summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    /// <summary>How a ribbon item's links may be shown (flags).</summary>
    [Flags]
    public enum RibbonItemStyles
    {
        Default = 0,
        Large = 1,
        SmallWithText = 2,
        SmallWithoutText = 4,
        All = 7
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>A bar item that shows its caption only.</summary>
    public partial class BarStaticItem : BarItem
    {
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The client area of a dock panel, holding its controls.</summary>
    public class ControlContainer : Panel
    {
    }
}
