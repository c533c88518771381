/*
 * Delegate signature for handlers that take TreeListNodeEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void TreeListNodeEventHandler(object sender, TreeListNodeEventArgs args);
}
