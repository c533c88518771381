/*
 * Edits a style that groups points into cells: controls hold the name, cell size, label limit and
 * two label flags, and three buttons edit the single-point, group and text sub-styles in nested
 * dialogs. LoadStyle keeps the given object. The buttons change it at once, while GetStyle copies
 * the control values into it and returns that same object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Builders;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu punktów grupowanych w komórkach: rozmiar komórki, etykiety oraz style
    /// punktu pojedynczego, grupy i tekstu.
    /// </summary>
    public class CellPointStyleEditFrame : CompoundStyleEditFrame
    {
        private CellPointStyleWrp editedStyle;
        private TextEdit txtName;
        private SpinEdit spinCellSize;
        private SpinEdit spinDisplayLabelsLimit;
        private CheckEdit chckDisplayLabelsCounter;
        private CheckEdit chckDisplayMultiline;

        public CellPointStyleEditFrame()
        {
            InitializeComponent();
            // Loading a default style sets editedStyle, so the buttons and GetStyle have an object
            // to work on.
            LoadStyle(new CellPointStyleWrp { Name = "Nowy styl grupowania punktów" });
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podanym stylem.
        /// </summary>
        public override void LoadStyle(StyleWrp style)
        {
            // The cast throws InvalidCastException for any other StyleWrp type. No copy is made
            // here, so edits go into the passed object.
            editedStyle = (CellPointStyleWrp)style;
            base.LoadStyle(style);
            txtName.Text = editedStyle.Name;
            spinCellSize.Value = editedStyle.CellSize;
            spinDisplayLabelsLimit.Value = editedStyle.DisplayLabelsLimit;
            chckDisplayLabelsCounter.Checked = editedStyle.DisplayLabelsCounter;
            chckDisplayMultiline.Checked = editedStyle.DisplayMultiline;
        }

        /// <summary>
        /// Zwraca styl o atrybutach zgodnych z ustawieniami kontrolek.
        /// </summary>
        public override StyleWrp GetStyle()
        {
            editedStyle.Name = txtName.Text;
            // The spins allow only whole numbers, 1–1000 for cell size and 0–100 for the limit, so
            // the int casts lose nothing.
            editedStyle.CellSize = (int)spinCellSize.Value;
            editedStyle.DisplayLabelsLimit = (int)spinDisplayLabelsLimit.Value;
            editedStyle.DisplayLabelsCounter = chckDisplayLabelsCounter.Checked;
            editedStyle.DisplayMultiline = chckDisplayMultiline.Checked;
            return editedStyle;
        }

        private void BtnSinglePointStyle_Click(object sender, EventArgs e)
        {
            // EditStyle edits a deep copy and returns null on cancel, so ?? keeps the current
            // sub-style. On OK the copy replaces it.
            editedStyle.SinglePointStyle = GeoEditFrameLayout.EditStyle<PointStyleEditFrame, PointStyleWrp>(editedStyle.SinglePointStyle) ?? editedStyle.SinglePointStyle;
        }

        private void BtnGroupPointStyle_Click(object sender, EventArgs e)
        {
            editedStyle.GroupPointStyle = GeoEditFrameLayout.EditStyle<PointStyleEditFrame, PointStyleWrp>(editedStyle.GroupPointStyle) ?? editedStyle.GroupPointStyle;
        }

        private void BtnTextStyle_Click(object sender, EventArgs e)
        {
            editedStyle.TextStyle = GeoEditFrameLayout.EditStyle<TextStyleEditFrame, TextStyleWrp>(editedStyle.TextStyle) ?? editedStyle.TextStyle;
        }

        private void InitializeComponent()
        {
            this.txtName = new TextEdit();
            this.spinCellSize = new SpinEdit();
            this.spinDisplayLabelsLimit = new SpinEdit();
            this.chckDisplayLabelsCounter = new CheckEdit();
            this.chckDisplayMultiline = new CheckEdit();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            this.spinCellSize.Properties.MinValue = 1;
            this.spinCellSize.Properties.MaxValue = 1000;
            this.spinCellSize.Properties.IsFloatValue = false;
            this.spinDisplayLabelsLimit.Properties.MinValue = 0;
            this.spinDisplayLabelsLimit.Properties.MaxValue = 100;
            this.spinDisplayLabelsLimit.Properties.IsFloatValue = false;
            this.chckDisplayLabelsCounter.Properties.Caption = "Pokaż liczbę punktów";
            this.chckDisplayMultiline.Properties.Caption = "Etykiety w wielu liniach";
            // 
            // pnlContainer
            // 
            TableLayoutPanel table = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(table, "Nazwa", this.txtName);
            GeoEditFrameLayout.AddRow(table, "Rozmiar komórki [px]", this.spinCellSize);
            GeoEditFrameLayout.AddRow(table, "Limit etykiet", this.spinDisplayLabelsLimit);
            GeoEditFrameLayout.AddRow(table, string.Empty, this.chckDisplayLabelsCounter);
            GeoEditFrameLayout.AddRow(table, string.Empty, this.chckDisplayMultiline);
            GeoEditFrameLayout.AddButton(table, "Styl punktu", this.BtnSinglePointStyle_Click);
            GeoEditFrameLayout.AddButton(table, "Styl grupy", this.BtnGroupPointStyle_Click);
            GeoEditFrameLayout.AddButton(table, "Styl tekstu", this.BtnTextStyle_Click);
            // 
            // CellPointStyleEditFrame
            // 
            this.Caption = "Styl grupowania punktów";
            this.Name = "CellPointStyleEditFrame";
            this.Size = new Size(320, 320);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
