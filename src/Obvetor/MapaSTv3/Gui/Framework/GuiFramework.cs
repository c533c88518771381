using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Forms;

namespace Obvetor.MapaSTv3.Gui.Framework
{
    /// <summary>
    /// Process-wide holder of the map GUI's shared objects: the factory of its forms (set by the
    /// program at start) and the user's map configuration entry (exists from first use).
    /// </summary>
    public static class GuiFramework
    {
        private static readonly MapConfigEntry mapConfigEntry = new MapConfigEntry();

        /// <summary>
        /// The factory that builds the forms hosting the GUI's frames; null until set at start.
        /// </summary>
        public static IGeoFormFactory FormFactory { get; set; }

        public static MapConfigEntry MapConfigEntry
        {
            get { return mapConfigEntry; }
        }
    }
}
