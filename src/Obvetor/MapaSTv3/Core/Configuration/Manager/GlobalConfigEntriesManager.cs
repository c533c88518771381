/*
 * Builds six global configuration entries in a fixed order and reaches each through a typed
 * property by index. It hands one global persister to all of them, which GlobalConfigEntry's
 * SaveCore, LoadCore and IsPersisted then use to store and read their XML.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Configuration.Global;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public class GlobalConfigEntriesManager : ConfigEntriesManager
    {
        #region Fields

        /// <summary>
        /// Each index must match the position of its entry in GetConfigEntries. If the list order
        /// changes without these, the typed properties read the wrong slot, and their "as" cast
        /// gives null.
        /// </summary>
        private const int WORKSPACE_PATH_CONFIG_ENTRY_INDEX = 0;
        private const int MAP_STYLES_CONFIG_ENTRY_INDEX = 1;
        private const int URLS_CONFIG_ENTRY_INDEX = 2;
        private const int DB_CONNECTIONS_CONFIG_ENTRY_INDEX = 3;
        private const int LAYER_CATEGORIES_CONFIG_ENTRY_INDEX = 4;
        private const int LAYER_TEMPLATES_CONFIG_ENTRY_INDEX = 5;

        private IGlobalParameterPersister persister;

        #endregion

        #region Methods

        /// <summary>
        /// LayerCategoriesGlobalConfigEntry comes after MapStylesGlobalConfigEntry, so a
        /// LoadPredefinedConfig pass in list order reaches the map styles before the layer
        /// categories.
        /// </summary>
        protected override IEnumerable<IConfigEntry> GetConfigEntries()
        {
            return new List<IConfigEntry> { 
                new WorkspacePathGlobalConfigEntry(), 
                new MapStylesGlobalConfigEntry(),
                new UrlsGlobalConfigEntry(),
                new DbConnectionsGlobalConfigEntry(),
                new LayerCategoriesGlobalConfigEntry(),
                new LayerTemplatesGlobalConfigEntry()
            };
        }

        #endregion

        #region Properties

        public IGlobalParameterPersister Persister
        {
            get { return persister; }
            set
            {
                persister = value;
                // Every entry must implement IGlobalConfigEntry. Otherwise the "as" cast yields
                // null and the assignment throws a NullReferenceException.
                this.ConfigEntries.ForEach(item => (item as IGlobalConfigEntry).Persister = value);
            }
        }

        public WorkspacePathGlobalConfigEntry WorkspacePathEntry
        {
            get { return this.ConfigEntries[WORKSPACE_PATH_CONFIG_ENTRY_INDEX] as WorkspacePathGlobalConfigEntry; }
        }

        public MapStylesGlobalConfigEntry MapStylesEntry
        {
            // Returns null rather than throwing if the entry at this index has another type.
            get { return this.ConfigEntries[MAP_STYLES_CONFIG_ENTRY_INDEX] as MapStylesGlobalConfigEntry; }
        }

        public UrlsGlobalConfigEntry WmsUrlsEntry
        {
            get { return this.ConfigEntries[URLS_CONFIG_ENTRY_INDEX] as UrlsGlobalConfigEntry; }
        }

        public DbConnectionsGlobalConfigEntry DbConnectionsEntry
        {
            get { return this.ConfigEntries[DB_CONNECTIONS_CONFIG_ENTRY_INDEX] as DbConnectionsGlobalConfigEntry; }
        }

        public LayerCategoriesGlobalConfigEntry LayerCategoriesEntry
        {
            get { return this.ConfigEntries[LAYER_CATEGORIES_CONFIG_ENTRY_INDEX] as LayerCategoriesGlobalConfigEntry; }
        }

        public LayerTemplatesGlobalConfigEntry LayerTemplatesEntry
        {
            get { return this.ConfigEntries[LAYER_TEMPLATES_CONFIG_ENTRY_INDEX] as LayerTemplatesGlobalConfigEntry; }
        }

        #endregion
    }
}
