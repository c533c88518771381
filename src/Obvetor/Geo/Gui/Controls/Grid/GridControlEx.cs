using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;

namespace Obvetor.Geo.Gui.Controls.Grid
{
    /// <summary>
    /// A grid with its own popup menu: a right click asks PopupMenuShowing which items to disable
    /// this time, then shows the menu with the others enabled.
    /// </summary>
    public class GridControlEx : GridControl
    {
        public PopupMenu PopupMenu { get; set; }

        public event GridControlPopupShowingEventHandler PopupMenuShowing;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Right && PopupMenu != null)
            {
                GridControlPopupShowingEventArgs args = new GridControlPopupShowingEventArgs();

                if (PopupMenuShowing != null)
                    PopupMenuShowing(this, args);

                foreach (LinkPersistInfo info in PopupMenu.LinksPersistInfo)
                    info.Item.Enabled = !args.BarItemsToDisable.Contains(info.Item);

                PopupMenu.ShowPopup(PointToScreen(e.Location), this);
            }
        }
    }
}
