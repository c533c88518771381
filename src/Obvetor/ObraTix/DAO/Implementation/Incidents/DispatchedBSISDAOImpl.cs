/*
 * Converts dispatched BSIS rows to and from DispatchedBSIS objects. Read copies one reader row
 * into the entity, and AddProcedureParams writes the same fields back as p_-prefixed procedure
 * parameters. Every column name read gets the caller's suffix appended, so one reader can hold
 * several aliased column sets. Shared entity columns go through the AbstractDAO helpers before the
 * type's own fields.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    public class DispatchedBSISDAOImpl : AbstractDAO<DispatchedBSIS>, IDispatchedBSISDAO
    {
        public override bool Read(DispatchedBSIS o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true, this call advances the reader itself and returns false on
            // an exhausted result. A caller reading a single row can pass true, and a caller
            // already stepping through rows can pass false.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The parent link, the bsis id and the bsis version are read as nullable Int64,
                // while dispatch_id and bsis_cat_id are read as plain Int64.
                o.DispatchedBsisParentId = DBAccess.GetColumnValue<Int64?>(rdr, "dispatched_bsis_parent" + columnSuffix);
                o.OuName = DBAccess.GetColumnValue<string>(rdr, "ou_name" + columnSuffix);
                o.OuNumber = DBAccess.GetColumnValue<string>(rdr, "ou_number" + columnSuffix);
                // bsis_type holds the BSISElementKind as a 16-bit integer, and AddProcedureParams
                // casts it back to Int16 so the value round-trips.
                o.BsisType = (Obvetor.ObraTix.Model.Entities.BSIS.BSISElementKind)DBAccess.GetColumnValue<Int16>(rdr, "bsis_type" + columnSuffix);
                o.BsisName = DBAccess.GetColumnValue<string>(rdr, "bsis_name" + columnSuffix);
                o.BsisOperativeNo = DBAccess.GetColumnValue<string>(rdr, "bsis_operative_no" + columnSuffix);
                o.BsisCryptonym = DBAccess.GetColumnValue<string>(rdr, "bsis_cryptonym" + columnSuffix);
                o.BsisUserIndex = DBAccess.GetColumnValue<string>(rdr, "bsis_user_index" + columnSuffix);
                o.BsisCatId = DBAccess.GetColumnValue<Int64>(rdr, "bsis_cat_id" + columnSuffix);
                o.BsisNoTotal = DBAccess.GetColumnValue<int>(rdr, "bsis_no_total" + columnSuffix);
                o.BsisNoAvailable = DBAccess.GetColumnValue<int>(rdr, "bsis_no_available" + columnSuffix);
                o.BsisNoAction = DBAccess.GetColumnValue<int>(rdr, "bsis_no_action" + columnSuffix);
                o.DispatchId = DBAccess.GetColumnValue<Int64>(rdr, "dispatch_id" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<Int64?>(rdr, "bsis_id" + columnSuffix);
                o.BsisRecVerNo = DBAccess.GetColumnValue<Int64?>(rdr, "bsis_rec_ver_no" + columnSuffix);

                // Only the ids are loaded from this row; the related parent, dispatch and BSIS
                // objects are left null for other code to resolve.
                o.DispatchedBsisParent = null;
                o.Dispatch = null;
                o.Bsis = null;

                return true;
            }
            return false;
        }

        public override object Clone()
        {
            DispatchedBSISDAOImpl o = new DispatchedBSISDAOImpl();
            CloneDAO(o);
            return o;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_DISPATCHED_BSIS";
        }

        protected override void AddProcedureParams(DispatchedBSIS o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_dispatched_bsis_parent", o.DispatchedBsisParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_name", o.OuName, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_number", o.OuNumber, DbType.String, cmd);
            // Each parameter mirrors a column read in Read, with the same type and a p_ prefix in
            // place of the column suffix.
            DBAccess.AddParameter("p_bsis_type", (Int16)o.BsisType, DbType.Int16, cmd);
            DBAccess.AddParameter("p_bsis_name", o.BsisName, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_operative_no", o.BsisOperativeNo, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_cryptonym", o.BsisCryptonym, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_user_index", o.BsisUserIndex, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_cat_id", o.BsisCatId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_no_total", o.BsisNoTotal, DbType.Int32, cmd);
            DBAccess.AddParameter("p_bsis_no_available", o.BsisNoAvailable, DbType.Int32, cmd);
            DBAccess.AddParameter("p_bsis_no_action", o.BsisNoAction, DbType.Int32, cmd);
            DBAccess.AddParameter("p_dispatch_id", o.DispatchId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_rec_ver_no", o.BsisRecVerNo, DbType.Int64, cmd);
        }
    }
}
