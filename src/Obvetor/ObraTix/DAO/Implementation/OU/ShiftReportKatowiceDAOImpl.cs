/*
 * Loads and saves per-shift summary reports of casualty, event, loss, crew and chemical figures as
 * ShiftReportKatowice entities. Read copies one reader row into an entity column by column.
 * AddProcedureParams sends the same figures back as stored-procedure parameters named after those
 * columns with a p_ prefix, so a field added on one side needs its twin on the other.
 * GetChemicalList runs a separate query for the chemical rows of one report and links each back to
 * it, while Read leaves the related objects empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    /// <summary>
    /// Implementacja interface'u IShiftReportKatowiceDAO.
    /// </summary>
    [Serializable()]
    public class ShiftReportKatowiceDAOImpl : AbstractDAO<ShiftReportKatowice>, IShiftReportKatowiceDAO
    {
        /// <summary>
        /// Returns the chemical rows of the given report whose f_deleted flag is 'N', in whatever
        /// order the database yields them, since there is no ORDER BY. Each row's ReportKatowice
        /// points at the passed instance. A report with no such rows gives an empty list, not null.
        /// </summary>
        public List<ShiftReportChemKatowice> GetChemicalList(ShiftReportKatowice shiftReportKatowice)
        {
            // These are declared before the try so the finally block below can reach them for
            // disposal.
            IDbConnection cn = this.DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const string sql = @"/* SWD:ShiftReportDAOImpl */ SELECT * FROM swd_sum_shift_rep_chem WHERE report_kat_id = @id AND f_deleted = 'N'";
                cmd = this.DBAccess.GetCommand(cn, sql);
                // Only the report's Id is bound, through the id parameter that the SQL refers to
                // as @id.
                this.DBAccess.AddParameter("id", shiftReportKatowice.Id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                // The list exists only inside the try, so a failure in the query or in any row
                // propagates after disposal instead of returning part of the rows.
                var ls = new List<ShiftReportChemKatowice>();
                while (rdr.Read())
                {
                    // Each row is filled by the chemical entity's own Read, not by this DAO. It is
                    // then given the back-reference to the report that was queried, so callers can
                    // go from a chemical to its report without another load.
                    var rc = new ShiftReportChemKatowice();
                    rc.Read(rdr);
                    rc.ReportKatowice = shiftReportKatowice;
                    ls.Add(rc);
                }

                return ls;
            }
            finally
            {
                // Disposal runs in reverse order of creation (reader, command, then connection),
                // whether the loop finished or threw.
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <see cref="AbstractEntity.Clone()"/>
        public override object Clone()
        {
            // This returns a new DAO, not a copy of an entity. CloneDAO is handed the new instance
            // to prepare it from this one before it is returned.
            ShiftReportKatowiceDAOImpl result = new ShiftReportKatowiceDAOImpl();
            this.CloneDAO<ShiftReportKatowice>(result);
            return result;
        }

        /// <see cref="AbstractEntity.Read(AbstractEntity, IDataReader, bool, string)"/>
        public override bool Read(ShiftReportKatowice o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true, this call advances the reader and returns false if no row
            // is left. When it is false, the caller has already moved to the row to read, as a
            // loop over many rows would.
            if (initialRead) { if (!rdr.Read()) return false; }

            // Base columns come first, then the report-specific ones. Every column name gets
            // columnSuffix, so with suffix "_k" the report id comes from report_id_k.
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ReportId = this.DBAccess.GetColumnValue<long>(rdr, "report_id" + columnSuffix);
            // Casualty counts: the w_ and d_ columns feed the Wounded and Dead properties. The
            // _py_ and _y_ infixes pair with PrevYear and Year, and a trailing _o or _r pairs with
            // Others or Rescuers.
            o.WoundedOthersPrevYear = this.DBAccess.GetColumnValue<int>(rdr, "w_py_o" + columnSuffix);
            o.WoundedRescuersPrevYear = this.DBAccess.GetColumnValue<int>(rdr, "w_py_r" + columnSuffix);
            o.WoundedOthersYear = this.DBAccess.GetColumnValue<int>(rdr, "w_y_o" + columnSuffix);
            o.WoundedRescuersYear = this.DBAccess.GetColumnValue<int>(rdr, "w_y_r" + columnSuffix);
            o.DeadOthersPrevYear = this.DBAccess.GetColumnValue<int>(rdr, "d_py_o" + columnSuffix);
            o.DeadRescuersPrevYear = this.DBAccess.GetColumnValue<int>(rdr, "d_py_r" + columnSuffix);
            o.DeadOthersYear = this.DBAccess.GetColumnValue<int>(rdr, "d_y_o" + columnSuffix);
            o.DeadRescuersYear = this.DBAccess.GetColumnValue<int>(rdr, "d_y_r" + columnSuffix);

            // For each size, the mz_ columns come in two kinds: names ending in _lost are read as
            // double, and the plain ones as int counts. Each kind has _py_, _y_ and _s_ variants
            // for PrevYear, Year and Shift.
            o.MeldPrevYearMzVeryBigLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_py_vbig_lost" + columnSuffix);
            o.MeldYearMzVeryBigLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_y_vbig_lost" + columnSuffix);
            o.MeldShiftMzVeryBigLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_s_vbig_lost" + columnSuffix);

            o.MeldPrevYearMzVeryBig = this.DBAccess.GetColumnValue<int>(rdr, "mz_py_vbig" + columnSuffix);
            o.MeldYearMzVeryBig = this.DBAccess.GetColumnValue<int>(rdr, "mz_y_vbig" + columnSuffix);
            o.MeldShiftMzVeryBig = this.DBAccess.GetColumnValue<int>(rdr, "mz_s_vbig" + columnSuffix);

            o.MeldPrevYearMzBigLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_py_big_lost" + columnSuffix);
            o.MeldYearMzBigLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_y_big_lost" + columnSuffix);
            o.MeldShiftMzBigLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_s_big_lost" + columnSuffix);


            o.MeldPrevYearMzBig = this.DBAccess.GetColumnValue<int>(rdr, "mz_py_big" + columnSuffix);
            o.MeldYearMzBig = this.DBAccess.GetColumnValue<int>(rdr, "mz_y_big" + columnSuffix);
            o.MeldShiftMzBig = this.DBAccess.GetColumnValue<int>(rdr, "mz_s_big" + columnSuffix);

            o.MeldPrevYearMzMediumLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_py_medium_lost" + columnSuffix);
            o.MeldYearMzMediumLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_y_medium_lost" + columnSuffix);
            o.MeldShiftMzMediumLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_s_medium_lost" + columnSuffix);

            o.MeldPrevYearMzMedium = this.DBAccess.GetColumnValue<int>(rdr, "mz_py_medium" + columnSuffix);
            o.MeldYearMzMedium = this.DBAccess.GetColumnValue<int>(rdr, "mz_y_medium" + columnSuffix);
            o.MeldShiftMzMedium = this.DBAccess.GetColumnValue<int>(rdr, "mz_s_medium" + columnSuffix);

            // Only the mz_ group has a local size; the p_ group below has very big, big, medium
            // and small only.
            o.MeldPrevYearMzLocalLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_py_local_lost" + columnSuffix);
            o.MeldYearMzLocalLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_y_local_lost" + columnSuffix);
            o.MeldShiftMzLocalLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_s_local_lost" + columnSuffix);

            o.MeldPrevYearMzLocal = this.DBAccess.GetColumnValue<int>(rdr, "mz_py_local" + columnSuffix);
            o.MeldYearMzLocal = this.DBAccess.GetColumnValue<int>(rdr, "mz_y_local" + columnSuffix);
            o.MeldShiftMzLocal = this.DBAccess.GetColumnValue<int>(rdr, "mz_s_local" + columnSuffix);

            o.MeldPrevYearMzSmallLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_py_small_lost" + columnSuffix);
            o.MeldYearMzSmallLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_y_small_lost" + columnSuffix);
            o.MeldShiftMzSmallLost = this.DBAccess.GetColumnValue<double>(rdr, "mz_s_small_lost" + columnSuffix);

            o.MeldPrevYearMzSmall = this.DBAccess.GetColumnValue<int>(rdr, "mz_py_small" + columnSuffix);
            o.MeldYearMzSmall = this.DBAccess.GetColumnValue<int>(rdr, "mz_y_small" + columnSuffix);
            o.MeldShiftMzSmall = this.DBAccess.GetColumnValue<int>(rdr, "mz_s_small" + columnSuffix);

            // The p_ columns follow the same pattern for the Fire properties, with double for
            // _lost values and int for counts. With an empty suffix, for example, the shift small
            // fire count comes from p_s_small.
            o.MeldPrevYearFireVeryBigLost = this.DBAccess.GetColumnValue<double>(rdr, "p_py_vbig_lost" + columnSuffix);
            o.MeldYearFireVeryBigLost = this.DBAccess.GetColumnValue<double>(rdr, "p_y_vbig_lost" + columnSuffix);
            o.MeldShiftFireVeryBigLost = this.DBAccess.GetColumnValue<double>(rdr, "p_s_vbig_lost" + columnSuffix);

            o.MeldPrevYearFireVeryBig = this.DBAccess.GetColumnValue<int>(rdr, "p_py_vbig" + columnSuffix);
            o.MeldYearFireVeryBig = this.DBAccess.GetColumnValue<int>(rdr, "p_y_vbig" + columnSuffix);
            o.MeldShiftFireVeryBig = this.DBAccess.GetColumnValue<int>(rdr, "p_s_vbig" + columnSuffix);

            o.MeldPrevYearFireBigLost = this.DBAccess.GetColumnValue<double>(rdr, "p_py_big_lost" + columnSuffix);
            o.MeldYearFireBigLost = this.DBAccess.GetColumnValue<double>(rdr, "p_y_big_lost" + columnSuffix);
            o.MeldShiftFireBigLost = this.DBAccess.GetColumnValue<double>(rdr, "p_s_big_lost" + columnSuffix);

            // The previous-year big fire count is read from p_pe_big, not the p_py_ form its
            // neighbours use. AddProcedureParams writes it as p_p_pe_big, so the two names have to
            // change together.
            o.MeldPrevYearFireBig = this.DBAccess.GetColumnValue<int>(rdr, "p_pe_big" + columnSuffix);
            o.MeldYearFireBig = this.DBAccess.GetColumnValue<int>(rdr, "p_y_big" + columnSuffix);
            o.MeldShiftFireBig = this.DBAccess.GetColumnValue<int>(rdr, "p_s_big" + columnSuffix);

            o.MeldPrevYearFireMediumLost = this.DBAccess.GetColumnValue<double>(rdr, "p_py_medium_lost" + columnSuffix);
            o.MeldYearFireMediumLost = this.DBAccess.GetColumnValue<double>(rdr, "p_y_medium_lost" + columnSuffix);
            o.MeldShiftFireMediumLost = this.DBAccess.GetColumnValue<double>(rdr, "p_s_medium_lost" + columnSuffix);

            o.MeldPrevYearFireMedium = this.DBAccess.GetColumnValue<int>(rdr, "p_py_medium" + columnSuffix);
            o.MeldYearFireMedium = this.DBAccess.GetColumnValue<int>(rdr, "p_y_medium" + columnSuffix);
            o.MeldShiftFireMedium = this.DBAccess.GetColumnValue<int>(rdr, "p_s_medium" + columnSuffix);

            o.MeldPrevYearFireSmallLost = this.DBAccess.GetColumnValue<double>(rdr, "p_py_small_lost" + columnSuffix);
            o.MeldYearFireSmallLost = this.DBAccess.GetColumnValue<double>(rdr, "p_y_small_lost" + columnSuffix);
            o.MeldShiftFireSmallLost = this.DBAccess.GetColumnValue<double>(rdr, "p_s_small_lost" + columnSuffix);

            o.MeldPrevYearFireSmall = this.DBAccess.GetColumnValue<int>(rdr, "p_py_small" + columnSuffix);
            o.MeldYearFireSmall = this.DBAccess.GetColumnValue<int>(rdr, "p_y_small" + columnSuffix);
            o.MeldShiftFireSmall = this.DBAccess.GetColumnValue<int>(rdr, "p_s_small" + columnSuffix);

            // The chemical mobile quantity is the only double outside the loss columns; the four
            // crew totals that follow are ints.
            o.ChemicalMobileQuantity = this.DBAccess.GetColumnValue<double>(rdr, "chem_mobile_qty" + columnSuffix);
            o.CrewSumState = this.DBAccess.GetColumnValue<int>(rdr, "c_sum_state" + columnSuffix);
            o.CrewSumStateJrgPjrg = this.DBAccess.GetColumnValue<int>(rdr, "c_sum_state_jrg" + columnSuffix);
            o.CrewSumStateWLSP = this.DBAccess.GetColumnValue<int>(rdr, "c_sum_state_wlsp" + columnSuffix);
            o.CrewSumMinState = this.DBAccess.GetColumnValue<int>(rdr, "c_sum_min_state" + columnSuffix);


            // The af_ columns carry Instalation, GoodFaith and Malicious counts, each in Shift,
            // Year and PrevYear form through the _s_, _y_ and _py_ infixes.
            o.MeldShiftAfInstalation = this.DBAccess.GetColumnValue<int>(rdr, "af_s_inst" + columnSuffix);
            o.MeldYearAfInstalation = this.DBAccess.GetColumnValue<int>(rdr, "af_y_inst" + columnSuffix);
            o.MeldPrevYearAfInstalation = this.DBAccess.GetColumnValue<int>(rdr, "af_py_inst" + columnSuffix);

            o.MeldShiftAfGoodFaith = this.DBAccess.GetColumnValue<int>(rdr, "af_s_gf" + columnSuffix);
            o.MeldYearAfGoodFaith = this.DBAccess.GetColumnValue<int>(rdr, "af_y_gf" + columnSuffix);
            o.MeldPrevYearAfGoodFaith = this.DBAccess.GetColumnValue<int>(rdr, "af_py_gf" + columnSuffix);

            o.MeldShiftAfMalicious = this.DBAccess.GetColumnValue<int>(rdr, "af_s_m" + columnSuffix);
            o.MeldYearAfMalicious = this.DBAccess.GetColumnValue<int>(rdr, "af_y_m" + columnSuffix);
            o.MeldPrevYearAfMalicious = this.DBAccess.GetColumnValue<int>(rdr, "af_py_m" + columnSuffix);

            // Related objects are cleared so that an entity reused for several rows keeps nothing
            // from an earlier one. Only ReportId ties it to its parent here, and its chemicals
            // have to be loaded separately, for example with GetChemicalList.
            o.KwChemicalList = null;
            o.Report = null;

            return true;
        }

        /// <summary>
        /// This is the prefix handed to the base class for naming this entity's stored procedures.
        /// The parameters those procedures receive come from AddProcedureParams below.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_SHIFT_REP_KAT";
        }

        protected override void AddProcedureParams(ShiftReportKatowice o, IDbCommand cmd)
        {
            // The base entity parameters go on first, then the report id as Int64, then every
            // figure that Read maps, each under its column name with p_ in front.
            base.AddProcedureEntityParams(o, cmd);
		    this.DBAccess.AddParameter("p_report_id",o.ReportId,DbType.Int64,cmd); 

            // Fire counts and losses: these columns already start with p_, so the parameters get a
            // second one, and column p_s_small becomes parameter p_p_s_small.
            this.DBAccess.AddParameter("p_p_s_small", o.MeldShiftFireSmall, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_y_small", o.MeldYearFireSmall, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_py_small", o.MeldPrevYearFireSmall, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_s_medium", o.MeldShiftFireMedium, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_y_medium", o.MeldYearFireMedium, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_py_medium", o.MeldPrevYearFireMedium, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_s_big", o.MeldShiftFireBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_y_big", o.MeldYearFireBig, DbType.Int32, cmd);
            // p_p_pe_big pairs with the p_pe_big column read above and keeps the name that differs
            // from the p_py_ pattern.
            this.DBAccess.AddParameter("p_p_pe_big", o.MeldPrevYearFireBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_s_vbig", o.MeldShiftFireVeryBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_y_vbig", o.MeldYearFireVeryBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_p_py_vbig", o.MeldPrevYearFireVeryBig, DbType.Int32, cmd);

            // Loss values go as DbType.Double to match their double properties; the counts before
            // and after this block go as Int32.
            this.DBAccess.AddParameter("p_p_s_small_lost", o.MeldShiftFireSmallLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_y_small_lost", o.MeldYearFireSmallLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_py_small_lost", o.MeldPrevYearFireSmallLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_s_medium_lost", o.MeldShiftFireMediumLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_y_medium_lost", o.MeldYearFireMediumLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_py_medium_lost", o.MeldPrevYearFireMediumLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_s_big_lost", o.MeldShiftFireBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_y_big_lost", o.MeldYearFireBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_py_big_lost", o.MeldPrevYearFireBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_s_vbig_lost", o.MeldShiftFireVeryBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_y_vbig_lost", o.MeldYearFireVeryBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_p_py_vbig_lost", o.MeldPrevYearFireVeryBigLost, DbType.Double, cmd);

            // The mz_ group is sent from small up to very big, the reverse of Read's order, and it
            // includes the local size that the fire group lacks.
            this.DBAccess.AddParameter("p_mz_s_small", o.MeldShiftMzSmall, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_y_small", o.MeldYearMzSmall, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_py_small", o.MeldPrevYearMzSmall, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_s_local", o.MeldShiftMzLocal, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_y_local", o.MeldYearMzLocal, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_py_local", o.MeldPrevYearMzLocal, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_s_medium", o.MeldShiftMzMedium, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_y_medium", o.MeldYearMzMedium, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_py_medium", o.MeldPrevYearMzMedium, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_s_big", o.MeldShiftMzBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_y_big", o.MeldYearMzBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_py_big", o.MeldPrevYearMzBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_s_vbig", o.MeldShiftMzVeryBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_y_vbig", o.MeldYearMzVeryBig, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_mz_py_vbig", o.MeldPrevYearMzVeryBig, DbType.Int32, cmd);

            this.DBAccess.AddParameter("p_mz_s_small_lost", o.MeldShiftMzSmallLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_y_small_lost", o.MeldYearMzSmallLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_py_small_lost", o.MeldPrevYearMzSmallLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_s_local_lost", o.MeldShiftMzLocalLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_y_local_lost", o.MeldYearMzLocalLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_py_local_lost", o.MeldPrevYearMzLocalLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_s_medium_lost", o.MeldShiftMzMediumLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_y_medium_lost", o.MeldYearMzMediumLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_py_medium_lost", o.MeldPrevYearMzMediumLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_s_big_lost", o.MeldShiftMzBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_y_big_lost", o.MeldYearMzBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_py_big_lost", o.MeldPrevYearMzBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_s_vbig_lost", o.MeldShiftMzVeryBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_y_vbig_lost", o.MeldYearMzVeryBigLost, DbType.Double, cmd);
            this.DBAccess.AddParameter("p_mz_py_vbig_lost", o.MeldPrevYearMzVeryBigLost, DbType.Double, cmd);

            // The af_ counts follow the same name mapping, so column af_s_m becomes parameter
            // p_af_s_m.
            this.DBAccess.AddParameter("p_af_s_m", o.MeldShiftAfMalicious, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_y_m", o.MeldYearAfMalicious, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_py_m", o.MeldPrevYearAfMalicious, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_s_gf", o.MeldShiftAfGoodFaith, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_y_gf", o.MeldYearAfGoodFaith, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_py_gf", o.MeldPrevYearAfGoodFaith, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_s_inst", o.MeldShiftAfInstalation, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_y_inst", o.MeldYearAfInstalation, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_af_py_inst", o.MeldPrevYearAfInstalation, DbType.Int32, cmd);

            // Crew totals and the chemical quantity keep the types Read uses: the four crew
            // figures as Int32 and the quantity as Double.
            this.DBAccess.AddParameter("p_c_sum_min_state", o.CrewSumMinState, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_c_sum_state", o.CrewSumState, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_c_sum_state_jrg", o.CrewSumStateJrgPjrg, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_c_sum_state_wlsp", o.CrewSumStateWLSP, DbType.Int32, cmd);

            this.DBAccess.AddParameter("p_chem_mobile_qty", o.ChemicalMobileQuantity, DbType.Double, cmd);

            // Casualty figures exist only in PrevYear and Year variants, for dead and wounded and
            // for rescuers and others, which makes eight parameters in all.
            this.DBAccess.AddParameter("p_d_y_r", o.DeadRescuersYear, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_d_py_r", o.DeadRescuersPrevYear, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_d_y_o", o.DeadOthersYear, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_d_py_o", o.DeadOthersPrevYear, DbType.Int32, cmd);

            this.DBAccess.AddParameter("p_w_y_r", o.WoundedRescuersYear, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_w_py_r", o.WoundedRescuersPrevYear, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_w_y_o", o.WoundedOthersYear, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_w_py_o", o.WoundedOthersPrevYear, DbType.Int32, cmd);
        }

    }
}
