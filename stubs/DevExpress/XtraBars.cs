// Stand-in for DevExpress.XtraBars (bar items, links and popup menus of the DevExpress WinForms suite),
// which no registry serves. An item is shown through links: each link is a ToolStripItem in the
// ToolStrip or menu that holds it. Clicking a link (or PerformClick) raises ItemPress, toggles a check
// button and raises ItemClick; a drop-down button opens its DropDownControl (in a menu, as its sub-menu).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }

        public Keys Key { get; private set; }
    }

    public partial class BarManager : Component
    {
        private readonly List<BarItem> items = new List<BarItem>();

        public List<BarItem> Items { get { return items; } }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarItem : Component
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private string caption;
        private Image glyph, glyphDisabled, largeGlyph, largeGlyphDisabled;
        private int imageIndex = -1, imageIndexDisabled = -1, largeImageIndex = -1, largeImageIndexDisabled = -1;
        private bool enabled = true;
        private int updateCount;

        public BarItem()
        {
        }

        public BarItem(BarManager manager, string caption) : this()
        {
            Manager = manager;
            this.caption = caption;
            if (manager != null)
                manager.Items.Add(this);
        }

        public BarItem(BarManager manager, string caption, int imageIndex) : this(manager, caption)
        {
            this.imageIndex = imageIndex;
        }

        public BarItem(BarManager manager, string caption, int imageIndex, BarShortcut shortcut) : this(manager, caption, imageIndex)
        {
            ItemShortcut = shortcut;
        }

        public BarManager Manager { get; private set; }
        public BarShortcut ItemShortcut { get; set; }
        public object Tag { get; set; }
        public RibbonControl Ribbon { get; internal set; }
        public IList<BarItemLink> Links { get { return links.AsReadOnly(); } }

        /// <summary>Width of a link shown without text; 0 lets the link take its own width.</summary>
        public int SmallWithoutTextWidth { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        public virtual string Caption { get { return caption; } set { caption = value; OnItemChanged(); } }
        public virtual Image Glyph { get { return glyph; } set { glyph = value; OnItemChanged(); } }
        public virtual Image GlyphDisabled { get { return glyphDisabled; } set { glyphDisabled = value; OnItemChanged(); } }
        public virtual Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; OnItemChanged(); } }
        public virtual Image LargeGlyphDisabled { get { return largeGlyphDisabled; } set { largeGlyphDisabled = value; OnItemChanged(); } }
        public virtual int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnItemChanged(); } }
        public virtual int ImageIndexDisabled { get { return imageIndexDisabled; } set { imageIndexDisabled = value; OnItemChanged(); } }
        public virtual int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; OnItemChanged(); } }
        public virtual int LargeImageIndexDisabled { get { return largeImageIndexDisabled; } set { largeImageIndexDisabled = value; OnItemChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnItemChanged(); } }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
                OnItemChanged();
        }

        /// <summary>Clicks the item through a link (or none), as the user would.</summary>
        public void PerformClick(BarItemLink link)
        {
            if (!enabled)
                return;
            ItemClickEventArgs args = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, args);
            OnPressed(link);
            ItemClick?.Invoke(this, args);
        }

        /// <summary>What a press does besides the events (a check button toggles).</summary>
        protected virtual void OnPressed(BarItemLink link) { }

        /// <summary>Shows the item's state in each of its links.</summary>
        protected void OnItemChanged()
        {
            if (updateCount == 0)
                foreach (BarItemLink link in links.ToArray())
                    link.Update();
        }

        protected internal virtual BarItemLink CreateLink() { return new BarItemLink(this); }

        internal void AddLink(BarItemLink link) { links.Add(link); }
        internal void RemoveLink(BarItemLink link) { links.Remove(link); }

        /// <summary>The ToolStripItem that shows a link: a menu item in a menu, a button in a tool strip.</summary>
        protected internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (s, e) => PerformClick(link);
            return item;
        }

        protected internal virtual void UpdateToolStripItem(ToolStripItem item)
        {
            item.Text = caption;
            item.Image = enabled ? glyph : (glyphDisabled ?? glyph);
            item.Enabled = enabled;
        }
    }

    public partial class BarButtonItem : BarItem
    {
        private BarButtonStyle buttonStyle;
        private bool down;
        private bool allowAllUp;
        private bool actAsDropDown;
        private bool dropDownEnabled = true;
        private PopupControl dropDownControl;

        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : base(manager, caption, imageIndex) { }
        public BarButtonItem(BarManager manager, string caption, int imageIndex, BarShortcut shortcut) : base(manager, caption, imageIndex, shortcut) { }

        public event ItemClickEventHandler DownChanged;

        public virtual BarButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                if (buttonStyle == value)
                    return;
                buttonStyle = value;
                foreach (BarItemLink link in Links)
                    link.Recreate();
            }
        }

        /// <summary>Whether a check button is pressed.</summary>
        public virtual bool Down
        {
            get { return down; }
            set
            {
                if (down == value)
                    return;
                down = value;
                ReleaseGroup();
                OnItemChanged();
                DownChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        /// <summary>Whether a click may release a pressed check button.</summary>
        public virtual bool AllowAllUp { get { return allowAllUp; } set { allowAllUp = value; } }

        /// <summary>Whether a click on the button itself opens the drop-down.</summary>
        public virtual bool ActAsDropDown { get { return actAsDropDown; } set { actAsDropDown = value; } }
        public virtual bool DropDownEnabled { get { return dropDownEnabled; } set { dropDownEnabled = value; OnItemChanged(); } }
        public virtual PopupControl DropDownControl
        {
            get { return dropDownControl; }
            set
            {
                dropDownControl = value;
                foreach (BarItemLink link in Links)
                    link.Recreate();
            }
        }

        protected override void OnPressed(BarItemLink link)
        {
            if (ButtonStyle != BarButtonStyle.Check)
                return;
            if (!Down)
                Down = true;
            else if (AllowAllUp)
                Down = false;
        }

        /// <summary>Opens the drop-down under the link.</summary>
        public void ShowDropDown(BarItemLink link)
        {
            if (dropDownControl == null || !dropDownEnabled)
                return;
            Rectangle bounds = link != null ? link.ScreenBounds : Rectangle.Empty;
            dropDownControl.ShowPopup(new Point(bounds.Left, bounds.Bottom), link);
        }

        protected internal override BarItemLink CreateLink() { return new BarButtonItemLink(this); }

        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            if (inMenu && ButtonStyle == BarButtonStyle.DropDown && dropDownControl != null)
            {
                // In a menu the drop-down opens beside the item as its sub-menu, raising its
                // BeforePopup/Popup (opened through this link) before its links show.
                ToolStripMenuItem subMenu = new ToolStripMenuItem();
                subMenu.DropDown = dropDownControl.Menu;
                subMenu.DropDownOpening += (s, e) => dropDownControl.OnOpening(link);
                return subMenu;
            }
            if (inMenu || ButtonStyle != BarButtonStyle.DropDown)
                return base.CreateToolStripItem(link, inMenu);
            // A button that acts as its drop-down is clicked (ItemPress, ItemClick) wherever it is
            // pressed, and then opens the drop-down; a split button's arrow opens it without a click.
            ToolStripSplitButton button = new ToolStripSplitButton();
            button.ButtonClick += (s, e) =>
            {
                PerformClick(link);
                if (ActAsDropDown)
                    ShowDropDown(link);
            };
            button.DropDownOpening += (s, e) =>
            {
                if (ActAsDropDown)
                    PerformClick(link);
                ShowDropDown(link);
            };
            return button;
        }

        protected internal override void UpdateToolStripItem(ToolStripItem item)
        {
            base.UpdateToolStripItem(item);
            item.Tag = this;
            if (item is ToolStripButton)
                ((ToolStripButton)item).Checked = down;
            else if (item is ToolStripMenuItem)
                ((ToolStripMenuItem)item).Checked = down;
            if (SmallWithoutTextWidth > 0)
            {
                item.AutoSize = false;
                item.Width = SmallWithoutTextWidth;
            }
            else
                item.AutoSize = true;
        }
    }

    /// <summary>An item with an editor made from its repository item (Edit); EditValue follows the editor.</summary>
    public partial class BarEditItem : BarItem
    {
        private RepositoryItem edit;
        private object editValue;

        public BarEditItem() { }

        public BarEditItem(BarManager manager) : base(manager, null) { }

        public RepositoryItem Edit
        {
            get { return edit; }
            set
            {
                edit = value;
                foreach (BarItemLink link in Links)
                    link.Recreate();
            }
        }

        /// <summary>A value typed into a link's editor and not yet taken by it is taken first.</summary>
        public object EditValue
        {
            get
            {
                foreach (BarItemLink link in Links)
                    _ = (link.ToolStripItem as EditHost)?.Editor.EditValue;
                return editValue;
            }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            foreach (BarItemLink link in Links)
            {
                EditHost host = link.ToolStripItem as EditHost;
                if (host != null && !Equals(host.Editor.EditValue, editValue))
                    host.Editor.EditValue = editValue;
            }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            if (edit == null)
                return base.CreateToolStripItem(link, inMenu);
            BaseEdit editor = EditorFactory.CreateEditor(edit);
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            return new EditHost(editor);
        }

        /// <summary>The caption goes to the link's label (over the editor in a ribbon's group, beside it in a
        /// bar): the editor holds EditValue, not the caption.</summary>
        protected internal override void UpdateToolStripItem(ToolStripItem item)
        {
            EditHost host = item as EditHost;
            if (host == null)
            {
                base.UpdateToolStripItem(item);
                return;
            }
            host.Label.Text = Caption ?? string.Empty;
            host.Enabled = Enabled;
            host.EditorWidth = Width > 0 ? Width : host.EditorSize.Width;
            host.LabelOver = Ribbon != null;
            host.Label.Dock = host.LabelOver ? DockStyle.Top : DockStyle.Left;
            host.Size = host.GetPreferredSize(Size.Empty);
        }

        /// <summary>An edit item's link: its caption as a label and its editor.</summary>
        internal sealed class EditHost : ToolStripControlHost
        {
            public EditHost(BaseEdit editor) : base(new Panel())
            {
                Editor = editor;
                EditorSize = editor.Size;
                Label = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
                editor.Dock = DockStyle.Fill;
                Control.Controls.Add(editor);
                Control.Controls.Add(Label);
                AutoSize = false;
                // The label takes its font from the strip it is added to: the item grows with it.
                Label.SizeChanged += (s, e) => Size = GetPreferredSize(Size.Empty);
            }

            public BaseEdit Editor { get; private set; }
            public Label Label { get; private set; }
            /// <summary>The editor's own size (docked in the panel, it takes the panel's).</summary>
            public Size EditorSize { get; private set; }
            public int EditorWidth { get; set; }
            public bool LabelOver { get; set; }

            /// <summary>The label (in its font now) and the editor, one over or beside the other.</summary>
            public override Size GetPreferredSize(Size constrainingSize)
            {
                Size label = Label.PreferredSize;
                return LabelOver
                    ? new Size(Math.Max(label.Width, EditorWidth), label.Height + EditorSize.Height)
                    : new Size(label.Width + EditorWidth, Math.Max(label.Height, EditorSize.Height));
            }
        }
    }

    /// <summary>Makes an editor that shows and raises the events of a given repository item.</summary>
    internal static class EditorFactory
    {
        public static BaseEdit CreateEditor(RepositoryItem item)
        {
            XtraEditors.Registrator.EditorClassInfo info = XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors[item.EditorTypeName];
            BaseEdit editor = info != null ? (BaseEdit)Activator.CreateInstance(info.EditorType) : CreateBuiltIn(item);
            editor.UseProperties(item);
            return editor;
        }

        private static BaseEdit CreateBuiltIn(RepositoryItem item)
        {
            if (item is RepositoryItemColorEdit) return new ColorEdit();
            if (item is RepositoryItemImageComboBox) return new ImageComboBoxEdit();
            if (item is RepositoryItemComboBox) return new ComboBoxEdit();
            if (item is RepositoryItemLookUpEdit) return new LookUpEdit();
            if (item is RepositoryItemMemoEdit) return new MemoEdit();
            if (item is RepositoryItemTimeEdit) return new TimeEdit();
            if (item is RepositoryItemButtonEdit) return new ButtonEdit();
            return new TextEdit();
        }
    }

    public partial class BarItemLink
    {
        private readonly BarItem item;
        private ToolStripItem toolStripItem;
        private ToolStrip owner;

        public BarItemLink(BarItem item) { this.item = item; }

        public BarItem Item { get { return item; } }
        public ToolStripItem ToolStripItem { get { return toolStripItem; } }

        public Rectangle ScreenBounds
        {
            get
            {
                if (toolStripItem == null)
                    return Rectangle.Empty;
                return owner != null && owner.IsHandleCreated ? owner.RectangleToScreen(toolStripItem.Bounds) : toolStripItem.Bounds;
            }
        }

        internal void Attach(ToolStrip owner)
        {
            this.owner = owner;
            toolStripItem = item.CreateToolStripItem(this, owner is ToolStripDropDown);
            item.UpdateToolStripItem(toolStripItem);
            item.ShowVisibility(toolStripItem);
            owner.Items.Add(toolStripItem);
            item.AddLink(this);
        }

        internal void Detach()
        {
            item.RemoveLink(this);
            if (owner != null && toolStripItem != null)
                owner.Items.Remove(toolStripItem);
            toolStripItem = null;
        }

        internal void Update()
        {
            if (toolStripItem != null)
                item.UpdateToolStripItem(toolStripItem);
        }

        /// <summary>Builds the ToolStripItem anew, in the same place (after a change of style).</summary>
        internal void Recreate()
        {
            if (owner == null || toolStripItem == null)
                return;
            int index = owner.Items.IndexOf(toolStripItem);
            owner.Items.Remove(toolStripItem);
            toolStripItem = item.CreateToolStripItem(this, owner is ToolStripDropDown);
            item.UpdateToolStripItem(toolStripItem);
            item.ShowVisibility(toolStripItem);
            owner.Items.Insert(Math.Max(0, index), toolStripItem);
        }
    }

    public class BarButtonItemLink : BarItemLink
    {
        public BarButtonItemLink(BarButtonItem item) : base(item) { }

        public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } }
    }

    /// <summary>The links of a menu or bar, each shown in its ToolStrip.</summary>
    public partial class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private readonly ToolStrip toolStrip;

        public BarItemLinkCollection(ToolStrip toolStrip) { this.toolStrip = toolStrip; }

        public int Count { get { return links.Count; } }
        public BarItemLink this[int index] { get { return links[index]; } }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item.CreateLink();
            link.Attach(toolStrip);
            link.LinkedObject = Owner;
            links.Add(link);
            return link;
        }

        public void Clear()
        {
            foreach (BarItemLink link in links)
                link.Detach();
            links.Clear();
        }

        public IEnumerator GetEnumerator() { return links.GetEnumerator(); }
    }

    /// <summary>Base of the drop-downs: a ToolStripDropDown shown at a point, opened by a link (Activator).</summary>
    public abstract partial class PopupControl : Component
    {
        public RibbonControl Ribbon { get; set; }

        /// <summary>The link that opened the popup, or null.</summary>
        public object Activator { get; private set; }

        public event EventHandler Popup;
        public event CancelEventHandler BeforePopup;

        protected abstract ToolStripDropDown DropDown { get; }

        public void ShowPopup(Point screenPoint, object activator)
        {
            if (OnOpening(activator))
                DropDown.Show(screenPoint);
        }

        /// <summary>The drop-down's own menu (a sub-menu of a menu item that opens it).</summary>
        internal ToolStripDropDown Menu { get { return DropDown; } }

        /// <summary>Raises what comes before the popup shows; false when BeforePopup cancels it.</summary>
        internal bool OnOpening(object activator)
        {
            CancelEventArgs args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel)
                return false;
            Activator = activator;
            OnBeforeShow();
            Popup?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected virtual void OnBeforeShow() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class PopupMenu : PopupControl
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private readonly BarItemLinkCollection itemLinks;

        public PopupMenu()
        {
            itemLinks = new BarItemLinkCollection(menu) { Owner = this };
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        protected override ToolStripDropDown DropDown { get { return menu; } }

        public void BeginUpdate() { menu.SuspendLayout(); }
        public void EndUpdate() { menu.ResumeLayout(); }
    }
}
