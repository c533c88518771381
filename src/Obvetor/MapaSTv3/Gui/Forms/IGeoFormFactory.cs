/*
 * Contract for creating forms: a generic form for any GeoFrame type, or a settings form built for
 * a target object, a GUI mode and the current map extent.
 */
namespace Obvetor.MapaSTv3.Gui.Forms
{
    using Obvetor.MapaSTv3.Core.Configuration.Global;
    using Obvetor.MapaSTv3.Gui.Frames.Common;
    using Obvetor.MapaSTv3.Gui.Frames.Settings;
    using DevExpress.XtraBars;
    using ThinkGeo.MapSuite.Core;

    /// <summary>
    /// Udostępnia metodę tworzenia nowych formularzy.
    /// </summary>
    public interface IGeoFormFactory
    {
        IGeoForm<FrameType> GetForm<FrameType>() where FrameType : GeoFrame;

        IGeoForm<SettingsBrowserFrame> GetSettingsForm(object targetObject, GuiMode guiMode, RectangleShape currentExtent);
    }
}
