/*
 * Opens only the layers that were still closed and remembers them, so a later CloseLayers call
 * closes exactly those and leaves layers that were already open as they were.
 */
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class LayerOpener
    {
        #region Fields

        private List<LayerWrp> layersToClose = new List<LayerWrp>();

        #endregion Fields

        #region Constructors

        public LayerOpener()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns this so CloseLayers can be chained. A second call before closing skips layers
        /// the first call opened, because they now report IsOpen.
        /// </summary>
        public LayerOpener OpenLayers(IEnumerable<LayerWrp> layers)
        {
            foreach (LayerWrp layer in layers)
            {
                if (!layer.IsOpen)
                {
                    layersToClose.Add(layer);
                    layer.Open();
                }
            }

            return this;
        }

        public void CloseLayers()
        {
            foreach (LayerWrp layer in layersToClose)
            {
                layer.Close();
            }

            // Clearing lets the same opener be reused for another open and close round.
            layersToClose.Clear();
        }

        #endregion Methods
    }
}
