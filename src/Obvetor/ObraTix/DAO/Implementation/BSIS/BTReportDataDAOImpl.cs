/*
 * Maps one swd_sum_bt_data row belonging to a report between a reader and the SWD_SUM_BT_DATA
 * procedures. BTReportHeaderDAOImpl loads these rows for a header and saves or deletes them along
 * with it.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BTReportDataDAOImpl : AbstractDAO<BTReportData>, IBTReportDataDAO
    {
        /// <summary>
        /// Returns true once a row has been copied into o. With initialRead true, it first advances
        /// the reader and returns false if no row is left.
        /// </summary>
        public override bool Read(BTReportData o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ReportId = DBAccess.GetColumnValue<long>(rdr, "report_id" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.CatBtId = DBAccess.GetColumnValue<long>(rdr, "cat_bt_id" + columnSuffix);
                // CatBtRecVerNo is the only nullable column here and stays null when NULL; the
                // three No* values are read as int.
                o.CatBtRecVerNo = DBAccess.GetColumnValue<long?>(rdr, "cat_bt_rec_ver_no" + columnSuffix);
                o.NoBT = DBAccess.GetColumnValue<int>(rdr, "no_bt" + columnSuffix);
                o.NoNormative = DBAccess.GetColumnValue<int>(rdr, "no_normative" + columnSuffix);
                o.NoWithdraw = DBAccess.GetColumnValue<int>(rdr, "no_withdraw" + columnSuffix);
                // Only ReportId is read; the owning header is set by
                // BTReportHeaderDAOImpl.GetDataList or loaded later.
                o.Report = null; //Lazy load
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            var result = new BTReportDataDAOImpl();
            CloneDAO(result);
            return result;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_BT_DATA";
        }
       
        protected override void AddProcedureParams(BTReportData o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_report_id", o.ReportId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_cat_bt_id", o.CatBtId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_cat_bt_rec_ver_no", o.CatBtRecVerNo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_no_bt", o.NoBT, DbType.Int32, cmd);
            DBAccess.AddParameter("p_no_normative", o.NoNormative, DbType.Int32, cmd);
            DBAccess.AddParameter("p_no_withdraw", o.NoWithdraw, DbType.Int32, cmd);
        }
    }
}
