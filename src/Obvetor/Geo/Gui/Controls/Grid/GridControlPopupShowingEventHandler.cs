/*
 * Delegate signature for handlers that take GridControlPopupShowingEventArgs.
 */
using System;

namespace Obvetor.Geo.Gui.Controls.Grid
{
    public delegate void GridControlPopupShowingEventHandler(Object sender, GridControlPopupShowingEventArgs args);
}
