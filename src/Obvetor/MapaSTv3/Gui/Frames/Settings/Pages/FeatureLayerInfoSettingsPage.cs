/*
 * Edits three info settings of a feature layer: whether info is shown, the info font colour and
 * which source columns the info lists. LoadSettingsCore copies the layer's values into the
 * controls, SaveSettingsCore writes the controls back, and RestoreDefaultsCore resets only the
 * controls, so defaults reach the layer on a later save. Every member reads the layer through
 * FeatureLayer, so the page needs a FeatureLayerWrp; with none, those calls dereference null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień informacji o obiektach warstwy: włączenie informacji, kolor czcionki i
    /// kolumny pokazywane w informacji.
    /// </summary>
    [ToolboxItem(false)]
    public class FeatureLayerInfoSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Chains with a null layer, which leaves FeatureLayer null.
        /// </summary>
        public FeatureLayerInfoSettingsPage()
            : this(null)
        {
        }

        public FeatureLayerInfoSettingsPage(FeatureLayerWrp featureLayer)
            : base(featureLayer)
        {
            InitializeComponent();
        }

        #endregion

        #region Właściwości

        public FeatureLayerWrp FeatureLayer
        {
            // The as cast gives null for a layer of any other type.
            get { return Layer as FeatureLayerWrp; }
        }

        #endregion

        #region Metody (protected)

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // The column tree takes the layer as its data source here; load and save then check
            // and read columns in this tree.
            ctrlColumnsTree.FeatureSourceColumnsTree.DataSource = FeatureLayer;
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            chckInfoEnabled.Checked = FeatureLayer.IsInfoEnabled;
            // The colour is kept by name ("Transparent" = the map's info colour, else an HTML colour).
            colorInfoFont.Color = ColorTranslator.FromHtml(FeatureLayer.InfoFontColorName);
            // ToList hands the tree a copy of the Informations column names, not the layer's own
            // list.
            ctrlColumnsTree.FeatureSourceColumnsTree.CheckFeatureSourceColumns(
                FeatureLayer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.Informations].ToList());
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            FeatureLayer.IsInfoEnabled = chckInfoEnabled.Checked;
            // ToHtml keeps only the RGB part, so the alpha test alone marks the transparent case:
            // Color.Transparent is saved as its name, which FromHtml reads back with A of 0, while
            // an opaque unnamed colour with R 255, G 0, B 0 is saved as #FF0000.
            FeatureLayer.InfoFontColorName = colorInfoFont.Color.A == 0 ?
                Color.Transparent.Name : ColorTranslator.ToHtml(colorInfoFont.Color);

            var columnsNames = FeatureLayer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.Informations];
            // The list is cleared and refilled in place, so the layer keeps the same list object;
            // with nothing checked it ends empty.
            columnsNames.Clear();
            columnsNames.AddRange(ctrlColumnsTree.FeatureSourceColumnsTree.GetCheckedFeatureSourceColumns());
        }

        /// <summary>
        /// The defaults of a new layer: information on, the map's colour, every column shown.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            chckInfoEnabled.Checked = true;
            colorInfoFont.Color = Color.Transparent;
            ctrlColumnsTree.FeatureSourceColumnsTree.CheckAllNodes();
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Never assigned here, so the check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckInfoEnabled;
        private DevExpress.XtraEditors.ColorEdit colorInfoFont;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTreeControl ctrlColumnsTree;
        private DevExpress.XtraLayout.LayoutControlItem itmInfoEnabled;
        private DevExpress.XtraLayout.LayoutControlItem itmInfoFont;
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
        /// Stacks the items in one borderless root group, each 780 wide: check box at y 0, colour
        /// editor at y 23, column tree from y 47 down.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckInfoEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.colorInfoFont = new DevExpress.XtraEditors.ColorEdit();
            this.ctrlColumnsTree = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsTreeControl();
            this.itmInfoEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmInfoFont = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmColumnsTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // chckInfoEnabled
            // 
            this.chckInfoEnabled.Name = "chckInfoEnabled";
            this.chckInfoEnabled.Properties.Caption = "Pokazuj informacje o obiektach warstwy";
            this.chckInfoEnabled.StyleController = this.layoutControl;
            this.chckInfoEnabled.TabIndex = 0;
            // 
            // colorInfoFont
            // 
            this.colorInfoFont.Name = "colorInfoFont";
            this.colorInfoFont.StyleController = this.layoutControl;
            this.colorInfoFont.TabIndex = 1;
            // 
            // ctrlColumnsTree
            // 
            this.ctrlColumnsTree.Name = "ctrlColumnsTree";
            this.ctrlColumnsTree.TabIndex = 2;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckInfoEnabled);
            this.layoutControl.Controls.Add(this.colorInfoFont);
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
            this.itmInfoEnabled,
            this.itmInfoFont,
            this.itmColumnsTree});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmInfoEnabled
            // 
            this.itmInfoEnabled.Control = this.chckInfoEnabled;
            this.itmInfoEnabled.Location = new System.Drawing.Point(0, 0);
            this.itmInfoEnabled.Name = "itmInfoEnabled";
            this.itmInfoEnabled.Size = new System.Drawing.Size(780, 23);
            this.itmInfoEnabled.TextVisible = false;
            // 
            // itmInfoFont
            // 
            this.itmInfoFont.Control = this.colorInfoFont;
            this.itmInfoFont.Location = new System.Drawing.Point(0, 23);
            this.itmInfoFont.Name = "itmInfoFont";
            this.itmInfoFont.Size = new System.Drawing.Size(780, 24);
            this.itmInfoFont.Text = "Kolor czcionki informacji";
            this.itmInfoFont.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmColumnsTree
            // 
            this.itmColumnsTree.Control = this.ctrlColumnsTree;
            this.itmColumnsTree.Location = new System.Drawing.Point(0, 47);
            this.itmColumnsTree.Name = "itmColumnsTree";
            this.itmColumnsTree.Size = new System.Drawing.Size(780, 383);
            this.itmColumnsTree.Text = "Kolumny w informacji";
            this.itmColumnsTree.TextLocation = DevExpress.Utils.Locations.Top;
            this.itmColumnsTree.TextVisible = false;
            // 
            // FeatureLayerInfoSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FeatureLayerInfoSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
