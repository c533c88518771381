/*
 * Maps device capability rows to DeviceCapabilityConfig entities and supplies the procedure name
 * stem and arguments used to save them. Read and AddProcedureParams mirror each other field for
 * field, so a column added to one needs the matching change in the other. Read never loads the
 * owning Device; the device DAO sets it after loading.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    public class DeviceCapabilityConfigDAOImpl : AbstractDAO<DeviceCapabilityConfig>, IDeviceCapabilityConfigDAO
    {
        // Used by DAO below, because of Generic. Overriden here because of additional properties.
        public override bool Read(DeviceCapabilityConfig o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead true makes the method advance the reader itself and return false when no
            // row remains. With false, the current row is mapped.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.DeviceId = DBAccess.GetColumnValue<long>(rdr, "device_id" + columnSuffix);
                // io_port_id and the entity_* ids are requested as nullable types, so these links
                // are optional.
                o.IOPortId = DBAccess.GetColumnValue<long?>(rdr, "io_port_id" + columnSuffix);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "cap_name" + columnSuffix);
                o.Kind = (Obvetor.Devices.Enums.DeviceCapabilityKind)DBAccess.GetColumnValue<short>(rdr, "cap_kind" + columnSuffix);
                o.Description = DBAccess.GetColumnValue<string>(rdr, "cap_description" + columnSuffix);
                o.EntityId = DBAccess.GetColumnValue<long?>(rdr, "entity_id" + columnSuffix);
		o.EntityExtraId = DBAccess.GetColumnValue<long?>(rdr, "entity_extra_id" + columnSuffix);
                o.EntityName = DBAccess.GetColumnValue<string>(rdr, "entity_name" + columnSuffix);
                // A null short? stays null through the cast, so EntityKind can be null instead of
                // taking some enum member.
                o.EntityKind = (Obvetor.Devices.Enums.LinkedEntityKind?)DBAccess.GetColumnValue<short?>(rdr, "entity_kind" + columnSuffix);

                // GetCapabilityList in DeviceConfigDAOImpl assigns Device after this Read returns.
                o.Device = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// A new instance of this concrete type is passed to CloneDAO, so the copy keeps these
        /// overrides.
        /// </summary>
        public override object Clone()
        {
            DeviceCapabilityConfigDAOImpl dao = new DeviceCapabilityConfigDAOImpl();
            CloneDAO<DeviceCapabilityConfig>(dao);

            return dao;
        }

        // Used by Save() method via DAO above, because of Generic. 
        // Overriden here because of additional properties.
        #region Save() related methods 

        protected override string GetIOUProcedurePrefix()
        {
            // Name stem that the inherited save logic uses for this table's procedures.
            return "SWD_DEV_DEVICE_CAPABILIT";
        }

        protected override void AddProcedureParams(DeviceCapabilityConfig o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_device_id", o.DeviceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_io_port_id", o.IOPortId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_cap_name", o.Name, DbType.String, cmd);
            // Kind is non-nullable and is always sent as a short.
            DBAccess.AddParameter("p_cap_kind", (short)o.Kind, DbType.Int16, cmd);
            DBAccess.AddParameter("p_cap_description", o.Description, DbType.String, cmd);
            DBAccess.AddParameter("p_entity_id", o.EntityId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_entity_extra_id", o.EntityExtraId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_entity_name", o.EntityName, DbType.String, cmd);
            // Casting to short? keeps a null EntityKind null, so this parameter can carry an
            // absent kind.
            DBAccess.AddParameter("p_entity_kind", (short?)o.EntityKind, DbType.Int16, cmd);
        }

        #endregion Save() related methods 

        #region Constructors

        public DeviceCapabilityConfigDAOImpl()
        {
        }

        #endregion Constructors
    }
}
