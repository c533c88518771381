using System.Windows.Forms;

namespace Obvetor.Geo.Gui.Forms
{
    /// <summary>
    /// The custom colour dialog: opens with the custom colour part shown, any colour allowed.
    /// </summary>
    public class ColorDialogEx : ColorDialog
    {
        public ColorDialogEx()
        {
            FullOpen = true;
            AnyColor = true;
        }
    }
}
