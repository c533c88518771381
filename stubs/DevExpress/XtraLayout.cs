// Stand-in for DevExpress.XtraLayout (the layout control of the DevExpress WinForms suite), which no
// registry serves. A layout control holds a root group of items; each control item places its control
// (and its text label, when shown) in the item's bounds as the designer saved them (counted from the
// inside of its group); an item whose Visibility is Never hides its control. Empty space, splitter, label and tabbed items only take room.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime
    }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom
    }

    public enum TextAlignModeItem
    {
        UseParentOptions,
        AutoSize,
        CustomSize,
        UseGroupOptions
    }

    public abstract partial class BaseLayoutItem : Component
    {
        private LayoutVisibility visibility = LayoutVisibility.Always;

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public int TextToControlDistance { get; set; } = 5;
        /// <summary>
        /// TextLocation is stored but never read: the label always sits left of the control, while
        /// DevExpress puts it above, below or to the right when asked.
        /// </summary>
        public Locations TextLocation { get; set; } = Locations.Left;
        /// <summary>
        /// TextAlignMode is ignored too; the label width always comes from TextSize, whereas
        /// DevExpress's AutoSize mode measures the text.
        /// </summary>
        public TextAlignModeItem TextAlignMode { get; set; }
        public Utils.Padding Padding { get; set; }
        /// <summary>
        /// Spacing is never applied, and only Padding insets the label and control, while
        /// DevExpress adds Spacing around the outside of the item.
        /// </summary>
        public Utils.Padding Spacing { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType put no limit on Size here, unlike DevExpress,
        /// which keeps an item's size within its constraints.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public LayoutControlGroup Parent { get; internal set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Arrange(); }
        }

        public bool IsHidden { get { return visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization; } }

        /// <summary>The layout control this item belongs to (through its groups).</summary>
        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem item = this;
                while (item.Parent != null) item = item.Parent;
                LayoutControlGroup root = item as LayoutControlGroup;
                return root == null ? null : root.OwnerControl;
            }
        }

        /// <summary>Places what the item shows in its bounds.</summary>
        public virtual void Arrange() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private Label label;

        public Control Control
        {
            get { return control; }
            set { control = value; Arrange(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (label != null) label.Text = value; }
        }

        public override void Arrange()
        {
            if (control == null) return;
            bool hidden = IsHidden || (Parent != null && Parent.IsHidden);
            control.Visible = !hidden;
            int textWidth = TextVisible ? TextSize.Width : 0;
            Point location = Location + (Size)(Parent != null ? Parent.ItemsOrigin : Point.Empty);
            LayoutControl owner = Owner;
            if (TextVisible && owner != null && !string.IsNullOrEmpty(Text))
            {
                if (label == null)
                {
                    label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                    owner.Controls.Add(label);
                }
                label.Text = Text;
                label.Visible = !hidden;
                label.Bounds = new Rectangle(location.X + Padding.Left, location.Y + Padding.Top, textWidth, Math.Max(0, Size.Height - Padding.Top - Padding.Bottom));
            }
            int left = location.X + Padding.Left + (textWidth > 0 ? textWidth + TextToControlDistance : 0);
            control.Bounds = new Rectangle(left, location.Y + Padding.Top, Math.Max(0, location.X + Size.Width - Padding.Right - left), Math.Max(0, Size.Height - Padding.Top - Padding.Bottom));
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class SplitterItem : BaseLayoutItem
    {
    }

    public partial class SimpleLabelItem : BaseLayoutItem
    {
    }

    /// <summary>The items of a group; an item added belongs to the group.</summary>
    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        private readonly LayoutControlGroup owner;

        public LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public BaseLayoutItem this[int index] { get { return items[index]; } }

        public void Add(BaseLayoutItem item)
        {
            item.Parent = owner;
            items.Add(item);
            item.Arrange();
        }

        public void AddRange(BaseLayoutItem[] range) { foreach (BaseLayoutItem item in range) Add(item); }

        public IEnumerator<BaseLayoutItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get; private set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        internal LayoutControl OwnerControl { get; set; }

        /// <summary>Where the Locations of the group's items count from: the group's inside (past its
        /// frame and caption), as the designer writes them; the root's items and those of a group whose
        /// items all stand below its own top count from the layout control.</summary>
        internal Point ItemsOrigin
        {
            get
            {
                if (Parent == null || Items.Count == 0 || Items.Min(item => item.Location.Y) > Location.Y)
                    return Parent == null ? Point.Empty : Parent.ItemsOrigin;
                Point origin = Location + (Size)Parent.ItemsOrigin;
                return GroupBordersVisible ? new Point(origin.X + 5, origin.Y + (TextVisible ? 24 : 5)) : origin;
            }
        }

        public override void Arrange()
        {
            foreach (BaseLayoutItem item in Items) item.Arrange();
        }
    }

    public partial class TabbedControlGroup : BaseLayoutItem
    {
        public TabbedControlGroup() { TabPages = new LayoutGroupItemCollection(null); }

        public LayoutGroupItemCollection TabPages { get; private set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    /// <summary>Holds the controls that its items place.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;

        public LayoutControl() { Root = new LayoutControlGroup(); }

        /// <summary>
        /// AllowCustomization is stored only; no customization form or context menu is offered, as
        /// DevExpress does at run time when it is true.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (root != null) { root.OwnerControl = this; root.Arrange(); }
            }
        }

        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); if (root != null) root.Arrange(); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { if (root != null) root.Arrange(); }

        private bool arranging;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null || arranging) return;
            arranging = true;
            try { root.Arrange(); }
            finally { arranging = false; }
        }
    }
}
