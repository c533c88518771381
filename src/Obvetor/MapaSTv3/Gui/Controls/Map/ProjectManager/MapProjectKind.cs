/*
 * Kinds of map project: a template or a user's project.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public enum MapProjectKind
    {
        Template,

        UserProject
    }
}
