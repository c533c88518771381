// Stand-in for DevExpress.XtraBars.Ribbon and .Docking (DevExpress WinForms suite, not served): the
// ribbon's pages and groups (what the code adds, removes and shows; the ribbon shows them anew as they
// change, once at EndInit inside BeginInit/EndInit; a link added to a group puts its item in the ribbon's
// items, an item removed from them leaves the groups) and the dock manager's layout saved to and restored
// from a stream (each panel's id, dock and visibility, as XML), as 035's main form manager calls them.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils.Serializing;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonControl
    {
        private RibbonPageCollection pages;
        private int initCount;

        public RibbonPageCollection Pages { get { return pages ?? (pages = new RibbonPageCollection(this)); } }
        /// <summary>
        /// A plain flag in this stub, and no code here reads it. In DevExpress, setting it
        /// collapses the ribbon to its page tabs.
        /// </summary>
        public bool Minimized { get; set; }

        public void BeginInit() { initCount++; SuspendLayout(); }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            ResumeLayout();
            RefreshPages();
        }

        /// <summary>The links of the ribbon's groups, each group's items in the ribbon's items.</summary>
        internal void AddItems(RibbonPage page)
        {
            foreach (RibbonPageGroup group in page.Groups)
                foreach (BarItemLink link in group.ItemLinks)
                    if (!Items.Contains(link.Item)) Items.Add(link.Item);
        }
    }

    /// <summary>A collection that tells its owner of each change (the ribbon shows its pages anew).</summary>
    public class RibbonCollection<T> : Collection<T>
    {
        internal Action<T> Added = item => { }, Removed = item => { };

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added(item); }
        protected override void SetItem(int index, T item) { T old = this[index]; base.SetItem(index, item); Removed(old); Added(item); }
        protected override void RemoveItem(int index) { T old = this[index]; base.RemoveItem(index); Removed(old); }

        protected override void ClearItems()
        {
            T[] old = this.ToArray();
            base.ClearItems();
            foreach (T item in old) Removed(item);
        }
    }

    public class RibbonPageCollection : RibbonCollection<RibbonPage>
    {
        internal RibbonPageCollection(RibbonControl ribbon)
        {
            Added = page => { page.Ribbon = ribbon; ribbon.AddItems(page); ribbon.RefreshPages(); };
            Removed = page => { if (page.Ribbon == ribbon) page.Ribbon = null; ribbon.RefreshPages(); };
        }
    }

    public class RibbonPage
    {
        private bool visible = true;

        public RibbonPage()
        {
            Groups = new RibbonCollection<RibbonPageGroup>();
            Groups.Added = group => { group.Page = this; if (Ribbon != null) Ribbon.AddItems(this); Refresh(); };
            Groups.Removed = group => { if (group.Page == this) group.Page = null; Refresh(); };
        }

        public RibbonPage(string text) : this() { Text = text; }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Refresh(); } }
        public RibbonControl Ribbon { get; internal set; }
        public RibbonCollection<RibbonPageGroup> Groups { get; private set; }
        public int PageIndex { get { return Ribbon == null ? -1 : Ribbon.Pages.IndexOf(this); } }

        internal void Refresh() { Ribbon?.RefreshPages(); }
    }

    public class RibbonPageGroup
    {
        private bool visible = true;

        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(this); }
        public RibbonPageGroup(string text) : this() { Text = text; }

        public string Text { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Both flags are stored, but this stub's tool strips never use them. In DevExpress they
        /// control clipping of the group's caption text and the button in its caption.
        /// </summary>
        public bool AllowTextClipping { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Page?.Refresh(); } }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; private set; }
        internal RibbonPage Page { get; set; }
    }

    public class RibbonPageGroupItemLinkCollection : RibbonCollection<BarItemLink>
    {
        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group)
        {
            Added = link =>
            {
                RibbonControl ribbon = group.Page?.Ribbon;
                if (ribbon != null && !ribbon.Items.Contains(link.Item)) ribbon.Items.Add(link.Item);
                group.Page?.Refresh();
            };
            Removed = link => group.Page?.Refresh();
        }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item.CreateLink();
            Add(link);
            return link;
        }

        public void AddRange(BarItem[] items) { foreach (BarItem item in items) Add(item); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class EndDockingEventArgs : EventArgs
    {
        public EndDockingEventArgs(DockPanel panel) { Panel = panel; }

        public DockPanel Panel { get; private set; }
    }

    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility)
        {
            Panel = panel;
            Visibility = visibility;
            OldVisibility = oldVisibility;
        }

        public DockPanel Panel { get; private set; }
        public DockVisibility Visibility { get; private set; }
        public DockVisibility OldVisibility { get; private set; }
    }

    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public partial class DockPanel
    {
        /// <summary>The dock panels placed in this one.</summary>
        public int Count { get { return Controls.OfType<DockPanel>().Count(); } }

        public DockPanel RootPanel
        {
            get
            {
                DockPanel root = this;
                while (root.Parent is DockPanel parent) root = parent;
                return root;
            }
        }

        public void HideImmediately() { Hide(); }
    }

    public partial class DockManager : ISupportXtraSerializer
    {
        /// <summary>A user's docking and showing/hiding of panels (the stand-in has no dragging, so neither is raised).</summary>
        public event EndDockingEventHandler EndDocking;
        public event VisibilityChangedEventHandler VisibilityChanged;

        /// <summary>
        /// Writes only each panel's id (its ID, else its Name, else empty), dock and visibility, in
        /// this stub's own XML. DevExpress writes a fuller layout, with sizes and floating state,
        /// in its own format, so the two streams are not interchangeable.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var layout = new XElement("layout", Panels.Select(panel => new XElement("panel",
                new XAttribute("id", panel.ID ?? panel.Name ?? string.Empty),
                new XAttribute("dock", panel.Dock),
                new XAttribute("visibility", panel.Visibility))));
            var writer = new StreamWriter(stream);
            writer.Write(layout.ToString());
            writer.Flush();
        }

        /// <summary>
        /// Panels are matched by the same id rule. Entries with no matching panel are skipped, and
        /// a missing or unknown dock or visibility value makes Enum.Parse throw.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement layout = XElement.Parse(new StreamReader(stream).ReadToEnd());
            foreach (XElement element in layout.Elements("panel"))
            {
                string id = (string)element.Attribute("id");
                DockPanel panel = Panels.FirstOrDefault(item => (item.ID ?? item.Name ?? string.Empty) == id);
                if (panel == null) continue;
                panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)element.Attribute("dock"));
                panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), (string)element.Attribute("visibility"));
            }
        }
    }
}
