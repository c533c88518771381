/*
 * Delegate signature for handlers that take TreeListPopupShowingEventArgs.
 */
using System;

namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void TreeListPopupShowingEventHandler(Object sender, TreeListPopupShowingEventArgs args);
}
