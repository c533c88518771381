/*
 * Persists DeviceConfig rows together with two dependents: the capability list and the
 * Device2Client link. Read fills only scalar columns and id fields and sets Parent, Bsis, User and
 * CapabilityList to null. GetCapabilityList loads the capabilities with a separate query.
 * UpdateNet saves the device row, then the client link, then the capabilities. Delete removes the
 * device row first and then its stored dependents. Both run in the caller's transaction and
 * combine all results into one boolean.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    public class DeviceConfigDAOImpl : AbstractDAO<DeviceConfig>, IDeviceConfigDAO
    {
        /// <summary>
        /// Loads the non-deleted capability rows for the device's Id. Each row is read by the
        /// capability's own Read, and its Device is set to this same instance, so all capabilities
        /// share one parent object. A device without capabilities gives an empty list.
        /// </summary>
        public List<DeviceCapabilityConfig> GetCapabilityList(DeviceConfig device)
        {
            // The connection is obtained outside the try block. The finally block disposes reader,
            // command and connection after the list is built or after an exception.
            IDbConnection cnn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // The SQL comment only labels the statement. Soft-deleted capabilities are
                // excluded by the f_deleted filter.
                string sql = "/* SWD:DeviceDAOImpl */ SELECT * FROM swd_dev_device_capabilities WHERE device_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cnn, sql);
                DBAccess.AddParameter("id", device.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);
                List<DeviceCapabilityConfig> ret = new List<DeviceCapabilityConfig>();
                while (rdr.Read())
                {
                    DeviceCapabilityConfig capability = new DeviceCapabilityConfig();
                    capability.Read(rdr);
                    capability.Device = device;

                    ret.Add(capability);
                }

                return ret;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
                cmd.Dispose();
                cnn.Dispose();
            }
        }

        // Used by DAO below, because of Generic. Overriden here because of additional properties.
        public override bool Read(DeviceConfig o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead true advances the reader here and returns false when it is exhausted.
            // With false, the caller's current row is used.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.ParentId = DBAccess.GetColumnValue<long?>(rdr, "parent_id" + columnSuffix);
                o.DeviceExtId = DBAccess.GetColumnValue<string>(rdr, "dev_ext_id" + columnSuffix);
                // The Enabled, Configured and VirtualDevice flags are each true only for "Y" in
                // any case. Null or other text gives false.
                o.Enabled = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_enabled" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.Configured = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_configured" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.VirtualDevice = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_virtual" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "dev_name" + columnSuffix);
                // dev_kind is stored as a short and cast to the enum.
                o.Kind = (Obvetor.Devices.Enums.DeviceKind)DBAccess.GetColumnValue<short>(rdr, "dev_kind" + columnSuffix);
                o.Brand = DBAccess.GetColumnValue<string>(rdr, "brand" + columnSuffix);
                o.Model = DBAccess.GetColumnValue<string>(rdr, "model" + columnSuffix);
                o.FirmwareVersion = DBAccess.GetColumnValue<string>(rdr, "version" + columnSuffix);
                o.Info = DBAccess.GetColumnValue<string>(rdr, "info" + columnSuffix);
                o.SpecificData = DBAccess.GetColumnValue<string>(rdr, "ex_data" + columnSuffix);
                o.PublicConfiguration = DBAccess.GetColumnValue<string>(rdr, "dev_data_pub" + columnSuffix);
                o.PrivateConfiguration = DBAccess.GetColumnValue<string>(rdr, "dev_data_priv" + columnSuffix);
                // Only the ids of the related BSIS record and user are read. The objects
                // themselves are left to separate loads.
                o.BsisId = DBAccess.GetColumnValue<long?>(rdr, "dev_bsis_id" + columnSuffix);
                o.UserId = DBAccess.GetColumnValue<long?>(rdr, "dev_auth_user_id" + columnSuffix);
                o.Guid = DBAccess.GetColumnValue<string>(rdr, "guid" + columnSuffix);
                o.TypeName = DBAccess.GetColumnValue<string>(rdr, "type_name" + columnSuffix);

                // Every navigation reference and the capability list are reset, so the entity
                // holds nothing that was not read from this row.
                o.Parent = null;
                o.Bsis = null;
                o.User = null;
                o.CapabilityList = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Update runs only when the device state is esModified. The Device2Client link is saved
        /// only when it has been set, and SaveNet is called on every capability in a set list. With
        /// &amp;=, later saves still run after one fails. Example: an unmodified device with a set
        /// list of two capabilities skips Update and makes two SaveNet calls.
        /// </summary>
        public override bool UpdateNet(DeviceConfig o, IDbTransaction transaction)
        {
            bool result = true;
            if (o.State == DeviceConfig.EntityState.esModified)
                result &= Update(o, transaction);

            if (o.IsDevice2ClientSet())
                result &= o.Device2Client.SaveNet(transaction);

            if (o.IsCapabilityListSet())
                foreach (DeviceCapabilityConfig capability in o.CapabilityList)
                    result &= capability.SaveNet(transaction);

            return result;
        }

        /// <summary>
        /// The device row is deleted first. Then the client link is deleted if it exists and is not
        /// esNew, followed by each stored capability. esNew entities have no row to delete. Each
        /// step runs regardless of earlier failures, and the result is false if any step fails.
        /// </summary>
        public override bool Delete(DeviceConfig o, IDbTransaction transaction)
        {
            // First delete itself.
            bool result = base.Delete(o, transaction);

            // Delete all linked entities (..bindings).
            if ((o.Device2Client != null) && (o.Device2Client.State != AVLUClientDevice.EntityState.esNew))
                result &= o.Device2Client.Delete(transaction);
            
            foreach (DeviceCapabilityConfig capability in o.CapabilityList)
                if (capability.State != DeviceCapabilityConfig.EntityState.esNew)
                    result &= capability.Delete(transaction);

            return result;
        }

        /// <summary>
        /// A new instance of this concrete type goes to CloneDAO, so the copy keeps the
        /// device-specific Read, UpdateNet and Delete.
        /// </summary>
        public override object Clone()
        {
            DeviceConfigDAOImpl dao = new DeviceConfigDAOImpl();
            CloneDAO<DeviceConfig>(dao);

            return dao;
        }

        // Used by Save() method via DAO above, because of Generic. 
        // Overriden here because of additional properties.
        #region Save() related methods 

        protected override string GetIOUProcedurePrefix()
        {
            // Name stem that the inherited save logic uses for the device procedures.
            return "SWD_DEV_DEVICES";
        }

        /// <summary>
        /// Base entity parameters come first, then the device fields in the order Read reads them.
        /// The names must match the procedure's arguments.
        /// </summary>
        protected override void AddProcedureParams(DeviceConfig o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_parent_id", o.ParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dev_ext_id", o.DeviceExtId, DbType.String, cmd);
            // The three flags go through the overload without a DbType.
            DBAccess.AddParameter("p_f_enabled", o.Enabled, cmd);
            DBAccess.AddParameter("p_f_configured", o.Configured, cmd);
            DBAccess.AddParameter("p_f_virtual", o.VirtualDevice, cmd);
            DBAccess.AddParameter("p_dev_name", o.Name, DbType.String, cmd);
            // Kind is sent back as the same short that Read casts from.
            DBAccess.AddParameter("p_dev_kind", (short)o.Kind, DbType.Int16, cmd);
            DBAccess.AddParameter("p_brand", o.Brand, DbType.String, cmd);
            DBAccess.AddParameter("p_model", o.Model, DbType.String, cmd);
            DBAccess.AddParameter("p_version", o.FirmwareVersion, DbType.String, cmd);
            DBAccess.AddParameter("p_info", o.Info, DbType.String, cmd);
            DBAccess.AddParameter("p_ex_data", o.SpecificData, DbType.String, cmd);
            DBAccess.AddParameter("p_dev_data_pub", o.PublicConfiguration, DbType.String, cmd);
            DBAccess.AddParameter("p_dev_data_priv", o.PrivateConfiguration, DbType.String, cmd);
            DBAccess.AddParameter("p_dev_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dev_auth_user_id", o.UserId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_guid", o.Guid, DbType.String, cmd);
            DBAccess.AddParameter("p_type_name", o.TypeName, DbType.String, cmd);
        }

        #endregion Save() related methods 

        #region Constructors

        public DeviceConfigDAOImpl()
        {
        }

        #endregion Constructors
    }
}
