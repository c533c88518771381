/*
 * Shows the projects of a MapProjectsManager in a read-only grid and routes the ManagerFrame
 * actions to it. Setting ProjectsManager binds GetProjects(false). Remove, remove all, database
 * save and file import each fetch that list anew afterwards. An edit only refreshes the existing
 * binding, because it changes the bound object in place. Every action uses projectsManager
 * directly, so the manager must be set before the frame is used.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.MapProject
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Obvetor.Geo.Gui.Dialogs;
    using Obvetor.MapaSTv3.Core.Framework;
    using Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager;
    using Obvetor.MapaSTv3.Gui.Forms;
    using Obvetor.MapaSTv3.Gui.Frames.Common;
    using Obvetor.MapaSTv3.Gui.Framework;

    /// <summary>
    /// Lists the map projects of a projects manager (those not marked as deleted). Edits and
    /// deletions go to the manager at once (deleted projects stay marked until the database
    /// save); persisting saves the projects to the database, and the file items export and import
    /// a project collection. Projects are created from the map, not here.
    /// </summary>
    public class MapProjectsManagerFrame : ManagerFrame
    {
        private MapProjectsManager projectsManager;

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridProjects;
        private DevExpress.XtraGrid.Views.Grid.GridView viewProjects;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectKind;

        public MapProjectsManagerFrame()
        {
            InitializeComponent();
            // Hands the grid to the base class; the overrides here reach it through the
            // GridControl property.
            GridControl = gridProjects;
            BtnAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapProjectsManager ProjectsManager
        {
            get { return projectsManager; }
            set
            {
                projectsManager = value;
                // A null manager leaves the previous data source bound.
                if (projectsManager != null)
                {
                    GridControl.DataSource = projectsManager.GetProjects(false);
                }
            }
        }

        /// <summary>
        /// Only administrators and service users edit templates.
        /// </summary>
        protected override bool EditElement()
        {
            // Acts on the focused row only. With no row focused, or a row that is not a
            // MapProject, false is returned and nothing changes.
            MapProject row = viewProjects.GetFocusedRow() as MapProject;
            if (row == null)
            {
                return false;
            }
            if (row.ProjectKind == MapProjectKind.Template && !CoreFramework.LoggedUser.IsAdministratorOrServiceUser)
            {
                GeoMessageBox.ShowInformation(GuiStatements.PROJECT_TEMPLATE_EDIT_FORBIDDEN);
                return false;
            }

            IGeoForm<MapProjectEditFrame> form = GuiFramework.FormFactory.GetForm<MapProjectEditFrame>();
            // Fills the dialog with the row's current values, replacing the defaults its
            // constructor writes.
            form.Frame.ProjectName = row.Name;
            form.Frame.ProjectDescription = row.Description;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The row changes only on OK. The values go into the bound object itself, so
                // RefreshDataSource is enough to redraw it.
                row.Name = form.Frame.ProjectName;
                row.Description = form.Frame.ProjectDescription;
                GridControl.RefreshDataSource();
                return true;
            }
            return false;
        }

        protected override bool RemoveElement()
        {
            MapProject row = viewProjects.GetFocusedRow() as MapProject;
            // The && skips DeleteProject when no row is focused. The list is fetched anew only
            // when the manager reports success.
            if (row != null && projectsManager.DeleteProject(row.Id))
            {
                GridControl.DataSource = projectsManager.GetProjects(false);
                return true;
            }
            return false;
        }

        protected override bool RemoveAllElements()
        {
            // Needs no focused row; on false the grid keeps its current binding.
            if (projectsManager.DeleteProjects())
            {
                GridControl.DataSource = projectsManager.GetProjects(false);
                return true;
            }
            return false;
        }

        protected override bool PersistConfigCore()
        {
            // Returns true whenever Save returns; an exception from Save propagates before the
            // rebind.
            projectsManager.DbPersister.Save();
            GridControl.DataSource = projectsManager.GetProjects(false);
            return true;
        }

        protected override void WriteToFileCore()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // This is only the suggested name; the dialog supplies the extension from the chosen
            // filter.
            dialog.FileName = "MapProjects";
            dialog.Filter = GuiStatements.FILE_FILTER_MAP_SOLUTION;
            dialog.FilterIndex = 1;
            // On Cancel nothing is written; either way the grid is not rebound.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Export and import both set FilePath before acting, so the persister keeps the
                // last chosen file afterwards.
                projectsManager.FilePersister.FilePath = dialog.FileName;
                projectsManager.FilePersister.Save();
            }
        }

        /// <summary>
        /// The projects read are added to the manager, marked as modified, so the next database
        /// save stores them.
        /// </summary>
        protected override bool ReadFromFileCore()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = GuiStatements.FILE_FILTER_MAP_SOLUTION;
            dialog.FilterIndex = 1;
            // Cancel returns false and leaves the manager untouched.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                projectsManager.FilePersister.FilePath = dialog.FileName;
                projectsManager.FilePersister.Load();
                GridControl.DataSource = projectsManager.GetProjects(false);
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

        private void InitializeComponent()
        {
            this.gridProjects = new DevExpress.XtraGrid.GridControl();
            this.viewProjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectKind = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProjects)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.gridProjects);
            this.pnlContainer.Size = new System.Drawing.Size(450, 201);
            // 
            // gridProjects
            // 
            this.gridProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProjects.Location = new System.Drawing.Point(0, 0);
            this.gridProjects.MainView = this.viewProjects;
            this.gridProjects.Name = "gridProjects";
            this.gridProjects.Size = new System.Drawing.Size(450, 201);
            this.gridProjects.TabIndex = 2;
            this.gridProjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewProjects});
            // 
            // viewProjects
            // 
            this.viewProjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colDescription,
            this.colProjectKind});
            this.viewProjects.GridControl = this.gridProjects;
            this.viewProjects.Name = "viewProjects";
            this.viewProjects.OptionsCustomization.AllowGroup = false;
            this.viewProjects.OptionsDetail.EnableMasterViewMode = false;
            this.viewProjects.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewProjects.OptionsView.ShowGroupPanel = false;
            this.viewProjects.OptionsView.ShowIndicator = false;
            // 
            // colName
            // 
            this.colName.Caption = "Nazwa";
            this.colName.FieldName = "NameWithUserName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 160;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Opis";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 200;
            // 
            // colProjectKind
            // 
            this.colProjectKind.Caption = "Rodzaj";
            this.colProjectKind.FieldName = "ProjectKind";
            this.colProjectKind.Name = "colProjectKind";
            this.colProjectKind.OptionsColumn.AllowEdit = false;
            this.colProjectKind.Visible = true;
            this.colProjectKind.VisibleIndex = 2;
            this.colProjectKind.Width = 90;
            // 
            // MapProjectsManagerFrame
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
            this.Caption = "Menedżer projektów";
            this.Name = "MapProjectsManagerFrame";
            this.Size = new System.Drawing.Size(450, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProjects)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
