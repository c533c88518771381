/*
 * Defines a settings browser contract with a pages manager, an Apply-enabled flag, and Apply,
 * Submit and Cancel operations.
 */
using System.Windows.Forms;
using Obvetor.Geo.Gui;
using Obvetor.MapaSTv3.Gui.Frames.Common;
namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Common
{
    public interface ISettingsBrowser
    {
        ISettingsPagesManager PagesManager { get; set; }
        bool ApplyEnabled { get; set; }
        void Apply();
        void Submit();
        void Cancel();
    }
}
