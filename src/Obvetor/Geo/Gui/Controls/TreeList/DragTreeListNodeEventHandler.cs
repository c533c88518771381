/*
 * Delegate signature for handlers that take DragTreeListNodeEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void DragTreeListNodeEventHandler(object sender, DragTreeListNodeEventArgs args);
}
