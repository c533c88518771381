/*
 * Signature for events that pass the sender and a LayerOverlaysEventArgs.
 */
namespace Obvetor.MapaSTv3.Core.Layers
{
    public delegate void LayerOverlaysEventHandler(object sender, LayerOverlaysEventArgs args);
}
