/*
 * Edits the map's appearance in MapConfig: the background colour and three drawing-quality
 * choices. The quality lookups get enum lists in InitializeCore. LoadSettingsCore writes the
 * current values into the lookups as long numbers, and SaveSettingsCore converts the lookups'
 * values back to the enum types. RestoreDefaultsCore resets only the controls, to a transparent
 * background and the Default members.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień wyglądu mapy (tło i jakość rysowania).
    /// </summary>
    [ToolboxItem(false)]
    public class MapAppearanceSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapAppearanceSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapAppearanceSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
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

            // Each lookup shows one enum's members through DisplayMember Name and holds
            // ValueMember Value as its edit value.
            cmbDrawingQuality.Properties.DataSource = EnumWrapper<DrawingQualityEx>.GetListByEnum();
            cmbCompositingQuality.Properties.DataSource = EnumWrapper<CompositingQuality>.GetListByEnum();
            cmbSmoothingMode.Properties.DataSource = EnumWrapper<SmoothingMode>.GetListByEnum();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The colour copies straight across, and SaveSettingsCore reads it back the same way.
            colorBackground.Color = MapSettings.Appearance.BackgroundColor;
            // DrawingQualityEx names the members of the map's drawing quality under the same values.
            cmbDrawingQuality.EditValue = (long)MapSettings.Appearance.DrawingQuality;
            // Written as long, the same form used for drawing quality above, so all three lookups
            // hold numbers of one type.
            cmbCompositingQuality.EditValue = (long)MapSettings.Appearance.CompositingQuality;
            cmbSmoothingMode.EditValue = (long)MapSettings.Appearance.SmoothingMode;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            MapSettings.Appearance.BackgroundColor = colorBackground.Color;
            // The long from the lookup is cast directly to ThinkGeo's DrawingQuality, with no
            // mapping table between the two enums.
            MapSettings.Appearance.DrawingQuality = (ThinkGeo.MapSuite.Core.DrawingQuality)Convert.ToInt64(cmbDrawingQuality.EditValue);
            // With nothing chosen, EditValue is null and Convert.ToInt64 gives 0, which is
            // CompositingQuality.Default. The same holds for SmoothingMode below.
            MapSettings.Appearance.CompositingQuality = (CompositingQuality)Convert.ToInt64(cmbCompositingQuality.EditValue);
            MapSettings.Appearance.SmoothingMode = (SmoothingMode)Convert.ToInt64(cmbSmoothingMode.EditValue);
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Transparent is the default background. All four changes stay in the controls until
            // SaveSettingsCore copies them into MapSettings.
            colorBackground.Color = Color.Transparent;
            // The default drawing quality is taken as its number, like the values LoadSettingsCore
            // writes.
            cmbDrawingQuality.EditValue = (long)DrawingQualityEx.Default;
            cmbCompositingQuality.EditValue = (long)CompositingQuality.Default;
            cmbSmoothingMode.EditValue = (long)SmoothingMode.Default;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ColorEdit colorBackground;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbDrawingQuality;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbCompositingQuality;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbSmoothingMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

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
        /// Each lookup hides its header and footer and shows NullText when its value is null. All
        /// items share a 190 px label column, with the editors starting at x=204 and stacked 24 px
        /// apart from y=0 to y=72. Each lookup's Properties and the layout control are wrapped in
        /// BeginInit and EndInit, so the settings apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.colorBackground = new DevExpress.XtraEditors.ColorEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbDrawingQuality = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbCompositingQuality = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbSmoothingMode = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDrawingQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompositingQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSmoothingMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colorBackground
            // 
            this.colorBackground.Location = new System.Drawing.Point(204, 2);
            this.colorBackground.Name = "colorBackground";
            this.colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackground.Size = new System.Drawing.Size(524, 20);
            this.colorBackground.StyleController = this.layoutControl;
            this.colorBackground.TabIndex = 0;
            // 
            // cmbDrawingQuality
            // 
            this.cmbDrawingQuality.Location = new System.Drawing.Point(204, 26);
            this.cmbDrawingQuality.Name = "cmbDrawingQuality";
            this.cmbDrawingQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDrawingQuality.Properties.DisplayMember = "Name";
            this.cmbDrawingQuality.Properties.NullText = "[wybierz wartość]";
            this.cmbDrawingQuality.Properties.ShowFooter = false;
            this.cmbDrawingQuality.Properties.ShowHeader = false;
            this.cmbDrawingQuality.Properties.ValueMember = "Value";
            this.cmbDrawingQuality.Size = new System.Drawing.Size(524, 20);
            this.cmbDrawingQuality.StyleController = this.layoutControl;
            this.cmbDrawingQuality.TabIndex = 1;
            // 
            // cmbCompositingQuality
            // 
            this.cmbCompositingQuality.Location = new System.Drawing.Point(204, 50);
            this.cmbCompositingQuality.Name = "cmbCompositingQuality";
            this.cmbCompositingQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCompositingQuality.Properties.DisplayMember = "Name";
            this.cmbCompositingQuality.Properties.NullText = "[wybierz wartość]";
            this.cmbCompositingQuality.Properties.ShowFooter = false;
            this.cmbCompositingQuality.Properties.ShowHeader = false;
            this.cmbCompositingQuality.Properties.ValueMember = "Value";
            this.cmbCompositingQuality.Size = new System.Drawing.Size(524, 20);
            this.cmbCompositingQuality.StyleController = this.layoutControl;
            this.cmbCompositingQuality.TabIndex = 2;
            // 
            // cmbSmoothingMode
            // 
            this.cmbSmoothingMode.Location = new System.Drawing.Point(204, 74);
            this.cmbSmoothingMode.Name = "cmbSmoothingMode";
            this.cmbSmoothingMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSmoothingMode.Properties.DisplayMember = "Name";
            this.cmbSmoothingMode.Properties.NullText = "[wybierz wartość]";
            this.cmbSmoothingMode.Properties.ShowFooter = false;
            this.cmbSmoothingMode.Properties.ShowHeader = false;
            this.cmbSmoothingMode.Properties.ValueMember = "Value";
            this.cmbSmoothingMode.Size = new System.Drawing.Size(524, 20);
            this.cmbSmoothingMode.StyleController = this.layoutControl;
            this.cmbSmoothingMode.TabIndex = 3;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.colorBackground);
            this.layoutControl.Controls.Add(this.cmbDrawingQuality);
            this.layoutControl.Controls.Add(this.cmbCompositingQuality);
            this.layoutControl.Controls.Add(this.cmbSmoothingMode);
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
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.colorBackground;
            this.layoutControlItem1.CustomizationFormText = "Kolor tła mapy";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Kolor tła mapy";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbDrawingQuality;
            this.layoutControlItem2.CustomizationFormText = "Jakość rysowania";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Jakość rysowania";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbCompositingQuality;
            this.layoutControlItem3.CustomizationFormText = "Jakość składania obrazu";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Jakość składania obrazu";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbSmoothingMode;
            this.layoutControlItem4.CustomizationFormText = "Wygładzanie krawędzi";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Wygładzanie krawędzi";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapAppearanceSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapAppearanceSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbDrawingQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompositingQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSmoothingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
