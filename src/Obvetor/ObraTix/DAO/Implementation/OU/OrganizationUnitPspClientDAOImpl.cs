/*
 * Maps a client's PSP row, holding the client id, a db_prod number and a generator id value,
 * between reader rows and the entity, with matching p_ parameters for the inherited write path.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitPspClientDAOImpl : AbstractDAO<OrganizationUnitPspClient>, IOrganizationUnitPspClientDAO
    {
        /// <summary>
        /// columnSuffix is added to each column name, so columns carrying a suffix in a wider row
        /// can be read.
        /// </summary>
        public override bool Read(OrganizationUnitPspClient o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ClientId = DBAccess.GetColumnValue<Int64>(rdr, "client_id" + columnSuffix);
            // db_prod is read as Int32 and written back with DbType.Int32; the other two values
            // are Int64.
            o.DbProd = DBAccess.GetColumnValue<Int32>(rdr, "db_prod" + columnSuffix);
            o.ClientGeneratorIdValue = DBAccess.GetColumnValue<Int64>(rdr, "client_generator_id_value" + columnSuffix);
            // Client is cleared on every read; GetPspClient in OrganizationUnitClientDAOImpl
            // reattaches it.
            o.Client = null;
            return true;
        }

        /// <summary>
        /// Returns a fresh DAO run through the inherited CloneDAO.
        /// </summary>
        public override Object Clone()
        {
            OrganizationUnitPspClientDAOImpl objectToReturn = new OrganizationUnitPspClientDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_OU_CLIENT_PSP";
        }

        protected override void AddProcedureParams(OrganizationUnitPspClient o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_db_prod", o.DbProd, DbType.Int32, cmd);
            DBAccess.AddParameter("p_client_generator_id_value", o.ClientGeneratorIdValue, DbType.Int64, cmd);
        }
    }
}
