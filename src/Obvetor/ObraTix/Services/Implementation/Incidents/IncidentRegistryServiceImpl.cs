/*
 * Stores and reads the availability count table's configuration as rows of key, position and id in
 * SWD_INC_AVAIL_TABLE_CONF. Saving rewrites each given key inside one transaction, with the
 * refresh time added as one more key. Reading groups the rows back into one list per key, in
 * position order. Keys left out of a save keep their stored rows, and a read returns the refresh
 * time as an ordinary one-element entry under REFRESH_MINUTES.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Incidents;

namespace Obvetor.ObraTix.Services.Implementation.Incidents
{
    /// <summary>
    /// The availability count table's configuration, one row per key and position
    /// (SWD_INC_AVAIL_TABLE_CONF); the refresh time is kept under the key REFRESH_MINUTES.
    /// </summary>
    public class IncidentRegistryServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IIncidentRegistryService
    {
        /// <summary>
        /// The refresh time is saved under this key as a single id, and a configuration entry with
        /// the same key is overwritten by refreshMinutes.
        /// </summary>
        public const string RefreshMinutesKey = "REFRESH_MINUTES";

        public void SaveAvailabilityTableConfiguration(Dictionary<string, List<long>> configuration, int refreshMinutes)
        {
            // The caller's dictionary is copied so that adding the refresh key leaves it
            // unchanged. Example: {"VEHICLES": [5, 9]} with refreshMinutes 3 gives the rows
            // (VEHICLES, 0, 5), (VEHICLES, 1, 9) and (REFRESH_MINUTES, 0, 3).
            Dictionary<string, List<long>> rows = new Dictionary<string, List<long>>(configuration);
            rows[RefreshMinutesKey] = new List<long> { refreshMinutes };
            using (IDbConnection connection = DBAccess.GetConnection())
            {
                // BeginTransaction needs an open connection, and the connection from GetConnection
                // may come back closed.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    foreach (KeyValuePair<string, List<long>> row in rows)
                    {
                        // Deleting before inserting makes each save a replacement of the key's
                        // rows. A key with an empty list ends with no rows and is missing from the
                        // next read.
                        using (IDbCommand delete = DBAccess.GetCommand(transaction, "DELETE FROM SWD_INC_AVAIL_TABLE_CONF WHERE CONF_KEY = @p_key"))
                        {
                            DBAccess.AddParameter("p_key", row.Key, DbType.String, delete);
                            delete.ExecuteNonQuery();
                        }
                        // The list index becomes POS, and the read orders by POS to give the ids
                        // back in this order.
                        for (int position = 0; position < row.Value.Count; position++)
                        {
                            using (IDbCommand insert = DBAccess.GetCommand(transaction, "INSERT INTO SWD_INC_AVAIL_TABLE_CONF (CONF_KEY, POS, ID_VALUE) VALUES (@p_key, @p_pos, @p_id)"))
                            {
                                DBAccess.AddParameter("p_key", row.Key, DbType.String, insert);
                                DBAccess.AddParameter("p_pos", position, DbType.Int32, insert);
                                DBAccess.AddParameter("p_id", row.Value[position], DbType.Int64, insert);
                                insert.ExecuteNonQuery();
                            }
                        }
                    }
                    // Commit is reached only after every key has been written, so an exception on
                    // any statement leaves the transaction uncommitted.
                    transaction.Commit();
                }
            }
        }

        public Dictionary<string, List<long>> GetAvailabilityTableConfiguration()
        {
            Dictionary<string, List<long>> configuration = new Dictionary<string, List<long>>();
            using (IDbConnection connection = DBAccess.GetConnection())
            using (IDbCommand command = DBAccess.GetCommand(connection, "SELECT CONF_KEY, ID_VALUE FROM SWD_INC_AVAIL_TABLE_CONF ORDER BY CONF_KEY, POS"))
            using (IDataReader reader = DBAccess.GetReader(command))
            {
                while (reader.Read())
                {
                    string key = reader.GetString(0);
                    List<long> ids;
                    // Rows arrive sorted by key and then position, so each key's ids are appended
                    // in their saved order.
                    if (!configuration.TryGetValue(key, out ids))
                    {
                        ids = new List<long>();
                        configuration.Add(key, ids);
                    }
                    // Convert.ToInt64 accepts whichever integer type the provider returns for
                    // ID_VALUE.
                    ids.Add(Convert.ToInt64(reader.GetValue(1)));
                }
            }
            return configuration;
        }

        /// <summary>
        /// Creates a new instance of this class and passes it to the base's CloneBusinessService,
        /// so the clone keeps this concrete type.
        /// </summary>
        public override object Clone()
        {
            IncidentRegistryServiceImpl clone = new IncidentRegistryServiceImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
