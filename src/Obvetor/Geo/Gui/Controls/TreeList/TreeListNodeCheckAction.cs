/*
 * Check state actions: set checked, set unchecked, or invert the current state.
 */
namespace Obvetor.Geo.Gui.Controls.TreeList
{
    public enum TreeListNodeCheckAction
    {
        Check,
        Uncheck,
        Invert
    }
}
