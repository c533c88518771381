/*
 * Reads and writes the rows that join an agenda to a link. Read takes both ids from the reader
 * row, and AddProcedureParams sends them, after the base entity parameters, to the stored
 * procedures named by GetIOUProcedurePrefix.
 */
using System.Data;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Main;
using System;

namespace Obvetor.ObraTix.DAO.Implementation.Main
{
    public class AgendaUriLinkDAOImpl : AbstractDAO<AgendaUriLink>, IAgendaUriLinkDAO
    {
        /// <summary>
        /// When initialRead is true the reader is advanced first; when it is false the caller has
        /// already placed it on a row. Agenda and Link are cleared, so only the ids from this row
        /// remain.
        /// </summary>
        public override bool Read(AgendaUriLink o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.AgendaId = this.DBAccess.GetColumnValue<long>(rdr, "agenda_id" + columnSuffix);
                o.LinkId = this.DBAccess.GetColumnValue<long>(rdr, "link_id" + columnSuffix);

                o.Agenda = null;
                o.Link = null;

                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AgendaUriLinkDAOImpl clone = new AgendaUriLinkDAOImpl();
            base.CloneDAO(clone);
            return clone;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_MAIN_AGENDA_LINKS";
        }

        protected override void AddProcedureParams(AgendaUriLink o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_agenda_id", o.AgendaId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_link_id", o.LinkId, DbType.Int64, cmd);
        }
    }
}
