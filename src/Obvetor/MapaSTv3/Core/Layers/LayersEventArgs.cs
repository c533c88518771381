/*
 * Event argument types carrying a list of overlays or a list of layers. The list can be built from
 * a single item or a sequence, and the list is exposed directly, so every handler sees, and can
 * change, the same instance.
 */
using System;
using System.Collections.Generic;

using Obvetor.MapaSTv3.Core.Overlays;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class LayerOverlaysEventArgs : EventArgs
    {
        private List<LayerOverlayWrp> overlays = new List<LayerOverlayWrp>();

        public LayerOverlaysEventArgs(LayerOverlayWrp overlay)
        {
            overlays.Add(overlay);
        }

        public LayerOverlaysEventArgs(IEnumerable<LayerOverlayWrp> overlays)
        {
            this.overlays.AddRange(overlays);
        }

        public List<LayerOverlayWrp> Overlays
        {
            get { return overlays; }
        }
    }

    public class LayersEventArgs : EventArgs
    {
        private List<LayerWrp> layers = new List<LayerWrp>();

        public LayersEventArgs(LayerWrp layer)
        {
            layers.Add(layer);
        }

        public LayersEventArgs(IEnumerable<LayerWrp> layers)
        {
            this.layers.AddRange(layers);
        }

        public List<LayerWrp> Layers
        {
            get { return layers; }
        }
    }
}
