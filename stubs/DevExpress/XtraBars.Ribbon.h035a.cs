// Stand-in for DevExpress.XtraBars.Ribbon and .Docking (DevExpress WinForms suite, not served): the
// ribbon's pages and groups (a model of what the code adds and shows; nothing is drawn) and the dock
// manager's layout saved to and restored from a stream (each panel's id, dock and visibility, as
// XML), as 035's main form manager calls them.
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

        public RibbonPageCollection Pages { get { return pages ?? (pages = new RibbonPageCollection(this)); } }
        public bool Minimized { get; set; }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            item.Ribbon = ribbon;
        }
    }

    public class RibbonPage
    {
        public RibbonPage() { }
        public RibbonPage(string text) { Text = text; }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonControl Ribbon { get; internal set; }
        public Collection<RibbonPageGroup> Groups { get; } = new Collection<RibbonPageGroup>();
        public int PageIndex { get { return Ribbon == null ? -1 : Ribbon.Pages.IndexOf(this); } }
    }

    public class RibbonPageGroup
    {
        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(); }
        public RibbonPageGroup(string text) : this() { Text = text; }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool AllowTextClipping { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public bool Visible { get; set; } = true;
        public RibbonPageGroupItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonPageGroupItemLinkCollection : Collection<BarItemLink>
    {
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
