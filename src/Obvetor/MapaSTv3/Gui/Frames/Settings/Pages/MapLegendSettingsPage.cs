/*
 * Edits the map legend: whether it is shown, whether it is printed, its anchor location, its pixel
 * offsets, and three style lookups (background area style, title text style and item text style).
 * InitializeCore fills the lookups' data sources, using the AdornmentLocationEx values for the
 * location and the visible area and text styles from the global config for the styles.
 * LoadSettingsCore then sets each EditValue, which the lookup matches against its ValueMember
 * ("Value" for location, "Id" for styles). SaveSettingsCore converts the editor values back to
 * MapSettings.Legend, and RestoreDefaultsCore sets only the editors. Each override calls its base
 * method first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień legendy mapy.
    /// </summary>
    [ToolboxItem(false)]
    public class MapLegendSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapLegendSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapLegendSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // The lookups and spin edits exist only after this call, and InitializeCore and
            // LoadSettingsCore both depend on them.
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
            // The data sources are set here, separately from Load, so that each stored value set
            // in Load is resolved against a list that is already in place.
            base.InitializeCore();

            // The location moves in and out of this lookup as a long: Load casts the enum to long
            // and Save reads it back through Convert.ToInt64.
            cmbLocation.Properties.DataSource = EnumWrapper<AdornmentLocationEx>.GetListByEnum();

            // Only visible styles are offered, so a stored style id that is not among them matches
            // no item in the lookup.
            cmbBackgroundStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetVisibleStyles();
            cmbTitleTextStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.GetVisibleStyles();
            cmbItemTextStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.GetVisibleStyles();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            chckVisible.Checked = MapSettings.Legend.Visible;
            chckPrintable.Checked = MapSettings.Legend.Printable;
            cmbLocation.EditValue = (long)MapSettings.Legend.Location;
            // The spin edits accept whole numbers from -1000 to 1000, so a stored offset outside
            // that range is outside what the editor allows.
            spinXOffset.EditValue = MapSettings.Legend.XOffset;
            spinYOffset.EditValue = MapSettings.Legend.YOffset;

            cmbBackgroundStyle.EditValue = MapSettings.Legend.BackgroundStyleId;
            cmbTitleTextStyle.EditValue = MapSettings.Legend.TitleTextStyleId;
            cmbItemTextStyle.EditValue = MapSettings.Legend.ItemTextStyleId;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            MapSettings.Legend.Visible = chckVisible.Checked;
            MapSettings.Legend.Printable = chckPrintable.Checked;
            // Convert.ToInt64 returns 0 for a null EditValue, so saving with no location chosen
            // stores the enum value whose number is 0.
            MapSettings.Legend.Location = (AdornmentLocationEx)Convert.ToInt64(cmbLocation.EditValue);
            // Convert.ToInt32 accepts whatever numeric type the spin edit holds and turns it into
            // the int the config stores.
            MapSettings.Legend.XOffset = Convert.ToInt32(spinXOffset.EditValue);
            MapSettings.Legend.YOffset = Convert.ToInt32(spinYOffset.EditValue);

            // An empty style lookup keeps the style that is set.
            if (cmbBackgroundStyle.EditValue is Guid) MapSettings.Legend.BackgroundStyleId = (Guid)cmbBackgroundStyle.EditValue;
            if (cmbTitleTextStyle.EditValue is Guid) MapSettings.Legend.TitleTextStyleId = (Guid)cmbTitleTextStyle.EditValue;
            if (cmbItemTextStyle.EditValue is Guid) MapSettings.Legend.ItemTextStyleId = (Guid)cmbItemTextStyle.EditValue;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            chckVisible.Checked = false;
            chckPrintable.Checked = false;
            // Defaults: the legend is hidden and not printed, is anchored at the lower left, and
            // is offset by -10 px horizontally and -6 px vertically.
            cmbLocation.EditValue = (long)AdornmentLocationEx.LowerLeft;
            spinXOffset.EditValue = -10;
            spinYOffset.EditValue = -6;

            // The default style ids come from the global style config, so they follow whatever
            // styles that config defines as defaults.
            cmbBackgroundStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.DefaultStyle.Id;
            cmbTitleTextStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.Id;
            cmbItemTextStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.Id;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// This container is never assigned in InitializeComponent, so Dispose finds it null and
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckVisible;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit chckPrintable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit spinXOffset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SpinEdit spinYOffset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbBackgroundStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbTitleTextStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbItemTextStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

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
        /// Properties of the spin and lookup editors are set between BeginInit and EndInit, so
        /// values such as the -1000 to 1000 range are applied together. The items stack by their Y
        /// position, with the "Style" group at 118 below the offset rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckVisible = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckPrintable = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbLocation = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinXOffset = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinYOffset = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbBackgroundStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbTitleTextStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbItemTextStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBackgroundStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTitleTextStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTextStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chckVisible
            // 
            this.chckVisible.Location = new System.Drawing.Point(12, 2);
            this.chckVisible.Name = "chckVisible";
            this.chckVisible.Properties.Caption = "Wyświetlaj legendę";
            this.chckVisible.Size = new System.Drawing.Size(716, 19);
            this.chckVisible.StyleController = this.layoutControl;
            this.chckVisible.TabIndex = 0;
            // 
            // chckPrintable
            // 
            this.chckPrintable.Location = new System.Drawing.Point(12, 25);
            this.chckPrintable.Name = "chckPrintable";
            this.chckPrintable.Properties.Caption = "Drukuj legendę";
            this.chckPrintable.Size = new System.Drawing.Size(716, 19);
            this.chckPrintable.StyleController = this.layoutControl;
            this.chckPrintable.TabIndex = 1;
            // 
            // cmbLocation
            // 
            this.cmbLocation.Location = new System.Drawing.Point(204, 48);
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
            this.cmbLocation.TabIndex = 2;
            // 
            // spinXOffset
            // 
            this.spinXOffset.Location = new System.Drawing.Point(204, 72);
            this.spinXOffset.Name = "spinXOffset";
            this.spinXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinXOffset.Properties.IsFloatValue = false;
            this.spinXOffset.Properties.Mask.EditMask = "N00";
            this.spinXOffset.Properties.MaxValue = new decimal(1000);
            this.spinXOffset.Properties.MinValue = new decimal(-1000);
            this.spinXOffset.Size = new System.Drawing.Size(524, 20);
            this.spinXOffset.StyleController = this.layoutControl;
            this.spinXOffset.TabIndex = 3;
            // 
            // spinYOffset
            // 
            this.spinYOffset.Location = new System.Drawing.Point(204, 96);
            this.spinYOffset.Name = "spinYOffset";
            this.spinYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinYOffset.Properties.IsFloatValue = false;
            this.spinYOffset.Properties.Mask.EditMask = "N00";
            this.spinYOffset.Properties.MaxValue = new decimal(1000);
            this.spinYOffset.Properties.MinValue = new decimal(-1000);
            this.spinYOffset.Size = new System.Drawing.Size(524, 20);
            this.spinYOffset.StyleController = this.layoutControl;
            this.spinYOffset.TabIndex = 4;
            // 
            // cmbBackgroundStyle
            // 
            this.cmbBackgroundStyle.Location = new System.Drawing.Point(204, 145);
            this.cmbBackgroundStyle.Name = "cmbBackgroundStyle";
            this.cmbBackgroundStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBackgroundStyle.Properties.DisplayMember = "Name";
            this.cmbBackgroundStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbBackgroundStyle.Properties.ShowFooter = false;
            this.cmbBackgroundStyle.Properties.ShowHeader = false;
            this.cmbBackgroundStyle.Properties.ValueMember = "Id";
            this.cmbBackgroundStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbBackgroundStyle.StyleController = this.layoutControl;
            this.cmbBackgroundStyle.TabIndex = 5;
            // 
            // cmbTitleTextStyle
            // 
            this.cmbTitleTextStyle.Location = new System.Drawing.Point(204, 169);
            this.cmbTitleTextStyle.Name = "cmbTitleTextStyle";
            this.cmbTitleTextStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTitleTextStyle.Properties.DisplayMember = "Name";
            this.cmbTitleTextStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbTitleTextStyle.Properties.ShowFooter = false;
            this.cmbTitleTextStyle.Properties.ShowHeader = false;
            this.cmbTitleTextStyle.Properties.ValueMember = "Id";
            this.cmbTitleTextStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbTitleTextStyle.StyleController = this.layoutControl;
            this.cmbTitleTextStyle.TabIndex = 6;
            // 
            // cmbItemTextStyle
            // 
            this.cmbItemTextStyle.Location = new System.Drawing.Point(204, 193);
            this.cmbItemTextStyle.Name = "cmbItemTextStyle";
            this.cmbItemTextStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbItemTextStyle.Properties.DisplayMember = "Name";
            this.cmbItemTextStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbItemTextStyle.Properties.ShowFooter = false;
            this.cmbItemTextStyle.Properties.ShowHeader = false;
            this.cmbItemTextStyle.Properties.ValueMember = "Id";
            this.cmbItemTextStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbItemTextStyle.StyleController = this.layoutControl;
            this.cmbItemTextStyle.TabIndex = 7;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckVisible);
            this.layoutControl.Controls.Add(this.chckPrintable);
            this.layoutControl.Controls.Add(this.cmbLocation);
            this.layoutControl.Controls.Add(this.spinXOffset);
            this.layoutControl.Controls.Add(this.spinYOffset);
            this.layoutControl.Controls.Add(this.cmbBackgroundStyle);
            this.layoutControl.Controls.Add(this.cmbTitleTextStyle);
            this.layoutControl.Controls.Add(this.cmbItemTextStyle);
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
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Style";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 118);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Style";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chckVisible;
            this.layoutControlItem1.CustomizationFormText = "Wyświetlaj legendę";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem1.Text = "Wyświetlaj legendę";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckPrintable;
            this.layoutControlItem2.CustomizationFormText = "Drukuj legendę";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem2.Text = "Drukuj legendę";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbLocation;
            this.layoutControlItem3.CustomizationFormText = "Położenie";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Położenie";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.spinXOffset;
            this.layoutControlItem4.CustomizationFormText = "Przesunięcie w poziomie (piksele)";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Przesunięcie w poziomie (piksele)";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinYOffset;
            this.layoutControlItem5.CustomizationFormText = "Przesunięcie w pionie (piksele)";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem5.Text = "Przesunięcie w pionie (piksele)";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbBackgroundStyle;
            this.layoutControlItem6.CustomizationFormText = "Styl tła";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem6.Text = "Styl tła";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmbTitleTextStyle;
            this.layoutControlItem7.CustomizationFormText = "Styl tytułu";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 167);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem7.Text = "Styl tytułu";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmbItemTextStyle;
            this.layoutControlItem8.CustomizationFormText = "Styl pozycji";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 191);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem8.Text = "Styl pozycji";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapLegendSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapLegendSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBackgroundStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTitleTextStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTextStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
