/*
 * Kinds of application details: parameters, modules or users.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    public enum AppDetailsKind
    {
        Parameters,

        Modules,

        Users
    }
}
