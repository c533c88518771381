/*
 * Extends a configuration entry with the kind of global parameter it is saved as and a replaceable
 * persister.
 */
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public interface IGlobalConfigEntry : IConfigEntry
    {
        GlobalParameterKind PersistKind { get; }

        IGlobalParameterPersister Persister { get; set; }
    }
}
