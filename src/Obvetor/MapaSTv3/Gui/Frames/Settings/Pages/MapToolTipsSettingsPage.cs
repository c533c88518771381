/*
 * Edits the ToolTips section of the given MapConfig: whether object tooltips show, whether they
 * include the layer name, and a lower and an upper scale threshold. LoadSettingsCore and
 * SaveSettingsCore copy the same four values in the same order between the config and two check
 * boxes and two spin editors, converting the scales to int on save. RestoreDefaultsCore sets only
 * the editors, so the defaults reach the config when the page is next saved. Each override calls
 * its base first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień podpowiedzi do obiektów na mapie.
    /// </summary>
    [ToolboxItem(false)]
    public class MapToolTipsSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapToolTipsSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapToolTipsSettingsPage(MapConfig mapSettings)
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

            // MapSettings must be non-null here. The parameterless constructor passes null, which
            // makes these reads throw.
            chckVisible.Checked = MapSettings.ToolTips.Visible;
            chckDisplayLayerName.Checked = MapSettings.ToolTips.DisplayLayerName;
            spinLowerScale.EditValue = MapSettings.ToolTips.LowerScale;
            spinUpperScale.EditValue = MapSettings.ToolTips.UpperScale;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            MapSettings.ToolTips.Visible = chckVisible.Checked;
            MapSettings.ToolTips.DisplayLayerName = chckDisplayLayerName.Checked;
            // Both spin editors allow whole numbers from 0 to 100,000,000, below int's maximum, so
            // Convert.ToInt32 gets a value it can hold. For example, 12,500 entered in the editor
            // is stored as 12500.
            MapSettings.ToolTips.LowerScale = Convert.ToInt32(spinLowerScale.EditValue);
            MapSettings.ToolTips.UpperScale = Convert.ToInt32(spinUpperScale.EditValue);
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Defaults: tooltips off, layer name shown, both scale thresholds 0.
            chckVisible.Checked = false;
            chckDisplayLayerName.Checked = true;
            spinLowerScale.EditValue = 0;
            spinUpperScale.EditValue = 0;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit chckVisible;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit chckDisplayLayerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SpinEdit spinLowerScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit spinUpperScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never creates it, so only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two check-box layout items hide their text because each box shows its own caption.
        /// The spin items keep a 190-pixel label column.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chckVisible = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckDisplayLayerName = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinLowerScale = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinUpperScale = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinLowerScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUpperScale.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chckVisible
            // 
            this.chckVisible.Location = new System.Drawing.Point(12, 2);
            this.chckVisible.Name = "chckVisible";
            this.chckVisible.Properties.Caption = "Wyświetlaj podpowiedzi po najechaniu kursorem na obiekt";
            this.chckVisible.Size = new System.Drawing.Size(716, 19);
            this.chckVisible.StyleController = this.layoutControl;
            this.chckVisible.TabIndex = 0;
            // 
            // chckDisplayLayerName
            // 
            this.chckDisplayLayerName.Location = new System.Drawing.Point(12, 25);
            this.chckDisplayLayerName.Name = "chckDisplayLayerName";
            this.chckDisplayLayerName.Properties.Caption = "Wyświetlaj nazwę warstwy";
            this.chckDisplayLayerName.Size = new System.Drawing.Size(716, 19);
            this.chckDisplayLayerName.StyleController = this.layoutControl;
            this.chckDisplayLayerName.TabIndex = 1;
            // 
            // spinLowerScale
            // 
            this.spinLowerScale.Location = new System.Drawing.Point(204, 48);
            this.spinLowerScale.Name = "spinLowerScale";
            this.spinLowerScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinLowerScale.Properties.IsFloatValue = false;
            this.spinLowerScale.Properties.Mask.EditMask = "N00";
            this.spinLowerScale.Properties.MaxValue = new decimal(100000000);
            this.spinLowerScale.Properties.MinValue = new decimal(0);
            this.spinLowerScale.Size = new System.Drawing.Size(524, 20);
            this.spinLowerScale.StyleController = this.layoutControl;
            this.spinLowerScale.TabIndex = 2;
            // 
            // spinUpperScale
            // 
            this.spinUpperScale.Location = new System.Drawing.Point(204, 72);
            this.spinUpperScale.Name = "spinUpperScale";
            this.spinUpperScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinUpperScale.Properties.IsFloatValue = false;
            this.spinUpperScale.Properties.Mask.EditMask = "N00";
            this.spinUpperScale.Properties.MaxValue = new decimal(100000000);
            this.spinUpperScale.Properties.MinValue = new decimal(0);
            this.spinUpperScale.Size = new System.Drawing.Size(524, 20);
            this.spinUpperScale.StyleController = this.layoutControl;
            this.spinUpperScale.TabIndex = 3;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckVisible);
            this.layoutControl.Controls.Add(this.chckDisplayLayerName);
            this.layoutControl.Controls.Add(this.spinLowerScale);
            this.layoutControl.Controls.Add(this.spinUpperScale);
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
            this.layoutControlItem1.Control = this.chckVisible;
            this.layoutControlItem1.CustomizationFormText = "Wyświetlaj podpowiedzi po najechaniu kursorem na obiekt";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem1.Text = "Wyświetlaj podpowiedzi po najechaniu kursorem na obiekt";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckDisplayLayerName;
            this.layoutControlItem2.CustomizationFormText = "Wyświetlaj nazwę warstwy";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem2.Text = "Wyświetlaj nazwę warstwy";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.spinLowerScale;
            this.layoutControlItem3.CustomizationFormText = "Dolny próg skali (1:x)";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Dolny próg skali (1:x)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.spinUpperScale;
            this.layoutControlItem4.CustomizationFormText = "Górny próg skali (1:x)";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Górny próg skali (1:x)";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapToolTipsSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapToolTipsSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.spinLowerScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUpperScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
