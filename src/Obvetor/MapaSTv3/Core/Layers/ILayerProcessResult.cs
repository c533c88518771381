/*
 * Outcome of producing a layer: the layer and its info text, or a failure flag with a reason and
 * an exception.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public interface ILayerProcessResult
    {
        LayerWrp Layer { get; }
        string LayerInfo { get; }

        bool Failed { get; }
        string ErrorReason { get; }
        Exception ErrorException { get; }
    }
}
