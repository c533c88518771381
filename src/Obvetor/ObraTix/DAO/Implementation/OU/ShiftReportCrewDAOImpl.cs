/*
 * Maps shift report crew rows from a data reader onto ShiftReportCrew objects, and supplies the
 * parameters for the stored procedures that the AbstractDAO base runs for this entity. Read fills
 * the shared entity fields first and then the crew columns. AddProcedureParams follows the same
 * order: shared entity parameters first, then one p_ parameter per crew column.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class ShiftReportCrewDAOImpl : AbstractDAO<ShiftReportCrew>, IShiftReportCrewDAO
    {
        public override bool Read(ShiftReportCrew o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true, the reader is advanced here, and a false return means no row
            // was left; with it false, the caller must already have positioned the reader on a
            // row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // columnSuffix is appended to every column name, so a suffix of "_c" makes this
                // line read the column "report_id_c".
                o.ReportId = DBAccess.GetColumnValue<long>(rdr, "report_id" + columnSuffix);
                o.FunctionId = DBAccess.GetColumnValue<long?>(rdr, "function_id" + columnSuffix);
                o.LocalFunctionName = DBAccess.GetColumnValue<string>(rdr, "local_function_name" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
                o.OrderNo = DBAccess.GetColumnValue<int>(rdr, "order_no" + columnSuffix);

                // Clears the navigation objects so that o holds only the ids just read and nothing
                // left over from an earlier use of the same instance.
                o.Report = null;
                o.Bsis = null;

                return true;
            }
            else return false;
        }

        public override object Clone()
        {
            var c = new ShiftReportCrewDAOImpl();
            CloneDAO(c);
            return c;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_SHIFT_REP_CREW";
        }

        protected override void AddProcedureParams(ShiftReportCrew o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            // Parameter names mirror the column names that Read uses, prefixed with p_; FunctionId
            // passes as a long? because its column is read as nullable.
            DBAccess.AddParameter("p_report_id", o.ReportId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_function_id", o.FunctionId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_local_function_name", o.LocalFunctionName, DbType.String, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_order_no", o.OrderNo, DbType.Int32, cmd);
        }
    }
}
