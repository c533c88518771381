/*
 * Describes a global configuration entry that holds a list of configs, with lookup by id and a
 * built-in default list.
 */
using System;
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public interface ICollectionGlobalConfigEntry<TConfig> : IGlobalConfigEntry
    {
        List<TConfig> Configs { get; set; }

        bool ContainsConfig(Guid itemId);
        TConfig GetConfigById(Guid itemId);
        List<TConfig> GetPredefinedConfigs();
    }
}
