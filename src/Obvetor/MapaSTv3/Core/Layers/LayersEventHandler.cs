/*
 * Signature for layer events that pass the sender and a LayersEventArgs.
 */
namespace Obvetor.MapaSTv3.Core.Layers
{
    public delegate void LayersEventHandler(object sender, LayersEventArgs args);
}
