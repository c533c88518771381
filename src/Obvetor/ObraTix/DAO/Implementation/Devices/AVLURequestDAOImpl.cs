/*
 * Converts device requests between reader rows, AVLURequest objects and the parameter set for
 * their stored procedures. Read and AddProcedureParams cover the same seven fields, with status
 * handled as Int16 in both directions.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    /// <summary>
    /// Implementation of AVLURequestDAOImpl DAO
    /// </summary>
    public class AVLURequestDAOImpl: AbstractDAO<AVLURequest>, IAVLURequestDAO
    {   
        public override bool Read(AVLURequest o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // client_id is nullable, so a request can be read without a client; device_id is
                // not nullable and is read as a plain Int64.
                o.ClientId = DBAccess.GetColumnValue<Int64?>(rdr, "client_id" + columnSuffix);
                o.DeviceId = DBAccess.GetColumnValue<Int64>(rdr, "device_id" + columnSuffix);
                o.RequestNamespace = DBAccess.GetColumnValue<String>(rdr, "namespace" + columnSuffix);
                o.RootElement = DBAccess.GetColumnValue<String>(rdr, "root_element" + columnSuffix);
                o.Body = DBAccess.GetColumnValue<String>(rdr, "body" + columnSuffix);
                // The status is stored as Int16 and cast to the enum from the Obvetor.Devices
                // namespace.
                o.Status = (Obvetor.Devices.Enums.RequestStatusKind) DBAccess.GetColumnValue<Int16>(rdr, "status" + columnSuffix);
                // timeout is read as Int32 and written back with DbType.Int32, so both sides must
                // change together.
                o.Timeout = DBAccess.GetColumnValue<Int32>(rdr, "timeout" + columnSuffix);
                // Only DeviceId comes from the row; the Device object is cleared and not loaded
                // here.
                o.Device = null;
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AVLURequestDAOImpl res = new AVLURequestDAOImpl();
            CloneDAO<AVLURequest>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_REQUESTS";
        }
        protected override void AddProcedureParams(AVLURequest o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            // ClientId is passed as Int64?, matching the nullable read of client_id.
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_device_id", o.DeviceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_namespace", o.RequestNamespace, DbType.String, cmd);
            DBAccess.AddParameter("p_root_element", o.RootElement, DbType.String, cmd);
            DBAccess.AddParameter("p_body", o.Body, DbType.String, cmd);
            // The status enum is cast back to Int16, matching the cast in Read.
            DBAccess.AddParameter("p_status", (Int16) o.Status, DbType.Int16, cmd);
            DBAccess.AddParameter("p_timeout", o.Timeout, DbType.Int32, cmd);
        }
    }
}
