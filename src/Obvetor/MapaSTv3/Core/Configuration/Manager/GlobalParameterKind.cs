/*
 * Names the global parameters kept by IGlobalParameterPersister. Each member is the key passed to
 * it as parameterKind.
 */
namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public enum GlobalParameterKind
    {
        WorkspaceDirectory,
        StylesConfiguration,
        UrlsConfiguration,
        DbConnectionsConfiguration,
        FeatureLayerCategories,
        ProjectsTemplates,
        LayersTemplates,
        ServiceTime
    }
}
