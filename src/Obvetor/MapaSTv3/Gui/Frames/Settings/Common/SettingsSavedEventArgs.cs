/*
 * Event data for a settings save, carrying the settings pages that were saved as a read-only value
 * list.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Common {
    public class SettingsSavedEventArgs : ReadOnlyValueListEventArgs<ISettingsPage> {
        public SettingsSavedEventArgs(IEnumerable<ISettingsPage> frames)
            : base(frames) {
        }
    }
}
