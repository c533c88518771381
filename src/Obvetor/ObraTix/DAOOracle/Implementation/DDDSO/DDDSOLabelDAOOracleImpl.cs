/*
 * The Oracle variant of the DDDSO label DAO. It adds the common entity parameters and then the
 * label's name, and it sends the icon as a BLOB.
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
	public class DDDSOLabelDAOOracleImpl : DDDSOLabelDAOImpl 
	{
		public override object Clone() 
		{
			DDDSOLabelDAOOracleImpl lDao = new DDDSOLabelDAOOracleImpl();
			this.CloneDAO<DDDSOLabel>(lDao);		
			return lDao;
		}

		protected override void AddProcedureParams(DDDSOLabel o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);

			DBAccess.AddParameter("p_label_name", o.LabelName, DbType.String, cmd);
			// DbType has no BLOB member, so the icon goes in as an OracleParameter added directly
			// to the collection. This requires cmd to be an Oracle command.
			OracleParameter parLabelIco = new OracleParameter("p_label_ico", OracleDbType.Blob, o.LabelIco, ParameterDirection.Input);
			cmd.Parameters.Add(parLabelIco);
		}


	}
}
