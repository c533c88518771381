/*
 * Lets the user say which coordinate system a feature layer's source data is in, EPSG:2180 or
 * EPSG:4326, and keeps that choice as the source's projection. GetSourceSrid reads the current
 * system back from the projection, both for loading and for the change test in saving.
 * SaveSettingsCore turns the chosen Id into a Srid and sets either no projection or a
 * Proj4Projection from that system to EPSG:2180.
 */
using System.ComponentModel;

using Obvetor.Geo.Common.Projection;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień projekcji warstwy: układ współrzędnych, w którym zapisane są obiekty
    /// źródła warstwy. Obiekty w układzie mapy (EPSG:2180) nie mają projekcji.
    /// </summary>
    [ToolboxItem(false)]
    public class FeatureLayerProjectionSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        public FeatureLayerProjectionSettingsPage()
            : this(null)
        {
        }

        public FeatureLayerProjectionSettingsPage(FeatureLayerWrp featureLayer)
            : base(featureLayer)
        {
            InitializeComponent();
        }

        #endregion

        #region Właściwości

        public FeatureLayerWrp FeatureLayer
        {
            get { return Layer as FeatureLayerWrp; }
        }

        #endregion

        #region Metody (protected)

        protected override void InitializeCore()
        {
            base.InitializeCore();

            // The combo lists the two Srid objects and, through its DisplayMember and ValueMember,
            // shows and returns their Id, so EditValue holds an Id string.
            cmbSourceSrid.Properties.DataSource = new[] { SridRepository.EPSG_2180, SridRepository.EPSG_4326 };
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // Example: a source without a projection loads as EPSG_2180's Id.
            cmbSourceSrid.EditValue = GetSourceSrid().Id;
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // The Id from the combo is mapped back to a Srid; a value that is not a string reaches
            // GetById as null.
            Srid srid = SridRepository.GetById(cmbSourceSrid.EditValue as string);
            // An unchosen system leaves the projection as it was.
            if (srid == Srid.Empty || srid == GetSourceSrid())
                return;

            // Choosing EPSG:2180 removes the projection; choosing EPSG:4326 on a 2180 source sets
            // a projection from 4326 parameters to 2180 parameters. Keeping the current system
            // returned above, so the existing projection object stays.
            FeatureLayer.FeatureSource.Projection = srid == SridRepository.EPSG_2180 ? null :
                new Proj4Projection(srid.ProjectionParameters, SridRepository.EPSG_2180.ProjectionParameters);
        }

        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Only the combo changes; the layer's projection follows on save.
            cmbSourceSrid.EditValue = SridRepository.EPSG_2180.Id;
        }

        #endregion

        #region Metody (private)

        /// <summary>
        /// The system the source's features are given in: the map's own without a projection.
        /// </summary>
        private Srid GetSourceSrid()
        {
            // Example: no projection, or one that is not a Proj4Projection, gives EPSG_2180; a
            // Proj4Projection whose internal parameter string equals EPSG_4326's exactly gives
            // EPSG_4326, and any other string gives EPSG_2180.
            var projection = FeatureLayer.FeatureSource.Projection as Proj4Projection;
            if (projection == null)
                return SridRepository.EPSG_2180;

            return projection.InternalProjectionParametersString == SridRepository.EPSG_4326.ProjectionParameters ?
                SridRepository.EPSG_4326 : SridRepository.EPSG_2180;
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbSourceSrid;
        private DevExpress.XtraLayout.LayoutControlItem itmSourceSrid;

        protected override void Dispose(bool disposing)
        {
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
            this.cmbSourceSrid = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.itmSourceSrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSourceSrid
            // 
            this.cmbSourceSrid.Name = "cmbSourceSrid";
            this.cmbSourceSrid.Properties.DisplayMember = "Id";
            this.cmbSourceSrid.Properties.ValueMember = "Id";
            this.cmbSourceSrid.Properties.NullText = "[wybierz układ]";
            this.cmbSourceSrid.Properties.ShowFooter = false;
            this.cmbSourceSrid.Properties.ShowHeader = false;
            this.cmbSourceSrid.StyleController = this.layoutControl;
            this.cmbSourceSrid.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbSourceSrid);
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
            this.itmSourceSrid});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmSourceSrid
            // 
            this.itmSourceSrid.Control = this.cmbSourceSrid;
            this.itmSourceSrid.Location = new System.Drawing.Point(0, 0);
            this.itmSourceSrid.Name = "itmSourceSrid";
            this.itmSourceSrid.Size = new System.Drawing.Size(780, 24);
            this.itmSourceSrid.Text = "Układ współrzędnych obiektów";
            this.itmSourceSrid.TextSize = new System.Drawing.Size(190, 13);
            // 
            // FeatureLayerProjectionSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FeatureLayerProjectionSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
