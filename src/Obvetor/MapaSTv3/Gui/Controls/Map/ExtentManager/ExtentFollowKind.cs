/*
 * Ways the map extent follows a target: centre only, or centre and fit.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager
{
    using Obvetor.Geo.Common;

    public enum ExtentFollowKind
    {
        [EnumItem("Wyśrodkuj")]
        Center,

        [EnumItem("Wyśrodkuj i dopasuj")]
        CenterAndFit
    }
}
