/*
 * Maps MeldunekKierDz entities between database rows and stored-procedure parameters on top of
 * AbstractDAO. Read fills an entity from the current reader row. AddProcedureParams sends the same
 * fields back as p_-prefixed parameters. The procedure prefix and Clone supply per-type details
 * through their overrides. The field lists in Read and AddProcedureParams must be kept in step so
 * that a row round-trips.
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
	
	public class MeldunekKierDzDAOImpl : AbstractDAO<MeldunekKierDz>, Facade.EWID.IMeldunekKierDzDAO
	{
		#region IMeldunekKierDzDAO Members
		#region IGenericDAO Members
		public override bool Read(MeldunekKierDz o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// When initialRead is set, the reader is advanced here, and false means there is no
			// row; otherwise the caller has already positioned the reader, so the current row is
			// read unconditionally.
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				// Each column name gets columnSuffix appended, so the suffix "_k" reads
				// "id_meldunek_k"; this lets differently suffixed column sets share one reader.
				o.MeldunekId = DBAccess.GetColumnValue<long>(rdr, "id_meldunek" + columnSuffix);
				o.Lp = DBAccess.GetColumnValue<long>(rdr, "lp" + columnSuffix);
				o.Stopien = DBAccess.GetColumnValue<string>(rdr, "stopien" + columnSuffix);
				o.StopienCategoryId = DBAccess.GetColumnValue<long?>(rdr, "stopien_cat_id" + columnSuffix);
				o.Imie = DBAccess.GetColumnValue<string>(rdr, "imie" + columnSuffix);
				o.Nazwisko = DBAccess.GetColumnValue<string>(rdr, "nazwisko" + columnSuffix);
				o.Stanowisko = DBAccess.GetColumnValue<string>(rdr, "stanowisko" + columnSuffix);
				o.BsisId = DBAccess.GetColumnValue<long?>(rdr, "bsis_id" + columnSuffix);
				o.Data = DBAccess.GetColumnValue<DateTime?>(rdr, "data" + columnSuffix);
				// The short column is cast straight to the enum, and a number with no matching
				// member still casts without error.
				o.Flaga = (MeldunekKierDzStatus) DBAccess.GetColumnValue<short>(rdr, "flaga" + columnSuffix);
				// bez tego są błędy przy odświeżaniu
				o.Meldunek = null;
				o.Bsis = null;
				
				return true;
			}
			return false;
		}
		
		public override Object Clone()
		{
			MeldunekKierDzDAOImpl dao = new MeldunekKierDzDAOImpl();
			CloneDAO<MeldunekKierDz>(dao);
			return dao;
		}
		
		protected override string GetIOUProcedurePrefix()
		{
			return "SWD_REP_MELDUNEK_KIER_DZ";
		}
		
		protected override void AddProcedureParams(MeldunekKierDz o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_id_meldunek", o.MeldunekId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_lp", o.Lp, DbType.Int64, cmd);
			DBAccess.AddParameter("p_stopien", o.Stopien, DbType.String, cmd);
			DBAccess.AddParameter("p_stopien_cat_id", o.StopienCategoryId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_imie", o.Imie, DbType.String, cmd);
			DBAccess.AddParameter("p_nazwisko", o.Nazwisko, DbType.String, cmd);
			DBAccess.AddParameter("p_stanowisko", o.Stanowisko, DbType.String, cmd);
			DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_data", o.Data, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_flaga", (short) o.Flaga, DbType.Int16, cmd);
		}
		#endregion
		#endregion
	}
}
