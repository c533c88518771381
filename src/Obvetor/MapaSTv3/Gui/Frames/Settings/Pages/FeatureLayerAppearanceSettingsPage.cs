/*
 * Settings page for a feature layer's appearance: its transparency, its category, and its zoom
 * levels with the drawing styles of each. InitializeCore supplies the category list and the
 * feature source columns that the style tree uses. Loading fills the editors and hands a deep copy
 * of the layer's zoom levels to the zoom level tree. The style tree shows the custom styles of the
 * zoom level selected in that tree. Saving writes the transparency and category back, and writes
 * the edited zoom levels only when the category is None.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień wyglądu warstwy obiektów: przezroczystość, kategoria warstwy oraz poziomy
    /// skali ze stylami rysowania obiektów na każdym z nich.
    /// </summary>
    [ToolboxItem(false)]
    public class FeatureLayerAppearanceSettingsPage : LayerSettingsPage
    {
        #region Pola

        /// <summary>
        /// A copy of the layer's zoom levels that the trees edit; it replaces the layer's own
        /// levels when the settings are saved.
        /// </summary>
        private ZoomLevelSetWrp zoomLevelSet;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Creates a page with no layer, so FeatureLayer is then null.
        /// </summary>
        public FeatureLayerAppearanceSettingsPage()
            : this(null)
        {
        }

        public FeatureLayerAppearanceSettingsPage(FeatureLayerWrp featureLayer)
            : base(featureLayer)
        {
            InitializeComponent();
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// The base page's layer as a FeatureLayerWrp, or null when there is no layer or it is of
        /// another type.
        /// </summary>
        public FeatureLayerWrp FeatureLayer
        {
            get { return Layer as FeatureLayerWrp; }
        }

        #endregion

        #region Metody (protected)

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // The lookup shows each enum item by Name and stores its Value, as DisplayMember and
            // ValueMember are set in InitializeComponent.
            cmbCategory.Properties.DataSource = EnumWrapper<FeatureLayerCategory>.GetListByEnum();
            treeStyles.FeatureSourceColumns = FeatureLayer.FeatureSource.GetColumns().ToList();
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The transparency is cast to int for the track bar, whose range is 0 to 255.
            trackTransparency.Value = (int)FeatureLayer.Transparency;
            // The category is set as a long and read back through Convert.ToInt64 in
            // SaveSettingsCore.
            cmbCategory.EditValue = (long)FeatureLayer.FeatureLayerCategory;

            // Editing a deep copy keeps unsaved changes off the layer's own zoom levels.
            zoomLevelSet = FeatureLayer.ZoomLevelSet.CloneDeep();
            treeZoomLevels.ZoomLevelSet = zoomLevelSet;
            RefreshStyles();
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            FeatureLayer.Transparency = trackTransparency.Value;
            // A category brings its own zoom levels; only a layer with no category keeps the
            // edited ones.
            FeatureLayer.FeatureLayerCategory = (FeatureLayerCategory)Convert.ToInt64(cmbCategory.EditValue);
            if (FeatureLayer.FeatureLayerCategory == FeatureLayerCategory.None)
            {
                FeatureLayer.ZoomLevelSet = zoomLevelSet;
                // Once the copy belongs to the layer, the page takes a fresh deep copy so that
                // later edits do not reach the layer's levels directly. The tree and the styles
                // are then rebound to the new copy.
                zoomLevelSet = zoomLevelSet.CloneDeep();
                treeZoomLevels.ZoomLevelSet = zoomLevelSet;
                RefreshStyles();
            }
        }

        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // The zoom level tree restores its own defaults. The style tree is refreshed
            // afterwards because the selected zoom level may have changed.
            treeZoomLevels.RestoreDefaults();
            RefreshStyles();
        }

        #endregion

        #region Metody (private)

        /// <summary>
        /// Shows the custom styles of the selected zoom level, or empties the style tree when no
        /// level is selected.
        /// </summary>
        private void RefreshStyles()
        {
            ZoomLevelWrp zoomLevel = treeZoomLevels.SelectedZoomLevel;
            treeStyles.DataSource = zoomLevel != null ? zoomLevel.CustomStyles : null;
        }

        private void TreeZoomLevels_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Focusing a node whose Tag is a ZoomLevelWrp makes that level the selected one.
            // Focusing any other node, or none, keeps the current selection.
            if (e.Node != null && e.Node.Tag is ZoomLevelWrp)
                treeZoomLevels.SelectedZoomLevel = e.Node.Tag as ZoomLevelWrp;
        }

        private void TreeZoomLevels_SelectedZoomLevelChanged(object sender, EventArgs e)
        {
            // Runs whenever the tree reports a new selected zoom level, keeping the styles in step
            // with it.
            RefreshStyles();
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TrackBarControl trackTransparency;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbCategory;
        private Obvetor.MapaSTv3.Gui.Controls.ZoomLevel.ZoomLevelSetTree treeZoomLevels;
        private Obvetor.MapaSTv3.Gui.Controls.Drawing.Styles.StylesTree treeStyles;
        private DevExpress.XtraLayout.LayoutControlItem itmTransparency;
        private DevExpress.XtraLayout.LayoutControlItem itmCategory;
        private DevExpress.XtraLayout.LayoutControlItem itmZoomLevels;
        private DevExpress.XtraLayout.LayoutControlItem itmStyles;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.trackTransparency = new DevExpress.XtraEditors.TrackBarControl();
            this.cmbCategory = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.treeZoomLevels = new Obvetor.MapaSTv3.Gui.Controls.ZoomLevel.ZoomLevelSetTree();
            this.treeStyles = new Obvetor.MapaSTv3.Gui.Controls.Drawing.Styles.StylesTree();
            this.itmTransparency = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmZoomLevels = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmStyles = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackTransparency
            // 
            this.trackTransparency.Name = "trackTransparency";
            this.trackTransparency.Properties.Minimum = 0;
            this.trackTransparency.Properties.Maximum = 255;
            this.trackTransparency.StyleController = this.layoutControl;
            this.trackTransparency.TabIndex = 0;
            // 
            // cmbCategory
            // 
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Properties.DisplayMember = "Name";
            this.cmbCategory.Properties.ValueMember = "Value";
            this.cmbCategory.Properties.NullText = "[wybierz wartość]";
            this.cmbCategory.Properties.ShowFooter = false;
            this.cmbCategory.Properties.ShowHeader = false;
            this.cmbCategory.StyleController = this.layoutControl;
            this.cmbCategory.TabIndex = 1;
            // 
            // treeZoomLevels
            // 
            this.treeZoomLevels.Name = "treeZoomLevels";
            this.treeZoomLevels.TabIndex = 2;
            this.treeZoomLevels.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeZoomLevels_FocusedNodeChanged);
            this.treeZoomLevels.SelectedZoomLevelChanged += new System.EventHandler(this.TreeZoomLevels_SelectedZoomLevelChanged);
            // 
            // treeStyles
            // 
            this.treeStyles.Name = "treeStyles";
            this.treeStyles.TabIndex = 3;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.trackTransparency);
            this.layoutControl.Controls.Add(this.cmbCategory);
            this.layoutControl.Controls.Add(this.treeZoomLevels);
            this.layoutControl.Controls.Add(this.treeStyles);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itmTransparency,
            this.itmCategory,
            this.itmZoomLevels,
            this.itmStyles});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmTransparency
            // 
            this.itmTransparency.Control = this.trackTransparency;
            this.itmTransparency.Location = new System.Drawing.Point(0, 0);
            this.itmTransparency.Name = "itmTransparency";
            this.itmTransparency.Size = new System.Drawing.Size(780, 45);
            this.itmTransparency.Text = "Przezroczystość";
            this.itmTransparency.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmCategory
            // 
            this.itmCategory.Control = this.cmbCategory;
            this.itmCategory.Location = new System.Drawing.Point(0, 45);
            this.itmCategory.Name = "itmCategory";
            this.itmCategory.Size = new System.Drawing.Size(780, 24);
            this.itmCategory.Text = "Kategoria warstwy";
            this.itmCategory.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmZoomLevels
            // 
            this.itmZoomLevels.Control = this.treeZoomLevels;
            this.itmZoomLevels.Location = new System.Drawing.Point(0, 69);
            this.itmZoomLevels.Name = "itmZoomLevels";
            this.itmZoomLevels.Size = new System.Drawing.Size(250, 361);
            this.itmZoomLevels.TextVisible = false;
            // 
            // itmStyles
            // 
            this.itmStyles.Control = this.treeStyles;
            this.itmStyles.Location = new System.Drawing.Point(250, 69);
            this.itmStyles.Name = "itmStyles";
            this.itmStyles.Size = new System.Drawing.Size(530, 361);
            this.itmStyles.TextVisible = false;
            // 
            // FeatureLayerAppearanceSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FeatureLayerAppearanceSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
