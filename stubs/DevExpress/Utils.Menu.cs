// Stand-in for DevExpress.Utils.Menu (the popup menu items of the DevExpress WinForms suite), which no
// registry serves: a menu holds items; a click on an item raises its Click with the item as sender.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;

        public event EventHandler Click;

        public void GenerateClickEvent() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        /// <summary>
        /// In this stub the handler is attached to Click, and a click leaves Checked unchanged.
        /// DevExpress instead toggles Checked on a click and calls the handler as CheckedChanged.
        /// </summary>
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, checkedChanged, image) { Checked = check; }

        public bool Checked { get; set; }
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>
    {
        private readonly List<DXMenuItem> items = new List<DXMenuItem>();

        public int Count { get { return items.Count; } }
        public DXMenuItem this[int index] { get { return items[index]; } }
        public DXMenuItem Add(DXMenuItem item) { items.Add(item); return item; }
        public void Remove(DXMenuItem item) { items.Remove(item); }
        public void Clear() { items.Clear(); }

        public IEnumerator<DXMenuItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public class DXPopupMenu : DXSubMenuItem
    {
    }
}
