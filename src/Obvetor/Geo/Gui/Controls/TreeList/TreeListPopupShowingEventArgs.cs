using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// Raised before a tree list shows its popup menu: what was clicked (HitInfo), and the menu
    /// items that handlers want hidden this time.
    /// </summary>
    public class TreeListPopupShowingEventArgs : System.EventArgs
    {
        public TreeListPopupShowingEventArgs(TreeListHitInfo hitInfo)
        {
            HitInfo = hitInfo;
            BarItemsToHide = new List<BarItem>();
        }

        public TreeListHitInfo HitInfo { get; private set; }

        public List<BarItem> BarItemsToHide { get; private set; }
    }
}
