/*
 * Node move direction; Unknown is the default, zero-valued member.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public enum TreeListNodeMoveDirection
    {
        Unknown,
        Up,
        Down
    }
}
