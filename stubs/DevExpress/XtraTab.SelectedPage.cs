// Stand-in for more of DevExpress.XtraTab (tab pages, the selected page and its change event) of the
// DevExpress WinForms suite, which no registry serves.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage : TabPage
    {
        public bool PageVisible { get; set; } = true;
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public partial class XtraTabControl
    {
        private TabPage lastSelected;
        private bool selectionHooked;

        public event TabPageChangedEventHandler SelectedPageChanged
        {
            add { HookSelection(); selectedPageChanged += value; }
            remove { selectedPageChanged -= value; }
        }

        private TabPageChangedEventHandler selectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return tabControl.SelectedTab as XtraTabPage; }
            set { HookSelection(); tabControl.SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return tabControl.SelectedIndex; }
            set { HookSelection(); tabControl.SelectedIndex = value; }
        }

        private void HookSelection()
        {
            if (selectionHooked) return;
            selectionHooked = true;
            lastSelected = tabControl.SelectedTab;
            tabControl.SelectedIndexChanged += (s, e) =>
            {
                TabPage prev = lastSelected;
                lastSelected = tabControl.SelectedTab;
                selectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev as XtraTabPage, lastSelected as XtraTabPage));
            };
        }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl
    {
        private DevExpress.Utils.DefaultBoolean showTabHeader = DevExpress.Utils.DefaultBoolean.Default;

        /// <summary>False hides the tab headers (the pages stay, the selected one shown).</summary>
        public DevExpress.Utils.DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                if (value == DevExpress.Utils.DefaultBoolean.False)
                {
                    tabControl.Appearance = TabAppearance.FlatButtons;
                    tabControl.ItemSize = new System.Drawing.Size(0, 1);
                    tabControl.SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    tabControl.Appearance = TabAppearance.Normal;
                    tabControl.SizeMode = TabSizeMode.Normal;
                }
            }
        }

        /// <summary>Shown again, the selected page is shown anew: under mono a page left without height while
        /// the control was hidden stays unmapped (blank) though its Visible stays true.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            TabPage page = tabControl.SelectedTab;
            if (Visible && page != null)
            {
                page.Hide();
                page.Show();
            }
        }
    }
}
