/*
 * Applies a statistical function, sum by default, to the checked columns of every feature of one
 * vector layer and shows the rows that StatisticalEngine returns in a read-only grid. The
 * MapViewer setter fills the layer combo, and choosing a layer rebinds the columns tree and
 * empties the grid. The Calculate button hands the engine the features, the columns, the chosen
 * function, the text for empty fields and the number of decimals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Analysis;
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

namespace Obvetor.MapaSTv3.Gui.Frames.Analysis
{
    /// <summary>
    /// Analiza statystyczna: suma albo średnia wartości wybranych kolumn obiektów warstwy
    /// wektorowej (<see cref="StatisticalEngine"/>).
    /// </summary>
    public class StatisticalAnalysisFrame : GeoToolFrame
    {
        #region Fields

        private WinformsMapEx mapViewer;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private LayersCombo cmbLayer;
        private FeatureSourceColumnsTree treeColumns;
        private SimpleLookUpEdit cmbFunction;
        private TextEdit txtEmptyValue;
        private SpinEdit spinPrecision;
        private SimpleButton btnCalculate;
        private GridControl gridResults;
        private GridView viewResults;
        private GridColumn colName;
        private GridColumn colValue;

        #endregion

        #region Constructor

        /// <summary>
        /// The function list is filled after InitializeComponent has created the editor. The
        /// default is written as a long, the type Calculate reads back with Convert.ToInt64 before
        /// casting it to StatisticalFunction.
        /// </summary>
        public StatisticalAnalysisFrame()
        {
            InitializeComponent();

            cmbFunction.Properties.DataSource = EnumWrapper<StatisticalFunction>.GetListByEnum();
            cmbFunction.EditValue = (long)StatisticalFunction.Sum;
        }

        #endregion

        #region Properties

        public WinformsMapEx MapViewer
        {
            get { return mapViewer; }
            set
            {
                // Handed over each time the frame is opened (also when it is open already): the
                // layer list takes the map's layers as they are then.
                mapViewer = value;
                if (mapViewer != null)
                {
                    cmbLayer.Properties.DataSource = mapViewer.OverlaysManager.GetLayers().OfType<FeatureLayerWrp>().ToList();
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Liczy wybraną funkcję dla zaznaczonych kolumn wszystkich obiektów wybranej warstwy i
        /// pokazuje wynik w siatce.
        /// </summary>
        public void Calculate()
        {
            FeatureLayerWrp layer = cmbLayer.EditValue as FeatureLayerWrp;
            List<string> columnsNames = treeColumns.GetCheckedFeatureSourceColumns();
            // Both a layer and at least one checked column are needed, and the same message covers
            // either gap.
            if (layer == null || !columnsNames.Any())
            {
                GeoMessageBox.ShowInformation("Proszę wybrać warstwę i kolumny.");
                return;
            }

            var features = layer.FeatureSource.GetAllFeatures();
            // An empty layer stops the method before the engine is built.
            if (!features.Any())
            {
                GeoMessageBox.ShowInformation(GuiStatements.MAP_SELECTION_NO_FEATURES);
                return;
            }

            var engine = new StatisticalEngine(features, columnsNames);
            // The empty-field text goes to the engine exactly as typed. The precision is the spin
            // value, which its bounds hold between 0 and 10. ToList gives the grid a list rather
            // than the engine's sequence.
            gridResults.DataSource = engine.CalculateStatistic((StatisticalFunction)Convert.ToInt64(cmbFunction.EditValue),
                                                               txtEmptyValue.Text,
                                                               Convert.ToInt32(spinPrecision.Value)).ToList();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// This is the same 360 x 420 size that the designer code gives the frame.
        /// </summary>
        protected override void RestoreDefaultSize()
        {
            this.Size = new Size(360, 420);
        }

        #endregion

        #region Private methods

        private void CmbLayer_EditValueChanged(object sender, EventArgs e)
        {
            // The columns and the results follow the chosen layer.
            treeColumns.DataSource = cmbLayer.EditValue as FeatureLayerWrp;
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

        /// <summary>
        /// Rows are placed the same way as in the other analysis frames: txtEmptyValue, at top 158
        /// with height 24, gets a 225 x 20 control at (121, 164).
        /// </summary>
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
        /// The layout control is added to the container after the grid, so it docks to the top 240
        /// pixels and the grid fills the rest. The precision spin starts at 2 within its bounds of
        /// 0 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.cmbLayer = new LayersCombo();
            this.treeColumns = new FeatureSourceColumnsTree();
            this.cmbFunction = new SimpleLookUpEdit();
            this.txtEmptyValue = new TextEdit();
            this.spinPrecision = new SpinEdit();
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
            this.cmbLayer.Name = "cmbLayer";
            this.cmbLayer.Properties.NullText = "[wybierz warstwę]";
            this.cmbLayer.EditValueChanged += new EventHandler(this.CmbLayer_EditValueChanged);
            this.treeColumns.Name = "treeColumns";
            this.cmbFunction.Name = "cmbFunction";
            this.cmbFunction.Properties.DisplayMember = "Name";
            this.cmbFunction.Properties.ValueMember = "Value";
            this.txtEmptyValue.Name = "txtEmptyValue";
            this.spinPrecision.Name = "spinPrecision";
            this.spinPrecision.Properties.MinValue = 0;
            this.spinPrecision.Properties.MaxValue = 10;
            this.spinPrecision.Value = 2;
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Text = "Oblicz";
            this.btnCalculate.Click += new EventHandler(this.BtnCalculate_Click);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbLayer);
            this.layoutControl.Controls.Add(this.treeColumns);
            this.layoutControl.Controls.Add(this.cmbFunction);
            this.layoutControl.Controls.Add(this.txtEmptyValue);
            this.layoutControl.Controls.Add(this.spinPrecision);
            this.layoutControl.Controls.Add(this.btnCalculate);
            this.layoutControl.Dock = DockStyle.Top;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(360, 240);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.CreateLayoutItem(this.cmbLayer, "Warstwa", 0, 24),
            this.CreateLayoutItem(this.treeColumns, "Kolumny", 24, 110),
            this.CreateLayoutItem(this.cmbFunction, "Funkcja", 134, 24),
            this.CreateLayoutItem(this.txtEmptyValue, "Wartość pustych pól", 158, 24),
            this.CreateLayoutItem(this.spinPrecision, "Miejsca dziesiętne", 182, 24),
            this.CreateLayoutItem(this.btnCalculate, " ", 206, 26)});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(360, 240);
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
            this.colValue.Caption = "Wynik";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            // 
            // StatisticalAnalysisFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ButtonsPanelSettings.Visible = false;
            this.Caption = "Analiza statystyczna";
            this.Name = "StatisticalAnalysisFrame";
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
