/*
 * Shows a manager's database connection configs in a grid and lets the user add, edit, toggle
 * visibility, import, export and save them. Setting DbConnectionConfigManager loads deep clones
 * into a list of DbConnectionManagerGridRow held as the grid's DataSource, and every later
 * operation works on that list. The manager sees the changes only when PersistConfigCore copies
 * the list back and saves, so the manager must be set before that call. Add and edit open
 * DbConnectionEditFrame in a dialog and commit its config only on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.SqlClient;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Framework;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    public class DbConnectionManagerFrame : ManagerFrame
    {
        /// <summary>
        /// Source and sink of configs; it is not touched again until PersistConfigCore.
        /// </summary>
        private IDbConnectionConfigManager dbConnectionConfigManager;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridDbConnectionConfigs;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDbConnectionConfigs;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoChckVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIpAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colPort;
        private DevExpress.XtraGrid.Columns.GridColumn colDatabaseName;

        public DbConnectionManagerFrame()
        {
            InitializeComponent();
            // Hands the grid to the ManagerFrame base, whose GridControl property every method
            // here uses to reach the working list.
            GridControl = gridDbConnectionConfigs;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDbConnectionConfigManager DbConnectionConfigManager
        {
            get { return dbConnectionConfigManager; }
            set
            {
                dbConnectionConfigManager = value;
                if (dbConnectionConfigManager != null)
                {
                    // Cloning lets the user change rows and then cancel without altering the
                    // manager's own configs. Assigning null only stores the field and leaves the
                    // grid's current rows in place.
                    GridControl.DataSource = dbConnectionConfigManager.Configs.Select(item => item.CloneDeep() as IDbConnectionConfig).Select(item => new DbConnectionManagerGridRow(item)).ToList();
                }
            }
        }

        /// <summary>
        /// Abstract method called after user pressed add button.
        /// </summary>
        protected override bool AddElement()
        {
            IGeoForm<DbConnectionEditFrame> form = GuiFramework.FormFactory.GetForm<DbConnectionEditFrame>();
            // Each new connection starts as an empty SqlConnectionConfig, so added entries are
            // always of that type.
            form.Frame.DbConnectionConfig = new SqlConnectionConfig();

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                (GridControl.DataSource as List<DbConnectionManagerGridRow>).Add(new DbConnectionManagerGridRow(form.Frame.DbConnectionConfig));
                // A plain List raises no change events, so the grid shows the new row only after
                // this refresh.
                GridControl.RefreshDataSource();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Abstract method called after user pressed edit button.
        /// </summary>
        protected override bool EditElement()
        {
            DbConnectionManagerGridRow row = viewDbConnectionConfigs.GetFocusedRow() as DbConnectionManagerGridRow;
            if (row != null)
            {
                IGeoForm<DbConnectionEditFrame> form = GuiFramework.FormFactory.GetForm<DbConnectionEditFrame>();
                // The dialog edits a clone, so pressing Cancel leaves the row's config unchanged.
                form.Frame.DbConnectionConfig = row.DbConnectionConfig.CloneDeep() as IDbConnectionConfig;

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<DbConnectionManagerGridRow> list = GridControl.DataSource as List<DbConnectionManagerGridRow>;
                    int index = list.IndexOf(row);
                    // Swaps the row's config for the edited clone; the row object and its position
                    // in the list stay the same.
                    list[index].DbConnectionConfig = form.Frame.DbConnectionConfig;
                    GridControl.RefreshDataSource();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Abstract method called after user pressed ok button or form is closing.
        /// </summary>
        protected override bool PersistConfigCore()
        {
            List<DbConnectionManagerGridRow> source = GridControl.DataSource as List<DbConnectionManagerGridRow>;

            // The manager's list is rebuilt from scratch, so its order and contents match the grid
            // list exactly. This includes rows deleted or imported since the manager was set.
            DbConnectionConfigManager.Configs.Clear();
            DbConnectionConfigManager.Configs.AddRange(source.Select(item => item.DbConnectionConfig));
            DbConnectionConfigManager.Save();

            return true;
        }

        /// <summary>
        /// Abstract method called after user pressed ok on SaveFileDialog.
        /// </summary>
        protected override void WriteToFileCore()
        {
            // Serializes the configs in grid order under a "dbConnections" root element. The text
            // is saved as Unicode with the suggested name "DbConnections" and filter index 1.
            FileDialogHelper.SaveFile(XmlSerializationHelper.DocumentToText(XmlSerializationHelper.Serialize((GridControl.DataSource as List<DbConnectionManagerGridRow>).Select(item => item.DbConnectionConfig).Cast<IXmlWritable>(), "dbConnections")),
                                      "DbConnections",
                                      GuiStatements.FILE_FILTER_DB_CONNECTIONS,
                                      1,
                                      Encoding.Unicode);
        }

        /// <summary>
        /// Abstract method called after user pressed ok on OpenFileDialog.
        /// </summary>
        protected override bool ReadFromFileCore()
        {
            TextDialogResult result = FileDialogHelper.LoadFile(GuiStatements.FILE_FILTER_DB_CONNECTIONS, 1);
            if (result.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                XDocument doc = XmlSerializationHelper.LoadDocument(result.Text);
                List<IDbConnectionConfig> list = new List<IDbConnectionConfig>();
                // Fills the empty list from the loaded XML document.
                XmlSerializationHelper.Deserialize(list, doc);
                // The whole working list is replaced by the imported configs, and the manager's
                // list is left unchanged until persisted.
                GridControl.DataSource = list.Select(item => new DbConnectionManagerGridRow(item)).ToList();
                return true;
            }
            return false;
        }

        private void RepoVisible_EditValueChanged(object sender, EventArgs e)
        {
            // Visible is the only editable column, so this handler is the only place where in-grid
            // editing marks the frame modified.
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

        /// <summary>
        /// Of the five columns only Visible is editable, through the check editor. The others have
        /// AllowEdit off, so those values change only through the edit dialog. The OK, Cancel and
        /// button panel settings are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridDbConnectionConfigs = new DevExpress.XtraGrid.GridControl();
            this.viewDbConnectionConfigs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoChckVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIpAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatabaseName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDbConnectionConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDbConnectionConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridDbConnectionConfigs);
            this.pnlContainer.Size = new System.Drawing.Size(450, 201);
            // 
            // gridDbConnectionConfigs
            // 
            this.gridDbConnectionConfigs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDbConnectionConfigs.Location = new System.Drawing.Point(0, 0);
            this.gridDbConnectionConfigs.MainView = this.viewDbConnectionConfigs;
            this.gridDbConnectionConfigs.Name = "gridDbConnectionConfigs";
            this.gridDbConnectionConfigs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoChckVisible});
            this.gridDbConnectionConfigs.Size = new System.Drawing.Size(450, 201);
            this.gridDbConnectionConfigs.TabIndex = 2;
            this.gridDbConnectionConfigs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDbConnectionConfigs});
            // 
            // viewDbConnectionConfigs
            // 
            this.viewDbConnectionConfigs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVisible,
            this.colName,
            this.colIpAddress,
            this.colPort,
            this.colDatabaseName});
            this.viewDbConnectionConfigs.GridControl = this.gridDbConnectionConfigs;
            this.viewDbConnectionConfigs.Name = "viewDbConnectionConfigs";
            this.viewDbConnectionConfigs.OptionsCustomization.AllowGroup = false;
            this.viewDbConnectionConfigs.OptionsDetail.EnableMasterViewMode = false;
            this.viewDbConnectionConfigs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewDbConnectionConfigs.OptionsView.EnableAppearanceEvenRow = true;
            this.viewDbConnectionConfigs.OptionsView.EnableAppearanceOddRow = true;
            this.viewDbConnectionConfigs.OptionsView.ShowGroupPanel = false;
            this.viewDbConnectionConfigs.OptionsView.ShowIndicator = false;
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
            this.repoChckVisible.EditValueChanged += new System.EventHandler(this.RepoVisible_EditValueChanged);
            // 
            // colName
            // 
            this.colName.Caption = "Nazwa";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 140;
            // 
            // colIpAddress
            // 
            this.colIpAddress.Caption = "Adres IP";
            this.colIpAddress.FieldName = "IpAddress";
            this.colIpAddress.Name = "colIpAddress";
            this.colIpAddress.OptionsColumn.AllowEdit = false;
            this.colIpAddress.Visible = true;
            this.colIpAddress.VisibleIndex = 2;
            this.colIpAddress.Width = 100;
            // 
            // colPort
            // 
            this.colPort.Caption = "Port";
            this.colPort.FieldName = "Port";
            this.colPort.Name = "colPort";
            this.colPort.OptionsColumn.AllowEdit = false;
            this.colPort.Visible = true;
            this.colPort.VisibleIndex = 3;
            this.colPort.Width = 50;
            // 
            // colDatabaseName
            // 
            this.colDatabaseName.Caption = "Baza danych";
            this.colDatabaseName.FieldName = "DatabaseName";
            this.colDatabaseName.Name = "colDatabaseName";
            this.colDatabaseName.OptionsColumn.AllowEdit = false;
            this.colDatabaseName.Visible = true;
            this.colDatabaseName.VisibleIndex = 4;
            this.colDatabaseName.Width = 140;
            // 
            // DbConnectionManagerFrame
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
            this.Caption = "Menedżer połączeń bazodanowych";
            this.Name = "DbConnectionManagerFrame";
            this.Size = new System.Drawing.Size(450, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDbConnectionConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDbConnectionConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Wraps one config for grid binding; each column's FieldName matches one of its property
    /// names.
    /// </summary>
    public class DbConnectionManagerGridRow
    {
        private IDbConnectionConfig dbConnectionConfig;

        public DbConnectionManagerGridRow(IDbConnectionConfig dbConnectionConfig)
        {
            this.dbConnectionConfig = dbConnectionConfig;
        }

        public IDbConnectionConfig DbConnectionConfig
        {
            get { return dbConnectionConfig; }
            set { dbConnectionConfig = value; }
        }

        /// <summary>
        /// Writes straight through to the wrapped config, so a checkbox change updates the clone
        /// held in the working list.
        /// </summary>
        public bool Visible
        {
            get { return dbConnectionConfig.Visible; }
            set { dbConnectionConfig.Visible = value; }
        }

        /// <summary>
        /// Name and the properties below are read-only, which matches their non-editable columns.
        /// </summary>
        public string Name
        {
            get { return dbConnectionConfig.Name; }
        }

        public string IpAddress
        {
            get { return dbConnectionConfig.IpAddress; }
        }

        public string Port
        {
            get { return dbConnectionConfig.Port; }
        }

        public string DatabaseName
        {
            get { return dbConnectionConfig.DatabaseName; }
        }
    }
}
