/*
 * Provides the base settings page: a control that tracks whether it has been initialized, loaded,
 * saved and modified, and notices user edits by hooking change events on its child controls.
 * Derived pages override the protected Core hooks. The public Initialize, LoadSettings,
 * SaveSettings, ValidateSettings and RestoreDefaults methods wrap those hooks and update the state
 * flags. Initialize and LoadSettings raise suppressModified around their hooks so that values set
 * by code do not mark the page modified. Enter and Escape in any hooked child go to the group's
 * manager browser, so Group must be set before the page takes keyboard input.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Keeps this base page out of the designer toolbox; only derived pages are meant to be placed.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SettingsPage : XtraUserControl, ISettingsPage
    {
        #region Private Fields ------------------------------------------------

        /// <summary>
        /// Defaults are lazy loading and saving only when modified; this class stores these modes
        /// but never reads them itself.
        /// </summary>
        private SettingsPageLoadingMode loadMode = SettingsPageLoadingMode.Lazy;
        private SettingsPageSavingMode saveMode = SettingsPageSavingMode.WhenModified;
        private ISettingsPageGroup group;
        private String caption;
        private Bitmap glyph;
        private Boolean initialized;
        private Boolean loaded;
        private Boolean saved;
        private Boolean modified;
        /// <summary>
        /// While true, the child-control change handlers do not set modified; SignalModified
        /// ignores this flag.
        /// </summary>
        private Boolean suppressModified;
        /// <summary>
        /// Created in the constructor and checked first by ValidateSettings, before the derived
        /// page's own check.
        /// </summary>
        private DXValidationProvider validationProvider;
        private System.ComponentModel.IContainer components;

        #endregion Private Fields

        #region Methods -------------------------------------------------------

        public SettingsPage()
        {
            InitializeComponent();

            validationProvider = new DXValidationProvider();
        }

        #endregion Methods

        #region Public Properties ---------------------------------------------

        /// <summary>
        /// The setter keeps the group's Pages collection in step: it removes the page from the old
        /// group and adds it to the new one. The Contains checks prevent duplicate entries, and
        /// assigning null only detaches the page.
        /// </summary>
        public ISettingsPageGroup Group
        {
            get => this.group;
            set
            {
                if (this.group != value)
                {
                    if (this.group != null &&
                        this.group.Pages.Contains(this))
                    {
                        this.group.Pages.Remove(this);
                    }

                    this.group = value;

                    if (this.group != null &&
                        !this.group.Pages.Contains(this))
                    {
                        this.group.Pages.Add(this);
                    }
                }
            }
        }

        public SettingsPageLoadingMode LoadMode
        {
            get => this.loadMode;
            set
            {
                if (this.loadMode != value)
                {
                    this.loadMode = value;
                }
            }
        }

        public SettingsPageSavingMode SaveMode
        {
            get => this.saveMode;
            set
            {
                if (this.saveMode != value)
                {
                    this.saveMode = value;
                }
            }
        }

        public String Caption
        {
            get => this.caption;
            set
            {
                if (this.caption != value)
                {
                    this.caption = value;
                }
            }
        }

        public Bitmap Glyph
        {
            get => this.glyph;
            set
            {
                if (this.glyph != value)
                {
                    this.glyph = value;
                }
            }
        }

        /// <summary>
        /// The page itself is the control that hosts show.
        /// </summary>
        public Control Control => this;

        public Boolean Initialized => this.initialized;

        public Boolean Loaded => this.loaded;

        public Boolean Saved => this.saved;

        public Boolean Modified => this.modified;

        public DXValidationProvider ValidationProvider => this.validationProvider;

        #endregion Public Properties

        #region Overridable - Core --------------------------------------------

        /// <summary>
        /// Brings the page above its sibling pages and gives it focus; overrides may add
        /// page-specific work.
        /// </summary>
        public virtual void Activate()
        {
            this.BringToFront();
            this.Focus();
        }

        public virtual void Deactivate()
        { }

        /// <summary>
        /// Changes that InitializeCore makes to child editors do raise their events, but they are
        /// ignored while suppressModified is true.
        /// </summary>
        public void Initialize()
        {
            suppressModified = true;

            InitializeCore();

            initialized = true;

            suppressModified = false;
        }

        /// <summary>
        /// Like Initialize, this hides the edits made while loading, so a freshly loaded page
        /// reports Modified as false unless the derived page calls SignalModified.
        /// </summary>
        public void LoadSettings()
        {
            suppressModified = true;

            LoadSettingsCore();

            loaded = true;

            suppressModified = false;
        }

        /// <summary>
        /// Saved is set only after SaveSettingsCore returns, so an exception leaves it unchanged;
        /// Modified is not cleared here.
        /// </summary>
        public void SaveSettings()
        {
            SaveSettingsCore();
            saved = true;
        }

        /// <summary>
        /// The page is marked modified before the defaults are applied, so restoring counts as a
        /// change even if no child event fires. Suppression is not raised, so editor events during
        /// the restore also count.
        /// </summary>
        public void RestoreDefaults()
        {
            SignalModified();

            RestoreDefaultsCore();
        }

        public Boolean ValidateSettings()
        {
            // The && short-circuits: if a provider rule fails, ValidateSettingsCore is never
            // called, and the result is false.
            return validationProvider.Validate() && ValidateSettingsCore();
        }

        protected virtual void InitializeCore()
        { }

        protected virtual void LoadSettingsCore()
        { }

        protected virtual void SaveSettingsCore()
        { }

        /// <summary>
        /// Returning true means the derived page adds no checks beyond the validation provider's
        /// rules.
        /// </summary>
        protected virtual Boolean ValidateSettingsCore()
        {
            return true;
        }

        protected virtual void RestoreDefaultsCore()
        { }

        /// <summary>
        /// Sets the flag even while suppressModified is true, so derived pages can force a
        /// modification during initialization or load.
        /// </summary>
        protected void SignalModified()
        {
            modified = true;
        }

        #endregion Overridable - Core

        #region Public State - Core -------------------------------------------

        /// <summary>
        /// These serialization hooks default to an empty string and a no-op; nothing in this class
        /// calls them.
        /// </summary>
        protected virtual String GetCustomStateObject()
        {
            return String.Empty;
        }

        protected virtual void ApplyCustomStateObject(String xml) { }

        #endregion Public State - Core

        #region Private - Child Controls --------------------------------------

        /// <summary>
        /// Runs only for direct children of the page. SetChildControlEvents then walks the added
        /// control's existing descendants, so controls nested inside it at that moment are hooked
        /// too.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // NOTE: OnControlAdded will hit on Designer startup for some class that
            // doesn't get removed. An infinite refresh loop for designer occurs when
            // this method in invoked at design-time. OnControlAdded manages modified
            // signaling and can be disabled at design-time without breaking things.
            if (!this.DesignMode)
            {
                SetChildControlEvents(e.Control);
            }

            base.OnControlAdded(e);
        }

        /// <summary>
        /// Recursively attaches delegates to provide modification notification.
        /// </summary>
        /// <param name="control"></param>
        private void SetChildControlEvents(Control control)
        {
            // Depth-first: descendants are hooked before the control itself.
            foreach (Control child in control.Controls)
            {
                SetChildControlEvents(child);
            }

            // Every visited control gets the key handler, whatever its type, so Enter and Escape
            // work from any nested editor.
            control.KeyDown += new KeyEventHandler(SettingsPage_ChildControl_KeyDown);

            if (control is BaseButton)
            {
                // CheckButton and DropDownButton must be tested before the BaseButton fallback.
                // Even a plain button click counts as a modification.
                if (control is CheckButton)
                {
                    (control as CheckButton).CheckedChanged += new EventHandler(
                        SettingsPage_ChildControl_EditValueChanged);
                }
                else if (control is DropDownButton)
                {
                    (control as DropDownButton).ArrowButtonClick += new EventHandler(
                        SettingsPage_ChildControl_EditValueChanged);
                }
                else
                {
                    (control as BaseButton).Click += new EventHandler(
                        SettingsPage_ChildControl_EditValueChanged);
                }
            }
            else if (control is BaseEdit)
            {
                (control as BaseEdit).EditValueChanged += new EventHandler(
                    SettingsPage_ChildControl_EditValueChanged);
            }
            else if (control is DevExpress.XtraGrid.GridControl)
            {
                // The as cast yields null when the grid's main view is not a ColumnView; such a
                // grid is then left unhooked.
                var dataControl =
                    (control as DevExpress.XtraGrid.GridControl).
                    MainView as ColumnView;

                if (dataControl != null)
                {
                    // CellValueChanging fires while the user is still editing a cell, before the
                    // value is committed, so the page is marked modified immediately.
                    dataControl.CellValueChanging +=
                        new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(
                            SettingsPage_GridControl_CellValueChanging);
                }
            }
            else if (control is DevExpress.XtraTreeList.TreeList)
            {
                (control as DevExpress.XtraTreeList.TreeList).CellValueChanging +=
                    new DevExpress.XtraTreeList.CellValueChangedEventHandler(
                        SettingsPage_TreeList_CellValueChanging);

                (control as DevExpress.XtraTreeList.TreeList).NodeChanged +=
                    new DevExpress.XtraTreeList.NodeChangedEventHandler(
                        SettingsPage_TreeList_NodeChanged);
            }
            else if (control is DevExpress.XtraEditors.BaseCheckedListBoxControl)
            {
                (control as DevExpress.XtraEditors.BaseCheckedListBoxControl).ItemCheck +=
                    new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(
                        SettingsPage_CheckedListBoxControl_ItemCheck);
            }
            else if (control is Obvetor.Geo.Gui.Controls.Editors.CheckedGroupControl)
            {
                (control as Obvetor.Geo.Gui.Controls.Editors.CheckedGroupControl).CheckedChanged +=
                    new EventHandler(SettingsPage_ChildControl_EditValueChanged);
            }
            else if (control is Obvetor.Geo.Gui.Controls.TreeList.ITreeListChangeNotifier)
            {
                (control as Obvetor.Geo.Gui.Controls.TreeList.ITreeListChangeNotifier).CheckChanged +=
                  new EventHandler(SettingsPage_ChildControl_EditValueChanged);
            }
        }

        /// <summary>
        /// Every change event funnels into this handler, which is the only place the suppression
        /// flag is checked.
        /// </summary>
        private void SettingsPage_ChildControl_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.suppressModified)
            {
                this.modified = true;
            }
        }

        /// <summary>
        /// The grid, tree list and checked list box handlers below only adapt their event
        /// signatures and forward to the shared handler.
        /// </summary>
        private void SettingsPage_GridControl_CellValueChanging(object sender,
            DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SettingsPage_ChildControl_EditValueChanged(sender, EventArgs.Empty);
        }

        private void SettingsPage_TreeList_CellValueChanging(object sender,
            DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            SettingsPage_ChildControl_EditValueChanged(sender, EventArgs.Empty);
        }

        private void SettingsPage_TreeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            SettingsPage_ChildControl_EditValueChanged(sender, EventArgs.Empty);
        }

        private void SettingsPage_CheckedListBoxControl_ItemCheck(object sender,
            DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            SettingsPage_ChildControl_EditValueChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Enter submits and Escape cancels the whole browser, not just this page; this needs
        /// Group, its Manager and Browser to be non-null. Other keys pass through untouched.
        /// </summary>
        private void SettingsPage_ChildControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:

                    this.group.Manager.Browser.Submit();

                    break;

                case Keys.Escape:

                    this.group.Manager.Browser.Cancel();

                    break;
            }
        }

        #endregion Private - Child Controls

        #region Component Designer --------------------------------------------

        /// <summary>
        /// Releases designer-created components, then the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: font-based autoscaling and an 800 by 450 default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "SettingsFrame";
            this.Size = new Size(800, 450);
            this.ResumeLayout(false);
        }

        #endregion Component Designer

        #region IFrame - Implicit Interface Declaration -----------------------

        /// <summary>
        /// The explicit interface member forwards to the control's own Enabled property, so
        /// disabling the page through ISettingsPage disables its child editors as well.
        /// </summary>
        Boolean ISettingsPage.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        #endregion IFrame - Implicit Interface Declaration
    }
}
