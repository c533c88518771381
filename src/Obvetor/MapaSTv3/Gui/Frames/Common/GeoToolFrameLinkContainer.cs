/*
 * Enumerates three link containers: MenuBar is 0, StatusBar 1 and ToolsMenu 2.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
    public enum GeoToolFrameLinkContainer
    {
        MenuBar,
        StatusBar,
        ToolsMenu,
    }
}
