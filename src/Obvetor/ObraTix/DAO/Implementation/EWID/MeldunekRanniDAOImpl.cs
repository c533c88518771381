/*
 * Maps MeldunekRanni entities between reader rows and stored-procedure parameters, including
 * enum-coded fields and personal-data consent fields. Read fills the entity from the current row
 * after the shared entity columns. AddProcedureParams sends the same fields as p_-prefixed
 * parameters and converts the enums back to short. Nullable columns stay nullable in both
 * directions, so the two methods must be changed together.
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
	
	public class MeldunekRanniDAOImpl : AbstractDAO<MeldunekRanni>, Facade.EWID.IMeldunekRanniDAO
	{
		#region IMeldunekRanniDAO Members
		#region IGenericDAO Members
		public override bool Read(MeldunekRanni o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.MeldunekId = DBAccess.GetColumnValue<long>(rdr, "id_meldunek" + columnSuffix);
				o.Lp = DBAccess.GetColumnValue<long>(rdr, "lp" + columnSuffix);
				o.Imie = DBAccess.GetColumnValue<string>(rdr, "imie" + columnSuffix);
				o.Nazwisko = DBAccess.GetColumnValue<string>(rdr, "nazwisko" + columnSuffix);
				o.Wiek = DBAccess.GetColumnValue<short?>(rdr, "wiek" + columnSuffix);
				// Mck and Sr are nullable: a NULL sr column gives a null Sr, while a value such as
				// 2 becomes (MeldunekRanniState?)2 whether or not that enum defines it.
				o.Mck = (MeldunekRanniSex?) DBAccess.GetColumnValue<short?>(rdr, "mck" + columnSuffix);
				o.Sr = (MeldunekRanniState?) DBAccess.GetColumnValue<short?>(rdr, "sr" + columnSuffix);
				// Unlike Mck and Sr, this column is read as a non-nullable short before the enum
				// cast.
				o.PersonalDataCollectOk = (MeldunekPersonalDataCollectKind) DBAccess.GetColumnValue<short>(rdr, "personal_data_collect_ok" + columnSuffix);
				o.PersonalDataAgreement = DBAccess.GetColumnValue<string>(rdr, "personal_data_agreement" + columnSuffix);
				o.PersonalDataSource = DBAccess.GetColumnValue<string>(rdr, "personal_data_source" + columnSuffix);
				o.PersonalDataDate = DBAccess.GetColumnValue<DateTime?>(rdr, "personal_data_date" + columnSuffix);
				// bez tego są błędy przy odświeżaniu
				o.Meldunek = null;
				
				return true;
			}
			return false;
		}
		
		public override Object Clone()
		{
			// Builds a fresh DAO of this type and passes it to CloneDAO; the result is a DAO, not
			// a copy of an entity.
			MeldunekRanniDAOImpl dao = new MeldunekRanniDAOImpl();
			CloneDAO<MeldunekRanni>(dao);
			return dao;
		}
		
		protected override string GetIOUProcedurePrefix()
		{
			return "SWD_REP_MELDUNEK_RANNI";
		}
		
		protected override void AddProcedureParams(MeldunekRanni o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_id_meldunek", o.MeldunekId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_lp", o.Lp, DbType.Int64, cmd);
			DBAccess.AddParameter("p_imie", o.Imie, DbType.String, cmd);
			DBAccess.AddParameter("p_nazwisko", o.Nazwisko, DbType.String, cmd);
			DBAccess.AddParameter("p_wiek", o.Wiek, DbType.Int16, cmd);
			// The (short?) casts keep a null Mck or Sr null on the way to the Int16 parameter,
			// matching how Read loads them.
			DBAccess.AddParameter("p_mck", (short?) o.Mck, DbType.Int16, cmd);
			DBAccess.AddParameter("p_sr", (short?) o.Sr, DbType.Int16, cmd);
			DBAccess.AddParameter("p_personal_data_collect_ok", (short) o.PersonalDataCollectOk, DbType.Int16, cmd);
			DBAccess.AddParameter("p_personal_data_agreement", o.PersonalDataAgreement, DbType.String, cmd);
			DBAccess.AddParameter("p_personal_data_source", o.PersonalDataSource, DbType.String, cmd);
			DBAccess.AddParameter("p_personal_data_date", o.PersonalDataDate, DbType.DateTime, cmd);
		}
		#endregion
		#endregion
	}
}
