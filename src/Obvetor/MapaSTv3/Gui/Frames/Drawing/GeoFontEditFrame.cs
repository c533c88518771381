/*
 * Edits a font through a name list filled with the installed font families, a 1–200 size spin and
 * four style check boxes. LoadFont copies a font's attributes into the controls without keeping
 * the font. GetFont builds a new font from the controls each time it is called.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing
{
    /// <summary>
    /// Ramka edycji czcionki: nazwa, rozmiar i styl.
    /// </summary>
    public class GeoFontEditFrame : GeoFrame
    {
        private ComboBoxEdit cmbFontName;
        private SpinEdit spinSize;
        private CheckEdit chckBold;
        private CheckEdit chckItalic;
        private CheckEdit chckUnderline;
        private CheckEdit chckStrikeout;

        public GeoFontEditFrame()
        {
            InitializeComponent();
            ParentFormStartPosition = FormStartPosition.CenterParent;
            LoadFont(new GeoFontWrp());
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podaną czcionką.
        /// </summary>
        public void LoadFont(GeoFontWrp font)
        {
            cmbFontName.EditValue = font.FontName;
            spinSize.Value = (decimal)font.Size;
            chckBold.Checked = font.IsBold;
            chckItalic.Checked = font.IsItalic;
            chckUnderline.Checked = font.IsUnderline;
            chckStrikeout.Checked = font.IsStrikeout;
        }

        /// <summary>
        /// Zwraca nową czcionkę o atrybutach zgodnych z ustawieniami kontrolek.
        /// </summary>
        public GeoFontWrp GetFont()
        {
            // Each checked box ORs its flag into Regular. For example, Bold and Underline checked
            // gives Regular | Bold | Underline, and no boxes checked leaves Regular.
            DrawingFontStyles style = DrawingFontStyles.Regular;
            if (chckBold.Checked) style |= DrawingFontStyles.Bold;
            if (chckItalic.Checked) style |= DrawingFontStyles.Italic;
            if (chckUnderline.Checked) style |= DrawingFontStyles.Underline;
            if (chckStrikeout.Checked) style |= DrawingFontStyles.Strikeout;

            // The name is read from the combo's Text, so a typed name counts as well as a picked
            // one. The decimal size is narrowed to float.
            return GeoFontWrp.FromGeoFont(new GeoFont(cmbFontName.Text, (float)spinSize.Value, style));
        }

        private void InitializeComponent()
        {
            this.cmbFontName = new ComboBoxEdit();
            this.spinSize = new SpinEdit();
            this.chckBold = new CheckEdit();
            this.chckItalic = new CheckEdit();
            this.chckUnderline = new CheckEdit();
            this.chckStrikeout = new CheckEdit();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbFontName
            // 
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (string name in fonts.Families.Select(item => item.Name))
                {
                    this.cmbFontName.Properties.Items.Add(name);
                }
            }
            // 
            // spinSize
            // 
            this.spinSize.Properties.MinValue = 1;
            this.spinSize.Properties.MaxValue = 200;
            this.chckBold.Properties.Caption = "Pogrubiona";
            this.chckItalic.Properties.Caption = "Kursywa";
            this.chckUnderline.Properties.Caption = "Podkreślona";
            this.chckStrikeout.Properties.Caption = "Przekreślona";
            // 
            // pnlContainer
            // 
            TableLayoutPanel table = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(table, "Nazwa", this.cmbFontName);
            GeoEditFrameLayout.AddRow(table, "Rozmiar", this.spinSize);
            GeoEditFrameLayout.AddRow(table, string.Empty, this.chckBold);
            GeoEditFrameLayout.AddRow(table, string.Empty, this.chckItalic);
            GeoEditFrameLayout.AddRow(table, string.Empty, this.chckUnderline);
            GeoEditFrameLayout.AddRow(table, string.Empty, this.chckStrikeout);
            this.pnlContainer.Size = new Size(260, 170);
            // 
            // GeoFontEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Czcionka";
            this.Name = "GeoFontEditFrame";
            this.Size = new Size(260, 210);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
