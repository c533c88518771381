/*
 * Lets the user pick the route kind, the route line style, whether the PSP isochrone is computed,
 * and the isochrone area style. All four are kept in MapSettings.Routing of the MapConfig passed
 * to the base page. InitializeCore fills the three lookups with the RouteKind values and with the
 * visible line and area styles from the global map styles, so ids set later show as names.
 * LoadSettingsCore copies Routing into the editors, SaveSettingsCore copies them back into the
 * same Routing object, and RestoreDefaultsCore sets fixed defaults in the editors only. Each
 * settings override calls its base version first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień wyznaczania tras.
    /// </summary>
    [ToolboxItem(false)]
    public class MapRoutingSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapRoutingSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapRoutingSettingsPage(MapConfig mapSettings)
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

            // The route kind lookup matches on each item's Value and shows its Name, as set in
            // InitializeComponent, while the style lookups match on Id.
            cmbRouteKind.Properties.DataSource = EnumWrapper<RouteKind>.GetListByEnum();
            cmbLineStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.GetVisibleStyles();
            cmbAreaStyle.Properties.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.GetVisibleStyles();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The route kind goes into the editor as a long, the same type that SaveSettingsCore
            // reads back with Convert.ToInt64.
            cmbRouteKind.EditValue = (long)MapSettings.Routing.RouteKind;
            cmbLineStyle.EditValue = MapSettings.Routing.LineStyleId;
            chckPspIsochrone.Checked = MapSettings.Routing.PspIsochrone;
            cmbAreaStyle.EditValue = MapSettings.Routing.AreaStyleId;
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // With no item picked, EditValue is null, Convert.ToInt64 turns null into 0, and the
            // route kind becomes the RouteKind value 0.
            MapSettings.Routing.RouteKind = (RouteKind)Convert.ToInt64(cmbRouteKind.EditValue);
            // An empty style lookup keeps the style that is set.
            if (cmbLineStyle.EditValue is Guid) MapSettings.Routing.LineStyleId = (Guid)cmbLineStyle.EditValue;
            MapSettings.Routing.PspIsochrone = chckPspIsochrone.Checked;
            if (cmbAreaStyle.EditValue is Guid) MapSettings.Routing.AreaStyleId = (Guid)cmbAreaStyle.EditValue;
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // The defaults are the shortest route, the Simple5Blue100 line style, the isochrone
            // turned on and the Simple2Red100 area style. Routing is not changed until
            // SaveSettingsCore runs.
            cmbRouteKind.EditValue = (long)RouteKind.Shortest;
            cmbLineStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.Simple5Blue100.Id;
            chckPspIsochrone.Checked = true;
            cmbAreaStyle.EditValue = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Simple2Red100.Id;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbRouteKind;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbLineStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit chckPspIsochrone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbAreaStyle;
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
        /// The four editors are stacked in one borderless group at heights 0, 24, 48 and 71, and
        /// the checkbox item hides its label because the checkbox shows the same caption. NullText
        /// shows a prompt in each lookup that holds no value.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbRouteKind = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbLineStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckPspIsochrone = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbAreaStyle = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRouteKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbRouteKind
            // 
            this.cmbRouteKind.Location = new System.Drawing.Point(204, 2);
            this.cmbRouteKind.Name = "cmbRouteKind";
            this.cmbRouteKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRouteKind.Properties.DisplayMember = "Name";
            this.cmbRouteKind.Properties.NullText = "[wybierz wartość]";
            this.cmbRouteKind.Properties.ShowFooter = false;
            this.cmbRouteKind.Properties.ShowHeader = false;
            this.cmbRouteKind.Properties.ValueMember = "Value";
            this.cmbRouteKind.Size = new System.Drawing.Size(524, 20);
            this.cmbRouteKind.StyleController = this.layoutControl;
            this.cmbRouteKind.TabIndex = 0;
            // 
            // cmbLineStyle
            // 
            this.cmbLineStyle.Location = new System.Drawing.Point(204, 26);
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
            this.cmbLineStyle.TabIndex = 1;
            // 
            // chckPspIsochrone
            // 
            this.chckPspIsochrone.Location = new System.Drawing.Point(12, 50);
            this.chckPspIsochrone.Name = "chckPspIsochrone";
            this.chckPspIsochrone.Properties.Caption = "Wyznaczaj izochronę PSP";
            this.chckPspIsochrone.Size = new System.Drawing.Size(716, 19);
            this.chckPspIsochrone.StyleController = this.layoutControl;
            this.chckPspIsochrone.TabIndex = 2;
            // 
            // cmbAreaStyle
            // 
            this.cmbAreaStyle.Location = new System.Drawing.Point(204, 73);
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
            this.cmbAreaStyle.TabIndex = 3;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbRouteKind);
            this.layoutControl.Controls.Add(this.cmbLineStyle);
            this.layoutControl.Controls.Add(this.chckPspIsochrone);
            this.layoutControl.Controls.Add(this.cmbAreaStyle);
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
            this.layoutControlItem1.Control = this.cmbRouteKind;
            this.layoutControlItem1.CustomizationFormText = "Rodzaj trasy";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Rodzaj trasy";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbLineStyle;
            this.layoutControlItem2.CustomizationFormText = "Styl trasy";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Styl trasy";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chckPspIsochrone;
            this.layoutControlItem3.CustomizationFormText = "Wyznaczaj izochronę PSP";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem3.Text = "Wyznaczaj izochronę PSP";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbAreaStyle;
            this.layoutControlItem4.CustomizationFormText = "Styl izochrony PSP";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Styl izochrony PSP";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapRoutingSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapRoutingSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbRouteKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
