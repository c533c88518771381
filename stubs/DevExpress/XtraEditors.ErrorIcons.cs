// Stand-in for DevExpress XtraEditors (not served): an editor view info's error icon (kept; the
// stand-in grid paints no cells) and the error provider's icons (blank placeholders).
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial class BaseEditViewInfo
    {
        public string ErrorIconText { get; set; }
        public bool ShowErrorIcon { get; set; }
        public bool FillBackground { get; set; }
        public Image ErrorIcon { get; set; }

        /// <summary>Recalculates the layout after a change (nothing is laid out by the stand-in).</summary>
        public void CalcViewInfo(Graphics g) { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public class DXErrorProvider
    {
        /// <summary>The icon shown for an error type: a blank 16x16 placeholder.</summary>
        public static Image GetErrorIconInternal(ErrorType errorType) { return new Bitmap(16, 16); }
    }
}
