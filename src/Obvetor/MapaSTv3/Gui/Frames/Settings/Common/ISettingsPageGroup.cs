/*
 * Describes a page group: a captioned, image-bearing list of settings pages tied to its pages
 * manager.
 */
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Common
{
    public interface ISettingsPageGroup
    {
        ISettingsPagesManager Manager { get; set; }
        GeoList<ISettingsPage> Pages { get; }
        string Caption { get; set; }
        Image Glyph { get; set; }
    }
}
