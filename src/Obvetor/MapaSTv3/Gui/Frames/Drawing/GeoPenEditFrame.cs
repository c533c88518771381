/*
 * Edits a pen's colour, width (0–100) and dash style. LoadPen keeps a CloneDeep copy of the given
 * pen and fills the controls from it. GetPen writes the control values back into that copy and
 * returns it, so the pen passed in is not touched.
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
    /// Ramka edycji pióra: kolor, grubość i styl linii. Edytowana jest kopia podanego pióra.
    /// </summary>
    public class GeoPenEditFrame : GeoFrame
    {
        private ColorEdit colorPen;
        private SpinEdit spinWidth;
        private ImageComboBoxEdit cmbDashStyle;
        private GeoPenWrp pen;

        public GeoPenEditFrame()
        {
            InitializeComponent();
            ParentFormStartPosition = FormStartPosition.CenterParent;
            // Loading a default pen ensures GetPen has a copy to write into even if LoadPen is
            // never called.
            LoadPen(new GeoPenWrp());
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podanym piórem.
        /// </summary>
        public void LoadPen(GeoPenWrp pen)
        {
            this.pen = pen.CloneDeep();
            colorPen.Color = ((GeoPen)this.pen).Color.ToColor();
            spinWidth.Value = (decimal)this.pen.Width;
            cmbDashStyle.EditValue = this.pen.DashStyle;
        }

        /// <summary>
        /// Zwraca pióro o atrybutach zgodnych z ustawieniami kontrolek.
        /// </summary>
        public GeoPenWrp GetPen()
        {
            // The colour is stored as a new solid brush, replacing whatever brush the copy had.
            pen.Brush = GeoSolidBrushWrp.FromGeoSolidBrush(new GeoSolidBrush(colorPen.Color.ToGeoColor()));
            pen.Width = (float)spinWidth.Value;
            // Without a selection the edit value is not a LineDashStyleEx, so the dash style
            // loaded from the pen is kept.
            if (cmbDashStyle.EditValue is LineDashStyleEx)
            {
                pen.DashStyle = (LineDashStyleEx)cmbDashStyle.EditValue;
            }
            return pen;
        }

        private void InitializeComponent()
        {
            this.colorPen = new ColorEdit();
            this.spinWidth = new SpinEdit();
            this.spinWidth.Properties.MinValue = 0;
            this.spinWidth.Properties.MaxValue = 100;
            this.cmbDashStyle = GeoEditFrameLayout.CreateEnumCombo(typeof(LineDashStyleEx));
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            TableLayoutPanel table = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(table, "Kolor", this.colorPen);
            GeoEditFrameLayout.AddRow(table, "Grubość", this.spinWidth);
            GeoEditFrameLayout.AddRow(table, "Styl linii", this.cmbDashStyle);
            this.pnlContainer.Size = new Size(260, 90);
            // 
            // GeoPenEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Pióro";
            this.Name = "GeoPenEditFrame";
            this.Size = new Size(260, 130);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
