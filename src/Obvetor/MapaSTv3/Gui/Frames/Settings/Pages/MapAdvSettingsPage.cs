/*
 * Shows three map options kept in MapConfig: address lookup on the server, the layer quick-access
 * buttons switch, and the list of layer names for those buttons. LoadSettingsCore copies
 * MapSettings into the controls, and SaveSettingsCore copies the controls back.
 * RestoreDefaultsCore only resets the controls, so the defaults reach MapSettings only when
 * SaveSettingsCore runs afterwards. Each override calls its base first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona zaawansowanych ustawień mapy (usługi serwera Obvetor).
    /// </summary>
    [ToolboxItem(false)]
    public class MapAdvSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapAdvSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapAdvSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            InitializeComponent();
        }

        #endregion

        #region Metody (protected)

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            chckUseObvetorServer.Checked = MapSettings.Coords.UseObvetorServer;
            chckShowObvetorWmsLayersQuickAccess.Checked = MapSettings.Gui.ShowObvetorWmsLayersQuickAccess;
            // The button list is one string of layer names separated by semicolons, as the default
            // and the caption show.
            edtShowObvetorWmsLayersButtons.EditValue = MapSettings.Gui.ShowObvetorWmsLayersButtons;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            MapSettings.Coords.UseObvetorServer = chckUseObvetorServer.Checked;
            MapSettings.Gui.ShowObvetorWmsLayersQuickAccess = chckShowObvetorWmsLayersQuickAccess.Checked;
            // Saved from the editor's Text, the string as typed.
            MapSettings.Gui.ShowObvetorWmsLayersButtons = edtShowObvetorWmsLayersButtons.Text;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // The defaults turn both switches on.
            chckUseObvetorServer.Checked = true;
            chckShowObvetorWmsLayersQuickAccess.Checked = true;
            // The default is two layer names joined by a semicolon.
            edtShowObvetorWmsLayersButtons.EditValue = "Rejony_operacyjne;Hydranty";
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckUseObvetorServer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit chckShowObvetorWmsLayersQuickAccess;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit edtShowObvetorWmsLayersButtons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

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
        /// Items 1 and 2 hide their labels because the check boxes carry their own captions. Item 3
        /// keeps a 190 px label before its text box, which starts at x=204. BeginInit and EndInit,
        /// with layout suspended, hold back layout until every item is placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckUseObvetorServer = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckShowObvetorWmsLayersQuickAccess = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edtShowObvetorWmsLayersButtons = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // chckUseObvetorServer
            // 
            this.chckUseObvetorServer.Location = new System.Drawing.Point(12, 2);
            this.chckUseObvetorServer.Name = "chckUseObvetorServer";
            this.chckUseObvetorServer.Properties.Caption = "Wyszukuj adresy na serwerze Obvetor";
            this.chckUseObvetorServer.Size = new System.Drawing.Size(716, 19);
            this.chckUseObvetorServer.StyleController = this.layoutControl;
            this.chckUseObvetorServer.TabIndex = 0;
            // 
            // chckShowObvetorWmsLayersQuickAccess
            // 
            this.chckShowObvetorWmsLayersQuickAccess.Location = new System.Drawing.Point(12, 50);
            this.chckShowObvetorWmsLayersQuickAccess.Name = "chckShowObvetorWmsLayersQuickAccess";
            this.chckShowObvetorWmsLayersQuickAccess.Properties.Caption = "Wyświetlaj przyciski szybkiego dostępu do warstw";
            this.chckShowObvetorWmsLayersQuickAccess.Size = new System.Drawing.Size(716, 19);
            this.chckShowObvetorWmsLayersQuickAccess.StyleController = this.layoutControl;
            this.chckShowObvetorWmsLayersQuickAccess.TabIndex = 1;
            // 
            // edtShowObvetorWmsLayersButtons
            // 
            this.edtShowObvetorWmsLayersButtons.Location = new System.Drawing.Point(204, 73);
            this.edtShowObvetorWmsLayersButtons.Name = "edtShowObvetorWmsLayersButtons";
            this.edtShowObvetorWmsLayersButtons.Size = new System.Drawing.Size(524, 20);
            this.edtShowObvetorWmsLayersButtons.StyleController = this.layoutControl;
            this.edtShowObvetorWmsLayersButtons.TabIndex = 2;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckUseObvetorServer);
            this.layoutControl.Controls.Add(this.chckShowObvetorWmsLayersQuickAccess);
            this.layoutControl.Controls.Add(this.edtShowObvetorWmsLayersButtons);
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
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Warstwy WMS serwera Obvetor";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Warstwy WMS serwera Obvetor";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chckUseObvetorServer;
            this.layoutControlItem1.CustomizationFormText = "Wyszukuj adresy na serwerze Obvetor";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem1.Text = "Wyszukuj adresy na serwerze Obvetor";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckShowObvetorWmsLayersQuickAccess;
            this.layoutControlItem2.CustomizationFormText = "Wyświetlaj przyciski szybkiego dostępu do warstw";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem2.Text = "Wyświetlaj przyciski szybkiego dostępu do warstw";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.edtShowObvetorWmsLayersButtons;
            this.layoutControlItem3.CustomizationFormText = "Warstwy przycisków (oddzielone średnikiem)";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Warstwy przycisków (oddzielone średnikiem)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapAdvSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapAdvSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
