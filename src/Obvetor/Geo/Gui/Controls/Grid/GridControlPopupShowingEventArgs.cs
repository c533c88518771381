using System;
using System.Collections.Generic;
using DevExpress.XtraBars;

namespace Obvetor.Geo.Gui.Controls.Grid
{
    /// <summary>
    /// Raised before a grid shows its popup menu: the menu items that handlers want disabled this
    /// time.
    /// </summary>
    public class GridControlPopupShowingEventArgs : EventArgs
    {
        public GridControlPopupShowingEventArgs()
        {
            BarItemsToDisable = new List<BarItem>();
        }

        public List<BarItem> BarItemsToDisable { get; private set; }
    }
}
