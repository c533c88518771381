/*
 * Edits a value style's name and the column whose values pick the style. GetStyle writes both into
 * the wrapper that LoadStyle kept and returns that same object. The column list is refilled
 * whenever the feature source changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu wartości: nazwa stylu i kolumna, której wartości wybierają styl obiektu.
    /// </summary>
    public class ValueStyleEditFrame : CompoundStyleEditFrame
    {
        private ValueStyleWrp editedStyle;
        private TextEdit txtName;
        private ComboBoxEdit cmbColumnName;

        public ValueStyleEditFrame()
        {
            InitializeComponent();
            // A new value style is loaded so the frame has something to edit before any caller
            // loads one.
            LoadStyle(new ValueStyleWrp { Name = "Nowy styl wartości" });
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podanym stylem.
        /// </summary>
        public override void LoadStyle(StyleWrp style)
        {
            // Throws InvalidCastException for any other wrapper type.
            editedStyle = (ValueStyleWrp)style;
            base.LoadStyle(style);
            txtName.Text = editedStyle.Name;
            cmbColumnName.EditValue = editedStyle.ColumnName;
        }

        /// <summary>
        /// Zwraca styl o atrybutach zgodnych z ustawieniami kontrolek.
        /// </summary>
        public override StyleWrp GetStyle()
        {
            editedStyle.Name = txtName.Text;
            // Text is read rather than EditValue, so a typed column name is kept as it stands.
            editedStyle.ColumnName = cmbColumnName.Text;
            return editedStyle;
        }

        protected override void OnFeatureSourceChanged(EventArgs args)
        {
            base.OnFeatureSourceChanged(args);
            GeoEditFrameLayout.FillColumnsCombo(cmbColumnName, FeatureSource);
        }

        private void InitializeComponent()
        {
            this.txtName = new TextEdit();
            this.cmbColumnName = new ComboBoxEdit();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            TableLayoutPanel table = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(table, "Nazwa", this.txtName);
            GeoEditFrameLayout.AddRow(table, "Kolumna wartości", this.cmbColumnName);
            // 
            // ValueStyleEditFrame
            // 
            this.Caption = "Styl wartości";
            this.Name = "ValueStyleEditFrame";
            this.Size = new Size(320, 160);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
