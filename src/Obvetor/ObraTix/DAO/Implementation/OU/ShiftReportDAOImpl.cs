/*
 * Reads and writes shift reports together with three child collections and one related single row,
 * each fetched by its own query keyed on the report id. Read maps a report row and resets the
 * child lists and Bsis references to null. The Get methods return fresh lists, or a single object,
 * taken only from rows whose f_deleted is 'N', and point each child's Report back at the given
 * report. UpdateNet and Delete act on the report first and then on each child under the same
 * transaction, folding every outcome into one boolean.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class ShiftReportDAOImpl : AbstractDAO<ShiftReport>, IShiftReportDAO
    {
        /// <summary>
        /// One item is built per katss row of this report; when no rows match, the result is an
        /// empty list, never null.
        /// </summary>
        public List<ShiftReportCatSS> GetCatSISList(ShiftReport shiftReport)
        {
            // Each Get method opens its own connection and disposes it in the finally block, so
            // nothing is held between calls.
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                // Rows flagged as deleted are excluded in SQL, so soft-deleted children never
                // reach the caller.
                const string SQL = @"/* SWD:ShiftReportDAOImpl */ SELECT * FROM swd_sum_shift_rep_katss WHERE report_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, SQL);
                // The report id is bound as a parameter rather than written into the SQL text.
                DBAccess.AddParameter("id", shiftReport.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);
                var catSISList = new List<ShiftReportCatSS>();
                while (reader.Read())
                {
                    var catSIS = new ShiftReportCatSS();
                    catSIS.Read(reader);
                    // Report is set after Read so the parent link survives even if reading clears
                    // it, as the crew and incident Read methods do.
                    catSIS.Report = shiftReport;
                    catSISList.Add(catSIS);
                }
                return catSISList;
            }
            finally
            {
                // reader stays null when an exception comes before GetReader returns, so it is
                // disposed only when set.
                if (reader != null) reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Same pattern as GetCatSISList, run against the crew table; each crew item's Report is
        /// pointed at the given report.
        /// </summary>
        public List<ShiftReportCrew> GetCrewList(ShiftReport shiftReport)
        {
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                const string SQL = @"/* SWD:ShiftReportDAOImpl */ SELECT * FROM swd_sum_shift_rep_crew WHERE report_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, SQL);
                DBAccess.AddParameter("id", shiftReport.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);
                var crewList = new List<ShiftReportCrew>();
                while (reader.Read())
                {
                    var crew = new ShiftReportCrew();
                    crew.Read(reader);
                    crew.Report = shiftReport;
                    crewList.Add(crew);
                }
                return crewList;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Same pattern again for the incidents table; with no incidents for the report, the result
        /// is an empty list.
        /// </summary>
        public List<ShiftReportIncident> GetIncidentList(ShiftReport shiftReport)
        {
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                const string SQL = @"/* SWD:ShiftReportDAOImpl */ SELECT * FROM swd_sum_shift_rep_incidents WHERE report_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, SQL);
                DBAccess.AddParameter("id", shiftReport.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);
                var incidentList = new List<ShiftReportIncident>();
                while (reader.Read())
                {
                    var incident = new ShiftReportIncident();
                    incident.Read(reader);
                    incident.Report = shiftReport;
                    incidentList.Add(incident);
                }
                return incidentList;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Unlike the list methods, this reads at most one row: with no match it returns null, and
        /// if several rows match, only the first is used.
        /// </summary>
        public ShiftReportKatowice GetShiftReportKatowice(ShiftReport shiftReport)
        {
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                const string SQL = @"/* SWD:ShiftReportDAOImpl */ SELECT * FROM swd_sum_shift_rep_kat WHERE report_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, SQL);
                DBAccess.AddParameter("id", shiftReport.Id, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);
                ShiftReportKatowice shiftReportKatowice = null;
                if (reader.Read())
                {
                    shiftReportKatowice = new ShiftReportKatowice();
                    shiftReportKatowice.Read(reader);
                    shiftReportKatowice.Report = shiftReport;
                }
                return shiftReportKatowice;
            }
            finally
            {
                if (reader != null) reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public override bool Read(ShiftReport o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // Same initialRead rule as the other Read methods: true means advance the reader here,
            // false means the caller has already positioned it.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.ShiftId = DBAccess.GetColumnValue<long>(rdr, "shift_id" + columnSuffix);
                o.ShiftNumber = DBAccess.GetColumnValue<short>(rdr, "shift_no" + columnSuffix);
                o.ShiftStart = DBAccess.GetColumnValue<DateTime>(rdr, "shift_start" + columnSuffix);
                o.ShiftEnd = DBAccess.GetColumnValue<DateTime>(rdr, "shift_end" + columnSuffix);
                // The shift counts are all read as uint, and AddProcedureParams sends them back as
                // DbType.UInt32.
                o.FfPb = DBAccess.GetColumnValue<uint>(rdr, "ff_pb" + columnSuffix);
                o.FfSk = DBAccess.GetColumnValue<uint>(rdr, "ff_sk" + columnSuffix);
                o.PLastShift = DBAccess.GetColumnValue<uint>(rdr, "p_last_shift" + columnSuffix);
                o.MzLastShift = DBAccess.GetColumnValue<uint>(rdr, "mz_last_shift" + columnSuffix);
                o.AfLastShift = DBAccess.GetColumnValue<uint>(rdr, "af_last_shift" + columnSuffix);
                o.PNew = DBAccess.GetColumnValue<uint>(rdr, "p_new" + columnSuffix);
                o.MzNew = DBAccess.GetColumnValue<uint>(rdr, "mz_new" + columnSuffix);
                o.AfNew = DBAccess.GetColumnValue<uint>(rdr, "af_new" + columnSuffix);
                o.PFinished = DBAccess.GetColumnValue<uint>(rdr, "p_finished" + columnSuffix);
                o.MzFinished = DBAccess.GetColumnValue<uint>(rdr, "mz_finished" + columnSuffix);
                o.AfFinished = DBAccess.GetColumnValue<uint>(rdr, "af_finished" + columnSuffix);
                o.P4nextShift = DBAccess.GetColumnValue<uint>(rdr, "p_4next_shift" + columnSuffix);
                o.Mz4nextShift = DBAccess.GetColumnValue<uint>(rdr, "mz_4next_shift" + columnSuffix);
                o.Notes = DBAccess.GetColumnValue<string>(rdr, "notes" + columnSuffix);
                // The three Bsis ids are nullable, so a report may lack a passing, supervising or
                // taking-over person.
                o.PassingBsisId = DBAccess.GetColumnValue<long?>(rdr, "passing_bsis_id" + columnSuffix);
                o.SupervisorBsisId = DBAccess.GetColumnValue<long?>(rdr, "supervisor_bsis_id" + columnSuffix);
                o.TakingOverBsisId = DBAccess.GetColumnValue<long?>(rdr, "taking_over_bsis_id" + columnSuffix);
                // These name columns are read only when the result set contains them, so queries
                // that leave them out still map; when a column is absent, the property keeps
                // whatever o already held.
                if (CheckIfColumnExists(rdr, "taking_over_bsis_name" + columnSuffix))
                    o.TakingOverBsisName = DBAccess.GetColumnValue<string>(rdr, "taking_over_bsis_name" + columnSuffix);
                if (CheckIfColumnExists(rdr, "passing_bsis_name" + columnSuffix))
                    o.PassingBsisName = DBAccess.GetColumnValue<string>(rdr, "passing_bsis_name" + columnSuffix);
                if (CheckIfColumnExists(rdr, "modifier_bsis_name" + columnSuffix))
                    o.ModifierBsisName = DBAccess.GetColumnValue<string>(rdr, "modifier_bsis_name" + columnSuffix);

                // Clears the Bsis objects so that only the ids just read remain on o.
                o.PassingBsis = null;
                o.SupervisorBsis = null;
                o.TakingOverBsis = null;

                // Nulls the child lists; the Get methods are what load stored children, and
                // UpdateNet saves a list only when its Is...ListSet check passes.
                o.CatSISList = null;
                o.CrewList = null;
                o.IncidentList = null;

                return true;
            }
            else return false;
        }

        public override bool UpdateNet(ShiftReport o, IDbTransaction transaction)
        {
            // result starts true, and &= uses the non-short-circuit &, so every save still runs
            // after an earlier one fails; for example, true, false, true ends as false.
            bool result = true;

            // The report's own row is updated only in state esModified; any other state, including
            // esNew, leaves that row untouched here.
            if (o.State == ShiftReport.EntityState.esModified)
                result &= Update(o, transaction);

            // Each child list is saved item by item through SaveNet with the same transaction, so
            // the children share the report's transaction.
            if (o.IsCatSISListSet())
            {
                foreach (ShiftReportCatSS catSIS in o.CatSISList)
                    result &= catSIS.SaveNet(transaction);
            }

            if (o.IsCrewListSet())
            {
                foreach (ShiftReportCrew crew in o.CrewList)
                    result &= crew.SaveNet(transaction);
            }

            if (o.IsIncidentListSet())
            {
                foreach (ShiftReportIncident incident in o.IncidentList)
                    result &= incident.SaveNet(transaction);
            }

            return result;
        }

        public override bool Delete(ShiftReport o, IDbTransaction transaction)
        {
            // The report row is deleted first through the base class, then each stored child, all
            // under the caller's transaction; the result is false if any step returns false, while
            // every step still runs.
            var result = base.Delete(o, transaction);

            foreach (ShiftReportCatSS catSIS in o.CatSISList)
            {
                // Children never saved (esNew) have no row and are not deleted here.
                if (catSIS.State != ShiftReport.EntityState.esNew)
                    result &= catSIS.Delete(transaction);
            }

            // Crew members follow the same esNew rule as the list above.
            foreach (ShiftReportCrew crew in o.CrewList)
            {
                if (crew.State != ShiftReport.EntityState.esNew)
                    result &= crew.Delete(transaction);
            }

            // Incidents follow the same rule; the result folds in each delete just like the lists
            // before.
            foreach (ShiftReportIncident incident in o.IncidentList)
            {
                if (incident.State != ShiftReport.EntityState.esNew)
                    result &= incident.Delete(transaction);
            }

            return result;
        }

        public override object Clone()
        {
            var c = new ShiftReportDAOImpl();
            CloneDAO(c);
            return c;
        }

        protected override string GetIOUProcedurePrefix()
        {
            // Each DAO in these files returns its own prefix through this override.
            return "SWD_SUM_SHIFT_REPORTS";
        }

        protected override void AddProcedureParams(ShiftReport o, IDbCommand cmd)
        {
            // Shared entity parameters go first, then one p_ parameter per column that Read maps;
            // the three name columns Read takes only when present are not sent.
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_shift_id", o.ShiftId, DbType.Int64, cmd);
            // ShiftNumber is a short, so it goes as Int16, matching how Read takes shift_no.
            DBAccess.AddParameter("p_shift_no", o.ShiftNumber, DbType.Int16, cmd);
            DBAccess.AddParameter("p_shift_start", o.ShiftStart, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_shift_end", o.ShiftEnd, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_ff_pb", o.FfPb, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_ff_sk", o.FfSk, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_p_last_shift", o.PLastShift, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_mz_last_shift", o.MzLastShift, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_af_last_shift", o.AfLastShift, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_p_new", o.PNew, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_mz_new", o.MzNew, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_af_new", o.AfNew, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_p_finished", o.PFinished, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_mz_finished", o.MzFinished, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_af_finished", o.AfFinished, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_p_4next_shift", o.P4nextShift, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_mz_4next_shift", o.Mz4nextShift, DbType.UInt32, cmd);
            DBAccess.AddParameter("p_notes", o.Notes, DbType.String, cmd);
            // The three Bsis ids pass as long? values with DbType.Int64, matching their nullable
            // reads.
            DBAccess.AddParameter("p_passing_bsis_id", o.PassingBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_supervisor_bsis_id", o.SupervisorBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_taking_over_bsis_id", o.TakingOverBsisId, DbType.Int64, cmd);
        }
    }
}
