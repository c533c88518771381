/*
 * Displays a LayerProcessReport in a grid. Setting the report wraps each of its results in a
 * LayerProcessResultGridRow and binds that list. The row properties StatusImage, LayerInfo,
 * FailureReason and FailureDescription feed the four columns by field name, and editing is turned
 * off on every column.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    /// <summary>
    /// Shows the results of a layer batch (loading, conversion): one row per layer with its status
    /// icon and, for a failure, its reason and description. OK goes on with the batch, Cancel drops it.
    /// </summary>
    public class LayerProcessReportFrame : GeoFrame
    {
        private LayerProcessReport layerProcessReport;

        private IContainer components;
        private GridControl gridResults;
        private GridView viewResults;
        private GridColumn colStatus;
        private RepositoryItemPictureEdit repoImgStatus;
        private GridColumn colLayerInfo;
        private GridColumn colFailureReason;
        private GridColumn colFailureDescription;

        public LayerProcessReportFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;
        }

        public LayerProcessReport LayerProcessReport
        {
            get { return layerProcessReport; }
            set
            {
                layerProcessReport = value;
                // Setting null clears the grid. Otherwise ToList builds the rows once, so the grid
                // holds a snapshot: results added to the report later appear only when the
                // property is set again.
                gridResults.DataSource = value == null
                    ? null
                    : value.Results.Select(item => new LayerProcessResultGridRow(item)).ToList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridResults = new GridControl();
            this.viewResults = new GridView();
            this.colStatus = new GridColumn();
            this.repoImgStatus = new RepositoryItemPictureEdit();
            this.colLayerInfo = new GridColumn();
            this.colFailureReason = new GridColumn();
            this.colFailureDescription = new GridColumn();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.gridResults)).BeginInit();
            ((ISupportInitialize)(this.viewResults)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridResults);
            this.pnlContainer.Size = new Size(500, 220);
            // 
            // gridResults
            // 
            this.gridResults.Dock = DockStyle.Fill;
            this.gridResults.MainView = this.viewResults;
            this.gridResults.Name = "gridResults";
            this.gridResults.RepositoryItems.AddRange(new RepositoryItem[] { this.repoImgStatus });
            this.gridResults.TabIndex = 0;
            this.gridResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewResults });
            // 
            // viewResults
            // 
            this.viewResults.Columns.AddRange(new GridColumn[] {
            this.colStatus,
            this.colLayerInfo,
            this.colFailureReason,
            this.colFailureDescription});
            this.viewResults.GridControl = this.gridResults;
            this.viewResults.Name = "viewResults";
            this.viewResults.OptionsView.ShowGroupPanel = false;
            this.viewResults.OptionsView.ShowIndicator = false;
            // 
            // columns
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.ColumnEdit = this.repoImgStatus;
            this.colStatus.FieldName = "StatusImage";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 0;
            this.colStatus.Width = 50;
            this.colLayerInfo.Caption = "Warstwa";
            this.colLayerInfo.FieldName = "LayerInfo";
            this.colLayerInfo.Name = "colLayerInfo";
            this.colLayerInfo.OptionsColumn.AllowEdit = false;
            this.colLayerInfo.Visible = true;
            this.colLayerInfo.VisibleIndex = 1;
            this.colLayerInfo.Width = 150;
            this.colFailureReason.Caption = "Przyczyna błędu";
            this.colFailureReason.FieldName = "FailureReason";
            this.colFailureReason.Name = "colFailureReason";
            this.colFailureReason.OptionsColumn.AllowEdit = false;
            this.colFailureReason.Visible = true;
            this.colFailureReason.VisibleIndex = 2;
            this.colFailureReason.Width = 150;
            this.colFailureDescription.Caption = "Opis błędu";
            this.colFailureDescription.FieldName = "FailureDescription";
            this.colFailureDescription.Name = "colFailureDescription";
            this.colFailureDescription.OptionsColumn.AllowEdit = false;
            this.colFailureDescription.Visible = true;
            this.colFailureDescription.VisibleIndex = 3;
            this.colFailureDescription.Width = 150;
            // 
            // LayerProcessReportFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Raport przetwarzania warstw";
            this.Name = "LayerProcessReportFrame";
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.gridResults)).EndInit();
            ((ISupportInitialize)(this.viewResults)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
