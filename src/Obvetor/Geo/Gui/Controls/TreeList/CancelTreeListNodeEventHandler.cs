/*
 * Delegate signature for handlers that take CancelTreeListNodeEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public delegate void CancelTreeListNodeEventHandler(object sender, CancelTreeListNodeEventArgs args);
}
