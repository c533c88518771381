using System.ComponentModel;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// A settings page of a layer: it reads and writes the settings of the layer it is given.
    /// </summary>
    [ToolboxItem(false)]
    public class LayerSettingsPage : SettingsPage
    {
        private LayerWrp layer;

        public LayerSettingsPage()
            : this(null)
        {
        }

        public LayerSettingsPage(LayerWrp layer)
        {
            this.layer = layer;
        }

        public LayerWrp Layer
        {
            get { return layer; }
        }
    }
}
