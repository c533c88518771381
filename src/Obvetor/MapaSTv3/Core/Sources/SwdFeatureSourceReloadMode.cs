/*
 * Chooses whether an Swd feature source reloads by filter or by identifiers.
 */
using Obvetor.MapaSTv3.Core.Sources.Filters;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public enum SwdFeatureSourceReloadMode
    {
        Filter = 1,
        Identifiers = 2
    }
}
