/*
 * Reads and writes device data (device configurations with their capabilities, device messages,
 * AVLU requests, AVLU clients, URI resources and access protocols) by running SQL text through
 * DBAccess and mapping each row with the entity's own Read method. Each reading method follows the
 * same path: open a connection, build a command, bind parameters, read the rows into new entities,
 * then dispose the reader, command and connection in a finally block. The configuration reads join
 * devices to their capabilities and fold the flat joined rows into a device-to-capabilities tree.
 * The save methods compare the incoming list with the stored one. Stored items missing from the
 * incoming list are deleted, new items are inserted and existing ones are updated, all in one
 * transaction that commits once and rolls back on any exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade.Devices;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Implementation;
using Obvetor.ObraTix.Model.Abstract.Communicator;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Services;

namespace Obvetor.ObraTix.Services.Implementation.Devices
{
    /// <summary>
    /// Business service behind IDevicesService. No method shares a connection with another: each
    /// one asks DBAccess for its own connection and releases it before returning, and the save
    /// methods wrap their writes in a transaction on that connection.
    /// </summary>
    public class DevicesServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IDevicesService
    {
        #region *** Configuration ***

        /// <summary>
        /// Returns list of device configurations.
        /// </summary>
        public List<DeviceConfig> GetDevicesConfig()
        {
            // Builds the device list owned by the current database (REC_OWNER equal to
            // DataFramework.DBProd). Deleted devices and deleted capabilities are excluded, and
            // every returned device carries a non-null CapabilityList whose items point back to
            // it.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // Each column is aliased with a _1 (device) or _2 (capability) suffix so that
                // Read(reader, "_1") and Read(reader, "_2") can each pick their own columns out of
                // the same flat row. DC.F_DELETED is tested in the ON clause, not in WHERE. A
                // device whose capabilities are all deleted therefore still yields one row with
                // null _2 columns instead of vanishing from the LEFT JOIN.
                string sqlCommand = @"SELECT 
                        D.ID AS ID_1,
                        D.DEV_EXT_ID AS DEV_EXT_ID_1,
                        D.PARENT_ID AS PARENT_ID_1,
                        D.F_ENABLED AS F_ENABLED_1,
                        D.F_CONFIGURED AS F_CONFIGURED_1,
                        D.F_VIRTUAL AS F_VIRTUAL_1,
                        D.DEV_NAME AS DEV_NAME_1,
                        D.DEV_KIND AS DEV_KIND_1,
                        D.BRAND AS BRAND_1,
                        D.MODEL AS MODEL_1,
                        D.VERSION AS VERSION_1,
                        D.INFO AS INFO_1,
                        D.EX_DATA AS EX_DATA_1,
                        D.DEV_DATA_PUB AS DEV_DATA_PUB_1,
                        D.DEV_DATA_PRIV AS DEV_DATA_PRIV_1,
                        D.DEV_BSIS_ID AS DEV_BSIS_ID_1,
                        D.DEV_AUTH_USER_ID AS DEV_AUTH_USER_ID_1,
                        D.GUID AS GUID_1,
                        D.TYPE_NAME AS TYPE_NAME_1,
                        D.REC_VER_NO AS REC_VER_NO_1,
                        D.CREATED AS CREATED_1,
                        D.CREATOR_ID AS CREATOR_ID_1,
                        D.MODIFIED AS MODIFIED_1,
                        D.MODIFIER_ID AS MODIFIER_ID_1,
                        D.F_DELETED AS F_DELETED_1,
                        D.REC_OWNER AS REC_OWNER_1,
                        D.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        DC.ID AS ID_2,
                        DC.DEVICE_ID AS DEVICE_ID_2,
                        DC.IO_PORT_ID AS IO_PORT_ID_2,
                        DC.CAP_NAME AS CAP_NAME_2,
                        DC.CAP_KIND AS CAP_KIND_2,
                        DC.CAP_DESCRIPTION AS CAP_DESCRIPTION_2,
                        DC.ENTITY_ID AS ENTITY_ID_2,
                        DC.ENTITY_EXTRA_ID AS ENTITY_EXTRA_ID_2,
                        DC.ENTITY_NAME AS ENTITY_NAME_2,
                        DC.ENTITY_KIND AS ENTITY_KIND_2,
                        DC.REC_VER_NO AS REC_VER_NO_2,
                        DC.CREATED AS CREATED_2,
                        DC.CREATOR_ID AS CREATOR_ID_2,
                        DC.MODIFIED AS MODIFIED_2,
                        DC.MODIFIER_ID AS MODIFIER_ID_2,
                        DC.F_DELETED AS F_DELETED_2,
                        DC.REC_OWNER AS REC_OWNER_2,
                        DC.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                        FROM SWD_DEV_DEVICES D
                        LEFT JOIN SWD_DEV_DEVICE_CAPABILITIES DC ON DC.DEVICE_ID = D.ID AND DC.F_DELETED = 'N'
                        WHERE D.F_DELETED = 'N' AND D.REC_OWNER = @db_prod
                        ORDER BY ID_1, ID_2";

                var deviceConfigList = new List<DeviceConfig>();
                // Holds the device currently being filled; rows are folded into it until the ID_1
                // column moves on to another device.
                DeviceConfig actualDeviceConfig = null;
                
                command = DBAccess.GetCommand(connection, sqlCommand);
                // Equality with DBProd selects this database's own devices; the two "Simple"
                // methods below use the opposite test to fetch devices owned by other databases.
                DBAccess.AddParameter("db_prod", DataFramework.DBProd, DbType.Int32, command);
                reader = DBAccess.GetReader(command);
                while (reader.Read())
                {
                    // DEVICE
                    bool deviceModified = AbstractDAO<DeviceConfig>.AddFromJoin(actualDeviceConfig, reader, "ID_1", DBAccess);
                    // AddFromJoin compares the row's ID_1 with the device built last to decide
                    // whether this row starts a new device. The ORDER BY ID_1, ID_2 keeps all rows
                    // of one device together, so comparing with the previous device alone is
                    // enough. For example, rows (5,10), (5,11), (7,20) build device 5 and then
                    // device 7.
                    if (deviceModified)
                    {
                        actualDeviceConfig = new DeviceConfig();
                        actualDeviceConfig.Read(reader, "_1");

                        // The capability list is created before any capability row is examined, so
                        // the AddFromJoin call below always receives a list, even for a device
                        // that ends up with no capabilities.
                        actualDeviceConfig.CapabilityList = new List<DeviceCapabilityConfig>();

                        deviceConfigList.Add(actualDeviceConfig);
                    }

                    // ENTRY
                    bool entryModified = AbstractDAO<DeviceCapabilityConfig>.AddFromJoin(actualDeviceConfig.CapabilityList, reader, "ID_2", DBAccess);
                    // AddFromJoin on ID_2 decides whether the row adds a capability to the current
                    // device. In the example above, device 5 collects capabilities 10 and 11 and
                    // device 7 collects 20, on the basis that a change is reported for each new
                    // ID. For a device with no live capabilities, the row's ID_2 is null.
                    if (entryModified)
                    {
                        DeviceCapabilityConfig deviceCapabilityConfig = new DeviceCapabilityConfig();
                        deviceCapabilityConfig.Read(reader, "_2");

                        // A back-reference from each capability to its owning device, so callers
                        // can walk from a capability up to its device without a second lookup.
                        deviceCapabilityConfig.Device = actualDeviceConfig;

                        actualDeviceConfig.CapabilityList.Add(deviceCapabilityConfig);
                    }
                }

                // The list is in ascending device ID order, inherited from the ORDER BY, and is
                // empty when no rows match.
                return deviceConfigList;
            }
            finally
            {
                // The reader is released before its command and the command before the connection.
                // The reader null check covers a failure that happens before GetReader returns.
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns list of device configurations from other BanksCentres.
        /// </summary>
        public List<DeviceConfig> GetSimpleDevicesConfig()
        {
            // Returns devices owned by other databases, restricted to enabled and configured ones.
            // The rows are folded into devices and capabilities exactly as in GetDevicesConfig.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // Compared with GetDevicesConfig, only the WHERE clause differs: REC_OWNER !=
                // @db_prod, plus F_ENABLED = 'Y' and F_CONFIGURED = 'Y'. The ORDER BY is still
                // needed so that the row-folding loop below sees each device's rows together.
                string sqlCommand = @"SELECT 
                        D.ID AS ID_1,
                        D.DEV_EXT_ID AS DEV_EXT_ID_1,
                        D.PARENT_ID AS PARENT_ID_1,
                        D.F_ENABLED AS F_ENABLED_1,
                        D.F_CONFIGURED AS F_CONFIGURED_1,
                        D.F_VIRTUAL AS F_VIRTUAL_1,
                        D.DEV_NAME AS DEV_NAME_1,
                        D.DEV_KIND AS DEV_KIND_1,
                        D.BRAND AS BRAND_1,
                        D.MODEL AS MODEL_1,
                        D.VERSION AS VERSION_1,
                        D.INFO AS INFO_1,
                        D.EX_DATA AS EX_DATA_1,
                        D.DEV_DATA_PUB AS DEV_DATA_PUB_1,
                        D.DEV_DATA_PRIV AS DEV_DATA_PRIV_1,
                        D.DEV_BSIS_ID AS DEV_BSIS_ID_1,
                        D.DEV_AUTH_USER_ID AS DEV_AUTH_USER_ID_1,
                        D.GUID AS GUID_1,
                        D.TYPE_NAME AS TYPE_NAME_1,
                        D.REC_VER_NO AS REC_VER_NO_1,
                        D.CREATED AS CREATED_1,
                        D.CREATOR_ID AS CREATOR_ID_1,
                        D.MODIFIED AS MODIFIED_1,
                        D.MODIFIER_ID AS MODIFIER_ID_1,
                        D.F_DELETED AS F_DELETED_1,
                        D.REC_OWNER AS REC_OWNER_1,
                        D.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        DC.ID AS ID_2,
                        DC.DEVICE_ID AS DEVICE_ID_2,
                        DC.IO_PORT_ID AS IO_PORT_ID_2,
                        DC.CAP_NAME AS CAP_NAME_2,
                        DC.CAP_KIND AS CAP_KIND_2,
                        DC.CAP_DESCRIPTION AS CAP_DESCRIPTION_2,
                        DC.ENTITY_ID AS ENTITY_ID_2,
                        DC.ENTITY_EXTRA_ID AS ENTITY_EXTRA_ID_2,
                        DC.ENTITY_NAME AS ENTITY_NAME_2,
                        DC.ENTITY_KIND AS ENTITY_KIND_2,
                        DC.REC_VER_NO AS REC_VER_NO_2,
                        DC.CREATED AS CREATED_2,
                        DC.CREATOR_ID AS CREATOR_ID_2,
                        DC.MODIFIED AS MODIFIED_2,
                        DC.MODIFIER_ID AS MODIFIER_ID_2,
                        DC.F_DELETED AS F_DELETED_2,
                        DC.REC_OWNER AS REC_OWNER_2,
                        DC.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                        FROM SWD_DEV_DEVICES D
                        LEFT JOIN SWD_DEV_DEVICE_CAPABILITIES DC ON DC.DEVICE_ID = D.ID AND DC.F_DELETED = 'N'
                        WHERE D.F_DELETED = 'N' AND D.REC_OWNER != @db_prod AND D.F_ENABLED = 'Y' AND D.F_CONFIGURED = 'Y'
                        ORDER BY ID_1, ID_2";

                var deviceConfigList = new List<DeviceConfig>();
                DeviceConfig actualDeviceConfig = null;
                
                command = DBAccess.GetCommand(connection, sqlCommand);
                DBAccess.AddParameter("db_prod", DataFramework.DBProd, DbType.Int32, command);
                reader = DBAccess.GetReader(command);
                while (reader.Read())
                {
                    // DEVICE
                    bool deviceModified = AbstractDAO<DeviceConfig>.AddFromJoin(actualDeviceConfig, reader, "ID_1", DBAccess);
                    // Same grouping step as in GetDevicesConfig: a new DeviceConfig is created
                    // only when AddFromJoin reports that ID_1 has changed.
                    if (deviceModified)
                    {
                        actualDeviceConfig = new DeviceConfig();
                        actualDeviceConfig.Read(reader, "_1");

                        actualDeviceConfig.CapabilityList = new List<DeviceCapabilityConfig>();

                        deviceConfigList.Add(actualDeviceConfig);
                    }

                    // ENTRY
                    bool entryModified = AbstractDAO<DeviceCapabilityConfig>.AddFromJoin(actualDeviceConfig.CapabilityList, reader, "ID_2", DBAccess);
                    // The capability is read from the _2 columns, given its back-reference and
                    // appended to the current device.
                    if (entryModified)
                    {
                        DeviceCapabilityConfig deviceCapabilityConfig = new DeviceCapabilityConfig();
                        deviceCapabilityConfig.Read(reader, "_2");

                        deviceCapabilityConfig.Device = actualDeviceConfig;

                        actualDeviceConfig.CapabilityList.Add(deviceCapabilityConfig);
                    }
                }

                return deviceConfigList;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns device configurations with specified Id from other BanksCentres.
        /// </summary>
        public DeviceConfig GetSimpleDeviceConfig(long deviceId)
        {
            // Fetches one device by ID under the same filters as GetSimpleDevicesConfig: another
            // owner, enabled, configured and not deleted. It returns null when nothing matches,
            // for example when the ID belongs to this database's own device.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                string sqlCommand = @"SELECT 
                        D.ID AS ID_1,
                        D.DEV_EXT_ID AS DEV_EXT_ID_1,
                        D.PARENT_ID AS PARENT_ID_1,
                        D.F_ENABLED AS F_ENABLED_1,
                        D.F_CONFIGURED AS F_CONFIGURED_1,
                        D.F_VIRTUAL AS F_VIRTUAL_1,
                        D.DEV_NAME AS DEV_NAME_1,
                        D.DEV_KIND AS DEV_KIND_1,
                        D.BRAND AS BRAND_1,
                        D.MODEL AS MODEL_1,
                        D.VERSION AS VERSION_1,
                        D.INFO AS INFO_1,
                        D.EX_DATA AS EX_DATA_1,
                        D.DEV_DATA_PUB AS DEV_DATA_PUB_1,
                        D.DEV_DATA_PRIV AS DEV_DATA_PRIV_1,
                        D.DEV_BSIS_ID AS DEV_BSIS_ID_1,
                        D.DEV_AUTH_USER_ID AS DEV_AUTH_USER_ID_1,
                        D.GUID AS GUID_1,
                        D.TYPE_NAME AS TYPE_NAME_1,
                        D.REC_VER_NO AS REC_VER_NO_1,
                        D.CREATED AS CREATED_1,
                        D.CREATOR_ID AS CREATOR_ID_1,
                        D.MODIFIED AS MODIFIED_1,
                        D.MODIFIER_ID AS MODIFIER_ID_1,
                        D.F_DELETED AS F_DELETED_1,
                        D.REC_OWNER AS REC_OWNER_1,
                        D.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        DC.ID AS ID_2,
                        DC.DEVICE_ID AS DEVICE_ID_2,
                        DC.IO_PORT_ID AS IO_PORT_ID_2,
                        DC.CAP_NAME AS CAP_NAME_2,
                        DC.CAP_KIND AS CAP_KIND_2,
                        DC.CAP_DESCRIPTION AS CAP_DESCRIPTION_2,
                        DC.ENTITY_ID AS ENTITY_ID_2,
                        DC.ENTITY_EXTRA_ID AS ENTITY_EXTRA_ID_2,
                        DC.ENTITY_NAME AS ENTITY_NAME_2,
                        DC.ENTITY_KIND AS ENTITY_KIND_2,
                        DC.REC_VER_NO AS REC_VER_NO_2,
                        DC.CREATED AS CREATED_2,
                        DC.CREATOR_ID AS CREATOR_ID_2,
                        DC.MODIFIED AS MODIFIED_2,
                        DC.MODIFIER_ID AS MODIFIER_ID_2,
                        DC.F_DELETED AS F_DELETED_2,
                        DC.REC_OWNER AS REC_OWNER_2,
                        DC.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                        FROM SWD_DEV_DEVICES D
                        LEFT JOIN SWD_DEV_DEVICE_CAPABILITIES DC ON DC.DEVICE_ID = D.ID AND DC.F_DELETED = 'N'
                        WHERE D.F_DELETED = 'N' AND D.REC_OWNER != @db_prod AND D.F_ENABLED = 'Y'
                            AND D.F_CONFIGURED = 'Y' AND D.ID = @deviceId";
                
                // There is no ORDER BY because all rows share one device ID. The first row builds
                // the device, and later rows only add capabilities, in whatever order the database
                // returns them.
                DeviceConfig deviceConfig = null;
                
                command = DBAccess.GetCommand(connection, sqlCommand);
                DBAccess.AddParameter("db_prod", DataFramework.DBProd, DbType.Int32, command);
                DBAccess.AddParameter("deviceId", deviceId, DbType.Int64, command);
                reader = DBAccess.GetReader(command);
                while (reader.Read())
                {
                    // DEVICE
                    if (deviceConfig == null)
                    {
                        // The device columns are read only from the first row; every later row
                        // repeats the same _1 values because of the join.
                        deviceConfig = new DeviceConfig();
                        deviceConfig.Read(reader, "_1");

                        deviceConfig.CapabilityList = new List<DeviceCapabilityConfig>();
                    }

                    // ENTRY
                    bool entryModified = AbstractDAO<DeviceCapabilityConfig>.AddFromJoin(deviceConfig.CapabilityList, reader, "ID_2", DBAccess);
                    // Each row is still checked through AddFromJoin on ID_2, so a device with only
                    // a null-capability row gets an empty list whenever AddFromJoin rejects that
                    // row.
                    if (entryModified)
                    {
                        DeviceCapabilityConfig deviceCapabilityConfig = new DeviceCapabilityConfig();
                        deviceCapabilityConfig.Read(reader, "_2");

                        deviceCapabilityConfig.Device = deviceConfig;

                        deviceConfig.CapabilityList.Add(deviceCapabilityConfig);
                    }
                }

                // Returns null when the query yields no rows, otherwise the single device with its
                // capabilities.
                return deviceConfig;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }
        #endregion *** Configuration ***

        // *** AVLU ***

        /// <summary>
        /// Get current device requests.
        /// </summary>
        public virtual List<AVLURequest> GetRequestList()
        {
            // Returns every AVLU request whose status is not Handled, Cancelled or Timeout, that
            // is, requests still open. The method is virtual, so derived services may replace the
            // query.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                string sqlCommand = "SELECT * FROM SWD_DEV_AVLU_REQUESTS WHERE STATUS NOT IN(@handled, @cancelled, @timeout)";
                command = DBAccess.GetCommand(connection, sqlCommand);
                // The enum values are cast to short and bound as Int16 to match the type of the
                // STATUS column parameter. The three bindings must keep the names used in the NOT
                // IN list.
                DBAccess.AddParameter("handled", (short)RequestStatusKind.Handled, DbType.Int16, command);
                DBAccess.AddParameter("cancelled", (short)RequestStatusKind.Cancelled, DbType.Int16, command);
                DBAccess.AddParameter("timeout", (short)RequestStatusKind.Timeout, DbType.Int16, command);
                reader = DBAccess.GetReader(command);

                List<AVLURequest> requests = new List<AVLURequest>();
                while (reader.Read())
                {
                    AVLURequest avluRequest = new AVLURequest();
                    avluRequest.Read(reader);
                    requests.Add(avluRequest);
                }

                return requests;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Get current messages from device.
        /// </summary>
        public List<DeviceMessage> GetCurrentDeviceMessages()
        {
            // Loads device messages that are both unread (f_read = 'N') and incoming (f_output =
            // 'N'). No ordering is applied, so rows come back in database order.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                string sqlCommand = "SELECT * FROM SWD_DEV_MESSAGES WHERE f_read = 'N' AND f_output = 'N'";
                command = DBAccess.GetCommand(connection, sqlCommand);

                reader = DBAccess.GetReader(command);

                List<DeviceMessage> messages = new List<DeviceMessage>();
                while (reader.Read())
                {
                    DeviceMessage deviceMessage = new DeviceMessage();
                    deviceMessage.Read(reader);
                    messages.Add(deviceMessage);
                }

                return messages;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        public List<ICommunicatorMessage> GetDeviceMessages(string prioritySql, bool incoming, bool outgoing, IFilterList dateSql, string searchString, bool searchTitleString, bool searchSenderNameString, bool searchRecipientNameString, bool archivedOnly)
        {
            // Builds the communicator message search dynamically. A list of WHERE fragments is
            // assembled from the flags, each parameter is bound only when its fragment is present,
            // and the matching rows are returned without duplicate message IDs.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // The joins reach the creating user, that user's record in swd_bsis_bsis, the
                // device and the device's capabilities, which the sender and recipient searches
                // below need. WHERE (1 = 1) lets every later condition be appended with a leading
                // AND.
                string sqlCommand = @"SELECT SM.*
                      FROM SWD_DEV_MESSAGES SM
                      LEFT JOIN SWD_AUTH_USERS U ON U.ID = SM.CREATOR_ID
                      LEFT JOIN SWD_BSIS_BSIS B ON B.ID = U.BSIS_ID
                      LEFT JOIN SWD_DEV_DEVICES D ON D.ID = SM.DEVICE_ID
                      LEFT JOIN SWD_DEV_DEVICE_CAPABILITIES DC ON DC.DEVICE_ID = D.ID
                      WHERE (1 = 1) ";

                // archiwum
                if (archivedOnly)
                    sqlCommand = String.Format("{0} {1} ", sqlCommand, "AND SM.F_READ = 'Y'");

                // Fragments collected here are later joined with AND. The archive condition above
                // is appended directly instead, so it does not take part in this list.
                List<string> whereClusterItems = new List<string>();
                if (prioritySql != String.Empty)
                    whereClusterItems.Add(prioritySql);

                string searchPattern = null;
                // searchString is compared with String.Empty rather than checked for null, so
                // callers pass an empty string to mean no text search.
                if (searchString != String.Empty)
                {
                    // The pattern is built only when at least one field is searched; with all
                    // three flags false, no text condition is added and no search parameter is
                    // bound. Example: "abc" becomes "%ABC%", which matches case-insensitively
                    // because each searched column is also wrapped in UPPER.
                    if (searchTitleString || searchSenderNameString || searchRecipientNameString)
                        searchPattern = "%" + searchString.ToUpper() + "%";
                    if (searchTitleString)
                        whereClusterItems.Add("UPPER(SM.TEXT_TITLE) LIKE @search_string");
                    if (searchSenderNameString)
                    {
                        // nazwa nadawcy
                        string senderNameColumn = "((SM.F_OUTPUT = 'Y' AND (UPPER(B.EQ_NAME) LIKE @search_string OR UPPER(U.LOGIN) LIKE @search_string)) OR\r\n                              (SM.F_OUTPUT = 'N' AND UPPER(DC.ENTITY_NAME) LIKE @search_string))";
                        // For outgoing messages (F_OUTPUT = 'Y'), the sender matches on the
                        // creator's EQ_NAME or LOGIN. For incoming messages, it matches on the
                        // ENTITY_NAME of the device capability.
                        whereClusterItems.Add(senderNameColumn);
                    }
                    if (searchRecipientNameString)
                    {
                        // nazwa adresata
                        string recipientNameColumn = "((SM.F_OUTPUT = 'N' AND UPPER(@ou_name) LIKE @search_string) OR\r\n                              (SM.F_OUTPUT = 'Y' AND UPPER(DC.ENTITY_NAME) LIKE @search_string))";
                        // For incoming messages, the recipient is the logged-in user's
                        // organisational unit, passed as @ou_name. For outgoing messages, it is
                        // the capability's ENTITY_NAME.
                        whereClusterItems.Add(recipientNameColumn);
                    }
                }

                // checkboki przychodząca/wychodząca
                string senderColumn = string.Empty;
                // Incoming alone gives F_OUTPUT = 'N', outgoing alone gives F_OUTPUT = 'Y', and
                // both give the two joined by OR in parentheses. When neither is set, no direction
                // condition is added, so messages of both directions are returned.
                if (incoming)
                    senderColumn = "SM.F_OUTPUT = 'N'";
                if (outgoing)
                {
                    if (senderColumn != string.Empty)
                        senderColumn = "( " + senderColumn + " OR SM.F_OUTPUT = 'Y') ";
                    else
                        senderColumn = "SM.F_OUTPUT = 'Y'";
                }
                if (senderColumn != string.Empty)
                    whereClusterItems.Add(senderColumn);

                    // The date filter's WHERE text is added on every call, regardless of the other
                    // flags. Its parameters are bound further down through dateSql.AddParameters.
                    whereClusterItems.Add(dateSql.WhereCluase);

                string whereCluster = string.Empty;
                // With items ["P", "D"], the suffix becomes " AND P AND D", which follows the
                // WHERE (1 = 1) prefix.
                if (whereClusterItems.Count > 0)
                    whereCluster = " AND " + string.Join(" AND ", whereClusterItems.ToArray()); 

                sqlCommand = sqlCommand + whereCluster;

                command = DBAccess.GetCommand(connection, sqlCommand);
                // The search parameter is bound under the same condition that put @search_string
                // into the SQL. Binding it when no fragment uses it, or omitting it when one does,
                // would break the command.
                if (searchPattern != null)
                    DBAccess.AddParameter("search_string", searchPattern, DbType.String, command);
                // @ou_name appears only in the recipient fragment, which exists only when a search
                // string is given and the recipient flag is set. A null OU name is bound as an
                // empty string.
                if (searchPattern != null && searchRecipientNameString)
                    DBAccess.AddParameter("ou_name", DataFramework.LoggedUser.OU.Name ?? String.Empty, DbType.String, command);
                // The date filter binds its own parameters to the command. The command is passed
                // by ref, so the filter may replace it.
                dateSql.AddParameters(DBAccess, ref command);

                reader = DBAccess.GetReader(command);

                List<ICommunicatorMessage> messages = new List<ICommunicatorMessage>();

                while (reader.Read())
                {
                    // usuwam duplikaty
                    var msg = new DeviceMessage();
                    msg.Read(reader);
                    // The capability join can return the same message once per capability of its
                    // device. Only the first row for each message Id is kept, which preserves the
                    // database order of first appearance.
                    if (!messages.Any(r => r.Id == msg.Id))
                        messages.Add(msg);                    
                }
                return messages;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Get messages from device.
        /// </summary>
        public List<DeviceMessage> GetDeviceMessages(DateTime from, DateTime to, string additionalWhere)
        {
            // Returns non-deleted messages whose aquire_time lies within the closed range [from,
            // to], both ends included.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                string sqlCommand = "SELECT * FROM SWD_DEV_MESSAGES WHERE f_deleted = 'N' AND (aquire_time >= @dateFrom AND aquire_time <= @dateTo)";
                // additionalWhere is appended after " AND " exactly as given, so callers pass a
                // bare SQL condition without a leading AND. A null or empty value adds nothing.
                if(!String.IsNullOrEmpty(additionalWhere))
                    sqlCommand += " AND " + additionalWhere;
                command = DBAccess.GetCommand(connection, sqlCommand);
                DBAccess.AddParameter("dateFrom", from, DbType.DateTime, command);
                DBAccess.AddParameter("dateTo", to, DbType.DateTime, command);
                reader = DBAccess.GetReader(command);

                List<DeviceMessage> messages = new List<DeviceMessage>();
                while (reader.Read())
                {
                    DeviceMessage deviceMessage = new DeviceMessage();
                    deviceMessage.Read(reader);
                    messages.Add(deviceMessage);
                }

                return messages;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        public bool SaveDevicesConfig(List<DeviceConfig> newDeviceList, List<DeviceConfig> oldDeviceList)
        {
            // Saves the edited device list against the list loaded earlier, in one transaction:
            // removed devices are deleted, known devices are updated along with their
            // Device2Client and capability changes, and unknown devices are inserted.
            IDbConnection connection = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(connection);
            try
            {
                // The outcome flags are combined with &=. On bools this evaluates its right side
                // even after a false, so every save still runs. A false result does not prevent
                // the commit; only an exception triggers rollback.
                bool result = true;
                // Deletions run first. Contains relies on DeviceConfig's equality to decide that
                // an old device is absent from the new list.
                foreach (DeviceConfig oldDeviceConfig in oldDeviceList)
                {
                    if (!newDeviceList.Contains(oldDeviceConfig))
                    {
                        result &= oldDeviceConfig.Delete(transaction);
                    }
                }

                foreach (DeviceConfig deviceConfig in newDeviceList)
                {
                    // A new device is matched to its stored counterpart by Id. When no match is
                    // found, the device is treated as new.
                    var oldConfig =
                        oldDeviceList.FirstOrDefault(
                            o => o.Id == deviceConfig.Id);
                    if (oldConfig != null)
                    {
                        // The device row is saved first, then its Device2Client when one is set,
                        // and finally the capability rows. ModifyEntitiesRelations compares the
                        // edited CapabilityList with the old one to decide which capabilities
                        // change.
                        result &= deviceConfig.Save(transaction);
                        if (deviceConfig.IsDevice2ClientSet())
                            result &= deviceConfig.Device2Client.Save(transaction);

                        result &= ModifyEntitiesRelations<DeviceCapabilityConfig>(deviceConfig.CapabilityList, oldConfig.CapabilityList, ref transaction);
                    }
                    else
                    {
                        // Devices with no stored counterpart go through SaveNet, which writes the
                        // device as a new record.
                        result &= deviceConfig.SaveNet(transaction);
                    }
                    
                }

                // The commit happens even if result is false, so callers must check the returned
                // flag to learn whether any individual save reported failure.
                transaction.Commit();
                return result;
            }
            catch
            {
                // Any exception rolls back every delete, update and insert made so far, then
                // rethrows it unchanged.
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                connection.Dispose();
            }
        }

        public List<LinkedEntity> GetEntitiesToLink(LinkedEntityKind entityKind, long ouId)
        {
            // SisAll, SisPerson and SisVehicle are served from the swd_bsis_bsis table. Every
            // other kind throws NotImplementedException.
            switch (entityKind)
            {
                case LinkedEntityKind.SisAll:
                case LinkedEntityKind.SisPerson:
                case LinkedEntityKind.SisVehicle:
                    return GetSisEntitiesToLink(entityKind, ouId);
                default:
                    throw new NotImplementedException("Brak implementacji metody DevicesServiceImpl.GetEntitiesToLink. Poprosić Jana żeby dokończył");
            }
        }

        #region Zarzadzanie klientami i zasobami AVLU

        /// <summary>
        /// Pobiera listę urządzeń klienckich AVLU
        /// </summary>
        public List<AVLUClient> GetClients()
        {
            // Returns non-deleted AVLU clients sorted by LOGIN.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                string sqlCommand = "SELECT * FROM SWD_DEV_AVLU_CLIENTS WHERE F_DELETED = 'N' ORDER BY LOGIN";
                command = DBAccess.GetCommand(connection, sqlCommand);
                reader = DBAccess.GetReader(command);

                List<AVLUClient> clientList = new List<AVLUClient>();
                while (reader.Read())
                {
                    AVLUClient client = new AVLUClient();
                    client.Read(reader);
                    clientList.Add(client);
                }

                return clientList;
            }
            finally
            {
                if(reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Pobiera listę zasobów URI AVLU posortowaną wg kolejności
        /// </summary>
        public List<AVLUURIResource> GetURIResources()
        {
            // Returns non-deleted URI resources in URI_CHECK_ORDER, the order that the order
            // column defines for checking them.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                string sqlCommand = "SELECT * FROM SWD_DEV_AVLU_URI_RESOURCES WHERE F_DELETED = 'N' ORDER BY URI_CHECK_ORDER";
                command = DBAccess.GetCommand(connection, sqlCommand);
                reader = DBAccess.GetReader(command);

                List<AVLUURIResource> uriResourceList = new List<AVLUURIResource>();
                while (reader.Read())
                {
                    AVLUURIResource uriResource = new AVLUURIResource();
                    uriResource.Read(reader);
                    uriResourceList.Add(uriResource);
                }

                return uriResourceList;
            }
            finally
            {
                if(reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Pobiera listę protokołów dostępu AVLU
        /// </summary>
        public List<AVLUURIAccessProtocol> GetURIAccessProtocols()
        {
            // Returns non-deleted access protocols with no ORDER BY, so their order is whatever
            // the database returns.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;

            try
            {
                string sqlCommand = "SELECT * FROM SWD_DEV_AVLU_URI_ACCESS_PROTOS WHERE F_DELETED = 'N'";
                command = DBAccess.GetCommand(connection, sqlCommand);
                reader = DBAccess.GetReader(command);

                List<AVLUURIAccessProtocol> uriAccessProtocolList = new List<AVLUURIAccessProtocol>();
                while (reader.Read())
                {
                    AVLUURIAccessProtocol uriAccessProtocol = new AVLUURIAccessProtocol();
                    uriAccessProtocol.Read(reader);
                    uriAccessProtocolList.Add(uriAccessProtocol);
                }

                return uriAccessProtocolList;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        public bool SaveURIResources(List<AVLUURIResource> uriResourceList)
        {
            // Replaces the stored URI resources with the given list in one transaction. Stored
            // resources missing from the list are deleted, resources in state esNew are inserted,
            // and the others are updated along with their access-protocol links.
            IDbConnection connection = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(connection);
            bool result = true;
            try
            {
                // The stored list is read through GetURIResources, which opens its own connection
                // before this transaction writes anything.
                var oldUriResourceList = GetURIResources();
                foreach (AVLUURIResource oldUriResource in oldUriResourceList)
                {
                    if (!uriResourceList.Contains(oldUriResource))
                    {
                        result &= oldUriResource.Delete(transaction);
                    }
                }

                foreach (AVLUURIResource uriResource in uriResourceList)
                {
                    // The entity's state, not a comparison with the stored list, decides between
                    // insert (SaveNet) and update (Save).
                    if (uriResource.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                    {
                        result &= uriResource.SaveNet(transaction);
                    }
                    else
                    {
                        result &= uriResource.Save(transaction);
                        // The in-memory link list is kept aside and the property is cleared.
                        // Reading the property again then supplies the second argument, the list
                        // that ModifyEntitiesRelations compares the kept list against.
                        List<AVLUURIResource2AccessProtocol> entityList = uriResource.URIResource2AccessProtocolList;
                        uriResource.URIResource2AccessProtocolList = null;
                        result &= ModifyEntitiesRelations<AVLUURIResource2AccessProtocol>(entityList, uriResource.URIResource2AccessProtocolList, ref transaction);
                    }
                }
                
                // As in SaveDevicesConfig, the commit happens regardless of result, and only an
                // exception leads to rollback.
                transaction.Commit();
                return result;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                connection.Dispose();
            }
        }

        public bool SaveAVLUClients(List<AVLUClient> avluClientList)
        {
            // Applies the same delete, insert and update pattern as SaveURIResources to the AVLU
            // clients, with ACL lists as the related entities.
            IDbConnection connection = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(connection);
            bool result = true;
            try
            {
                var oldAvluClientList = GetClients();
                foreach (AVLUClient oldAvluClient in oldAvluClientList)
                {
                    if (!avluClientList.Contains(oldAvluClient))
                    {
                        result &= oldAvluClient.Delete(transaction);
                    }
                }

                foreach (AVLUClient avluClient in avluClientList)
                {
                    if (avluClient.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                    {
                        result &= avluClient.SaveNet(transaction);
                    }
                    else
                    {
                        result &= avluClient.Save(transaction);
                        // The ACL list is handled like the URI link list above: it is kept aside,
                        // the property is cleared, and the property is read again as the
                        // comparison list.
                        List<AVLUClientACL> entityList = avluClient.AclList;
                        avluClient.AclList = null;
                        result &= ModifyEntitiesRelations<AVLUClientACL>(entityList, avluClient.AclList, ref transaction);
                    }
                }

                transaction.Commit();
                return result;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                connection.Dispose();
            }
        }

        public bool SaveAVLUAccessProtocols(bool httpEnabled, bool httpsEnabled, bool x509Enabled)
        {
            // The stored protocols are read before this method opens its own connection. Each
            // stored HTTP, HTTPS or X_509 protocol gets its Enabled flag from the matching
            // argument and is saved. Protocols of any other type are left untouched.
            var oldAVLUURIAccessProtocolList = GetURIAccessProtocols();
            IDbConnection connection = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(connection);

            bool result = true;
            try
            {
                foreach (AVLUURIAccessProtocol avluUriAccessProtocol in oldAVLUURIAccessProtocolList)
                {
                    // No new protocol rows are created, so a protocol type with no stored row
                    // simply ignores its flag.
                    switch (avluUriAccessProtocol.Proto)
                    {
                        case AVLUAccessProtocolType.HTTP:
                            avluUriAccessProtocol.Enabled = httpEnabled;
                            avluUriAccessProtocol.Save(transaction);
                            break;
                        case AVLUAccessProtocolType.HTTPS:
                            avluUriAccessProtocol.Enabled = httpsEnabled;
                            avluUriAccessProtocol.Save(transaction);
                            break;
                        case AVLUAccessProtocolType.X_509:
                            avluUriAccessProtocol.Enabled = x509Enabled;
                            avluUriAccessProtocol.Save(transaction);
                            break;
                    }
                }
                // Returns true whenever the transaction commits; an exception rolls back every
                // protocol change and rethrows.
                transaction.Commit();
                return result;
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                connection.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Sprawdza czy istnieje urządzenie o identyfikatorze DevExtId.
        /// Gdy istniej a przypisane jest to ID rekordu w BC, zwraca DEV_NAME.
        /// Gdy istniej a przypisane jest to ID banku z tabeli SWD_OU_DB_NAMES, zwraca DEV_NAME i DB_NAME
        /// </summary>
        public string CheckDeviceExtId(string devExtId, long? deviceId)
        {
            // Checks whether a non-deleted device already uses the external ID devExtId. It
            // returns null when none exists, otherwise the name of the first matching device, with
            // the owning database's name added when the device belongs to another database.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;

            try
            {
                // The LEFT JOIN to SWD_OU_DB_NAMES on DB_PROD = REC_OWNER supplies the owning
                // database's name, which is null when no row matches.
                string sqlCommand = @"SELECT D.DEV_NAME, D.REC_OWNER, DN.DB_NAME
                      FROM SWD_DEV_DEVICES D
                      LEFT JOIN SWD_OU_DB_NAMES DN ON DN.DB_PROD = D.REC_OWNER
                      WHERE D.F_DELETED = 'N' AND D.DEV_EXT_ID = @DEV_EXT_ID ";
                // When editing an existing device, its own ID is excluded so that the device does
                // not collide with itself.
                if (deviceId != null)
                    sqlCommand += "AND D.ID != @DEVICE_ID";

                command = DBAccess.GetCommand(connection, sqlCommand);
                DBAccess.AddParameter("DEV_EXT_ID", devExtId, DbType.String, command);
                if (deviceId != null)
                    DBAccess.AddParameter("DEVICE_ID", deviceId, DbType.Int64, command);

                    // Only the first matching row is read.
                    reader = DBAccess.GetReader(command);
                    // w urządzeniach nie powinno wystepową duplikaty
                    if (reader.Read())
                    {
                        int recOwner = DBAccess.GetColumnValue<int>(reader, "REC_OWNER");
                        string name = DBAccess.GetColumnValue<string>(reader, "DEV_NAME");
                        string dbName = DBAccess.GetColumnValue<string>(reader, "DB_NAME");

                        // Example: DEV_NAME "Gate", REC_OWNER 3, DBProd 1, DB_NAME "North" gives
                        // "Gate (North)". When REC_OWNER equals DBProd, or DB_NAME is empty, only
                        // "Gate" is returned.
                        return name + ((recOwner != DataFramework.DBProd && !String.IsNullOrEmpty(dbName)) ? " (" + dbName + ")" : String.Empty); 
                    }
                    // Null tells the caller that devExtId is free for use.
                    return null;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        public override object Clone()
        {
            // Creates a fresh service and lets CloneBusinessService copy the base service state
            // into it.
            DevicesServiceImpl result = new DevicesServiceImpl();
            CloneBusinessService(result);
            return result;
        }

        private List<LinkedEntity> GetSisEntitiesToLink(LinkedEntityKind entityKind, long ouId)
        {
            // Lists non-deleted swd_bsis_bsis entries of the given organisational unit that no
            // live device capability links to yet. Each becomes a LinkedEntity tagged with the
            // requested kind.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                // NOT EXISTS drops entries already referenced by a non-deleted capability's
                // entity_id, so only entities still free to link are offered.
                string sqlCommand = @"SELECT b.id, b.user_ou_id, b.eq_name, b.cryptonym
                      FROM swd_bsis_bsis b                      
                      WHERE NOT EXISTS
                        (SELECT dc.id FROM swd_dev_device_capabilities dc WHERE dc.entity_id = b.id AND dc.f_deleted = 'N')
                        AND b.f_deleted = 'N' AND b.user_ou_id = @ou_id";
                // SisAll adds no type filter and SisPerson filters on bsis_type 1. Every other
                // kind reaching this method, which from GetEntitiesToLink can only be SisVehicle,
                // filters on bsis_type 2.
                switch (entityKind)
                {
                    case LinkedEntityKind.SisAll:
                        break;
                    case LinkedEntityKind.SisPerson:
                        sqlCommand += string.Format(" AND b.bsis_type = {0}", (short)1);
                        break;
                    default:
                        sqlCommand += string.Format(" AND b.bsis_type = {0}", (short)2);
                        break;
                }

                // The ORDER BY is appended after the optional type filter so that it stays at the
                // end of the statement.
                sqlCommand += " ORDER BY b.eq_name";

                command = DBAccess.GetCommand(connection, sqlCommand);
                DBAccess.AddParameter("ou_id", ouId, DbType.Int64, command);

                reader = DBAccess.GetReader(command);

                List<LinkedEntity> linkedEntityList = new List<LinkedEntity>();
                while (reader.Read())
                {
                    // The columns are read by name into the LinkedEntity constructor in the order
                    // id, user_ou_id, eq_name, cryptonym, followed by the requested kind.
                    linkedEntityList.Add(new LinkedEntity(DBAccess.GetColumnValue<long>(reader, "id"),
                        DBAccess.GetColumnValue<long>(reader, "user_ou_id"),
                        DBAccess.GetColumnValue<string>(reader, "eq_name"), 
                        DBAccess.GetColumnValue<string>(reader, "cryptonym"), 
                        entityKind));
                }

                return linkedEntityList;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }
    }
}
