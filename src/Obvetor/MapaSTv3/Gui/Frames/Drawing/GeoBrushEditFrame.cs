/*
 * Edits a solid brush colour with two controls: the picker holds only the RGB part and a 0–255
 * spin holds the alpha. LoadBrush splits a brush's colour between them, and GetBrush joins them
 * into a new brush, leaving the loaded brush as it was.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing
{
    /// <summary>
    /// Ramka edycji pędzla jednolitego: kolor z przezroczystością.
    /// </summary>
    public class GeoBrushEditFrame : GeoFrame
    {
        private ColorEdit colorBrush;
        private SpinEdit spinAlpha;

        public GeoBrushEditFrame()
        {
            InitializeComponent();
            ParentFormStartPosition = FormStartPosition.CenterParent;
            // Loading a default brush gives both controls valid values before any caller calls
            // LoadBrush.
            LoadBrush(new GeoSolidBrushWrp());
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podanym pędzlem.
        /// </summary>
        public void LoadBrush(GeoSolidBrushWrp brush)
        {
            Color color = ((GeoColor)brush.Color).ToColor();
            // Alpha is dropped so the picker shows an opaque colour. For example,
            // ARGB(128,255,0,0) shows pure red with 128 in the spin, and GetBrush rebuilds
            // ARGB(128,255,0,0).
            colorBrush.Color = Color.FromArgb(color.R, color.G, color.B);
            spinAlpha.Value = color.A;
        }

        /// <summary>
        /// Zwraca nowy pędzel o kolorze zgodnym z ustawieniami kontrolek.
        /// </summary>
        public GeoSolidBrushWrp GetBrush()
        {
            Color color = Color.FromArgb((int)spinAlpha.Value, colorBrush.Color);
            return GeoSolidBrushWrp.FromGeoSolidBrush(new GeoSolidBrush(color.ToGeoColor()));
        }

        private void InitializeComponent()
        {
            this.colorBrush = new ColorEdit();
            this.spinAlpha = new SpinEdit();
            this.spinAlpha.Properties.MinValue = 0;
            this.spinAlpha.Properties.MaxValue = 255;
            this.spinAlpha.Properties.IsFloatValue = false;
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            TableLayoutPanel table = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(table, "Kolor", this.colorBrush);
            GeoEditFrameLayout.AddRow(table, "Krycie (0-255)", this.spinAlpha);
            this.pnlContainer.Size = new Size(260, 60);
            // 
            // GeoBrushEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Pędzel";
            this.Name = "GeoBrushEditFrame";
            this.Size = new Size(260, 100);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
