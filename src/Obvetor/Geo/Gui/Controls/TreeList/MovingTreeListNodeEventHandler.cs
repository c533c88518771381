/*
 * Delegate signature for handlers that take MovingTreeListNodeEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void MovingTreeListNodeEventHandler(object sender, MovingTreeListNodeEventArgs args);
}
