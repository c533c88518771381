/*
 * Maps per-incident local attribute rows, which hold three Y/N flags keyed by IncidentId, to
 * IncidentLocalAttributes entities. Writes go through the SWD_INC_LOCAL_ATTRIBUTES procedures.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class IncidentLocalAttributesDAOImpl : AbstractDAO<IncidentLocalAttributes>, IIncidentLocalAttributesDAO
	{
		public override bool Read(IncidentLocalAttributes o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.IncidentId = DBAccess.GetColumnValue<Int64>(rdr, "incident_id" + columnSuffix);
				// Each flag is true only for "Y", compared case-insensitively; NULL or any other
				// text reads as false.
				o.Archive = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_archive" + columnSuffix), StringComparison.OrdinalIgnoreCase);
				o.Buffer = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_buffer" + columnSuffix), StringComparison.OrdinalIgnoreCase);
				o.MWD = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_mwd" + columnSuffix), StringComparison.OrdinalIgnoreCase);

				// The Incident object is not loaded, so its reference is cleared and a reused
				// entity does not keep one from an earlier row.
				o.Incident = null;

				return true;
			}
			else
				return false;
		}

		public override Object Clone()
		{
			IncidentLocalAttributesDAOImpl daoClone = new IncidentLocalAttributesDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_INC_LOCAL_ATTRIBUTES";
		}

		protected override void AddProcedureParams(IncidentLocalAttributes o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
			// The three bools use the AddParameter overload without a DbType, as p_f_set does for
			// incident flags.
			DBAccess.AddParameter("p_f_archive", o.Archive, cmd);
			DBAccess.AddParameter("p_f_buffer", o.Buffer, cmd);
			DBAccess.AddParameter("p_f_mwd", o.MWD, cmd);
		}

		#endregion
	}
}
