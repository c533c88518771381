/*
 * Lists, edits and saves the spatial layer tables held in a database chosen from the global
 * connection list. Picking a connection starts a background load that replaces the rows in the
 * grid, and a failed load clears the picker and disables the grid and menu links. Adding a layer
 * turns checked map layers into unsaved rows. Removing a layer drops unsaved rows and flags saved
 * ones. Saving checks table names, runs the manager's save on a background worker and then reloads
 * from the database. The frame's state stores only the selected connection's name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo;
using Obvetor.Geo.Common.AspectHandler;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Manager;
using Obvetor.MapaSTv3.Data.Services;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    public partial class DbLayerManagerFrame : ManagerFrame
    {
        /// <summary>
        /// Must be set before AddElement runs; AddElement reads the open map's layers from it
        /// without a null check.
        /// </summary>
        private LayerOverlayManager overlayManager;
        /// <summary>
        /// Reload reads this field, and AddElement builds its spatial services from it. It follows
        /// the connection picker.
        /// </summary>
        private IDbConnectionConfig dbConnectionConfig;

        /// <summary>
        /// Shared error flag. CustomDrawCell sets it from the cells it paints, and ValidateControls
        /// and PersistConfigCore overwrite it from every row that is not flagged for removal.
        /// </summary>
        private bool hasErrors = false;
        /// <summary>
        /// Backing list for every row, including rows flagged for removal. The grid is bound to a
        /// filtered copy of it, never to this list itself.
        /// </summary>
        private readonly List<DbLayerManagerGridRow> dbLayerManagerGridRows = new List<DbLayerManagerGridRow>();

        public DbLayerManagerFrame()
        {
            InitializeComponent();

            // SetControlsEnabled and the other methods reach the grid through GridControl, so it
            // is assigned before the call below.
            GridControl = gridDbLayerManagerEntries;

            // The grid and menu links stay disabled until a connection's layers load successfully.
            SetControlsEnabled(false);
            // The picker lists the global connection configs and shows their Name, which is also
            // the key that the frame state stores.
            cmbDbConnection.Properties.DataSource = CoreFramework.GlobalConfig.DbConnectionsEntry.Configs;

            // File import and export are hidden for this manager.
            BtnWriteToFile.Visibility = BarItemVisibility.Never;
            BtnReadFromFile.Visibility = BarItemVisibility.Never;

            // This rule makes the base validation fail while no connection is chosen, so
            // ValidateControls returns false until one is picked.
            var conditionValidationRule = new ConditionValidationRuleEx()
            {
                ErrorText = @"Proszę wybrać wartość",
                ConditionOperator = ConditionOperatorEx.IsNotBlank
            };

            ValidationProvider.SetValidationRule(cmbDbConnection, conditionValidationRule);
        }

        /// <summary>
        /// Plain accessor with no side effects. Setting it does not refresh the grid; it only
        /// decides which map layers AddElement offers.
        /// </summary>
        public LayerOverlayManager OverlayManager
        {
            get { return this.overlayManager; }

            set
            {
                if (this.overlayManager != value)
                {
                    this.overlayManager = value;
                }
            }
        }

        /// <summary>
        /// The base uses this type for the state object, and both WriteStateObject and
        /// ReadStateObject cast to it with 'as'.
        /// </summary>
        protected override System.Type GetFrameStateType()
        {
            return typeof(DbLayerManagerFrameState);
        }

        protected override void WriteStateObject(IGeoFrameState stateObject)
        {
            base.WriteStateObject(stateObject);
            var customStateObject = stateObject as DbLayerManagerFrameState;
            var dbConnectionConfig = cmbDbConnection.EditValue as IDbConnectionConfig;

            // An empty name is stored when no connection is selected; on read this matches no
            // config and the picker stays empty.
            customStateObject.DbConnectionConfigName = dbConnectionConfig != null ? dbConnectionConfig.Name : string.Empty;
        }

        protected override void ReadStateObject(IGeoFrameState stateObject)
        {
            base.ReadStateObject(stateObject);
            // Assigning EditValue raises CmbDbConnection_EditValueChanged when the value changes,
            // so restoring a saved connection also starts loading its layers.
            var customStateObject = stateObject as DbLayerManagerFrameState;

            // The saved connection is looked up by name. If none matches, FirstOrDefault yields
            // null and the picker is left unselected.
            cmbDbConnection.EditValue =
                CoreFramework.GlobalConfig.DbConnectionsEntry.Configs
                .Where(item => item.Name == customStateObject.DbConnectionConfigName).FirstOrDefault();
        }

        /// <summary>
        /// Only file-based and editable layers from the open map are offered. Each checked layer
        /// becomes an unsaved entry; nothing is written until the save.
        /// </summary>
        protected override bool AddElement()
        {
            var layers = overlayManager.GetLayers()
                .Where(item => item is FileFeatureLayerWrp || item is EditableFeatureLayerWrp
                || item is FileRasterLayerWrp);

            // The selection dialog allows several layers to be checked, and the loop below builds
            // one entry per checked layer.
            var f = GuiFramework.FormFactory.GetForm<LayerSelectionFrame>();
            f.Frame.LayersMultiCheck = true;
            f.Frame.Layers = layers;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // One feature service and one raster service are created per dialog and shared by
                // every entry built in this pass. Both come from the dbConnectionConfig field that
                // the picker last set.
                var featureSpatialService = CoreFramework.DataServiceFactory.GetFeatureService(dbConnectionConfig);
                var rasterSpatialService = CoreFramework.DataServiceFactory.GetRasterService(dbConnectionConfig);

                foreach (var layer in f.Frame.GetCheckedLayers())
                {
                    DbLayerManagerEntry managerEntry = null;

                    if (layer is FeatureLayerWrp)
                    {
                        // Default column names go into the new feature config. The table name is
                        // the layer name filtered by FilterToDbTableName, and HasTableNameErrors
                        // and the cell painter still check it later.
                        var config = new DbFeatureLayerConfig()
                        {
                            Name = layer.Name,
                            TableName = ValidationHelper.FilterToDbTableName(layer.Name),
                            SRID = 2180,
                            IdColumnName = "FID",
                            SpatialColumnName = "GEOM",
                            IsVisible = true
                        };

                        var generator = new DbFeatureLayerGenerator(layer as FeatureLayerWrp);
                        managerEntry = new DbFeatureLayerManagerEntry(config, featureSpatialService, generator);
                    }
                    else if (layer is RasterLayerWrp)
                    {
                        // Raster configs need two more columns than feature configs, the scale and
                        // the tile image column, and use "RID" where features use "FID".
                        var config = new DbRasterLayerConfig()
                        {
                            Name = layer.Name,
                            TableName = ValidationHelper.FilterToDbTableName(layer.Name),
                            SRID = 2180,
                            IdColumnName = "RID",
                            SpatialColumnName = "GEOM",
                            ScaleColumnName = "SCALE",
                            TileImageColumnName = "TILE_IMAGE",
                            IsVisible = true
                        };

                        // Each raster export gets its own cache folder under the workspace, using
                        // a fresh GUID, so concurrent or repeated exports do not share tiles.
                        var cacheDirectoryPath = Path.Combine(CoreFramework.UserConfig.WorkspacePathEntry.Config.CacheDirectory.DirectoryPath, System.Guid.NewGuid().ToString());
                        // 256 is passed to the raster generator alongside the cache path.
                        var generator = new DbRasterLayerGenerator(layer as RasterLayerWrp, 256, cacheDirectoryPath);
                        managerEntry = new DbRasterLayerManagerEntry(config, rasterSpatialService, generator);
                    }

                    // The row is only added to the in-memory list; it reaches the database when
                    // PersistConfigCore runs the manager's save.
                    dbLayerManagerGridRows.Add(new DbLayerManagerGridRow(managerEntry));
                }

                // The grid is rebound so the new rows show up and duplicate table names are
                // painted at once.
                ReloadDbLayerManagerGrid();
                return true;
            }

            return false;
        }

        protected override bool EditElement()
        {
            // With an empty grid there is no focused row and nothing is edited.
            var selectedDbLayerManagerGridRow = this.viewDbLayerManagerEntries.GetFocusedRow() as DbLayerManagerGridRow;

            if (selectedDbLayerManagerGridRow == null)
                return false;

            // The edit dialog comes from the form factory and receives only the layer config, not
            // the entry or its spatial service.
            var f = GuiFramework.FormFactory.GetForm<DbLayerEditFrame>();

            // The dialog edits a deep copy, so cancelling leaves the entry untouched. On OK only
            // the name, table and the two column names are copied back.
            f.Frame.DbLayerConfig = selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.CloneDeep();

            if (f.ShowDialog() == DialogResult.OK)
            {
                selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.Name = f.Frame.DbLayerConfig.Name;
                selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.TableName = f.Frame.DbLayerConfig.TableName;
                selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.IdColumnName = f.Frame.DbLayerConfig.IdColumnName;
                selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.SpatialColumnName = f.Frame.DbLayerConfig.SpatialColumnName;

                // The edits change the existing row objects in place, so refreshing the data
                // source is enough and no rebind is needed.
                this.GridControl.RefreshDataSource();
                return true;
            }

            return false;
        }

        protected override bool RemoveElement()
        {
            var selectedDbLayerManagerGridRow = this.viewDbLayerManagerEntries.GetFocusedRow() as DbLayerManagerGridRow;

            if (selectedDbLayerManagerGridRow != null)
            {
                // Rows with a negative ID have never been saved, so they are dropped from the list
                // outright. Saved rows are only flagged, so that the save can delete their tables
                // in the database.
                if (selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.ID < 0)
                {
                    dbLayerManagerGridRows.Remove(selectedDbLayerManagerGridRow);
                }
                else
                {
                    selectedDbLayerManagerGridRow.ManagerEntry.LayerConfig.RemoveFlag = true;
                }

                // The rebind hides flagged rows, because ReloadDbLayerManagerGrid filters on
                // RemoveFlag.
                ReloadDbLayerManagerGrid();
                return true;
            }

            return false;
        }

        protected override bool RemoveAllElements()
        {
            // The method returns false only when the backing list is empty. A list in which every
            // row is already flagged still returns true.
            if (dbLayerManagerGridRows.Any())
            {
                foreach (var row in dbLayerManagerGridRows.ToList())
                {
                    // Same rule as RemoveElement: unsaved rows are removed, and saved rows are
                    // flagged for deletion at the next save. Iterating over a copy allows removal
                    // from the list during the loop.
                    if (row.ManagerEntry.LayerConfig.ID < 0)
                    {
                        dbLayerManagerGridRows.Remove(row);
                    }
                    else
                    {
                        row.ManagerEntry.LayerConfig.RemoveFlag = true;
                    }
                }

                ReloadDbLayerManagerGrid();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the save in the background only when the current rows have no invalid or
        /// duplicate table names. It always returns false; the state is reset by the completion
        /// handler rather than by the caller.
        /// </summary>
        protected override bool PersistConfigCore()
        {
            // The flag is recomputed from all rows here, because the value left by CustomDrawCell
            // covers only the rows that were painted.
            hasErrors = HasTableNameErrors();

            if (!hasErrors)
            {
                // Flagged rows are handed to the manager along with the live ones; the grid filter
                // does not apply here.
                var dbLayerManagerEntries = dbLayerManagerGridRows.Select(item => item.ManagerEntry);

                var dbLayerManager = new DbLayerManager();
                dbLayerManager.Entries.AddRange(dbLayerManagerEntries);

                // One object carries the manager into the worker and the save result and any
                // exception back to the completion handler.
                var arg = new ResultThreadData<DbLayerManager, DbLayerManager.DbLayerManagerSaveResult>(dbLayerManager);
                GeoForm.StartBackgroundWorker(SaveDbLayerManagerEntries_WorkMethod,
                                              SaveDbLayerManagerEntries_CompleatedMethod,
                                              arg, "Trwa zapis warstw...", true, false, false);
            }

            return false;
        }

        private void ReloadDbLayerManagerEntries()
        {
            // When no connection is chosen nothing loads, and the rows currently in the list stay
            // as they are.
            if (dbConnectionConfig == null)
                return;

            // The connection is passed in as Param1, and the worker fills Result with the entries
            // it reads.
            var arg = new ResultThreadData<IDbConnectionConfig, IEnumerable<DbLayerManagerEntry>>(dbConnectionConfig);

            GeoForm.StartBackgroundWorker(ReloadDbLayerManagerEntries_WorkMethod,
                                          ReloadDbLayerManagerEntries_CompleatedMethod,
                                          arg, "Ładowanie danych...", true, false, true);
        }

        private void ReloadDbLayerManagerGrid()
        {
            // Rows flagged for removal stay in the backing list so the save can process them, but
            // they are hidden from the grid. A new list is bound each time so the grid sees the
            // change.
            this.GridControl.DataSource = this.dbLayerManagerGridRows.Where(item => !item.ManagerEntry.LayerConfig.RemoveFlag).ToList();
        }

        /// <summary>
        /// The grid and the menu bar links are always switched together, so editing commands are
        /// never available without a usable grid.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            this.GridControl.Enabled = enabled;
            SetLinksEnabled(GeoToolFrameLinkContainer.MenuBar, enabled);
        }

        [RequiresGuiThread]
        public override bool ValidateControls()
        {
            // Saving is also blocked by invalid or duplicate table names in the current rows.
            hasErrors = HasTableNameErrors();
            // Both checks must pass: the base rules, including the required connection, and no
            // invalid or duplicate table names.
            return base.ValidateControls() && !hasErrors;
        }

        private bool HasTableNameErrors()
        {
            // Only rows not flagged for removal count, so a flagged row may share a table name
            // with a live row.
            var tableNames = dbLayerManagerGridRows.Where(item => !item.ManagerEntry.LayerConfig.RemoveFlag).Select(item => item.ManagerEntry.LayerConfig.TableName).ToList();
            // Example: live names "A", "A", "B" give a distinct count of 2 against a count of 3,
            // so this returns true. An empty list returns false.
            return tableNames.Any(name => !ValidationHelper.ValidateDbTableName(name)) || tableNames.Distinct().Count() != tableNames.Count;
        }

        private void CmbDbConnection_EditValueChanged(object sender, System.EventArgs e)
        {
            // The picked connection's layers are loaded into the grid.
            dbConnectionConfig = cmbDbConnection.EditValue as IDbConnectionConfig;
            // When the picker is cleared the field becomes null and the reload returns at once, so
            // the previous rows stay in the grid.
            ReloadDbLayerManagerEntries();
        }

        private void RepoVisible_EditValueChanged(object sender, System.EventArgs e)
        {
            // Toggling visibility marks the frame as changed so the save prompt covers it.
            this.IsModified = true;
        }

        /// <summary>
        /// This runs on the background worker. It reads from the database and does not touch
        /// controls.
        /// </summary>
        private void ReloadDbLayerManagerEntries_WorkMethod(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var arg = e.Argument as ResultThreadData<IDbConnectionConfig, IEnumerable<DbLayerManagerEntry>>;
            var dbConnectionConfig = arg.Param1;

            var entries = new List<DbLayerManagerEntry>();
            // The result is attached before the queries run, so the completion handler always
            // receives an argument. A failure leaves a partial or empty list with ErrorException
            // set.
            arg.Result = entries;

            e.Result = arg;

            try
            {
                // This uses the field rather than the captured Param1, so a connection change made
                // while the worker runs would affect which database is read.
                var featureSpatialService = CoreFramework.DataServiceFactory.GetFeatureService(this.dbConnectionConfig);

                // Each config is cast to the concrete feature type. A config of another type
                // throws, and the catch below records that as a load error.
                foreach (var config in featureSpatialService.GetLayersConfigs(false))
                {
                    var entry = new DbFeatureLayerManagerEntry((DbFeatureLayerConfig)config, featureSpatialService);
                    entries.Add(entry);
                }

                var rasterSpatialService = CoreFramework.DataServiceFactory.GetRasterService(this.dbConnectionConfig);

                foreach (var config in rasterSpatialService.GetLayersConfigs(false))
                {
                    var entry = new DbRasterLayerManagerEntry((DbRasterLayerConfig)config, rasterSpatialService);
                    entries.Add(entry);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and stored rather than rethrown, so the completion
                // handler decides how to report it.
                CoreFramework.Logger.Error(ex);
                arg.ErrorException = ex;
            }
        }

        private void ReloadDbLayerManagerEntries_CompleatedMethod(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            var arg = e.Result as ResultThreadData<IDbConnectionConfig, IEnumerable<DbLayerManagerEntry>>;

            // On success the grid replaces all rows, discarding unsaved local edits, and
            // IsModified is cleared. On failure the connection is cleared and the controls are
            // disabled so the user cannot edit a list tied to an unreachable database.
            if (arg.ErrorException == null)
            {
                // Select is deferred and only runs inside AddRange, after Clear. That is fine,
                // because it enumerates arg.Result and not the cleared field.
                var dbLayerManagerGridRows = arg.Result.Select(item => new DbLayerManagerGridRow(item));

                this.dbLayerManagerGridRows.Clear();
                this.dbLayerManagerGridRows.AddRange(dbLayerManagerGridRows);

                ReloadDbLayerManagerGrid();

                SetControlsEnabled(true);
                // The grid now matches the database, so there is nothing unsaved.
                this.IsModified = false;
            }
            else
            {
                // Clearing the picker raises EditValueChanged again. That sets the field to null,
                // and the reload it calls returns at once, so no second load starts.
                cmbDbConnection.EditValue = null;

                SetControlsEnabled(false);
                GeoMessageBox.ShowError("Próba nawiązania połączenia z serwerem bazodanowym zakończyła się niepowodzeniem.");
            }
        }

        /// <summary>
        /// This runs on the background worker. DbLayerManager.Save performs all the writes and
        /// deletes for the entries passed in.
        /// </summary>
        private void SaveDbLayerManagerEntries_WorkMethod(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var arg = e.Argument as ResultThreadData<DbLayerManager, DbLayerManager.DbLayerManagerSaveResult>;
            var dbLayerManager = arg.Param1;
            e.Result = arg;

            try
            {
                // On success the manager's result object is stored for the completion handler,
                // which reads IsOk and FailedEntries from it.
                arg.Result = dbLayerManager.Save();
            }
            catch (System.Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                arg.ErrorException = ex;
            }
        }

        private void SaveDbLayerManagerEntries_CompleatedMethod(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The list is reloaded from the database whatever the outcome, so the grid shows what
            // was actually stored, including after a partial failure.
            ReloadDbLayerManagerEntries();

            var arg = e.Result as ResultThreadData<DbLayerManager, DbLayerManager.DbLayerManagerSaveResult>;
            // Result is null when the save threw, so it is read only after the error check below
            // returns.
            var result = arg.Result;

            // A thrown save shows only the exception message; the reload started above still
            // refreshes the grid.
            if (arg.ErrorException != null)
            {
                GeoMessageBox.ShowError(arg.ErrorException.Message);
                return;
            }

            if (!result.IsOk)
            {
                // Aggregate throws on an empty sequence, so this relies on a not-OK result always
                // having at least one failed entry. Names are joined one per line, for example
                // "A\nB".
                var failedLayerNames = result.FailedEntries.Select(item => item.LayerConfig.Name).Aggregate((item1, item2) => item1 + System.Environment.NewLine + item2);
                GeoMessageBox.ShowError("Zapis poniższych warstw nie powiódł się:" + System.Environment.NewLine + failedLayerNames);
            }
            else
            {
                // IsModified is cleared only when every entry saved without error.
                this.IsModified = false;
            }
        }

        private void ViewDbLayerManagerEntries_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The grid raises CustomDrawCell for every visible cell on each repaint; the first
            // cell of the first row resets the flag so each full repaint recomputes hasErrors from
            // scratch. Only drawn cells count here, so the save and ValidateControls recompute the
            // flag from all rows first.
            if (e.Column.AbsoluteIndex == 0 && e.RowHandle == 0)
            {
                hasErrors = false;
            }

            string errorText = null;

            // Only the table name column is checked. Other cells never get an error icon, so they
            // never set hasErrors.
            if (e.Column == gcolTableName)
            {
                var tableName = e.CellValue.ToString();

                if (!ValidationHelper.ValidateDbTableName(tableName))
                {
                    // Validation problems are checked first, so a name that is both invalid and
                    // duplicated shows only this message.
                    errorText = string.Format("Niewłaściwa nazwa tabeli.<BR>Nazwa może zawierać wyłącznie litery, cyfry lub znak podkreślenia,<BR>nie może zaczynać się cyfrą i może mieć maksymalnie 100 znaków.");
                }
                else if (dbLayerManagerGridRows.Where(item => !item.ManagerEntry.LayerConfig.RemoveFlag).Where(item => item.ManagerEntry.LayerConfig.TableName == tableName).Count() > 1)
                {
                    // Example: two live rows both named "ROADS" each count 2 matches, so both
                    // cells get this icon.
                    errorText = "Nazwa tabeli nie może się powtarzać";
                }
            }

            if (!string.IsNullOrEmpty(errorText))
            {
                hasErrors = true;

                // The cell's ViewInfo is reached through a cast to GridCellInfo, which is where
                // the error icon and text are set.
                var editInfo = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo)e.Cell).ViewInfo;
                editInfo.ErrorIconText = errorText;
                editInfo.ShowErrorIcon = true;
                editInfo.FillBackground = true;

                editInfo.ErrorIcon = DXErrorProvider.GetErrorIconInternal(ErrorType.Critical);
                // The view info is recalculated after setting the error icon so the icon and the
                // background change take effect in this paint pass.
                editInfo.CalcViewInfo(e.Graphics);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, when disposing is true,
            // and never from a finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.gridDbLayerManagerEntries = new DevExpress.XtraGrid.GridControl();
            this.viewDbLayerManagerEntries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoChckVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolKind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolIdColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolSpatialColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbDbConnection = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDbLayerManagerEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDbLayerManagerEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDbConnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new System.Drawing.Size(400, 201);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.gridDbLayerManagerEntries);
            this.layoutControl.Controls.Add(this.cmbDbConnection);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(400, 201);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // gridDbLayerManagerEntries
            // 
            this.gridDbLayerManagerEntries.Enabled = false;
            this.gridDbLayerManagerEntries.Location = new System.Drawing.Point(6, 32);
            this.gridDbLayerManagerEntries.MainView = this.viewDbLayerManagerEntries;
            this.gridDbLayerManagerEntries.Name = "gridDbLayerManagerEntries";
            this.gridDbLayerManagerEntries.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoChckVisible});
            this.gridDbLayerManagerEntries.Size = new System.Drawing.Size(388, 163);
            this.gridDbLayerManagerEntries.TabIndex = 29;
            this.gridDbLayerManagerEntries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDbLayerManagerEntries});
            // 
            // viewDbLayerManagerEntries
            // 
            this.viewDbLayerManagerEntries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolVisible,
            this.gcolName,
            this.gcolKind,
            this.gcolTableName,
            this.gcolIdColumnName,
            this.gcolSpatialColumnName});
            this.viewDbLayerManagerEntries.GridControl = this.gridDbLayerManagerEntries;
            this.viewDbLayerManagerEntries.Name = "viewDbLayerManagerEntries";
            this.viewDbLayerManagerEntries.OptionsDetail.EnableMasterViewMode = false;
            this.viewDbLayerManagerEntries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewDbLayerManagerEntries.OptionsView.EnableAppearanceEvenRow = true;
            this.viewDbLayerManagerEntries.OptionsView.EnableAppearanceOddRow = true;
            this.viewDbLayerManagerEntries.OptionsView.ShowGroupPanel = false;
            this.viewDbLayerManagerEntries.OptionsView.ShowIndicator = false;
            this.viewDbLayerManagerEntries.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.ViewDbLayerManagerEntries_CustomDrawCell);
            // 
            // gcolVisible
            // 
            this.gcolVisible.Caption = "Widocz.";
            this.gcolVisible.ColumnEdit = this.repoChckVisible;
            this.gcolVisible.FieldName = "Visible";
            this.gcolVisible.Name = "gcolVisible";
            this.gcolVisible.OptionsColumn.FixedWidth = true;
            this.gcolVisible.Visible = true;
            this.gcolVisible.VisibleIndex = 0;
            this.gcolVisible.Width = 50;
            // 
            // repoChckVisible
            // 
            this.repoChckVisible.AutoHeight = false;
            this.repoChckVisible.Name = "repoChckVisible";
            this.repoChckVisible.EditValueChanged += new System.EventHandler(this.RepoVisible_EditValueChanged);
            // 
            // gcolName
            // 
            this.gcolName.Caption = "Nazwa";
            this.gcolName.FieldName = "LayerName";
            this.gcolName.Name = "gcolName";
            this.gcolName.OptionsColumn.AllowEdit = false;
            this.gcolName.Visible = true;
            this.gcolName.VisibleIndex = 1;
            this.gcolName.Width = 82;
            // 
            // gcolKind
            // 
            this.gcolKind.Caption = "Rodzaj";
            this.gcolKind.FieldName = "LayerKind";
            this.gcolKind.Name = "gcolKind";
            this.gcolKind.OptionsColumn.AllowEdit = false;
            this.gcolKind.Visible = true;
            this.gcolKind.VisibleIndex = 2;
            this.gcolKind.Width = 82;
            // 
            // gcolTableName
            // 
            this.gcolTableName.Caption = "Tabela";
            this.gcolTableName.FieldName = "TableName";
            this.gcolTableName.Name = "gcolTableName";
            this.gcolTableName.OptionsColumn.AllowEdit = false;
            this.gcolTableName.Visible = true;
            this.gcolTableName.VisibleIndex = 3;
            this.gcolTableName.Width = 82;
            // 
            // gcolIdColumnName
            // 
            this.gcolIdColumnName.Caption = "Kolumna ID";
            this.gcolIdColumnName.FieldName = "IdColumnName";
            this.gcolIdColumnName.Name = "gcolIdColumnName";
            this.gcolIdColumnName.Visible = true;
            this.gcolIdColumnName.VisibleIndex = 4;
            this.gcolIdColumnName.Width = 82;
            // 
            // gcolSpatialColumnName
            // 
            this.gcolSpatialColumnName.Caption = "Kolumna GEOM";
            this.gcolSpatialColumnName.FieldName = "SpatialColumnName";
            this.gcolSpatialColumnName.Name = "gcolSpatialColumnName";
            this.gcolSpatialColumnName.Visible = true;
            this.gcolSpatialColumnName.VisibleIndex = 5;
            this.gcolSpatialColumnName.Width = 88;
            // 
            // cmbDbConnection
            // 
            this.cmbDbConnection.Location = new System.Drawing.Point(125, 6);
            this.cmbDbConnection.Name = "cmbDbConnection";
            this.cmbDbConnection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDbConnection.Properties.DisplayMember = "Name";
            this.cmbDbConnection.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbDbConnection.Properties.NullText = "[wybierz wartość]";
            this.cmbDbConnection.Properties.ShowFooter = false;
            this.cmbDbConnection.Properties.ShowHeader = false;
            this.cmbDbConnection.Size = new System.Drawing.Size(269, 20);
            this.cmbDbConnection.StyleController = this.layoutControl;
            this.cmbDbConnection.TabIndex = 1;
            this.cmbDbConnection.EditValueChanged += new System.EventHandler(this.CmbDbConnection_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 201);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbDbConnection;
            this.layoutControlItem1.CustomizationFormText = "Połączenie bazodanowe";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
            this.layoutControlItem1.Size = new System.Drawing.Size(392, 26);
            this.layoutControlItem1.Text = "Połączenie bazodanowe";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridDbLayerManagerEntries;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(392, 167);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // DbLayerManagerFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnCancelSettings.Visible = false;
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.BtnOkSettings.Visible = false;
            this.Name = "DbLayerManagerFrame";
            this.Caption = "Menedżer warstw SQL";
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDbLayerManagerEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDbLayerManagerEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoChckVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDbConnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The connection lookup. Its EditValue is the selected IDbConnectionConfig, and each
        /// change starts a reload.
        /// </summary>
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbDbConnection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// The designer leaves the grid disabled, and SetControlsEnabled turns it on only after a
        /// successful load.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridDbLayerManagerEntries;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDbLayerManagerEntries;
        /// <summary>
        /// Bound to the row's Visible field through repoChckVisible, whose EditValueChanged sets
        /// IsModified.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcolVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoChckVisible;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolKind;
        /// <summary>
        /// The designer sets AllowEdit to false on this column, so table names change only through
        /// the edit dialog. CustomDrawCell compares against this column to find the cells it
        /// validates.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcolTableName;
        /// <summary>
        /// This column and gcolSpatialColumnName keep the default AllowEdit, so they can be edited
        /// in the grid as well as in the dialog.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcolIdColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolSpatialColumnName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
