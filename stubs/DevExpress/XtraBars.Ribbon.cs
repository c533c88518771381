// Stand-in for DevExpress.XtraBars.Ribbon and DevExpress.XtraBars.Ribbon.Gallery (the ribbon and the
// gallery drop-down of the DevExpress WinForms suite), which no registry serves. The ribbon holds its
// items (an item taken out of it leaves its groups too). The gallery drop-down is a
// menu of checkable items, each with its caption, description and an image drawn at the gallery's
// ImageSize (by GalleryCustomDrawItemImage handlers, or from the item's Image); picking one checks it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ItemCheckMode
    {
        None,
        SingleCheck,
        Multiple
    }

    public enum ShowScrollBar
    {
        Auto,
        Show,
        Hide
    }

    public enum GallerySizeMode
    {
        None,
        Vertical,
        SizeBetweenMinAndMax
    }

    /// <summary>The ribbon: holds the bar items shown in it.</summary>
    public partial class RibbonControl : Control
    {
        private readonly RibbonBarItems items;

        public RibbonControl()
        {
            items = new RibbonBarItems(this);
        }

        public RibbonBarItems Items { get { return items; } }
    }

    public class RibbonBarItems : IEnumerable<BarItem>
    {
        private readonly List<BarItem> items = new List<BarItem>();
        private readonly RibbonControl ribbon;

        public RibbonBarItems(RibbonControl ribbon) { this.ribbon = ribbon; }

        public int Count { get { return items.Count; } }

        public void Add(BarItem item)
        {
            items.Add(item);
            item.Ribbon = ribbon;
        }

        public void AddRange(BarItem[] newItems)
        {
            foreach (BarItem item in newItems)
                Add(item);
        }

        public bool Contains(BarItem item) { return items.Contains(item); }

        /// <summary>Takes the item out of the ribbon, and its links out of the ribbon's groups.</summary>
        public void Remove(BarItem item)
        {
            if (items.Remove(item) && item.Ribbon == ribbon)
                item.Ribbon = null;
            foreach (RibbonPageGroup group in ribbon.Pages.SelectMany(page => page.Groups))
                foreach (BarItemLink link in group.ItemLinks.Where(link => link.Item == item).ToArray())
                    group.ItemLinks.Remove(link);
        }

        public IEnumerator<BarItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GalleryItem
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// In this stub, Checked changes only through SetItemCheck, which raises
        /// ItemCheckedChanged. DevExpress lets code set Checked directly.
        /// </summary>
        public bool Checked { get; internal set; }
    }

    public class GalleryItemCollection : IEnumerable<GalleryItem>
    {
        private readonly List<GalleryItem> items = new List<GalleryItem>();

        public int Count { get { return items.Count; } }
        public GalleryItem this[int index] { get { return items[index]; } }
        public void Add(GalleryItem item) { items.Add(item); }
        public void AddRange(GalleryItem[] newItems) { items.AddRange(newItems); }
        public IEnumerator<GalleryItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GalleryItemGroup
    {
        private readonly GalleryItemCollection items = new GalleryItemCollection();

        public string Caption { get; set; }
        public GalleryItemCollection Items { get { return items; } }
    }

    public class GalleryItemGroupCollection : IEnumerable<GalleryItemGroup>
    {
        private readonly List<GalleryItemGroup> groups = new List<GalleryItemGroup>();

        public int Count { get { return groups.Count; } }
        public GalleryItemGroup this[int index] { get { return groups[index]; } }
        public void Add(GalleryItemGroup group) { groups.Add(group); }
        public IEnumerator<GalleryItemGroup> GetEnumerator() { return groups.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(GalleryItem item) { Item = item; }

        public GalleryItem Item { get; private set; }
    }

    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    public class GalleryItemCustomDrawEventArgs : EventArgs
    {
        public GalleryItemCustomDrawEventArgs(GalleryItem item, GraphicsCache cache, Rectangle bounds)
        {
            Item = item;
            Cache = cache;
            Bounds = bounds;
        }

        public GalleryItem Item { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);

    public class StateAppearances
    {
        private readonly AppearanceObject normal = new AppearanceObject();
        private readonly AppearanceObject hovered = new AppearanceObject();

        public AppearanceObject Normal { get { return normal; } }
        public AppearanceObject Hovered { get { return hovered; } }
    }

    public class GalleryAppearances
    {
        private readonly StateAppearances itemCaptionAppearance = new StateAppearances();
        private readonly StateAppearances itemDescriptionAppearance = new StateAppearances();

        public StateAppearances ItemCaptionAppearance { get { return itemCaptionAppearance; } }
        public StateAppearances ItemDescriptionAppearance { get { return itemDescriptionAppearance; } }
    }

    /// <summary>The items of a gallery in groups, and which of them are checked.</summary>
    public class InDropDownGallery
    {
        private readonly GalleryItemGroupCollection groups = new GalleryItemGroupCollection();
        private readonly GalleryAppearances appearance = new GalleryAppearances();

        public InDropDownGallery()
        {
            ImageSize = new Size(32, 32);
            ShowItemText = true;
        }

        public GalleryItemGroupCollection Groups { get { return groups; } }
        public GalleryAppearances Appearance { get { return appearance; } }
        /// <summary>
        /// Of the settings from here to SizeMode, this stub reads only ItemCheckMode, ImageSize and
        /// ShowItemText. Its drop-down lists every item in one flat menu, whereas DevExpress uses
        /// the rest to lay out, filter, scroll and caption the gallery.
        /// </summary>
        public bool AllowFilter { get; set; }
        public bool DrawImageBackground { get; set; }
        public Size ImageSize { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public bool ShowGroupCaption { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public int DistanceItemImageToText { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Locations ItemImageLocation { get; set; }
        public bool ShowItemText { get; set; }
        public GallerySizeMode SizeMode { get; set; }

        public event GalleryItemEventHandler ItemCheckedChanged;

        public IEnumerable<GalleryItem> GetAllItems() { return groups.SelectMany(group => group.Items); }

        /// <summary>Checks or unchecks the item; in SingleCheck mode checking it unchecks the others. Raises ItemCheckedChanged for it when its state changes.</summary>
        public void SetItemCheck(GalleryItem item, bool check)
        {
            if (item == null)
                return;
            if (check && ItemCheckMode == ItemCheckMode.SingleCheck)
                foreach (GalleryItem other in GetAllItems())
                    if (other != item)
                        other.Checked = false;
            if (item.Checked == check)
                return;
            item.Checked = check;
            ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(item));
        }
    }

    /// <summary>A gallery shown as a drop-down menu; it is filled from the gallery each time it opens.</summary>
    public class GalleryDropDown : PopupControl, ISupportInitialize
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private readonly InDropDownGallery gallery = new InDropDownGallery();

        public InDropDownGallery Gallery { get { return gallery; } }
        protected override ToolStripDropDown DropDown { get { return menu; } }

        public event GalleryItemCustomDrawEventHandler GalleryCustomDrawItemImage;

        public void BeginInit() { menu.SuspendLayout(); }
        public void EndInit() { menu.ResumeLayout(); }

        protected override void OnBeforeShow()
        {
            menu.Items.Clear();
            foreach (GalleryItem item in gallery.GetAllItems())
            {
                GalleryItem current = item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(gallery.ShowItemText ? item.Caption : null, DrawItemImage(item))
                {
                    Checked = item.Checked,
                    ToolTipText = item.Description,
                    ImageScaling = ToolStripItemImageScaling.None
                };
                // Only the normal caption font is applied. The hovered and description appearances
                // go unused here, though DevExpress paints items with them.
                AppearanceObject captionAppearance = gallery.Appearance.ItemCaptionAppearance.Normal;
                if (captionAppearance.Options.UseFont && captionAppearance.Font != null)
                    menuItem.Font = captionAppearance.Font;
                // A click checks the item whatever ItemCheckMode is, and it never unchecks an item
                // that is already checked. In DevExpress, None leaves items unchecked on click and
                // Multiple toggles them.
                menuItem.Click += (s, e) => gallery.SetItemCheck(current, true);
                menu.Items.Add(menuItem);
            }
        }

        /// <summary>The item's image at the gallery's ImageSize: drawn by a handler, or else the item's Image scaled.</summary>
        public Bitmap DrawItemImage(GalleryItem item)
        {
            Bitmap bitmap = new Bitmap(gallery.ImageSize.Width, gallery.ImageSize.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                GalleryItemCustomDrawEventArgs args = new GalleryItemCustomDrawEventArgs(item, new GraphicsCache(graphics),
                    new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1));
                GalleryCustomDrawItemImage?.Invoke(this, args);
                if (!args.Handled && item.Image != null)
                    graphics.DrawImage(item.Image, new Rectangle(Point.Empty, gallery.ImageSize));
            }
            return bitmap;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    /// <summary>A gallery item shown with a large image.</summary>
    public class LargeGalleryItem : GalleryItem
    {
    }
}
