/*
 * Maps one filter parameter of an MWD flag entry between a swd_inc_mwd_flag_entry_params row and
 * its entity. A row holds a value parameter id, an operator and value slots for numeric and
 * datetime ranges, a dictionary value id, a boolean, a string and a comma-separated id list. Read
 * and AddProcedureParams handle the same fields in the same order, so a column added to one must
 * be added to the other. The back link to the owning flag entry is cleared on read.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.MWD;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
	public class MWDFlagEntryParamsDAOImpl : AbstractDAO<MWDFlagEntryParams>, IMWDFlagEntryParamsDAO
	{
	#region  public methods

		/// <summary>
		/// With initialRead true, the reader is advanced first and false is returned on an empty
		/// result; otherwise the current row is used. columnSuffix is appended to every column
		/// name.
		/// </summary>
		public override bool Read(MWDFlagEntryParams o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			// Load first record in case of single entity is to be read
			if (!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				o.MWDFlagEntryId = DBAccess.GetColumnValue<long?>(rdr,"mwd_flag_entry_id"+columnSuffix);
				o.ValParamId = DBAccess.GetColumnValue<long>(rdr,"val_param_id"+columnSuffix);
				// The min and max bounds are nullable, so an open-ended range keeps null on the
				// missing side instead of zero.
				o.ValueNumericMin = DBAccess.GetColumnValue<double?>(rdr,"value_numeric_min"+columnSuffix);
				o.ValueNumericMax = DBAccess.GetColumnValue<double?>(rdr,"value_numeric_max"+columnSuffix);
				
				
				o.ValueDatetimeMin = DBAccess.GetColumnValue<DateTime?>(rdr, "value_datetime_min" + columnSuffix);
				o.ValueDatetimeMax = DBAccess.GetColumnValue<DateTime?>(rdr,"value_datetime_max"+columnSuffix);
				o.ValueDictValIdEqId = DBAccess.GetColumnValue<long?>(rdr, "VALUE_DICT_VAL_ID_EQ" + columnSuffix);
				// The comparison ignores case, so "Y" or "y" gives true, and "N", null or any
				// other value gives false.
				o.ValueBoolEq = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "value_bool_eq" + columnSuffix), StringComparison.OrdinalIgnoreCase);
				o.ValueStringEq = DBAccess.GetColumnValue<string>(rdr,"value_string_eq"+columnSuffix);
				o.ValueCommaIds = DBAccess.GetColumnValue<string>(rdr,"value_comma_ids"+columnSuffix);
				// value_operator is read as a non-nullable int.
				o.ValueOperator = DBAccess.GetColumnValue<int>(rdr,"value_operator"+columnSuffix);
				// Do not preload linked entities
				o.MWDFlagEntry = null;
				return true;
			}
			return false;
		}

		public override Object Clone() 
		{
			// Creates a new DAO of this concrete type and passes it to the base CloneDAO.
			MWDFlagEntryParamsDAOImpl ret = new MWDFlagEntryParamsDAOImpl();
			CloneDAO(ret);		
			return ret;
		}
	#endregion

	#region  Protected methods

		protected override string GetIOUProcedurePrefix()
		{
			// This is the procedure name prefix that this DAO returns to the base class.
			return "SWD_INC_MWD_FLAG_ENTRY_P";
		}

		protected override void AddProcedureParams(MWDFlagEntryParams o, IDbCommand cmd)
		{
			// Writes the same fields that Read fills, in the same order. The boolean uses an
			// AddParameter overload that takes no DbType.
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_mwd_flag_entry_id",o.MWDFlagEntryId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_val_param_id",o.ValParamId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_value_numeric_min",o.ValueNumericMin, DbType.Double, cmd);
			DBAccess.AddParameter("p_value_numeric_max",o.ValueNumericMax, DbType.Double, cmd); 
			DBAccess.AddParameter("p_value_datetime_min",o.ValueDatetimeMin, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_value_datetime_max",o.ValueDatetimeMax, DbType.DateTime, cmd); 
			DBAccess.AddParameter("P_VALUE_DICT_VAL_ID_EQ",o.ValueDictValIdEqId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_value_bool_eq",o.ValueBoolEq, cmd);
			DBAccess.AddParameter("p_value_string_eq",o.ValueStringEq, DbType.String, cmd);
			DBAccess.AddParameter("p_value_comma_ids",o.ValueCommaIds, DbType.String, cmd);
			DBAccess.AddParameter("p_value_operator",o.ValueOperator, DbType.Int32, cmd);
		}

	#endregion
	}
}
