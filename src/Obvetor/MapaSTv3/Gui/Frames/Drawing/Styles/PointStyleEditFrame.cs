/*
 * Edits a point style: symbol type and size sit in plain controls, while fill and outline go
 * through brush and pen dialogs. SimpleStyleEditFrame calls ShowStyle from LoadStyle and
 * ApplyControls from GetStyle. These overrides move type and size between the controls and the
 * loaded style. The brush and pen buttons write into the style at once.
 */
using System;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using DevExpress.XtraEditors;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu punktu: symbol, jego rozmiar, wypełnienie i obramowanie.
    /// </summary>
    public class PointStyleEditFrame : SimpleStyleEditFrame
    {
        private ImageComboBoxEdit cmbSymbolType;
        private SpinEdit spinSymbolSize;

        public PointStyleEditFrame()
        {
            cmbSymbolType = GeoEditFrameLayout.CreateEnumCombo(typeof(PointSymbolType));
            spinSymbolSize = new SpinEdit();
            // Sizes outside 1 to 100 cannot be entered in the spin.
            spinSymbolSize.Properties.MinValue = 1;
            spinSymbolSize.Properties.MaxValue = 100;
            GeoEditFrameLayout.AddRow(tblEditors, "Symbol", cmbSymbolType);
            GeoEditFrameLayout.AddRow(tblEditors, "Rozmiar", spinSymbolSize);
            GeoEditFrameLayout.AddButton(tblEditors, "Wypełnienie", BtnSymbolBrush_Click);
            GeoEditFrameLayout.AddButton(tblEditors, "Obramowanie", BtnSymbolPen_Click);
            Caption = "Styl punktu";
            Name = "PointStyleEditFrame";

            // Loaded only after both controls exist, because LoadStyle already calls ShowStyle,
            // which reads them.
            LoadStyle(PointStyleWrp.CreateStyle(Guid.NewGuid(), "Nowy styl punktu", PointSymbolType.Circle, 8,
                GeoColor.StandardColors.Red, GeoColor.StandardColors.Black, 1f));
        }

        private new PointStyleWrp EditedStyle
        {
            get { return base.EditedStyle as PointStyleWrp; }
        }

        protected override void ShowStyle()
        {
            cmbSymbolType.EditValue = EditedStyle.SymbolType;
            spinSymbolSize.Value = (decimal)EditedStyle.SymbolSize;
        }

        protected override void ApplyControls()
        {
            // The type test skips the write when nothing usable is selected, such as a null
            // EditValue, so the previous symbol stays.
            if (cmbSymbolType.EditValue is PointSymbolType)
            {
                EditedStyle.SymbolType = (PointSymbolType)cmbSymbolType.EditValue;
            }
            EditedStyle.SymbolSize = (float)spinSymbolSize.Value;
        }

        private void BtnSymbolBrush_Click(object sender, EventArgs e)
        {
            GeoSolidBrushWrp brush = GeoEditFrameLayout.EditBrush(EditedStyle.SymbolSolidBrush);
            // A null result from the dialog keeps the current brush; the pen button below follows
            // the same rule.
            if (brush != null)
            {
                EditedStyle.SymbolSolidBrush = brush;
            }
        }

        private void BtnSymbolPen_Click(object sender, EventArgs e)
        {
            GeoPenWrp pen = GeoEditFrameLayout.EditPen(EditedStyle.SymbolPen);
            if (pen != null)
            {
                EditedStyle.SymbolPen = pen;
            }
        }
    }
}
