/*
 * Lets the user edit the coordinate settings in MapSettings.Coords: the external SRID, and the
 * coordinate format and order used for display and for export. InitializeCore fills the editors'
 * item lists, LoadSettingsCore copies the settings into the editors, SaveSettingsCore copies the
 * editors back, and RestoreDefaultsCore resets only the editors. Enum settings pass through the
 * lookup editors as long values, cast on load and read back with Convert.ToInt64 on save, so load,
 * save and defaults must all use that same form. Each override calls its base version first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Projection;

using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień współrzędnych mapy (układ zewnętrzny, format wyświetlania i eksportu).
    /// </summary>
    [ToolboxItem(false)]
    public class MapCoordinatesSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapCoordinatesSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapCoordinatesSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // Creates the editors and the layout. The overrides below use these fields, so they
            // work only after this call; the parameterless constructor reaches here with null
            // settings.
            InitializeComponent();
        }

        #endregion

        #region Metody (protected)

        /// <summary>
        /// Zdarzenie wywoływane podczas inicjalizacji odpowiednich elementów
        /// okna danymi użytkownika.
        /// </summary>
        protected override void InitializeCore()
        {
            base.InitializeCore();

            // The external SRID list offers exactly two Ids. The designer disables typing in this
            // combo, so the user can only pick one of them.
            cmbExternalSrid.Properties.Items.AddRange(new object[] { SridRepository.EPSG_4326.Id, SridRepository.EPSG_2180.Id });

            // The designer sets each lookup to show the Name member of its items and to return
            // their Value member as EditValue.
            cmbDisplayConversionFormat.Properties.DataSource = EnumWrapper<CoordinatesFormat>.GetListByEnum();
            cmbDisplayConversionOrder.Properties.DataSource = EnumWrapper<CoordinatesOrder>.GetListByEnum();
            cmbExportConversionFormat.Properties.DataSource = EnumWrapper<CoordinatesFormat>.GetListByEnum();
            cmbExportConversionOrder.Properties.DataSource = EnumWrapper<CoordinatesOrder>.GetListByEnum();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            cmbExternalSrid.EditValue = MapSettings.Coords.ExternalSrid;

            // Each enum is widened to long before it goes into its lookup; SaveSettingsCore
            // reverses this with Convert.ToInt64 and a cast back to the enum.
            cmbDisplayConversionFormat.EditValue = (long)MapSettings.Coords.DisplayConversionFormat;
            cmbDisplayConversionOrder.EditValue = (long)MapSettings.Coords.DisplayConversionOrder;
            cmbExportConversionFormat.EditValue = (long)MapSettings.Coords.ExportConversionFormat;
            cmbExportConversionOrder.EditValue = (long)MapSettings.Coords.ExportConversionOrder;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // Convert.ToString stores the selected Id as text, whatever type the Id has.
            MapSettings.Coords.ExternalSrid = Convert.ToString(cmbExternalSrid.EditValue);

            // A null EditValue becomes 0 through Convert.ToInt64, so the enum value 0 is saved. A
            // value that cannot be converted to a number throws instead.
            MapSettings.Coords.DisplayConversionFormat = (CoordinatesFormat)Convert.ToInt64(cmbDisplayConversionFormat.EditValue);
            MapSettings.Coords.DisplayConversionOrder = (CoordinatesOrder)Convert.ToInt64(cmbDisplayConversionOrder.EditValue);
            MapSettings.Coords.ExportConversionFormat = (CoordinatesFormat)Convert.ToInt64(cmbExportConversionFormat.EditValue);
            MapSettings.Coords.ExportConversionOrder = (CoordinatesOrder)Convert.ToInt64(cmbExportConversionOrder.EditValue);
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            // Only the editors are reset here; MapSettings keeps its old values until
            // SaveSettingsCore runs.
            base.RestoreDefaultsCore();

            cmbExternalSrid.EditValue = SridRepository.EPSG_4326.Id;

            // Display defaults to DecimalDegree and export to DegreesMinutesSeconds; both orders
            // default to LongitudeFirst. The long casts keep the form used in LoadSettingsCore.
            cmbDisplayConversionFormat.EditValue = (long)CoordinatesFormat.DecimalDegree;
            cmbDisplayConversionOrder.EditValue = (long)CoordinatesOrder.LongitudeFirst;
            cmbExportConversionFormat.EditValue = (long)CoordinatesFormat.DegreesMinutesSeconds;
            cmbExportConversionOrder.EditValue = (long)CoordinatesOrder.LongitudeFirst;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbExternalSrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbDisplayConversionFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbDisplayConversionOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbExportConversionFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbExportConversionOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it exists;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the SRID combo on top, then a "Wyświetlanie" group with the display format and
        /// order lookups, then an "Eksport" group with the export pair. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so that the layout is computed once, after
        /// all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbExternalSrid = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbDisplayConversionFormat = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbDisplayConversionOrder = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbExportConversionFormat = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbExportConversionOrder = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExternalSrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayConversionFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayConversionOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExportConversionFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExportConversionOrder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbExternalSrid
            // 
            this.cmbExternalSrid.Location = new System.Drawing.Point(204, 2);
            this.cmbExternalSrid.Name = "cmbExternalSrid";
            this.cmbExternalSrid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExternalSrid.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbExternalSrid.Size = new System.Drawing.Size(524, 20);
            this.cmbExternalSrid.StyleController = this.layoutControl;
            this.cmbExternalSrid.TabIndex = 0;
            // 
            // cmbDisplayConversionFormat
            // 
            this.cmbDisplayConversionFormat.Location = new System.Drawing.Point(204, 51);
            this.cmbDisplayConversionFormat.Name = "cmbDisplayConversionFormat";
            this.cmbDisplayConversionFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDisplayConversionFormat.Properties.DisplayMember = "Name";
            this.cmbDisplayConversionFormat.Properties.NullText = "[wybierz wartość]";
            this.cmbDisplayConversionFormat.Properties.ShowFooter = false;
            this.cmbDisplayConversionFormat.Properties.ShowHeader = false;
            this.cmbDisplayConversionFormat.Properties.ValueMember = "Value";
            this.cmbDisplayConversionFormat.Size = new System.Drawing.Size(524, 20);
            this.cmbDisplayConversionFormat.StyleController = this.layoutControl;
            this.cmbDisplayConversionFormat.TabIndex = 1;
            // 
            // cmbDisplayConversionOrder
            // 
            this.cmbDisplayConversionOrder.Location = new System.Drawing.Point(204, 75);
            this.cmbDisplayConversionOrder.Name = "cmbDisplayConversionOrder";
            this.cmbDisplayConversionOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDisplayConversionOrder.Properties.DisplayMember = "Name";
            this.cmbDisplayConversionOrder.Properties.NullText = "[wybierz wartość]";
            this.cmbDisplayConversionOrder.Properties.ShowFooter = false;
            this.cmbDisplayConversionOrder.Properties.ShowHeader = false;
            this.cmbDisplayConversionOrder.Properties.ValueMember = "Value";
            this.cmbDisplayConversionOrder.Size = new System.Drawing.Size(524, 20);
            this.cmbDisplayConversionOrder.StyleController = this.layoutControl;
            this.cmbDisplayConversionOrder.TabIndex = 2;
            // 
            // cmbExportConversionFormat
            // 
            this.cmbExportConversionFormat.Location = new System.Drawing.Point(204, 124);
            this.cmbExportConversionFormat.Name = "cmbExportConversionFormat";
            this.cmbExportConversionFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExportConversionFormat.Properties.DisplayMember = "Name";
            this.cmbExportConversionFormat.Properties.NullText = "[wybierz wartość]";
            this.cmbExportConversionFormat.Properties.ShowFooter = false;
            this.cmbExportConversionFormat.Properties.ShowHeader = false;
            this.cmbExportConversionFormat.Properties.ValueMember = "Value";
            this.cmbExportConversionFormat.Size = new System.Drawing.Size(524, 20);
            this.cmbExportConversionFormat.StyleController = this.layoutControl;
            this.cmbExportConversionFormat.TabIndex = 3;
            // 
            // cmbExportConversionOrder
            // 
            this.cmbExportConversionOrder.Location = new System.Drawing.Point(204, 148);
            this.cmbExportConversionOrder.Name = "cmbExportConversionOrder";
            this.cmbExportConversionOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExportConversionOrder.Properties.DisplayMember = "Name";
            this.cmbExportConversionOrder.Properties.NullText = "[wybierz wartość]";
            this.cmbExportConversionOrder.Properties.ShowFooter = false;
            this.cmbExportConversionOrder.Properties.ShowHeader = false;
            this.cmbExportConversionOrder.Properties.ValueMember = "Value";
            this.cmbExportConversionOrder.Size = new System.Drawing.Size(524, 20);
            this.cmbExportConversionOrder.StyleController = this.layoutControl;
            this.cmbExportConversionOrder.TabIndex = 4;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbExternalSrid);
            this.layoutControl.Controls.Add(this.cmbDisplayConversionFormat);
            this.layoutControl.Controls.Add(this.cmbDisplayConversionOrder);
            this.layoutControl.Controls.Add(this.cmbExportConversionFormat);
            this.layoutControl.Controls.Add(this.cmbExportConversionOrder);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Wyświetlanie";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Wyświetlanie";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Eksport";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 97);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Text = "Eksport";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbExternalSrid;
            this.layoutControlItem1.CustomizationFormText = "Układ współrzędnych zewnętrznych";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Układ współrzędnych zewnętrznych";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbDisplayConversionFormat;
            this.layoutControlItem2.CustomizationFormText = "Format współrzędnych";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Format współrzędnych";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbDisplayConversionOrder;
            this.layoutControlItem3.CustomizationFormText = "Kolejność współrzędnych";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Kolejność współrzędnych";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbExportConversionFormat;
            this.layoutControlItem4.CustomizationFormText = "Format współrzędnych";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Format współrzędnych";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmbExportConversionOrder;
            this.layoutControlItem5.CustomizationFormText = "Kolejność współrzędnych";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem5.Text = "Kolejność współrzędnych";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapCoordinatesSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapCoordinatesSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbExternalSrid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayConversionFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayConversionOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExportConversionFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExportConversionOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
