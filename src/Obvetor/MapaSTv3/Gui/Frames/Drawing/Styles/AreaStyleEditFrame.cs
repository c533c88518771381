/*
 * Adds two buttons to the simple style editor that edit the fill brush and the outline pen of the
 * frame's current area style in a nested dialog. Each accepted dialog writes its result straight
 * into that style. A cancelled dialog leaves the style as it was.
 */
using System;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu obszaru: wypełnienie i obramowanie.
    /// </summary>
    public class AreaStyleEditFrame : SimpleStyleEditFrame
    {
        public AreaStyleEditFrame()
        {
            GeoEditFrameLayout.AddButton(tblEditors, "Wypełnienie", BtnFillBrush_Click);
            GeoEditFrameLayout.AddButton(tblEditors, "Obramowanie", BtnOutlinePen_Click);
            Caption = "Styl obszaru";
            Name = "AreaStyleEditFrame";

            // A new style with a fresh Guid gives the buttons something to edit before a caller
            // loads a style.
            LoadStyle(AreaStyleWrp.CreateStyle(Guid.NewGuid(), "Nowy styl obszaru",
                GeoColor.StandardColors.Yellow, GeoColor.StandardColors.Black, 1f));
        }

        private new AreaStyleWrp EditedStyle
        {
            get { return base.EditedStyle as AreaStyleWrp; }
        }

        private void BtnFillBrush_Click(object sender, EventArgs e)
        {
            GeoSolidBrushWrp brush = GeoEditFrameLayout.EditBrush(EditedStyle.FillSolidBrush);
            // EditBrush returns null on cancel, so only an accepted dialog replaces the brush. A
            // null brush opens the dialog with a default one.
            if (brush != null)
            {
                EditedStyle.FillSolidBrush = brush;
            }
        }

        private void BtnOutlinePen_Click(object sender, EventArgs e)
        {
            GeoPenWrp pen = GeoEditFrameLayout.EditPen(EditedStyle.OutlinePen);
            if (pen != null)
            {
                EditedStyle.OutlinePen = pen;
            }
        }
    }
}
