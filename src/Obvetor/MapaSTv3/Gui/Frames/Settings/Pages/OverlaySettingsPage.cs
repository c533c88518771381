using System.ComponentModel;
using Obvetor.MapaSTv3.Core.Overlays;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// A settings page of an overlay: it reads and writes the settings of the overlay it is given.
    /// </summary>
    [ToolboxItem(false)]
    public class OverlaySettingsPage : SettingsPage
    {
        private OverlayWrp overlay;

        public OverlaySettingsPage()
            : this(null)
        {
        }

        public OverlaySettingsPage(OverlayWrp overlay)
        {
            this.overlay = overlay;
        }

        public OverlayWrp Overlay
        {
            get { return overlay; }
        }
    }
}
