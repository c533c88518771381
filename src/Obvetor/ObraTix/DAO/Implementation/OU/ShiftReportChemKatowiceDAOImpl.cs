/*
 * Maps one entry of the report identified by report_kat_id between reader rows and the entity: its
 * display order, location, kind, mobile flag, and minimum, maximum and current quantities.
 * AddProcedureParams sends the same eight values as p_ parameters for the inherited write path.
 * The ReportKatowice reference is cleared on each read.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class ShiftReportChemKatowiceDAOImpl : AbstractDAO<ShiftReportChemKatowice>, IShiftReportChemKatowiceDAO
    {
        public override Object Clone()
        {
            ShiftReportChemKatowiceDAOImpl objectToReturn = new ShiftReportChemKatowiceDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        /// <summary>
        /// With initialRead true, the reader is advanced and false is returned when it is
        /// exhausted; otherwise the current row is read. Every column name gets columnSuffix
        /// appended.
        /// </summary>
        public override bool Read(ShiftReportChemKatowice o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ReportKatowiceId = DBAccess.GetColumnValue<Int64>(rdr, "report_kat_id" + columnSuffix);
            o.DisplayOrder = DBAccess.GetColumnValue<Int32>(rdr, "display_order" + columnSuffix);
            o.Location = DBAccess.GetColumnValue<String>(rdr, "location" + columnSuffix);
            o.Kind = DBAccess.GetColumnValue<String>(rdr, "kind" + columnSuffix);
            // Only the exact char 'Y' sets IsMobile; 'y' or any other char leaves it false.
            o.IsMobile = 'Y'.Equals(DBAccess.GetColumnValue<Char>(rdr, "f_mobile" + columnSuffix));
            // The three quantities are read as Double and kept as stored; Read does not compare
            // them with each other.
            o.MinQuantity = DBAccess.GetColumnValue<Double>(rdr, "min_qty" + columnSuffix);
            o.MaxQuantity = DBAccess.GetColumnValue<Double>(rdr, "max_qty" + columnSuffix);
            o.CurrentQuantity = DBAccess.GetColumnValue<Double>(rdr, "current_qty" + columnSuffix);
            o.ReportKatowice = null;
            return true;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SUM_SHIFT_REP_CHEM";
        }

        protected override void AddProcedureParams(ShiftReportChemKatowice o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_report_kat_id", o.ReportKatowiceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int32, cmd);
            DBAccess.AddParameter("p_location", o.Location, DbType.String, cmd);
            DBAccess.AddParameter("p_kind", o.Kind, DbType.String, cmd);
            // IsMobile goes out as a bool with no DbType, which leaves its encoding to that
            // AddParameter overload.
            DBAccess.AddParameter("p_f_mobile", o.IsMobile, cmd);
            DBAccess.AddParameter("p_min_qty", o.MinQuantity, DbType.Double, cmd);
            DBAccess.AddParameter("p_max_qty", o.MaxQuantity, DbType.Double, cmd);
            DBAccess.AddParameter("p_current_qty", o.CurrentQuantity, DbType.Double, cmd);
        }
    }
}
