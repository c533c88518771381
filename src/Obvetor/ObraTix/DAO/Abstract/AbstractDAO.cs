using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Abstract
{
	/// <summary>
	/// Base DAO class
	/// </summary>
	/// <typeparam name="EntityType"></typeparam>
	public abstract class AbstractDAO<EntityType> : IGenericDAO<EntityType> where EntityType : StandardPersistentEntity
	{
	
		
		#region Private fields

		private IGenericDBAccess dbaAccess;
		private IDAOFactory daoFactory;

		private char sqlParamPrefix = '@';

		#endregion
	
		
		#region Constructors & cloning

		/// <summary>
		/// Clone this DAO object
		/// </summary>
		/// <returns></returns>		
		public abstract object Clone();

		#endregion


		#region Public attributes

		/// <summary>
		/// 
		/// </summary>
		public IGenericDBAccess DBAccess
		{
			get { return dbaAccess; }
			set { dbaAccess = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public IDAOFactory DAOFactory
		{
			get { return daoFactory; }
			set { daoFactory = value; }
		}

		/// <summary>
		/// SQL Parameter prefix
		/// </summary>
		public char SqlParamPrefix
		{
			get { return sqlParamPrefix; }
			set
			{
				sqlParamPrefix = value;
			}
		}

		#endregion


		#region Static methods

		/// <summary>
		/// 
		/// </summary>
		public static bool AddFromJoin(object o, IDataReader rdr, string columnId, IGenericDBAccess dbAccess)
		{
			if(o is List<EntityType>)
			{
				// A list argument is never null once this branch is entered, so the null test only
				// matters for the single-entity case below. Returns true when the join column is
				// non-null and no entity with that id is already in the list, so repeated join
				// rows for the same child are added once.
				return !rdr.IsDBNull(rdr.GetOrdinal(columnId))
					&& (o == null || !(o as List<EntityType>).Any(a => a.Id == dbAccess.GetColumnValue<long>(rdr, columnId)));
			}
			
			// Single-entity case: true when the join column is non-null and either nothing has
			// been read yet or the row carries a different id than the one already held. A
			// non-entity, non-null object makes the as-cast yield null and throws here.
			return !rdr.IsDBNull(rdr.GetOrdinal(columnId))
				&& (o == null || (o as EntityType).Id != dbAccess.GetColumnValue<long>(rdr, columnId));
		}

		#endregion



		#region Generic doubleless DAO methods

		/// <summary>
		/// Generates new id from sequence
		/// </summary>
		/// <returns></returns>
		public long GetId()
		{
			return dbaAccess.GetId();
		}

		/// <summary>
		/// Retreives version of the record from the database
		/// </summary>
		/// <returns></returns>
		public virtual long GetVersionFromDB(StandardPersistentEntity o)
		{
			IDbConnection cn = DBAccess.GetConnection();

			IDbCommand cmd = null;

			try
			{
				// The leading comment tags the statement with the concrete DAO type name so it can
				// be traced on the database side.
				string sql = "/* SWD:" + this.GetType().Name + " */ SELECT rec_ver_no FROM ";

				// BSIS is a special case monstrousity
				if (o is BSISElement)
				{
					// BSIS elements are versioned in this one shared table instead of the table
					// the entity reports.
					sql += "SWD_BSIS_BSIS";
				}
				else
				{
					sql += o.GetDBTableName();
				}

				sql += " WHERE id = @id";

				cmd = DBAccess.GetCommand(cn, sql);

				DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);

				// Convert.ToInt64 turns a DBNull scalar into 0, so an id with no row reads as
				// version 0.
				return Convert.ToInt64(DBAccess.ExecuteCommandScalar(cmd));
			}
			finally
			{
				// cmd is still null if building the SQL or GetCommand threw, and this call then
				// raises a NullReferenceException that hides the original error.
				cmd.Dispose();
				cn.Dispose();
			}
		}

		/// <summary>
		/// Retreives system transfer data for given object
		/// </summary>
		/// <returns></returns>
		public StandardPersistentEntityTransferInfo GetTransferInfo(StandardPersistentEntity o)
		{
			StandardPersistentEntityTransferInfo ti = null;

			// Returns null both for a null entity and when no transfer is active; callers must
			// treat null as "no transfer".
			if (o == null || !o.ActiveTransferId.HasValue)
			{
				return ti;
			}

			IDbConnection cn = DBAccess.GetConnection();

			IDbCommand cmd = null;
			IDataReader rdr = null;
			
			try
			{
				string sql = string.Empty;

				// The table-function call syntax differs by provider, so the statement text is
				// chosen from the configured provider kind.
				if (DataFramework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.MSSQL)
				{
					sql = "SELECT * FROM TABLE(SWD_MAIN_TRANSF_DETAILS_FNC(@p_active_transfer_id))";
				}
				else 
				{
					sql = "SELECT * FROM SWD_MAIN_TRANSF_DETAILS_FNC(@p_active_transfer_id)";
				}

				cmd = DBAccess.GetCommand(cn, sql);

				DBAccess.AddParameter("p_active_transfer_id", o.ActiveTransferId, DbType.Int64, cmd);

				rdr = DBAccess.GetReader(cmd);

				// Only the first row is used; with no row the result stays null even though an
				// active transfer id was set.
				if (rdr.Read())
				{
					ti = new StandardPersistentEntityTransferInfo();

					// The transfer id comes from the entity, not from the result row.
					ti.TransferId = o.ActiveTransferId.Value;

					ti.ArbitratorOuId = DBAccess.GetColumnValue<long>(rdr, "arbitrator_ou_id");
					ti.Created = DBAccess.GetColumnValue<DateTime?>(rdr, "created");
					ti.CreatorId = DBAccess.GetColumnValue<long?>(rdr, "creator_id");
					ti.DestinationOuId = DBAccess.GetColumnValue<long>(rdr, "dest_ou_id");
					ti.ExpirationTime = DBAccess.GetColumnValue<DateTime>(rdr, "expiration_time");
					ti.SourceOuId = DBAccess.GetColumnValue<long?>(rdr, "source_ou_id");
				}

				return ti;
			}
			finally
			{
				if (rdr != null)
				{
					rdr.Dispose();
				}

				// Same ordering risk as above: cmd is null if GetCommand threw.
				cmd.Dispose();
				cn.Dispose();
			}
		}

		/// <summary>
		/// Retreives current business time from the database
		/// </summary>
		/// <returns></returns>
		public DateTime GetBusinessTime()
		{
			// With no database access attached, local machine time stands in for business time, so
			// results then depend on the client clock.
			if (dbaAccess == null)
			{
				return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);
			}
			else
			{
				return dbaAccess.GetBusinessTime();
			}
		}

		#endregion


		#region Read

		/// <summary>
		/// 
		/// </summary>
		public bool Read(StandardPersistentEntity o)
		{
			// The cast throws InvalidCastException when o is not of this DAO's entity type; the
			// other base-typed overloads behave the same way.
			return Read((EntityType) o);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual bool Read(EntityType o)
		{
			IDbConnection cn = DBAccess.GetConnection();

			IDbCommand cmd = null;
			IDataReader rdr = null;

			try
			{
				string sql = "/* SWD:" + this.GetType().Name + " */ SELECT * FROM " + o.GetDBTableName() + " WHERE id = @id";

				cmd = DBAccess.GetCommand(cn, sql);

				DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);

				rdr = DBAccess.GetReader(cmd);

				// The reader is passed without being advanced; the abstract overload is
				// responsible for calling Read on it and reporting whether a row was found.
				return Read(o, rdr);
			}
			finally
			{
				if (rdr != null)
				{
					rdr.Dispose();
				}

				cmd.Dispose();
				cn.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Read(StandardPersistentEntity o, IDataReader rdr)
		{
			// Defaults to an initial read with no column suffix.
			return Read(o, rdr, true);
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Read(StandardPersistentEntity o, IDataReader rdr, bool initialRead)
		{
			return Read(o, rdr, initialRead, string.Empty);
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Read(StandardPersistentEntity o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			return Read((EntityType) o, rdr, initialRead, columnSuffix);
		}
		
		/// <summary>
		/// 
		/// </summary>
		public abstract bool Read(EntityType o, IDataReader rdr, bool initialRead, string columnSuffix);

		#endregion
		

		#region Create & Update

		//
		// We need two parameters which accept transaction: to be able to accept an outside transaction in a more general
		// DAO Method. But we also cannot "invoke" a method in a subclass of a generic type (almost functional pointers in
		// other languages) since we do not want to create a interface for each DAO Method only for the techincal reason.
		//

		/// <summary>
		/// Method wrapper
		/// </summary>		
		public virtual bool Create(StandardPersistentEntity o)
		{
			// Each wrapper opens its own connection and transaction, commits only if the inner
			// call returns without throwing, and rolls back and rethrows otherwise.
			IDbConnection cn = dbaAccess.GetConnection();
			IDbTransaction tran = dbaAccess.GetTransaction(cn);

			try
			{
				bool ret = Create(o, tran);

				tran.Commit();

				return ret;
			}
			catch (Exception)
			{
				tran.Rollback();

				throw;
			}
			finally
			{
				tran.Dispose();
				cn.Dispose();
			}
		}
		
		/// <summary>
		/// Method wrapper
		/// </summary>
		/// <returns></returns>
		public bool Create(StandardPersistentEntity o, IDbTransaction transaction)
		{
			return Create((EntityType) o, transaction);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual bool Create(EntityType o, IDbTransaction transaction)
		{			
			// The procedure name is built from the subclass prefix, so a prefix P calls P_I_PRC
			// for insert and P_U_PRC for update.
			string procedureName = GetIOUProcedurePrefix() + "_I_PRC";
			
			return ExecuteIOUProcedure(o, procedureName, transaction, true);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual bool Update(StandardPersistentEntity o)
		{
			IDbConnection cn = dbaAccess.GetConnection();
			IDbTransaction tran = dbaAccess.GetTransaction(cn);

			try
			{
				bool ret = Update(o, tran);

				tran.Commit();

				return ret;
			}
			catch (Exception)
			{
				tran.Rollback();

				throw;
			}
			finally
			{
				tran.Dispose();
				cn.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Update(StandardPersistentEntity o, IDbTransaction transaction)
		{
			return Update((EntityType) o, transaction);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual bool Update(EntityType o, IDbTransaction transaction)
		{
			string procedureName = GetIOUProcedurePrefix() + "_U_PRC";

			return ExecuteIOUProcedure(o, procedureName, transaction, true);
		}

		
		/// <summary>
		/// Creates or updates an entity or set of entities according to its state in a single call
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		public virtual bool SaveNet(StandardPersistentEntity o, IDbTransaction transaction)
		{
			bool result = true;

			// A new entity is created and then passed to UpdateNet; it is updated as well only if
			// its state is esModified after Create.
			if (o.State == StandardPersistentEntity.EntityState.esNew)
			{
				// The &= keeps the result false once any step returns false, but later steps still
				// run.
				result &= Create(o, transaction);
			}

			result &= UpdateNet(o, transaction);

			return result;
		}


		/// <summary>
		/// Creates or updates an entity or entityset in a single call
		/// </summary>
		/// <returns></returns>
		public bool SaveNet(StandardPersistentEntity o)
		{
			IDbConnection cn = dbaAccess.GetConnection();
			IDbTransaction tran = dbaAccess.GetTransaction(cn);

			try
			{
				bool ret = SaveNet(o, tran);

				tran.Commit();

				return ret;
			}
			catch (Exception)
			{
				tran.Rollback();

				throw;
			}
			finally
			{
				tran.Dispose();
				cn.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool UpdateNet(StandardPersistentEntity o, IDbTransaction transaction)
		{
			return UpdateNet((EntityType) o, transaction);
		}

		/// <summary>
		/// Updates an entityset if entity is has modified state
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		public virtual bool UpdateNet(EntityType o, IDbTransaction transaction)
		{
			//
			// Unmodified entities just return success.
			//
			// Other BIs might also call this method.
			// Failur to update an unmodified entity should not result in a failur.
			//
			if (o.State == StandardPersistentEntity.EntityState.esModified)
			{
				// Only modified entities hit the database; new, unmodified or other states return
				// true without a call.
				return Update(o, transaction);
			}
			else
			{
				return true;
			}
		}
		

		#endregion	


		#region Delete

		/// <summary>
		/// 
		/// </summary>
		public virtual bool Delete(StandardPersistentEntity o)
		{
			IDbConnection cn = dbaAccess.GetConnection();
			IDbTransaction tran = dbaAccess.GetTransaction(cn);

			try
			{
				bool ret = Delete(o, tran);
				tran.Commit();
				
				return ret;
			}
			catch
			{
				tran.Rollback();
				throw;
			}
			finally
			{
				tran.Dispose();
				cn.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Delete(StandardPersistentEntity o, IDbTransaction transaction)
		{
			return Delete((EntityType) o, transaction);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual bool Delete(EntityType o, IDbTransaction transaction)
		{
			// Here we suppose that a DAO has a Delete method via an Update in DB layer.
			// If otherwise, DAO has to override this method.
		
			// This is a 'custom' method based on a boolean 'deleted' attribute of normally updateable AbstractPersistentEntity.

			o.Deleted = true;
			
			return Update(o, transaction);
		}

		#endregion


		#region Utility methods

		/// <summary>
		/// Helper method for cloning child DAO objects
		/// </summary>
		/// <typeparam name="DAOEntityType"></typeparam>
		/// <param name="dao"></param>
		protected void CloneDAO<DAOEntityType>(AbstractDAO<DAOEntityType> dao) where DAOEntityType : StandardPersistentEntity
		{
			// Copies settings straight into the clone's private fields, sharing the same database
			// access and factory instances.
			dao.daoFactory = daoFactory;
			dao.dbaAccess = dbaAccess;
			dao.sqlParamPrefix = sqlParamPrefix;
		}

		/// <summary>
		/// 
		/// </summary>
		protected virtual List<string> GetDefaultReturningList()
		{
			return new List<string>()
				{
					"rec_ver_no",
					"created",
					"creator_id",
					"modified",
					"modifier_id",
					"rec_owner"
				};			
		}


		/// <summary>
		/// Reads IDAOEntity from given recordset
		/// </summary>
		/// <param name="o"></param>
		/// <param name="rdr"></param>
		/// <param name="columnSuffix"></param>
		protected virtual void ReadEntityFromReader(StandardPersistentEntity o, IDataReader rdr, string columnSuffix)
		{
			// Reads in base IAbstractDAOEntity data
			o.Id = DBAccess.GetColumnValue<long>(rdr, "id" + columnSuffix);
			// columnSuffix lets the same entity be read from joined result sets where its columns
			// carry an appended marker, for example "id2" when the suffix is "2".
			o.ActiveTransferId = DBAccess.GetColumnValue<long?>(rdr, "active_transfer_id" + columnSuffix);
			o.Version = DBAccess.GetColumnValue<Int64?>(rdr, "rec_ver_no" + columnSuffix);
			o.Created = DBAccess.GetColumnValue<DateTime>(rdr, "created" + columnSuffix);
			o.CreatorId = DBAccess.GetColumnValue<long>(rdr, "creator_id" + columnSuffix);
			o.Modified = DBAccess.GetColumnValue<DateTime>(rdr, "modified" + columnSuffix);
			o.ModifierId = DBAccess.GetColumnValue<long>(rdr, "modifier_id" + columnSuffix);
			o.Owner = DBAccess.GetColumnValue<Int32?>(rdr, "rec_owner" + columnSuffix);
			// Any value other than "Y" or "y", including a null column, reads as not deleted.
			o.Deleted = string.Equals(DBAccess.GetColumnValue<string>(rdr, "f_deleted" + columnSuffix), "Y", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Reads the output parameters for direct (non-procedure) SQL calls
		/// Generally return ing params
		/// </summary>
		/// <param name="o"></param>
		/// <param name="cmd"></param>
		protected virtual void ReadDefaultReturningParams(StandardPersistentEntity o, IDbCommand cmd)
		{
			o.Version = DBAccess.ReadParameter<Int64?>("rec_ver_no", cmd);
			o.Created = DBAccess.ReadParameter<DateTime>("created", cmd);
			o.CreatorId = DBAccess.ReadParameter<long>("creator_id", cmd);
			o.Modified = DBAccess.ReadParameter<DateTime>("modified", cmd);
			o.ModifierId = DBAccess.ReadParameter<long>("modifier_id", cmd);
			o.Owner = DBAccess.ReadParameter<Int32?>("rec_owner", cmd);
		}

		/// <summary>
		/// Reads the procedure out/inout params for IOU operation
		/// </summary>
		/// <param name="o"></param>
		/// <param name="cmd"></param>
		protected virtual void ReadProcedureReturningParams(StandardPersistentEntity o, IDbCommand cmd)
		{
			o.Version = DBAccess.ReadParameter<Int64?>("p_rec_ver_no", cmd);
			o.Created = DBAccess.ReadParameter<DateTime>("p_created", cmd);
			o.CreatorId = DBAccess.ReadParameter<long>("p_creator_id", cmd);
			o.Modified = DBAccess.ReadParameter<DateTime>("p_modified", cmd);
			o.ModifierId = DBAccess.ReadParameter<long>("p_modifier_id", cmd);
			o.Owner = DBAccess.ReadParameter<Int32?>("p_rec_owner", cmd);
		}

		/// <summary>
		/// Adds parameters from entity to direct SQL operation (IOU without stored procedures) 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="cmd"></param>
		protected virtual void AddEntityParams(StandardPersistentEntity o, IDbCommand cmd)
		{
			// Parameter names here lack the "p_" prefix used for stored procedures and must match
			// ReadDefaultReturningParams.
			DBAccess.AddParameter("id", o.Id, DbType.Int64, ParameterDirection.InputOutput, cmd);
			DBAccess.AddParameter("rec_ver_no", o.Version, DbType.Int64, ParameterDirection.InputOutput, cmd);
			DBAccess.AddParameter("created", o.Created, DbType.DateTime, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("creator_id", o.CreatorId, DbType.Int64, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("modified", o.Modified, DbType.DateTime, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("modifier_id", o.ModifierId, DbType.Int64, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("rec_owner", o.Owner, DbType.Int32, ParameterDirection.InputOutput, cmd);
			DBAccess.AddParameter("f_deleted", o.Deleted, cmd);
		}

		/// <summary>
		/// Adds parameters from entity IOU operations with stored procedures
		/// </summary>
		/// <param name="o"></param>
		/// <param name="cmd"></param>
		protected virtual void AddProcedureEntityParams(StandardPersistentEntity o, IDbCommand cmd)
		{
			// These names must match those read back in ReadProcedureReturningParams; id, version
			// and owner are in-out, so the procedure sees the current values and can replace them.
			DBAccess.AddParameter("p_id", o.Id, DbType.Int64, ParameterDirection.InputOutput, cmd);
			DBAccess.AddParameter("p_rec_ver_no", o.Version, DbType.Int64, ParameterDirection.InputOutput, cmd);
			DBAccess.AddParameter("p_created", o.Created, DbType.DateTime, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("p_creator_id", o.CreatorId, DbType.Int64, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("p_modified", o.Modified, DbType.DateTime, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("p_modifier_id", o.ModifierId, DbType.Int64, ParameterDirection.Output, cmd);
			DBAccess.AddParameter("p_rec_owner", o.Owner, DbType.Int32, ParameterDirection.InputOutput, cmd);
			DBAccess.AddParameter("p_f_deleted", o.Deleted, cmd);
		}


		/// <summary>
		/// Switches parameter prefix to DAO specific setting
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		protected virtual string ChangeParamPrefix(string sql)
		{
			return dbaAccess.ChangeParamPrefix(sql, sqlParamPrefix);
		}


		/// <summary>
		/// Prefix of the stored procedures used for (I)nsert and (U)pdate operations
		/// </summary>
		/// <returns></returns>
		protected abstract string GetIOUProcedurePrefix();

		/// <summary>
		/// Adds entity specific parameters for IOU stored procedures
		/// </summary>
		/// <param name="o"></param>
		/// <param name="cmd"></param>
		protected abstract void AddProcedureParams(EntityType o, IDbCommand cmd);


		/// <summary>
		/// Lets callers supply a different parameter builder to the five-argument
		/// ExecuteIOUProcedure in place of AddProcedureParams.
		/// </summary>
		protected delegate void AddProcedureParamsProc(EntityType o, IDbCommand cmd);

		/// <summary>
		/// Executes a generic DB IOU (I)nsert or (U)pdate operation from database
		/// </summary>
		/// <param name="o"></param>
		/// <param name="procedureName"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		protected bool ExecuteIOUProcedure(EntityType o, string procedureName, IDbTransaction transaction)
		{
			IDbCommand cmd = dbaAccess.GetCommand(transaction, procedureName);

			try
			{
				// Always reads the returning parameters back into the entity.
				return ExecuteIOUProcedure(o, transaction, true, AddProcedureParams, cmd);
			}
			finally
			{
				cmd.Dispose();
			}
		}

		/// <summary>
		/// Executes a generic DB IOU (I)nsert or (U)pdate operation from database
		/// </summary>
		/// <param name="o"></param>
		/// <param name="procedureName"></param>
		/// <param name="transaction"></param>
		/// <param name="readReturningParams"></param>
		/// <returns></returns>
		protected bool ExecuteIOUProcedure(EntityType o, string procedureName, IDbTransaction transaction, bool readReturningParams)
		{
			IDbCommand cmd = dbaAccess.GetCommand(transaction, procedureName);

			try
			{
				return ExecuteIOUProcedure(o, transaction, readReturningParams, AddProcedureParams, cmd);
			}
			finally
			{
				cmd.Dispose();
			}
		}

		/// <summary>
		/// Executes a generic DB IOU (I)nsert or (U)pdate operation from database
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <param name="readReturningParams"></param>
		/// <param name="addProcedureParamsProc"></param>
		/// <param name="cmd"></param>
		/// <returns></returns>
		protected bool ExecuteIOUProcedure(EntityType o, IDbTransaction transaction, bool readReturningParams,
			AddProcedureParamsProc addProcedureParamsProc, IDbCommand cmd)
		{
			// Only the abstract or supplied builder adds parameters, so the base procedure
			// parameters are present only if that builder adds them.
			cmd.CommandType = CommandType.StoredProcedure;

			addProcedureParamsProc(o, cmd);

			dbaAccess.ExecuteCommandNonQuery(cmd);

			if (readReturningParams)
			{
				// Version, audit fields and owner are overwritten from the procedure outputs,
				// keeping the entity's version in step for the next update.
				ReadProcedureReturningParams(o, cmd);
			}

			// Always returns true; a failed procedure call surfaces as an exception from the
			// execute call, not as false.
			return true;
		}

		/// <summary>
		/// 
		/// </summary>
		protected bool CheckIfColumnExists(IDataReader rdr, string columnName)
		{
			for (int i = 0; i < rdr.FieldCount; i++)
			{
				// Column names are compared case-insensitively, matching how providers may report
				// name case differently.
				if (String.Equals(rdr.GetName(i), columnName, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}

			return false;
		}
		
		#endregion
	
	}
}
