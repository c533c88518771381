/*
 * Reads and writes IncidentFlag rows, which tie an IncidentId to FlagOuId and FlagId values with a
 * set state, through the SWD_INC_FLAGS procedures. Read and AddProcedureParams cover the same four
 * fields plus the base entity columns.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class IncidentFlagDAOImpl : AbstractDAO<IncidentFlag>, IIncidentFlagDAO
	{
		public override bool Read(IncidentFlag o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.IncidentId = DBAccess.GetColumnValue<Int64>(rdr, "incident_id" + columnSuffix);
				o.FlagOuId = DBAccess.GetColumnValue<Int64>(rdr, "flag_ou_id" + columnSuffix);
				o.FlagId = DBAccess.GetColumnValue<Int64>(rdr, "flag_id" + columnSuffix);
				// The flag counts as set only when f_set holds "Y" in either case, so "y" gives
				// true while "N", an empty string or NULL gives false.
				o.Set = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_set" + columnSuffix), StringComparison.OrdinalIgnoreCase);

				o.Incident = null;

				return true;
			}
			else
				return false;
		}

		public override Object Clone()
		{
			IncidentFlagDAOImpl daoClone = new IncidentFlagDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_INC_FLAGS";
		}

		protected override void AddProcedureParams(IncidentFlag o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_flag_ou_id", o.FlagOuId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_flag_id", o.FlagId, DbType.Int64, cmd);
			// The bool is passed without a DbType, which leaves its database form to this
			// DBAccess.AddParameter overload.
			DBAccess.AddParameter("p_f_set", o.Set, cmd);
		}

		#endregion
	}
}
