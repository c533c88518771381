/*
 * Lets the user manage layer templates in a grid whose rows wrap deep copies of the configs held
 * by a config manager, so edits stay local until they are persisted. Setting the config manager
 * fills the grid. AddElement builds new templates from layers the user checks in a selection
 * dialog, and EditElement copies edited fields back onto the focused row. PersistConfigCore writes
 * the rows back into the manager and saves; WriteToFileCore and ReadFromFileCore export the rows
 * to XML or replace them from a file. Every grid operation casts GridControl.DataSource to a list
 * of grid rows, so that list must be set first.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    #region

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Obvetor.Geo.Common.Helpers;
    using Obvetor.Geo.Common.Serialization;
    using Obvetor.Geo.Gui.Helpers;
    using Obvetor.MapaSTv3.Core.Configuration;
    using Obvetor.MapaSTv3.Core.Configuration.Global;
    using Obvetor.MapaSTv3.Core.Configuration.Manager;
    using Obvetor.MapaSTv3.Core.Layers;
    using Obvetor.MapaSTv3.Gui.Forms;
    using Obvetor.MapaSTv3.Gui.Frames.Common;
    using Obvetor.MapaSTv3.Gui.Framework;

    #endregion

    public class LayerTemplatesManagerFrame : ManagerFrame
    {
        #region Fields

        /// <summary>
        /// Both the source and the destination of the templates; PersistConfigCore dereferences it,
        /// so it must be assigned before persisting.
        /// </summary>
        private ILayerTemplatesConfigManager predefinedLayersConfigManager;

        private IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraGrid.GridControl gridPredefinedLayers;

        private DevExpress.XtraGrid.Views.Grid.GridView viewPredefinedLayers;

        private DevExpress.XtraGrid.Columns.GridColumn colVisible;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoChckVisible;

        private DevExpress.XtraGrid.Columns.GridColumn colIcon;

        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoImgIcon;

        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;

        private DevExpress.XtraGrid.Columns.GridColumn colName;

        private DevExpress.XtraGrid.Columns.GridColumn colDescription;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Filled by callers through Layers; AddElement offers only its SwdFeatureLayerWrp items
        /// for selection.
        /// </summary>
        private readonly List<LayerWrp> layers = new List<LayerWrp>();

        #endregion

        #region Constructors and Destructors

        public LayerTemplatesManagerFrame()
        {
            this.InitializeComponent();
            // Every other member reaches the grid through GridControl, so it is pointed at the
            // grid right after InitializeComponent creates it.
            this.GridControl = this.gridPredefinedLayers;
        }

        #endregion

        #region Public Properties

        public ILayerTemplatesConfigManager PredefinedLayersConfigManager
        {
            get
            {
                return this.predefinedLayersConfigManager;
            }

            // A null value only clears the field and leaves the current grid contents in place.
            set
            {
                this.predefinedLayersConfigManager = value;

                if (this.predefinedLayersConfigManager != null)
                {
                    // Deep clones mean grid changes, such as toggling Visible, touch copies and
                    // leave the manager's configs unchanged until PersistConfigCore runs.
                    var configs =
                        this.predefinedLayersConfigManager.Configs.Select(
                            item => item.CloneDeep() as ILayerTemplateConfig);
                    this.GridControl.DataSource =
                        configs.Select(item => new LayerTemplatesManagerGridRow(item)).ToList();
                }
            }
        }

        /// <summary>
        /// Returns the same list instance each time, so callers add to it rather than replace it.
        /// </summary>
        public List<LayerWrp> Layers
        {
            get
            {
                return this.layers;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when the dialog is confirmed. Each checked layer becomes one new
        /// template carrying the layer's name and its XML serialized under a "layer" root;
        /// category, description and icon are not set here.
        /// </summary>
        protected override bool AddElement()
        {
            IGeoForm<LayerSelectionFrame> form = GuiFramework.FormFactory.GetForm<LayerSelectionFrame>();

            form.Frame.LayersMultiCheck = true;

            // Warstwy SWD do wybrania
            form.Frame.Layers = this.layers.Where(item => item is SwdFeatureLayerWrp);

            if (form.ShowDialog() == DialogResult.OK)
            {
                var layerRows = this.GridControl.DataSource as List<LayerTemplatesManagerGridRow>;

                foreach (LayerWrp item in form.Frame.GetCheckedLayers())
                {
                    ILayerTemplateConfig layerConfig = new LayerTemplateConfig();

                    // Nazwa
                    layerConfig.Name = item.Name;

                    // Serializacja layerXml
                    var layerXml = XmlSerializationHelper.Serialize(item, "layer");
                    layerConfig.LayerXml = XmlSerializationHelper.DocumentToText(layerXml);

                    // Appends to the very list the grid is bound to, after any existing rows.
                    layerRows.Add(new LayerTemplatesManagerGridRow(layerConfig));
                }

                // A plain List raises no change notifications, so the grid must be told to reread
                // it.
                this.GridControl.RefreshDataSource();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false when no row is focused or the dialog is cancelled. The dialog works on a
        /// deep clone, so cancelling leaves the row untouched.
        /// </summary>
        protected override bool EditElement()
        {
            var row = this.viewPredefinedLayers.GetFocusedRow() as LayerTemplatesManagerGridRow;

            if (row != null)
            {
                IGeoForm<LayerTemplateEditFrame> f = GuiFramework.FormFactory.GetForm<LayerTemplateEditFrame>();

                // Ustawienie
                f.Frame.PredefinedLayerConfig = row.PredefinedLayerConfig.CloneDeep() as ILayerTemplateConfig;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Only CategoryName, Name, Description and Icon are copied back; other values
                    // on the row's config, such as Visible and LayerXml, are not taken from the
                    // dialog.
                    row.PredefinedLayerConfig.CategoryName = f.Frame.PredefinedLayerConfig.CategoryName;
                    row.PredefinedLayerConfig.Name = f.Frame.PredefinedLayerConfig.Name;
                    row.PredefinedLayerConfig.Description = f.Frame.PredefinedLayerConfig.Description;
                    row.PredefinedLayerConfig.Icon = f.Frame.PredefinedLayerConfig.Icon;

                    this.GridControl.RefreshDataSource();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clearing before adding makes rows removed from the grid disappear from the manager too.
        /// The row config objects themselves are added, so afterwards the grid and the manager
        /// share the same instances.
        /// </summary>
        protected override bool PersistConfigCore()
        {
            var rows = this.GridControl.DataSource as List<LayerTemplatesManagerGridRow>;

            this.predefinedLayersConfigManager.Configs.Clear();
            this.predefinedLayersConfigManager.Configs.AddRange(rows.Select(item => item.PredefinedLayerConfig));
            this.predefinedLayersConfigManager.Save();

            return true;
        }

        /// <summary>
        /// Writes every row config under a "layers" root and saves the text as UTF-16, using the
        /// first entry of the file filter.
        /// </summary>
        protected override void WriteToFileCore()
        {
            var rows = this.GridControl.DataSource as List<LayerTemplatesManagerGridRow>;
            var configs = rows.Select(item => item.PredefinedLayerConfig).Cast<IXmlWritable>();
            var xml = XmlSerializationHelper.Serialize(configs, "layers");

            FileDialogHelper.SaveFile(
                XmlSerializationHelper.DocumentToText(xml),
                "Predefined Layers",
                GuiStatements.FILE_FILTER_PREDEFINED_LAYERS,
                1,
                System.Text.Encoding.Unicode);
        }

        /// <summary>
        /// Returns false on cancel. On success the grid gets a fresh list built from the file,
        /// replacing all current rows; the manager is left unchanged until PersistConfigCore.
        /// </summary>
        protected override bool ReadFromFileCore()
        {
            var result = FileDialogHelper.LoadFile(
                GuiStatements.FILE_FILTER_PREDEFINED_LAYERS,
                1);

            if (result.DialogResult == DialogResult.OK)
            {
                var xdoc = XmlSerializationHelper.LoadDocument(result.Text);

                var list = new List<ILayerTemplateConfig>();
                XmlSerializationHelper.Deserialize(list, xdoc);

                this.GridControl.DataSource =
                    list.Select(item => new LayerTemplatesManagerGridRow(item)).ToList();

                return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's FieldName binds to the LayerTemplatesManagerGridRow property of the same
        /// name; editing is switched off for Icon, CategoryName and Name, and the OK and Cancel
        /// buttons are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.gridPredefinedLayers = new DevExpress.XtraGrid.GridControl();
            this.viewPredefinedLayers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoChckVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoImgIcon = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.gridPredefinedLayers)).BeginInit();
            ((ISupportInitialize)(this.viewPredefinedLayers)).BeginInit();
            ((ISupportInitialize)(this.repoChckVisible)).BeginInit();
            ((ISupportInitialize)(this.repoImgIcon)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.gridPredefinedLayers);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(400, 199);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // gridPredefinedLayers
            // 
            this.gridPredefinedLayers.Location = new System.Drawing.Point(6, 6);
            this.gridPredefinedLayers.MainView = this.viewPredefinedLayers;
            this.gridPredefinedLayers.Name = "gridPredefinedLayers";
            this.gridPredefinedLayers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoChckVisible,
            this.repoImgIcon});
            this.gridPredefinedLayers.Size = new System.Drawing.Size(388, 187);
            this.gridPredefinedLayers.TabIndex = 10;
            this.gridPredefinedLayers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPredefinedLayers});
            // 
            // viewPredefinedLayers
            // 
            this.viewPredefinedLayers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVisible,
            this.colIcon,
            this.colCategoryName,
            this.colName,
            this.colDescription});
            this.viewPredefinedLayers.GridControl = this.gridPredefinedLayers;
            this.viewPredefinedLayers.Name = "viewPredefinedLayers";
            this.viewPredefinedLayers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewPredefinedLayers.OptionsView.EnableAppearanceEvenRow = true;
            this.viewPredefinedLayers.OptionsView.EnableAppearanceOddRow = true;
            this.viewPredefinedLayers.OptionsView.ShowGroupPanel = false;
            this.viewPredefinedLayers.OptionsView.ShowIndicator = false;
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
            // colIcon
            // 
            this.colIcon.Caption = "Ikona";
            this.colIcon.ColumnEdit = this.repoImgIcon;
            this.colIcon.FieldName = "Icon";
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.AllowEdit = false;
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 1;
            this.colIcon.Width = 50;
            // 
            // repoImgIcon
            // 
            this.repoImgIcon.Name = "repoImgIcon";
            // 
            // colCategoryName
            // 
            this.colCategoryName.Caption = "Kategoria";
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
            this.colCategoryName.OptionsColumn.AllowEdit = false;
            this.colCategoryName.Visible = true;
            this.colCategoryName.VisibleIndex = 2;
            this.colCategoryName.Width = 120;
            // 
            // colName
            // 
            this.colName.Caption = "Nazwa";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 120;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Opis";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 240;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 199);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridPredefinedLayers;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(392, 191);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // LayerTemplatesManagerFrame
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
            this.Caption = "Menedżer szablonów warstw";
            this.Name = "LayerTemplatesManagerFrame";
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.gridPredefinedLayers)).EndInit();
            ((ISupportInitialize)(this.viewPredefinedLayers)).EndInit();
            ((ISupportInitialize)(this.repoChckVisible)).EndInit();
            ((ISupportInitialize)(this.repoImgIcon)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
