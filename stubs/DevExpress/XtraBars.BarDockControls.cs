// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite, not served): the designer members of
// the bar manager, its bars and dock controls as 035's controls set them. A bar docked in a
// standalone dock control shows its tool strip there; the persisted links become the bar's links.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Saving the designer's links creates the real links at once: adding a LinkPersistInfo to a
    /// LinksPersistInfo calls the add function its owner gave it (a bar's or sub-menu's AddItem, a
    /// popup menu's ItemLinks.Add) and sets BeginGroup on the new link when the info asks for it.
    /// Assigning a StandaloneBarDockControl to a bar moves the bar's tool strip into that control
    /// after arranging it. Arranging docks the strip left and stacks it vertically, with glyph-only
    /// items, when IsVertical is set; otherwise it docks on top with horizontal stacking, glyphs
    /// and captions. Changing IsVertical re-arranges the tool strips already in the control.
    /// Inserting a bar into Bars gives it that collection's manager.
    /// </summary>
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    /// <summary>An edge of the form where bars dock.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; }
    }

    /// <summary>A dock control placed anywhere in a form; bars set to it show in it.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
        private bool isVertical;

        /// <summary>A vertical dock control stacks its bars' items top to bottom as their glyphs, the captions
        /// in their tool tips (so the narrow column its designer gives it holds them), whenever the bars were set to it.</summary>
        public bool IsVertical
        {
            get { return isVertical; }
            set
            {
                isVertical = value;
                foreach (ToolStrip strip in Controls.OfType<ToolStrip>()) Arrange(strip);
            }
        }

        internal void Arrange(ToolStrip strip)
        {
            strip.Dock = isVertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            strip.LayoutStyle = isVertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            foreach (ToolStripItem item in strip.Items)
                item.DisplayStyle = isVertical ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>The links of a bar or menu as the designer saved them: adding one adds the link.</summary>
    public class LinksPersistInfo : Collection<LinkPersistInfo>
    {
        private readonly Func<BarItem, BarItemLink> addLink;

        internal LinksPersistInfo(Func<BarItem, BarItemLink> addLink) { this.addLink = addLink; }

        public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo info in infos) Add(info); }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            BarItemLink link = addLink(item.Item);
            if (item.BeginGroup) link.BeginGroup = true;
        }
    }

    public class BarOptions
    {
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool MultiLine { get; set; }
    }

    public partial class Bar
    {
        private LinksPersistInfo linksPersistInfo;
        private StandaloneBarDockControl standaloneBarDockControl;

        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();

        public LinksPersistInfo LinksPersistInfo
        {
            get { return linksPersistInfo ?? (linksPersistInfo = new LinksPersistInfo(AddItem)); }
        }

        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get { return standaloneBarDockControl; }
            set
            {
                standaloneBarDockControl = value;
                if (value == null) return;
                value.Arrange(toolStrip);
                value.Controls.Add(toolStrip);
            }
        }

        internal void SetManager(BarManager manager) { Manager = manager; }
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] bars) { foreach (Bar bar in bars) Add(bar); }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.SetManager(manager);
        }
    }

    public partial class BarManager : ISupportInitialize
    {
        private Bars bars;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public Bars Bars { get { return bars ?? (bars = new Bars(this)); } }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public Bar MainMenu { get; set; }
        public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
    }

    public partial class PopupMenu
    {
        private LinksPersistInfo linksPersistInfo;

        public BarManager Manager { get; set; }

        public LinksPersistInfo LinksPersistInfo
        {
            get { return linksPersistInfo ?? (linksPersistInfo = new LinksPersistInfo(ItemLinks.Add)); }
        }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarStaticItemSize { None, Content, Spring }

    public partial class BarEditItem
    {
        public BarItemPaintStyle PaintStyle { get; set; }
        public int Width { get; set; }
    }

    public partial class BarSubItem
    {
        private LinksPersistInfo linksPersistInfo;

        public BarItemPaintStyle PaintStyle { get; set; }

        public LinksPersistInfo LinksPersistInfo
        {
            get { return linksPersistInfo ?? (linksPersistInfo = new LinksPersistInfo(AddItem)); }
        }
    }

    public partial class BarStaticItem
    {
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public DevExpress.XtraBars.Ribbon.StateAppearances ItemAppearance { get; } = new DevExpress.XtraBars.Ribbon.StateAppearances();
        public System.Drawing.StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }
    }
}
