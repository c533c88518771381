/*
 * Names where a bar item link sits: at the beginning or at the end.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Common
{
    public enum BarItemLinkLocation
    {
        Begin,
        End
    }
}
