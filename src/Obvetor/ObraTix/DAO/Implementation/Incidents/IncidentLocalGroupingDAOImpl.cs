/*
 * Stores master/slave pairings between incidents. Read fills MasterIncidentId and SlaveIncidentId
 * and clears both incident references. AddProcedureParams passes the two ids to the
 * SWD_INC_LOCAL_GROUPINGS procedures.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class IncidentLocalGroupingDAOImpl : AbstractDAO<IncidentLocalGrouping>, IIncidentLocalGroupingDAO
	{
		/// <summary>
		/// Follows the same reader contract as the other DAOs: true after a row is copied, false
		/// only when initialRead is true and no row is left.
		/// </summary>
		public override bool Read(IncidentLocalGrouping o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.MasterIncidentId = DBAccess.GetColumnValue<Int64>(rdr, "master_incident_id" + columnSuffix);
				o.SlaveIncidentId = DBAccess.GetColumnValue<Int64>(rdr, "slave_incident_id" + columnSuffix);

				o.MasterIncident = null;
				o.SlaveIncident = null;

				return true;
			}
			else
				return false;
		}

		public override Object Clone()
		{
			IncidentLocalGroupingDAOImpl daoClone = new IncidentLocalGroupingDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_INC_LOCAL_GROUPINGS";
		}

		protected override void AddProcedureParams(IncidentLocalGrouping o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			// The master and slave ids go to differently named parameters, so swapping the two
			// properties here would reverse the pairing in the database.
			DBAccess.AddParameter("p_master_incident_id", o.MasterIncidentId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_slave_incident_id", o.SlaveIncidentId, DbType.Int64, cmd);
		}

		#endregion
	}
}
