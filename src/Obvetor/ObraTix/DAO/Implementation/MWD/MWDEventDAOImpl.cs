/*
 * Maps MWDEvent rows to entities and to the parameters of the SWD_MAIN_NTF_EVENT_THRES procedures.
 * Each row names an event category, an optional OuId and a value to compare. The value fields
 * cover equality on a dictionary value, a bool and a string, plus from/to bounds for dates and
 * numbers, next to a ValueType enum and category ids. Read and AddProcedureParams handle the same
 * twelve fields in the same order, so they must stay aligned when a field changes.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Implementation.MWD
{
	public class MWDEventDAOImpl : AbstractDAO<MWDEvent>, IMWDEventDAO
	{
		public override bool Read(MWDEvent o, IDataReader rdr, bool initialRead, String columnSuffix)
		{
			if (initialRead == false || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
				// Most value columns are read as nullable types, so a NULL stays null on the
				// entity; ValueType and EventCatId are read as non-nullable.
				o.ValueDictValEqId = DBAccess.GetColumnValue<Int64?>(rdr, "value_dict_val_id_eq" + columnSuffix);
				o.ValueDatetimeTo = DBAccess.GetColumnValue<DateTime?>(rdr, "value_datetime_to" + columnSuffix);
				o.ValueDatetimeFrom = DBAccess.GetColumnValue<DateTime?>(rdr, "value_datetime_from" + columnSuffix);
				// ValueBoolEq is a plain bool: "Y" or "y" gives true, while "N" and NULL both give
				// false.
				o.ValueBoolEq = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "value_bool_eq" + columnSuffix), StringComparison.OrdinalIgnoreCase);
				o.ValueNumericTo = DBAccess.GetColumnValue<Double?>(rdr, "value_numeric_to" + columnSuffix);
				o.ValueNumericFrom = DBAccess.GetColumnValue<Double?>(rdr, "value_numeric_from" + columnSuffix);
				o.ValueStringEq = DBAccess.GetColumnValue<String>(rdr, "value_string_eq" + columnSuffix);
				// The Int16 is cast to BSISParameterType without a range check, so an undefined
				// number still yields an enum value.
				o.ValueType = (BSISParameterType)DBAccess.GetColumnValue<Int16>(rdr, "value_type" + columnSuffix);
				o.KsisParamCatId = DBAccess.GetColumnValue<Int64?>(rdr, "ksis_param_cat_id" + columnSuffix);
				o.ValueCatId = DBAccess.GetColumnValue<Int64?>(rdr, "value_cat_id" + columnSuffix);
				o.EventCatId = DBAccess.GetColumnValue<Int64>(rdr, "event_cat_id" + columnSuffix);
				o.OnOuId = DBAccess.GetColumnValue<Int64?>(rdr, "on_ou_id" + columnSuffix);

				return true;
			}
			else
				return false;
		}

		public override Object Clone()
		{
			MWDEventDAOImpl daoClone = new MWDEventDAOImpl();
			base.CloneDAO(daoClone);

			return daoClone;
		}

		#region IOU procedures

		protected override String GetIOUProcedurePrefix()
		{
			return "SWD_MAIN_NTF_EVENT_THRES";
		}

		protected override void AddProcedureParams(MWDEvent o, IDbCommand cmd)
		{
			AddProcedureEntityParams(o, cmd);
			DBAccess.AddParameter("p_value_dict_val_id_eq", o.ValueDictValEqId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_value_datetime_to", o.ValueDatetimeTo, DbType.DateTime, cmd);
			DBAccess.AddParameter("p_value_datetime_from", o.ValueDatetimeFrom, DbType.DateTime, cmd);
			// The bool goes in without a DbType, so this DBAccess.AddParameter overload decides
			// how it is stored.
			DBAccess.AddParameter("p_value_bool_eq", o.ValueBoolEq, cmd);
			DBAccess.AddParameter("p_value_numeric_to", o.ValueNumericTo, DbType.Double, cmd);
			DBAccess.AddParameter("p_value_numeric_from", o.ValueNumericFrom, DbType.Double, cmd);
			DBAccess.AddParameter("p_value_string_eq", o.ValueStringEq, DbType.String, cmd);
			// The enum is cast to Int16? before it is passed, so the parameter carries its numeric
			// value; a member whose value is 3 goes out as 3.
			DBAccess.AddParameter("p_value_type", (Int16?)o.ValueType, DbType.Int16, cmd);
			DBAccess.AddParameter("p_ksis_param_cat_id", o.KsisParamCatId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_value_cat_id", o.ValueCatId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_event_cat_id", o.EventCatId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_on_ou_id", o.OnOuId, DbType.Int64, cmd);
		}

		#endregion
	}
}
