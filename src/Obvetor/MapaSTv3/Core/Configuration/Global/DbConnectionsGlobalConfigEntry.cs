/*
 * Gives the list of database connection configurations its storage kind and XML name. Keeping the
 * list, lookup by Id, and XML reading and writing all come from CollectionGlobalConfigEntry.
 */
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    /// <summary>
    /// Konfiguracja wprowadzonych połączeń do bazy danych.
    /// </summary>
    public class DbConnectionsGlobalConfigEntry : CollectionGlobalConfigEntry<IDbConnectionConfig>, IDbConnectionConfigManager
    {
        #region Properties

        /// <summary>
        /// GlobalConfigEntry saves and loads the whole serialized list through its persister under
        /// this kind.
        /// </summary>
        public override GlobalParameterKind PersistKind
        {
            get { return GlobalParameterKind.DbConnectionsConfiguration; }
        }

        /// <summary>
        /// Nazwa konfiguracji używana podczas persystencji.
        /// </summary>
        public override string PersistName
        {
            // Passed to XmlSerializationHelper.Serialize as the name when saving.
            get { return "dbConnectionsConfig"; }
        }

        #endregion
    }
}
