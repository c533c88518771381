/*
 * Edits a text style: font, text colour and halo each open a dialog whose non-null result replaces
 * that part of the loaded style, while the X and Y pixel offsets sit in spin controls. ShowStyle
 * and ApplyControls move the offsets between the spins and the style. SimpleStyleEditFrame calls
 * them from LoadStyle and GetStyle.
 */
using System;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu tekstu: czcionka, kolor tekstu, obwódka i przesunięcie napisu.
    /// </summary>
    public class TextStyleEditFrame : SimpleStyleEditFrame
    {
        private SpinEdit spinXOffset;
        private SpinEdit spinYOffset;

        public TextStyleEditFrame()
        {
            spinXOffset = new SpinEdit();
            spinYOffset = new SpinEdit();
            GeoEditFrameLayout.AddButton(tblEditors, "Czcionka", BtnFont_Click);
            GeoEditFrameLayout.AddButton(tblEditors, "Kolor tekstu", BtnTextBrush_Click);
            GeoEditFrameLayout.AddButton(tblEditors, "Obwódka", BtnHaloPen_Click);
            GeoEditFrameLayout.AddRow(tblEditors, "Przesunięcie X [px]", spinXOffset);
            GeoEditFrameLayout.AddRow(tblEditors, "Przesunięcie Y [px]", spinYOffset);
            Caption = "Styl tekstu";
            Name = "TextStyleEditFrame";

            // The default style is loaded after the spins are created, because LoadStyle calls
            // ShowStyle, which sets them.
            LoadStyle(TextStyleWrp.CreateStyle(Guid.NewGuid(), "Nowy styl tekstu", GeoColor.StandardColors.Black,
                "Arial", 9f, DrawingFontStyles.Regular, GeoColor.StandardColors.White, 2f, 0f, 0f));
        }

        private new TextStyleWrp EditedStyle
        {
            get { return base.EditedStyle as TextStyleWrp; }
        }

        protected override void ShowStyle()
        {
            // The float offset is cast to decimal for the spin; a NaN or infinite value throws
            // OverflowException here.
            spinXOffset.Value = (decimal)EditedStyle.XOffsetInPixel;
            spinYOffset.Value = (decimal)EditedStyle.YOffsetInPixel;
        }

        protected override void ApplyControls()
        {
            // Runs inside GetStyle before the sample image is refreshed, so the new offsets are
            // part of that image.
            EditedStyle.XOffsetInPixel = (float)spinXOffset.Value;
            EditedStyle.YOffsetInPixel = (float)spinYOffset.Value;
        }

        private void BtnFont_Click(object sender, EventArgs e)
        {
            // Each dialog result replaces the style's value only when it is non-null; null keeps
            // the current font, brush or pen.
            GeoFontWrp font = GeoEditFrameLayout.EditFont(EditedStyle.Font);
            if (font != null)
            {
                EditedStyle.Font = font;
            }
        }

        private void BtnTextBrush_Click(object sender, EventArgs e)
        {
            GeoSolidBrushWrp brush = GeoEditFrameLayout.EditBrush(EditedStyle.TextSolidBrush);
            if (brush != null)
            {
                EditedStyle.TextSolidBrush = brush;
            }
        }

        private void BtnHaloPen_Click(object sender, EventArgs e)
        {
            GeoPenWrp pen = GeoEditFrameLayout.EditPen(EditedStyle.HaloPen);
            if (pen != null)
            {
                EditedStyle.HaloPen = pen;
            }
        }
    }
}
