// Stand-in for DevExpress XtraEditors (not served): the combo box member that the map's address
// search frame (036) sets in its designer code. Built on System.Windows.Forms.
namespace DevExpress.XtraEditors
{
    public partial class ComboBoxEdit
    {
        /// <summary>The bar manager whose menus the editor uses (kept only).</summary>
        public object MenuManager { get; set; }
    }
}
