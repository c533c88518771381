/*
 * Edits the general settings of one overlay: its name and visibility for any overlay, plus tile
 * caching and the map-source attribution only when the overlay is a LayerOverlayWrp. The
 * constructor also attaches a not-blank validation rule to the name box. InitializeCore disables
 * the two layer-only editors for other overlay types. LoadSettingsCore and SaveSettingsCore copy
 * the values between the overlay and the editors, and touch the layer-only ones only after a
 * successful cast. Each override calls its base first.
 */
using System.ComponentModel;

using Obvetor.Geo.Gui.Validation;

using Obvetor.MapaSTv3.Core.Overlays;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień podstawowych powłoki: nazwa, widoczność, buforowanie kafli i opis źródła
    /// map powłoki warstw.
    /// </summary>
    [ToolboxItem(false)]
    public class OverlayGeneralSettingsPage : OverlaySettingsPage
    {
        #region Konstruktory

        public OverlayGeneralSettingsPage()
            : this(null, null)
        {
        }

        /// <param name="currentExtent">
        /// The map's current extent, as the form factory hands it on; the page reads nothing of it.
        /// </param>
        public OverlayGeneralSettingsPage(OverlayWrp overlay, RectangleShape currentExtent)
            : base(overlay)
        {
            InitializeComponent();

            // The rule reports its error text while the name box is empty or blank; it is attached
            // to the box through ValidationProvider.
            var nameRule = new ConditionValidationRuleEx();
            nameRule.ConditionOperator = ConditionOperatorEx.IsNotBlank;
            nameRule.ErrorText = "Proszę podać nazwę powłoki";
            ValidationProvider.SetValidationRule(txtName, nameRule);
        }

        #endregion

        #region Metody (protected)

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // Tile caching and the attribution belong to an overlay of layers only.
            chckTileCacheEnabled.Enabled = Overlay is LayerOverlayWrp;
            txtAttribution.Enabled = Overlay is LayerOverlayWrp;
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            txtName.Text = Overlay.Name;
            chckVisible.Checked = Overlay.IsVisible;
            // For any other overlay type the cast gives null, so the tile-cache box and the
            // attribution text keep their designer defaults, unchecked and empty, and stay
            // disabled.
            var layerOverlay = Overlay as LayerOverlayWrp;
            if (layerOverlay != null)
            {
                chckTileCacheEnabled.Checked = layerOverlay.TileCacheEnabled;
                txtAttribution.Text = layerOverlay.Attribution;
            }
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            Overlay.Name = txtName.Text;
            Overlay.IsVisible = chckVisible.Checked;
            // The same cast as on load; for other overlay types only the name and visibility are
            // written.
            var layerOverlay = Overlay as LayerOverlayWrp;
            if (layerOverlay != null)
            {
                layerOverlay.TileCacheEnabled = chckTileCacheEnabled.Checked;
                layerOverlay.Attribution = txtAttribution.Text;
            }
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.CheckEdit chckVisible;
        private DevExpress.XtraEditors.CheckEdit chckTileCacheEnabled;
        private DevExpress.XtraEditors.TextEdit txtAttribution;
        private DevExpress.XtraLayout.LayoutControlItem itmName;
        private DevExpress.XtraLayout.LayoutControlItem itmVisible;
        private DevExpress.XtraLayout.LayoutControlItem itmTileCacheEnabled;
        private DevExpress.XtraLayout.LayoutControlItem itmAttribution;

        protected override void Dispose(bool disposing)
        {
            // components is never created in InitializeComponent, so it stays null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the four editors in one borderless group at y 0, 24, 47 and 70. The two check-box
        /// items hide their label text.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.chckVisible = new DevExpress.XtraEditors.CheckEdit();
            this.chckTileCacheEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtAttribution = new DevExpress.XtraEditors.TextEdit();
            this.itmName = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmVisible = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmTileCacheEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmAttribution = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.StyleController = this.layoutControl;
            this.txtName.TabIndex = 0;
            // 
            // chckVisible
            // 
            this.chckVisible.Name = "chckVisible";
            this.chckVisible.Properties.Caption = "Powłoka widoczna";
            this.chckVisible.StyleController = this.layoutControl;
            this.chckVisible.TabIndex = 1;
            // 
            // chckTileCacheEnabled
            // 
            this.chckTileCacheEnabled.Name = "chckTileCacheEnabled";
            this.chckTileCacheEnabled.Properties.Caption = "Buforuj kafle powłoki";
            this.chckTileCacheEnabled.StyleController = this.layoutControl;
            this.chckTileCacheEnabled.TabIndex = 2;
            // 
            // txtAttribution
            // 
            this.txtAttribution.Name = "txtAttribution";
            this.txtAttribution.StyleController = this.layoutControl;
            this.txtAttribution.TabIndex = 3;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.chckVisible);
            this.layoutControl.Controls.Add(this.chckTileCacheEnabled);
            this.layoutControl.Controls.Add(this.txtAttribution);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itmName,
            this.itmVisible,
            this.itmTileCacheEnabled,
            this.itmAttribution});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmName
            // 
            this.itmName.Control = this.txtName;
            this.itmName.Location = new System.Drawing.Point(0, 0);
            this.itmName.Name = "itmName";
            this.itmName.Size = new System.Drawing.Size(780, 24);
            this.itmName.Text = "Nazwa";
            this.itmName.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmVisible
            // 
            this.itmVisible.Control = this.chckVisible;
            this.itmVisible.Location = new System.Drawing.Point(0, 24);
            this.itmVisible.Name = "itmVisible";
            this.itmVisible.Size = new System.Drawing.Size(780, 23);
            this.itmVisible.TextVisible = false;
            // 
            // itmTileCacheEnabled
            // 
            this.itmTileCacheEnabled.Control = this.chckTileCacheEnabled;
            this.itmTileCacheEnabled.Location = new System.Drawing.Point(0, 47);
            this.itmTileCacheEnabled.Name = "itmTileCacheEnabled";
            this.itmTileCacheEnabled.Size = new System.Drawing.Size(780, 23);
            this.itmTileCacheEnabled.TextVisible = false;
            // 
            // itmAttribution
            // 
            this.itmAttribution.Control = this.txtAttribution;
            this.itmAttribution.Location = new System.Drawing.Point(0, 70);
            this.itmAttribution.Name = "itmAttribution";
            this.itmAttribution.Size = new System.Drawing.Size(780, 24);
            this.itmAttribution.Text = "Źródło map";
            this.itmAttribution.TextSize = new System.Drawing.Size(190, 13);
            // 
            // OverlayGeneralSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "OverlayGeneralSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
