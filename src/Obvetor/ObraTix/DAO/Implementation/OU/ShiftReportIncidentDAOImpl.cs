/*
 * Maps shift report incident rows from a data reader onto ShiftReportIncident objects, and
 * supplies the parameters for the stored procedures that the AbstractDAO base runs for this
 * entity. Read fills the shared entity fields first, then the incident, location and print
 * columns. AddProcedureParams sends the same fields back in that order, each as a p_ parameter
 * named after its column.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    public class ShiftReportIncidentDAOImpl : AbstractDAO<ShiftReportIncident>, IShiftReportIncidentDAO
    {
        public override bool Read(ShiftReportIncident o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true, the reader is advanced here and false means no row was left;
            // with it false, the caller must already have positioned the reader.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.ReportId = DBAccess.GetColumnValue<long>(rdr, "report_id" + columnSuffix);
                o.IncidentId = DBAccess.GetColumnValue<long>(rdr, "incident_id" + columnSuffix);
                // The type and subtype columns, named incident_type and incident_subtype, fill the
                // ...Id properties; AddProcedureParams sends them back under the same column
                // names.
                o.IncidentTypeId = DBAccess.GetColumnValue<long>(rdr, "incident_type" + columnSuffix);
                o.IncidentSubtypeId = DBAccess.GetColumnValue<long>(rdr, "incident_subtype" + columnSuffix);
                o.LocDelegature = DBAccess.GetColumnValue<string>(rdr, "loc_delegature_name" + columnSuffix);
                o.LocLocality = DBAccess.GetColumnValue<string>(rdr, "loc_locality" + columnSuffix);
                o.LocSubcity = DBAccess.GetColumnValue<string>(rdr, "loc_subcity_name" + columnSuffix);
                o.LocStreet = DBAccess.GetColumnValue<string>(rdr, "loc_street" + columnSuffix);
                o.LocAddrPoint = DBAccess.GetColumnValue<string>(rdr, "loc_addr_point" + columnSuffix);
                o.LocApartment = DBAccess.GetColumnValue<string>(rdr, "loc_apartment" + columnSuffix);
                o.MainNoticeSrcTime = DBAccess.GetColumnValue<System.DateTime>(rdr, "main_notice_src_time" + columnSuffix);
                // Only the character 'Y' gives true; 'N' or any other character gives false.
                o.Print = DBAccess.GetColumnValue<char>(rdr, "f_print" + columnSuffix).Equals('Y');

                // Clears the navigation objects so only the ids just read remain on o.
                o.Report = null;
                o.Incident = null;

                return true;
            }
            else return false;
        }

        public override object Clone()
        {
            var c = new ShiftReportIncidentDAOImpl();
            CloneDAO(c);
            return c;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_SHIFT_REP_INCIDE";
        }

        protected override void AddProcedureParams(ShiftReportIncident o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_report_id", o.ReportId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_incident_type", o.IncidentTypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_incident_subtype", o.IncidentSubtypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_loc_delegature_name", o.LocDelegature, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_locality", o.LocLocality, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_subcity_name", o.LocSubcity, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_street", o.LocStreet, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_addr_point", o.LocAddrPoint, DbType.String, cmd);
            DBAccess.AddParameter("p_loc_apartment", o.LocApartment, DbType.String, cmd);
            DBAccess.AddParameter("p_main_notice_src_time", o.MainNoticeSrcTime, DbType.DateTime, cmd);
            // Print goes through the AddParameter overload without a DbType, unlike every other
            // parameter here; Read maps it back from the f_print character.
            DBAccess.AddParameter("p_f_print", o.Print, cmd);
        }
    }
}
