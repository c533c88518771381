/*
 * Maps device message rows to DeviceMessage entities and supplies the procedure name stem and
 * arguments for saving them. Read and AddProcedureParams handle the same fields in the same order.
 * The related Request object is never loaded here; only its id is read.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    public class DeviceMessageDAOImpl : AbstractDAO<DeviceMessage>, IDeviceMessageDAO
    {
        // Used by DAO below, because of Generic. Overriden here because of additional properties.
        public override bool Read(DeviceMessage o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead true advances the reader and returns false when no row remains.
            // Otherwise the current row is mapped.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.DeviceId = DBAccess.GetColumnValue<long>(rdr, "device_id" + columnSuffix);
                o.RequestId = DBAccess.GetColumnValue<long?>(rdr, "request_id" + columnSuffix);
                o.TextPriorityId = DBAccess.GetColumnValue<long?>(rdr, "text_priority_id" + columnSuffix);
                o.TextTitle = DBAccess.GetColumnValue<string>(rdr, "text_title" + columnSuffix);
                o.TextBody = DBAccess.GetColumnValue<string>(rdr, "text_body" + columnSuffix);
                // AquireTime is requested as a non-nullable DateTime, unlike the optional request
                // and priority ids above.
                o.AquireTime = DBAccess.GetColumnValue<DateTime>(rdr, "aquire_time" + columnSuffix);
                // Output and the Read flag are true only for "Y" in any case.
                o.Output = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_output" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // o.Read here is the entity's boolean property filled from f_read, not the Read
                // method.
                o.Read = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_read" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.DeviceSpecificDataAsXML = DBAccess.GetColumnValue<string>(rdr, "dev_spec_data" + columnSuffix);

                // Request is reset, so only RequestId links the message to its request.
                o.Request = null;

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
            DeviceMessageDAOImpl dao = new DeviceMessageDAOImpl();
            CloneDAO<DeviceMessage>(dao);

            return dao;
        }

        // Used by Save() method via DAO above, because of Generic. 
        // Overriden here because of additional properties.
        #region Save() related methods 

        protected override string GetIOUProcedurePrefix()
        {
            // Name stem that the inherited save logic uses for message procedures.
            return "SWD_DEV_MESSAGES";
        }

        protected override void AddProcedureParams(DeviceMessage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_device_id", o.DeviceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_request_id", o.RequestId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_text_priority_id", o.TextPriorityId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_text_title", o.TextTitle, DbType.String, cmd);
            DBAccess.AddParameter("p_text_body", o.TextBody, DbType.String, cmd);
            DBAccess.AddParameter("p_aquire_time", o.AquireTime, DbType.DateTime, cmd);
            // Both flags go through the overload without a DbType.
            DBAccess.AddParameter("p_f_output", o.Output, cmd);
            DBAccess.AddParameter("p_f_read", o.Read, cmd);
            // DeviceSpecificDataAsXML is written as a plain string, the same way it is read.
            DBAccess.AddParameter("p_dev_spec_data", o.DeviceSpecificDataAsXML, DbType.String, cmd);
        }

        #endregion Save() related methods 

        #region Constructors

        public DeviceMessageDAOImpl()
        {
        }

        #endregion Constructors
    }
}
