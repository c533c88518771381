/*
 * Delegate signature for handlers that take TreeListNodeAppendingEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void TreeListNodeAppendingEventHandler(object sender, TreeListNodeAppendingEventArgs args);
}
