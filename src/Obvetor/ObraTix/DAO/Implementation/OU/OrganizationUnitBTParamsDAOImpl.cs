/*
 * Maps one organization-unit BT parameter row between a data reader and the entity. It also
 * supplies the prefix and parameters that the inherited AbstractDAO logic uses for writes. Read
 * and AddProcedureParams mirror each other column by column, with p_ added in front of each column
 * name, so a column added to one needs adding to the other.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class OrganizationUnitBTParamsDAOImpl : AbstractDAO<OrganizationUnitBTParams>, IOrganizationUnitBTParamsDAO
    {
        /// <summary>
        /// With initialRead true, the reader is advanced first, and false means no row was left.
        /// With initialRead false, the current row is read as it stands. columnSuffix is appended
        /// to every column name.
        /// </summary>
        public override bool Read(OrganizationUnitBTParams o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            // The inherited ReadEntityFromReader runs first, then the five columns of this type,
            // all read as non-nullable numbers.
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.OuId = DBAccess.GetColumnValue<Int64>(rdr, "ou_id" + columnSuffix);
            o.BtId = DBAccess.GetColumnValue<Int64>(rdr, "cat_bt_value_id" + columnSuffix);
            o.BtRecVerNo = DBAccess.GetColumnValue<Int64>(rdr, "cat_bt_rec_ver_no" + columnSuffix);
            o.NoNormative = DBAccess.GetColumnValue<Int32>(rdr, "no_normative" + columnSuffix);
            o.NoWithdraw = DBAccess.GetColumnValue<Int32>(rdr, "no_withdraw" + columnSuffix);

            return true;
        }

        /// <summary>
        /// Returns a new instance of this DAO passed through CloneDAO, not a copy of any entity.
        /// </summary>
        public override Object Clone()
        {
            OrganizationUnitBTParamsDAOImpl objectToReturn = new OrganizationUnitBTParamsDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_OU_BT_PARAMS";
        }

        protected override void AddProcedureParams(OrganizationUnitBTParams o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_cat_bt_value_id", o.BtId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_cat_bt_rec_ver_no", o.BtRecVerNo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_no_normative", o.NoNormative, DbType.Int32, cmd);
            DBAccess.AddParameter("p_no_withdraw", o.NoWithdraw, DbType.Int32, cmd);
        }
    }
}
