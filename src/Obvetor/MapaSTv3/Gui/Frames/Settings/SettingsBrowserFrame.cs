/*
 * Hosts a settings dialog body: a left navigation pane lists settings groups and their pages, and
 * a right panel shows the controls. The frame subscribes to the pages manager's group list and to
 * each group's page list. It mirrors every add, remove or clear into nav groups, nav items and
 * container controls, and keeps two dictionaries mapping settings objects to their nav elements so
 * removals can find them. A fixed tools group stays last in the menu and shows a panel of check
 * boxes and an optional auxiliary button. Apply, Submit and form validation all run through
 * ValidateFrames, which jumps to the first loaded page that fails validation before warning the
 * user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Manager;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings {
    public class SettingsBrowserFrame : GeoFrame,
        ISettingsBrowser {
        ISettingsPagesManager pagesManager = new SettingsPagesManager();
        /// <summary>
        /// Maps a settings group to the nav group created for it; filled on group Add, emptied on
        /// Remove and Clear, and read by Group_Pages_ListChanged to find where page items go.
        /// </summary>
        Dictionary<ISettingsPageGroup, NavBarGroup> settingsGroupsToNavGroups = new Dictionary<ISettingsPageGroup, NavBarGroup>();
        /// <summary>
        /// Maps a page to its nav item so a page removal can detach the LinkClicked handler and
        /// drop that exact item.
        /// </summary>
        Dictionary<ISettingsPage, NavBarItem> settingsPageToNavItem = new Dictionary<ISettingsPage, NavBarItem>();
        private static Dictionary<int, int> lastSelectedButtonsIndices = new Dictionary<int, int>();

        /// <summary>
        /// The apply button lives in the inherited buttons panel, not in the designer layout;
        /// ApplyEnabled reads and writes its Enabled state.
        /// </summary>
        SimpleButton btnApply = new SimpleButton() { Text = "Zastosuj" };

        public SettingsBrowserFrame() {
            InitializeComponent();
            this.navGrpPages.NavigationPaneVisible = false;
            this.btnApply.Click += (s, a) => { this.Apply(); };
            this.ButtonsPanelSettings.Buttons.Add(this.btnApply);

            // The subscription must be in place before any group is added, since only
            // PagesManager_Groups_ListChanged creates nav groups.
            this.pagesManager.Browser = this;
            this.pagesManager.Groups.ListChanged += PagesManager_Groups_ListChanged;
        }

        public event EventHandler AuxButtonClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISettingsPagesManager PagesManager {
            get { return this.pagesManager; }
            set {
                if (this.pagesManager != value) {
                    this.pagesManager = value;
                }
            }
        }
        public bool ApplyEnabled {
            get { return this.btnApply.Enabled; }
            set { this.btnApply.Enabled = value; }
        }
        public bool ToolsVisible {
            get { return this.navGrpTools.Visible; }
            set { this.navGrpTools.Visible = value; }
        }
        public string AuxButtonText {
            get { return this.btnAux.Text; }
            set { this.btnAux.Text = value; }
        }
        public bool AuxButtonVisible {
            // Visibility is kept on the layout item that wraps btnAux, not on the button, so
            // hiding it removes its slot from the tools layout; the designer starts it hidden.
            get { return this.layoutControlItem3.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            set { this.layoutControlItem3.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;  }
        }

        #region Form events handling

        public override bool ValidateControls() {
            // Passes only if both the base checks and every loaded settings page pass.
            return base.ValidateControls() && this.ValidateFrames();
        }

        public void Apply() {
            // Because ApplyEnabled is checked here, disabling the button also blocks Apply called
            // from code.
            if (this.ApplyEnabled && this.ValidateFrames())
                this.pagesManager.SaveSettings();
        }

        public void Submit() {
            if (this.ValidateFrames()) {
                // On failed validation the dialog stays open with the failing page already brought
                // into view by ValidateFrames.
                this.ParentForm.DialogResult = DialogResult.OK;
            }
        }

        public void Cancel() {
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }

        protected override void OnParentFormShown(object sender, EventArgs e) {
            base.OnParentFormShown(sender, e);

            // Groups[0] is the first settings group when any exist, because groups are inserted
            // ahead of the tools group; with none it is the tools group itself. Activating it runs
            // NavMenu_ActiveGroupChanged, which opens its first page.
            NavBarGroup selectedGroup = this.navMenu.Groups[0];
            if (this.navMenu.ActiveGroup != selectedGroup && selectedGroup.ItemLinks.Count > 0) {
                this.navMenu.ActiveGroup = selectedGroup;
            }
        }

        #endregion

        #region Validation
        /// <summary>
        /// Walks every page of every group in order and stops at the first loaded page whose
        /// ValidateSettings fails; pages not yet loaded are skipped. It finds the link whose item
        /// Tag is that page, activates its group, selects and clicks the link, then warns and
        /// returns false. Returns true when no page fails, including when there are no groups.
        /// </summary>
        private bool ValidateFrames() {
            foreach (ISettingsPage page in this.pagesManager.Groups.SelectMany(item => item.Pages)) {
                if (page.Loaded && !page.ValidateSettings()) {
                    foreach (NavBarGroup group in this.navMenu.Groups) {
                        foreach (NavBarItemLink item in group.ItemLinks) {
                            if (item.Item != null && page.Equals(item.Item.Tag)) {
                                this.navMenu.ActiveGroup = group;
                                this.navMenu.SelectedLink = item;
                                item.PerformClick();
                            }
                        }
                    }
                    GeoMessageBox.ShowWarning("Proszę poprawnie wypełnić wszystkie wymagane pola !");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Event handling

        #region NavBar events

        private void ActivateNavBarLink(NavBarItemLink itemLink) {
            if (itemLink != null) {
                // The link is selected before PerformClick so it already shows as selected when
                // NavItem_LinkClicked runs.
                this.navMenu.ActiveGroup.SelectedLink = itemLink;
                itemLink.PerformClick();
            }
        }

        private void NavMenu_ActiveGroupChanged(object sender, NavBarGroupEventArgs e) {
            // Tools group: the tools layout goes on top of the page controls, the path caption is
            // cleared and the manager is told no page is selected.
            if (this.navMenu.ActiveGroup == this.navGrpTools) {
                this.layoutControlTools.BringToFront();
                this.navGrpPages.Caption = string.Empty;
                this.pagesManager.SelectedPage = null;
            }
            else {
                // Any other group opens its first page; a group with no pages leaves the previous
                // control and caption in place.
                if (this.navMenu.ActiveGroup != null && this.navMenu.ActiveGroup.ItemLinks.Count > 0) {
                    NavBarItemLink itemLink = this.navMenu.ActiveGroup.ItemLinks[0];
                    this.ActivateNavBarLink(itemLink);
                }
            }
        }

        private void PagesManager_Groups_ListChanged(object sender, GeoListChangedEventArgs<ISettingsPageGroup> args) {
            switch (args.Action) {
                case GeoListAction.Add:
                    foreach (ISettingsPageGroup group in args.Items) {
                        // watch the group pages list
                        group.Pages.ListChanged += Group_Pages_ListChanged;
                        // create and insert a nav group
                        NavBarGroup navGroup = new NavBarGroup();
                        navGroup.Caption = group.Caption;
                        navGroup.LargeImage = group.Glyph;
                        navGroup.Tag = group;
                        // register new nav group
                        this.settingsGroupsToNavGroups.Add(group, navGroup);
                        // Inserting at Count - 1 keeps the tools group last: with only tools
                        // present Count is 1, so the first settings group goes to index 0 and
                        // tools moves to 1; the next goes to index 1, ahead of tools at 2.
                        int index = this.navMenu.Groups.Count - 1;
                        this.navMenu.Groups.Insert(index, navGroup);
                    }
                    break;
                case GeoListAction.Remove:
                    foreach (ISettingsPageGroup item in args.Items) {
                        item.Pages.ListChanged -= Group_Pages_ListChanged;

                        // The group must have been registered by Add; the dictionary indexer
                        // throws for an unknown key.
                        NavBarGroup navGroup = this.settingsGroupsToNavGroups[item];
                        this.settingsGroupsToNavGroups.Remove(item);
                        this.navMenu.Groups.Remove(navGroup);
                    }
                    break;
                case GeoListAction.Clear:
                    // Handlers are detached from each group listed in the event before the whole
                    // menu is rebuilt.
                    foreach (ISettingsPageGroup group in args.Items) {
                        group.Pages.ListChanged -= Group_Pages_ListChanged;
                    }
                    // Clearing the menu drops every nav group, so the tools group is added back as
                    // the only one.
                    this.navMenu.Groups.Clear();
                    this.navMenu.Groups.Add(this.navGrpTools);

                    this.settingsGroupsToNavGroups.Clear();
                    this.settingsPageToNavItem.Clear();
                    // This also removes the tools layout control from the container, so it is
                    // added back for the tools panel to show after a clear.
                    this.navPagesContainer.Controls.Clear();
                    this.navPagesContainer.Controls.Add(this.layoutControlTools);
                    break;
            }
        }

        private void Group_Pages_ListChanged(object sender, GeoListChangedEventArgs<ISettingsPage> args) {
            // The nav group comes from the first changed page's Group, so all pages in one event
            // must belong to one registered group; an event with no items throws from First().
            NavBarGroup navGroup = this.settingsGroupsToNavGroups[args.Items.First().Group];
            switch (args.Action) {
                case GeoListAction.Add:
                    foreach (ISettingsPage page in args.Items) {
                        NavBarItem navItem = new NavBarItem();
                        navItem.Caption = page.Caption;
                        navItem.SmallImage = page.Glyph;
                        navItem.Enabled = page.Enabled;
                        navItem.Tag = page;
                        // watch the nav item events
                        navItem.LinkClicked += NavItem_LinkClicked;
                        // register new nav item
                        this.settingsPageToNavItem.Add(page, navItem);
                        navGroup.ItemLinks.Add(navItem);
                        // Every page control shares the container with the tools layout, each
                        // docked to fill it.
                        this.navPagesContainer.Controls.Add(page.Control);
                        page.Control.Dock = DockStyle.Fill;
                    }
                    break;
                case GeoListAction.Remove:
                    foreach (ISettingsPage page in args.Items) {
                        // The page must have been registered by Add; the handler is detached so
                        // the removed item no longer changes the selected page.
                        NavBarItem navItem = this.settingsPageToNavItem[page];
                        // stop watching the nav item events
                        this.settingsPageToNavItem.Remove(page);
                        navItem.LinkClicked -= NavItem_LinkClicked;
                        navGroup.ItemLinks.Remove(navItem);
                        this.navPagesContainer.Controls.Remove(page.Control);
                    }
                    break;
                case GeoListAction.Clear:
                    foreach (ISettingsPage page in args.Items) {
                        this.settingsPageToNavItem.Remove(page);
                        this.navPagesContainer.Controls.Remove(page.Control);
                    }
                    // The group's links are emptied in one step after the map entries and controls
                    // are dropped.
                    navGroup.ItemLinks.Clear();
                    break;
            }
        }

        private void NavItem_LinkClicked(object sender, NavBarLinkEventArgs e) {
            // Tag holds the page set when the nav item was created; any other Tag yields null.
            this.pagesManager.SelectedPage = e.Link.Item.Tag as ISettingsPage;

            // Builds a path caption: active group "Display" and selected link "Colors" give
            // "Display > Colors"; with no active group only the page caption shows.
            string category = (this.navMenu.ActiveGroup != null) ? this.navMenu.ActiveGroup.Caption + " > " : string.Empty;
            string page = (this.navMenu.SelectedLink != null) ? this.navMenu.SelectedLink.Caption : string.Empty;
            this.navGrpPages.Caption = category + page;
        }

        #endregion

        #region Tools control events

        private void ChckTools_CheckedChanged(object sender, EventArgs e) {
            // One handler serves both check boxes; the sender decides which property receives the
            // checked state.
            CheckEdit chck = sender as CheckEdit;
            if (chck == this.chckAutoFade) { this.AutoFadeEnabled = chck.Checked; }
            else if (chck == this.chckAutoCollapse) { this.AutoCollapseEnabled = chck.Checked; }
        }

        private void BtnAux_Click(object sender, EventArgs e) {
            // Raised with this frame as sender; does nothing when there are no subscribers.
            if (this.AuxButtonClick != null)
                this.AuxButtonClick(this, EventArgs.Empty);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tools group starts active in navMenu, navPagesContainer initially
        /// holds only the tools layout, and the aux button's layout item starts hidden.
        /// </summary>
        private void InitializeComponent() {
            this.navMenu = new DevExpress.XtraNavBar.NavBarControl();
            this.navGrpTools = new DevExpress.XtraNavBar.NavBarGroup();
            this.chckAutoCollapse = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlTools = new DevExpress.XtraLayout.LayoutControl();
            this.btnAux = new DevExpress.XtraEditors.SimpleButton();
            this.chckAutoFade = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.navPages = new DevExpress.XtraNavBar.NavBarControl();
            this.navGrpPages = new DevExpress.XtraNavBar.NavBarGroup();
            this.navPagesContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckAutoCollapse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTools)).BeginInit();
            this.layoutControlTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chckAutoFade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navPages)).BeginInit();
            this.navPages.SuspendLayout();
            this.navPagesContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.navPages);
            this.pnlContainer.Controls.Add(this.navMenu);
            this.pnlContainer.Size = new System.Drawing.Size(750, 430);
            // 
            // navMenu
            // 
            this.navMenu.ActiveGroup = this.navGrpTools;
            this.navMenu.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroup;
            this.navMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.navMenu.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navMenu.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navGrpTools});
            this.navMenu.Location = new System.Drawing.Point(0, 0);
            this.navMenu.Name = "navMenu";
            this.navMenu.NavigationPaneMaxVisibleGroups = 5;
            this.navMenu.OptionsNavPane.ExpandedWidth = 150;
            this.navMenu.OptionsNavPane.ShowOverflowButton = false;
            this.navMenu.OptionsNavPane.ShowOverflowPanel = false;
            this.navMenu.OptionsNavPane.ShowSplitter = false;
            this.navMenu.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navMenu.Size = new System.Drawing.Size(150, 430);
            this.navMenu.TabIndex = 0;
            this.navMenu.Text = "Menu";
            this.navMenu.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.NavMenu_ActiveGroupChanged);
            // 
            // navGrpTools
            // 
            this.navGrpTools.Caption = "Narzędzia";
            this.navGrpTools.Expanded = true;
            this.navGrpTools.LargeImage = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Tools_32;
            this.navGrpTools.Name = "navGrpTools";
            // 
            // chckAutoCollapse
            // 
            this.chckAutoCollapse.Location = new System.Drawing.Point(6, 29);
            this.chckAutoCollapse.Name = "chckAutoCollapse";
            this.chckAutoCollapse.Properties.Caption = "Auto minimalizacja";
            this.chckAutoCollapse.Size = new System.Drawing.Size(588, 19);
            this.chckAutoCollapse.StyleController = this.layoutControlTools;
            this.chckAutoCollapse.TabIndex = 0;
            this.chckAutoCollapse.CheckedChanged += new System.EventHandler(this.ChckTools_CheckedChanged);
            // 
            // layoutControlTools
            // 
            this.layoutControlTools.AllowCustomization = false;
            this.layoutControlTools.Controls.Add(this.btnAux);
            this.layoutControlTools.Controls.Add(this.chckAutoFade);
            this.layoutControlTools.Controls.Add(this.chckAutoCollapse);
            this.layoutControlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlTools.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTools.Name = "layoutControlTools";
            this.layoutControlTools.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(792, 242, 250, 350);
            this.layoutControlTools.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlTools.Root = this.layoutControlGroup1;
            this.layoutControlTools.Size = new System.Drawing.Size(600, 369);
            this.layoutControlTools.TabIndex = 2;
            this.layoutControlTools.Text = "layoutControl1";
            // 
            // btnAux
            // 
            this.btnAux.Location = new System.Drawing.Point(6, 341);
            this.btnAux.Name = "btnAux";
            this.btnAux.Size = new System.Drawing.Size(588, 22);
            this.btnAux.StyleController = this.layoutControlTools;
            this.btnAux.TabIndex = 4;
            this.btnAux.Text = "Auxiliary button";
            this.btnAux.Click += new System.EventHandler(this.BtnAux_Click);
            // 
            // chckAutoFade
            // 
            this.chckAutoFade.Location = new System.Drawing.Point(6, 6);
            this.chckAutoFade.Name = "chckAutoFade";
            this.chckAutoFade.Properties.Caption = "Auto przezroczystość";
            this.chckAutoFade.Size = new System.Drawing.Size(588, 19);
            this.chckAutoFade.StyleController = this.layoutControlTools;
            this.chckAutoFade.TabIndex = 1;
            this.chckAutoFade.CheckedChanged += new System.EventHandler(this.ChckTools_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(600, 369);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chckAutoFade;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(592, 23);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckAutoCollapse;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(592, 23);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAux;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 335);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(592, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 46);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(592, 289);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // navPages
            // 
            this.navPages.ActiveGroup = this.navGrpPages;
            this.navPages.Controls.Add(this.navPagesContainer);
            this.navPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navPages.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navPages.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navGrpPages});
            this.navPages.Location = new System.Drawing.Point(150, 0);
            this.navPages.Name = "navPages";
            this.navPages.OptionsNavPane.ExpandedWidth = 600;
            this.navPages.OptionsNavPane.ShowExpandButton = false;
            this.navPages.OptionsNavPane.ShowOverflowButton = false;
            this.navPages.OptionsNavPane.ShowOverflowPanel = false;
            this.navPages.OptionsNavPane.ShowSplitter = false;
            this.navPages.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navPages.Size = new System.Drawing.Size(600, 430);
            this.navPages.TabIndex = 0;
            this.navPages.Text = "Pages";
            // 
            // navGrpPages
            // 
            this.navGrpPages.Caption = "Ustawienia";
            this.navGrpPages.ControlContainer = this.navPagesContainer;
            this.navGrpPages.Expanded = true;
            this.navGrpPages.GroupClientHeight = 100;
            this.navGrpPages.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navGrpPages.Name = "navGrpPages";
            // 
            // navPagesContainer
            // 
            this.navPagesContainer.Controls.Add(this.layoutControlTools);
            this.navPagesContainer.Name = "navPagesContainer";
            this.navPagesContainer.Size = new System.Drawing.Size(600, 369);
            this.navPagesContainer.TabIndex = 0;
            // 
            // SettingsBrowserFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Ustawienia";
            this.Name = "SettingsBrowserFrame";
            this.Size = new System.Drawing.Size(750, 460);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckAutoCollapse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTools)).EndInit();
            this.layoutControlTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chckAutoFade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navPages)).EndInit();
            this.navPages.ResumeLayout(false);
            this.navPagesContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private NavBarControl navMenu;
        private NavBarGroup navGrpTools;
        private CheckEdit chckAutoCollapse;
        private CheckEdit chckAutoFade;
        private NavBarControl navPages;
        private NavBarGroup navGrpPages;
        private NavBarGroupControlContainer navPagesContainer;
        private DevExpress.XtraLayout.LayoutControl layoutControlTools;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnAux;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion
    }
}
