/*
 * Maps ReportCrewKWData rows between a database reader and the stored procedures that save them.
 * Read copies the header id, the ou_ name, number, id and parent id columns, two text columns, one
 * date and a long list of nullable counters. AddProcedureParams sends the same fields back under
 * the column names with a p_ prefix. GetDataList in ReportCrewKWHeaderDAOImpl builds these
 * entities from swd_sum_rap_obs_kw_dane rows and then sets their parent header.
 */
namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    using System;
    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade.EWID;
    using Obvetor.ObraTix.Model.Entities.EWID;
using System.Data;

    public class ReportCrewKWDataDAOImpl : AbstractDAO<ReportCrewKWData>, IReportCrewKWDataDAO
    {
        public override bool Read(ReportCrewKWData o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // initialRead true means this call advances the reader and reports false at the end of
            // the rows; false means the caller already stands on the row to read.
            if (!initialRead || rdr.Read())
            {
                // Shared entity columns are read first, under the same suffix as the columns
                // below; for example suffix "_d" turns "ou_id" into "ou_id_d".
                ReadEntityFromReader(o, rdr, columnSuffix);

                // report_header_id is required and links the row to its header; only the id is
                // loaded here, and the header object itself is cleared at the end.
                o.ReportHeaderId = DBAccess.GetColumnValue<long>(rdr, "report_header_id" + columnSuffix);
                o.OuName = DBAccess.GetColumnValue<String>(rdr, "ou_name" + columnSuffix);
                o.OuNr = DBAccess.GetColumnValue<String>(rdr, "ou_nr" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                // ou_parent_id is nullable, unlike ou_id, so a row without a parent keeps null
                // here.
                o.OuParentId = DBAccess.GetColumnValue<long?>(rdr, "ou_parent_id" + columnSuffix);
                o.Zdoo = DBAccess.GetColumnValue<String>(rdr, "zdoo" + columnSuffix);
                // zdoc is the only date among these fields and is nullable.
                o.Zdoc = DBAccess.GetColumnValue<DateTime?>(rdr, "zdoc" + columnSuffix);
                o.Dkk = DBAccess.GetColumnValue<String>(rdr, "dkk" + columnSuffix);
                // From here on every count is a long?, and a NULL column stays null rather than
                // becoming 0, so code that sums these must decide how to treat missing values.
                o.LedzbTBcde = DBAccess.GetColumnValue<long?>(rdr, "ledzb_t_bcde" + columnSuffix);
                o.LedzbJrg = DBAccess.GetColumnValue<long?>(rdr, "ledzb_jrg" + columnSuffix);
                o.LedzbSum = DBAccess.GetColumnValue<long?>(rdr, "ledzb_sum" + columnSuffix);
                o.Sz = DBAccess.GetColumnValue<long?>(rdr, "sz" + columnSuffix);
                o.DDo = DBAccess.GetColumnValue<long?>(rdr, "d_do" + columnSuffix);
                o.DWtGo = DBAccess.GetColumnValue<long?>(rdr, "d_wt_go" + columnSuffix);
                o.DWtDsc = DBAccess.GetColumnValue<long?>(rdr, "d_wt_dsc" + columnSuffix);
                o.DWtSjrg = DBAccess.GetColumnValue<long?>(rdr, "d_wt_sjrg" + columnSuffix);
                o.DWtGosc = DBAccess.GetColumnValue<long?>(rdr, "d_wt_gosc" + columnSuffix);
                o.DWtK = DBAccess.GetColumnValue<long?>(rdr, "d_wt_k" + columnSuffix);
                o.DWtP = DBAccess.GetColumnValue<long?>(rdr, "d_wt_p" + columnSuffix);
                o.RnsRo = DBAccess.GetColumnValue<long?>(rdr, "rns_ro" + columnSuffix);
                o.RnsWtR = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_r" + columnSuffix);
                o.RnsWtKi = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_ki" + columnSuffix);
                o.RnsWtRsc = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_rsc" + columnSuffix);
                o.RnsWtKa = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_ka" + columnSuffix);
                o.RnsWtP = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_p" + columnSuffix);
                o.RnsWtSdjrg = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_sdjrg" + columnSuffix);
                o.RnsWtS = DBAccess.GetColumnValue<long?>(rdr, "rns_wt_s" + columnSuffix);
                // The nsz_ group continues the same nullable long pattern; a new column needs a
                // matching line here and a matching p_ parameter in AddProcedureParams.
                o.NszC = DBAccess.GetColumnValue<long?>(rdr, "nsz_c" + columnSuffix);
                o.NszD = DBAccess.GetColumnValue<long?>(rdr, "nsz_d" + columnSuffix);
                o.NszU = DBAccess.GetColumnValue<long?>(rdr, "nsz_u" + columnSuffix);
                o.NszWs = DBAccess.GetColumnValue<long?>(rdr, "nsz_ws" + columnSuffix);
                o.NszW = DBAccess.GetColumnValue<long?>(rdr, "nsz_w" + columnSuffix);
                o.NszSwsk = DBAccess.GetColumnValue<long?>(rdr, "nsz_swsk" + columnSuffix);
                o.NszNr = DBAccess.GetColumnValue<long?>(rdr, "nsz_nr" + columnSuffix);
                o.Szn = DBAccess.GetColumnValue<long?>(rdr, "szn" + columnSuffix);
                o.MsoPsp = DBAccess.GetColumnValue<long?>(rdr, "mso_psp" + columnSuffix);
                o.MsoNn = DBAccess.GetColumnValue<long?>(rdr, "mso_nn" + columnSuffix);
                o.MsoPrc = DBAccess.GetColumnValue<long?>(rdr, "mso_prc" + columnSuffix);
                
                // A freshly read row holds no header object; GetDataList sets it again after
                // reading.
                o.ReportHeader = null;
                return true;
            }
            else
                return false;
        }

        public override Object Clone()
        {
            // CloneDAO copies the base DAO settings into the new instance; this class adds no
            // fields of its own.
            ReportCrewKWDataDAOImpl clone = new ReportCrewKWDataDAOImpl();
            this.CloneDAO<ReportCrewKWData>(clone);
            return clone;
        }

        protected override String GetIOUProcedurePrefix()
        {
            // Prefix handed to the base class for the stored procedures that take the parameters
            // built in AddProcedureParams.
            return "SWD_SUM_RAP_OBS_KW_DANE";
        }

        protected override void AddProcedureParams(ReportCrewKWData o, IDbCommand cmd)
        {
            // Entity parameters come first, then one parameter per field in the same order as
            // Read; each name must match the stored procedure's p_ parameter.
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_report_header_id", o.ReportHeaderId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_name", o.OuName, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_nr", o.OuNr, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // Nullable fields such as OuParentId are passed with an explicit DbType; how a null
            // value is sent is left to AddParameter.
            DBAccess.AddParameter("p_ou_parent_id", o.OuParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_zdoo", o.Zdoo, DbType.String, cmd);
            DBAccess.AddParameter("p_zdoc", o.Zdoc, DbType.DateTime, cmd);            
            DBAccess.AddParameter("p_dkk", o.Dkk, DbType.String, cmd);            
            // All counters go out as Int64, matching the long? values Read produces.
            DBAccess.AddParameter("p_ledzb_t_bcde", o.LedzbTBcde, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ledzb_jrg", o.LedzbJrg, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ledzb_sum", o.LedzbSum, DbType.Int64, cmd);
            DBAccess.AddParameter("p_sz", o.Sz, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_do", o.DDo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_wt_go", o.DWtGo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_wt_dsc", o.DWtDsc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_wt_sjrg", o.DWtSjrg, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_wt_gosc", o.DWtGosc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_wt_k", o.DWtK, DbType.Int64, cmd);
            DBAccess.AddParameter("p_d_wt_p", o.DWtP, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_ro", o.RnsRo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_r", o.RnsWtR, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_ki", o.RnsWtKi, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_rsc", o.RnsWtRsc, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_ka", o.RnsWtKa, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_p", o.RnsWtP, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_sdjrg", o.RnsWtSdjrg, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rns_wt_s", o.RnsWtS, DbType.Int64, cmd);
            // The nsz_, szn and mso_ parameters follow the same Int64 pattern down to the last
            // field.
            DBAccess.AddParameter("p_nsz_c", o.NszC, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nsz_d", o.NszD, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nsz_u", o.NszU, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nsz_ws", o.NszWs, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nsz_w", o.NszW, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nsz_swsk", o.NszSwsk, DbType.Int64, cmd);
            DBAccess.AddParameter("p_nsz_nr", o.NszNr, DbType.Int64, cmd);
            DBAccess.AddParameter("p_szn", o.Szn, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mso_psp", o.MsoPsp, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mso_nn", o.MsoNn, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mso_prc", o.MsoPrc, DbType.Int64, cmd);


        }

    }
}
