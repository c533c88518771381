/*
 * Reads and writes IncidentLink rows that pair a LinkId with an IncidentId, using the
 * SWD_INC_LINKS procedures for writes.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class IncidentLinkDAOImpl : AbstractDAO<IncidentLink>, IIncidentLinkDAO
	{
		/// <summary>
		/// Returns true once a row has been copied into o; when initialRead is true it calls
		/// rdr.Read first and returns false if the reader is exhausted.
		/// </summary>
		public override bool Read(IncidentLink o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.LinkId = DBAccess.GetColumnValue<Int64>(rdr, "link_id" + columnSuffix);
				o.IncidentId = DBAccess.GetColumnValue<Int64>(rdr, "incident_id" + columnSuffix);

				// Neither linked object is loaded here, so both references are cleared and only
				// the ids describe the link.
				o.Link = null;
				o.Incident = null;

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Builds a new IncidentLinkDAOImpl so the copy keeps this concrete type, then CloneDAO
		/// carries the base state across.
		/// </summary>
		public override Object Clone()
		{
			IncidentLinkDAOImpl daoClone = new IncidentLinkDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_INC_LINKS";
		}

		protected override void AddProcedureParams(IncidentLink o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_link_id", o.LinkId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
		}

		#endregion
	}
}
