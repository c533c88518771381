/*
 * Maps one row of crew report data between the database and a ReportCrewKGData entity, on top of
 * the generic AbstractDAO for that type. Read copies the current row of an IDataReader into the
 * entity, column by column. AddProcedureParams goes the other way and turns each entity property
 * into a stored procedure parameter. The parameter names are the column names with a "p_" prefix,
 * and both methods list the fields in the same order. So adding, renaming or retyping a field
 * means changing Read, AddProcedureParams and the database procedure together. Clone and
 * GetIOUProcedurePrefix are overrides that hand the base class a fresh DAO and the procedure name
 * prefix.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.EWID;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    /// <summary>
    /// Implements the IReportCrewKGDataDAO facade so callers can depend on the interface, while the
    /// shared load and save behaviour comes from AbstractDAO specialised for ReportCrewKGData.
    /// </summary>
    public class ReportCrewKGDataDAOImpl : AbstractDAO<ReportCrewKGData>, IReportCrewKGDataDAO
    {
        #region Load

        /// <summary>
        /// Fills the given entity in place from the reader's current row and returns whether a row
        /// was read. initialRead tells it whether to advance the reader first. columnSuffix is
        /// appended to every column name, so the same mapping can read aliased columns. For
        /// example, with suffix "_c" the name comes from "ou_name_c" instead of "ou_name". With an
        /// empty suffix, the plain column names are used.
        /// </summary>
        public override Boolean Read(ReportCrewKGData o, IDataReader rdr, Boolean initialRead, String columnSuffix)
        {
            // Only on an initial read does this method move the reader itself. When initialRead is
            // false, the caller must already have positioned the reader on a valid row, because
            // the columns are read without any further check.
            if (initialRead && !rdr.Read())
            {
                // If no row is available, it returns false before anything is assigned, so the
                // entity keeps whatever values it had.
                return false;
            }

            // The shared entity columns are read first through the base helper, with the same
            // suffix. After that come the fields specific to this report.
            ReadEntityFromReader(o, rdr, columnSuffix);
            // ReportHeaderId, OuName, OuNr and OuId are read as non-nullable Int64 or as String.
            // OuParentId, Zdoc and the numeric counters that follow are read as nullable types, so
            // they can hold no value.
            o.ReportHeaderId = DBAccess.GetColumnValue<Int64>(rdr, "report_header_id" + columnSuffix);
            o.OuName = DBAccess.GetColumnValue<String>(rdr, "ou_name" + columnSuffix);
            o.OuNr = DBAccess.GetColumnValue<String>(rdr, "ou_nr" + columnSuffix);
            o.OuId = DBAccess.GetColumnValue<Int64>(rdr, "ou_id" + columnSuffix);
            // OuParentId is read as Int64?, unlike OuId just above. This entity can therefore
            // carry an organisational unit with no parent id set.
            o.OuParentId = DBAccess.GetColumnValue<Int64?>(rdr, "ou_parent_id" + columnSuffix);
            // Zdoo and Dkk are text columns, and Zdoc is the only date column in the mapping, read
            // as a nullable DateTime. Every remaining field is a nullable Int64.
            o.Zdoo = DBAccess.GetColumnValue<String>(rdr, "zdoo" + columnSuffix);
            o.Zdoc = DBAccess.GetColumnValue<DateTime?>(rdr, "zdoc" + columnSuffix);
            o.Dkk = DBAccess.GetColumnValue<String>(rdr, "dkk" + columnSuffix);
            // The lesz and ledzb groups follow the same pattern: a t_bcde value, a jrg_v_bcde
            // value and a separate sum column. The sum is read as stored, and the code does not
            // compute it from the other two.
            o.LeszTBcde = DBAccess.GetColumnValue<Int64?>(rdr, "lesz_t_bcde" + columnSuffix);
            o.LeszJrgVBcde = DBAccess.GetColumnValue<Int64?>(rdr, "lesz_jrg_v_bcde" + columnSuffix);
            o.LeszSum = DBAccess.GetColumnValue<Int64?>(rdr, "lesz_sum" + columnSuffix);
            o.LedzbTBcde = DBAccess.GetColumnValue<Int64?>(rdr, "ledzb_t_bcde" + columnSuffix);
            o.LedzbJrgVBcde = DBAccess.GetColumnValue<Int64?>(rdr, "ledzb_jrg_v_bcde" + columnSuffix);
            o.LedzbSum = DBAccess.GetColumnValue<Int64?>(rdr, "ledzb_sum" + columnSuffix);
            // The jrg block has a sws group with its own sum column, then an nsz group. The nsz
            // group includes an extra swsk column that the kmkp, kw and kg blocks do not have.
            o.JrgSwsR = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_sws_r" + columnSuffix);
            o.JrgSwsK = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_sws_k" + columnSuffix);
            o.JrgSwsI = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_sws_i" + columnSuffix);
            o.JrgSwsSum = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_sws_sum" + columnSuffix);
            o.JrgNszC = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_c" + columnSuffix);
            o.JrgNszD = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_d" + columnSuffix);
            o.JrgNszU = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_u" + columnSuffix);
            o.JrgNszWs = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_ws" + columnSuffix);
            o.JrgNszW = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_w" + columnSuffix);
            o.JrgNszSwsk = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_swsk" + columnSuffix);
            o.JrgNszNr = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_nsz_nr" + columnSuffix);
            o.JrgSn = DBAccess.GetColumnValue<Int64?>(rdr, "jrg_sn" + columnSuffix);
            // The kmkp, kw and kg blocks repeat a similar psz layout, but not the same one. Only
            // kmkp has d_prm and is_ds_jrg, only kw has lk, and only kg has do. kmkp spells its
            // column is_isr, while kw and kg use is_is_r, so copy and paste between blocks must
            // keep each exact name.
            o.KmkpPszDPsp = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_d_psp" + columnSuffix);
            o.KmkpPszDPrm = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_d_prm" + columnSuffix);
            o.KmkpPszOna = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_ona" + columnSuffix);
            o.KmkpPszGo = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_go" + columnSuffix);
            o.KmkpPszIsDsc = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_is_dsc" + columnSuffix);
            o.KmkpPszIsDsJrg = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_is_ds_jrg" + columnSuffix);
            o.KmkpPszIsGosc = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_is_gosc" + columnSuffix);
            o.KmkpPszIsK = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_is_k" + columnSuffix);
            o.KmkpPszIsP = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_is_p" + columnSuffix);
            o.KmkpPszIsIsr = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_is_isr" + columnSuffix);
            o.KmkpPszIc = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_ic" + columnSuffix);
            o.KmkpPszSr = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_sr" + columnSuffix);
            o.KmkpPszNszC = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_nsz_c" + columnSuffix);
            o.KmkpPszNszD = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_nsz_d" + columnSuffix);
            o.KmkpPszNszU = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_nsz_u" + columnSuffix);
            o.KmkpPszNszWs = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_nsz_ws" + columnSuffix);
            o.KmkpPszNszW = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_nsz_w" + columnSuffix);
            o.KmkpPszNszNr = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_nsz_nr" + columnSuffix);
            o.KmkpPszSn = DBAccess.GetColumnValue<Int64?>(rdr, "kmkp_psz_sn" + columnSuffix);
            // The kw psz block starts here. Its column names must match both the reader columns
            // and the "p_" parameters in AddProcedureParams.
            o.KwPszDPsp = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_d_psp" + columnSuffix);
            o.KwPszLk = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_lk" + columnSuffix);
            o.KwPszOna = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_ona" + columnSuffix);
            o.KwPszGo = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_go" + columnSuffix);
            o.KwPszIsDsc = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_is_dsc" + columnSuffix);
            o.KwPszIsGosc = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_is_gosc" + columnSuffix);
            o.KwPszIsK = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_is_k" + columnSuffix);
            o.KwPszIsP = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_is_p" + columnSuffix);
            o.KwPszIsIsR = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_is_is_r" + columnSuffix);
            o.KwPszIc = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_ic" + columnSuffix);
            o.KwPszSr = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_sr" + columnSuffix);
            o.KwPszNszC = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_nsz_c" + columnSuffix);
            o.KwPszNszD = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_nsz_d" + columnSuffix);
            o.KwPszNszU = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_nsz_u" + columnSuffix);
            o.KwPszNszWs = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_nsz_ws" + columnSuffix);
            o.KwPszNszW = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_nsz_w" + columnSuffix);
            o.KwPszNszNr = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_nsz_nr" + columnSuffix);
            o.KwPszSn = DBAccess.GetColumnValue<Int64?>(rdr, "kw_psz_sn" + columnSuffix);
            // The kw_wos columns are four extra kw values with no counterpart in the kmkp or kg
            // blocks.
            o.KwWosSt = DBAccess.GetColumnValue<Int64?>(rdr, "kw_wos_st" + columnSuffix);
            o.KwWosC = DBAccess.GetColumnValue<Int64?>(rdr, "kw_wos_c" + columnSuffix);
            o.KwWosSl = DBAccess.GetColumnValue<Int64?>(rdr, "kw_wos_sl" + columnSuffix);
            o.KwWosR = DBAccess.GetColumnValue<Int64?>(rdr, "kw_wos_r" + columnSuffix);
            // The kg block starts with do where the other blocks start with d_psp. Otherwise it
            // follows the same sequence as kw: the is_* columns, ic, sr, the nsz_* columns and sn.
            o.KgPszDo = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_do" + columnSuffix);
            o.KgPszIsDsc = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_is_dsc" + columnSuffix);
            o.KgPszIsGosc = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_is_gosc" + columnSuffix);
            o.KgPszIsK = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_is_k" + columnSuffix);
            o.KgPszIsP = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_is_p" + columnSuffix);
            o.KgPszIsIsR = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_is_is_r" + columnSuffix);
            o.KgPszIc = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_ic" + columnSuffix);
            o.KgPszSr = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_sr" + columnSuffix);
            o.KgPszNszC = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_nsz_c" + columnSuffix);
            o.KgPszNszD = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_nsz_d" + columnSuffix);
            o.KgPszNszU = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_nsz_u" + columnSuffix);
            o.KgPszNszWs = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_nsz_ws" + columnSuffix);
            o.KgPszNszW = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_nsz_w" + columnSuffix);
            o.KgPszNszNr = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_nsz_nr" + columnSuffix);
            o.KgPszSn = DBAccess.GetColumnValue<Int64?>(rdr, "kg_psz_sn" + columnSuffix);
            // The trailing sz_k, s_s, so and mso columns stand on their own, outside the repeated
            // blocks. As with the lesz and ledzb groups, so_sum is read from its own column and
            // not derived.
            o.SzKS = DBAccess.GetColumnValue<Int64?>(rdr, "sz_k_s" + columnSuffix);
            o.SzKC = DBAccess.GetColumnValue<Int64?>(rdr, "sz_k_c" + columnSuffix);
            o.SzKR = DBAccess.GetColumnValue<Int64?>(rdr, "sz_k_r" + columnSuffix);
            o.SS = DBAccess.GetColumnValue<Int64?>(rdr, "s_s" + columnSuffix);
            o.SoD = DBAccess.GetColumnValue<Int64?>(rdr, "so_d" + columnSuffix);
            o.SoR = DBAccess.GetColumnValue<Int64?>(rdr, "so_r" + columnSuffix);
            o.SoSum = DBAccess.GetColumnValue<Int64?>(rdr, "so_sum" + columnSuffix);    
            o.MsoPsp = DBAccess.GetColumnValue<Int64?>(rdr, "mso_psp" + columnSuffix);
            o.MsoNn = DBAccess.GetColumnValue<Int64?>(rdr, "mso_nn" + columnSuffix);
            // mso_proc is the last column read. Any column added to the mapping should also get a
            // matching parameter at the end of AddProcedureParams, so the two lists stay aligned.
            o.MsoProc = DBAccess.GetColumnValue<Int64?>(rdr, "mso_proc" + columnSuffix);
            
            /* Reference data */

            o.ReportHeader = null;
            
            // It returns true once every column has been copied. A column missing from the reader
            // is not checked here, and its handling is left to DBAccess.GetColumnValue.
            return true;
        }
        #endregion

        #region Clone
        /// <summary>
        /// Clone returns a new DAO of the same concrete type, not a copy of an entity. The base
        /// class fills it in.
        /// </summary>
        public override Object Clone()
        {
            var dao = new ReportCrewKGDataDAOImpl();
            // CloneDAO from the base class gets the new instance, so any state it copies is
            // handled there and not in this override.
            CloneDAO(dao);
            return dao;
        }
        #endregion

        #region Insert & update procedures

        /// <summary>
        /// This is the only place the procedure name prefix is set for this entity. Changing the
        /// string points insert and update calls at different database procedures.
        /// </summary>
        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SUM_RAP_OBS_KG_DANE";
        }

        /// <summary>
        /// This builds the parameter list for the insert and update procedures from the entity.
        /// Each parameter takes the column name from Read with a "p_" prefix and gets an explicit
        /// DbType that matches the type Read uses for that column.
        /// </summary>
        protected override void AddProcedureParams(ReportCrewKGData o, IDbCommand cmd)
        {
            // The shared entity parameters are added before the report specific ones, in the same
            // order Read uses for the shared columns.
            AddProcedureEntityParams(o, cmd);
            // ReportHeaderId and OuId are passed as non-nullable Int64 values. Every other numeric
            // property here is an Int64?, so it can reach AddParameter with no value.
            DBAccess.AddParameter("p_report_header_id", o.ReportHeaderId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_name", o.OuName, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_nr", o.OuNr, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // OuParentId is nullable in the entity, but it is still declared as DbType.Int64.
            // Whatever value a missing parent is passed as is decided inside
            // DBAccess.AddParameter.
            DBAccess.AddParameter("p_ou_parent_id", o.OuParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_zdoo", o.Zdoo, DbType.String, cmd);
            // Zdoc is the only DbType.DateTime parameter. It must stay in step with the DateTime?
            // read of the zdoc column.
            DBAccess.AddParameter("p_zdoc", o.Zdoc, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_dkk", o.Dkk, DbType.String, cmd);
            // From here to the end of the method, each line mirrors one read in Read, in the same
            // order. This makes missing or misspelled names easy to spot by comparing the two
            // lists side by side.
            DBAccess.AddParameter("p_lesz_t_bcde", o.LeszTBcde, DbType.Int64, cmd);
            DBAccess.AddParameter("p_lesz_jrg_v_bcde", o.LeszJrgVBcde, DbType.Int64, cmd);
            DBAccess.AddParameter("p_lesz_sum", o.LeszSum, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ledzb_t_bcde", o.LedzbTBcde, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ledzb_jrg_v_bcde", o.LedzbJrgVBcde, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ledzb_sum", o.LedzbSum, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_sws_r", o.JrgSwsR, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_sws_k", o.JrgSwsK, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_sws_i", o.JrgSwsI, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_sws_sum", o.JrgSwsSum, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_c", o.JrgNszC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_d", o.JrgNszD, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_u", o.JrgNszU, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_ws", o.JrgNszWs, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_w", o.JrgNszW, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_swsk", o.JrgNszSwsk, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_nsz_nr", o.JrgNszNr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_jrg_sn", o.JrgSn, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_d_psp", o.KmkpPszDPsp, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_d_prm", o.KmkpPszDPrm, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_ona", o.KmkpPszOna, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_go", o.KmkpPszGo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_is_dsc", o.KmkpPszIsDsc, DbType.Int64, cmd);
            // This parameter exists only for the kmkp block, as in Read. There is no kw or kg
            // counterpart to keep in step with it.
            DBAccess.AddParameter("p_kmkp_psz_is_ds_jrg", o.KmkpPszIsDsJrg, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_is_gosc", o.KmkpPszIsGosc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_is_k", o.KmkpPszIsK, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_is_p", o.KmkpPszIsP, DbType.Int64, cmd);
            // The kmkp parameter is p_kmkp_psz_is_isr, which differs from p_kw_psz_is_is_r and
            // p_kg_psz_is_is_r below. Each name has to match what its procedure expects.
            DBAccess.AddParameter("p_kmkp_psz_is_isr", o.KmkpPszIsIsr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_ic", o.KmkpPszIc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_sr", o.KmkpPszSr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_nsz_c", o.KmkpPszNszC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_nsz_d", o.KmkpPszNszD, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_nsz_u", o.KmkpPszNszU, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_nsz_ws", o.KmkpPszNszWs, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_nsz_w", o.KmkpPszNszW, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_nsz_nr", o.KmkpPszNszNr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kmkp_psz_sn", o.KmkpPszSn, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_d_psp", o.KwPszDPsp, DbType.Int64, cmd);
            // p_kw_psz_lk appears only in the kw block. It sits between d_psp and ona in both the
            // reads and the parameters.
            DBAccess.AddParameter("p_kw_psz_lk", o.KwPszLk, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_ona", o.KwPszOna, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_go", o.KwPszGo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_is_dsc", o.KwPszIsDsc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_is_gosc", o.KwPszIsGosc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_is_k", o.KwPszIsK, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_is_p", o.KwPszIsP, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_is_is_r", o.KwPszIsIsR, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_ic", o.KwPszIc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_sr", o.KwPszSr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_nsz_c", o.KwPszNszC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_nsz_d", o.KwPszNszD, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_nsz_u", o.KwPszNszU, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_nsz_ws", o.KwPszNszWs, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_nsz_w", o.KwPszNszW, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_nsz_nr", o.KwPszNszNr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_psz_sn", o.KwPszSn, DbType.Int64, cmd);
            // The four kw_wos parameters mirror the kw_wos reads and have no counterpart in the
            // other blocks.
            DBAccess.AddParameter("p_kw_wos_st", o.KwWosSt, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_wos_c", o.KwWosC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_wos_sl", o.KwWosSl, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kw_wos_r", o.KwWosR, DbType.Int64, cmd);
            // The kg parameters follow the kg reads, starting with do instead of d_psp.
            DBAccess.AddParameter("p_kg_psz_do", o.KgPszDo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_is_dsc", o.KgPszIsDsc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_is_gosc", o.KgPszIsGosc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_is_k", o.KgPszIsK, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_is_p", o.KgPszIsP, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_is_is_r", o.KgPszIsIsR, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_ic", o.KgPszIc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_sr", o.KgPszSr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_nsz_c", o.KgPszNszC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_nsz_d", o.KgPszNszD, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_nsz_u", o.KgPszNszU, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_nsz_ws", o.KgPszNszWs, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_nsz_w", o.KgPszNszW, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_nsz_nr", o.KgPszNszNr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_kg_psz_sn", o.KgPszSn, DbType.Int64, cmd);
            // These parameters cover the trailing standalone columns, in the same sequence as the
            // end of Read.
            DBAccess.AddParameter("p_sz_k_s", o.SzKS, DbType.Int64, cmd);
            DBAccess.AddParameter("p_sz_k_c", o.SzKC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_sz_k_r", o.SzKR, DbType.Int64, cmd);
            DBAccess.AddParameter("p_s_s", o.SS, DbType.Int64, cmd);
            DBAccess.AddParameter("p_so_d", o.SoD, DbType.Int64, cmd);
            DBAccess.AddParameter("p_so_r", o.SoR, DbType.Int64, cmd);
            DBAccess.AddParameter("p_so_sum", o.SoSum, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mso_psp", o.MsoPsp, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mso_nn", o.MsoNn, DbType.Int64, cmd);
            // mso_proc is the last parameter added. It matches the last column read in Read, which
            // keeps both lists the same length.
            DBAccess.AddParameter("p_mso_proc", o.MsoProc, DbType.Int64, cmd);
        }
        #endregion
    }
}
