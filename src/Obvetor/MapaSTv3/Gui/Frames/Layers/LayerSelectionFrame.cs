/*
 * Shows a tree of layer wrappers from which the user checks layers. Callers assign Layers as the
 * tree's data source and read the result through GetCheckedLayers. LayersMultiCheck switches
 * multiple checking and the tree's button panel together. On confirmation, ValidateControls
 * requires at least one checked layer and also runs the base validation. Each node's icon is
 * picked from the type of its Tag, using indices into the image collection filled in
 * InitializeComponent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Dialogs;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    public class LayerSelectionFrame : GeoFrame
    {
        private IContainer components;
        private LayersSelectorControl ctrlLayersTree;
        private ImageCollection imgsLayers;

        public LayerSelectionFrame()
        {
            InitializeComponent();
        }

        public IEnumerable<LayerWrp> Layers
        {
            // Yields null when the data source is not an IEnumerable<LayerWrp>.
            get { return ctrlLayersTree.LayersTree.DataSource as IEnumerable<LayerWrp>; }
            set { ctrlLayersTree.LayersTree.DataSource = value; }
        }

        public bool LayersMultiCheck
        {
            get { return ctrlLayersTree.LayersMultiCheck; }
            set
            {
                ctrlLayersTree.LayersMultiCheck = value;
                // The buttons panel is shown only while multiple checking is on.
                ctrlLayersTree.ButtonsPanelVisible = value;
            }
        }

        public List<LayerWrp> GetCheckedLayers()
        {
            return ctrlLayersTree.LayersTree.GetCheckedLayers();
        }

        public override bool ValidateControls()
        {
            // True when at least one layer is checked, since FirstOrDefault returns null on an
            // empty list.
            var validationResult = GetCheckedLayers().FirstOrDefault() != null;

            if (!validationResult)
            {
                GeoMessageBox.ShowWarning("Nie wybrano warstwy.");
            }

            // Both checks are evaluated, and the frame is valid only if both pass.
            return base.ValidateControls() & validationResult;
        }

        private void CtrlLayersTree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // The first matching type test wins, and a node whose Tag matches none keeps its
            // default image.
            if (e.Node.Tag is SwdLayerOverlayWrp)
            {
                // These indices follow the key names set in InitializeComponent, so 1 is
                // OverlaySwd_16.png.
                e.NodeImageIndex = 1;
                return;
            }
            if (e.Node.Tag is LayerOverlayWrp)
            {
                e.NodeImageIndex = 0;
                return;
            }
            if (e.Node.Tag is EditableFeatureLayerWrp)
            {
                e.NodeImageIndex = 4;
                return;
            }
            if (e.Node.Tag is FeatureLayerWrp)
            {
                e.NodeImageIndex = 2;
                return;
            }
            if (e.Node.Tag is RasterLayerWrp)
            {
                e.NodeImageIndex = 3;
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns imgsLayers, so disposing it also releases the image collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(LayerSelectionFrame));
            ctrlLayersTree = new LayersSelectorControl();
            imgsLayers = new ImageCollection(components);
            ((ISupportInitialize)pnlContainer).BeginInit();
            pnlContainer.SuspendLayout();
            ((ISupportInitialize)imgsLayers).BeginInit();
            SuspendLayout();
            // 
            // pnlContainer
            // 
            pnlContainer.Controls.Add(ctrlLayersTree);
            pnlContainer.Size = new Size(280, 220);
            // 
            // ctrlLayersTree
            // 
            ctrlLayersTree.Dock = DockStyle.Fill;
            ctrlLayersTree.Location = new Point(0, 0);
            ctrlLayersTree.Name = "ctrlLayersTree";
            ctrlLayersTree.Size = new Size(280, 220);
            ctrlLayersTree.StateImageList = imgsLayers;
            ctrlLayersTree.TabIndex = 0;
            ctrlLayersTree.GetStateImage += new GetStateImageEventHandler(CtrlLayersTree_GetStateImage);
            // 
            // imgsLayers
            // 
            imgsLayers.ImageStream = (ImageCollectionStreamer)resources.GetObject("imgsLayers.ImageStream");
            imgsLayers.Images.SetKeyName(0, "Overlay_16.png");
            imgsLayers.Images.SetKeyName(1, "OverlaySwd_16.png");
            imgsLayers.Images.SetKeyName(2, "FeatureLayerBullet_16.png");
            imgsLayers.Images.SetKeyName(3, "RasterLayerBullet_16.png");
            imgsLayers.Images.SetKeyName(4, "EditableFeatureLayerBullet_16.png");
            // 
            // LayerSelectionFrame
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BtnCancelSettings.TabIndex = 100;
            BtnCancelSettings.Text = "Anuluj";
            BtnOkSettings.TabIndex = 99;
            BtnOkSettings.Text = "Ok";
            Caption = "Wybór warstwy";
            Name = "LayerSelectionFrame";
            Size = new Size(280, 250);
            ((ISupportInitialize)pnlContainer).EndInit();
            pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)imgsLayers).EndInit();
            ResumeLayout(false);
        }
    }
}
