/*
 * Reads and writes BSISOrganizationUnitStaffLimits rows the same way as the other DAOs here. Read
 * fills the entity from one reader row after the inherited shared fields. AddProcedureParams puts
 * the same values, in the same order, onto a command for procedures whose names start with
 * "SWD_BSIS_OU_STAFF_LIMITS". The columns form two parallel sets, ff and civ, each with a base
 * value and four suffixed variants.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISOrganizationUnitStaffLimitsDAOImpl :
        AbstractDAO<BSISOrganizationUnitStaffLimits>,
        IBSISOrganizationUnitStaffLimitsDAO
    {
        override public bool Read(BSISOrganizationUnitStaffLimits o, IDataReader rdr, bool initialRead, String columnSuffix)
        {

            // When initialRead is false, the current row is used and the reader is never advanced.
            // When it is true, the reader is advanced once, and the method returns false if there
            // is no row, leaving o untouched.
            if ( !initialRead || rdr.Read() )
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                // The ff_ columns are read as Int32.
                o.Ff = DBAccess.GetColumnValue<Int32>(rdr, "ff" + columnSuffix);
                o.FfA1 = DBAccess.GetColumnValue<Int32>(rdr, "ff_a1" + columnSuffix);
                o.FfB2 = DBAccess.GetColumnValue<Int32>(rdr, "ff_b2" + columnSuffix);
                o.FfC3 = DBAccess.GetColumnValue<Int32>(rdr, "ff_c3" + columnSuffix);
                o.FfD4 = DBAccess.GetColumnValue<Int32>(rdr, "ff_d4" + columnSuffix);
                // The civ_ columns are read as Double rather than Int32 and are written back with
                // DbType.Double. Changing the type on one side without the other would make the
                // read and write types disagree.
                o.Civ = DBAccess.GetColumnValue<Double>(rdr, "civ" + columnSuffix);
                o.CivA1 = DBAccess.GetColumnValue<Double>(rdr, "civ_a1" + columnSuffix);
                o.CivB2 = DBAccess.GetColumnValue<Double>(rdr, "civ_b2" + columnSuffix);
                o.CivC3 = DBAccess.GetColumnValue<Double>(rdr, "civ_c3" + columnSuffix);
                o.CivD4 = DBAccess.GetColumnValue<Double>(rdr, "civ_d4" + columnSuffix);
				return true;
			}
            return false;
        }

        override public Object Clone()
        {
            BSISOrganizationUnitStaffLimitsDAOImpl dao = new BSISOrganizationUnitStaffLimitsDAOImpl();
            this.CloneDAO<BSISOrganizationUnitStaffLimits>(dao);
            return dao;
        }

        override protected string GetIOUProcedurePrefix()
        {
            // procedure name without ID/INSERT/UPDATE suffix
            return "SWD_BSIS_OU_STAFF_LIMITS"; 
        }

        override protected void AddProcedureParams(BSISOrganizationUnitStaffLimits o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);               
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // The Int32 ff parameters mirror the ff columns read above.
            DBAccess.AddParameter("p_ff", o.Ff, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ff_a1", o.FfA1, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ff_b2", o.FfB2, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ff_c3", o.FfC3, DbType.Int32, cmd);
            DBAccess.AddParameter("p_ff_d4", o.FfD4, DbType.Int32, cmd);
            // The Double civ parameters use the same names as the civ columns, with the p_ prefix.
            DBAccess.AddParameter("p_civ", o.Civ, DbType.Double, cmd);
            DBAccess.AddParameter("p_civ_a1", o.CivA1, DbType.Double, cmd);
            DBAccess.AddParameter("p_civ_b2", o.CivB2, DbType.Double, cmd);
            DBAccess.AddParameter("p_civ_c3", o.CivC3, DbType.Double, cmd);
            DBAccess.AddParameter("p_civ_d4", o.CivD4, DbType.Double, cmd);
        }
    }
}
