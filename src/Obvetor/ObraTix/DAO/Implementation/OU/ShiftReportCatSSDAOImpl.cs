/*
 * Reads and writes one group row of a shift report: the report id, a group name, an optional group
 * id with its record version, quantities with a unit, and a manual flag. Read and
 * AddProcedureParams mirror each other column for column. The report and group references are
 * cleared on each read and left for other code to fill.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class ShiftReportCatSSDAOImpl : AbstractDAO<ShiftReportCatSS>, IShiftReportCatSSDAO
    {
        public override bool Read(ShiftReportCatSS o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ReportId = DBAccess.GetColumnValue<Int64>(rdr, "report_id" + columnSuffix);
            o.GroupName = DBAccess.GetColumnValue<String>(rdr, "group_name" + columnSuffix);
            // group_id is read as Int64?, while group_rec_ver_no is a non-nullable Int64.
            o.GroupId = DBAccess.GetColumnValue<Int64?>(rdr, "group_id" + columnSuffix);
            o.GroupRecVerNo = DBAccess.GetColumnValue<Int64>(rdr, "group_rec_ver_no" + columnSuffix);
            o.GroupQty = DBAccess.GetColumnValue<Double>(rdr, "group_qty" + columnSuffix);
            o.GroupQtyUnit = DBAccess.GetColumnValue<UInt32>(rdr, "group_qty_unit" + columnSuffix);
            o.GroupWithdrawedQty = DBAccess.GetColumnValue<Double>(rdr, "group_withdrawed_qty" + columnSuffix);
            // f_manual is compared as a single char, case-sensitive, so only 'Y' gives true.
            o.IsManual = 'Y'.Equals(DBAccess.GetColumnValue<Char>(rdr, "f_manual" + columnSuffix));
            o.Report = null;
            o.Group = null;
            return true;
        }

        public override Object Clone()
        {
            ShiftReportCatSSDAOImpl objectToReturn = new ShiftReportCatSSDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SUM_SHIFT_REP_KATSS";
        }

        protected override void AddProcedureParams(ShiftReportCatSS o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_report_id", o.ReportId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_group_name", o.GroupName, DbType.String, cmd);
            DBAccess.AddParameter("p_group_id", o.GroupId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_group_rec_ver_no", o.GroupRecVerNo, DbType.Int64, cmd);
            DBAccess.AddParameter("p_group_qty", o.GroupQty, DbType.Double, cmd);
            // The UInt32 unit is widened to Int64 for the parameter. Every UInt32 fits, so
            // 4294967295 goes out unchanged, with no sign flip such as a cast to Int32 would give.
            DBAccess.AddParameter("p_group_qty_unit", (Int64)o.GroupQtyUnit, DbType.Int64, cmd);
            DBAccess.AddParameter("p_group_withdrawed_qty", o.GroupWithdrawedQty, DbType.Double, cmd);
            // The manual flag is passed as a bool through the overload without a DbType.
            DBAccess.AddParameter("p_f_manual", o.IsManual, cmd);
        }
    }
}
