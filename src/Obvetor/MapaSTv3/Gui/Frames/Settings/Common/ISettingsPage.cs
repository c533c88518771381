/*
 * Describes a settings page with its group, caption, glyph, load and save modes, read-only state
 * flags, and calls to initialize, load, save, validate, restore defaults, activate and deactivate
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Gui.Frames.Common;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Common
{
    public interface ISettingsPage
    {
        ISettingsPageGroup Group { get; set; }
        SettingsPageLoadingMode LoadMode { get; set; }
        SettingsPageSavingMode SaveMode { get; set; }
        string Caption { get; set; }
        Bitmap Glyph { get; set; }
        /// <summary>
        /// Control has only a getter, so callers cannot replace the hosted control through this
        /// interface.
        /// </summary>
        Control Control { get; }
        bool Enabled { get; set; }
        bool Initialized { get; }
        bool Loaded { get; }
        bool Saved { get; }
        bool Modified { get; }
        void Activate();
        void Deactivate();
        void Initialize();
        void LoadSettings();
        void SaveSettings();
        void RestoreDefaults();
        bool ValidateSettings();
    }
}
