using Obvetor.MapaSTv3.Core.WMS.Capabilities;

namespace Obvetor.MapaSTv3.Gui.Frames.WMS
{
    /// <summary>
    /// One row of a WMS layer grid: a layer of the server's capabilities, whether it can be and is
    /// shown, and its place among the shown layers (null: not shown).
    /// </summary>
    public class WmsLayerGridRow
    {
        private LayerInfo layerInfo;

        public WmsLayerGridRow(LayerInfo layerInfo)
        {
            this.layerInfo = layerInfo;
        }

        public LayerInfo LayerInfo
        {
            get { return layerInfo; }
        }

        public string Name
        {
            get { return layerInfo.Name; }
        }

        public double? MinScale
        {
            get { return layerInfo.MinScaleDenominator; }
        }

        public double? MaxScale
        {
            get { return layerInfo.MaxScaleDenominator; }
        }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public int? ShowOrder { get; set; }
    }
}
