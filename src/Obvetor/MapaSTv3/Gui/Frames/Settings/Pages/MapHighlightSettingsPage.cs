/*
 * A settings page for how the map highlights an object: whether and how the view moves to it,
 * which point, line, area and address styles draw it, and how it blinks. InitializeCore fills the
 * lookup lists, LoadSettingsCore copies MapSettings.Highlight into the editors, and
 * SaveSettingsCore writes the editors back. RestoreDefaultsCore changes only the editors, so the
 * defaults reach MapSettings only when SaveSettingsCore runs afterwards. Each override calls its
 * base method first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień podświetlania obiektów na mapie.
    /// </summary>
    [ToolboxItem(false)]
    public class MapHighlightSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapHighlightSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapHighlightSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // The base constructor has already run when this line runs, so code that base
            // constructor runs cannot use these editors, which are still null.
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

            // Each lookup shows the wrapper's Name and stores its Value, as set in
            // InitializeComponent.
            cmbExtentFollowMode.Properties.DataSource = EnumWrapper<ExtentFollowMode>.GetListByEnum();
            cmbExtentFollowKind.Properties.DataSource = EnumWrapper<ExtentFollowKind>.GetListByEnum();

            // Only visible styles are offered, and each style lookup stores the style's Id, which
            // SaveSettingsCore expects to be a Guid.
            cmbPointStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.GetVisibleStyles();
            cmbLineStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.GetVisibleStyles();
            cmbAreaStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetVisibleStyles();
            cmbAddressStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.GetVisibleStyles();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // Enum values go into the editor as long, and SaveSettingsCore reads them back with
            // Convert.ToInt64 before casting them to the enum.
            cmbExtentFollowMode.EditValue = (long)MapSettings.Highlight.ExtentFollowMode;
            cmbExtentFollowKind.EditValue = (long)MapSettings.Highlight.ExtentFollowKind;

            cmbPointStyle.EditValue = MapSettings.Highlight.PointStyleId;
            cmbLineStyle.EditValue = MapSettings.Highlight.LineStyleId;
            cmbAreaStyle.EditValue = MapSettings.Highlight.AreaStyleId;
            cmbAddressStyle.EditValue = MapSettings.Highlight.AddressStyleId;

            // The spin editor accepts whole numbers from 0 to 100, as set in InitializeComponent.
            spinBlinkCount.EditValue = MapSettings.Highlight.BlinkCount;
            chckHideAfterBlinking.Checked = MapSettings.Highlight.HideAfterBlinking;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // Convert.ToInt64 turns a null EditValue into 0, so an empty lookup saves the enum
            // member whose value is 0.
            MapSettings.Highlight.ExtentFollowMode = (ExtentFollowMode)Convert.ToInt64(cmbExtentFollowMode.EditValue);
            MapSettings.Highlight.ExtentFollowKind = (ExtentFollowKind)Convert.ToInt64(cmbExtentFollowKind.EditValue);

            // An empty style lookup keeps the style that is set.
            if (cmbPointStyle.EditValue is Guid) MapSettings.Highlight.PointStyleId = (Guid)cmbPointStyle.EditValue;
            if (cmbLineStyle.EditValue is Guid) MapSettings.Highlight.LineStyleId = (Guid)cmbLineStyle.EditValue;
            if (cmbAreaStyle.EditValue is Guid) MapSettings.Highlight.AreaStyleId = (Guid)cmbAreaStyle.EditValue;
            if (cmbAddressStyle.EditValue is Guid) MapSettings.Highlight.AddressStyleId = (Guid)cmbAddressStyle.EditValue;

            // SpinEdit holds a decimal, and Convert.ToInt32 rounds it; with IsFloatValue off and
            // limits of 0 to 100, a value such as 10 is saved as 10.
            MapSettings.Highlight.BlinkCount = Convert.ToInt32(spinBlinkCount.EditValue);
            MapSettings.Highlight.HideAfterBlinking = chckHideAfterBlinking.Checked;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Defaults: the view always follows the object and centres on it, the styles are the
            // fixed red point, line and area styles plus the default text style, and the highlight
            // blinks 10 times and is then hidden.
            cmbExtentFollowMode.EditValue = (long)ExtentFollowMode.Always;
            cmbExtentFollowKind.EditValue = (long)ExtentFollowKind.Center;

            cmbPointStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.Circle8Red255.Id;
            cmbLineStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.Simple5Red100.Id;
            cmbAreaStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Simple2Red25.Id;
            cmbAddressStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.Id;

            spinBlinkCount.EditValue = 10;
            chckHideAfterBlinking.Checked = true;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds the components that Dispose releases; nothing in InitializeComponent adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbExtentFollowMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbExtentFollowKind;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbPointStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbLineStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbAreaStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbAddressStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.SpinEdit spinBlinkCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit chckHideAfterBlinking;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the editors out in three groups: view movement, styles and blinking. The check box
        /// carries its own caption, so its layout item hides its text. Each properties object and
        /// the layout control are wrapped in BeginInit and EndInit, and layout is suspended, so
        /// settings are applied together when EndInit and ResumeLayout run.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbExtentFollowMode = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbExtentFollowKind = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbPointStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbLineStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbAreaStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbAddressStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinBlinkCount = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckHideAfterBlinking = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExtentFollowMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExtentFollowKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPointStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAddressStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBlinkCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbExtentFollowMode
            // 
            this.cmbExtentFollowMode.Location = new System.Drawing.Point(204, 27);
            this.cmbExtentFollowMode.Name = "cmbExtentFollowMode";
            this.cmbExtentFollowMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExtentFollowMode.Properties.DisplayMember = "Name";
            this.cmbExtentFollowMode.Properties.NullText = "[wybierz wartość]";
            this.cmbExtentFollowMode.Properties.ShowFooter = false;
            this.cmbExtentFollowMode.Properties.ShowHeader = false;
            this.cmbExtentFollowMode.Properties.ValueMember = "Value";
            this.cmbExtentFollowMode.Size = new System.Drawing.Size(524, 20);
            this.cmbExtentFollowMode.StyleController = this.layoutControl;
            this.cmbExtentFollowMode.TabIndex = 0;
            // 
            // cmbExtentFollowKind
            // 
            this.cmbExtentFollowKind.Location = new System.Drawing.Point(204, 51);
            this.cmbExtentFollowKind.Name = "cmbExtentFollowKind";
            this.cmbExtentFollowKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExtentFollowKind.Properties.DisplayMember = "Name";
            this.cmbExtentFollowKind.Properties.NullText = "[wybierz wartość]";
            this.cmbExtentFollowKind.Properties.ShowFooter = false;
            this.cmbExtentFollowKind.Properties.ShowHeader = false;
            this.cmbExtentFollowKind.Properties.ValueMember = "Value";
            this.cmbExtentFollowKind.Size = new System.Drawing.Size(524, 20);
            this.cmbExtentFollowKind.StyleController = this.layoutControl;
            this.cmbExtentFollowKind.TabIndex = 1;
            // 
            // cmbPointStyle
            // 
            this.cmbPointStyle.Location = new System.Drawing.Point(204, 100);
            this.cmbPointStyle.Name = "cmbPointStyle";
            this.cmbPointStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPointStyle.Properties.DisplayMember = "Name";
            this.cmbPointStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbPointStyle.Properties.ShowFooter = false;
            this.cmbPointStyle.Properties.ShowHeader = false;
            this.cmbPointStyle.Properties.ValueMember = "Id";
            this.cmbPointStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbPointStyle.StyleController = this.layoutControl;
            this.cmbPointStyle.TabIndex = 2;
            // 
            // cmbLineStyle
            // 
            this.cmbLineStyle.Location = new System.Drawing.Point(204, 124);
            this.cmbLineStyle.Name = "cmbLineStyle";
            this.cmbLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLineStyle.Properties.DisplayMember = "Name";
            this.cmbLineStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbLineStyle.Properties.ShowFooter = false;
            this.cmbLineStyle.Properties.ShowHeader = false;
            this.cmbLineStyle.Properties.ValueMember = "Id";
            this.cmbLineStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbLineStyle.StyleController = this.layoutControl;
            this.cmbLineStyle.TabIndex = 3;
            // 
            // cmbAreaStyle
            // 
            this.cmbAreaStyle.Location = new System.Drawing.Point(204, 148);
            this.cmbAreaStyle.Name = "cmbAreaStyle";
            this.cmbAreaStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAreaStyle.Properties.DisplayMember = "Name";
            this.cmbAreaStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbAreaStyle.Properties.ShowFooter = false;
            this.cmbAreaStyle.Properties.ShowHeader = false;
            this.cmbAreaStyle.Properties.ValueMember = "Id";
            this.cmbAreaStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbAreaStyle.StyleController = this.layoutControl;
            this.cmbAreaStyle.TabIndex = 4;
            // 
            // cmbAddressStyle
            // 
            this.cmbAddressStyle.Location = new System.Drawing.Point(204, 172);
            this.cmbAddressStyle.Name = "cmbAddressStyle";
            this.cmbAddressStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAddressStyle.Properties.DisplayMember = "Name";
            this.cmbAddressStyle.Properties.NullText = "[wybierz wartość]";
            this.cmbAddressStyle.Properties.ShowFooter = false;
            this.cmbAddressStyle.Properties.ShowHeader = false;
            this.cmbAddressStyle.Properties.ValueMember = "Id";
            this.cmbAddressStyle.Size = new System.Drawing.Size(524, 20);
            this.cmbAddressStyle.StyleController = this.layoutControl;
            this.cmbAddressStyle.TabIndex = 5;
            // 
            // spinBlinkCount
            // 
            this.spinBlinkCount.Location = new System.Drawing.Point(204, 221);
            this.spinBlinkCount.Name = "spinBlinkCount";
            this.spinBlinkCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBlinkCount.Properties.IsFloatValue = false;
            this.spinBlinkCount.Properties.Mask.EditMask = "N00";
            this.spinBlinkCount.Properties.MaxValue = new decimal(100);
            this.spinBlinkCount.Properties.MinValue = new decimal(0);
            this.spinBlinkCount.Size = new System.Drawing.Size(524, 20);
            this.spinBlinkCount.StyleController = this.layoutControl;
            this.spinBlinkCount.TabIndex = 6;
            // 
            // chckHideAfterBlinking
            // 
            this.chckHideAfterBlinking.Location = new System.Drawing.Point(12, 245);
            this.chckHideAfterBlinking.Name = "chckHideAfterBlinking";
            this.chckHideAfterBlinking.Properties.Caption = "Ukryj podświetlenie po miganiu";
            this.chckHideAfterBlinking.Size = new System.Drawing.Size(716, 19);
            this.chckHideAfterBlinking.StyleController = this.layoutControl;
            this.chckHideAfterBlinking.TabIndex = 7;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbExtentFollowMode);
            this.layoutControl.Controls.Add(this.cmbExtentFollowKind);
            this.layoutControl.Controls.Add(this.cmbPointStyle);
            this.layoutControl.Controls.Add(this.cmbLineStyle);
            this.layoutControl.Controls.Add(this.cmbAreaStyle);
            this.layoutControl.Controls.Add(this.cmbAddressStyle);
            this.layoutControl.Controls.Add(this.spinBlinkCount);
            this.layoutControl.Controls.Add(this.chckHideAfterBlinking);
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
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Widok mapy";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Widok mapy";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Style";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 73);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Text = "Style";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Miganie";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 194);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Text = "Miganie";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbExtentFollowMode;
            this.layoutControlItem1.CustomizationFormText = "Przesuwaj widok do obiektu";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Przesuwaj widok do obiektu";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbExtentFollowKind;
            this.layoutControlItem2.CustomizationFormText = "Sposób przesunięcia widoku";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Sposób przesunięcia widoku";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbPointStyle;
            this.layoutControlItem3.CustomizationFormText = "Styl punktów";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Styl punktów";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbLineStyle;
            this.layoutControlItem4.CustomizationFormText = "Styl linii";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Styl linii";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmbAreaStyle;
            this.layoutControlItem5.CustomizationFormText = "Styl obszarów";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem5.Text = "Styl obszarów";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbAddressStyle;
            this.layoutControlItem6.CustomizationFormText = "Styl adresów";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem6.Text = "Styl adresów";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinBlinkCount;
            this.layoutControlItem7.CustomizationFormText = "Liczba mignięć";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 219);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem7.Text = "Liczba mignięć";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chckHideAfterBlinking;
            this.layoutControlItem8.CustomizationFormText = "Ukryj podświetlenie po miganiu";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 243);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem8.Text = "Ukryj podświetlenie po miganiu";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // MapHighlightSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapHighlightSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbExtentFollowMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExtentFollowKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPointStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAddressStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBlinkCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
