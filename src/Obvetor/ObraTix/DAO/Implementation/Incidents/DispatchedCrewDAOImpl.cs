/*
 * Reads dispatched crew rows into DispatchedCrew objects and writes them back as stored procedure
 * parameters. It follows the same AbstractDAO pattern: base entity columns first, then the crew's
 * own fields.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    public class DispatchedCrewDAOImpl : AbstractDAO<DispatchedCrew>, IDispatchedCrewDAO
    {
        public override bool Read(DispatchedCrew o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // For reader positioning, true means advance now and report whether a row existed,
            // while false means use the current row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.DispatchId = DBAccess.GetColumnValue<Int64>(rdr, "dispatch_id" + columnSuffix);
                o.FunctionId = DBAccess.GetColumnValue<Int64?>(rdr, "function_id" + columnSuffix);
                o.FunctionName = DBAccess.GetColumnValue<string>(rdr, "function_name" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<Int64?>(rdr, "bsis_id" + columnSuffix);
                o.BsisRecVerNo = DBAccess.GetColumnValue<Int64?>(rdr, "bsis_rec_ver_no" + columnSuffix);
                o.BsisName = DBAccess.GetColumnValue<string>(rdr, "bsis_name" + columnSuffix);
                // date_from is read as a required DateTime and date_to as a nullable DateTime, and
                // both are written back with DbType.DateTime.
                o.DateFrom = DBAccess.GetColumnValue<DateTime>(rdr, "date_from" + columnSuffix);
                o.DateTo = DBAccess.GetColumnValue<DateTime?>(rdr, "date_to" + columnSuffix);
                // harmfulness is a 16-bit integer cast to DispatchedCrewHarmfulnessLevel, and the
                // same Int16 cast is used when writing p_harmfulness.
                o.Harmfulness = (DispatchedCrewHarmfulnessLevel) DBAccess.GetColumnValue<Int16>(rdr, "harmfulness" + columnSuffix);

                // The Dispatch and Bsis objects are reset to null, because this reader fills only
                // DispatchId and BsisId.
                o.Dispatch = null;
                o.Bsis = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Clone returns a new DAO whose base state is copied by CloneDAO, not a copy of any
        /// entity.
        /// </summary>
        public override object Clone()
        {
            DispatchedCrewDAOImpl o = new DispatchedCrewDAOImpl();
            CloneDAO(o);
            return o;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_DISPATCHED_CREW";
        }

        protected override void AddProcedureParams(DispatchedCrew o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_dispatch_id", o.DispatchId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_function_id", o.FunctionId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_function_name", o.FunctionName, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_rec_ver_no", o.BsisRecVerNo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_name", o.BsisName, DbType.String, cmd);
            DBAccess.AddParameter("p_date_from", o.DateFrom, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_date_to", o.DateTo, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_harmfulness", (Int16) o.Harmfulness, DbType.Int16, cmd);
        }
    }
}
