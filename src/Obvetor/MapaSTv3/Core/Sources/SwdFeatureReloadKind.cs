/*
 * Reload action for an Swd feature: add or reload it, or delete it.
 */
namespace Obvetor.MapaSTv3.Core.Sources
{
    public enum SwdFeatureReloadKind
    {
        AddOrReload = 1,
        Delete = 2
    }
}
