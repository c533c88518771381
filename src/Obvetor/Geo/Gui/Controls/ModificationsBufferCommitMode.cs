/*
 * Three buffer commit modes, with explicit numeric values 0, 1 and 2.
 */
namespace Obvetor.Geo.Gui.Controls
{
    public enum ModificationsBufferCommitMode
    {
        Manual = 0,
        AutoImmediate = 1,
        AutoPostponed = 2
    }
}
