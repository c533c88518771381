/*
 * Loads and saves CatBT2CatSISParam entities, which hold comparison bounds: an equal-to dictionary
 * value, an equal-to flag, min/max pairs for dates and numbers, a value type and two link ids.
 * Read fills them from reader columns after the shared entity columns. AddProcedureParams sends
 * the same set to the stored procedures. Clone copies the DAO's base settings into a new instance.
 */
namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;
    using System;
    using System.Data;

    public class CatBT2CatSISParamDAOImpl : AbstractDAO<CatBT2CatSISParam>, ICatBT2CatSISParamDAO
    {

        public override bool Read(CatBT2CatSISParam o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true the reader is advanced here and false comes back once rows
            // run out; otherwise the current row is used as it is.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // aktualizacja właściwości DAO

                o.ValueDictValEqId = DBAccess.GetColumnValue<long?>(rdr, "value_dict_val_id_eq" + columnSuffix);
                // The flag is stored as text: "Y" or "y" gives true, while "N", any other text or
                // a NULL column gives false, since "Y".Equals(null) is false.
                o.ValueBoolEq = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_value_bool_eq" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.ValueDatetimeMax = DBAccess.GetColumnValue<DateTime?>(rdr, "value_datetime_max" + columnSuffix);
                o.ValueDatetimeMin = DBAccess.GetColumnValue<DateTime?>(rdr, "value_datetime_min" + columnSuffix);
                o.ValueNumericMax = DBAccess.GetColumnValue<double?>(rdr, "value_numeric_max" + columnSuffix);
                o.ValueNumericMin = DBAccess.GetColumnValue<double?>(rdr, "value_numeric_min" + columnSuffix);
                // The stored short is cast straight to BSISParameterType, and a C# enum cast
                // accepts any number, including one with no named member.
                o.ValueType = (BSISParameterType)DBAccess.GetColumnValue<short>(rdr, "value_type" + columnSuffix);
                o.DictValParamId = DBAccess.GetColumnValue<long>(rdr, "dict_val_param_id" + columnSuffix);
                o.DictVal2DictValId = DBAccess.GetColumnValue<long>(rdr, "dict_val2_dict_val_id" + columnSuffix);
                // Only the link id is read; the linked object is cleared so it cannot belong to a
                // different record than DictVal2DictValId.
                o.DictVal2DictVal = null;
                return true;
            }
            else
                return false;
        }

        public override Object Clone()
        {
            CatBT2CatSISParamDAOImpl clone = new CatBT2CatSISParamDAOImpl();
            // kopiuje wszystkie parametry dziedziczone z tab., klasy bazowej DAO
            this.CloneDAO<CatBT2CatSISParam>(clone);

            return clone;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_CAT_BT_2_KATSS_PARAM";
        }

        protected override void AddProcedureParams(CatBT2CatSISParam o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_value_dict_val_id_eq", o.ValueDictValEqId, DbType.Int64, cmd);
            // Unlike the other parameters this one has no DbType, so the bool's database form is
            // set by that AddParameter overload; Read turns it back from text.
            DBAccess.AddParameter("p_value_bool_eq", o.ValueBoolEq, cmd);
            DBAccess.AddParameter("p_value_datetime_max", o.ValueDatetimeMax, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_value_datetime_min", o.ValueDatetimeMin, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_value_numeric_max", o.ValueNumericMax, DbType.Double, cmd);
            DBAccess.AddParameter("p_value_numeric_min", o.ValueNumericMin, DbType.Double, cmd);
            DBAccess.AddParameter("p_value_type", (short)o.ValueType, DbType.Int16, cmd);
            DBAccess.AddParameter("p_dict_val_param_id", o.DictValParamId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dict_val_2_dict_val_id", o.DictVal2DictValId, DbType.Int64, cmd);
        }

    }
}
