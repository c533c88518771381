/*
 * Delegate signature for handlers that take TreeListNodesEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void TreeListNodesEventHandler(object sender, TreeListNodesEventArgs args);
}
