/*
 * Persists MWD flag entries. Each row carries a flag id, an optional reserve id, an optional
 * category id and a category quantity, and owns parameter rows in swd_inc_mwd_flag_entry_params.
 * Read fills the scalar fields and leaves the linked objects null, and GetFlagEntryParams loads
 * the parameters on demand, linking each one back to its entry. UpdateNet and Delete carry changes
 * through to that parameter list inside the caller's transaction and return true only when every
 * step succeeded.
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
	public class MWDFlagEntryDAOImpl : AbstractDAO<MWDFlagEntry>, IMWDFlagEntryDAO
	{
	#region  public methods

		public List<MWDFlagEntryParams> GetFlagEntryParams(MWDFlagEntry mwdFlagEntry)
		{
			// The connection is obtained before try, so the finally block only has to release what
			// was created after it.
			IDbConnection connection = DBAccess.GetConnection();
			IDbCommand command = null;
			IDataReader rdr = null;
			try
			{
				// Load the linked entities
				String sql = @"/* SWD:MWDFlagEntryDAOImpl */ SELECT * FROM swd_inc_mwd_flag_entry_params WHERE mwd_flag_entry_id = @id AND f_deleted = 'N'";
				command = DBAccess.GetCommand(connection, sql);
				
				// The entry's Id selects its parameter rows, and rows whose f_deleted flag is not
				// 'N' are excluded.
				DBAccess.AddParameter("id", mwdFlagEntry.Id, DbType.Int64, command);
				rdr = DBAccess.GetReader(command);
				
				// With no matching rows the list stays empty and is returned as is.
				List<MWDFlagEntryParams> ret = new List<MWDFlagEntryParams>();
				
				while (rdr.Read())
				{
					// Read the values into target object
					MWDFlagEntryParams it = new MWDFlagEntryParams();
					it.Read(rdr);
					// Every loaded parameter points to the same entry object the caller supplied.
					it.MWDFlagEntry = mwdFlagEntry;
					ret.Add(it);
				}
				return ret;	
			}
			finally
			{
				// The reader is checked for null because GetReader may have thrown before it was
				// assigned.
				if (rdr != null)
				{
					rdr.Dispose();
				}
				command.Dispose();
				connection.Dispose();
			}
		}
	
		/// <summary>
		/// With initialRead true, the reader is advanced first and false is returned when there is
		/// no row; otherwise the already positioned row is read. columnSuffix is appended to each
		/// column name.
		/// </summary>
		public override bool Read(MWDFlagEntry o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// Load first record in case of single entity is to be read
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.FlagId = DBAccess.GetColumnValue<long>(rdr,"flag_id"+columnSuffix);
				// reserve_id and bsis_cat_id are nullable, whereas flag_id and bsis_cat_qty are
				// read as non-nullable values.
				o.ReserveId = DBAccess.GetColumnValue<long?>(rdr,"reserve_id"+columnSuffix);
				o.BsisCatId = DBAccess.GetColumnValue<long?>(rdr,"bsis_cat_id"+columnSuffix);
				o.BsisCatQty = DBAccess.GetColumnValue<int>(rdr,"bsis_cat_qty"+columnSuffix);
				// Do not preload linked entities
				o.Reserve = null;
				o.FlagEntryParams = null;
				return true;
			}
			return false;
		}

		public override bool UpdateNet(MWDFlagEntry o, IDbTransaction transaction)
		{
			bool ret = true;
			// The entry row is updated only in state esModified, and its parameters are still
			// visited when it is not.
			if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
			{
				ret &= Update(o, transaction);
			}
			
            #region Save child args
            // Save MWDFlagEntryParams object in the m_MWDFlagEntryParams list if it was loaded (fetched) already
			if (o.IsFlagEntryParamsSet())
	        {
				// Because &= does not short-circuit, SaveNet runs for every loaded parameter even
				// after one fails, and the combined result reports whether all succeeded.
				foreach(MWDFlagEntryParams it in o.FlagEntryParams) 
				{
					ret &= it.SaveNet(transaction);
				}
			}
			#endregion
	
			return ret;
		}

		public override bool Delete(MWDFlagEntry o, IDbTransaction transaction)
		{
			// The base delete of the entry runs first, then each parameter that is not esNew; new
			// ones have no stored row to delete.
			bool ret = base.Delete(o, transaction);
			
			// Child entities are linked with main relationship, so mark them as deleted as well 
			foreach(MWDFlagEntryParams it in o.FlagEntryParams)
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
			// Creates a new DAO of this concrete type and passes it to the base CloneDAO.
			MWDFlagEntryDAOImpl ret = new MWDFlagEntryDAOImpl();
			CloneDAO(ret);
			return ret;
		}
	#endregion

	#region  Protected methods

		protected override string GetIOUProcedurePrefix()
		{
			// This is the procedure name prefix that this DAO returns to the base class.
			return "SWD_INC_MWD_FLAG";
		}

		protected override void AddProcedureParams(MWDFlagEntry o, IDbCommand cmd)
		{
			// The parameters are added in the same order and with the same types as the columns
			// Read takes from a row.
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_flag_id",o.FlagId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_reserve_id",o.ReserveId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_bsis_cat_id",o.BsisCatId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_bsis_cat_qty",o.BsisCatQty, DbType.Int32, cmd);
		}

	#endregion
	}
}
