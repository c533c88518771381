/*
 * Contract for a persisted configuration entry: its persist name and flags, loading of predefined
 * values, and explicit save and load.
 */
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Configuration
{
    public interface IConfigEntry : IXmlSerializable
    {
        string PersistName { get; }
        bool Persistable { get; set; }
        bool IsPersisted { get; }
        bool IsEmpty { get; }

        void LoadPredefinedConfig();

        void Save();
        void Load();
    }
}
