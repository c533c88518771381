/*
 * Edits whether a feature layer shows tooltips and which source columns they list, kept in the
 * ToolTips scope of the layer's column visibility. Loading copies the flag and a copy of the
 * column names into the check box and column tree; saving writes the flag and replaces the list's
 * contents with the checked columns; restoring defaults touches only the controls. Every member
 * reaches the layer through FeatureLayer, which is null unless the page was given a
 * FeatureLayerWrp.
 */
using System.ComponentModel;
using System.Linq;

using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień podpowiedzi obiektów warstwy: włączenie podpowiedzi i kolumny pokazywane
    /// w podpowiedzi.
    /// </summary>
    [ToolboxItem(false)]
    public class FeatureLayerToolTipsSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Chains with a null layer, leaving FeatureLayer null.
        /// </summary>
        public FeatureLayerToolTipsSettingsPage()
            : this(null)
        {
        }

        public FeatureLayerToolTipsSettingsPage(FeatureLayerWrp featureLayer)
            : base(featureLayer)
        {
            InitializeComponent();
        }

        #endregion

        #region Właściwości

        public FeatureLayerWrp FeatureLayer
        {
            get { return Layer as FeatureLayerWrp; }
        }

        #endregion

        #region Metody (protected)

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // The tree is given the layer as data source here; load and save then check and read
            // columns in it.
            ctrlColumnsTree.FeatureSourceColumnsTree.DataSource = FeatureLayer;
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            chckToolTipsEnabled.Checked = FeatureLayer.IsToolTipsEnabled;
            // ToList passes the tree a copy of the ToolTips names, not the layer's list itself.
            ctrlColumnsTree.FeatureSourceColumnsTree.CheckFeatureSourceColumns(
                FeatureLayer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips].ToList());
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            FeatureLayer.IsToolTipsEnabled = chckToolTipsEnabled.Checked;

            // Clear then AddRange rewrites the same list object the layer holds instead of
            // replacing it; with no columns checked the list ends empty.
            var columnsNames = FeatureLayer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips];
            columnsNames.Clear();
            columnsNames.AddRange(ctrlColumnsTree.FeatureSourceColumnsTree.GetCheckedFeatureSourceColumns());
        }

        /// <summary>
        /// The defaults of a new layer: no tooltips, no columns.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            chckToolTipsEnabled.Checked = false;
            ctrlColumnsTree.FeatureSourceColumnsTree.UnCheckAllNodes();
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Stays null here, so the Dispose check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckToolTipsEnabled;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTreeControl ctrlColumnsTree;
        private DevExpress.XtraLayout.LayoutControlItem itmToolTipsEnabled;
        private DevExpress.XtraLayout.LayoutControlItem itmColumnsTree;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the check box at y 0 and the column tree from y 23 to the bottom, both 780 wide,
        /// in a borderless root group.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckToolTipsEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.ctrlColumnsTree = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTreeControl();
            this.itmToolTipsEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmColumnsTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // chckToolTipsEnabled
            // 
            this.chckToolTipsEnabled.Name = "chckToolTipsEnabled";
            this.chckToolTipsEnabled.Properties.Caption = "Pokazuj podpowiedzi obiektów warstwy";
            this.chckToolTipsEnabled.StyleController = this.layoutControl;
            this.chckToolTipsEnabled.TabIndex = 0;
            // 
            // ctrlColumnsTree
            // 
            this.ctrlColumnsTree.Name = "ctrlColumnsTree";
            this.ctrlColumnsTree.TabIndex = 2;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckToolTipsEnabled);
            this.layoutControl.Controls.Add(this.ctrlColumnsTree);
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
            this.itmToolTipsEnabled,
            this.itmColumnsTree});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmToolTipsEnabled
            // 
            this.itmToolTipsEnabled.Control = this.chckToolTipsEnabled;
            this.itmToolTipsEnabled.Location = new System.Drawing.Point(0, 0);
            this.itmToolTipsEnabled.Name = "itmToolTipsEnabled";
            this.itmToolTipsEnabled.Size = new System.Drawing.Size(780, 23);
            this.itmToolTipsEnabled.TextVisible = false;
            // 
            // itmColumnsTree
            // 
            this.itmColumnsTree.Control = this.ctrlColumnsTree;
            this.itmColumnsTree.Location = new System.Drawing.Point(0, 23);
            this.itmColumnsTree.Name = "itmColumnsTree";
            this.itmColumnsTree.Size = new System.Drawing.Size(780, 407);
            this.itmColumnsTree.Text = "Kolumny w podpowiedzi";
            this.itmColumnsTree.TextLocation = DevExpress.Utils.Locations.Top;
            this.itmColumnsTree.TextVisible = false;
            // 
            // FeatureLayerToolTipsSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FeatureLayerToolTipsSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
