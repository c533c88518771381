/*
 * Binds Agenda entities to Oracle stored procedures. After the shared entity parameters come the
 * OuId and event type ids, name, location and three date-times. Then come two flags, the notes as
 * a CLOB, the incident id and the event data as XMLType. Clone produces a new instance of this
 * class via the base CloneDAO, so copies keep this binding.
 */
namespace Obvetor.ObraTix.DAOOracle.Implementation.Main
{
    using System;
    using System.Data;
    using Obvetor.ObraTix.Model.Entities.Main;
    using Obvetor.ObraTix.Model;
    using Obvetor.ObraTix.DAO.Implementation.Main;
    using Obvetor.ObraTix.DAO;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Definicja klasy AgendaDAOOracleImpl
    /// </summary>
    public class AgendaDAOOracleImpl : AgendaDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // Instantiated as the Oracle subclass; CloneDAO<Agenda> receives it before it is
            // returned as object.
            AgendaDAOOracleImpl result = new AgendaDAOOracleImpl();
            base.CloneDAO<Agenda>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(Agenda o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // OuId
            base.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            // EventTypeId
            base.DBAccess.AddParameter("p_event_type_id", o.EventTypeId, DbType.Int64, cmd);
            // EventName
            base.DBAccess.AddParameter("p_event_name", o.EventName, DbType.String, cmd);
            // EventLocation
            base.DBAccess.AddParameter("p_event_location", o.EventLocation, DbType.String, cmd);
            // EventAt
            base.DBAccess.AddParameter("p_event_at", o.EventAt, DbType.DateTime, cmd);
            // EventTill
            base.DBAccess.AddParameter("p_event_till", o.EventTill, DbType.DateTime, cmd);
            // EventRemindAt
            base.DBAccess.AddParameter("p_event_remind_at", o.EventRemindAt, DbType.DateTime, cmd);
            // ReminderSent
            base.DBAccess.AddParameter("p_f_reminder_sent", o.ReminderSent, cmd);
            // EventNotes
            OracleParameter dbEventNotesParam = new OracleParameter("p_event_notes", OracleDbType.Clob, o.EventNotes, ParameterDirection.Input);
            // Notes are bound as an Oracle CLOB parameter placed directly in cmd.Parameters, so
            // cmd must be an Oracle command.
            cmd.Parameters.Add(dbEventNotesParam);
            // Arch
            base.DBAccess.AddParameter("p_f_arch", o.Arch, cmd);
            // IncidentId
            base.DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            // EventData
            OracleParameter dbEventDataParam = new OracleParameter("p_event_data", OracleDbType.XmlType, o.EventData, ParameterDirection.Input);
            // EventData is bound as XMLType the same way and is the last parameter added; with
            // positional binding the procedure's final argument must take it.
            cmd.Parameters.Add(dbEventDataParam);
        }
    }
}
