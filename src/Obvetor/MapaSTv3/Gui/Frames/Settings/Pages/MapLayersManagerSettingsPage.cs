/*
 * Shows five check boxes bound to flags in MapSettings.Gui: one that inverts the order of the
 * layer list, and four that choose whether a layer settings form opens after a file, SWD, WMS or
 * database layer is added. LoadSettingsCore copies the config flags into the boxes and
 * SaveSettingsCore copies the boxes back. RestoreDefaultsCore sets only the boxes and never writes
 * to MapSettings, so its defaults reach the config only through a later save. Each override calls
 * its base method first. InitializeComponent places the invert box at the top and the other four
 * inside a titled group.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień menedżera warstw mapy.
    /// </summary>
    [ToolboxItem(false)]
    public class MapLayersManagerSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapLayersManagerSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapLayersManagerSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // Every chck field is created here, so each override below works only after
            // construction has finished; the parameterless constructor passes null, and the
            // overrides dereference MapSettings.Gui without a null check.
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
            // The base part runs before this page's own fields are handled, in Load, Save and
            // Restore alike.
            base.LoadSettingsCore();

            // Load, Save and Restore handle the same five flags, so adding a flag means touching
            // all three plus the designer fields.
            chckInvertLayersOrder.Checked = MapSettings.Gui.InvertLayersOrder;
            chckShowFormOnFileLayerAdding.Checked = MapSettings.Gui.ShowFormOnFileLayerAdding;
            chckShowFormOnSwdLayerAdding.Checked = MapSettings.Gui.ShowFormOnSwdLayerAdding;
            chckShowFormOnWmsLayerAdding.Checked = MapSettings.Gui.ShowFormOnWmsLayerAdding;
            chckShowFormOnDbLayerAdding.Checked = MapSettings.Gui.ShowFormOnDbLayerAdding;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // The values are copied as the boxes stand, with no validation, because every
            // combination of the five flags is accepted.
            MapSettings.Gui.InvertLayersOrder = chckInvertLayersOrder.Checked;
            MapSettings.Gui.ShowFormOnFileLayerAdding = chckShowFormOnFileLayerAdding.Checked;
            MapSettings.Gui.ShowFormOnSwdLayerAdding = chckShowFormOnSwdLayerAdding.Checked;
            MapSettings.Gui.ShowFormOnWmsLayerAdding = chckShowFormOnWmsLayerAdding.Checked;
            MapSettings.Gui.ShowFormOnDbLayerAdding = chckShowFormOnDbLayerAdding.Checked;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Defaults: the list order is not inverted and no form opens for file layers, while
            // SWD, WMS and database layers do open the form.
            chckInvertLayersOrder.Checked = false;
            chckShowFormOnFileLayerAdding.Checked = false;
            chckShowFormOnSwdLayerAdding.Checked = true;
            chckShowFormOnWmsLayerAdding.Checked = true;
            chckShowFormOnDbLayerAdding.Checked = true;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckInvertLayersOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit chckShowFormOnFileLayerAdding;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit chckShowFormOnSwdLayerAdding;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit chckShowFormOnWmsLayerAdding;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit chckShowFormOnDbLayerAdding;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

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
        /// The BeginInit and SuspendLayout calls at the start pair with the EndInit and
        /// ResumeLayout calls at the end, so the layout is computed once after every item is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckInvertLayersOrder = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckShowFormOnFileLayerAdding = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckShowFormOnSwdLayerAdding = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckShowFormOnWmsLayerAdding = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckShowFormOnDbLayerAdding = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // chckInvertLayersOrder
            // 
            this.chckInvertLayersOrder.Location = new System.Drawing.Point(12, 2);
            this.chckInvertLayersOrder.Name = "chckInvertLayersOrder";
            this.chckInvertLayersOrder.Properties.Caption = "Odwróć kolejność warstw na liście";
            this.chckInvertLayersOrder.Size = new System.Drawing.Size(716, 19);
            this.chckInvertLayersOrder.StyleController = this.layoutControl;
            this.chckInvertLayersOrder.TabIndex = 0;
            // 
            // chckShowFormOnFileLayerAdding
            // 
            this.chckShowFormOnFileLayerAdding.Location = new System.Drawing.Point(12, 50);
            this.chckShowFormOnFileLayerAdding.Name = "chckShowFormOnFileLayerAdding";
            this.chckShowFormOnFileLayerAdding.Properties.Caption = "Pokazuj po dodaniu warstwy z pliku";
            this.chckShowFormOnFileLayerAdding.Size = new System.Drawing.Size(716, 19);
            this.chckShowFormOnFileLayerAdding.StyleController = this.layoutControl;
            this.chckShowFormOnFileLayerAdding.TabIndex = 1;
            // 
            // chckShowFormOnSwdLayerAdding
            // 
            this.chckShowFormOnSwdLayerAdding.Location = new System.Drawing.Point(12, 73);
            this.chckShowFormOnSwdLayerAdding.Name = "chckShowFormOnSwdLayerAdding";
            this.chckShowFormOnSwdLayerAdding.Properties.Caption = "Pokazuj po dodaniu warstwy SWD";
            this.chckShowFormOnSwdLayerAdding.Size = new System.Drawing.Size(716, 19);
            this.chckShowFormOnSwdLayerAdding.StyleController = this.layoutControl;
            this.chckShowFormOnSwdLayerAdding.TabIndex = 2;
            // 
            // chckShowFormOnWmsLayerAdding
            // 
            this.chckShowFormOnWmsLayerAdding.Location = new System.Drawing.Point(12, 96);
            this.chckShowFormOnWmsLayerAdding.Name = "chckShowFormOnWmsLayerAdding";
            this.chckShowFormOnWmsLayerAdding.Properties.Caption = "Pokazuj po dodaniu warstwy WMS";
            this.chckShowFormOnWmsLayerAdding.Size = new System.Drawing.Size(716, 19);
            this.chckShowFormOnWmsLayerAdding.StyleController = this.layoutControl;
            this.chckShowFormOnWmsLayerAdding.TabIndex = 3;
            // 
            // chckShowFormOnDbLayerAdding
            // 
            this.chckShowFormOnDbLayerAdding.Location = new System.Drawing.Point(12, 119);
            this.chckShowFormOnDbLayerAdding.Name = "chckShowFormOnDbLayerAdding";
            this.chckShowFormOnDbLayerAdding.Properties.Caption = "Pokazuj po dodaniu warstwy z bazy danych";
            this.chckShowFormOnDbLayerAdding.Size = new System.Drawing.Size(716, 19);
            this.chckShowFormOnDbLayerAdding.StyleController = this.layoutControl;
            this.chckShowFormOnDbLayerAdding.TabIndex = 4;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckInvertLayersOrder);
            this.layoutControl.Controls.Add(this.chckShowFormOnFileLayerAdding);
            this.layoutControl.Controls.Add(this.chckShowFormOnSwdLayerAdding);
            this.layoutControl.Controls.Add(this.chckShowFormOnWmsLayerAdding);
            this.layoutControl.Controls.Add(this.chckShowFormOnDbLayerAdding);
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
            this.layoutControlGroup2.CustomizationFormText = "Okno ustawień warstwy po jej dodaniu";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Okno ustawień warstwy po jej dodaniu";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chckInvertLayersOrder;
            this.layoutControlItem1.CustomizationFormText = "Odwróć kolejność warstw na liście";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem1.Text = "Odwróć kolejność warstw na liście";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckShowFormOnFileLayerAdding;
            this.layoutControlItem2.CustomizationFormText = "Pokazuj po dodaniu warstwy z pliku";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem2.Text = "Pokazuj po dodaniu warstwy z pliku";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chckShowFormOnSwdLayerAdding;
            this.layoutControlItem3.CustomizationFormText = "Pokazuj po dodaniu warstwy SWD";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem3.Text = "Pokazuj po dodaniu warstwy SWD";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chckShowFormOnWmsLayerAdding;
            this.layoutControlItem4.CustomizationFormText = "Pokazuj po dodaniu warstwy WMS";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem4.Text = "Pokazuj po dodaniu warstwy WMS";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.chckShowFormOnDbLayerAdding;
            this.layoutControlItem5.CustomizationFormText = "Pokazuj po dodaniu warstwy z bazy danych";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem5.Text = "Pokazuj po dodaniu warstwy z bazy danych";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // MapLayersManagerSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapLayersManagerSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
