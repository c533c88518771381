namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Obvetor.MapaSTv3.Core.Layers;

    /// <summary>
    /// Udostępnia właściwości klasom, które zapamiętują warstwy (klasy pochodne LayerWrp), ale nie
    /// przejmują na własność.
    /// </summary>
    public interface ILayersHolder
    {
        /// <summary>
        /// The holder keeps these layers without owning them. ReleaseLayers asks it to drop them.
        /// </summary>
        ReadOnlyCollection<LayerWrp> HeldLayers { get; }

        void ReleaseLayers(IEnumerable<LayerWrp> layers);
    }
}
