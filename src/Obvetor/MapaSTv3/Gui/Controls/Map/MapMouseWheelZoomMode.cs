/*
 * Which zoom an upward wheel turn gives: zoom in, or zoom out.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    using Obvetor.Geo.Common;

    public enum MapMouseWheelZoomMode
    {
        [EnumItem("Obrót w górę - powiększ")]
        WheelUpZoomIn,

        [EnumItem("Obrót w górę - pomniejsz")]
        WheelUpZoomOut
    }
}
