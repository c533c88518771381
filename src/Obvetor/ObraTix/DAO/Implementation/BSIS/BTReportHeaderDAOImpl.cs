/*
 * Handles BTReportHeader rows and the two child collections under a header: data rows in
 * swd_sum_bt_data and source rows in swd_sum_bt_data_src. GetDataList and GetSourceList load a
 * header's non-deleted children and point each child back at it. UpdateNet saves the header and
 * whichever child lists have been set. Delete removes the header together with its already-saved
 * children, all on the caller's transaction.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BTReportHeaderDAOImpl : AbstractDAO<BTReportHeader>, IBTReportHeaderDAO
    {
        /// <summary>
        /// Uses its own connection rather than a transaction. Each row is read by the child
        /// entity's own Read and linked to btReportHeader. Returns an empty list when the header
        /// has no rows.
        /// </summary>
        public List<BTReportData> GetDataList(BTReportHeader btReportHeader)
        {
            using (var con = DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;

                try
                {
                    // Only rows with this header's report_id and f_deleted = 'N' are returned, in
                    // no set order because there is no ORDER BY.
                    string sql = @"/* SWD:BTReportHeaderDAOImpl */ SELECT * FROM swd_sum_bt_data WHERE report_id = @id AND f_deleted = 'N'";
                    cmd = DBAccess.GetCommand(con, sql);
                    DBAccess.AddParameter("id", btReportHeader.Id, DbType.Int64, cmd);
                    rdr = DBAccess.GetReader(cmd);

                    var result = new List<BTReportData>();
                    while (rdr.Read())
                    {
                        var btData = new BTReportData();
                        btData.Read(rdr);
                        btData.Report = btReportHeader;
                        result.Add(btData);
                    }
                    return result;
                }
                finally
                {
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as GetDataList, but over swd_sum_bt_data_src, producing
        /// BTReportSource objects.
        /// </summary>
        public List<BTReportSource> GetSourceList(BTReportHeader btReportHeader)
        {
            using (var con = DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;

                try
                {
                    string sql = @"/* SWD:BTReportHeaderDAOImpl */ SELECT * FROM swd_sum_bt_data_src WHERE report_id = @id AND f_deleted = 'N'";
                    cmd = DBAccess.GetCommand(con, sql);
                    DBAccess.AddParameter("id", btReportHeader.Id, DbType.Int64, cmd);
                    rdr = DBAccess.GetReader(cmd);

                    var result = new List<BTReportSource>();
                    while (rdr.Read())
                    {
                        var btSource = new BTReportSource();
                        btSource.Read(rdr);
                        btSource.Report = btReportHeader;
                        result.Add(btSource);
                    }
                    return result;
                }
                finally
                {
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads the header columns only; the archived BSIS and both child lists are left null to
        /// be loaded later.
        /// </summary>
        public override bool Read(BTReportHeader o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.SumDate = DBAccess.GetColumnValue<System.DateTime>(rdr, "sum_date" + columnSuffix);
                o.ArchOuId = DBAccess.GetColumnValue<long>(rdr, "arch_ou_id" + columnSuffix);
                o.ArchDate = DBAccess.GetColumnValue<System.DateTime>(rdr, "arch_date" + columnSuffix);
                o.ArchBsisId = DBAccess.GetColumnValue<long>(rdr, "arch_bsis_id" + columnSuffix);
                o.ArchBsis = null; //Lazy load
                o.DataList = null; //Lazy load
                o.SourceList = null; //Lazy load
                return true;
            }
            return false;
        }

        /// <summary>
        /// Results are combined with &amp;=, which does not short-circuit, so every child is still
        /// saved after a failure, and the method returns false if any step failed.
        /// </summary>
        public override bool UpdateNet(BTReportHeader o, IDbTransaction transaction)
        {
            bool bOk = true;
            // The header is updated only when its state is esModified; an unmodified header still
            // lets its children be saved.
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
                bOk &= this.Update(o, transaction);

            // A child list that was never set is skipped, so children that were not loaded are not
            // saved.
            if (o.IsDataListSet())
            {
                foreach (BTReportData btReportData in o.DataList)
                    bOk &= btReportData.SaveNet(transaction);
            }

            if (o.IsSourceListSet())
            {
                foreach (BTReportSource btReportSource in o.SourceList)
                    bOk &= btReportSource.SaveNet(transaction);
            }

            return bOk;
        }

        public override bool Delete(BTReportHeader o, IDbTransaction transaction)
        {
            // The header is deleted first, then the children that are already saved (not new).
            bool result = base.Delete(o, transaction);

            // New children have no stored row yet, so only items whose state is not esNew are
            // deleted. As in UpdateNet, &= keeps deleting after a failure and returns false if any
            // delete failed.
            foreach (BTReportData item in o.DataList)
            {
                if (item.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    result &= item.Delete(transaction);
                }
            }

            foreach (BTReportSource item in o.SourceList)
            {
                if (item.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    result &= item.Delete(transaction);
                }
            }

            return result;
        }

        public override object Clone()
        {
            var result = new BTReportHeaderDAOImpl();
            CloneDAO(result);
            return result;
        }

        /// <summary>
        /// This is the base name of the header's stored procedures; data rows use SWD_SUM_BT_DATA
        /// through BTReportDataDAOImpl.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_BT";
        }

        protected override void AddProcedureParams(BTReportHeader o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_sum_date", o.SumDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_arch_ou_id", o.ArchOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_arch_date", o.ArchDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_arch_bsis_id", o.ArchBsisId, DbType.Int64, cmd);
        }

    }
}
