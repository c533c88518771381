// Stand-in for DevExpress XtraLayout (not served): collapsing a layout group, as the map GUI
// frames (035) do. A collapsed group hides the controls of its items.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public partial class LayoutControlGroup
    {
        private bool expanded = true;

        private bool enabled = true;

        /// <summary>
        /// The flag is stored but changes nothing here; DevExpress shows an expand/collapse button
        /// in the group's caption when it is set.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        /// <summary>A disabled group disables the controls of its items.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                EnableItemsControls(this, value);
            }
        }

        private static void EnableItemsControls(LayoutControlGroup group, bool enabled)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                LayoutControlGroup childGroup = item as LayoutControlGroup;

                if (controlItem != null && controlItem.Control != null)
                    controlItem.Control.Enabled = enabled;
                else if (childGroup != null)
                    EnableItemsControls(childGroup, enabled && childGroup.Enabled);
            }
        }
        public bool ExpandOnDoubleClick { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                ShowItemsControls(this, value);
            }
        }

        private static void ShowItemsControls(LayoutControlGroup group, bool visible)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                LayoutControlGroup childGroup = item as LayoutControlGroup;

                if (controlItem != null && controlItem.Control != null)
                    controlItem.Control.Visible = visible && !controlItem.IsHidden;
                else if (childGroup != null)
                    ShowItemsControls(childGroup, visible && childGroup.Expanded);
            }
        }
    }
}

namespace DevExpress.XtraLayout
{
    public partial class SimpleLabelItem
    {
        public DevExpress.Utils.AppearanceObject AppearanceItemCaption { get; } = new DevExpress.Utils.AppearanceObject();
    }

    /// <summary>Tab pages of layout groups; the selected page is the one shown.</summary>
    public partial class TabbedControlGroup
    {
        private LayoutControlGroup selectedTabPage;

        public LayoutControlGroup SelectedTabPage
        {
            get { return selectedTabPage; }
            set
            {
                selectedTabPage = value;
                foreach (BaseLayoutItem page in TabPages)
                {
                    LayoutControlGroup group = page as LayoutControlGroup;
                    // Tab pages are shown or hidden by setting each page's Expanded flag, so
                    // selecting a tab changes the pages' Expanded values, which DevExpress's tab
                    // selection does not do.
                    if (group != null) group.Expanded = group == value;
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return System.Linq.Enumerable.ToList(TabPages).IndexOf(selectedTabPage); }
            set
            {
                var pages = System.Linq.Enumerable.ToList(TabPages);
                SelectedTabPage = value >= 0 && value < pages.Count ? pages[value] as LayoutControlGroup : null;
            }
        }
    }
}

namespace DevExpress.XtraLayout
{
    /// <summary>Layout items take the designer's BeginInit/EndInit (nothing to defer).</summary>
    public abstract partial class BaseLayoutItem : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
