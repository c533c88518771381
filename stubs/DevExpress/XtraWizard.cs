// Stand-in for DevExpress.XtraWizard (the wizard control of the DevExpress WinForms suite), which no
// registry serves: pages shown one at a time under their title and description, with Back / Next /
// Finish / Cancel buttons; moving to another page raises SelectedPageChanging, whose handler may
// cancel the move or name another page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Wizard pages join the control whether added through Pages or as child controls: either way
    /// they are docked, hidden and owned, and the first one added is shown. Only the selected page
    /// is visible, and the title and description labels take its Text and DescriptionText. Back and
    /// Next step by page index and raise SelectedPageChanging, whose handler may cancel or
    /// substitute the target page, then SelectedPageChanged. On the last page Next acts as Finish.
    /// Finish and Cancel raise their events and close the form unless cancelled. Changing AllowNext
    /// or AllowBack refreshes the buttons at once.
    /// </summary>
    public class BaseWizardPage : Panel
    {
        private bool allowNext = true;
        private bool allowBack = true;

        public override string Text { get; set; }
        public string DescriptionText { get; set; }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; if (Owner != null) Owner.UpdateButtons(); } }
        public bool AllowBack { get { return allowBack; } set { allowBack = value; if (Owner != null) Owner.UpdateButtons(); } }
        public bool AllowCancel { get; set; } = true;
        internal WizardControl Owner { get; set; }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        public string IntroductionText { get; set; }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        private readonly Label finishLabel = new Label { Dock = DockStyle.Fill };

        public CompletionWizardPage() { Controls.Add(finishLabel); }

        public string FinishText { get { return finishLabel.Text; } set { finishLabel.Text = value; } }
        public string ProceedText { get; set; }
    }

    public enum Direction
    {
        Forward,
        Backward
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; private set; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }

    public class WizardPageCollection : List<BaseWizardPage>
    {
        private readonly WizardControl owner;

        public WizardPageCollection(WizardControl owner) { this.owner = owner; }

        public new void Add(BaseWizardPage page) { if (Contains(page)) return; base.Add(page); owner.Adopt(page); }
        public new void AddRange(IEnumerable<BaseWizardPage> pages) { foreach (BaseWizardPage p in pages) Add(p); }
    }

    public partial class WizardControl : Control
    {
        private readonly Label titleLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label descriptionLabel = new Label { Dock = DockStyle.Top, Height = 32 };
        private readonly Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
        private readonly Button backButton = new Button { Width = 90 };
        private readonly Button nextButton = new Button { Width = 90 };
        private readonly Button cancelButton = new Button { Width = 90 };
        private BaseWizardPage selectedPage;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            flow.Controls.Add(cancelButton);
            flow.Controls.Add(nextButton);
            flow.Controls.Add(backButton);
            buttonPanel.Controls.Add(flow);
            base.Controls.Add(buttonPanel);
            base.Controls.Add(descriptionLabel);
            base.Controls.Add(titleLabel);
            backButton.Click += (s, e) => SelectPrevPage();
            nextButton.Click += (s, e) => { if (IsLastPage) OnFinish(); else SelectNextPage(); };
            cancelButton.Click += (s, e) => OnCancel();
            NextText = "&Next >";
            PreviousText = "< &Back";
            FinishText = "&Finish";
            CancelText = "Cancel";
        }

        public WizardPageCollection Pages { get; private set; }
        public string NextText { get; set; }
        public string PreviousText { get { return backButton.Text; } set { backButton.Text = value; } }
        public string FinishText { get; set; }
        public string CancelText { get { return cancelButton.Text; } set { cancelButton.Text = value; } }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;

        private bool IsLastPage { get { return selectedPage != null && Pages.IndexOf(selectedPage) == Pages.Count - 1; } }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            set { Show(value); }
        }

        internal void Adopt(BaseWizardPage page)
        {
            page.Owner = this;
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            if (!base.Controls.Contains(page)) base.Controls.Add(page);
            page.BringToFront();
            if (selectedPage == null) Show(page);
        }

        public bool SelectNextPage() { return MoveTo(Pages.IndexOf(selectedPage) + 1, Direction.Forward); }
        public bool SelectPrevPage() { return MoveTo(Pages.IndexOf(selectedPage) - 1, Direction.Backward); }

        private bool MoveTo(int index, Direction direction)
        {
            if (index < 0 || index >= Pages.Count) return false;
            WizardPageChangingEventArgs args = new WizardPageChangingEventArgs(selectedPage, Pages[index], direction);
            SelectedPageChanging?.Invoke(this, args);
            if (args.Cancel || args.Page == null) return false;
            BaseWizardPage prev = selectedPage;
            Show(args.Page);
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, args.Page, direction));
            return true;
        }

        private void Show(BaseWizardPage page)
        {
            if (selectedPage != null) selectedPage.Visible = false;
            selectedPage = page;
            if (page != null)
            {
                page.Visible = true;
                titleLabel.Text = page.Text;
                descriptionLabel.Text = page.DescriptionText;
            }
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            if (selectedPage == null) return;
            backButton.Enabled = selectedPage.AllowBack && Pages.IndexOf(selectedPage) > 0;
            nextButton.Enabled = selectedPage.AllowNext;
            nextButton.Text = IsLastPage ? FinishText : NextText;
            cancelButton.Enabled = selectedPage.AllowCancel;
        }

        private void OnFinish()
        {
            CancelEventArgs args = new CancelEventArgs();
            FinishClick?.Invoke(this, args);
            if (!args.Cancel) { Form f = FindForm(); if (f != null) f.Close(); }
        }

        private void OnCancel()
        {
            CancelEventArgs args = new CancelEventArgs();
            CancelClick?.Invoke(this, args);
            if (!args.Cancel) { Form f = FindForm(); if (f != null) f.Close(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page && !Pages.Contains(page)) Pages.Add(page);
        }
    }
}
