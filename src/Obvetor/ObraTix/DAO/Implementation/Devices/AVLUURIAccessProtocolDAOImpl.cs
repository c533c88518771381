/*
 * Reads and writes access-protocol records. Each row holds a protocol type stored as Int16 and an
 * enabled flag stored as text, and AddProcedureParams sends the same two values after the shared
 * entity parameters.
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
    /// Implementation of AVLUURIAccessProtocolDAOImpl DAO
    /// </summary>
    public class AVLUURIAccessProtocolDAOImpl: AbstractDAO<AVLUURIAccessProtocol>, IAVLUURIAccessProtocolDAO
    {   
        public override bool Read(AVLUURIAccessProtocol o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The Int16 value is cast to AVLUAccessProtocolType with no range check.
                o.Proto = (AVLUAccessProtocolType) DBAccess.GetColumnValue<Int16>(rdr, "proto" + columnSuffix);
                // Only "Y" in either case counts as enabled; any other value, including null,
                // reads as false.
                o.Enabled = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_enabled" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AVLUURIAccessProtocolDAOImpl res = new AVLUURIAccessProtocolDAOImpl();
            CloneDAO<AVLUURIAccessProtocol>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_URI_ACCESS_";
        }
        protected override void AddProcedureParams(AVLUURIAccessProtocol o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_proto", (Int16) o.Proto, DbType.Int16, cmd);
            // Enabled goes through the AddParameter overload that takes no DbType, as in the
            // client DAO.
            DBAccess.AddParameter("p_f_enabled", o.Enabled, cmd);
        }
    }
}
