/*
 * Lets the user edit MapSettings.Gui: the interface mode, picked from a lookup bound to the
 * GuiMode enum, plus two check boxes for FullScreenEnabled and ShowQAT. InitializeCore binds the
 * lookup, LoadSettingsCore copies the settings into the controls, SaveSettingsCore writes them
 * back, and RestoreDefaultsCore resets only the controls. The mode passes through the lookup as a
 * long, cast on load and read back with Convert.ToInt64 on save. Each override calls its base
 * version first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień interfejsu użytkownika mapy.
    /// </summary>
    [ToolboxItem(false)]
    public class MapGuiSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapGuiSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapGuiSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // Creates the controls and the layout. The overrides below use these fields, so they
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

            // The designer sets the lookup to show the Name member of each item and to return its
            // Value member as EditValue.
            cmbMode.Properties.DataSource = EnumWrapper<GuiMode>.GetListByEnum();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The mode is widened to long here and turned back into GuiMode in SaveSettingsCore.
            // The two flags are copied directly.
            cmbMode.EditValue = (long)MapSettings.Gui.Mode;
            chckFullScreenEnabled.Checked = MapSettings.Gui.FullScreenEnabled;
            chckShowQAT.Checked = MapSettings.Gui.ShowQAT;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // A null EditValue becomes 0 through Convert.ToInt64, so the GuiMode value 0 is saved.
            MapSettings.Gui.Mode = (GuiMode)Convert.ToInt64(cmbMode.EditValue);
            MapSettings.Gui.FullScreenEnabled = chckFullScreenEnabled.Checked;
            MapSettings.Gui.ShowQAT = chckShowQAT.Checked;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            // Only the controls are reset; MapSettings changes only when SaveSettingsCore runs.
            base.RestoreDefaultsCore();

            // Defaults: Simple mode, full screen off and ShowQAT on.
            cmbMode.EditValue = (long)GuiMode.Simple;
            chckFullScreenEnabled.Checked = false;
            chckShowQAT.Checked = true;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit chckFullScreenEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit chckShowQAT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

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
        /// Stacks the mode lookup and the two check boxes in one borderless group. The check-box
        /// layout items hide their labels, with zero text size and spacing, because each check box
        /// shows its own caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbMode = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckFullScreenEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckShowQAT = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMode
            // 
            this.cmbMode.Location = new System.Drawing.Point(204, 2);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMode.Properties.DisplayMember = "Name";
            this.cmbMode.Properties.NullText = "[wybierz wartość]";
            this.cmbMode.Properties.ShowFooter = false;
            this.cmbMode.Properties.ShowHeader = false;
            this.cmbMode.Properties.ValueMember = "Value";
            this.cmbMode.Size = new System.Drawing.Size(524, 20);
            this.cmbMode.StyleController = this.layoutControl;
            this.cmbMode.TabIndex = 0;
            // 
            // chckFullScreenEnabled
            // 
            this.chckFullScreenEnabled.Location = new System.Drawing.Point(12, 26);
            this.chckFullScreenEnabled.Name = "chckFullScreenEnabled";
            this.chckFullScreenEnabled.Properties.Caption = "Zezwalaj na tryb pełnoekranowy";
            this.chckFullScreenEnabled.Size = new System.Drawing.Size(716, 19);
            this.chckFullScreenEnabled.StyleController = this.layoutControl;
            this.chckFullScreenEnabled.TabIndex = 1;
            // 
            // chckShowQAT
            // 
            this.chckShowQAT.Location = new System.Drawing.Point(12, 49);
            this.chckShowQAT.Name = "chckShowQAT";
            this.chckShowQAT.Properties.Caption = "Wyświetlaj pasek szybkiego dostępu";
            this.chckShowQAT.Size = new System.Drawing.Size(716, 19);
            this.chckShowQAT.StyleController = this.layoutControl;
            this.chckShowQAT.TabIndex = 2;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbMode);
            this.layoutControl.Controls.Add(this.chckFullScreenEnabled);
            this.layoutControl.Controls.Add(this.chckShowQAT);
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
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbMode;
            this.layoutControlItem1.CustomizationFormText = "Tryb interfejsu";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Tryb interfejsu";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckFullScreenEnabled;
            this.layoutControlItem2.CustomizationFormText = "Zezwalaj na tryb pełnoekranowy";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem2.Text = "Zezwalaj na tryb pełnoekranowy";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chckShowQAT;
            this.layoutControlItem3.CustomizationFormText = "Wyświetlaj pasek szybkiego dostępu";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem3.Text = "Wyświetlaj pasek szybkiego dostępu";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // MapGuiSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapGuiSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
