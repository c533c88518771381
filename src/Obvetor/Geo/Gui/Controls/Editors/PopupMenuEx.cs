using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    /// <summary>
    /// A popup menu that keeps the screen point where it was last shown, so its items can act on
    /// that place (e.g. the map point under a right click).
    /// </summary>
    public class PopupMenuEx : PopupMenu
    {
        public PopupMenuEx()
        {
        }

        public PopupMenuEx(IContainer container)
            : base(container)
        {
        }

        [Browsable(false)]
        public Point PopupScreenPoint { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            PopupScreenPoint = screenPoint;
            ShowPopup(screenPoint, null);
        }
    }
}
