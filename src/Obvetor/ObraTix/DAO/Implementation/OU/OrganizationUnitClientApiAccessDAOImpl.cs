/*
 * Reads and writes a client's API access row: Read fills the entity from a reader row, and
 * AddProcedureParams builds the matching p_ parameters for the inherited write path.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitClientApiAccessDAOImpl : AbstractDAO<OrganizationUnitClientApiAccess>, IOrganizationUnitClientApiAccessDAO
    {
        public override bool Read(OrganizationUnitClientApiAccess o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ClientId = DBAccess.GetColumnValue<Int64>(rdr, "client_id" + columnSuffix);
            o.LogDetail = DBAccess.GetColumnValue<String>(rdr, "log_detail" + columnSuffix);
            // Only "Y", in any letter case, gives true; "N", null or any other text gives false.
            o.CanLogin = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_can_login" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            // Client is cleared on each read, so an entity reused across rows never keeps a client
            // from an earlier row; GetClientApiAccess in OrganizationUnitClientDAOImpl sets it
            // after reading.
            o.Client = null;

            return true;
        }

        public override Object Clone()
        {
            OrganizationUnitClientApiAccessDAOImpl objectToReturn = new OrganizationUnitClientApiAccessDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_OU_CLIENT_API_ACCESS";
        }

        protected override void AddProcedureParams(OrganizationUnitClientApiAccess o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_log_detail", o.LogDetail, DbType.String, cmd);
            // The bool goes through the AddParameter overload without a DbType, and that overload
            // decides its database encoding.
            DBAccess.AddParameter("p_f_can_login", o.CanLogin, cmd);
        }
    }
}
