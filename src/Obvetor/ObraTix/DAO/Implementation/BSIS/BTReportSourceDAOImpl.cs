/*
 * Maps BTReportSource entities to and from the database. Read fills one entity from a data reader
 * row, and AddProcedureParams binds the same four fields, plus the shared entity columns, as
 * stored-procedure parameters. The AbstractDAO base class calls these overrides and takes its
 * procedure prefix from GetIOUProcedurePrefix.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.BSIS;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Implementation;
using Obvetor.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BTReportSourceDAOImpl : AbstractDAO<BTReportSource>, IBTReportSourceDAO
    {
        #region IDAO implementation

        public override bool Read(BTReportSource o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false, the caller has already positioned the reader, so the
            // current row is used without advancing. When it is true, rdr.Read() advances first,
            // and the method returns false if no row remains.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The suffix is appended to every column name, so the suffix "_2" reads
                // "report_id_2".
                o.ReportId = DBAccess.GetColumnValue<long>(rdr, "report_id" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.TouchDate = DBAccess.GetColumnValue<DateTime?>(rdr, "touch_date" + columnSuffix);
                o.TouchBsisId = DBAccess.GetColumnValue<long?>(rdr, "touch_bsis_id" + columnSuffix);

                // Related objects are cleared rather than loaded, so only their ids are set after
                // Read.
                o.Report = null;
                o.TouchBsis = null;

                return true;
            }

            return false;
        } // Read(.)

        public override object Clone()
        {
            BTReportSourceDAOImpl daoObj = new BTReportSourceDAOImpl();
            CloneDAO<BTReportSource>(daoObj);
            return daoObj;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_BT_DATA_SRC";
        }

        protected override void AddProcedureParams(BTReportSource o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_report_id", o.ReportId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_touch_date", o.TouchDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_touch_bsis_id", o.TouchBsisId, DbType.Int64, cmd);
        }

        #endregion IDAO implementation

    } // class BTReportSourceDAOImpl
}
