/*
 * Receives the LayerProcessReport from the Load methods of ILayerFactory.
 */
namespace Obvetor.MapaSTv3.Core.Layers
{
    public delegate void LayerProcessCompletedCallback(LayerProcessReport report);
}
