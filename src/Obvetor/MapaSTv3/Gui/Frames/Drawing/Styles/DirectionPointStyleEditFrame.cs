/*
 * Edits a direction point style: its name, the column holding the angle, and two nested point
 * styles, each opened from a button in its own point style editor. LoadStyle fills the controls
 * from the wrapper it is given. The buttons replace nested styles in that wrapper at once.
 * GetStyle writes the name and column back and returns the same object. The angle column list is
 * refilled whenever the feature source changes.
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
    /// Ramka edycji stylu punktu kierunkowego: kolumna kąta oraz style punktu obróconego i punktu
    /// bez kąta.
    /// </summary>
    public class DirectionPointStyleEditFrame : CompoundStyleEditFrame
    {
        private DirectionPointStyleWrp editedStyle;
        private TextEdit txtName;
        private ComboBoxEdit cmbAngleColumnName;

        /// <summary>
        /// Tabela edytorów: ramki pochodne dodają do niej swoje wiersze.
        /// </summary>
        protected TableLayoutPanel tblEditors;

        /// <summary>
        /// Loads a fresh style with a new Guid, so the frame has something to edit before any
        /// caller loads one.
        /// </summary>
        public DirectionPointStyleEditFrame()
            : this("Styl punktu kierunkowego")
        {
            LoadStyle(DirectionPointStyleWrp.CreateStyle(Guid.NewGuid(), new DirectionPointStyle { Name = "Nowy styl punktu kierunkowego" }));
        }

        /// <summary>
        /// Builds the controls but loads no style. DrivePointStyleEditFrame calls this constructor
        /// so that its own controls exist before its LoadStyle override runs.
        /// </summary>
        protected DirectionPointStyleEditFrame(string caption)
        {
            InitializeComponent();
            Caption = caption;
        }

        /// <summary>
        /// Edytowany styl.
        /// </summary>
        protected DirectionPointStyleWrp EditedStyle
        {
            get { return editedStyle; }
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podanym stylem.
        /// </summary>
        public override void LoadStyle(StyleWrp style)
        {
            // The cast throws InvalidCastException for any other wrapper type.
            editedStyle = (DirectionPointStyleWrp)style;
            base.LoadStyle(style);
            txtName.Text = editedStyle.Name;
            cmbAngleColumnName.EditValue = editedStyle.AngleColumnName;
        }

        /// <summary>
        /// Zwraca styl o atrybutach zgodnych z ustawieniami kontrolek.
        /// </summary>
        public override StyleWrp GetStyle()
        {
            editedStyle.Name = txtName.Text;
            // Text is read rather than EditValue, so whatever the combo shows, typed or picked,
            // becomes the column name.
            editedStyle.AngleColumnName = cmbAngleColumnName.Text;
            return editedStyle;
        }

        protected override void OnFeatureSourceChanged(EventArgs args)
        {
            base.OnFeatureSourceChanged(args);
            GeoEditFrameLayout.FillColumnsCombo(cmbAngleColumnName, FeatureSource);
        }

        private void BtnAnglePointStyle_Click(object sender, EventArgs e)
        {
            // A null result from EditStyle keeps the current nested style.
            editedStyle.AnglePointStyle = GeoEditFrameLayout.EditStyle<PointStyleEditFrame, PointStyleWrp>(editedStyle.AnglePointStyle) ?? editedStyle.AnglePointStyle;
        }

        private void BtnFailurePointStyle_Click(object sender, EventArgs e)
        {
            editedStyle.FailurePointStyle = GeoEditFrameLayout.EditStyle<PointStyleEditFrame, PointStyleWrp>(editedStyle.FailurePointStyle) ?? editedStyle.FailurePointStyle;
        }

        private void InitializeComponent()
        {
            this.txtName = new TextEdit();
            this.cmbAngleColumnName = new ComboBoxEdit();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.tblEditors = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(this.tblEditors, "Nazwa", this.txtName);
            GeoEditFrameLayout.AddRow(this.tblEditors, "Kolumna kąta", this.cmbAngleColumnName);
            GeoEditFrameLayout.AddButton(this.tblEditors, "Styl punktu", this.BtnAnglePointStyle_Click);
            GeoEditFrameLayout.AddButton(this.tblEditors, "Styl punktu bez kąta", this.BtnFailurePointStyle_Click);
            // 
            // DirectionPointStyleEditFrame
            // 
            this.Name = "DirectionPointStyleEditFrame";
            this.Size = new Size(320, 250);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
