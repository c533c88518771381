/*
 * Settings page for the map scale bar: it edits the visibility, printing, unit system, location,
 * offsets and thickness held in MapSettings.ScaleBar. The overridden Core methods extend the base
 * page's hooks and always call the base version first. InitializeCore fills the two lookup lists.
 * LoadSettingsCore copies the config into the controls. SaveSettingsCore copies the controls back
 * into the config. RestoreDefaultsCore resets only the controls, so the config changes only on a
 * later save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień paska skali mapy.
    /// </summary>
    [ToolboxItem(false)]
    public class MapScaleBarSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapScaleBarSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapScaleBarSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // Builds the controls and layout. Load and Save read MapSettings.ScaleBar directly, so
            // the page must be built with non-null settings before they run.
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

            // Both lookups show Name and store Value from these lists, and EditValue selects a row
            // by matching that Value.
            cmbUnitFamily.Properties.DataSource = EnumWrapper<UnitSystemEx>.GetListByEnum();
            cmbLocation.Properties.DataSource = EnumWrapper<AdornmentLocationEx>.GetListByEnum();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            chckVisible.Checked = MapSettings.ScaleBar.Visible;
            chckPrintable.Checked = MapSettings.ScaleBar.Printable;
            // Enum values are written as long, the same width that SaveSettingsCore reads back
            // with Convert.ToInt64.
            cmbUnitFamily.EditValue = (long)MapSettings.ScaleBar.UnitFamily;
            cmbLocation.EditValue = (long)MapSettings.ScaleBar.Location;
            spinXOffset.EditValue = MapSettings.ScaleBar.XOffset;
            spinYOffset.EditValue = MapSettings.ScaleBar.YOffset;
            spinThickness.EditValue = MapSettings.ScaleBar.Thickness;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            MapSettings.ScaleBar.Visible = chckVisible.Checked;
            MapSettings.ScaleBar.Printable = chckPrintable.Checked;
            // Convert.ToInt64 returns 0 for a null EditValue, so an empty lookup saves the enum
            // member whose value is 0.
            MapSettings.ScaleBar.UnitFamily = (UnitSystemEx)Convert.ToInt64(cmbUnitFamily.EditValue);
            MapSettings.ScaleBar.Location = (AdornmentLocationEx)Convert.ToInt64(cmbLocation.EditValue);
            // Offsets are bounded to -1000..1000 by the spin editors, and IsFloatValue is false,
            // so the value converts to int without losing a fraction.
            MapSettings.ScaleBar.XOffset = Convert.ToInt32(spinXOffset.EditValue);
            MapSettings.ScaleBar.YOffset = Convert.ToInt32(spinYOffset.EditValue);
            // Thickness is bounded by its spin editor to 1..50.
            MapSettings.ScaleBar.Thickness = Convert.ToInt32(spinThickness.EditValue);
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Defaults go into the controls only; MapSettings keeps its old values until
            // SaveSettingsCore runs.
            chckVisible.Checked = false;
            chckPrintable.Checked = false;
            cmbUnitFamily.EditValue = (long)UnitSystemEx.Metric;
            cmbLocation.EditValue = (long)AdornmentLocationEx.LowerLeft;
            spinXOffset.EditValue = 0;
            spinYOffset.EditValue = 0;
            // The default thickness of 8 lies within the editor's 1..50 range.
            spinThickness.EditValue = 8;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless the designer adds container components, so Dispose skips it in that
        /// case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckVisible;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit chckPrintable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbUnitFamily;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SpinEdit spinXOffset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SpinEdit spinYOffset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SpinEdit spinThickness;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each row is a layout item with a 190-pixel caption and its editor at
        /// x=204. Properties are set between BeginInit and EndInit so each editor applies them in
        /// one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckVisible = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckPrintable = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbUnitFamily = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbLocation = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinXOffset = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinYOffset = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinThickness = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnitFamily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinThickness.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chckVisible
            // 
            this.chckVisible.Location = new System.Drawing.Point(12, 2);
            this.chckVisible.Name = "chckVisible";
            this.chckVisible.Properties.Caption = "Wyświetlaj pasek skali";
            this.chckVisible.Size = new System.Drawing.Size(716, 19);
            this.chckVisible.StyleController = this.layoutControl;
            this.chckVisible.TabIndex = 0;
            // 
            // chckPrintable
            // 
            this.chckPrintable.Location = new System.Drawing.Point(12, 25);
            this.chckPrintable.Name = "chckPrintable";
            this.chckPrintable.Properties.Caption = "Drukuj pasek skali";
            this.chckPrintable.Size = new System.Drawing.Size(716, 19);
            this.chckPrintable.StyleController = this.layoutControl;
            this.chckPrintable.TabIndex = 1;
            // 
            // cmbUnitFamily
            // 
            this.cmbUnitFamily.Location = new System.Drawing.Point(204, 48);
            this.cmbUnitFamily.Name = "cmbUnitFamily";
            this.cmbUnitFamily.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUnitFamily.Properties.DisplayMember = "Name";
            this.cmbUnitFamily.Properties.NullText = "[wybierz wartość]";
            this.cmbUnitFamily.Properties.ShowFooter = false;
            this.cmbUnitFamily.Properties.ShowHeader = false;
            this.cmbUnitFamily.Properties.ValueMember = "Value";
            this.cmbUnitFamily.Size = new System.Drawing.Size(524, 20);
            this.cmbUnitFamily.StyleController = this.layoutControl;
            this.cmbUnitFamily.TabIndex = 2;
            // 
            // cmbLocation
            // 
            this.cmbLocation.Location = new System.Drawing.Point(204, 72);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLocation.Properties.DisplayMember = "Name";
            this.cmbLocation.Properties.NullText = "[wybierz wartość]";
            this.cmbLocation.Properties.ShowFooter = false;
            this.cmbLocation.Properties.ShowHeader = false;
            this.cmbLocation.Properties.ValueMember = "Value";
            this.cmbLocation.Size = new System.Drawing.Size(524, 20);
            this.cmbLocation.StyleController = this.layoutControl;
            this.cmbLocation.TabIndex = 3;
            // 
            // spinXOffset
            // 
            this.spinXOffset.Location = new System.Drawing.Point(204, 96);
            this.spinXOffset.Name = "spinXOffset";
            this.spinXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinXOffset.Properties.IsFloatValue = false;
            this.spinXOffset.Properties.Mask.EditMask = "N00";
            this.spinXOffset.Properties.MaxValue = new decimal(1000);
            this.spinXOffset.Properties.MinValue = new decimal(-1000);
            this.spinXOffset.Size = new System.Drawing.Size(524, 20);
            this.spinXOffset.StyleController = this.layoutControl;
            this.spinXOffset.TabIndex = 4;
            // 
            // spinYOffset
            // 
            this.spinYOffset.Location = new System.Drawing.Point(204, 120);
            this.spinYOffset.Name = "spinYOffset";
            this.spinYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinYOffset.Properties.IsFloatValue = false;
            this.spinYOffset.Properties.Mask.EditMask = "N00";
            this.spinYOffset.Properties.MaxValue = new decimal(1000);
            this.spinYOffset.Properties.MinValue = new decimal(-1000);
            this.spinYOffset.Size = new System.Drawing.Size(524, 20);
            this.spinYOffset.StyleController = this.layoutControl;
            this.spinYOffset.TabIndex = 5;
            // 
            // spinThickness
            // 
            this.spinThickness.Location = new System.Drawing.Point(204, 144);
            this.spinThickness.Name = "spinThickness";
            this.spinThickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinThickness.Properties.IsFloatValue = false;
            this.spinThickness.Properties.Mask.EditMask = "N00";
            this.spinThickness.Properties.MaxValue = new decimal(50);
            this.spinThickness.Properties.MinValue = new decimal(1);
            this.spinThickness.Size = new System.Drawing.Size(524, 20);
            this.spinThickness.StyleController = this.layoutControl;
            this.spinThickness.TabIndex = 6;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckVisible);
            this.layoutControl.Controls.Add(this.chckPrintable);
            this.layoutControl.Controls.Add(this.cmbUnitFamily);
            this.layoutControl.Controls.Add(this.cmbLocation);
            this.layoutControl.Controls.Add(this.spinXOffset);
            this.layoutControl.Controls.Add(this.spinYOffset);
            this.layoutControl.Controls.Add(this.spinThickness);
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
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chckVisible;
            this.layoutControlItem1.CustomizationFormText = "Wyświetlaj pasek skali";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem1.Text = "Wyświetlaj pasek skali";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckPrintable;
            this.layoutControlItem2.CustomizationFormText = "Drukuj pasek skali";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem2.Text = "Drukuj pasek skali";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbUnitFamily;
            this.layoutControlItem3.CustomizationFormText = "System jednostek";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "System jednostek";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbLocation;
            this.layoutControlItem4.CustomizationFormText = "Położenie";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Położenie";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinXOffset;
            this.layoutControlItem5.CustomizationFormText = "Przesunięcie w poziomie (piksele)";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem5.Text = "Przesunięcie w poziomie (piksele)";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinYOffset;
            this.layoutControlItem6.CustomizationFormText = "Przesunięcie w pionie (piksele)";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem6.Text = "Przesunięcie w pionie (piksele)";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinThickness;
            this.layoutControlItem7.CustomizationFormText = "Grubość paska (piksele)";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 142);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem7.Text = "Grubość paska (piksele)";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapScaleBarSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapScaleBarSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnitFamily.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
