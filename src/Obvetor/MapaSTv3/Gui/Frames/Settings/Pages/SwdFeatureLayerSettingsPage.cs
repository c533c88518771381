using System.ComponentModel;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// A settings page of an SWD layer: it reads and writes the filter of the layer it is given.
    /// </summary>
    [ToolboxItem(false)]
    public class SwdFeatureLayerSettingsPage : LayerSettingsPage
    {
        public SwdFeatureLayerSettingsPage()
            : this(null)
        {
        }

        public SwdFeatureLayerSettingsPage(SwdFeatureLayerWrp layer)
            : base(layer)
        {
        }

        public new SwdFeatureLayerWrp Layer
        {
            get { return base.Layer as SwdFeatureLayerWrp; }
        }
    }
}
