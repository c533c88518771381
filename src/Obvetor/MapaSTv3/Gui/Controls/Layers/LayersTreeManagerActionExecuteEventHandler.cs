/*
 * Delegate for handlers of an action executed by the layers tree manager.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    public delegate void LayersTreeManagerActionExecuteEventHandler(object sender, LayersTreeManagerActionExecuteEventArgs args);
}
