/*
 * Gives read access to incident visibility rows, each of which assigns an IncidentVisibilityLevel
 * to an incident for an OuId. Create, Update and AddProcedureParams throw NotImplementedException
 * with messages saying that visibility entries cannot be inserted or edited, and
 * GetIOUProcedurePrefix returns an empty string.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class IncidentVisibilityDAOImpl : AbstractDAO<IncidentVisibility>, IIncidentVisibilityDAO
	{
		public override bool Read(IncidentVisibility o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.IncidentId = DBAccess.GetColumnValue<Int64>(rdr, "incident_id" + columnSuffix);
				o.OuId = DBAccess.GetColumnValue<Int64>(rdr, "ou_id" + columnSuffix);
				// The vis_level Int16 is cast directly to the enum, with no check that the value
				// is defined.
				o.VisibilityLevel = (IncidentVisibilityLevel)DBAccess.GetColumnValue<Int16>(rdr, "vis_level" + columnSuffix);

				// Only the ids and level are loaded, so the Incident reference is cleared.
				o.Incident = null;

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Any attempt to insert a visibility entry through this DAO raises an exception before
		/// anything reaches the database.
		/// </summary>
		public override bool Create(IncidentVisibility o, IDbTransaction transaction)
		{
			throw new NotImplementedException("Brak możliwości wstawiania wpisów widoczności zdarzeń");
		}

		public override bool Update(IncidentVisibility o, IDbTransaction transaction)
		{
			throw new NotImplementedException("Brak możliwości edycji wpisów widoczności zdarzeń.");
		}

		public override Object Clone()
		{
			IncidentVisibilityDAOImpl daoClone = new IncidentVisibilityDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return String.Empty;
		}

		protected override void AddProcedureParams(IncidentVisibility o, IDbCommand cmd)
		{
			throw new NotImplementedException("Brak możliwości edycji wpisów widoczności zdarzeń.");
		}

		#endregion
	}
}
