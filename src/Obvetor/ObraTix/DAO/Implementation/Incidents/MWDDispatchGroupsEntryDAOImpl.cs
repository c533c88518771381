/*
 * Persists MWD dispatch-group entries. Each row carries a dispatch group id, an optional reserve
 * id, an optional category id and a category quantity, and owns parameter rows in
 * swd_inc_mwd_dg_entry_params. Read fills the scalar fields and leaves the linked objects null,
 * and GetMwdDispatchGroupsEntryParams loads the owned parameters on demand, linking each one to
 * its entry. UpdateNet and Delete pass the work on over that list within the caller's transaction
 * and combine every result into one boolean.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Web;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.MWD;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class MWDDispatchGroupsEntryDAOImpl : AbstractDAO<MWDDispatchGroupsEntry>, IMWDDispatchGroupsEntryDAO
	{
	#region  public methods

		public List<MWDDispatchGroupsEntryParams> GetMwdDispatchGroupsEntryParams(MWDDispatchGroupsEntry mwdDispatchGroupsEntry)
		{
			// The connection is created before try, so only the objects built inside it are
			// released in finally.
			IDbConnection connection = DBAccess.GetConnection();
			IDbCommand command = null;
			IDataReader rdr = null;
			try
			{
				// Load the linked entities
				String sql = @"/* SWD:MWDDispatchGroupsEntryDAOImpl */ SELECT * FROM swd_inc_mwd_dg_entry_params WHERE mwd_dg_entry_id = @id AND f_deleted = 'N'";
				command = DBAccess.GetCommand(connection, sql);
				
				// The entry's Id selects its parameter rows, limited to rows whose f_deleted flag
				// is 'N'.
				DBAccess.AddParameter("id", mwdDispatchGroupsEntry.Id, DbType.Int64, command);
				rdr = DBAccess.GetReader(command);
				
				// An entry with no parameters yields an empty list.
				List<MWDDispatchGroupsEntryParams> ret = new List<MWDDispatchGroupsEntryParams>();
				
				while (rdr.Read())
				{
					// Read the values into target object
					MWDDispatchGroupsEntryParams it = new MWDDispatchGroupsEntryParams();
					it.Read(rdr);
					// Each parameter is linked back to the same entry object the caller passed in.
					it.MwdDgEntry = mwdDispatchGroupsEntry;
					ret.Add(it);
				}
				return ret;	
			}
			finally
			{
				// The reader stays null if GetReader threw, hence the check before disposing it.
				if (rdr != null)
				{
					rdr.Dispose();
				}
				command.Dispose();
				connection.Dispose();
			}
		}
	
		/// <summary>
		/// With initialRead true, the reader is advanced to its first row and false is returned
		/// when there is none; with false, the row the caller positioned is read. columnSuffix is
		/// appended to every column name.
		/// </summary>
		public override bool Read(MWDDispatchGroupsEntry o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// Load first record in case of single entity is to be read
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.MwdDgId = DBAccess.GetColumnValue<long>(rdr,"mwd_dg_id"+columnSuffix);
				// reserve_id and bsis_cat_id are read as nullable, while mwd_dg_id and
				// bsis_cat_qty are read as non-nullable values.
				o.ReserveId = DBAccess.GetColumnValue<long?>(rdr,"reserve_id"+columnSuffix);
				o.BsisCatId = DBAccess.GetColumnValue<long?>(rdr,"bsis_cat_id"+columnSuffix);
				o.BsisCatQty = DBAccess.GetColumnValue<int>(rdr,"bsis_cat_qty"+columnSuffix);
				// Do not preload linked entities
				o.MwdDg = null;
				o.Reserve = null;
				o.MwdDispatchGroupsEntryParams = null;
				return true;
			}
			return false;
		}

		public override bool UpdateNet(MWDDispatchGroupsEntry o, IDbTransaction transaction)
		{
			bool ret = true;
			// The entry's own row is written only in state esModified, but its parameters are
			// visited whatever the entry's state.
			if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
			{
				ret &= Update(o, transaction);
			}
			
            #region Save child args
            // Save MWDDispatchGroupsEntryParams object in the m_MWDDispatchGroupsEntryParams list if it was loaded (fetched) already
			if (o.IsMwdDispatchGroupsEntryParamsSet())
	        {
				// SaveNet is called on every loaded parameter. Because &= does not short-circuit,
				// later parameters are still saved after a failure, and the result is true only
				// when every call succeeded.
				foreach(MWDDispatchGroupsEntryParams it in o.MwdDispatchGroupsEntryParams) 
				{
					ret &= it.SaveNet(transaction);
				}
			}
			#endregion
	
			return ret;
		}

		public override bool Delete(MWDDispatchGroupsEntry o, IDbTransaction transaction)
		{
			// The entry row is deleted first, then each stored parameter; esNew parameters were
			// never written and are skipped.
			bool ret = base.Delete(o, transaction);
			
			// Child entities are linked with main relationship, so mark them as deleted as well 
			foreach(MWDDispatchGroupsEntryParams it in o.MwdDispatchGroupsEntryParams)
			{
				if (it.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
				{
					ret &= it.Delete(transaction);
				}
			}
			return ret;
		}

		public override Object Clone() 
		{
			// Creates a fresh DAO of this concrete type and passes it to the base CloneDAO before
			// returning it.
			MWDDispatchGroupsEntryDAOImpl ret = new MWDDispatchGroupsEntryDAOImpl();
			CloneDAO(ret);
			return ret;
		}
	#endregion

	#region  Protected methods

		protected override string GetIOUProcedurePrefix()
		{
			return "SWD_INC_MWD_DG_ENTRY";
		}

		protected override void AddProcedureParams(MWDDispatchGroupsEntry o, IDbCommand cmd)
		{
			// Parameters follow the order used in Read, with ids typed Int64 and the quantity
			// typed Int32 to match how Read types them.
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_mwd_dg_id",o.MwdDgId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_reserve_id",o.ReserveId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_bsis_cat_id",o.BsisCatId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_bsis_cat_qty",o.BsisCatQty, DbType.Int32, cmd);
		}

	#endregion
	}
}
