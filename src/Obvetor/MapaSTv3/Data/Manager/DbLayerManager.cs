using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Data.Manager
{
    /// <summary>
    /// Saves the database layers manager's entries: each entry is created, updated or deleted in
    /// its database; an entry that fails is reported and the others are still saved.
    /// </summary>
    public class DbLayerManager
    {
        private readonly List<DbLayerManagerEntry> entries = new List<DbLayerManagerEntry>();

        public List<DbLayerManagerEntry> Entries
        {
            get { return entries; }
        }

        /// <summary>
        /// Removals go first, so a new layer may take the table name of a removed one (the manager
        /// checks table names only among the entries that stay).
        /// </summary>
        public DbLayerManagerSaveResult Save()
        {
            var result = new DbLayerManagerSaveResult();

            foreach (var entry in entries.OrderBy(item => item.LayerConfig.RemoveFlag ? 0 : 1))
            {
                try
                {
                    entry.Save();
                }
                catch (Exception ex)
                {
                    CoreFramework.Logger.Error(ex);
                    result.FailedEntries.Add(entry);
                }
            }

            return result;
        }

        public class DbLayerManagerSaveResult
        {
            private readonly List<DbLayerManagerEntry> failedEntries = new List<DbLayerManagerEntry>();

            public List<DbLayerManagerEntry> FailedEntries
            {
                get { return failedEntries; }
            }

            public bool IsOk
            {
                get { return failedEntries.Count == 0; }
            }
        }
    }
}
