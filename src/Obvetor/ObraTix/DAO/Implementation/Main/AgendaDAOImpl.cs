/*
 * Loads and saves Agenda records and their link rows. Read fills an Agenda from the current reader
 * row and clears its related objects, and the two list queries fetch either the link rows or the
 * linked URI records for one agenda. UpdateNet and Delete apply an agenda change and its child
 * link changes inside the caller's transaction and combine every step's success into one bool.
 * AddProcedureParams supplies p_-prefixed values for the same fields Read fills, for the stored
 * procedures named by GetIOUProcedurePrefix.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Main;
using System;

namespace Obvetor.ObraTix.DAO.Implementation.Main
{
    public class AgendaDAOImpl : AbstractDAO<Agenda>, IAgendaDAO
    {
        /// <summary>
        /// Returns the junction rows of one agenda and skips soft-deleted ones. Each row gets the
        /// given agenda as its Agenda, so callers reach back to the same instance, and no rows give
        /// an empty list.
        /// </summary>
        public List<AgendaUriLink> GetAgendaUriLinksList(Agenda agenda)
        {
            IDbConnection conn = this.DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = @"/* SWD:AgendaDAOImpl */ SELECT * FROM swd_main_agenda_links WHERE agenda_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", agenda.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<AgendaUriLink> resLst = new List<AgendaUriLink>();
                while (rdr.Read())
                {
                    AgendaUriLink o = new AgendaUriLink();
                    o.Read(rdr);
                    o.Agenda = agenda;
                    resLst.Add(o);
                }
                return resLst;
            }
            finally
            {
                // The reader, then the command, then the connection are released, whether or not
                // the query throws.
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }
        /// <summary>
        /// Unlike GetAgendaUriLinksList, this returns the link records themselves. A row appears
        /// only when neither the junction row nor the link it points to is deleted, and the results
        /// carry no reference to the agenda.
        /// </summary>
        public List<URILink> GetURILinksList(Agenda agenda)
        {
            IDbConnection conn = this.DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = @"SELECT ml.* FROM swd_main_agenda_links al
                    JOIN swd_main_links ml ON ml.id = al.link_id
                    WHERE al.agenda_id = @id AND al.f_deleted = 'N' AND ml.f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", agenda.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<URILink> resLst = new List<URILink>();
                while (rdr.Read())
                {
                    URILink o = new URILink();
                    o.Read(rdr);
                    resLst.Add(o);
                }
                return resLst;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }
        /// <summary>
        /// When initialRead is true the reader is advanced, and false comes back once it is used
        /// up; when it is false the row the caller already moved to is read. Every column name gets
        /// columnSuffix appended.
        /// </summary>
        public override bool Read(Agenda o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.OuId = this.DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.EventTypeId = this.DBAccess.GetColumnValue<long>(rdr, "event_type_id" + columnSuffix);
                o.EventName = this.DBAccess.GetColumnValue<string>(rdr, "event_name" + columnSuffix);
                o.EventLocation = this.DBAccess.GetColumnValue<string>(rdr, "event_location" + columnSuffix);
                o.EventAt = this.DBAccess.GetColumnValue<DateTime>(rdr, "event_at" + columnSuffix);
                o.EventTill = this.DBAccess.GetColumnValue<DateTime?>(rdr, "event_till" + columnSuffix);
                o.EventRemindAt = this.DBAccess.GetColumnValue<DateTime?>(rdr, "event_remind_at" + columnSuffix);
                // A flag is true only for "Y" in either letter case; "N", other text and null give
                // false.
                o.ReminderSent = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_reminder_sent" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.EventNotes = this.DBAccess.GetColumnValue<string>(rdr, "event_notes" + columnSuffix);
                o.Arch = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_arch" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.IncidentId = this.DBAccess.GetColumnValue<long?>(rdr, "incident_id" + columnSuffix);
                o.EventData = this.DBAccess.GetColumnValue<string>(rdr, "event_data" + columnSuffix);

                // Related objects are reset to null, so nothing loaded for an earlier row stays
                // attached when the same Agenda object is read again.
                o.Incident = null;
                o.URILinksList = null;
                o.AgendaUriLinksList = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// The stored agenda is read by Id first and serves as the baseline for finding links that
        /// were removed from o's list. Because res &amp;= always evaluates its right side, a failed
        /// step does not stop the later ones, and any single false makes the result false.
        /// </summary>
        public override bool UpdateNet(Agenda o, IDbTransaction transaction)
        {
            Agenda dbAgenda = new Agenda();
            dbAgenda.Id = o.Id;
            dbAgenda.Read();

            bool res = true;
            // The agenda row itself is written only when its state is esModified; the child links
            // are processed either way.
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                res &= Update(o, transaction);
            }
            if (o.IsAgendaUriLinksListSet())
            {
                foreach (AgendaUriLink oChild in o.AgendaUriLinksList)
                {
                    res &= oChild.SaveNet(transaction);
                }
            }
            if (o.IsAgendaUriLinksListSet())
            {
                foreach (AgendaUriLink oChild in o.AgendaUriLinksList)
                {
                    res &= oChild.SaveNet(transaction);
                }
                // A stored link that is no longer in the new list is deleted. Contains relies on
                // the entities' equality, and an esNew state on dbAgenda marks an agenda that
                // could not be loaded.
                if (dbAgenda != null && dbAgenda.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    foreach (AgendaUriLink oChildOld in dbAgenda.AgendaUriLinksList)
                    {
                        if (!o.AgendaUriLinksList.Contains(oChildOld))
                        {
                            res &= oChildOld.Delete(transaction);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// The agenda row is deleted first, then each link in its list inside the same transaction.
        /// Links still in state esNew were never stored and are skipped, and any failed delete
        /// makes the result false.
        /// </summary>
        public override bool Delete(Agenda o, IDbTransaction transaction)
        {
            bool res = base.Delete(o, transaction);
            foreach (AgendaUriLink oChild in o.AgendaUriLinksList)
            {
                if (oChild.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    res &= oChild.Delete(transaction);
                }
            }
            return res;
        }

        /// <summary>
        /// Creates a new DAO and lets CloneDAO copy the base state into it.
        /// </summary>
        public override object Clone()
        {
            AgendaDAOImpl clone = new AgendaDAOImpl();
            base.CloneDAO(clone);
            return clone;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_MAIN_AGENDA";
        }

        /// <summary>
        /// Base entity parameters go first, and the rest mirror the columns Read reads. Nullable
        /// values such as EventTill, EventRemindAt and IncidentId can be null, and the two flags go
        /// through the AddParameter overload that takes no DbType.
        /// </summary>
        protected override void AddProcedureParams(Agenda o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_event_type_id", o.EventTypeId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_event_name", o.EventName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_event_location", o.EventLocation, DbType.String, cmd);
            this.DBAccess.AddParameter("p_event_at", o.EventAt, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_event_till", o.EventTill, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_event_remind_at", o.EventRemindAt, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_f_reminder_sent", o.ReminderSent, cmd);
            this.DBAccess.AddParameter("p_event_notes", o.EventNotes, DbType.String, cmd);
            this.DBAccess.AddParameter("p_f_arch", o.Arch, cmd);
            this.DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_event_data", o.EventData, DbType.String, cmd);
        }
    }
}
