/*
 * Maps incident diary rows between a data reader and IncidentDiary entities, and supplies the
 * parameters for the SWD_INC_DIARY stored procedures. Read keeps only the foreign key ids of the
 * related incidents and of the copied diary entry. AddProcedureParams writes the same fields back
 * as p_-prefixed parameters, so a new column has to be added in both places.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class IncidentDiaryDAOImpl : AbstractDAO<IncidentDiary>, IIncidentDiaryDAO
	{
		public override bool Read(IncidentDiary o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			// With initialRead false the caller has already positioned the reader on a row; with
			// true the reader is advanced first, and false is returned once no rows remain.
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				// Every column name gets columnSuffix appended, so a suffix of "_d" reads
				// incident_id_d; this lets one reader carry several entities side by side.
				o.IncidentId = DBAccess.GetColumnValue<Int64>(rdr, "incident_id" + columnSuffix);
				o.SourceIncidentId = DBAccess.GetColumnValue<long?>(rdr, "source_incident_id" + columnSuffix);
				// The stored Int16 is cast straight to the enum, and the cast does not check that
				// the value is a defined member.
				o.EntryClass = (IncidentDiaryEntryClass)DBAccess.GetColumnValue<Int16>(rdr, "entry_class" + columnSuffix);
				o.UserTime = DBAccess.GetColumnValue<DateTime>(rdr, "user_time" + columnSuffix);
				o.SourceName = DBAccess.GetColumnValue<String>(rdr, "source_name" + columnSuffix);
				o.Description = DBAccess.GetColumnValue<String>(rdr, "description" + columnSuffix);
				o.EntryTime = DBAccess.GetColumnValue<DateTime?>(rdr, "entry_time" + columnSuffix);
				o.CopyOfDiaryId = DBAccess.GetColumnValue<long?>(rdr, "copy_of_id" + columnSuffix);

				// Only ids are read, so the related objects are cleared rather than kept from an
				// earlier use of the same instance.
				o.Incident = null;
				o.SourceIncident = null;
				o.CopyOfDiary = null;

				return true;
			}
			else
				return false;
		}

		public override Object Clone()
		{
			IncidentDiaryDAOImpl daoClone = new IncidentDiaryDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_INC_DIARY";
		}

		protected override void AddProcedureParams(IncidentDiary o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_source_incident_id", o.SourceIncidentId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_entry_class", (Int16)o.EntryClass, DbType.Int16, cmd);
			DBAccess.AddParameter("p_user_time", o.UserTime, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_source_name", o.SourceName, DbType.String, cmd);
			DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
			DBAccess.AddParameter("p_entry_time", o.EntryTime, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_copy_of_id", o.CopyOfDiaryId, DbType.Int64, cmd);
		}

		#endregion
	}
}
