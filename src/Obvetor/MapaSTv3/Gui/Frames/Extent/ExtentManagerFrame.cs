/*
 * Manages the saved extents of a MapExtentManager through a read-only grid whose data source is a
 * List of MapExtent. Adding, editing and loading a file change only that list. PersistConfigCore
 * then clears the manager's extents, refills them with new clones of the list and restores the
 * current extent by its Id. The list can also be saved to an XML file and read back. The frame's
 * own OK and Cancel buttons and their panel are hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Framework;

using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Extent
{
    /// <summary>
    /// Lists the saved extents of a map's extent manager. The grid holds deep clones, so adding,
    /// editing and removing change the manager's extents only when the list is persisted.
    /// </summary>
    public class ExtentManagerFrame : ManagerFrame
    {
        private MapExtentManager extentManager;

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridExtents;
        private DevExpress.XtraGrid.Views.Grid.GridView viewExtents;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colFrozen;

        public ExtentManagerFrame()
        {
            InitializeComponent();
            // Hands the grid to ManagerFrame as GridControl; every method below reaches the list
            // through it.
            GridControl = gridExtents;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapExtentManager ExtentManager
        {
            get { return extentManager; }
            set
            {
                extentManager = value;
                if (extentManager != null)
                {
                    // ToList gives the grid its own list, so adding or replacing rows never
                    // touches ExtentBoundaries. A null manager leaves the grid's previous data
                    // source in place.
                    GridControl.DataSource = extentManager.ExtentBoundaries.Select(item => item.CloneDeep() as MapExtent).ToList();
                }
            }
        }

        /// <summary>
        /// A new extent is the map view at the moment the dialog is confirmed.
        /// </summary>
        protected override bool AddElement()
        {
            IGeoForm<ExtentEditFrame> form = GuiFramework.FormFactory.GetForm<ExtentEditFrame>();
            // The extent starts empty; its rectangle is set only after OK, from the manager's
            // current extent area.
            form.Frame.Extent = new MapExtent();

            if (form.ShowDialog() == DialogResult.OK)
            {
                form.Frame.Extent.Extent = extentManager.CurrentExtentArea.ToGeoRectangle();
                (GridControl.DataSource as List<MapExtent>).Add(form.Frame.Extent);
                // A plain List raises no change events, so the grid shows the new row only after
                // this refresh.
                GridControl.RefreshDataSource();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The dialog edits a clone, so cancelling leaves the row as it was; on OK the clone
        /// replaces it.
        /// </summary>
        protected override bool EditElement()
        {
            // With no focused row the cast gives null, and nothing is edited.
            MapExtent row = viewExtents.GetFocusedRow() as MapExtent;
            if (row != null)
            {
                IGeoForm<ExtentEditFrame> form = GuiFramework.FormFactory.GetForm<ExtentEditFrame>();
                form.Frame.Extent = row.CloneDeep() as MapExtent;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    List<MapExtent> list = GridControl.DataSource as List<MapExtent>;
                    // The edited clone takes the row's place at the same index, so the grid order
                    // is kept.
                    list[list.IndexOf(row)] = form.Frame.Extent;
                    GridControl.RefreshDataSource();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The manager's extents become the grid's, in grid order. The current extent stays
        /// current when it is still in the list (its edited copy is applied to the map).
        /// </summary>
        protected override bool PersistConfigCore()
        {
            List<MapExtent> source = GridControl.DataSource as List<MapExtent>;
            // The current boundary is read before the list is cleared so that its Id can be
            // restored after the refill.
            MapExtent currentExtent = extentManager.CurrentExtentBoundary;

            extentManager.ExtentBoundaries.Clear();
            // Cloning again keeps the manager and the grid from sharing instances, so later grid
            // edits stay out of the manager until the next persist.
            extentManager.ExtentBoundaries.AddRange(source.Select(item => item.CloneDeep() as MapExtent));
            if (currentExtent != null)
            {
                extentManager.SetCurrentExtent(currentExtent.Id);
            }

            return true;
        }

        protected override void WriteToFileCore()
        {
            // The grid list is written under the root element extentBoundaries and saved as UTF-16
            // text.
            FileDialogHelper.SaveFile(XmlSerializationHelper.DocumentToText(XmlSerializationHelper.Serialize((GridControl.DataSource as List<MapExtent>).Cast<IXmlWritable>(), "extentBoundaries")),
                                      "ExtentBoundaries",
                                      GuiStatements.FILE_FILTER_EXTENT_BOUNDARIES,
                                      1,
                                      Encoding.Unicode);
        }

        /// <summary>
        /// The extents read replace the whole grid list; they reach the manager when the list is
        /// persisted.
        /// </summary>
        protected override bool ReadFromFileCore()
        {
            TextDialogResult result = FileDialogHelper.LoadFile(GuiStatements.FILE_FILTER_EXTENT_BOUNDARIES, 1);
            if (result.DialogResult == DialogResult.OK)
            {
                XDocument doc = XmlSerializationHelper.LoadDocument(result.Text);
                List<MapExtent> list = new List<MapExtent>();
                XmlSerializationHelper.Deserialize(list, doc);
                // Assigning the new list rebinds the grid, so no RefreshDataSource call is needed
                // here.
                GridControl.DataSource = list;
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both columns are read-only and grouping is disabled, so rows change through the dialogs
        /// and file load, not in the cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridExtents = new DevExpress.XtraGrid.GridControl();
            this.viewExtents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFrozen = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExtents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewExtents)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridExtents);
            this.pnlContainer.Size = new System.Drawing.Size(400, 201);
            // 
            // gridExtents
            // 
            this.gridExtents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExtents.Location = new System.Drawing.Point(0, 0);
            this.gridExtents.MainView = this.viewExtents;
            this.gridExtents.Name = "gridExtents";
            this.gridExtents.Size = new System.Drawing.Size(400, 201);
            this.gridExtents.TabIndex = 2;
            this.gridExtents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewExtents});
            // 
            // viewExtents
            // 
            this.viewExtents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colFrozen});
            this.viewExtents.GridControl = this.gridExtents;
            this.viewExtents.Name = "viewExtents";
            this.viewExtents.OptionsCustomization.AllowGroup = false;
            this.viewExtents.OptionsDetail.EnableMasterViewMode = false;
            this.viewExtents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewExtents.OptionsView.ShowGroupPanel = false;
            this.viewExtents.OptionsView.ShowIndicator = false;
            // 
            // colName
            // 
            this.colName.Caption = "Nazwa";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 300;
            // 
            // colFrozen
            // 
            this.colFrozen.Caption = "Zamrożony";
            this.colFrozen.FieldName = "Frozen";
            this.colFrozen.Name = "colFrozen";
            this.colFrozen.OptionsColumn.AllowEdit = false;
            this.colFrozen.OptionsColumn.FixedWidth = true;
            this.colFrozen.Visible = true;
            this.colFrozen.VisibleIndex = 1;
            this.colFrozen.Width = 70;
            // 
            // ExtentManagerFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnCancelSettings.Visible = false;
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.BtnOkSettings.Visible = false;
            this.ButtonsPanelSettings.Visible = false;
            this.Caption = "Menedżer obszarów mapy";
            this.Name = "ExtentManagerFrame";
            this.Size = new System.Drawing.Size(400, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExtents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewExtents)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
