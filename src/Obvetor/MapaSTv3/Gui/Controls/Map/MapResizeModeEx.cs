/*
 * Map resize behaviours; PreserveExtent is explicitly 3, so the numeric values are 0, 1 and 3.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    using Obvetor.Geo.Common;

    public enum MapResizeModeEx
    {
        [EnumItem("Zachowaj skalę")]
        PreserveScale,

        [EnumItem("Zachowaj skalę i wyśrodkuj")]
        PreserveScaleAndCenter,

        [EnumItem("Zachowaj obszar")]
        PreserveExtent = 3
    }
}
