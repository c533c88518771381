/*
 * Reads and writes DictionaryValue2DictionaryValue links between a master and a detail dictionary
 * value, with optional trigger and bound value ids and a display order. Read maps reader columns
 * onto the entity after the shared entity columns. AddProcedureParams passes the same five values,
 * under the same names with a p_ prefix, to the stored procedures for the prefix
 * GetIOUProcedurePrefix returns.
 */
namespace Obvetor.ObraTix.DAO.Implementation.Dictionaries
{
    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;
    using System;
    using System.Data;

    public class DictionaryValue2DictionaryValueDAOImpl : AbstractDAO<DictionaryValue2DictionaryValue>, IDictionaryValue2DictionaryValueDAO
    {

        public override bool Read(DictionaryValue2DictionaryValue o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // aktualizacja właściwości DAO
                o.TriggerDictValId = DBAccess.GetColumnValue<long?>(rdr, "trigger_dict_val_id" + columnSuffix);
                o.BoundDictValId = DBAccess.GetColumnValue<long?>(rdr, "bound_dict_val_id" + columnSuffix);
                o.DetailDictValId = DBAccess.GetColumnValue<long>(rdr, "detail_dict_val_id" + columnSuffix);
                o.MasterDictValId = DBAccess.GetColumnValue<long>(rdr, "master_dict_val_id" + columnSuffix);
                // display_order is a short and AddProcedureParams writes it back as Int16, so
                // values must fit in -32768..32767.
                o.DisplayOrder = DBAccess.GetColumnValue<short>(rdr, "display_order" + columnSuffix);

                return true;
            }
            else
                return false;
        }

        public override Object Clone()
        {
            DictionaryValue2DictionaryValueDAOImpl clone = new DictionaryValue2DictionaryValueDAOImpl();
            // kopiuje wszystkie parametry dziedziczone z tab., klasy bazowej DAO
            this.CloneDAO<DictionaryValue2DictionaryValue>(clone);

            return clone;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_CAT_DICT_VAL_2_DICT_";
        }

        protected override void AddProcedureParams(DictionaryValue2DictionaryValue o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_trigger_dict_val_id", o.TriggerDictValId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bound_dict_val_id", o.BoundDictValId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_detail_dict_val_id", o.DetailDictValId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_master_dict_val_id", o.MasterDictValId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int16, cmd);
        }

    }
}
