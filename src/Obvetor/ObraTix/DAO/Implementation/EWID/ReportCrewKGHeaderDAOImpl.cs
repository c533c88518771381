/*
 * Persists ReportCrewKGHeader reports together with their ReportCrewKGData rows. GetDataList
 * queries the data table by header id, skipping rows flagged as deleted, and links each row back
 * to the header. Read fills the header's own columns and leaves the author and data list unset.
 * UpdateNet saves the header when it is modified and then every row of a set data list in the same
 * transaction. Delete removes the header, then its rows that are not new.
 */
namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade.EWID;
    using System;
    using System.Collections.Generic;
    using Obvetor.ObraTix.Model.Entities.EWID;
    using System.Data;
    using Obvetor.ObraTix.Model.Abstract;

    public class ReportCrewKGHeaderDAOImpl : AbstractDAO<ReportCrewKGHeader>, IReportCrewKGHeaderDAO
    {
        public List<ReportCrewKGData> GetDataList(ReportCrewKGHeader reportCrewKGHeader)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // The header id goes in as the @id parameter rather than into the text, and
                // f_deleted = 'N' keeps logically deleted rows out; no match yields an empty list.
                const String SQL = "/* SWD:ReportCrewKGHeaderDAOImpl */ SELECT * FROM swd_sum_rap_obs_kg_dane WHERE report_header_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, SQL);
                DBAccess.AddParameter("id", reportCrewKGHeader.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);
                List<ReportCrewKGData> lReportCrewKGData = new List<ReportCrewKGData>();
                while (rdr.Read())
                {
                    ReportCrewKGData data = new ReportCrewKGData();
                    // The while loop has already moved the reader onto this row; each entity then
                    // gets this same header object as its parent.
                    data.Read(rdr);
                    data.ReportHeader = reportCrewKGHeader;
                    lReportCrewKGData.Add(data);
                }

                return lReportCrewKGData;
            }
            finally
            {
                // Runs whether the method returns or throws; the reader is checked for null
                // because an exception may come before it exists.
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public override bool Read(ReportCrewKGHeader o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ReportVersion = DBAccess.GetColumnValue<String>(rdr, "report_version" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.ReportDate = DBAccess.GetColumnValue<DateTime>(rdr, "report_date" + columnSuffix);
                o.AuthorId = DBAccess.GetColumnValue<long>(rdr, "author_id" + columnSuffix);

                // Related objects are reset so a reread header never keeps an author or data rows
                // from earlier contents; only AuthorId is loaded here.
                o.Author = null;
                o.DataList = null;
                return true;
            }
            else
                return false;
        }

        public override bool UpdateNet(ReportCrewKGHeader o, IDbTransaction transaction)
        {
            bool updated = true;

            // save myself if needed
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                // &= does not short-circuit: if Update returns false, every data row is still
                // saved and the method returns false. E.g. header true, rows true and false gives
                // false.
                updated &= Update(o, transaction);
            }

            // save data list if set
            if (o.IsDataListSet())
            {
                foreach (ReportCrewKGData data in o.DataList)
                {
                    updated &= data.SaveNet(transaction);
                }
            }

            return updated;
        }

        public override bool Delete(ReportCrewKGHeader o, IDbTransaction transaction)
        {
            // The header is deleted first; rows are deleted afterwards even if that returned
            // false, and rows still in esNew state are skipped.
            bool deleted = base.Delete(o, transaction);
            // delete the data list
            foreach (ReportCrewKGData data in o.DataList)
            {
                if (data.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    deleted &= data.Delete(transaction);
                }
            }

            return deleted;
        }

        public override Object Clone()
        {
            ReportCrewKGHeaderDAOImpl clone = new ReportCrewKGHeaderDAOImpl();
            this.CloneDAO<ReportCrewKGHeader>(clone);
            return clone;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SUM_RAP_OBS_KG_NAGL";
        }

        protected override void AddProcedureParams(ReportCrewKGHeader o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_report_version", o.ReportVersion, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_report_date", o.ReportDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_author_id", o.AuthorId, DbType.Int64, cmd);
        }

    }
}
