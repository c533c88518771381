/*
 * Hosts a RasterLayerPreviewControl that fills the frame's container. Both properties delegate to
 * that control, so the frame keeps no state of its own. The caller sets RasterLayer before showing
 * the dialog and reads SelectedColor after it closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    /// <summary>
    /// Shows a raster layer in the raster preview control (pan by dragging, a click picks a colour).
    /// </summary>
    public class RasterLayerPreviewFrame : GeoFrame
    {
        private IContainer components;
        private RasterLayerPreviewControl ctrlRasterLayerPreview;

        public RasterLayerPreviewFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;
        }

        public RasterLayerWrp RasterLayer
        {
            get { return ctrlRasterLayerPreview.RasterLayer; }
            set { ctrlRasterLayerPreview.RasterLayer = value; }
        }

        /// <summary>
        /// Read-only here, and read from the control on each get, so it returns whatever the
        /// control holds at the time of the read.
        /// </summary>
        public Color SelectedColor
        {
            get { return ctrlRasterLayerPreview.SelectedColor; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlRasterLayerPreview = new RasterLayerPreviewControl();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.ctrlRasterLayerPreview);
            this.pnlContainer.Size = new Size(330, 330);
            // 
            // ctrlRasterLayerPreview
            // 
            this.ctrlRasterLayerPreview.Dock = DockStyle.Fill;
            this.ctrlRasterLayerPreview.Name = "ctrlRasterLayerPreview";
            this.ctrlRasterLayerPreview.TabIndex = 0;
            // 
            // RasterLayerPreviewFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Podgląd warstwy rastrowej";
            this.Name = "RasterLayerPreviewFrame";
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
