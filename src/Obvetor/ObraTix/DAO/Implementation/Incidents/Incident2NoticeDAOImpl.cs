/*
 * Maps incident-to-notice link rows between reader rows, Incident2Notice objects and procedure
 * parameters. Each row pairs an IncidentId with a NoticeId and carries Initial and Main flags.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    public class Incident2NoticeDAOImpl : AbstractDAO<Incident2Notice>, IIncident2NoticeDAO
    {
        public override bool Read(Incident2Notice o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The flags are stored as text, and only "Y" in any letter case gives true. So "y"
                // becomes true, while "N", any other string or a null value becomes false.
                o.Initial = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_initial" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.Main = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_main" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.IncidentId = DBAccess.GetColumnValue<Int64>(rdr, "incident_id" + columnSuffix);
                o.NoticeId = DBAccess.GetColumnValue<Int64>(rdr, "notice_id" + columnSuffix);

                // Only the two ids are loaded; the Incident and Notice objects are left null.
                o.Incident = null;
                o.Notice = null;

                return true;
            }
            return false;
        }

        public override object Clone()
        {
            Incident2NoticeDAOImpl o = new Incident2NoticeDAOImpl();
            CloneDAO(o);
            return o;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_INCIDENT_NOTICES";
        }

        protected override void AddProcedureParams(Incident2Notice o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            // The bool flags are passed without an explicit DbType, so this AddParameter overload
            // decides their database form.
            DBAccess.AddParameter("p_f_initial", o.Initial, cmd);
            DBAccess.AddParameter("p_f_main", o.Main, cmd);
            DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_notice_id", o.NoticeId, DbType.Int64, cmd);
        }
    }
}
