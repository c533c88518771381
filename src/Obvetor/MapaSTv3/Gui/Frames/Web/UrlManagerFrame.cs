/*
 * Lists the URL configs of a manager in a grid and lets the user add, edit, toggle, import and
 * export them before committing. Setting UrlConfigManager fills the grid with rows over deep
 * clones. AddElement and EditElement run the edit frame in a dialog and change only the grid's row
 * list, and ReadFromFileCore replaces that list from a file. PersistConfigCore then copies the
 * rows' configs into the manager and saves it. Every method that reads the grid's data source
 * needs it to be the List of UrlManagerGridRow built by the setter or the import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.WMS;
using Obvetor.MapaSTv3.Gui.Framework;

namespace Obvetor.MapaSTv3.Gui.Frames.Web
{
    /// <summary>
    /// Menedżer adresów URL serwerów mapowych (WMS); elementy edytuje <see cref="WmsUrlEditFrame"/>.
    /// </summary>
    public class UrlManagerFrame : ManagerFrame
    {
        private IUrlConfigManager urlConfigManager;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridUrlConfigs;
        private DevExpress.XtraGrid.Views.Grid.GridView viewUrlConfigs;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoChckVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colUrl;

        public UrlManagerFrame()
        {
            InitializeComponent();
            // Hands the grid to the base class; every override here reads and replaces that grid's
            // data source.
            GridControl = gridUrlConfigs;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IUrlConfigManager UrlConfigManager
        {
            get { return urlConfigManager; }
            // Each assignment rebuilds the rows and discards unsaved grid changes; assigning null
            // keeps the current rows.
            set
            {
                urlConfigManager = value;
                if (urlConfigManager != null)
                {
                    // The grid holds deep clones: the manager's configs change only when
                    // PersistConfigCore copies the rows back.
                    GridControl.DataSource = urlConfigManager.Configs.Select(item => item.CloneDeep() as IUrlConfig).Select(item => new UrlManagerGridRow(item)).ToList();
                }
            }
        }

        protected override bool AddElement()
        {
            IGeoForm<WmsUrlEditFrame> form = GuiFramework.FormFactory.GetForm<WmsUrlEditFrame>();
            // A new config starts from WmsUrlConfig's defaults and joins the grid only if the
            // dialog returns OK.
            form.Frame.UrlConfig = new WmsUrlConfig();

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                (GridControl.DataSource as List<UrlManagerGridRow>).Add(new UrlManagerGridRow(form.Frame.UrlConfig));
                // The row list raises no change notifications, so the grid is refreshed by hand
                // after each change to it.
                GridControl.RefreshDataSource();
                return true;
            }

            return false;
        }

        protected override bool EditElement()
        {
            // Null when no row has focus; then nothing is edited and the method returns false.
            UrlManagerGridRow row = viewUrlConfigs.GetFocusedRow() as UrlManagerGridRow;
            // Only WMS configs have an edit frame.
            if (row != null && row.UrlConfig is IWmsUrlConfig)
            {
                IGeoForm<WmsUrlEditFrame> form = GuiFramework.FormFactory.GetForm<WmsUrlEditFrame>();
                // The dialog edits a clone, so cancelling leaves the row unchanged.
                form.Frame.UrlConfig = row.UrlConfig.CloneDeep() as IWmsUrlConfig;

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The row now holds the edited clone, and the clone it replaced is dropped.
                    row.UrlConfig = form.Frame.UrlConfig;
                    GridControl.RefreshDataSource();
                    return true;
                }
            }
            return false;
        }

        protected override bool PersistConfigCore()
        {
            List<UrlManagerGridRow> source = GridControl.DataSource as List<UrlManagerGridRow>;

            // Clearing before adding makes the manager's list match the grid in content and order,
            // so configs removed from the grid are gone from the manager after Save.
            UrlConfigManager.Configs.Clear();
            UrlConfigManager.Configs.AddRange(source.Select(item => item.UrlConfig));
            UrlConfigManager.Save();

            return true;
        }

        protected override void WriteToFileCore()
        {
            // Writes the rows' configs, in grid order, under a root named wmsUrls as Unicode text.
            // Cast throws if any config is not IXmlWritable.
            FileDialogHelper.SaveFile(XmlSerializationHelper.DocumentToText(XmlSerializationHelper.Serialize((GridControl.DataSource as List<UrlManagerGridRow>).Select(item => item.UrlConfig).Cast<IXmlWritable>(), "wmsUrls")),
                                      "WmsUrls",
                                      GuiStatements.FILE_FILTER_URLS,
                                      1,
                                      Encoding.Unicode);
        }

        protected override bool ReadFromFileCore()
        {
            TextDialogResult result = FileDialogHelper.LoadFile(GuiStatements.FILE_FILTER_URLS, 1);
            // Only an OK result loads anything; on cancel the grid keeps its rows and the method
            // returns false.
            if (result.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                XDocument doc = XmlSerializationHelper.LoadDocument(result.Text);
                List<IUrlConfig> list = new List<IUrlConfig>();
                XmlSerializationHelper.Deserialize(list, doc);
                // Imported configs replace the grid list; they reach the manager on persist.
                GridControl.DataSource = list.Select(item => new UrlManagerGridRow(item)).ToList();
                return true;
            }
            return false;
        }

        private void ViewUrlConfigs_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only the visibility column is editable; its check box writes into the cloned config.
            IsModified = true;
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
            this.gridUrlConfigs = new DevExpress.XtraGrid.GridControl();
            this.viewUrlConfigs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoChckVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrlConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUrlConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridUrlConfigs);
            this.pnlContainer.Size = new System.Drawing.Size(450, 201);
            // 
            // gridUrlConfigs
            // 
            this.gridUrlConfigs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUrlConfigs.Location = new System.Drawing.Point(0, 0);
            this.gridUrlConfigs.MainView = this.viewUrlConfigs;
            this.gridUrlConfigs.Name = "gridUrlConfigs";
            this.gridUrlConfigs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoChckVisible});
            this.gridUrlConfigs.Size = new System.Drawing.Size(450, 201);
            this.gridUrlConfigs.TabIndex = 2;
            this.gridUrlConfigs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewUrlConfigs});
            // 
            // viewUrlConfigs
            // 
            this.viewUrlConfigs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVisible,
            this.colName,
            this.colUrl});
            this.viewUrlConfigs.GridControl = this.gridUrlConfigs;
            this.viewUrlConfigs.Name = "viewUrlConfigs";
            this.viewUrlConfigs.OptionsCustomization.AllowGroup = false;
            this.viewUrlConfigs.OptionsDetail.EnableMasterViewMode = false;
            this.viewUrlConfigs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewUrlConfigs.OptionsView.EnableAppearanceEvenRow = true;
            this.viewUrlConfigs.OptionsView.EnableAppearanceOddRow = true;
            this.viewUrlConfigs.OptionsView.ShowGroupPanel = false;
            this.viewUrlConfigs.OptionsView.ShowIndicator = false;
            this.viewUrlConfigs.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViewUrlConfigs_CellValueChanged);
            // 
            // colVisible
            // 
            this.colVisible.Caption = "Widocz.";
            this.colVisible.ColumnEdit = this.repoChckVisible;
            this.colVisible.FieldName = "Visible";
            this.colVisible.Name = "colVisible";
            this.colVisible.OptionsColumn.FixedWidth = true;
            this.colVisible.Visible = true;
            this.colVisible.VisibleIndex = 0;
            this.colVisible.Width = 50;
            // 
            // repoChckVisible
            // 
            this.repoChckVisible.AutoHeight = false;
            this.repoChckVisible.Name = "repoChckVisible";
            // 
            // colName
            // 
            this.colName.Caption = "Nazwa";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 160;
            // 
            // colUrl
            // 
            this.colUrl.Caption = "Adres URL";
            this.colUrl.FieldName = "Url";
            this.colUrl.Name = "colUrl";
            this.colUrl.OptionsColumn.AllowEdit = false;
            this.colUrl.Visible = true;
            this.colUrl.VisibleIndex = 2;
            this.colUrl.Width = 240;
            // 
            // UrlManagerFrame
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
            this.Caption = "Menedżer adresów URL";
            this.Name = "UrlManagerFrame";
            this.Size = new System.Drawing.Size(450, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUrlConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUrlConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Wiersz siatki menedżera: konfiguracja adresu pod nazwami kolumn; edytowalna jest tylko
    /// widoczność.
    /// </summary>
    public class UrlManagerGridRow
    {
        private IUrlConfig urlConfig;

        public UrlManagerGridRow(IUrlConfig urlConfig)
        {
            this.urlConfig = urlConfig;
        }

        public IUrlConfig UrlConfig
        {
            get { return urlConfig; }
            // EditElement swaps in the edited clone through this setter, and Name and Url then
            // read from the new config.
            set { urlConfig = value; }
        }

        /// <summary>
        /// Writes straight into the held config, which in this frame is a clone, so a visibility
        /// toggle reaches the manager only through PersistConfigCore.
        /// </summary>
        public bool Visible
        {
            get { return urlConfig.Visible; }
            set { urlConfig.Visible = value; }
        }

        public string Name
        {
            get { return urlConfig.Name; }
        }

        public string Url
        {
            get { return urlConfig.Url; }
        }
    }
}
