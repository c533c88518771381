// Stand-in for DevExpress.XtraRichEdit (DevExpress WinForms suite, not served): the zoom of the
// simple view and the bar manager a rich edit control takes its menus from, as 035's info control
// sets them.
namespace DevExpress.XtraRichEdit
{
    public partial class SimpleView
    {
        public float ZoomFactor { get; set; } = 1f;
    }

    public partial class RichEditControl
    {
        public object MenuManager { get; set; }
    }
}
