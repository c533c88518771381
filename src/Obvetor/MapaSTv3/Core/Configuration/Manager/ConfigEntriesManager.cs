/*
 * Holds a list of configuration entries that a subclass builds once. Save, load and
 * predefined-config loading run over it in list order.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public abstract class ConfigEntriesManager
    {
        #region Fields

        private List<IConfigEntry> configEntries;

        #endregion

        #region Methods

        /// <summary>
        /// Called from the base constructor before a subclass constructor body has run, so
        /// overrides must not rely on subclass fields.
        /// </summary>
        protected abstract IEnumerable<IConfigEntry> GetConfigEntries();

        #endregion

        #region Ctors

        public ConfigEntriesManager()
        {
            configEntries = new List<IConfigEntry>();
            configEntries.AddRange(GetConfigEntries());
        }

        #endregion

        #region Properties

        public List<IConfigEntry> ConfigEntries
        {
            get { return configEntries; }
        }

        #endregion

        #region Public methods

        public void Save()
        {
            foreach (var configEntry in configEntries)
            {
                // Entries whose Persistable is false are skipped here and in Load.
                if (configEntry.Persistable)
                    configEntry.Save();
            }
        }

        public void Load()
        {
            foreach (var configEntry in configEntries)
            {
                if (configEntry.Persistable)
                    configEntry.Load();
            }
        }

        public void LoadPredefinedConfig()
        {
            foreach (var configEntry in configEntries)
            {
                // Runs for every entry, persistable or not.
                configEntry.LoadPredefinedConfig();
            }
        }

        #endregion
    }
}
