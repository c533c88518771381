/*
 * Maps MeldunekONZ entities, each holding an Lp and Onz text under a parent MeldunekId, between
 * reader rows and stored-procedure parameters. Read and AddProcedureParams cover the same three
 * fields after the shared entity columns and must stay in step.
 */
namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
	using System;
	using System.Data;
	
	using Obvetor.ObraTix.DAO.Abstract;
	using Obvetor.ObraTix.Exceptions;
	using Obvetor.ObraTix.Model.Entities;
	using Obvetor.ObraTix.Model.Entities.EWID;
	
	using Obvetor.DBAccess;
	
	public class MeldunekONZDAOImpl : AbstractDAO<MeldunekONZ>, Facade.EWID.IMeldunekONZDAO
	{
		#region IMeldunekONZDAO Members
		#region IGenericDAO Members
		public override bool Read(MeldunekONZ o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// Returns false only when initialRead is set and the reader has no further row.
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.MeldunekId = DBAccess.GetColumnValue<long>(rdr, "id_meldunek" + columnSuffix);
				o.Lp = DBAccess.GetColumnValue<long>(rdr, "lp" + columnSuffix);
				o.Onz = DBAccess.GetColumnValue<string>(rdr, "onz" + columnSuffix);
				// bez tego są błędy przy odświeżaniu
				o.Meldunek = null;
				
				return true;
			}
			return false;
		}
		
		public override Object Clone()
		{
			MeldunekONZDAOImpl dao = new MeldunekONZDAOImpl();
			CloneDAO<MeldunekONZ>(dao);
			return dao;
		}
		
		protected override string GetIOUProcedurePrefix()
		{
			return "SWD_REP_MELDUNEK_ONZ";
		}
		
		protected override void AddProcedureParams(MeldunekONZ o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			// Parameters mirror Read's columns with a p_ prefix, so lp becomes p_lp, and the base
			// entity parameters are added first.
			DBAccess.AddParameter("p_id_meldunek", o.MeldunekId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_lp", o.Lp, DbType.Int64, cmd);
			DBAccess.AddParameter("p_onz", o.Onz, DbType.String, cmd);
		}
		#endregion
		#endregion
	}
}
