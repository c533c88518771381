/*
 * Lets the user pick the map's user-interface skin from the skins that DevExpress's SkinManager
 * knows, and moves that choice between a lookup editor and the Gui section of the given MapConfig.
 * InitializeCore fills the lookup's list, LoadSettingsCore copies the stored skin name into it,
 * and SaveSettingsCore writes a chosen name back. RestoreDefaultsCore changes only the editor, so
 * a restored default reaches the config only when the page is saved afterwards. Each override
 * calls its base first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Skins;

using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona wyboru skórki interfejsu użytkownika mapy.
    /// </summary>
    [ToolboxItem(false)]
    public class MapSkinSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapSkinSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapSkinSettingsPage(MapConfig mapSettings)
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

            // DisplayMember and ValueMember are both SkinName, so the lookup shows each skin's
            // name and its EditValue is that same name string.
            cmbSkinName.Properties.DataSource = SkinManager.Default.Skins;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // Needs a page built with a non-null MapConfig. The parameterless constructor leaves
            // MapSettings null, and this line would then throw.
            cmbSkinName.EditValue = MapSettings.Gui.SkinName;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // An empty lookup keeps the skin that is set.
            if (cmbSkinName.EditValue is string) MapSettings.Gui.SkinName = (string)cmbSkinName.EditValue;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Sets only the editor; MapSettings keeps its skin until SaveSettingsCore runs.
            cmbSkinName.EditValue = "Foggy";
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbSkinName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbSkinName = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSkinName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSkinName
            // 
            this.cmbSkinName.Location = new System.Drawing.Point(204, 2);
            this.cmbSkinName.Name = "cmbSkinName";
            this.cmbSkinName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSkinName.Properties.DisplayMember = "SkinName";
            this.cmbSkinName.Properties.NullText = "[wybierz wartość]";
            this.cmbSkinName.Properties.ShowFooter = false;
            this.cmbSkinName.Properties.ShowHeader = false;
            this.cmbSkinName.Properties.ValueMember = "SkinName";
            this.cmbSkinName.Size = new System.Drawing.Size(524, 20);
            this.cmbSkinName.StyleController = this.layoutControl;
            this.cmbSkinName.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbSkinName);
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
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbSkinName;
            this.layoutControlItem1.CustomizationFormText = "Skórka";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Skórka";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapSkinSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapSkinSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbSkinName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
