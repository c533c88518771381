/*
 * Persists ReportCrewKWHeader reports and their ReportCrewKWData rows. GetDataList loads one
 * header's rows from swd_sum_rap_obs_kw_dane, keeping only those with f_deleted = 'N', and
 * attaches the header to each. Read fills the header columns and clears the author and data list.
 * UpdateNet writes a modified header and then each row of a set data list in the caller's
 * transaction. Delete removes the header, then each row that is not new.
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

    public class ReportCrewKWHeaderDAOImpl : AbstractDAO<ReportCrewKWHeader>, IReportCrewKWHeaderDAO
    {
        public List<ReportCrewKWData> GetDataList(ReportCrewKWHeader reportCrewKWHeader)
        {
            // The connection is obtained outside the try, and the finally block below disposes it
            // together with the command and reader.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                const String SQL = "/* SWD:ReportCrewKWHeaderDAOImpl */ SELECT * FROM swd_sum_rap_obs_kw_dane WHERE report_header_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, SQL);
                // Only the header's Id is used; passing it as @id keeps it out of the SQL text.
                DBAccess.AddParameter("id", reportCrewKWHeader.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);
                List<ReportCrewKWData> lReportCrewKWData = new List<ReportCrewKWData>();
                while (rdr.Read())
                {
                    ReportCrewKWData data = new ReportCrewKWData();
                    data.Read(rdr);
                    // Every row object points at the same header instance that was passed in, so
                    // all rows share one parent.
                    data.ReportHeader = reportCrewKWHeader;
                    lReportCrewKWData.Add(data);
                }

                return lReportCrewKWData;
            }
            finally
            {
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public override bool Read(ReportCrewKWHeader o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ReportVersion = DBAccess.GetColumnValue<String>(rdr, "report_version" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.ReportDate = DBAccess.GetColumnValue<DateTime>(rdr, "report_date" + columnSuffix);
                // author_id is read as a nullable long here, so a header without an author keeps
                // AuthorId null; AddProcedureParams sends it back as Int64.
                o.AuthorId = DBAccess.GetColumnValue<long?>(rdr, "author_id" + columnSuffix);

                o.Author = null;
                // Both references are cleared so only ids come from the row; the data rows can be
                // fetched with GetDataList.
                o.DataList = null;
                return true;
            }
            else
                return false;
        }

        public override bool UpdateNet(ReportCrewKWHeader o, IDbTransaction transaction)
        {
            bool updated = true;

            // save myself if needed
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                // Headers in any state other than esModified skip Update here, but their rows are
                // still saved below.
                updated &= Update(o, transaction);
            }

            // save data list if set
            if (o.IsDataListSet())
            {
                foreach (ReportCrewKWData data in o.DataList)
                {
                    // Results combine with &=, so a false from any row makes the method return
                    // false, yet the loop still saves the remaining rows.
                    updated &= data.SaveNet(transaction);
                }
            }

            return updated;
        }

        public override bool Delete(ReportCrewKWHeader o, IDbTransaction transaction)
        {
            bool deleted = base.Delete(o, transaction);
            // delete the data list
            foreach (ReportCrewKWData data in o.DataList)
            {
                // Rows in esNew state are left out; deleted ends true only if the header deletion
                // and every attempted row deletion return true.
                if (data.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    deleted &= data.Delete(transaction);
                }
            }

            return deleted;
        }

        public override Object Clone()
        {
            ReportCrewKWHeaderDAOImpl clone = new ReportCrewKWHeaderDAOImpl();
            this.CloneDAO<ReportCrewKWHeader>(clone);
            return clone;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SUM_RAP_OBS_KW_NAGL";
        }

        protected override void AddProcedureParams(ReportCrewKWHeader o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_report_version", o.ReportVersion, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_report_date", o.ReportDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_author_id", o.AuthorId, DbType.Int64, cmd);
        }

    }
}
