/*
 * Shows and edits a feature layer's general options: name, description column, the selectable,
 * object-manager and printable flags, the in-memory feature buffer, drawing quality and drawing
 * margin. The constructor builds the controls and puts a not-blank rule on the name box. Each of
 * the three Core overrides calls the base first. InitializeCore fills the two lookup lists,
 * LoadSettingsCore copies layer values into the editors, and SaveSettingsCore copies them back.
 * Some values live on the layer and others on its FeatureSource, and quality and margin are
 * converted between the layer's enum and double and the editors' long and decimal.
 */
using System;
using System.ComponentModel;

using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Validation;

using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień podstawowych warstwy obiektów: nazwa, kolumna opisu, zaznaczanie, widoczność
    /// w menedżerze obiektów, drukowanie, bufor obiektów i jakość rysowania.
    /// </summary>
    [ToolboxItem(false)]
    public class FeatureLayerGeneralSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        public FeatureLayerGeneralSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// A null layer, as the parameterless constructor passes, still builds the controls; only
        /// the Core overrides below dereference the layer.
        /// </summary>
        public FeatureLayerGeneralSettingsPage(FeatureLayerWrp featureLayer)
            : base(featureLayer)
        {
            InitializeComponent();

            // The rule is registered with the page's validation provider for txtName, so a blank
            // name is reported with the error text below.
            var nameRule = new ConditionValidationRuleEx();
            nameRule.ConditionOperator = ConditionOperatorEx.IsNotBlank;
            nameRule.ErrorText = "Proszę podać nazwę warstwy";
            ValidationProvider.SetValidationRule(txtName, nameRule);
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// The as-cast gives null when Layer is not a FeatureLayerWrp, and the Core overrides use
        /// this property without a null check, so they need a page built around a FeatureLayerWrp.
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

            // The designer sets Name as DisplayMember and Value as ValueMember on the quality
            // lookup, which the enum wrapper list supplies.
            cmbDisplayColumn.Properties.DataSource = FeatureLayer.FeatureSource.GetColumns();
            cmbDrawingQuality.Properties.DataSource = EnumWrapper<DrawingQualityEx>.GetListByEnum();
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            txtName.Text = FeatureLayer.Name;
            cmbDisplayColumn.FeatureSourceColumnName = FeatureLayer.FeatureSource.DisplayColumn;
            chckSelectable.Checked = FeatureLayer.IsSelectable;
            chckVisibleInObjectsManager.Checked = FeatureLayer.IsVisibleInObjectsManager;
            chckPrintable.Checked = FeatureLayer.IsPrintable;
            chckFeatureBufferEnabled.Checked = FeatureLayer.FeatureSource.FeatureBufferEnabled;
            // The enum goes into EditValue as a long, and SaveSettingsCore reads it back with
            // Convert.ToInt64, so both directions use the same numeric form.
            cmbDrawingQuality.EditValue = (long)FeatureLayer.DrawingQuality;
            // SpinEdit holds decimals and the designer limits it to 0–1000; for example, a margin
            // of 12.5 is shown as 12.5m and saved back as 12.5.
            spinDrawingMargin.EditValue = (decimal)FeatureLayer.DrawingMarginPercentage;
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            FeatureLayer.Name = txtName.Text;
            // With no column chosen the display column is left as it was.
            if (cmbDisplayColumn.FeatureSourceColumn != null)
                FeatureLayer.FeatureSource.DisplayColumn = cmbDisplayColumn.FeatureSourceColumnName;
            FeatureLayer.IsSelectable = chckSelectable.Checked;
            FeatureLayer.IsVisibleInObjectsManager = chckVisibleInObjectsManager.Checked;
            FeatureLayer.IsPrintable = chckPrintable.Checked;
            FeatureLayer.FeatureSource.FeatureBufferEnabled = chckFeatureBufferEnabled.Checked;
            // If nothing is picked and EditValue is null, Convert.ToInt64 returns 0, and that 0 is
            // cast to DrawingQualityEx; a null margin likewise becomes 0.0 on the next line.
            FeatureLayer.DrawingQuality = (DrawingQualityEx)Convert.ToInt64(cmbDrawingQuality.EditValue);
            FeatureLayer.DrawingMarginPercentage = Convert.ToDouble(spinDrawingMargin.EditValue);
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo cmbDisplayColumn;
        private DevExpress.XtraEditors.CheckEdit chckSelectable;
        private DevExpress.XtraEditors.CheckEdit chckVisibleInObjectsManager;
        private DevExpress.XtraEditors.CheckEdit chckPrintable;
        private DevExpress.XtraEditors.CheckEdit chckFeatureBufferEnabled;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbDrawingQuality;
        private DevExpress.XtraEditors.SpinEdit spinDrawingMargin;
        private DevExpress.XtraLayout.LayoutControlItem itmName;
        private DevExpress.XtraLayout.LayoutControlItem itmDisplayColumn;
        private DevExpress.XtraLayout.LayoutControlItem itmSelectable;
        private DevExpress.XtraLayout.LayoutControlItem itmVisibleInObjectsManager;
        private DevExpress.XtraLayout.LayoutControlItem itmPrintable;
        private DevExpress.XtraLayout.LayoutControlItem itmFeatureBufferEnabled;
        private DevExpress.XtraLayout.LayoutControlItem itmDrawingQuality;
        private DevExpress.XtraLayout.LayoutControlItem itmDrawingMargin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items are stacked at x=0. Editor rows are 24 pixels high and check-box rows 23, giving y
        /// values 0, 24, 48, 71, 94, 117, 140 and 164. Layout stays suspended while the controls
        /// are set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.cmbDisplayColumn = new Obvetor.MapaSTv3.Gui.Controls.Sources.FeatureSourceColumnsCombo();
            this.chckSelectable = new DevExpress.XtraEditors.CheckEdit();
            this.chckVisibleInObjectsManager = new DevExpress.XtraEditors.CheckEdit();
            this.chckPrintable = new DevExpress.XtraEditors.CheckEdit();
            this.chckFeatureBufferEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cmbDrawingQuality = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.spinDrawingMargin = new DevExpress.XtraEditors.SpinEdit();
            this.itmName = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmDisplayColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmSelectable = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmVisibleInObjectsManager = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmPrintable = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmFeatureBufferEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmDrawingQuality = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmDrawingMargin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.StyleController = this.layoutControl;
            this.txtName.TabIndex = 0;
            // 
            // cmbDisplayColumn
            // 
            this.cmbDisplayColumn.Name = "cmbDisplayColumn";
            this.cmbDisplayColumn.Properties.NullText = "[wybierz kolumnę]";
            this.cmbDisplayColumn.StyleController = this.layoutControl;
            this.cmbDisplayColumn.TabIndex = 1;
            // 
            // chckSelectable
            // 
            this.chckSelectable.Name = "chckSelectable";
            this.chckSelectable.Properties.Caption = "Obiekty warstwy można zaznaczać";
            this.chckSelectable.StyleController = this.layoutControl;
            this.chckSelectable.TabIndex = 2;
            // 
            // chckVisibleInObjectsManager
            // 
            this.chckVisibleInObjectsManager.Name = "chckVisibleInObjectsManager";
            this.chckVisibleInObjectsManager.Properties.Caption = "Warstwa widoczna w menedżerze obiektów";
            this.chckVisibleInObjectsManager.StyleController = this.layoutControl;
            this.chckVisibleInObjectsManager.TabIndex = 3;
            // 
            // chckPrintable
            // 
            this.chckPrintable.Name = "chckPrintable";
            this.chckPrintable.Properties.Caption = "Warstwa drukowana";
            this.chckPrintable.StyleController = this.layoutControl;
            this.chckPrintable.TabIndex = 4;
            // 
            // chckFeatureBufferEnabled
            // 
            this.chckFeatureBufferEnabled.Name = "chckFeatureBufferEnabled";
            this.chckFeatureBufferEnabled.Properties.Caption = "Buforuj obiekty warstwy w pamięci";
            this.chckFeatureBufferEnabled.StyleController = this.layoutControl;
            this.chckFeatureBufferEnabled.TabIndex = 5;
            // 
            // cmbDrawingQuality
            // 
            this.cmbDrawingQuality.Name = "cmbDrawingQuality";
            this.cmbDrawingQuality.Properties.DisplayMember = "Name";
            this.cmbDrawingQuality.Properties.ValueMember = "Value";
            this.cmbDrawingQuality.Properties.NullText = "[wybierz wartość]";
            this.cmbDrawingQuality.Properties.ShowFooter = false;
            this.cmbDrawingQuality.Properties.ShowHeader = false;
            this.cmbDrawingQuality.StyleController = this.layoutControl;
            this.cmbDrawingQuality.TabIndex = 6;
            // 
            // spinDrawingMargin
            // 
            this.spinDrawingMargin.Name = "spinDrawingMargin";
            this.spinDrawingMargin.Properties.MinValue = 0;
            this.spinDrawingMargin.Properties.MaxValue = 1000;
            this.spinDrawingMargin.StyleController = this.layoutControl;
            this.spinDrawingMargin.TabIndex = 7;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.cmbDisplayColumn);
            this.layoutControl.Controls.Add(this.chckSelectable);
            this.layoutControl.Controls.Add(this.chckVisibleInObjectsManager);
            this.layoutControl.Controls.Add(this.chckPrintable);
            this.layoutControl.Controls.Add(this.chckFeatureBufferEnabled);
            this.layoutControl.Controls.Add(this.cmbDrawingQuality);
            this.layoutControl.Controls.Add(this.spinDrawingMargin);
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
            this.itmName,
            this.itmDisplayColumn,
            this.itmSelectable,
            this.itmVisibleInObjectsManager,
            this.itmPrintable,
            this.itmFeatureBufferEnabled,
            this.itmDrawingQuality,
            this.itmDrawingMargin});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmName
            // 
            this.itmName.Control = this.txtName;
            this.itmName.Location = new System.Drawing.Point(0, 0);
            this.itmName.Name = "itmName";
            this.itmName.Size = new System.Drawing.Size(780, 24);
            this.itmName.Text = "Nazwa";
            this.itmName.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmDisplayColumn
            // 
            this.itmDisplayColumn.Control = this.cmbDisplayColumn;
            this.itmDisplayColumn.Location = new System.Drawing.Point(0, 24);
            this.itmDisplayColumn.Name = "itmDisplayColumn";
            this.itmDisplayColumn.Size = new System.Drawing.Size(780, 24);
            this.itmDisplayColumn.Text = "Kolumna opisu obiektów";
            this.itmDisplayColumn.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmSelectable
            // 
            this.itmSelectable.Control = this.chckSelectable;
            this.itmSelectable.Location = new System.Drawing.Point(0, 48);
            this.itmSelectable.Name = "itmSelectable";
            this.itmSelectable.Size = new System.Drawing.Size(780, 23);
            this.itmSelectable.TextVisible = false;
            // 
            // itmVisibleInObjectsManager
            // 
            this.itmVisibleInObjectsManager.Control = this.chckVisibleInObjectsManager;
            this.itmVisibleInObjectsManager.Location = new System.Drawing.Point(0, 71);
            this.itmVisibleInObjectsManager.Name = "itmVisibleInObjectsManager";
            this.itmVisibleInObjectsManager.Size = new System.Drawing.Size(780, 23);
            this.itmVisibleInObjectsManager.TextVisible = false;
            // 
            // itmPrintable
            // 
            this.itmPrintable.Control = this.chckPrintable;
            this.itmPrintable.Location = new System.Drawing.Point(0, 94);
            this.itmPrintable.Name = "itmPrintable";
            this.itmPrintable.Size = new System.Drawing.Size(780, 23);
            this.itmPrintable.TextVisible = false;
            // 
            // itmFeatureBufferEnabled
            // 
            this.itmFeatureBufferEnabled.Control = this.chckFeatureBufferEnabled;
            this.itmFeatureBufferEnabled.Location = new System.Drawing.Point(0, 117);
            this.itmFeatureBufferEnabled.Name = "itmFeatureBufferEnabled";
            this.itmFeatureBufferEnabled.Size = new System.Drawing.Size(780, 23);
            this.itmFeatureBufferEnabled.TextVisible = false;
            // 
            // itmDrawingQuality
            // 
            this.itmDrawingQuality.Control = this.cmbDrawingQuality;
            this.itmDrawingQuality.Location = new System.Drawing.Point(0, 140);
            this.itmDrawingQuality.Name = "itmDrawingQuality";
            this.itmDrawingQuality.Size = new System.Drawing.Size(780, 24);
            this.itmDrawingQuality.Text = "Jakość rysowania";
            this.itmDrawingQuality.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmDrawingMargin
            // 
            this.itmDrawingMargin.Control = this.spinDrawingMargin;
            this.itmDrawingMargin.Location = new System.Drawing.Point(0, 164);
            this.itmDrawingMargin.Name = "itmDrawingMargin";
            this.itmDrawingMargin.Size = new System.Drawing.Size(780, 24);
            this.itmDrawingMargin.Text = "Margines rysowania [%]";
            this.itmDrawingMargin.TextSize = new System.Drawing.Size(190, 13);
            // 
            // FeatureLayerGeneralSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FeatureLayerGeneralSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
