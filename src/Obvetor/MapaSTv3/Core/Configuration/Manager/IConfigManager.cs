using System;
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    // Interface odpowiedzialny za ogólne zarządzanie parametrami konfiguracyjnymi
    // typu Config (styli, obrazków, ikon, chmur, itp.)
    public interface IConfigManager<ItemType> where ItemType : IConfig
    {
        /// <summary>
        /// Configs held by this manager; Load fills the list and Save persists it.
        /// </summary>
        List<ItemType> Configs { get; }

        bool ContainsConfig(Guid configId);
        /// <summary>
        /// Call ContainsConfig first, since the result for an unknown id is not defined here.
        /// </summary>
        ItemType GetConfigById(Guid configId);

        void Save();
        void Load();

        /// <summary>
        /// Built-in configs that ship with the application, as opposed to ones users have added.
        /// </summary>
        List<ItemType> GetPredefinedConfigs();
    }
}
