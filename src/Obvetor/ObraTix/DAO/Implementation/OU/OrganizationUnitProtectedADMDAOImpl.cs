/*
 * Reads and writes a pairing of an organization unit id with an ADM id. Read fills both ids from a
 * reader row, and AddProcedureParams sends them back as p_ parameters for the inherited write
 * path.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitProtectedADMDAOImpl : AbstractDAO<OrganizationUnitProtectedADM>, IOrganizationUnitProtectedADMDAO
    {
        /// <summary>
        /// With initialRead true, the reader is advanced and false is returned when no row is left;
        /// with false, the current row is read. Unlike the client DAOs, no related object is reset
        /// here.
        /// </summary>
        public override bool Read(OrganizationUnitProtectedADM o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.OuId = DBAccess.GetColumnValue<Int64>(rdr, "ou_id" + columnSuffix);
            o.AdmId = DBAccess.GetColumnValue<Int64>(rdr, "adm_id" + columnSuffix);

            return true;
        }

        public override Object Clone()
        {
            OrganizationUnitProtectedADMDAOImpl objectToReturn = new OrganizationUnitProtectedADMDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_OU_PROTECTED_ADM";
        }

        protected override void AddProcedureParams(OrganizationUnitProtectedADM o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_adm_id", o.AdmId, DbType.Int64, cmd);
        }
    }
}
