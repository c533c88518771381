/*
 * Compares an analysed layer with the areas of an auxiliary layer and shows, in percent, the share
 * of the feature count and of each checked column's sum that falls on features lying within those
 * areas. The MapViewer setter fills both combos. Choosing the analysed layer rebinds the columns
 * tree and, like choosing the auxiliary one, empties the grid. Calculate builds the set of inside
 * feature ids and then one row for the count and one row per checked column. WriteStateObject and
 * ReadStateObject keep the layer ids, the tree checks and the computed rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Sources;
using Obvetor.MapaSTv3.Gui.Frames.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Analysis
{
    /// <summary>
    /// Analiza wartości względnych: jaką część (w procentach) liczby obiektów warstwy analizowanej
    /// i sum wybranych jej kolumn stanowią obiekty leżące w obszarach warstwy pomocniczej.
    /// </summary>
    public class RelativeAnalysisFrame : GeoToolFrame
    {
        #region Fields

        private const string COUNT_NAME = "Liczba obiektów";

        /// <summary>
        /// Only the setter uses this field; Calculate works from the layers chosen in the combos.
        /// </summary>
        private WinformsMapEx mapViewer;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private LayersCombo cmbAnalyzedLayer;
        private LayersCombo cmbAuxiliaryLayer;
        private FeatureSourceColumnsTree treeColumns;
        private SimpleButton btnCalculate;
        private GridControl gridResults;
        private GridView viewResults;
        private GridColumn colName;
        private GridColumn colValue;

        #endregion

        #region Constructor

        public RelativeAnalysisFrame()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public WinformsMapEx MapViewer
        {
            get { return mapViewer; }
            set
            {
                // Handed over each time the frame is opened (also when it is open already): the
                // layer lists take the map's layers as they are then.
                mapViewer = value;
                if (mapViewer != null)
                {
                    var layers = mapViewer.OverlaysManager.GetLayers().OfType<FeatureLayerWrp>().ToList();
                    cmbAnalyzedLayer.Properties.DataSource = layers;
                    // ToList makes a second list of the same layer objects, so the two combos are
                    // not bound to one list instance.
                    cmbAuxiliaryLayer.Properties.DataSource = layers.ToList();
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Liczy udziały obiektów warstwy analizowanej leżących w obszarach warstwy pomocniczej i
        /// pokazuje je w siatce.
        /// </summary>
        public void Calculate()
        {
            FeatureLayerWrp analyzedLayer = cmbAnalyzedLayer.EditValue as FeatureLayerWrp;
            FeatureLayerWrp auxiliaryLayer = cmbAuxiliaryLayer.EditValue as FeatureLayerWrp;
            if (analyzedLayer == null || auxiliaryLayer == null)
            {
                GeoMessageBox.ShowInformation("Proszę wybrać warstwę analizowaną i pomocniczą.");
                return;
            }

            List<Feature> allFeatures = analyzedLayer.FeatureSource.GetAllFeatures();
            if (!allFeatures.Any())
            {
                GeoMessageBox.ShowInformation(GuiStatements.MAP_SELECTION_NO_FEATURES);
                return;
            }

            // A feature within several areas of the auxiliary layer counts once.
            var insideIds = new HashSet<string>();
            // Only area shapes of the auxiliary layer are used; its lines, points and shapeless
            // features are skipped. With no areas the set stays empty and every share is 0 %, or
            // "-" where a column total is zero.
            foreach (AreaBaseShape area in auxiliaryLayer.FeatureSource.GetAllFeatures().Select(item => item.GetShape()).OfType<AreaBaseShape>())
            {
                // Within takes only analysed features lying inside this one area, so a feature
                // crossing from one area into a neighbouring one is not taken. The query runs once
                // per area.
                insideIds.UnionWith(analyzedLayer.FeatureSource.SpatialQuery(area, QueryType.Within).Select(item => item.Id));
            }
            // Matching by id picks the inside features from the full list, and the sums below read
            // their column values.
            List<Feature> insideFeatures = allFeatures.Where(item => insideIds.Contains(item.Id)).ToList();

            var results = new List<NamedValue<string>>();
            // For example, 40 inside out of 160 features gives "25 %".
            results.Add(new NamedValue<string>(COUNT_NAME, FormatShare(insideFeatures.Count, allFeatures.Count)));
            foreach (string columnName in treeColumns.GetCheckedFeatureSourceColumns())
            {
                // The sums run over all features and over the inside ones. If either sum meets a
                // value that is not a number, the row shows the error text instead of a share.
                double? total = Sum(allFeatures, columnName);
                double? inside = Sum(insideFeatures, columnName);
                results.Add(new NamedValue<string>(columnName, (total.HasValue && inside.HasValue) ? FormatShare(inside.Value, total.Value) : "<błędny format danych>"));
            }

            gridResults.DataSource = results;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// WriteStateObject and ReadStateObject cast the state object they are given to this type.
        /// </summary>
        protected override Type GetFrameStateType()
        {
            return typeof(RelativeAnalysisFrameState);
        }

        protected override void WriteStateObject(IGeoFrameState stateObject)
        {
            base.WriteStateObject(stateObject);

            var state = stateObject as RelativeAnalysisFrameState;
            state.AnalyzedLayerId = cmbAnalyzedLayer.SelectedLayerId;
            state.AuxiliaryLayerId = cmbAuxiliaryLayer.SelectedLayerId;
            state.AnalyzedLayerColumnsNodesState = treeColumns.GetNodesState();
            // This is null when nothing was computed or a layer change cleared the results;
            // reading the state then leaves the grid empty.
            state.ComputedColumnsValues = gridResults.DataSource as List<NamedValue<string>>;
        }

        protected override void ReadStateObject(IGeoFrameState stateObject)
        {
            base.ReadStateObject(stateObject);

            var state = stateObject as RelativeAnalysisFrameState;
            // The layer comes first: it rebinds the columns tree, whose checks are restored after.
            cmbAnalyzedLayer.SelectedLayerId = state.AnalyzedLayerId;
            cmbAuxiliaryLayer.SelectedLayerId = state.AuxiliaryLayerId;
            if (state.AnalyzedLayerColumnsNodesState != null)
            {
                treeColumns.RestoreNodesState(state.AnalyzedLayerColumnsNodesState);
            }
            // The restored rows are the saved text and are not recomputed, so they show the data
            // as it was when the state was written.
            gridResults.DataSource = state.ComputedColumnsValues;
        }

        protected override void RestoreDefaultSize()
        {
            this.Size = new Size(360, 420);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sum of a column over the features; an empty value counts as 0, any other value that is
        /// not a number gives null.
        /// </summary>
        private static double? Sum(IEnumerable<Feature> features, string columnName)
        {
            double sum = 0;
            foreach (Feature feature in features)
            {
                string value;
                // Features lacking the column and empty values are skipped, so the values "10",
                // "", missing and "5" sum to 15. The first value that fails ValidateNumber ends
                // the loop with null.
                if (!feature.ColumnValues.TryGetValue(columnName, out value) || string.IsNullOrEmpty(value))
                    continue;
                if (!ValidationHelper.ValidateNumber(value))
                    return null;
                sum += ConvertHelper.ToDoubleWithDecimalPointCorrection(ValidationHelper.FilterToNumber(value));
            }
            return sum;
        }

        private static string FormatShare(double part, double total)
        {
            // A zero total, for example a column whose values are all empty or missing, gives "-"
            // instead of a division by zero.
            if (total == 0)
                return "-";
            // For example, part 1 of total 3 gives 33.333…, which is rounded to 33.33 and written
            // with the culture's decimal separator.
            return Math.Round(part * 100 / total, 2).ToString(CultureInfo.CurrentCulture) + " %";
        }

        /// <summary>
        /// The tree lists the new layer's columns, or none when the combo is cleared. The old
        /// results belong to the previous choice, so they are dropped.
        /// </summary>
        private void CmbAnalyzedLayer_EditValueChanged(object sender, EventArgs e)
        {
            treeColumns.DataSource = cmbAnalyzedLayer.EditValue as FeatureLayerWrp;
            gridResults.DataSource = null;
        }

        private void CmbAuxiliaryLayer_EditValueChanged(object sender, EventArgs e)
        {
            gridResults.DataSource = null;
        }

        private void BtnCalculate_Click(object sender, EventArgs e)
        {
            Calculate();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private LayoutControlItem CreateLayoutItem(Control control, string text, int top, int height)
        {
            var item = new LayoutControlItem();
            item.Control = control;
            item.Location = new Point(0, top);
            item.Name = "itm" + control.Name;
            item.Size = new Size(352, height);
            item.Text = text;
            item.TextSize = new Size(110, 13);
            control.Location = new Point(121, 6 + top);
            control.Size = new Size(225, height - 4);
            return item;
        }

        /// <summary>
        /// The grid is added first, so the 190-pixel layout control docks to the top and the grid
        /// fills below it. The columns tree sits directly under the analysed layer whose columns it
        /// lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.cmbAnalyzedLayer = new LayersCombo();
            this.cmbAuxiliaryLayer = new LayersCombo();
            this.treeColumns = new FeatureSourceColumnsTree();
            this.btnCalculate = new SimpleButton();
            this.gridResults = new GridControl();
            this.viewResults = new GridView();
            this.colName = new GridColumn();
            this.colValue = new GridColumn();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.treeColumns)).BeginInit();
            ((ISupportInitialize)(this.gridResults)).BeginInit();
            ((ISupportInitialize)(this.viewResults)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridResults);
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(360, 390);
            // 
            // editors
            // 
            this.cmbAnalyzedLayer.Name = "cmbAnalyzedLayer";
            this.cmbAnalyzedLayer.Properties.NullText = "[wybierz warstwę]";
            this.cmbAnalyzedLayer.EditValueChanged += new EventHandler(this.CmbAnalyzedLayer_EditValueChanged);
            this.cmbAuxiliaryLayer.Name = "cmbAuxiliaryLayer";
            this.cmbAuxiliaryLayer.Properties.NullText = "[wybierz warstwę]";
            this.cmbAuxiliaryLayer.EditValueChanged += new EventHandler(this.CmbAuxiliaryLayer_EditValueChanged);
            this.treeColumns.Name = "treeColumns";
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Text = "Oblicz";
            this.btnCalculate.Click += new EventHandler(this.BtnCalculate_Click);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbAnalyzedLayer);
            this.layoutControl.Controls.Add(this.cmbAuxiliaryLayer);
            this.layoutControl.Controls.Add(this.treeColumns);
            this.layoutControl.Controls.Add(this.btnCalculate);
            this.layoutControl.Dock = DockStyle.Top;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(360, 190);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.CreateLayoutItem(this.cmbAnalyzedLayer, "Warstwa analizowana", 0, 24),
            this.CreateLayoutItem(this.treeColumns, "Kolumny", 24, 110),
            this.CreateLayoutItem(this.cmbAuxiliaryLayer, "Warstwa pomocnicza", 134, 24),
            this.CreateLayoutItem(this.btnCalculate, " ", 158, 26)});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(360, 190);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // gridResults
            // 
            this.gridResults.Dock = DockStyle.Fill;
            this.gridResults.MainView = this.viewResults;
            this.gridResults.Name = "gridResults";
            this.gridResults.TabIndex = 1;
            this.gridResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewResults});
            // 
            // viewResults
            // 
            this.viewResults.Columns.AddRange(new GridColumn[] {
            this.colName,
            this.colValue});
            this.viewResults.GridControl = this.gridResults;
            this.viewResults.Name = "viewResults";
            this.viewResults.OptionsBehavior.Editable = false;
            this.viewResults.OptionsView.ShowGroupPanel = false;
            this.viewResults.OptionsView.ShowIndicator = false;
            // 
            // colName
            // 
            this.colName.Caption = "Kolumna";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.Caption = "Udział w obszarze";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // RelativeAnalysisFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ButtonsPanelSettings.Visible = false;
            this.Caption = "Analiza wartości względnych";
            this.Name = "RelativeAnalysisFrame";
            this.Size = new Size(360, 420);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.treeColumns)).EndInit();
            ((ISupportInitialize)(this.gridResults)).EndInit();
            ((ISupportInitialize)(this.viewResults)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
