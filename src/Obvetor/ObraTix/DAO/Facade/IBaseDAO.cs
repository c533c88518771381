using System;
using System.Data;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.DAO.Facade
{
	/// <summary>
	/// Non-generic cut-off of DAO
	/// Should not be implemented by any class except IGenericDAO
	/// </summary>
	public interface IBaseDAO : ICloneable
	{
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		long GetId();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		long GetVersionFromDB(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		StandardPersistentEntityTransferInfo GetTransferInfo(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		DateTime GetBusinessTime();

		#region Read

		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		bool Read(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="rdr"></param>
		/// <returns></returns>
		bool Read(StandardPersistentEntity o, IDataReader rdr);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="rdr"></param>
		/// <param name="initialRead"></param>
		/// <returns></returns>
		bool Read(StandardPersistentEntity o, IDataReader rdr, bool initialRead);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="rdr"></param>
		/// <param name="initialRead"></param>
		/// <param name="columnSuffix">Extra string (usually an identifier like an integer) to append at the end of the column names.</param>
		/// <returns></returns>
		bool Read(StandardPersistentEntity o, IDataReader rdr, bool initialRead, string columnSuffix);

		#endregion


		#region Create & Update

		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		bool Create(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		bool Create(StandardPersistentEntity o, IDbTransaction transaction);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		bool Update(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		bool SaveNet(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		bool SaveNet(StandardPersistentEntity o, IDbTransaction transaction);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		bool Update(StandardPersistentEntity o, IDbTransaction transaction);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		bool UpdateNet(StandardPersistentEntity o, IDbTransaction transaction);

		#endregion


		#region Delete

		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		bool Delete(StandardPersistentEntity o);
		/// <summary>
		/// 
		/// </summary>
		/// <param name="o"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		bool Delete(StandardPersistentEntity o, IDbTransaction transaction);
		
		#endregion
	}
}
