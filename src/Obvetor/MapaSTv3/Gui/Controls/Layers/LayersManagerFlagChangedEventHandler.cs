/*
 * Delegate for handlers notified when a layers manager flag changes.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    public delegate void LayersManagerFlagChangedEventHandler(object sender, LayersManagerFlagChangedEventArgs args);
}
