/*
 * Edits a rich feature layer's geocoding settings, all stored on its FeatureSource: a flag that
 * enables address search, plus five column choices for the street name and the from/to house
 * numbers on the left and right sides. InitializeCore gives all five combos one column list,
 * fetched once. LoadSettingsCore copies the source's current values into the editors, and
 * SaveSettingsCore writes every editor back. Each override calls the base implementation first.
 * Save writes each column name with no check for an unchosen column.
 */
using System.ComponentModel;

using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień geokodowania warstwy: czy adresy warstwy są wyszukiwane oraz kolumny nazwy
    /// ulicy i zakresów numerów po lewej i prawej stronie.
    /// </summary>
    [ToolboxItem(false)]
    public class FeatureLayerGeocodingSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        public FeatureLayerGeocodingSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Unlike the general page, this constructor attaches no validation rule of its own.
        /// </summary>
        public FeatureLayerGeocodingSettingsPage(RichFeatureLayerWrp richFeatureLayer)
            : base(richFeatureLayer)
        {
            InitializeComponent();
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// This is null when Layer is not a RichFeatureLayerWrp, and each Core override
        /// dereferences it unchecked, so the page must be built around a RichFeatureLayerWrp.
        /// </summary>
        public RichFeatureLayerWrp RichFeatureLayer
        {
            get { return Layer as RichFeatureLayerWrp; }
        }

        #endregion

        #region Metody (protected)

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // GetColumns is called once and the same list object is given to all five combos, so
            // they always offer identical columns.
            var columns = RichFeatureLayer.FeatureSource.GetColumns();
            cmbNameColumn.Properties.DataSource = columns;
            cmbLeftFromColumn.Properties.DataSource = columns;
            cmbLeftToColumn.Properties.DataSource = columns;
            cmbRightFromColumn.Properties.DataSource = columns;
            cmbRightToColumn.Properties.DataSource = columns;
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            chckGeocodable.Checked = RichFeatureLayer.FeatureSource.IsGeocodable;
            cmbNameColumn.FeatureSourceColumnName = RichFeatureLayer.FeatureSource.NameColumn;
            cmbLeftFromColumn.FeatureSourceColumnName = RichFeatureLayer.FeatureSource.LeftFromColumn;
            cmbLeftToColumn.FeatureSourceColumnName = RichFeatureLayer.FeatureSource.LeftToColumn;
            cmbRightFromColumn.FeatureSourceColumnName = RichFeatureLayer.FeatureSource.RightFromColumn;
            cmbRightToColumn.FeatureSourceColumnName = RichFeatureLayer.FeatureSource.RightToColumn;
        }

        /// <summary>
        /// Each column name is assigned whatever its combo holds, so an unselected combo's value
        /// also reaches the feature source.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            RichFeatureLayer.FeatureSource.IsGeocodable = chckGeocodable.Checked;
            RichFeatureLayer.FeatureSource.NameColumn = cmbNameColumn.FeatureSourceColumnName;
            RichFeatureLayer.FeatureSource.LeftFromColumn = cmbLeftFromColumn.FeatureSourceColumnName;
            RichFeatureLayer.FeatureSource.LeftToColumn = cmbLeftToColumn.FeatureSourceColumnName;
            RichFeatureLayer.FeatureSource.RightFromColumn = cmbRightFromColumn.FeatureSourceColumnName;
            RichFeatureLayer.FeatureSource.RightToColumn = cmbRightToColumn.FeatureSourceColumnName;
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckGeocodable;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo cmbNameColumn;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo cmbLeftFromColumn;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo cmbLeftToColumn;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo cmbRightFromColumn;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo cmbRightToColumn;
        private DevExpress.XtraLayout.LayoutControlItem itmGeocodable;
        private DevExpress.XtraLayout.LayoutControlItem itmNameColumn;
        private DevExpress.XtraLayout.LayoutControlItem itmLeftFromColumn;
        private DevExpress.XtraLayout.LayoutControlItem itmLeftToColumn;
        private DevExpress.XtraLayout.LayoutControlItem itmRightFromColumn;
        private DevExpress.XtraLayout.LayoutControlItem itmRightToColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items are stacked at x=0: the 23-pixel check-box row comes first, then five 24-pixel
        /// combo rows at y 23, 47, 71, 95 and 119, each with a 190-pixel label area. Each combo
        /// shows its NullText prompt until a column is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckGeocodable = new DevExpress.XtraEditors.CheckEdit();
            this.cmbNameColumn = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo();
            this.cmbLeftFromColumn = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo();
            this.cmbLeftToColumn = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo();
            this.cmbRightFromColumn = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo();
            this.cmbRightToColumn = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo();
            this.itmGeocodable = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmNameColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmLeftFromColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmLeftToColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmRightFromColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmRightToColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // chckGeocodable
            // 
            this.chckGeocodable.Name = "chckGeocodable";
            this.chckGeocodable.Properties.Caption = "Wyszukuj adresy na warstwie";
            this.chckGeocodable.StyleController = this.layoutControl;
            this.chckGeocodable.TabIndex = 0;
            // 
            // cmbNameColumn
            // 
            this.cmbNameColumn.Name = "cmbNameColumn";
            this.cmbNameColumn.Properties.NullText = "[wybierz kolumnę]";
            this.cmbNameColumn.StyleController = this.layoutControl;
            this.cmbNameColumn.TabIndex = 1;
            // 
            // cmbLeftFromColumn
            // 
            this.cmbLeftFromColumn.Name = "cmbLeftFromColumn";
            this.cmbLeftFromColumn.Properties.NullText = "[wybierz kolumnę]";
            this.cmbLeftFromColumn.StyleController = this.layoutControl;
            this.cmbLeftFromColumn.TabIndex = 2;
            // 
            // cmbLeftToColumn
            // 
            this.cmbLeftToColumn.Name = "cmbLeftToColumn";
            this.cmbLeftToColumn.Properties.NullText = "[wybierz kolumnę]";
            this.cmbLeftToColumn.StyleController = this.layoutControl;
            this.cmbLeftToColumn.TabIndex = 3;
            // 
            // cmbRightFromColumn
            // 
            this.cmbRightFromColumn.Name = "cmbRightFromColumn";
            this.cmbRightFromColumn.Properties.NullText = "[wybierz kolumnę]";
            this.cmbRightFromColumn.StyleController = this.layoutControl;
            this.cmbRightFromColumn.TabIndex = 4;
            // 
            // cmbRightToColumn
            // 
            this.cmbRightToColumn.Name = "cmbRightToColumn";
            this.cmbRightToColumn.Properties.NullText = "[wybierz kolumnę]";
            this.cmbRightToColumn.StyleController = this.layoutControl;
            this.cmbRightToColumn.TabIndex = 5;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckGeocodable);
            this.layoutControl.Controls.Add(this.cmbNameColumn);
            this.layoutControl.Controls.Add(this.cmbLeftFromColumn);
            this.layoutControl.Controls.Add(this.cmbLeftToColumn);
            this.layoutControl.Controls.Add(this.cmbRightFromColumn);
            this.layoutControl.Controls.Add(this.cmbRightToColumn);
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
            this.itmGeocodable,
            this.itmNameColumn,
            this.itmLeftFromColumn,
            this.itmLeftToColumn,
            this.itmRightFromColumn,
            this.itmRightToColumn});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmGeocodable
            // 
            this.itmGeocodable.Control = this.chckGeocodable;
            this.itmGeocodable.Location = new System.Drawing.Point(0, 0);
            this.itmGeocodable.Name = "itmGeocodable";
            this.itmGeocodable.Size = new System.Drawing.Size(780, 23);
            this.itmGeocodable.TextVisible = false;
            // 
            // itmNameColumn
            // 
            this.itmNameColumn.Control = this.cmbNameColumn;
            this.itmNameColumn.Location = new System.Drawing.Point(0, 23);
            this.itmNameColumn.Name = "itmNameColumn";
            this.itmNameColumn.Size = new System.Drawing.Size(780, 24);
            this.itmNameColumn.Text = "Kolumna nazwy ulicy";
            this.itmNameColumn.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmLeftFromColumn
            // 
            this.itmLeftFromColumn.Control = this.cmbLeftFromColumn;
            this.itmLeftFromColumn.Location = new System.Drawing.Point(0, 47);
            this.itmLeftFromColumn.Name = "itmLeftFromColumn";
            this.itmLeftFromColumn.Size = new System.Drawing.Size(780, 24);
            this.itmLeftFromColumn.Text = "Lewa strona: numer od";
            this.itmLeftFromColumn.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmLeftToColumn
            // 
            this.itmLeftToColumn.Control = this.cmbLeftToColumn;
            this.itmLeftToColumn.Location = new System.Drawing.Point(0, 71);
            this.itmLeftToColumn.Name = "itmLeftToColumn";
            this.itmLeftToColumn.Size = new System.Drawing.Size(780, 24);
            this.itmLeftToColumn.Text = "Lewa strona: numer do";
            this.itmLeftToColumn.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmRightFromColumn
            // 
            this.itmRightFromColumn.Control = this.cmbRightFromColumn;
            this.itmRightFromColumn.Location = new System.Drawing.Point(0, 95);
            this.itmRightFromColumn.Name = "itmRightFromColumn";
            this.itmRightFromColumn.Size = new System.Drawing.Size(780, 24);
            this.itmRightFromColumn.Text = "Prawa strona: numer od";
            this.itmRightFromColumn.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmRightToColumn
            // 
            this.itmRightToColumn.Control = this.cmbRightToColumn;
            this.itmRightToColumn.Location = new System.Drawing.Point(0, 119);
            this.itmRightToColumn.Name = "itmRightToColumn";
            this.itmRightToColumn.Size = new System.Drawing.Size(780, 24);
            this.itmRightToColumn.Text = "Prawa strona: numer do";
            this.itmRightToColumn.TextSize = new System.Drawing.Size(190, 13);
            // 
            // FeatureLayerGeocodingSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FeatureLayerGeocodingSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
