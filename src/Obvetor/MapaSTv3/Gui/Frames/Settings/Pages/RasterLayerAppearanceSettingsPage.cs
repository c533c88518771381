/*
 * Lets the user edit how a raster layer is drawn. LoadSettingsCore copies the layer's
 * transparency, colour component translations, grayscale and negative flags and key colours into
 * the editors, and SaveSettingsCore copies them back, each after calling the base page. The key
 * colour list is edited only on the page. The two button handlers add a colour picked in a modal
 * preview dialog or remove the selected one, then signal the change. On save, the layer's key
 * colour list is replaced with the page's list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Framework;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień wyglądu warstwy rastrowej: przezroczystość, przesunięcie składowych koloru,
    /// skala szarości, negatyw i kolory kluczowe (rysowane jako przezroczyste), wskazywane na
    /// podglądzie warstwy.
    /// </summary>
    [ToolboxItem(false)]
    public class RasterLayerAppearanceSettingsPage : LayerSettingsPage
    {
        #region Konstruktory

        public RasterLayerAppearanceSettingsPage()
            : this(null)
        {
        }

        public RasterLayerAppearanceSettingsPage(RasterLayerWrp rasterLayer)
            : base(rasterLayer)
        {
            InitializeComponent();
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// Null when the page holds no layer or a layer of another type; the load and save methods
        /// use it without a check, so they need a raster layer.
        /// </summary>
        public RasterLayerWrp RasterLayer
        {
            get { return Layer as RasterLayerWrp; }
        }

        #endregion

        #region Metody (protected)

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The track bar runs from 0 to 255, so the transparency is cast to int; the spin edits
            // below take decimal values from -255 to 255.
            trackTransparency.Value = (int)RasterLayer.Transparency;
            spinRedTranslation.EditValue = (decimal)RasterLayer.RedTranslation;
            spinGreenTranslation.EditValue = (decimal)RasterLayer.GreenTranslation;
            spinBlueTranslation.EditValue = (decimal)RasterLayer.BlueTranslation;
            chckGrayscale.Checked = RasterLayer.IsGrayscale;
            chckNegative.Checked = RasterLayer.IsNegative;

            lstKeyColors.Items.Clear();
            // Each key colour is rebuilt as a System.Drawing.Color from its alpha, red, green and
            // blue components, so the add handler can compare list items and the save method can
            // convert them back.
            foreach (GeoColorWrp keyColor in RasterLayer.KeyColors)
            {
                lstKeyColors.Items.Add(Color.FromArgb(keyColor.AlphaComponent, keyColor.RedComponent, keyColor.GreenComponent, keyColor.BlueComponent));
            }
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            RasterLayer.Transparency = trackTransparency.Value;
            RasterLayer.RedTranslation = Convert.ToSingle(spinRedTranslation.EditValue);
            RasterLayer.GreenTranslation = Convert.ToSingle(spinGreenTranslation.EditValue);
            RasterLayer.BlueTranslation = Convert.ToSingle(spinBlueTranslation.EditValue);
            RasterLayer.IsGrayscale = chckGrayscale.Checked;
            RasterLayer.IsNegative = chckNegative.Checked;

            // The layer's key colours are replaced, not merged: clearing first drops colours
            // removed from the list, and the new ones keep the list's order.
            RasterLayer.KeyColors.Clear();
            RasterLayer.KeyColors.AddRange(lstKeyColors.Items.Cast<Color>()
                .Select(item => GeoColorWrp.FromGeoColor(GeoColor.FromArgb(item.A, item.R, item.G, item.B))));
        }

        #endregion

        #region Metody (private)

        /// <summary>
        /// The colour picked on the layer's preview becomes a key colour.
        /// </summary>
        private void BtnAddKeyColor_Click(object sender, EventArgs e)
        {
            // The preview form comes from the form factory and is shown modally with this page's
            // layer; its SelectedColor is used only after the user confirms with OK.
            var previewForm = GuiFramework.FormFactory.GetForm<RasterLayerPreviewFrame>();
            previewForm.Frame.RasterLayer = RasterLayer;
            // A colour already in the list is not added again; cancelling leaves the list and the
            // modified state unchanged.
            if (previewForm.ShowDialog() == DialogResult.OK && !lstKeyColors.Items.Contains(previewForm.Frame.SelectedColor))
            {
                lstKeyColors.Items.Add(previewForm.Frame.SelectedColor);
                SignalModified();
            }
        }

        private void BtnRemoveKeyColor_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then nothing is removed or
            // signalled.
            if (lstKeyColors.SelectedIndex >= 0)
            {
                lstKeyColors.Items.RemoveAt(lstKeyColors.SelectedIndex);
                SignalModified();
            }
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TrackBarControl trackTransparency;
        private DevExpress.XtraEditors.SpinEdit spinRedTranslation;
        private DevExpress.XtraEditors.SpinEdit spinGreenTranslation;
        private DevExpress.XtraEditors.SpinEdit spinBlueTranslation;
        private DevExpress.XtraEditors.CheckEdit chckGrayscale;
        private DevExpress.XtraEditors.CheckEdit chckNegative;
        private DevExpress.XtraEditors.ListBoxControl lstKeyColors;
        private DevExpress.XtraEditors.SimpleButton btnAddKeyColor;
        private DevExpress.XtraEditors.SimpleButton btnRemoveKeyColor;
        private DevExpress.XtraLayout.LayoutControlItem itmTransparency;
        private DevExpress.XtraLayout.LayoutControlItem itmRedTranslation;
        private DevExpress.XtraLayout.LayoutControlItem itmGreenTranslation;
        private DevExpress.XtraLayout.LayoutControlItem itmBlueTranslation;
        private DevExpress.XtraLayout.LayoutControlItem itmGrayscale;
        private DevExpress.XtraLayout.LayoutControlItem itmNegative;
        private DevExpress.XtraLayout.LayoutControlItem itmKeyColors;
        private DevExpress.XtraLayout.LayoutControlItem itmAddKeyColor;
        private DevExpress.XtraLayout.LayoutControlItem itmRemoveKeyColor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ranges set here (0 to 255 for transparency, -255 to 255 for each translation) bound
        /// what the save method can write to the layer.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.trackTransparency = new DevExpress.XtraEditors.TrackBarControl();
            this.spinRedTranslation = new DevExpress.XtraEditors.SpinEdit();
            this.spinGreenTranslation = new DevExpress.XtraEditors.SpinEdit();
            this.spinBlueTranslation = new DevExpress.XtraEditors.SpinEdit();
            this.chckGrayscale = new DevExpress.XtraEditors.CheckEdit();
            this.chckNegative = new DevExpress.XtraEditors.CheckEdit();
            this.lstKeyColors = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAddKeyColor = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveKeyColor = new DevExpress.XtraEditors.SimpleButton();
            this.itmTransparency = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmRedTranslation = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmGreenTranslation = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmBlueTranslation = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmGrayscale = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmNegative = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmKeyColors = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmAddKeyColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.itmRemoveKeyColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackTransparency
            // 
            this.trackTransparency.Name = "trackTransparency";
            this.trackTransparency.Properties.Minimum = 0;
            this.trackTransparency.Properties.Maximum = 255;
            this.trackTransparency.StyleController = this.layoutControl;
            this.trackTransparency.TabIndex = 0;
            // 
            // spinRedTranslation
            // 
            this.spinRedTranslation.Name = "spinRedTranslation";
            this.spinRedTranslation.Properties.MinValue = -255;
            this.spinRedTranslation.Properties.MaxValue = 255;
            this.spinRedTranslation.StyleController = this.layoutControl;
            this.spinRedTranslation.TabIndex = 1;
            // 
            // spinGreenTranslation
            // 
            this.spinGreenTranslation.Name = "spinGreenTranslation";
            this.spinGreenTranslation.Properties.MinValue = -255;
            this.spinGreenTranslation.Properties.MaxValue = 255;
            this.spinGreenTranslation.StyleController = this.layoutControl;
            this.spinGreenTranslation.TabIndex = 2;
            // 
            // spinBlueTranslation
            // 
            this.spinBlueTranslation.Name = "spinBlueTranslation";
            this.spinBlueTranslation.Properties.MinValue = -255;
            this.spinBlueTranslation.Properties.MaxValue = 255;
            this.spinBlueTranslation.StyleController = this.layoutControl;
            this.spinBlueTranslation.TabIndex = 3;
            // 
            // chckGrayscale
            // 
            this.chckGrayscale.Name = "chckGrayscale";
            this.chckGrayscale.Properties.Caption = "Skala szarości";
            this.chckGrayscale.StyleController = this.layoutControl;
            this.chckGrayscale.TabIndex = 4;
            // 
            // chckNegative
            // 
            this.chckNegative.Name = "chckNegative";
            this.chckNegative.Properties.Caption = "Negatyw";
            this.chckNegative.StyleController = this.layoutControl;
            this.chckNegative.TabIndex = 5;
            // 
            // lstKeyColors
            // 
            this.lstKeyColors.Name = "lstKeyColors";
            this.lstKeyColors.TabIndex = 6;
            // 
            // btnAddKeyColor
            // 
            this.btnAddKeyColor.Name = "btnAddKeyColor";
            this.btnAddKeyColor.StyleController = this.layoutControl;
            this.btnAddKeyColor.TabIndex = 7;
            this.btnAddKeyColor.Text = "Wskaż na podglądzie...";
            this.btnAddKeyColor.Click += new System.EventHandler(this.BtnAddKeyColor_Click);
            // 
            // btnRemoveKeyColor
            // 
            this.btnRemoveKeyColor.Name = "btnRemoveKeyColor";
            this.btnRemoveKeyColor.StyleController = this.layoutControl;
            this.btnRemoveKeyColor.TabIndex = 8;
            this.btnRemoveKeyColor.Text = "Usuń";
            this.btnRemoveKeyColor.Click += new System.EventHandler(this.BtnRemoveKeyColor_Click);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.trackTransparency);
            this.layoutControl.Controls.Add(this.spinRedTranslation);
            this.layoutControl.Controls.Add(this.spinGreenTranslation);
            this.layoutControl.Controls.Add(this.spinBlueTranslation);
            this.layoutControl.Controls.Add(this.chckGrayscale);
            this.layoutControl.Controls.Add(this.chckNegative);
            this.layoutControl.Controls.Add(this.lstKeyColors);
            this.layoutControl.Controls.Add(this.btnAddKeyColor);
            this.layoutControl.Controls.Add(this.btnRemoveKeyColor);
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
            this.itmTransparency,
            this.itmRedTranslation,
            this.itmGreenTranslation,
            this.itmBlueTranslation,
            this.itmGrayscale,
            this.itmNegative,
            this.itmKeyColors,
            this.itmAddKeyColor,
            this.itmRemoveKeyColor});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // itmTransparency
            // 
            this.itmTransparency.Control = this.trackTransparency;
            this.itmTransparency.Location = new System.Drawing.Point(0, 0);
            this.itmTransparency.Name = "itmTransparency";
            this.itmTransparency.Size = new System.Drawing.Size(780, 45);
            this.itmTransparency.Text = "Przezroczystość";
            this.itmTransparency.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmRedTranslation
            // 
            this.itmRedTranslation.Control = this.spinRedTranslation;
            this.itmRedTranslation.Location = new System.Drawing.Point(0, 45);
            this.itmRedTranslation.Name = "itmRedTranslation";
            this.itmRedTranslation.Size = new System.Drawing.Size(780, 24);
            this.itmRedTranslation.Text = "Przesunięcie składowej czerwonej";
            this.itmRedTranslation.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmGreenTranslation
            // 
            this.itmGreenTranslation.Control = this.spinGreenTranslation;
            this.itmGreenTranslation.Location = new System.Drawing.Point(0, 69);
            this.itmGreenTranslation.Name = "itmGreenTranslation";
            this.itmGreenTranslation.Size = new System.Drawing.Size(780, 24);
            this.itmGreenTranslation.Text = "Przesunięcie składowej zielonej";
            this.itmGreenTranslation.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmBlueTranslation
            // 
            this.itmBlueTranslation.Control = this.spinBlueTranslation;
            this.itmBlueTranslation.Location = new System.Drawing.Point(0, 93);
            this.itmBlueTranslation.Name = "itmBlueTranslation";
            this.itmBlueTranslation.Size = new System.Drawing.Size(780, 24);
            this.itmBlueTranslation.Text = "Przesunięcie składowej niebieskiej";
            this.itmBlueTranslation.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmGrayscale
            // 
            this.itmGrayscale.Control = this.chckGrayscale;
            this.itmGrayscale.Location = new System.Drawing.Point(0, 117);
            this.itmGrayscale.Name = "itmGrayscale";
            this.itmGrayscale.Size = new System.Drawing.Size(780, 23);
            this.itmGrayscale.TextVisible = false;
            // 
            // itmNegative
            // 
            this.itmNegative.Control = this.chckNegative;
            this.itmNegative.Location = new System.Drawing.Point(0, 140);
            this.itmNegative.Name = "itmNegative";
            this.itmNegative.Size = new System.Drawing.Size(780, 23);
            this.itmNegative.TextVisible = false;
            // 
            // itmKeyColors
            // 
            this.itmKeyColors.Control = this.lstKeyColors;
            this.itmKeyColors.Location = new System.Drawing.Point(0, 163);
            this.itmKeyColors.Name = "itmKeyColors";
            this.itmKeyColors.Size = new System.Drawing.Size(640, 267);
            this.itmKeyColors.Text = "Kolory kluczowe";
            this.itmKeyColors.TextSize = new System.Drawing.Size(190, 13);
            // 
            // itmAddKeyColor
            // 
            this.itmAddKeyColor.Control = this.btnAddKeyColor;
            this.itmAddKeyColor.Location = new System.Drawing.Point(640, 163);
            this.itmAddKeyColor.Name = "itmAddKeyColor";
            this.itmAddKeyColor.Size = new System.Drawing.Size(140, 26);
            this.itmAddKeyColor.TextVisible = false;
            // 
            // itmRemoveKeyColor
            // 
            this.itmRemoveKeyColor.Control = this.btnRemoveKeyColor;
            this.itmRemoveKeyColor.Location = new System.Drawing.Point(640, 189);
            this.itmRemoveKeyColor.Name = "itmRemoveKeyColor";
            this.itmRemoveKeyColor.Size = new System.Drawing.Size(140, 26);
            this.itmRemoveKeyColor.TextVisible = false;
            // 
            // RasterLayerAppearanceSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "RasterLayerAppearanceSettingsPage";
            this.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
