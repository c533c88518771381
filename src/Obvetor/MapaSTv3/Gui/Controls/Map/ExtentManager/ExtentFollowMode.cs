/*
 * When the extent follows its target: always, only when the target is not visible, or never.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager
{
    using Obvetor.Geo.Common;

    public enum ExtentFollowMode
    {
        [EnumItem("Zawsze")]
        Always,

        [EnumItem("Gdy niewidoczny")]
        IfNotVisible,

        [EnumItem("Nigdy")]
        Never
    }
}
