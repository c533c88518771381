/*
 * A layer processing result that also carries the output layer of the transform.
 */
namespace Obvetor.MapaSTv3.Core.Layers.Factory
{
    public interface ILayerTransformResult : ILayerProcessResult
    {
        LayerWrp OutputLayer { get; set; }
    }
}
