/*
 * Edits a line style by adding three buttons below the name row. Each button sends one pen of the
 * loaded style through a pen dialog and stores the result back. A black default style is loaded at
 * construction.
 */
using System;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu linii: pióra zewnętrzne, wewnętrzne i środkowe.
    /// </summary>
    public class LineStyleEditFrame : SimpleStyleEditFrame
    {
        public LineStyleEditFrame()
        {
            // The lambdas read EditedStyle at click time, so they act on whichever style was
            // loaded last.
            GeoEditFrameLayout.AddButton(tblEditors, "Pióro zewnętrzne", (sender, e) => EditedStyle.OuterPen = EditPen(EditedStyle.OuterPen));
            GeoEditFrameLayout.AddButton(tblEditors, "Pióro wewnętrzne", (sender, e) => EditedStyle.InnerPen = EditPen(EditedStyle.InnerPen));
            GeoEditFrameLayout.AddButton(tblEditors, "Pióro środkowe", (sender, e) => EditedStyle.CenterPen = EditPen(EditedStyle.CenterPen));
            Caption = "Styl linii";
            Name = "LineStyleEditFrame";

            LoadStyle(LineStyleWrp.CreateStyle(Guid.NewGuid(), "Nowy styl linii", GeoColor.StandardColors.Black, 1f));
        }

        private new LineStyleWrp EditedStyle
        {
            // as gives null when the loaded style is not a LineStyleWrp.
            get { return base.EditedStyle as LineStyleWrp; }
        }

        /// <summary>
        /// Zwraca pióro zmienione w oknie dialogowym albo, gdy zmianę anulowano, pióro podane.
        /// </summary>
        private static GeoPenWrp EditPen(GeoPenWrp pen)
        {
            return GeoEditFrameLayout.EditPen(pen) ?? pen;
        }
    }
}
