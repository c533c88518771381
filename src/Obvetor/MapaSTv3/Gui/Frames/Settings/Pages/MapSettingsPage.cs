using System.ComponentModel;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// A settings page of the map: it reads and writes the map settings it is given.
    /// </summary>
    [ToolboxItem(false)]
    public class MapSettingsPage : SettingsPage
    {
        private MapConfig mapSettings;

        public MapSettingsPage()
            : this(null)
        {
        }

        public MapSettingsPage(MapConfig mapSettings)
        {
            this.mapSettings = mapSettings;
        }

        public MapConfig MapSettings
        {
            get { return mapSettings; }
        }
    }
}
