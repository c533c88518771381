using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// Ramka edycji stylu prostego (punktu, linii, obszaru, tekstu): nazwa stylu i edytory, które
    /// dodają ramki pochodne. Edytowany jest wczytany styl; GetStyle zwraca go z ustawieniami
    /// kontrolek.
    /// </summary>
    public class SimpleStyleEditFrame : StyleEditFrame
    {
        private StyleWrp editedStyle;
        private TextEdit txtName;

        /// <summary>
        /// Tabela edytorów: ramki pochodne dodają do niej swoje wiersze.
        /// </summary>
        protected TableLayoutPanel tblEditors;

        public SimpleStyleEditFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edytowany styl.
        /// </summary>
        protected StyleWrp EditedStyle
        {
            get { return editedStyle; }
        }

        /// <summary>
        /// Ustawia kontrolki zgodnie z podanym stylem.
        /// </summary>
        public override void LoadStyle(StyleWrp style)
        {
            editedStyle = style;
            base.LoadStyle(style);
            txtName.Text = style.Name;
            ShowStyle();
        }

        /// <summary>
        /// Zwraca styl o atrybutach zgodnych z ustawieniami kontrolek.
        /// </summary>
        public override StyleWrp GetStyle()
        {
            editedStyle.Name = txtName.Text;
            ApplyControls();
            editedStyle.RefreshSampleImage();
            return editedStyle;
        }

        /// <summary>
        /// Ustawia edytory ramki pochodnej zgodnie z edytowanym stylem.
        /// </summary>
        protected virtual void ShowStyle()
        {
        }

        /// <summary>
        /// Zapisuje ustawienia edytorów ramki pochodnej w edytowanym stylu.
        /// </summary>
        protected virtual void ApplyControls()
        {
        }

        private void InitializeComponent()
        {
            this.txtName = new TextEdit();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.tblEditors = GeoEditFrameLayout.CreateTable(this.pnlContainer);
            GeoEditFrameLayout.AddRow(this.tblEditors, "Nazwa", this.txtName);
            // 
            // SimpleStyleEditFrame
            // 
            this.Name = "SimpleStyleEditFrame";
            this.Size = new Size(320, 250);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
