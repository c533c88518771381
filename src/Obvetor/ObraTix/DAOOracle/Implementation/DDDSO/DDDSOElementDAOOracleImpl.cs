/*
 * The Oracle variant of the DDDSO element DAO. It fills the stored-procedure parameters for a
 * DDDSOElement: first the entity's common parameters, then the element's own fields, with the
 * notes sent as an Oracle CLOB.
 */
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.DDDSO;
using Obvetor.ObraTix.Model.Entities.DDDSO;
using Obvetor.ObraTix.Model.Abstract;

using System;

using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;

namespace Obvetor.ObraTix.DAOOracle.Implementation.DDDSO 
{
	public class DDDSOElementDAOOracleImpl : DDDSOElementDAOImpl 
	{
		public override object Clone() 
		{
			DDDSOElementDAOOracleImpl lDao = new DDDSOElementDAOOracleImpl();
			this.CloneDAO<DDDSOElement>(lDao);		
			return lDao;
		}

		protected override void AddProcedureParams(DDDSOElement o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);

			// ODP.NET binds parameters by position unless the command binds by name, so this order
			// has to match the procedure's parameter list.
			DBAccess.AddParameter("p_shift_id", o.ShiftId, DbType.Int64 , cmd);
			DBAccess.AddParameter("p_shift_no", o.ShiftNo, DbType.Int16, cmd);
			// DbType has no CLOB member, so the notes go in as an OracleParameter added straight
			// to the collection. This only works when cmd is an Oracle command.
			OracleParameter parNotes = new OracleParameter("p_notes", OracleDbType.Clob, o.Notes, ParameterDirection.Input);
			cmd.Parameters.Add(parNotes);
			DBAccess.AddParameter("p_entry_creator_name", o.EntryCreatorName, DbType.String, cmd);
			DBAccess.AddParameter("p_reporter", o.Reporter, DbType.String, cmd);
			DBAccess.AddParameter("p_user_date", o.UserDate, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64 , cmd);
			DBAccess.AddParameter("p_f_migrated", o.Migrated, cmd);
			DBAccess.AddParameter("p_sms_id", o.SmsId, DbType.Int64 , cmd);
			DBAccess.AddParameter("p_msg_id", o.MessageId, DbType.Int64 , cmd);
		}


	}
}
