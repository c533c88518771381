// Stand-in for DevExpress.XtraBars (bars, menus and docking of the DevExpress WinForms suite, not served),
// the members that 028's main window calls: the object a link stands in (menu, sub menu, status bar), a
// sub menu's links edited (added, inserted, removed, cleared) and its GetItemData/Popup events raised as it
// opens, button items' descriptions and ribbon styles, dock panels added, docked into another panel,
// hidden and removed, and the dock manager's Load raised when its form loads; the marquee's stopped flag,
// a button's look and feel, skins registered from an assembly, the rich edit view's back colour.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public partial class BarItemLinkCollection
    {
        /// <summary>The menu or bar whose links these are.</summary>
        internal object Owner { get; set; }
    }

    public partial class BarItemLink
    {
        /// <summary>The menu, sub menu or bar holding the link.</summary>
        public object LinkedObject { get; internal set; }

        public void Refresh() { Update(); }
    }

    /// <summary>The links of a sub menu: read as a list, edited through the sub menu.</summary>
    public class BarSubItemLinkCollection : ReadOnlyCollection<BarItemLink>
    {
        private readonly BarSubItem owner;

        internal BarSubItemLinkCollection(BarSubItem owner, List<BarItemLink> links) : base(links) { this.owner = owner; }

        public BarItemLink Add(BarItem item) { return owner.AddItem(item); }

        public BarItemLink Insert(int index, BarItem item) { return owner.InsertItem(index < Count ? this[index] : null, item); }

        public void Remove(BarItemLink link) { owner.RemoveLink(link); }

        public void Clear()
        {
            foreach (BarItemLink link in this.ToList())
                owner.RemoveLink(link);
        }
    }

    public partial class BarSubItem
    {
        /// <summary>Raised as the sub menu opens, so that its items can be filled in.</summary>
        public event EventHandler GetItemData;
        public event EventHandler Popup;

        internal void OnSubMenuOpening()
        {
            GetItemData?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class BarButtonItem
    {
        public bool AllowRightClickInMenu { get; set; } = true;
        public string Description { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public partial class DockPanel
    {
        /// <summary>Docks the panel into another one.</summary>
        public void DockTo(DockPanel panel, DockingStyle dock)
        {
            Dock = dock;
            panel.Controls.Add(this);
            Visibility = DockVisibility.Visible;
        }
    }

    public partial class DockManager : ISupportInitialize
    {
        /// <summary>Raised when the manager's form loads.</summary>
        public event EventHandler Load;

        public DockPanelCollection HiddenPanels
        {
            get
            {
                var hidden = new DockPanelCollection();
                hidden.AddRange(Panels.Where(panel => panel.Visibility == DockVisibility.Hidden));
                return hidden;
            }
        }

        /// <summary>Adds an existing panel to the manager (and its form) with a dock.</summary>
        public void AddPanel(DockingStyle dock, DockPanel panel)
        {
            panel.Dock = dock;
            if (!Panels.Contains(panel)) Panels.Add(panel);
            if (Form != null && panel.Parent == null) Form.Controls.Add(panel);
        }

        public void RemovePanel(DockPanel panel)
        {
            Panels.Remove(panel);
            panel.Parent?.Controls.Remove(panel);
            panel.Dispose();
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            if (Form is Form form) form.Load += (sender, args) => Load?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMarqueeProgressBar
    {
        public bool Stopped { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton
    {
        private DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel()); } }
    }
}

namespace DevExpress.Skins
{
    public partial class SkinManager
    {
        /// <summary>Registers the skins of a skin assembly (the stand-in's one: the bonus skins' names).</summary>
        public void RegisterAssembly(Assembly assembly) { DevExpress.UserSkins.BonusSkins.Register(); }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The office skins (their assembly is the stand-in's).</summary>
    public static class OfficeSkins
    {
    }
}

namespace DevExpress.XtraRichEdit
{
    public partial class SimpleView
    {
        public Color BackColor { get; set; }
    }
}
