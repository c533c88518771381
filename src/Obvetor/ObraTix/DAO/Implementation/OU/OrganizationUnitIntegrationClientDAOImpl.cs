/*
 * Maps the link between a client and an organization unit, holding both ids, between reader rows
 * and the entity. It also gives the inherited write logic its prefix and p_ parameters.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitIntegrationClientDAOImpl : AbstractDAO<OrganizationUnitIntegrationClient>, IOrganizationUnitIntegrationClientDAO
    {
        public override bool Read(OrganizationUnitIntegrationClient o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            // The inherited ReadEntityFromReader runs first; both ids are non-nullable Int64.
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ClientId = DBAccess.GetColumnValue<Int64>(rdr, "client_id" + columnSuffix);
            o.OuId = DBAccess.GetColumnValue<Int64>(rdr, "ou_id" + columnSuffix);
            // Client is cleared on every read; GetIntegrationClient in
            // OrganizationUnitClientDAOImpl assigns it after its own read.
            o.Client = null;
            return true;
        }

        public override Object Clone()
        {
            OrganizationUnitIntegrationClientDAOImpl objectToReturn = new OrganizationUnitIntegrationClientDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_OU_CLIENT_INTEGRATIO";
        }

        /// <summary>
        /// Writes the same two ids that Read loads, under p_ names.
        /// </summary>
        protected override void AddProcedureParams(OrganizationUnitIntegrationClient o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
        }
    }
}
