/*
 * Builds three per-user configuration entries in a fixed order and exposes each through a typed
 * property read by index. Setting Persister passes the same per-user persister to every entry, so
 * all of them save to and load from one store.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Configuration.Local;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    /// <summary>
    /// Manager dla konfiguracji dostępnych per użytkownik.
    /// </summary>
    public class UserConfigEntriesManager : ConfigEntriesManager
    {
        #region Fields

        /// <summary>
        /// Must match the entry order in GetConfigEntries: 0 is workspace path, 1 is printing and 2
        /// is proxy.
        /// </summary>
        private const int WORKSPACE_PATH_CONFIG_ENTRY_INDEX = 0;
        private const int PRINTING_CONFIG_ENTRY_INDEX = 1;
        private const int PROXY_CONFIG_ENTRY_INDEX = 2;

        private IUserParameterPersister persister;

        #endregion

        #region Methods

        /// <summary>
        /// Zwraca listę wszystkich konfiguracji użytkownika.
        /// </summary>
        /// <returns>Lista konfiguracji.</returns>
        protected override IEnumerable<IConfigEntry> GetConfigEntries()
        {
            // The index constants above point into this list, so reordering or inserting entries
            // means updating them too.
            return new List<IConfigEntry> { 
                new WorkspacePathUserConfigEntry(), 
                new PrintingUserConfigEntry(),
                new ProxyUserConfigEntry()
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Serwis do utrwalania.
        /// </summary>
        public IUserParameterPersister Persister
        {
            get { return persister; }
            set
            {
                persister = value;
                // Each entry must implement IUserConfigEntry. Otherwise "as" yields null and the
                // assignment throws a NullReferenceException.
                this.ConfigEntries.ForEach(item => (item as IUserConfigEntry).Persister = value);
            }
        }

        /// <summary>
        /// Konfiguracja ścieżek workspace'a.
        /// </summary>
        public WorkspacePathUserConfigEntry WorkspacePathEntry
        {
            // Returns null rather than throwing if the entry at this index has another type.
            get { return this.ConfigEntries[WORKSPACE_PATH_CONFIG_ENTRY_INDEX] as WorkspacePathUserConfigEntry; }
        }

        /// <summary>
        /// Konfiguracja wydruków.
        /// </summary>
        public PrintingUserConfigEntry PrintingEntry
        {
            get { return this.ConfigEntries[PRINTING_CONFIG_ENTRY_INDEX] as PrintingUserConfigEntry; }
        }

        /// <summary>
        /// Konfiguracja serwera proxy.
        /// </summary>
        public ProxyUserConfigEntry ProxyEntry
        {
            get { return this.ConfigEntries[PROXY_CONFIG_ENTRY_INDEX] as ProxyUserConfigEntry; }
        }

        #endregion
    }
}
